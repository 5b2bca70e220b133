/*
 * Holds the plugin's identity values and the names of the four Prism regions its views are placed
 * in.
 */
namespace PelrarixPlugin
{
    internal static class Const
    {
        public const string PluginId = "EC5D1798-F961-4A34-9C4C-A5D59E68B994";

        public const string PluginKey =
            "YOUR_PLUGIN_KEY";

        /// <summary>
        /// Each region name is the text of its own identifier, so BodyRegion holds "BodyRegion".
        /// </summary>
        public const string PrimaryRegion = nameof(PrimaryRegion);
        public const string HeaderRegion = nameof(HeaderRegion);
        public const string BodyRegion = nameof(BodyRegion);
        public const string FooterRegion = nameof(FooterRegion);
    }
}
