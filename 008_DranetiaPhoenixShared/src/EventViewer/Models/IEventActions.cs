/*
 * Asynchronous actions on an event: suppress, unsuppress, acknowledge, and fetch a friendly source
 * name.
 */
using System.Threading.Tasks;

namespace Dranetia.Phoenix.Shared.EventViewer.Models
{
    public interface IEventActions
    {
        Task SuppressAsync();

        Task UnSuppressAsync();

        Task AcknowledgeAsync();

        Task<string> GetFriendlySourceNameAsync();
    }
}
