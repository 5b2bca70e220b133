// Stand-in for the fibre-sensor network behind the FSI.DeviceSDK SDK (controllers are devices, so
// they are not rebuilt): the controllers (APUs) that can be reached, their channels, and the alarms
// they raise. It is read from the JSON file named by the setting FSI_DEVICESDK_NETWORK_FILE (an
// environment variable, else an appSettings key of that name); without the setting no controller
// answers. A controller's "Alarms" are raised, each "AfterSeconds" after a connection to it opens.
// A test may set Current to its own network, raise alarms and take controllers off line.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using FSI.DeviceSDK.FiberDefenderDevice;
using FSI.DeviceSDK.Input;
using Newtonsoft.Json;

namespace FSI.DeviceSDK.StandIn
{
    public class Network
    {
        public const string FileSetting = "FSI_DEVICESDK_NETWORK_FILE";

        private static readonly object CurrentLock = new object();
        private static Network _current;
        private readonly object _lock = new object();
        private readonly List<FiberDefenderAPUDevice> _connections = new List<FiberDefenderAPUDevice>();

        [JsonProperty] internal List<Controller> Controllers { get; set; } = new List<Controller>();

        /// <summary>The network that connections reach; read from the setting's file on first use.</summary>
        public static Network Current
        {
            get
            {
                lock (CurrentLock)
                {
                    return _current ?? (_current = FromSetting());
                }
            }
            set
            {
                lock (CurrentLock)
                {
                    _current = value;
                }
            }
        }

        public static Network FromJson(string json)
        {
            return JsonConvert.DeserializeObject<Network>(json) ?? new Network();
        }

        /// <summary>
        /// Takes the controller at the address off line (its open connections are lost) or puts it
        /// back on line.
        /// </summary>
        public void SetOnline(string address, bool isOnline)
        {
            List<FiberDefenderAPUDevice> lost;
            lock (_lock)
            {
                foreach (var controller in Controllers.Where(c => c.Address == address))
                {
                    controller.IsOnline = isOnline;
                }

                lost = isOnline ? new List<FiberDefenderAPUDevice>() : _connections.Where(d => d.IPAddress.ToString() == address).ToList();
                _connections.RemoveAll(lost.Contains);
            }

            lost.ForEach(device => device.Closed(true));
        }

        /// <summary>The controller or channel of that name raises an alarm on every open connection to it.</summary>
        public void RaiseAlarm(string deviceName, AlarmType type, AlarmStatus status, string childDeviceName = null)
        {
            List<FiberDefenderAPUDevice> open;
            lock (_lock)
            {
                open = _connections.ToList();
            }

            open.ForEach(device => device.Raise(deviceName, type, status, childDeviceName));
        }

        internal IEnumerable<IPAddress> Discover()
        {
            lock (_lock)
            {
                return Controllers.Where(c => c.IsOnline).Select(c => IPAddress.Parse(c.Address)).ToList();
            }
        }

        internal bool Connect(FiberDefenderAPUDevice device)
        {
            Controller controller;
            lock (_lock)
            {
                if (device.IsConnected)
                {
                    return true;
                }

                controller = Controllers.FirstOrDefault(c => c.IsOnline && c.Address == device.IPAddress.ToString());
                if (controller == null)
                {
                    return false;
                }

                device.Opened(controller);
                _connections.Add(device);
            }

            foreach (var alarm in controller.Alarms)
            {
                Task.Delay(TimeSpan.FromSeconds(alarm.AfterSeconds)).ContinueWith(_ =>
                {
                    if (device.IsConnected)
                    {
                        device.Raise(alarm.Device, alarm.Type, alarm.Status, alarm.ChildDeviceName);
                    }
                });
            }

            return true;
        }

        internal void Disconnect(FiberDefenderAPUDevice device)
        {
            lock (_lock)
            {
                _connections.Remove(device);
                device.Closed(false);
            }
        }

        private static Network FromSetting()
        {
            var path = Environment.GetEnvironmentVariable(FileSetting) ?? ConfigurationManager.AppSettings[FileSetting];
            return string.IsNullOrEmpty(path) ? new Network() : FromJson(File.ReadAllText(path));
        }

        internal class Controller
        {
            [JsonProperty] internal string Address { get; set; }
            [JsonProperty] internal string Name { get; set; }
            [JsonProperty] internal string Description { get; set; }
            [JsonProperty] internal bool IsOnline { get; set; } = true;
            [JsonProperty] internal List<Channel> Channels { get; set; } = new List<Channel>();
            [JsonProperty] internal List<Alarm> Alarms { get; set; } = new List<Alarm>();
        }

        internal class Channel
        {
            [JsonProperty] internal string Name { get; set; }
            [JsonProperty] internal string Description { get; set; }
        }

        internal class Alarm
        {
            [JsonProperty] internal string Device { get; set; }
            [JsonProperty] internal AlarmType Type { get; set; }
            [JsonProperty] internal AlarmStatus Status { get; set; }
            [JsonProperty] internal string ChildDeviceName { get; set; }
            [JsonProperty] internal double AfterSeconds { get; set; }
        }
    }
}
