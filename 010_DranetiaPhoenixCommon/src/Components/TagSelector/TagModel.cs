/*
 * Holds one tag's name, ID, owner and visibility flags, and derives display text from them: an
 * owner label, an owner line and a tooltip. Equality compares every stored and derived flag, while
 * hashing uses only ID, so equal tags always hash alike.
 */
using Dranetia.Phoenix.Common.Extensions.User;
using Dranetia.Phoenix.Common.Resources;
using Dranetia.Phoenix.Common.ViewModel;
using System;

namespace Dranetia.Phoenix.Common.Components.TagSelector
{
    public class TagModel : SeObservableObject, ITagModel, ISortableTag
    {
        /// <summary>
        /// Tags need the UPN of the tag owner for reference. Empty UPN means the tag is global.
        /// </summary>
        public string OwnerUPN { get; internal set; }
        public bool IsPublic { get; set; }
        public bool IsPrivate => !IsPublic;
        public string Name { get; set; }

        /// <summary>
        /// This is internally set and is used to differentiate and determine what is being applied to tasks
        /// </summary>
        public string ID { get; internal set; }


        public bool IsOwner { get; set; }
        public bool IsOwnedByAnotherUser { get; set; }

        public bool IsFolderTag { get; set; }
        public bool IsNotFolderTag => !IsFolderTag;

        public virtual string OwnerFriendlyName
        {
            get
            {
                // A null or empty UPN gives a fixed label instead of a user name: the folder-tag
                // label when IsFolderTag is set, otherwise the global label.
                if (string.IsNullOrEmpty(OwnerUPN))
                {
                    return IsFolderTag ? PhoenixStrings.FolderTagLabel : PhoenixStrings.GlobalLabel;
                }
                return OwnerUPN.UpnToUserName();
            }
        }

        public string ViewOwnerName => string.Format(PhoenixStrings.OwnerName, OwnerFriendlyName);

        public virtual string ToolTip => ViewOwnerName;

        public override string ToString()
        {
            return Name;
        }

        public override bool Equals(object obj)
        {
            // A null obj fails this type test, so comparing to null returns false.
            if (!(obj is TagModel))
            {
                return false;
            }

            var m = obj as TagModel;
            // IsPrivate and IsNotFolderTag are negations of IsPublic and IsFolderTag, so they
            // match whenever those do.
            return string.Equals(Name, m.Name) && string.Equals(ID, m.ID) && IsPublic == m.IsPublic &&
                   IsPrivate == m.IsPrivate && IsOwner == m.IsOwner && string.Equals(OwnerUPN, m.OwnerUPN) &&
                   IsOwnedByAnotherUser == m.IsOwnedByAnotherUser && IsFolderTag == m.IsFolderTag &&
                   IsNotFolderTag == m.IsNotFolderTag;
        }

        public override int GetHashCode()
        {
            // A null ID hashes to 0.
            return ID?.GetHashCode() ?? 0;
        }
    }
}
