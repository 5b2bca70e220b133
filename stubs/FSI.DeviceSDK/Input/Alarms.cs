// Stand-in for the fibre-sensor device SDK FSI.DeviceSDK (not served): alarm inputs and the alarms
// they raise. A controller and each of its channels are alarm inputs.
using System;

namespace FSI.DeviceSDK.Input
{
    public enum AlarmType
    {
        Alarm,
        Fault,
        Tamper
    }

    public enum AlarmStatus
    {
        Unknown,
        Active,
        Cleared
    }

    public class AlarmEventArgs : EventArgs
    {
        /// <summary>The device that raised the alarm.</summary>
        public IDevice Device { get; set; }

        public AlarmType Type { get; set; }

        public AlarmStatus Status { get; set; }

        /// <summary>Local time of the alarm.</summary>
        public DateTime Time { get; set; }

        /// <summary>The channel a controller's own alarm concerns, if any.</summary>
        public string ChildDeviceName { get; set; }
    }

    public interface IAlarmInputDevice : IDevice
    {
        event EventHandler<AlarmEventArgs> AlarmEvent;
    }

    /// <summary>A channel (sensor zone) of a connected controller.</summary>
    internal class AlarmInput : IAlarmInputDevice
    {
        public AlarmInput(string name, string description)
        {
            Name = name;
            Description = description;
        }

        public string Name { get; }

        public string Description { get; }

        public event EventHandler<AlarmEventArgs> AlarmEvent;

        internal void Raise(AlarmEventArgs alarm)
        {
            AlarmEvent?.Invoke(this, alarm);
        }
    }
}
