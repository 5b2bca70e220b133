/*
 * Editable bookmark lock with an enabled flag and start and end times held as strings.
 */
namespace Dranetia.Serenity.Interfaces
{
    public interface ISerBookmarkLock : IModifiableResource
    {
        bool Enabled { get; set; }

        string StartTime { get; set; }

        string EndTime { get; set; }
    }
}
