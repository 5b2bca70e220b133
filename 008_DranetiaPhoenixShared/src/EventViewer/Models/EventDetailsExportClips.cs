/*
 * Parses an event's JSON array of export clips, moving each clip's times to local time, computing
 * its length and summing the lengths into TotalExportLength.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using System;

namespace Dranetia.Phoenix.Shared.EventViewer.Models
{
    public class EventDetailsExportClips : IEventSpecificDetails
    {
        public IList<EventDetailsExportClip> Clips { get; private set; }

        public TimeSpan TotalExportLength { get; private set; }

        public static EventDetailsExportClips ParseEventData(string eventData)
        {

            EventDetailsExportClips exportClips = new EventDetailsExportClips();

            // Invalid JSON, or a JSON null that makes the loop throw, is logged and swallowed,
            // leaving Clips null and TotalExportLength zero rather than failing the caller.
            try
            {
                exportClips.Clips = JsonConvert.DeserializeObject<List<EventDetailsExportClip>>(eventData);

                var totalLength = new System.TimeSpan();

                foreach (EventDetailsExportClip export in exportClips.Clips)
                {
                    export.ClipStartTime = export.ClipStartTime.ToLocalTime();
                    export.ClipEndTime = export.ClipEndTime.ToLocalTime();
                    // For example, a clip from 10:00 to 10:20 adds 20 minutes to the total.
                    export.ClipLength = export.ClipEndTime - export.ClipStartTime;

                    totalLength += export.ClipLength;
                }

                exportClips.TotalExportLength = totalLength;

            }
            catch (Exception ex) 
            {
                Log.DebugException(ex);
            }

            return exportClips;
        }
    }
}
