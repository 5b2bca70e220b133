/*
 * PTZ configuration with one nullable control protocol setting.
 */
using Dranetia.Serenity.Enums;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerConfigPtz : IModifiableResource
    {
        PtzControlProtocol? Protocol { get; set; }
    }
}
