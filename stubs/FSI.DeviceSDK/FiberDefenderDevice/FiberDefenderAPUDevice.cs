// Stand-in for the fibre-sensor device SDK FSI.DeviceSDK (not served): a connection to one APU (a
// fibre-sensor controller) on the network. It talks to the stand-in network of
// StandIn.Network.Current, not to real controllers: connecting finds the online controller at the
// address, whose channels become the child devices. The APU and its channels raise their alarms
// while connected; a controller that goes offline drops the connection with ConnectionLost.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using FSI.DeviceSDK.Input;
using FSI.DeviceSDK.StandIn;

namespace FSI.DeviceSDK.FiberDefenderDevice
{
    public interface IFiberDefenderAPUDevice : ICompositeDevice, IAlarmInputDevice
    {
        IPAddress IPAddress { get; }

        bool IsConnected { get; }

        /// <summary>Blocks until connected (true) or refused (false).</summary>
        bool NetConnect();

        /// <summary>Closes the connection; raises no ConnectionLost.</summary>
        void NetDisconnect();

        /// <summary>Raised when a connection drops without NetDisconnect.</summary>
        event EventHandler ConnectionLost;
    }

    public class FiberDefenderAPUDevice : IFiberDefenderAPUDevice
    {
        private List<AlarmInput> _channels = new List<AlarmInput>();

        public FiberDefenderAPUDevice(IPAddress address)
        {
            IPAddress = address;
        }

        public IPAddress IPAddress { get; }

        public string Name { get; private set; }

        public string Description { get; private set; }

        public bool IsConnected { get; private set; }

        public IEnumerable<IDevice> ChildDevices => _channels;

        public event EventHandler<AlarmEventArgs> AlarmEvent;

        public event EventHandler ConnectionLost;

        /// <summary>The addresses of the controllers that answer a discovery broadcast.</summary>
        public static IEnumerable<IPAddress> Discover()
        {
            return Network.Current.Discover();
        }

        public bool NetConnect()
        {
            return Network.Current.Connect(this);
        }

        public void NetDisconnect()
        {
            Network.Current.Disconnect(this);
        }

        internal void Opened(Network.Controller controller)
        {
            Name = controller.Name;
            Description = controller.Description;
            _channels = controller.Channels.Select(channel => new AlarmInput(channel.Name, channel.Description)).ToList();
            IsConnected = true;
        }

        internal void Closed(bool isLost)
        {
            IsConnected = false;
            if (isLost)
            {
                ConnectionLost?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The APU itself or the channel of that name raises the alarm.</summary>
        internal void Raise(string deviceName, AlarmType type, AlarmStatus status, string childDeviceName)
        {
            var alarm = new AlarmEventArgs { Type = type, Status = status, Time = DateTime.Now, ChildDeviceName = childDeviceName };
            if (deviceName == Name)
            {
                alarm.Device = this;
                AlarmEvent?.Invoke(this, alarm);
                return;
            }

            var channel = _channels.FirstOrDefault(input => input.Name == deviceName);
            if (channel != null)
            {
                alarm.Device = channel;
                channel.Raise(alarm);
            }
        }
    }
}
