// Stand-in for the client host program's plug-in API: opening content in the host.
namespace Dranetia.Phoenix.PluginHostInterfaces
{
    public interface IOCCHostGeneral
    {
        void LaunchContent(LaunchContent content);
    }
}
