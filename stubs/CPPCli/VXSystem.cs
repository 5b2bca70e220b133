// Stand-in for the video server SDK CPPCli (not served): a connection to the video server. It
// works on the in-memory server of StandIn.ServerState.Current (host, port, SSL and the licence key
// name no real server; the key grants nothing). Login checks the user and password (or an issued
// token) held in that state and reports the licence state of its data. Events are queried with
// the server's filter text, "(field op 'value')" clauses joined by "and" (fields ack_state and
// situation_type; op eq, or likei for a case-blind part of the text). Injected events reach every
// logged-in system that subscribed to their situation type, on a worker thread, in order; so
// does an event whose ack state changes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using CPPCli.StandIn;

namespace CPPCli
{
    public class VXSystem : IDisposable
    {
        private static readonly Regex Clause = new Regex(@"^\s*\(\s*(\w+)\s+(eq|likei)\s+'([^']*)'\s*\)\s*(?:and\b)?", RegexOptions.IgnoreCase);

        private readonly object _deliveryLock = new object();
        private Task _delivery = Task.CompletedTask;
        private ServerState _state;
        private User _user;
        private HashSet<string> _subscribedTypes;

        public VXSystem(string host, int port, bool useSsl, string licenseKey)
        {
        }

        /// <summary>The in-memory server is never out of reach, so it sends no connection messages.</summary>
        public event InternalEventCallback InternalEvent;
        public event SystemEventCallback SystemEvent;

        public User Currentuser => Call(s => _user);

        public Results.Value Login(string userName, string password)
        {
            var state = ServerState.Current;
            lock (state.Lock)
            {
                return Open(state, state.Users.FirstOrDefault(u => u.Name == userName && u.Password == password), true);
            }
        }

        public Results.Value Login(string authToken)
        {
            var state = ServerState.Current;
            lock (state.Lock)
            {
                return Open(state, state.Users.FirstOrDefault(u => u.AuthToken != null && u.AuthToken == authToken), false);
            }
        }

        public List<Device> GetDevices(Dictionary<Filters.Value, string> filters)
        {
            return Call(s => s.Devices.Where(d => filters.All(f => d.Matches(f.Key, f.Value))).ToList());
        }

        public List<DataSource> GetDataSourcesByType(DataSource.Types type)
        {
            return Call(s => s.DataSources.Where(ds => ds.Type == type).ToList());
        }

        public DataSource GetDataSourceById(string id)
        {
            return Call(s => s.DataSources.FirstOrDefault(ds => ds.Id == id));
        }

        /// <summary>The data objects this user may see: the public ones and the user's own.</summary>
        public List<DataObject> GetDataObjects()
        {
            return Call(s => s.DataObjects.Where(o => !o.IsPrivate || o.OwnerName == _user.Name).ToList());
        }

        public Results.Value AddDataObject(NewDataObject newDataObject)
        {
            return Call(s =>
            {
                s.DataObjects.Add(new DataObject
                {
                    ClientType = newDataObject.ClientType,
                    Data = newDataObject.Data,
                    IsPrivate = newDataObject.IsPrivate,
                    OwnerName = _user.Name
                });
                return Results.Value.Ok;
            });
        }

        public Situation GetSituationByType(string situationType)
        {
            return Call(s => s.Situations.FirstOrDefault(si => si.Type == situationType));
        }

        /// <summary>A situation type is unique on the server.</summary>
        public Results.Value AddSituation(NewSituation newSituation)
        {
            return Call(s =>
            {
                if (s.Situations.Any(si => si.Type == newSituation.Type))
                {
                    return Results.Value.Error;
                }

                s.Situations.Add(new Situation
                {
                    Type = newSituation.Type,
                    Name = newSituation.Name,
                    Severity = newSituation.Severity,
                    IsAckNeeded = newSituation.IsAckNeeded
                });
                VxGlobal.Log($"Situation added: {newSituation.Type}");
                return Results.Value.Ok;
            });
        }

        /// <summary>
        /// Stores the event with the severity and ack rule of its situation and sends it to the
        /// subscribers; fails when the server has no situation of its type.
        /// </summary>
        public Results.Value InjectEvent(NewEvent newEvent)
        {
            return Call(s =>
            {
                var situation = s.Situations.FirstOrDefault(si => si.Type == newEvent.SituationType);
                if (situation == null)
                {
                    return Results.Value.Error;
                }

                var systemEvent = new Event
                {
                    Id = Guid.NewGuid().ToString(),
                    SituationType = newEvent.SituationType,
                    Time = newEvent.Time.ToUniversalTime(),
                    Severity = situation.Severity,
                    AckState = situation.IsAckNeeded ? Event.AckStates.AckNeeded : Event.AckStates.NoAckNeeded,
                    Properties = (newEvent.Properties ?? new List<KeyValuePair<string, string>>()).ToList(),
                    Server = s
                };
                s.Events.Add(systemEvent);
                foreach (var session in s.Sessions)
                {
                    session.Deliver(systemEvent);
                }

                VxGlobal.Log($"Event injected: {newEvent.SituationType}");
                return Results.Value.Ok;
            });
        }

        /// <summary>The events of one situation type from start to end (both included), oldest first.</summary>
        public List<Event> SearchEvents(string situationType, DateTime startTime, DateTime endTime, int offset, int count)
        {
            var start = startTime.ToUniversalTime();
            var end = endTime.ToUniversalTime();
            return Call(s => s.Events
                .Where(e => e.SituationType == situationType && e.Time >= start && e.Time <= end)
                .OrderBy(e => e.Time).Skip(offset).Take(count).ToList());
        }

        /// <summary>
        /// The events since startTime that match the filter text, oldest first. The meaning of the
        /// flag is not known from the callers; the stand-in does not use it.
        /// </summary>
        public List<Event> GetEvents(DateTime startTime, int offset, int count, bool flag, string filter)
        {
            var start = startTime.ToUniversalTime();
            var matches = ParseFilter(filter);
            return Call(s => s.Events
                .Where(e => e.Time >= start && matches(e))
                .OrderBy(e => e.Time).Skip(offset).Take(count).ToList());
        }

        /// <summary>
        /// Sends SystemEvent the events of the given situations (all events when the list is empty)
        /// from now on; a new call replaces the previous subscription. The meaning of the flag is
        /// not known from the callers; the stand-in does not use it.
        /// </summary>
        public Results.Value SubscribeToEventsByType(SystemEventCallback callback, List<Situation> situations, bool flag)
        {
            return Call(s =>
            {
                SystemEvent -= callback;
                SystemEvent += callback;
                _subscribedTypes = new HashSet<string>(situations.Where(si => si != null).Select(si => si.Type));
                return Results.Value.Ok;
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
                    _user = null;
                    _subscribedTypes = null;
                }
            }
        }

        internal void Deliver(Event systemEvent)
        {
            var types = _subscribedTypes;
            if (types != null && (types.Count == 0 || types.Contains(systemEvent.SituationType)))
            {
                Queue(() => SystemEvent?.Invoke(systemEvent));
            }
        }

        private static Func<Event, bool> ParseFilter(string filter)
        {
            var tests = new List<Func<Event, bool>>();
            var rest = filter ?? string.Empty;
            while (rest.Trim().Length > 0)
            {
                var match = Clause.Match(rest);
                if (!match.Success)
                {
                    throw new NotSupportedException($"Filter not understood: {filter}");
                }

                var field = match.Groups[1].Value.ToLowerInvariant();
                var exact = match.Groups[2].Value.ToLowerInvariant() == "eq";
                var value = match.Groups[3].Value;
                Func<Event, string> read;
                switch (field)
                {
                    case "ack_state":
                        read = e => Regex.Replace(e.AckState.ToString(), "(?<!^)([A-Z])", "_$1").ToLowerInvariant();
                        break;
                    case "situation_type":
                        read = e => e.SituationType ?? string.Empty;
                        break;
                    default:
                        throw new NotSupportedException($"Events are not filtered by {field}");
                }

                tests.Add(exact
                    ? (Func<Event, bool>)(e => read(e) == value)
                    : e => read(e).IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0);
                rest = rest.Substring(match.Length);
            }

            return e => tests.All(test => test(e));
        }

        private void Queue(Action action)
        {
            lock (_deliveryLock)
            {
                _delivery = _delivery.ContinueWith(t => action(), TaskScheduler.Default);
            }
        }

        private Results.Value Open(ServerState state, User user, bool byPassword)
        {
            Results.Value result;
            if (user == null)
            {
                result = Results.Value.Error;
            }
            else if (!(state.LicenseExpirationTime > DateTime.UtcNow))
            {
                result = Results.Value.LicenseExpired;
            }
            else
            {
                result = byPassword && user.PasswordExpired ? Results.Value.FailedPasswordExpired : Results.Value.Ok;
                Dispose();
                _state = state;
                _user = user;
                state.Sessions.Add(this);
            }

            VxGlobal.Log($"Login {user?.Name}: {result}");
            return result;
        }

        /// <summary>Runs a call on the server's state; throws when not logged in.</summary>
        private T Call<T>(Func<ServerState, T> call)
        {
            var state = _state;
            if (state == null)
            {
                throw new InvalidOperationException("Not logged in");
            }

            lock (state.Lock)
            {
                return call(state);
            }
        }
    }
}
