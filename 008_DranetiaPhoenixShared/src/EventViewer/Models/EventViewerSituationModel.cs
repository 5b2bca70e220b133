/*
 * Builds a SituationModel from four constructor arguments, storing the situation type in the
 * inherited EventType, which SituationType reads back, and isLogged in Log.
 */
using Dranetia.Phoenix.Common.Model;


namespace Dranetia.Phoenix.Shared.EventViewer.Models
{
    public class EventViewerSituationModel : SituationModel
    {
        public EventViewerSituationModel(string situationType, bool notify, bool ackNeeded, bool isLogged)
        {
            EventType = situationType;
            Notify = notify;
            AckNeeded = ackNeeded;
            Log = isLogged;
        }

        public string SituationType => EventType;
    }
}
