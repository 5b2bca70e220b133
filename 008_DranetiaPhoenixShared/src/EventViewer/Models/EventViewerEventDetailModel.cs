/*
 * Settable name and value pair; the two-argument constructor normalises the name.
 */
namespace Dranetia.Phoenix.Shared.EventViewer.Models
{
    public class EventViewerEventDetailModel
    {
        public string Name { get; set; }

        public string Value { get; set; }
        
        public EventViewerEventDetailModel()
        {
        }

        public EventViewerEventDetailModel(string name, string value)
        {
            // One trailing colon is dropped and the rest upper-cased, so "Zone:" becomes "ZONE"; a
            // null name stays null.
            if (name?.EndsWith(":") == true)
            {
                name = name.Substring(0, name.Length - 1);
            }

            Name = name?.ToUpper();
            Value = value;
        }
    }
}
