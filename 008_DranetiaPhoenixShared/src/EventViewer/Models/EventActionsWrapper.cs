/*
 * Adapts one event to the IEventActions calls by forwarding acknowledge, suppress and unsuppress
 * requests to its ISerEvent. When a call reports success, the returned event goes to the data
 * adapter to refresh the local EventViewerEventModel. The source-name lookup is forwarded without
 * touching the model.
 */
using System.Threading.Tasks;
using Dranetia.Phoenix.Shared.EventViewer.Data;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Utils;

namespace Dranetia.Phoenix.Shared.EventViewer.Models
{
    public class EventActionsWrapper : IEventActions
    {
        private const int DefaultSuppressSeconds = 3600; //60 minutes

        private readonly EventViewerEventModel _event;
        private readonly ISerEvent _serEvent;
        private readonly IEventViewerDataAdapter _dataAdapter;

        public EventActionsWrapper(EventViewerEventModel evt, ISerEvent serEvent, IEventViewerDataAdapter dataAdapter)
        {
            _event = evt;
            _serEvent = serEvent;
            _dataAdapter = dataAdapter;
        }

        public async Task AcknowledgeAsync()
        {
            var result = await _serEvent.AcknowledgeAsync();

            // A null result, or one without Success, leaves the local model as it was, and no
            // error is raised here.
            if (result?.Success ?? false)
            {
                await _dataAdapter.UpdateEventModelFromSerEvent(_event, result.UpdatedEvent);
            }
        }

        public Task<string> GetFriendlySourceNameAsync()
        {
            return _serEvent.GetFriendlySourceNameAsync();
        }

        public Task SuppressAsync()
        {
            return SilenceAsync(DefaultSuppressSeconds);
        }

        /// <summary>
        /// A zero wakeup delay is the only difference between unsuppress and suppress, since both
        /// run through SilenceAsync.
        /// </summary>
        public Task UnSuppressAsync()
        {
            return SilenceAsync(0);
        }

        private async Task SilenceAsync(int wakeupDelayInSeconds)
        {
            var result = await _serEvent.SilenceAsync(wakeupDelayInSeconds);

            if (result?.Success ?? false)
            {
                await _dataAdapter.UpdateEventModelFromSerEvent(_event, result.UpdatedEvent);
            }
        }
    }
}
