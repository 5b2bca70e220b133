// Stand-in for the client host program's plug-in API: playback in the host's on-screen video cell.
using System;

namespace Dranetia.Phoenix.PluginHostInterfaces
{
    public interface IOCCHostPlaybackController
    {
        /// <summary>
        /// Shows the data source on screen, from the UTC time given or live when it is null.
        /// </summary>
        void SetOnScreenDataSource(string dataSourceId, DateTime? utcTime);
    }
}
