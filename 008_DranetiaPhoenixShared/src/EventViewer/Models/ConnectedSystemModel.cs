/*
 * Holds the connection details of one connected system as observable properties, with copy-in
 * through Update and equality over all five fields. Equals compares the byte hashes that
 * GetEqualityHash builds from Id, Name, AuthToken, BaseURI and Address, while GetHashCode draws on
 * Id alone.
 */
using Dranetia.Phoenix.Common.Util;
using Dranetia.Phoenix.Common.ViewModel;

namespace Dranetia.Phoenix.Shared.EventViewer.Models
{
    public class ConnectedSystemModel : SeObservableObject
    {
        private string _id;
        private string _name;
        private string _authToken;
        private string _baseURI;
        private string _address;

        public string Id
        {
            get => _id;
            set => Set(ref _id, value);
        }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public string AuthToken
        {
            get => _authToken;
            set => Set(ref _authToken, value);
        }

        public string BaseURI
        {
            get => _baseURI;
            set => Set(ref _baseURI, value);
        }

        public string Address
        {
            get => _address;
            set => Set(ref _address, value);
        }

        /// <summary>
        /// A null source is ignored and leaves this instance as it was; otherwise each field is
        /// copied through its own property setter, so Set runs once per field just as for a direct
        /// edit.
        /// </summary>
        public void Update(ConnectedSystemModel toChange)
        {
            if (toChange == null)
            {
                return;
            }

            Id = toChange.Id;
            Name = toChange.Name;
            AuthToken = toChange.AuthToken;
            BaseURI = toChange.BaseURI;
            Address = toChange.Address;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ConnectedSystemModel model))
            {
                return false;
            }

            return HashHelper.IsEqualityHashEqual(GetEqualityHash(), model.GetEqualityHash());
        }

        /// <summary>
        /// Only Id feeds the hash code, so editing the other four properties keeps an instance's
        /// hash steady inside a hash-based collection, while changing Id moves it.
        /// </summary>
        public override int GetHashCode()
        {
            return HashHelper.GetHashCode(Id);
        }

        public byte[] GetEqualityHash()
        {
            return HashHelper.GetEqualityHash(Id, Name, AuthToken, BaseURI, Address);
        }
    }
}
