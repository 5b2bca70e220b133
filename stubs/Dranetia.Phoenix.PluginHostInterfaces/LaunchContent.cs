// Stand-in for the client host program's plug-in API: content the host can open, launched through
// IOCCHostGeneral or dragged onto the host's video cells.
using System;

namespace Dranetia.Phoenix.PluginHostInterfaces
{
    public abstract class LaunchContent
    {
    }

    /// <summary>
    /// A camera's video: live when StartTimeUtc is null, else played from that time, looping over
    /// LoopDuration when one is given.
    /// </summary>
    public class LaunchDataSource : LaunchContent
    {
        public string DataSourceId { get; set; }

        public bool IsPlaying { get; set; }

        public TimeSpan? LoopDuration { get; set; }

        public DateTime? StartTimeUtc { get; set; }
    }
}
