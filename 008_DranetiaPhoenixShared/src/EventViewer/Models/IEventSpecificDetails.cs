namespace Dranetia.Phoenix.Shared.EventViewer.Models
{
    /// <summary>
    /// The details that only one kind of event carries (such as the clips of an export event),
    /// held by <see cref="EventViewerEventModel.EventSpecificDetails"/>.
    /// </summary>
    public interface IEventSpecificDetails
    {
    }
}
