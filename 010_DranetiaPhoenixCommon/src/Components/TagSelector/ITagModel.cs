/*
 * A tag's name, with its folder, ownership and public or private state, each given as a separate
 * boolean.
 */
namespace Dranetia.Phoenix.Common.Components.TagSelector
{
    public interface ITagModel
    {
        bool IsFolderTag { get; }

        bool IsNotFolderTag { get; }

        bool IsOwnedByAnotherUser { get; }

        bool IsOwner { get; }

        bool IsPrivate { get; }

        bool IsPublic { get; }

        string Name { get; }
    }
}
