// Stand-in for the video server SDK CPPCli (not served): the result codes of its calls and the keys
// of its device filters. Error is 0, so a call that threw (and left its result at default) never
// reads as a success.
namespace CPPCli
{
    public static class Results
    {
        public enum Value
        {
            Error = 0,
            Ok,
            /// <summary>The login is accepted, but the user's password has expired.</summary>
            FailedPasswordExpired,
            /// <summary>The server's licence has expired; nobody is logged in.</summary>
            LicenseExpired
        }
    }

    public static class Filters
    {
        /// <summary>Device filters: its type ("core", "recorder", ...), "true"/"false" for available, its address.</summary>
        public enum Value
        {
            Type,
            Available,
            Address
        }
    }
}
