/*
 * Export configuration holding a boolean protection flag and a protection string.
 */
namespace Dranetia.Serenity.Interfaces
{
    public interface ISerConfigExport : IModifiableResource
    {
        bool ForceProtect { get; set; }

        string Protect { get; set; }
    }
}
