using Prism.Mvvm;

namespace BribeRa.Models
{
    /// <summary>
    /// One alarm input (channel) of an APU with its forwarding settings; Name is the device name its
    /// alarms carry, DisplayName the name the video system shows.
    /// </summary>
    public class ApuChannelModel : BindableBase
    {
        private string _displayName;
        private bool _alarmsEnabled = true;
        private bool _faultsEnabled = true;

        public string Name { get; set; }

        public string Description { get; set; }

        public string DisplayName
        {
            get => _displayName;
            set => SetProperty(ref _displayName, value);
        }

        public bool AlarmsEnabled
        {
            get => _alarmsEnabled;
            set => SetProperty(ref _alarmsEnabled, value);
        }

        public bool FaultsEnabled
        {
            get => _faultsEnabled;
            set => SetProperty(ref _faultsEnabled, value);
        }
    }
}
