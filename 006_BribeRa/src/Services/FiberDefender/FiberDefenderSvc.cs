/*
 * Wraps the device SDK's APU class. LocateApu and DiscoverApus block their caller, while the loop
 * started by StartQueue retries queued APUs in the background until StopQueue. Callers and the
 * loop share the queue under a lock on the list, and the loop works on a copy so that connecting
 * never holds that lock. A semaphore lets AddApuToQueue wake the loop early instead of waiting out
 * the retry interval.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using BribeRa.Models;
using BribeRa.Utils.Logging;
using FSI.DeviceSDK.FiberDefenderDevice;
using FSI.DeviceSDK.Input;

namespace BribeRa.Services.FiberDefender
{
    /// <summary>
    /// Every device made here is watched: its own alarms are passed on as AlarmEvent and a lost
    /// connection as ApuConnectionEvent. The queue tries each queued APU when an APU is added and
    /// every RetryInterval; an APU that connects leaves the queue and is reported connected.
    /// </summary>
    public class FiberDefenderSvc : IFiberDefenderSvc
    {
        private static readonly TimeSpan RetryInterval = TimeSpan.FromSeconds(3);
        private readonly List<ApuModel> _queue = new List<ApuModel>();
        /// <summary>
        /// Counts releases from AddApuToQueue, and each release ends one wait of the loop early, so
        /// several adds in a row can cause several immediate passes.
        /// </summary>
        private readonly SemaphoreSlim _queueSignal = new SemaphoreSlim(0);
        private readonly object _queueTaskLock = new object();
        private CancellationTokenSource _queueCts;
        private Task _queueTask;

        public event EventHandler<AlarmEventArgs> AlarmEvent;

        public event EventHandler<IFiberDefenderAPUDevice> ApuConnectionEvent;

        public void StartQueue()
        {
            lock (_queueTaskLock)
            {
                // A null token source means no loop is running, so a second StartQueue call is
                // ignored.
                if (_queueCts != null) return;
                _queueCts = new CancellationTokenSource();
                var token = _queueCts.Token;
                _queueTask = Task.Run(() => RunQueue(token));
            }
        }

        public void StopQueue()
        {
            CancellationTokenSource cts;
            Task task;
            lock (_queueTaskLock)
            {
                cts = _queueCts;
                task = _queueTask;
                // Cleared under the lock but cancelled and awaited outside it, so a StartQueue
                // call made meanwhile is not blocked while the old loop finishes.
                _queueCts = null;
            }

            if (cts == null) return;
            cts.Cancel();
            // Blocks until the loop's current pass ends; a connect attempt already running is not
            // interrupted.
            task.Wait();
        }

        public void AddApuToQueue(ApuModel apu)
        {
            lock (_queue)
            {
                // Duplicates are judged by IpAddress, not by object, so a second model for the
                // same address is dropped.
                if (_queue.Any(queued => queued.IpAddress == apu.IpAddress)) return;
                _queue.Add(apu);
            }

            _queueSignal.Release();
        }

        public void RemoveApuFromQueue(ApuModel apu)
        {
            lock (_queue)
            {
                _queue.RemoveAll(queued => queued.IpAddress == apu.IpAddress);
            }
        }

        public IFiberDefenderAPUDevice LocateApu(string host)
        {
            try
            {
                if (!IPAddress.TryParse(host, out var address))
                {
                    // A host name resolves to its first IPv4 address; a name with only IPv6
                    // addresses gives null.
                    address = Dns.GetHostAddresses(host).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
                    if (address == null) return null;
                }

                var device = CreateDevice(address);
                // Null covers a failed lookup, a failed connect and any exception, and only the
                // exception is logged.
                return device.NetConnect() ? device : null;
            }
            catch (Exception e)
            {
                Log.Exception(e);
                return null;
            }
        }

        public IEnumerable<IPAddress> DiscoverApus()
        {
            var found = FiberDefenderAPUDevice.Discover().ToList();
            // An empty discovery becomes null rather than an empty list, so callers must check for
            // null.
            return found.Count == 0 ? null : found;
        }

        private IFiberDefenderAPUDevice CreateDevice(IPAddress address)
        {
            var device = new FiberDefenderAPUDevice(address);
            // Both handlers re-raise with the service as sender; a lost connection carries the
            // device itself, the same argument a successful connect sends.
            device.AlarmEvent += (sender, alarm) => AlarmEvent?.Invoke(this, alarm);
            device.ConnectionLost += (sender, args) => ApuConnectionEvent?.Invoke(this, device);
            return device;
        }

        private async Task RunQueue(CancellationToken token)
        {
            while (!token.IsCancellationRequested)
            {
                List<ApuModel> queued;
                lock (_queue)
                {
                    queued = _queue.ToList();
                }

                // TakeWhile stops between APUs once cancellation is requested, so StopQueue waits
                // at most for the connect already running.
                foreach (var apu in queued.TakeWhile(_ => !token.IsCancellationRequested))
                {
                    Connect(apu);
                }

                try
                {
                    // Returns after RetryInterval or on a release from AddApuToQueue; with no
                    // adds, each queued APU is tried about every three seconds plus the pass's
                    // connect time. Cancellation throws, and the exception is swallowed so that
                    // the while condition ends the loop.
                    await _queueSignal.WaitAsync(RetryInterval, token);
                }
                catch (OperationCanceledException)
                {
                }
            }
        }

        private void Connect(ApuModel apu)
        {
            try
            {
                // Reuses the device set on the model by ApuModel.Update, or else makes one from
                // the saved address. An address that cannot be parsed throws, the exception is
                // logged, and the APU stays queued for the next pass.
                var device = apu.Apu ?? CreateDevice(IPAddress.Parse(apu.IpAddress));
                // An already connected device skips NetConnect and counts as connected.
                if (!device.IsConnected && !device.NetConnect()) return;

                // Removed before the event is raised, so handlers see a queue without it.
                RemoveApuFromQueue(apu);
                ApuConnectionEvent?.Invoke(this, device);
            }
            catch (Exception e)
            {
                Log.Exception(e);
            }
        }
    }
}
