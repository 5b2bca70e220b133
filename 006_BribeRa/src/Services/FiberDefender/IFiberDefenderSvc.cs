using System;
using System.Collections.Generic;
using System.Net;
using BribeRa.Models;
using FSI.DeviceSDK.FiberDefenderDevice;
using FSI.DeviceSDK.Input;

namespace BribeRa.Services.FiberDefender
{
    /// <summary>
    /// The APUs through the device SDK: finds them, keeps a queue of those waiting to be connected,
    /// and reports their own alarms and their connections.
    /// </summary>
    public interface IFiberDefenderSvc
    {
        /// <summary>An alarm of an APU itself (its channels' alarms come from the channel devices).</summary>
        event EventHandler<AlarmEventArgs> AlarmEvent;

        /// <summary>An APU connected (IsConnected) or lost its connection.</summary>
        event EventHandler<IFiberDefenderAPUDevice> ApuConnectionEvent;

        /// <summary>Starts connecting the queued APUs in the background, retrying until each connects.</summary>
        void StartQueue();

        void StopQueue();

        void AddApuToQueue(ApuModel apu);

        void RemoveApuFromQueue(ApuModel apu);

        /// <summary>Connects to the APU at the host; null when none answers. Blocks.</summary>
        IFiberDefenderAPUDevice LocateApu(string host);

        /// <summary>The addresses of the APUs on the network; null when none answers. Blocks.</summary>
        IEnumerable<IPAddress> DiscoverApus();
    }
}
