// Stand-in for the video server SDK VxSdkNet (not served): a connection to the video server. It
// works on the in-memory server of StandIn.ServerState.Current (host, port, SSL and the app
// fingerprint name no real server; the fingerprint grants nothing). Login checks the user and
// password (or an issued token) held in that state and reports the licence state of its data.
// Injected events reach every logged-in system that subscribed to their situation type, on a
// worker thread, in order.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VxSdkNet.StandIn;

namespace VxSdkNet
{
    public class VXSystem : IDisposable
    {
        private readonly object _deliveryLock = new object();
        private Task _delivery = Task.CompletedTask;
        private ServerState _state;
        private SystemEventCallback _callback;
        private HashSet<string> _subscribedTypes;

        public VXSystem(string host, ushort port, bool useSsl, string appFingerprint)
        {
        }

        public event InternalEventCallback InternalEvent;

        public DateTime GraceLicenseExpirationTime { get; private set; }

        public string Name => Call(s => s.Name);
        public List<Device> Devices => Call(s => s.Devices.ToList());
        public List<DataSource> DataSources => Call(s => s.DataSources.ToList());
        public List<Situation> Situations => Call(s => s.Situations.ToList());
        public List<Monitor> Monitors => Call(s => s.Monitors.ToList());

        public Results.Value Login(string userName, string password)
        {
            var state = ServerState.Current;
            lock (state.Lock)
            {
                return Open(state, state.Users.Any(u => u.Name == userName && u.Password == password), userName);
            }
        }

        public Results.Value Login(string authToken)
        {
            var state = ServerState.Current;
            lock (state.Lock)
            {
                var user = state.Users.FirstOrDefault(u => u.AuthToken != null && u.AuthToken == authToken);
                return Open(state, user != null, user?.Name);
            }
        }

        public List<DataSource> GetDataSources(Dictionary<Filters.Value, string> filters)
        {
            return Call(s => s.DataSources.Where(ds => filters.All(f => ds.Matches(f.Key, f.Value))).ToList());
        }

        public List<Situation> GetSituations(Dictionary<Filters.Value, string> filters)
        {
            return Call(s => s.Situations.Where(si => filters.All(f => si.Matches(f.Key, f.Value))).ToList());
        }

        /// <summary>A device name is unique on the server.</summary>
        public Results.Value AddDevice(NewDevice newDevice)
        {
            return Call(s =>
            {
                if (s.Devices.Any(d => d.Name == newDevice.Name))
                {
                    return Results.Value.Failure;
                }

                s.Devices.Add(new Device
                {
                    Id = Guid.NewGuid().ToString(),
                    Name = newDevice.Name,
                    Ip = newDevice.Ip,
                    Port = newDevice.Port,
                    Type = newDevice.Type,
                    State = newDevice.ShouldAutoCommission ? DataSource.States.Online : DataSource.States.Offline
                });
                VxGlobal.Log(LogLevel.Value.Level_Info, $"Device added: {newDevice.Name}");
                return Results.Value.Success;
            });
        }

        /// <summary>A situation type is unique on the server.</summary>
        public Results.Value AddSituation(NewSituation newSituation)
        {
            return Call(s =>
            {
                if (s.Situations.Any(si => si.Type == newSituation.Type))
                {
                    return Results.Value.Failure;
                }

                s.Situations.Add(new Situation
                {
                    Type = newSituation.Type,
                    Severity = newSituation.Severity,
                    IsAckNeeded = newSituation.IsAckNeeded,
                    AutoAcknowledge = newSituation.AutoAcknowledge
                });
                VxGlobal.Log(LogLevel.Value.Level_Info, $"Situation added: {newSituation.Type}");
                return Results.Value.Success;
            });
        }

        /// <summary>
        /// Gives the event the severity and ack rule of its situation and sends it to the
        /// subscribers; fails when the server has no situation of its type.
        /// </summary>
        public Results.Value InjectEvent(NewEvent newEvent)
        {
            return Call(s =>
            {
                var situation = s.Situations.FirstOrDefault(si => si.Type == newEvent.SituationType);
                if (situation == null)
                {
                    return Results.Value.Failure;
                }

                var systemEvent = new Event
                {
                    Id = Guid.NewGuid().ToString(),
                    SituationType = newEvent.SituationType,
                    SourceDeviceId = newEvent.SourceDeviceId,
                    Time = newEvent.Time.ToUniversalTime(),
                    Severity = situation.Severity,
                    AckState = situation.IsAckNeeded ? Event.AckStates.AckNeeded : Event.AckStates.NoAckNeeded,
                    Properties = (newEvent.Properties ?? new List<KeyValuePair<string, string>>()).ToList()
                };
                foreach (var session in s.Sessions)
                {
                    session.Deliver(systemEvent);
                }

                VxGlobal.Log(LogLevel.Value.Level_Info, $"Event injected: {newEvent.SituationType}");
                return Results.Value.Success;
            });
        }

        /// <summary>
        /// Sends this system the events of the given situations (all events when the list is empty)
        /// from now on; a new call replaces the previous subscription.
        /// </summary>
        public Results.Value SubscribeToEventsByType(SystemEventCallback callback, List<Situation> situations)
        {
            return Call(s =>
            {
                _callback = callback;
                _subscribedTypes = new HashSet<string>(situations.Where(si => si != null).Select(si => si.Type));
                return Results.Value.Success;
            });
        }

        /// <summary>Logs out: the system gets no more events.</summary>
        public void Dispose()
        {
            var state = _state;
            if (state != null)
            {
                lock (state.Lock)
                {
                    state.Sessions.Remove(this);
                    _state = null;
                    _callback = null;
                }
            }
        }

        internal void Deliver(Event systemEvent)
        {
            var callback = _callback;
            if (callback != null && (_subscribedTypes.Count == 0 || _subscribedTypes.Contains(systemEvent.SituationType)))
            {
                Queue(() => callback(systemEvent));
            }
        }

        internal void Deliver(InternalEvent internalEvent)
        {
            Queue(() => InternalEvent?.Invoke(internalEvent));
        }

        private void Queue(Action action)
        {
            lock (_deliveryLock)
            {
                _delivery = _delivery.ContinueWith(t => action(), TaskScheduler.Default);
            }
        }

        private Results.Value Open(ServerState state, bool knownUser, string userName)
        {
            if (!state.IsOnline || !knownUser)
            {
                VxGlobal.Log(LogLevel.Value.Level_Warning, $"Login refused: {userName}");
                return Results.Value.Failure;
            }

            var now = DateTime.UtcNow;
            Results.Value result;
            if (state.LicenseExpirationTime > now)
            {
                result = Results.Value.Success;
            }
            else if (state.GraceLicenseExpirationTime > now)
            {
                result = Results.Value.TrialPeriodExpired;
            }
            else if (state.GraceLicenseExpirationTime != null)
            {
                result = Results.Value.GraceLicenseExpired;
            }
            else
            {
                result = Results.Value.LicenseExpired;
            }

            if (result == Results.Value.Success || result == Results.Value.TrialPeriodExpired)
            {
                Dispose();
                _state = state;
                state.Sessions.Add(this);
                GraceLicenseExpirationTime = state.GraceLicenseExpirationTime ?? DateTime.MinValue;
            }

            VxGlobal.Log(LogLevel.Value.Level_Info, $"Login {userName}: {result}");
            return result;
        }

        /// <summary>Runs a call on the server's state; throws when not logged in or the server is offline.</summary>
        private T Call<T>(Func<ServerState, T> call)
        {
            var state = _state;
            if (state == null)
            {
                throw new InvalidOperationException("Not logged in");
            }

            lock (state.Lock)
            {
                if (!state.IsOnline)
                {
                    throw new InvalidOperationException("The server cannot be reached");
                }

                return call(state);
            }
        }
    }
}
