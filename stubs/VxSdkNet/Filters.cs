// Stand-in for the video server SDK VxSdkNet (not served): the keys of the query filters.
namespace VxSdkNet
{
    public static class Filters
    {
        public enum Value
        {
            /// <summary>Matches a data source's Id.</summary>
            Uuid,
            /// <summary>Matches a situation's Type.</summary>
            SituationType
        }
    }
}
