// Stand-in for the client host program's plug-in API: the plug-in's entry, which the host finds
// in the plug-in's assembly and calls. The host (not rebuilt) checks the id and key on its side.
namespace Dranetia.Phoenix.PluginHostInterfaces
{
    public interface IPlugin
    {
        string PluginId { get; }

        string PluginKey { get; }

        /// <summary>
        /// Starts the plug-in for the host and returns the WPF element the host shows.
        /// </summary>
        object CreateElement(IHost host);

        void Shutdown();
    }
}
