using System;
using Dranetia.Phoenix.Common.ViewModel;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// A video-management system (site) the user has added: where it is, how to sign in to it,
    /// and whether its connection is enabled.
    /// </summary>
    public class SystemModel : SeObservableObject
    {
        private string _name;
        private SiteState _state;

        /// <summary>The name (alias) the user gave the system.</summary>
        public string Name
        {
            get { return _name; }
            set
            {
                if (Set(ref _name, value))
                    RaisePropertyChanged(nameof(SystemListDisplayName));
            }
        }

        /// <summary>The id the system reports about itself once connected.</summary>
        public string SystemId { get; set; }

        /// <summary>Host name or IP address of the system.</summary>
        public string Address { get; set; }

        public int Port { get; set; } = 443;

        public bool UseSsl { get; set; } = true;

        public string Username { get; set; }

        public string Password { get; set; }

        /// <summary>A session token to sign in with instead of the password.</summary>
        public string AuthToken { get; set; }

        /// <summary>A single-sign-on ticket to sign in with instead of the password.</summary>
        public string SSOTicket { get; set; }

        public SiteState State
        {
            get { return _state; }
            set { Set(ref _state, value); }
        }

        /// <summary>The name shown in system lists: the given name, else the address.</summary>
        public string SystemListDisplayName => string.IsNullOrEmpty(Name) ? Address : Name;

        /// <summary>True when the other model stands for the same system (same address and port).</summary>
        public bool MatchesSite(SystemModel other)
        {
            return other != null
                   && string.Equals(Address, other.Address, StringComparison.OrdinalIgnoreCase)
                   && Port == other.Port;
        }
    }
}
