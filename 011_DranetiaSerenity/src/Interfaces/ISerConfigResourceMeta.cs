/*
 * Resource metadata configuration holding one flag for showing prior field values.
 */
namespace Dranetia.Serenity.Interfaces
{
    public interface ISerConfigResourceMeta : IModifiableResource
    {
        bool PriorFieldValuesVisible { get; set; }
    }
}
