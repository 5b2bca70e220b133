/*
 * Connection state with a read-only status and an optional reason. Connect takes a token and
 * returns success; Disconnect, Enable and Disable return bare Tasks. GetConnectedOrganization
 * returns the linked organization.
 */
using Dranetia.Serenity.Enums;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerConfigVxConnection
    {
        ConnectionStatus Status { get; }

        ConnectionStatusReason? StatusReason { get; }

        Task<bool> Connect(string token);

        Task Disconnect();

        Task Enable();

        Task Disable();

        Task<ISerOrganization> GetConnectedOrganization();
    }
}
