/*
 * Tag state for tag management: whether the tag can be unlinked and whether it is not a folder
 * tag.
 */
using System.Windows;

namespace Dranetia.Phoenix.Common.Components.TagSelector
{
    public interface IManageTagModel
    {
        bool CanUnlink { get; }

        bool IsNotFolderTag { get; }
    }
}
