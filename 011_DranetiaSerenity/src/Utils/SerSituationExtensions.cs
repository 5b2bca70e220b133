/*
 * Converts a situation model into the SerNewSituation resource by copying its fields.
 */
using Dranetia.Phoenix.Common.Model;
using Dranetia.Serenity.Resources;
using System;

namespace Dranetia.Serenity.Utils
{
    public static class SerSituationExtensions
    {
        public static SerNewSituation ToSerNewSituation(this SituationModel situationModel)
        {
            // Each field is copied one to one, except that EventType becomes Type and a null,
            // empty or whitespace-only OppositeEventType becomes null, so TypeOpposite is either
            // null or a non-blank string.
            return new SerNewSituation
            {
                Name = situationModel.Name,
                AckNeeded = situationModel.AckNeeded,
                AudibleLoopDelay = situationModel.AudibleLoopDelay,
                AudibleNotify = situationModel.AudibleNotify,
                AudiblePlayCount = situationModel.AudiblePlayCount,
                AutoAck = situationModel.AutoAck,
                ExpandBanner = situationModel.ExpandBanner,
                Log = situationModel.Log,
                Notify = situationModel.Notify,
                PopupBanner = situationModel.PopupBanner,
                Type = situationModel.EventType,
                SnoozeIntervals = situationModel.SnoozeIntervals,
                Severity = situationModel.Severity,
                SourceDeviceId = situationModel.SourceDeviceId,
                TypeOpposite = string.IsNullOrWhiteSpace(situationModel.OppositeEventType) ? null : situationModel.OppositeEventType
            };
        }
    }
}
