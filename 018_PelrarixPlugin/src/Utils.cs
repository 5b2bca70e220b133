using Dranetia.Phoenix.PluginHostInterfaces;

namespace PelrarixPlugin
{
    internal static class Utils
    {
        /// <summary>
        /// The host that loaded the plug-in; null when the plug-in runs on its own.
        /// </summary>
        public static IHost PluginHost { get; set; }
    }
}
