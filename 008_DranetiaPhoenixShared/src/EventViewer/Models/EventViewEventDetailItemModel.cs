/*
 * Immutable name and value pair, both fixed at construction with no setters.
 */
namespace Dranetia.Phoenix.Shared.EventViewer.Models
{
    public class EventViewEventDetailItemModel
	{
		public string Name { get; }

		public string Value { get; }

		public EventViewEventDetailItemModel(string name, string value)
		{
			Name = name;
			Value = value;
		}
	}
}
