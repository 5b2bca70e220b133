/*
 * Keeps one WCF duplex channel to the middleware's settings service open for the plug-in.
 * ConnectForever starts a background retry loop that calls Connect until Channel is set. A fault
 * on the live channel clears Channel, raises ConnectionChanged and starts the loop again. Calls go
 * through Call, which returns null instead of throwing when there is no channel or the call fails.
 * Disconnect cancels the loop and closes the channel.
 */
using System;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using NLog;
using DalriMex.Models;
using DalriMex.Services.Settings;
using DalriMex.Services.Settings.Models;
using PelrarixPlugin.ViewModels;

namespace PelrarixPlugin
{
    /// <summary>
    /// WCF duplex client of the middleware's settings service, at
    /// net.tcp://{MiddlewareHost}:{MiddlewarePort}/SyreVik from the plug-in's config.
    /// </summary>
    internal class Client : ICallback
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Non-null while a connect loop runs. The loop clears it only if it still holds the loop's
        /// own source, so a newer loop's source survives.
        /// </summary>
        private CancellationTokenSource _connectForeverCts;

        public static Client Instance { get; } = new Client();

        /// <summary>
        /// The open channel; null while not connected.
        /// </summary>
        public ISettingsSvc Channel { get; private set; }

        public event EventHandler<ErrorTypes> ConnectionChanged;

        public PelrarixSettingsModel GetConfig() => Call(channel => channel.GetConfig());

        public PelrarixServerModel GetPelrarixServer() => Call(channel => channel.GetPelrarixServer());

        /// <summary>
        /// Starts a background loop that connects to the host and port of the plug-in's config,
        /// retrying every 10 seconds, and returns at once; only one loop runs at a time.
        /// </summary>
        public Task ConnectForever()
        {
            if (Channel != null || _connectForeverCts != null)
                return Task.CompletedTask;

            // The config is read once per loop, so a changed host or port takes effect on the next
            // ConnectForever.
            var settings = BaseViewModel.ReadConfig();
            var cts = _connectForeverCts = new CancellationTokenSource();
            Task.Run(async () =>
            {
                while (Channel == null && !cts.IsCancellationRequested)
                {
                    Connect(settings.MiddlewareHost, settings.MiddlewarePort);
                    // The swallowed continuation turns a cancelled delay into a normal end, so
                    // cancelling just stops the loop instead of faulting it.
                    if (Channel == null && !cts.IsCancellationRequested)
                        await Task.Delay(TimeSpan.FromSeconds(10), cts.Token).ContinueWith(t => { });
                }

                if (_connectForeverCts == cts)
                    _connectForeverCts = null;
            });
            return Task.CompletedTask;
        }

        /// <summary>
        /// Stops the connect loop and closes the channel.
        /// </summary>
        public Task Disconnect()
        {
            _connectForeverCts?.Cancel();
            _connectForeverCts = null;

            var channel = (ICommunicationObject)Channel;
            // Cleared before closing, so Call and the loop stop using this channel at once.
            Channel = null;
            if (channel == null)
                return Task.CompletedTask;

            // Unhooked first, so closing the channel on purpose is not reported as a lost
            // connection and reconnected.
            channel.Faulted -= ChannelOnFaulted;
            return Task.Run(() =>
            {
                try
                {
                    channel.Close(TimeSpan.FromSeconds(5));
                }
                catch (Exception)
                {
                    // Close throws on a faulted channel or on timeout; Abort then tears the
                    // channel down without waiting.
                    channel.Abort();
                }
            });
        }

        public void StreamStatusCallback(int code, string endpoint, DateTime? expireTime)
        {
            Log.Debug($"Stream status {code} for {endpoint}, expires {expireTime}");
        }

        private void Connect(string host, int port)
        {
            try
            {
                var address = new EndpointAddress(new Uri($"net.tcp://{host}:{port}/SyreVik"), EndpointIdentity.CreateDnsIdentity("SyreVik"));
                // The one-day receive timeout keeps an idle duplex session from being dropped for
                // inactivity.
                var binding = new NetTcpBinding(SecurityMode.None)
                {
                    ReceiveTimeout = TimeSpan.FromDays(1),
                    MaxReceivedMessageSize = int.MaxValue
                };
                var channel = new DuplexChannelFactory<ISettingsSvc>(new InstanceContext(this), binding, address).CreateChannel();
                ((ICommunicationObject)channel).Open();
                ((ICommunicationObject)channel).Faulted += ChannelOnFaulted;
                // Registers this instance for callbacks such as StreamStatusCallback. Channel is
                // set only after this succeeds, so a failed subscribe counts as a failed connect.
                channel.SubscribeClient();

                Channel = channel;
                ConnectionChanged?.Invoke(this, ErrorTypes.None);
            }
            catch (Exception e)
            {
                Log.Warn(e, $"Unable to connect to middleware host {host}:{port}");
                ConnectionChanged?.Invoke(this, ErrorTypes.ClientConnectionFailed);
            }
        }

        /// <summary>
        /// A dropped channel is reported and connected again.
        /// </summary>
        private void ChannelOnFaulted(object sender, EventArgs e)
        {
            ((ICommunicationObject)sender).Abort();
            // A fault from a channel that has already been replaced or disconnected is only
            // aborted, not reported.
            if (!ReferenceEquals(sender, Channel))
                return;

            Channel = null;
            ConnectionChanged?.Invoke(this, ErrorTypes.ClientConnectionLost);
            ConnectForever();
        }

        private T Call<T>(Func<ISettingsSvc, T> call)
            where T : class
        {
            var channel = Channel;
            if (channel == null)
                return null;

            try
            {
                return call(channel);
            }
            catch (Exception e)
            {
                Log.Error(e, "Threw while calling the middleware host");
                return null;
            }
        }
    }
}
