/*
 * A tag-list entry built with an empty name that holds filter text typed by the user.
 */
namespace Dranetia.Phoenix.Common.Components.TagSelector
{
    public class NewTagSelectorItem : TagSelectorItem
    {
        public NewTagSelectorItem() : base("", null)
        {
            
        }
        
        private string _filterText;
        public string FilterText
        {
            get { return _filterText; }
            set
            {
                _filterText = value;
                // This runs on every assignment, even when the new value equals the old one.
                NotifyPropertyChanged(nameof(FilterText));
            }
        }
    }
}
