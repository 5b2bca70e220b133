namespace Dranetia.Phoenix.Common.Extensions.User
{
    public static class UserExtensions
    {
        /// <summary>
        /// The user name part of a user principal name: "jdoe@corp.example" gives "jdoe". A name
        /// without '@' is returned as it is.
        /// </summary>
        public static string UpnToUserName(this string upn)
        {
            var at = upn?.IndexOf('@') ?? -1;
            return at < 0 ? upn : upn.Substring(0, at);
        }
    }
}
