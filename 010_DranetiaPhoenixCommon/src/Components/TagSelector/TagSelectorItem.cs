using Dranetia.Phoenix.Common.ViewModel;

namespace Dranetia.Phoenix.Common.Components.TagSelector
{
    /// <summary>
    /// An entry of the tag selector: an existing tag, shown by its name.
    /// </summary>
    public class TagSelectorItem : SeObservableObject
    {
        public TagSelectorItem(string name, ITagModel tag)
        {
            Name = name;
            Tag = tag;
        }

        public string Name { get; }

        public ITagModel Tag { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
