/*
 * Manages one VideoXpert session through VxSdkNet's VXSystem. Login builds a system and signs in
 * with an auth token or a username and password. On success it keeps the system, subscribes to its
 * internal events, makes sure each configured situation type exists and caches the data sources.
 * LoginForever repeats that every ten seconds in the background until it succeeds or Logout
 * cancels it. Every SDK call goes through Run, which executes it on the thread pool behind a
 * one-slot semaphore, so calls never overlap. IsLoggedIn depends on the stored system, the stored
 * settings and an online flag that SDK connection events keep current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NLog;
using DalriMex.Extensions;
using DalriMex.Services.VxApi.Types;
using VxSdkNet;
using VxSdkNet.Results;

namespace DalriMex.Services.VxApi
{
    public class VxApiSvc : IVxApiSvc
    {
        private const string AppFingerprint = "YOUR_VX_APP_FINGERPRINT";
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// One slot, so Run lets only one SDK call execute at a time across all callers, including
        /// TestVxConnection's separate system.
        /// </summary>
        private readonly SemaphoreSlim _vxSdkSem;
        /// <summary>
        /// Set by Login and Logout and flipped by SystemInternalEvent as the SDK reports the
        /// connection gained or lost.
        /// </summary>
        private bool _isOnline;
        /// <summary>
        /// Non-null while a LoginForever loop is running; the loop sets it back to null when it
        /// ends, which lets a later LoginForever start again.
        /// </summary>
        private CancellationTokenSource _loginForeverCts;
        private Task _loginForeverTask;
        private VXSystem _system;
        /// <summary>
        /// Refilled after every successful login; the list object itself is never replaced, so
        /// holders of this reference see the new contents.
        /// </summary>
        public IList<DataSource> AllDataSources { get; } = new List<DataSource>();

        /// <summary>
        /// The situation types made sure of after login: the plate server's unless a program sets its own.
        /// </summary>
        public List<string> SituationTypes { get; set; } = Const.PelrarixSituationTypes;

        public VxApiSvc()
        {
            _vxSdkSem = new SemaphoreSlim(1, 1);
        }

        public VxInfo Info { get; private set; }
        public Value LoginResult { get; private set; }
        public Value TestConnectionLoginResult { get; private set; }
        public DateTime GraceLicenseExpirationTime { get; private set; }
        public DateTime TestConnectionGraceLicenseExpirationTime { get; private set; }

        public event EventHandler<bool> ConnectionChanged;
        public event EventHandler DeviceListUpdated;

        /// <summary>
        /// All three must hold: a failed login leaves _system and Info null, and a lost connection
        /// clears _isOnline while both stay set.
        /// </summary>
        public bool IsLoggedIn => _system != null && Info != null && _isOnline;

        /// <summary>
        /// Checks settings without touching the live session: it signs in on a throwaway VXSystem,
        /// records the outcome in the TestConnection properties and disposes it. Invalid settings
        /// return false with the result left at Failure.
        /// </summary>
        public async Task<bool> TestVxConnection(VxInfo info)
        {
            VXSystem system = null;
            var canConnect = false;

            TestConnectionLoginResult = Value.Failure;
            TestConnectionGraceLicenseExpirationTime = DateTime.MinValue;

            try
            {
                if (info.IsValid)
                {
                    system = new VXSystem(info.Host, info.Port, info.UseSsl, AppFingerprint);
                    // An auth token takes precedence over username and password; either way the
                    // Run call is forced so it executes without a live session, while still
                    // queuing on the shared semaphore.
                    if (!string.IsNullOrEmpty(info.AuthToken))
                        TestConnectionLoginResult = await Run(() => system.Login(info.AuthToken), true);
                    else
                        TestConnectionLoginResult = await Run(() => system.Login(info.Username, info.Password), true);

                    // TrialPeriodExpired counts as a successful sign-in; only then is the grace
                    // license expiry read from the system.
                    if (TestConnectionLoginResult != Value.Success &&
                        TestConnectionLoginResult != Value.TrialPeriodExpired)
                    {
                        Log.Error($"{TestConnectionLoginResult}: Unable to Login to VideoXpert");
                    }
                    else
                    {
                        if (TestConnectionLoginResult == Value.TrialPeriodExpired)
                        {
                            TestConnectionGraceLicenseExpirationTime = system.GraceLicenseExpirationTime;
                        }

                        Log.Debug($"{TestConnectionLoginResult}: Successfully logged in to VX");
                        canConnect = true;
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "Threw while Login");
                TestConnectionLoginResult = Value.Failure;
            }

            // Reached after both success and a caught exception; system is still null if
            // construction itself failed.
            system?.Dispose();
            return canConnect;
        }

        /// <summary>
        /// Copies the system's data sources into AllDataSources and raises DeviceListUpdated with
        /// null event args whether or not any were found.
        /// </summary>
        private void GetDataSources()
        {
            AllDataSources.Clear();

            if (_system?.DataSources != null && _system.DataSources.Count > 0)
                foreach (var ds in _system.DataSources)
                    AllDataSources.Add(ds);

            DeviceListUpdated?.Invoke(this, null);
        }

        /// <summary>
        /// Does nothing when already logged in or when the settings are missing or invalid.
        /// Otherwise any outcome other than Success or TrialPeriodExpired, or an exception,
        /// disposes the system, raises ConnectionChanged with false and leaves Info and _system
        /// null.
        /// </summary>
        private async Task Login(VxInfo info)
        {
            if (IsLoggedIn)
            {
                Log.Debug("Unable to Login, already logged in");
            }
            else if (info == null || !info.IsValid)
            {
                Log.Warn("Unable to Login, info is not valid");
            }
            else
            {
                LoginResult = Value.Failure;
                GraceLicenseExpirationTime = DateTime.MinValue;

                VXSystem system = null;
                try
                {
                    system = new VXSystem(info.Host, info.Port, info.UseSsl, AppFingerprint);
                    if (!string.IsNullOrEmpty(info.AuthToken))
                        LoginResult = await Run(() => system.Login(info.AuthToken), true);
                    else
                        LoginResult = await Run(() => system.Login(info.Username, info.Password), true);

                    if (LoginResult != Value.Success && LoginResult != Value.TrialPeriodExpired)
                    {
                        Log.Error($"{LoginResult}: Unable to Login to VideoXpert");

                        system.Dispose();
                        system = null;
                        info = null;
                        _isOnline = false;
                        ConnectionChanged?.Invoke(this, _isOnline);
                    }
                    else
                    {
                        if (LoginResult == Value.TrialPeriodExpired)
                        {
                            GraceLicenseExpirationTime = system.GraceLicenseExpirationTime;
                        }

                        Log.Debug($"{LoginResult}: Successfully logged in to VX");
                        // Subscribed only on success; Logout removes this handler before disposing
                        // the system.
                        system.InternalEvent += SystemInternalEvent;
                        _isOnline = true;
                        ConnectionChanged?.Invoke(this, _isOnline);
                    }
                }
                catch (Exception e)
                {
                    Log.Error(e, "Threw while Login");
                    system?.Dispose();
                    system = null;
                    info = null;
                    _isOnline = false;
                    ConnectionChanged?.Invoke(this, _isOnline);
                }

                // Stored only after the outcome is known, so IsLoggedIn cannot turn true before
                // the subscription and online flag are in place.
                Info = info;
                _system = system;
                // Situations are ensured before the data sources are cached; GetPelrarixSituations
                // uses unforced Run calls, which return nothing unless the session is logged in.
                if (IsLoggedIn)
                {
                    await GetPelrarixSituations();
                    GetDataSources();
                }
            }
        }

        /// <summary>
        /// Returns at once without waiting for the login; the attempt loop runs on the thread pool
        /// and its task is kept for Logout. Calls made while logged in, with invalid settings or
        /// while a loop already runs are logged and ignored.
        /// </summary>
        public Task LoginForever(VxInfo info)
        {
            if (IsLoggedIn)
            {
                Log.Debug("Unable to LoginForever, already logged in");
                return Task.CompletedTask;
            }

            if (info == null || !info.IsValid)
            {
                Log.Warn("Unable to LoginForever, info is not valid");
                return Task.CompletedTask;
            }

            if (_loginForeverCts != null)
            {
                Log.Warn("Unable to LoginForever, already trying");
                return Task.CompletedTask;
            }

            _loginForeverCts = new CancellationTokenSource();
            _loginForeverTask = Task.Run(async () =>
            {
                while (!IsLoggedIn && !_loginForeverCts.IsCancellationRequested)
                {
                    await Login(info);
                    // Pauses ten seconds after a failed attempt unless cancellation was already
                    // requested; the delay itself does not observe the token.
                    if (!IsLoggedIn && !_loginForeverCts.IsCancellationRequested)
                        await Task.Delay(TimeSpan.FromSeconds(10));
                }

                _loginForeverCts = null;
            });
            return Task.CompletedTask;
        }

        /// <summary>
        /// Stops any LoginForever loop first and waits for it, so a pending attempt cannot log in
        /// after the teardown.
        /// </summary>
        public async Task Logout()
        {
            if (_loginForeverCts != null)
            {
                _loginForeverCts.Cancel();
                await _loginForeverTask;
            }

            if (!IsLoggedIn)
            {
                Log.Debug("Unable to Logout, not logged in");
            }
            else
            {
                // Teardown runs inside unforced Run, so it waits for any SDK call in progress and
                // is skipped if the session went offline in the meantime.
                await Run(() =>
                {
                    _isOnline = false;

                    // Unhooked before Dispose, so SystemInternalEvent is no longer called for this
                    // system.
                    _system.InternalEvent -= SystemInternalEvent;

                    _system.Dispose();
                    _system = null;
                    Info = null;
                    _isOnline = false;
                    ConnectionChanged?.Invoke(this, _isOnline);
                });
            }
        }

        public void SetLogLevel(VxSdkNet.LogLevel.Value level)
        {
            VxGlobal.SetLogLevel(level);
        }

        /// <summary>
        /// Logs and returns when not logged in or when the event fails IsValid. The outcome is only
        /// logged; callers get no success indication.
        /// </summary>
        public async Task InjectEvent(VxNewEvent newEvent)
        {
            if (!IsLoggedIn)
            {
                Log.Warn("Attempt to InjectEvent failed, unable to TestConnection");
            }
            else if (newEvent == null || !newEvent.IsValid)
            {
                Log.Warn("Attempt to InjectEvent failed, newEvent is invalid");
            }
            else
            {
                var sdkNewEvent = new NewEvent
                {
                    SituationType = newEvent.SituationType,
                    GeneratorDeviceId = newEvent.GeneratorDeviceId,
                    SourceDeviceId = newEvent.SourceDeviceId,
                    Properties = newEvent.Properties,
                    Time = newEvent.Time
                };

                var result = await Run(() => _system.InjectEvent(sdkNewEvent));
                if (result == Value.Success)
                {
                    Log.Debug($"{result}: Successfully injected a new event into VideoXpert");
                }
                else
                {
                    Log.Error($"{result}: Failed to inject a new event into VideoXpert");
                }
            }
        }

        /// <summary>
        /// Looks up data sources whose UUID matches and returns the first one's host device id.
        /// Returns null when not logged in, when none match or when the SDK call threw, because Run
        /// then yields null.
        /// </summary>
        public async Task<string> GetHostDeviceUuid(string uuid)
        {
            if (IsLoggedIn)
            {
                var filters = new Dictionary<Filters.Value, string>
                {
                    { Filters.Value.Uuid, uuid }
                };

                var dataSources = await Run(() => _system.GetDataSources(filters));
                return dataSources == null || dataSources.Count == 0 ? null : dataSources[0].HostDevice.Id;
            }

            Log.Warn("Attempt to GetUuidFromName failed, unable to TestConnection");
            return null;
        }

        /// <summary>
        /// Adapts an Action to Run&lt;T&gt; by returning a dummy true, so both overloads share the
        /// same locking and error handling.
        /// </summary>
        private async Task Run(Action action, bool force = false)
        {
            await Run(() =>
            {
                action.Invoke();
                return true;
            }, force);
        }

        /// <summary>
        /// Returns default(T) without calling func when the session is not logged in and force is
        /// false, and also when func throws, after logging the exception. The login check happens
        /// after the semaphore is acquired, so it reflects state once earlier calls have finished.
        /// </summary>
        private async Task<T> Run<T>(Func<T> func, bool force = false)
        {
            var result = default(T);
            await Task.Run(async () =>
            {
                try
                {
                    await _vxSdkSem.WaitAsync();

                    if (force || IsLoggedIn)
                        result = func.Invoke();
                }
                catch (Exception e)
                {
                    Log.Error(e, "Threw while executing a VxSDK call");
                }
                finally
                {
                    // Release runs even after an exception, so the next caller is not blocked
                    // forever.
                    _vxSdkSem.Release();
                }
            });
            return result;
        }

        /// <summary>
        /// Maps SDK connection events onto _isOnline: established sets it, while lost, too many
        /// users and not authenticated clear it. ConnectionChanged is raised for every event,
        /// including unrecognized ones, which leave the flag unchanged.
        /// </summary>
        private void SystemInternalEvent(InternalEvent sdkEvent)
        {
            Log.Debug($"Received {sdkEvent.Type} SDK event");

            switch (sdkEvent.Type)
            {
                case InternalEvent.EventType.ConnectionEstablished:
                    _isOnline = true;
                    break;
                case InternalEvent.EventType.ConnectionLost:
                case InternalEvent.EventType.MaximumNumberOfUsersExceeded:
                case InternalEvent.EventType.NotAuthenticated:
                    _isOnline = false;
                    break;
                default:
                    Log.Info($"{sdkEvent.Type}: Received unknown SDK event");
                    break;
            }

            ConnectionChanged?.Invoke(this, _isOnline);
        }

        /// <summary>
        /// Makes sure each entry of SituationTypes exists as a situation on the server, creating
        /// missing ones and then re-querying to confirm. A failure for one type is logged and the
        /// loop continues with the next.
        /// </summary>
        private async Task GetPelrarixSituations()
        {
            foreach (var situationType in SituationTypes)
            {
                var situationFilters = new Dictionary<Filters.Value, string>()
                {
                    { Filters.Value.SituationType, situationType }
                };

                var situations = await Run(() => _system.GetSituations(situationFilters));
                var situation = situations?.FirstOrDefault();

                // Known plate-server types get a display name from Const; any other type uses its
                // own type string as the name, which matters only if it must be created.
                var situationName = situationType;
                if (situationType == "external/pelrarix/plate_detected")
                    situationName = Const.PlateDetected;
                else if (situationType == "external/pelrarix/authorized_plate_read")
                    situationName = Const.AuthorizedPlateRead;
                else if (situationType == "external/pelrarix/not_authorized_plate_read")
                    situationName = Const.NotAuthorizedPlateRead;
                else if (situationType == "external/pelrarix/blacklist_alarm")
                    situationName = Const.BlacklistAlarm;
                else if (situationType == "external/pelrarix/kamikaze_alarm")
                    situationName = Const.KamikazeAlarm;
                else if (situationType == "external/pelrarix/speed_alarm")
                    situationName = Const.SpeedAlarm;
                else if (situationType == "external/pelrarix/prowling_alarm")
                    situationName = Const.ProwlingAlarm;
                else if (situationType == "external/pelrarix/time_in_zone_alarm")
                    situationName = Const.TimeInZoneAlarm;
                else if (situationType == "external/pelrarix/adr_alarm")
                    situationName = Const.AdrAlarm;
                else if (situationType == "external/pelrarix/capacity_alarm")
                    situationName = Const.CapacityAlarm;
                else if (situationType == "external/pelrarix/connection_lost")
                    situationName = Const.PelrarixConnectionLoss;
                else if (situationType == "external/pelrarix/connection_restored")
                    situationName = Const.PelrarixConnectionRestored;

                if (situation == null)
                {
                    // Created with fixed settings: severity 5, banner popped up and expanded,
                    // logged, no notification, sound or acknowledgement required.
                    var newSituation = new NewSituation
                    {
                        Type = situationType,
                        IsAckNeeded = false,
                        AudibleLoopDelay = 0,
                        ShouldAudiblyNotify = false,
                        AudiblePlayCount = 1,
                        AutoAcknowledge = -1,
                        ShouldExpandBanner = true,
                        ShouldLog = true,
                        Name = situationName,
                        ShouldNotify = false,
                        ShouldPopupBanner = true,
                        Severity = 5,
                        SnoozeIntervals = new List<int> { 60, 300, 600 },
                        SourceDeviceId = null
                    };

                    var newResult = await Run(() => _system.AddSituation(newSituation));
                    if (newResult == Value.Success)
                    {
                        // Queried again so situation reflects what the server actually stored
                        // after a successful add.
                        situations = await Run(() => _system.GetSituations(situationFilters));
                        situation = situations?.FirstOrDefault();
                    }
                    else
                    {
                        Log.Error($"{newResult}: Failed to AddSituation ({situationType}) that could not be found in the Vx system.");
                    }
                }

                // Null here means either the lookup and add both failed, or the add succeeded but
                // the re-query still found nothing.
                if (situation == null)
                {
                    Log.Error($"Unable to get '{situationType}' from VX, even after attempting to add it as a new Situation");
                }
            }
        }
    }
}
