using System.Collections.Generic;
using System.Linq;
using DalriMex.Extensions;
using FSI.DeviceSDK;
using FSI.DeviceSDK.FiberDefenderDevice;
using FSI.DeviceSDK.Input;
using Newtonsoft.Json;
using Prism.Mvvm;

namespace BribeRa.Models
{
    /// <summary>
    /// An APU as saved in the settings (address, names, forwarding settings, channels), with the live
    /// device connection once it has been located or connected.
    /// </summary>
    public class ApuModel : BindableBase
    {
        private string _ipAddress;
        private string _name;
        private string _displayName;
        private string _description;
        private bool _tamperEnabled = true;
        private bool _commEventsEnabled = true;
        private List<ApuChannelModel> _channels = new List<ApuChannelModel>();
        private bool _isBeingAdded;

        public string IpAddress
        {
            get => _ipAddress;
            set => SetProperty(ref _ipAddress, value);
        }

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public string DisplayName
        {
            get => _displayName;
            set => SetProperty(ref _displayName, value);
        }

        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value);
        }

        public bool TamperEnabled
        {
            get => _tamperEnabled;
            set => SetProperty(ref _tamperEnabled, value);
        }

        public bool CommEventsEnabled
        {
            get => _commEventsEnabled;
            set => SetProperty(ref _commEventsEnabled, value);
        }

        public List<ApuChannelModel> Channels
        {
            get => _channels;
            set => SetProperty(ref _channels, value);
        }

        /// <summary>The live device; not saved.</summary>
        [JsonIgnore]
        public IFiberDefenderAPUDevice Apu { get; private set; }

        /// <summary>Checked for adding in the discovery list; not saved.</summary>
        [JsonIgnore]
        public bool IsBeingAdded
        {
            get => _isBeingAdded;
            set => SetProperty(ref _isBeingAdded, value);
        }

        [JsonIgnore]
        public bool AreChildrenSubscribed { get; set; }

        [JsonIgnore]
        public bool HasConnected { get; set; }

        /// <summary>
        /// Takes the device and what it reports; channels are its alarm inputs (hyperzones aside, as
        /// their alarms are not forwarded), keeping the settings of those already known by name.
        /// </summary>
        public void Update(IFiberDefenderAPUDevice apu)
        {
            Apu = apu;
            IpAddress = apu.IPAddress.ToString();
            Name = apu.Name;
            Description = apu.Description;
            if (!DisplayName.IsValid()) DisplayName = Name;

            Channels = AlarmInputsOf(apu).Select(input =>
            {
                var channel = Channels.FirstOrDefault(known => known.Name == input.Name)
                              ?? new ApuChannelModel { Name = input.Name, DisplayName = input.Name };
                channel.Description = input.Description;
                return channel;
            }).ToList();
        }

        private static IEnumerable<IDevice> AlarmInputsOf(ICompositeDevice device)
        {
            foreach (var child in device.ChildDevices ?? Enumerable.Empty<IDevice>())
            {
                if (child is IAlarmInputDevice && !child.Description.ToLower().Contains(Const.Hyperzone)) yield return child;
                if (!(child is ICompositeDevice composite)) continue;
                foreach (var input in AlarmInputsOf(composite)) yield return input;
            }
        }
    }
}
