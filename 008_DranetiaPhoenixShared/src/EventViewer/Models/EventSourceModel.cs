/*
 * Describes an event source, either a whole device or one of its data sources, as a tag that can
 * be shown, searched and sorted. The three-argument constructor sets Type to Device and the
 * four-argument one sets it to DataSource, and only the latter takes a camera number. ToString
 * joins Name and CameraNumber, and EventSourceTextModelComparer sorts on that text after Type.
 * Every ITagModel flag returns false, so none of these tags counts as a folder, owned, private or
 * public.
 */
using System;
using Dranetia.Phoenix.Common.Components.TagSelector;
using Dranetia.Phoenix.Common.Util;
using Dranetia.Phoenix.Interfaces.Filter;
using Dranetia.Phoenix.Interfaces.Tooltip;

namespace Dranetia.Phoenix.Shared.EventViewer.Models
{
    public class EventSourceModel : ITagModel, IHaveTooltip, IHaveSearchText
    {

        #region Implementation of ITagModel

        public bool IsFolderTag
        {
            get { return false; }
        }
        public bool IsNotFolderTag
        {
            get { return false; }
        }

        public bool IsOwnedByAnotherUser
        {
            get { return false; }
        }

        public bool IsOwner
        {
            get { return false; }
        }

        public bool IsPrivate
        {
            get { return false; }
        }

        public bool IsPublic
        {
            get { return false; }
        }

        public string Name { get; set; }

        #endregion

        public GroupType Type { get; set; }
        public string Ip { get; set; }
        public string CameraNumber { get; set; }
        public string DeviceId { get; set; }

        private readonly Guid _id;

        #region Methods

        public override string ToString()
        {
            // A camera number gives "Name / CameraNumber": Name Lobby with CameraNumber 3 gives
            // "Lobby / 3". A null, empty or blank number gives Name alone.
            return string.IsNullOrWhiteSpace(CameraNumber) ? Name : Name + " / " + CameraNumber;
        }

        #endregion

        public string GetSearchText()
        {
            // The parts are joined with no separator, so a search term can match across a joint.
            // Null parts add nothing.
            return Name + Ip + CameraNumber;
        }

        public string GetTooltip(string tooltip = "")
        {
            // The tooltip argument is ignored, and the tooltip is the IP text alone.
            return Ip;
        }

        /// <summary>
        /// Leaves every property at its default: Name, Ip, CameraNumber and DeviceId are null and
        /// Type is the enum's default until they are set.
        /// </summary>
        public EventSourceModel()
        {
            
        }

        public EventSourceModel(string name, string ip, string deviceId)
        {
            // name, ip and deviceId must each have non-whitespace text, or ArgumentException names
            // the failing parameter. The device form stores an empty camera number, so ToString
            // shows only Name.
            Name = string.IsNullOrWhiteSpace(name) ? throw new ArgumentException("Argument is null or empty or only has whitespace", nameof(name)) : name;
            Ip = string.IsNullOrWhiteSpace(ip) ? throw new ArgumentException("Argument is null or empty or only has whitespace", nameof(ip)) : ip;
            DeviceId = string.IsNullOrWhiteSpace(deviceId) ? throw new ArgumentException("Argument is null or empty or only has whitespace", nameof(deviceId)) : deviceId;
            Type = GroupType.Device;
            CameraNumber = string.Empty;
        }

        public EventSourceModel(string name, string ip, string cameraNumber, string deviceId)
        {
            Name = string.IsNullOrWhiteSpace(name) ? throw new ArgumentException("Argument is null or empty or only has whitespace", nameof(name)) : name;
            Ip = string.IsNullOrWhiteSpace(ip) ? throw new ArgumentException("Argument is null or empty or only has whitespace", nameof(ip)) : ip;
            DeviceId = string.IsNullOrWhiteSpace(deviceId) ? throw new ArgumentException("Argument is null or empty or only has whitespace", nameof(deviceId)) : deviceId;
            // cameraNumber is stored without a check, so null or blank is accepted here and
            // ToString then shows Name alone.
            CameraNumber = cameraNumber;
            Type = GroupType.DataSource;

        }

        /// <summary>
        /// Compares by Name, Ip, CameraNumber and Type, and not by DeviceId. A null CameraNumber is
        /// compared as a value.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is EventSourceModel right)) return false;
            return right.Name.Equals(Name) && right.Ip.Equals(Ip) && string.Equals(right.CameraNumber, CameraNumber) && right.Type.Equals(Type);
        }

        public override int GetHashCode()
        {
            return HashHelper.GetHashCode(_id);
        }
    }
}
