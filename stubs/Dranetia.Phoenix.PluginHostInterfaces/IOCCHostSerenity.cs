// Stand-in for the client host program's plug-in API: the host's session with the video server.
namespace Dranetia.Phoenix.PluginHostInterfaces
{
    public interface IOCCHostSerenity
    {
        string GetAuthToken();

        /// <summary>
        /// Address of the video server's REST API, e.g. https://host:443/.
        /// </summary>
        string GetBaseURI();
    }
}
