/*
 * Connects a Vx video system with the Zalmelin event API in both directions. Vx situation events
 * arrive either through a Vx SDK subscription callback or a Serenity web socket; they are matched
 * to registered Zalmelin items and queued as Zalmelin events. Zalmelin trigger calls are parsed
 * and queued so they can be injected into Vx and can run monitor and PTZ scripts. Zalmelin calls
 * in through COM connection points. A 500 ms timer drains both queues, reports item status and
 * retries subscription, and a 10 minute timer reloads cached Vx lists. State is shared under three
 * locks: _vxSysLock for the connection and caches, _gItemsLock for items, and _subscriptionsLock
 * for subscription state.
 */
namespace VelbeVio {
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading.Tasks;
    using System.Timers;
    using NortaVex;
    using Dranetia.Phoenix.Common.Networking;
    using Dranetia.Serenity.Interfaces;
    using Dranetia.Serenity.Interfaces.Transport;
    using Dranetia.Serenity.Resources.Transport;
    using Dranetia.Serenity.Transport;
    using Timer = System.Timers.Timer;
    using VxSdkNet;
    using VxEventServer;
    using Results = VxSdkNet.Results;

    /// <summary>
    /// Implements the three Zalmelin sink interfaces so the constructor can advise itself on their
    /// connection points. It also implements the web socket callback interface so a
    /// WebSocketManager can deliver Serenity events to it.
    /// </summary>
    class ZalmelinEventHandler : IFTMiddleware2, IFTTrigger2, IFTMessages, IWebSocketManagerCallbacks
    {
        /// <summary>
        /// Live Vx SDK connection. Null means not connected, and GetStatus and the Vx operations
        /// test for that. ConnectVx and DisconnectVx replace or dispose it under _vxSysLock.
        /// </summary>
        private VXSystem                        _vxSystem;
        /// <summary>
        /// Serenity session created by Authenticate only while this is null, and reused after that;
        /// Disconnect_Serenity disposes it and sets it back to null.
        /// </summary>
        private ISerSystem                      _serSystem;
        private ISerUser                        _serUser;
        /// <summary>
        /// Event stream for the current Serenity subscription. SubscribeToVxEvents_Serenity
        /// disables and disposes the previous manager before it creates the next one.
        /// </summary>
        private WebSocketManager                _webSocketManager;
        /// <summary>
        /// Guards _vxSystem and the cached device, data source, monitor and situation lists.
        /// Callers read or replace a cache inside it.
        /// </summary>
        private object                          _vxSysLock = new object();
        /// <summary>
        /// The address, user and password start from the settings and can be overwritten by
        /// ParseSystemConfigString when Zalmelin registers a system. ConnectVx does not try to
        /// connect while any of them is empty.
        /// </summary>
        private string                          _vxSystem_Ip = String.Empty;
        private string                          _vxSystem_User = String.Empty;
        private string                          _vxSystem_Pass = String.Empty;
        /// <summary>
        /// Zalmelin system ID stored after a successful Vx connection. triggerEvent drops calls
        /// whose system ID differs from it, and notifySystemDeregistered disconnects only when the
        /// ID matches.
        /// </summary>
        private string                          _systemID = String.Empty;

        /// <summary>
        /// Cached situation list used to resolve situation types for subscriptions, trigger
        /// injection and ack decisions. It is loaded at connect, reloaded every 10 minutes, and
        /// reloaded after a trigger adds a custom situation.
        /// </summary>
        private List<VxSdkNet.Situation>        _situations;
        /// <summary>
        /// Situation objects accepted by the last successful SDK subscription. It is null until
        /// such a subscription exists, and notifyItemRegistered searches it to decide whether a new
        /// item needs a resubscription.
        /// </summary>
        private List<VxSdkNet.Situation>        _subscriptions = null;
        /// <summary>
        /// Situation type strings sent with the last Serenity subscription.
        /// GetVXSubscriptionsStatus lists them only when _subscriptions is null.
        /// </summary>
        private List<string>                    _serenitySubscriptions = null;
        /// <summary>
        /// Monitor cache used by the script actions through GetMonitor. It is loaded at connect and
        /// reloaded by the refresh timer.
        /// </summary>
        private List<VxSdkNet.Monitor>          _monitors;
        /// <summary>
        /// Script definitions from the constructor. When no scripts were supplied this stays null,
        /// the lookup in RunScripts then throws inside its try, and no action runs.
        /// </summary>
        private List<Script>                    _scripts = null;
        /// <summary>
        /// Guards _subscribedToVxSystem, _needToResubscribe, _nextSubscriptionTime and both
        /// subscription lists.
        /// </summary>
        private object                          _subscriptionsLock = new object();
        private Boolean                         _subscribedToVxSystem = false;
        /// <summary>
        /// Together with _nextSubscriptionTime this is a delayed retry. Once the flag is set and
        /// the time has passed, the 500 ms tick starts a subscription.
        /// </summary>
        private Boolean                         _needToResubscribe = false;
        private DateTime                        _nextSubscriptionTime = DateTime.Now;

        /// <summary>
        /// Loaded only in ConnectVx. Unlike data sources, monitors and situations, the refresh
        /// timer does not reload it.
        /// </summary>
        private List<VxSdkNet.Device>           _devices;
        /// <summary>
        /// Data source cache searched by name or number when items register, and by number when
        /// scripts look up cameras.
        /// </summary>
        private List<VxSdkNet.DataSource>       _dataSources;
        /// <summary>
        /// One entry per Zalmelin item ID. notifyItemRegistered replaces an entry that has the same
        /// ID, and notifyItemDeregistered removes it.
        /// </summary>
        private List<ZalmelinItem>             _zalmelinItems = new List<ZalmelinItem>();
        /// <summary>
        /// Zalmelin events waiting to be sent. The event callbacks and ReportMotionDetected add to
        /// it, and SendVelbeVio drains it on the 500 ms timer, which is the only place logEvent is
        /// called.
        /// </summary>
        private ConcurrentQueue<ZalmelinEvent> _velbeVio = new ConcurrentQueue<ZalmelinEvent>();
        /// <summary>
        /// Parsed triggers waiting to be sent. triggerEvent adds to it and SendZalmelinTriggers
        /// drains it on the 500 ms timer, so Vx injection and scripts run on that timer's thread.
        /// </summary>
        private ConcurrentQueue<ZalmelinTrigger> _zalmelinTriggers = new ConcurrentQueue<ZalmelinTrigger>();
        /// <summary>
        /// Definitions used to create a situation on Vx when a trigger names a type that Vx does
        /// not have yet. It stays null when none were supplied.
        /// </summary>
        private List<CustomSituation>           _customSituations = null;
        /// <summary>
        /// Guards _zalmelinItems and the status flags of the items in it.
        /// </summary>
        private object                          _gItemsLock = new object();

        //Threads
        private static System.Timers.Timer      _checkEventsTimer;
        /// <summary>
        /// Both timers are static, so these fields hold the timers of the most recently constructed
        /// instance. The finalizer stops and disposes whatever they refer to.
        /// </summary>
        private static System.Timers.Timer      _refreshDataTimer;

        /// <summary>
        /// COM object of the Zalmelin API. The constructor casts it to the event input interface
        /// and to the connection point container.
        /// </summary>
        private FTEIAPI                         iAPI;
        /// <summary>
        /// Outbound channel to Zalmelin. The logEvent, logLongCardEvent, notifyRestore and
        /// notifyStatus wrappers each forward here.
        /// </summary>
        private IFTExternalEventInput3          iEventInput3;
        /// <summary>
        /// Advise cookies, where -1 means not advised. GetStatus reports the API as connected only
        /// when all three are set, and the finalizer unadvises each one that is not -1.
        /// </summary>
        private int                             m_cookieMiddle = -1;
        private int                             m_cookieTrigger = -1;
        private int                             m_cookieMessages = -1;
        /// <summary>
        /// Connection points found by GUID in the constructor and kept so the finalizer can call
        /// Unadvise on them.
        /// </summary>
        private IConnectionPoint                m_icpMiddle = null;
        private IConnectionPoint                m_icpTrigger = null;
        private IConnectionPoint                m_icpMessages = null;
        /// <summary>
        /// Gates most trace output through Trace.WriteLineIf. SetDebug sets it. The message
        /// argument is still built before each call, whatever the flag.
        /// </summary>
        private Boolean                         _debugOn = false;
        /// <summary>
        /// Set by the finalizer. The refresh timer checks it before each of its three reload steps.
        /// </summary>
        private Boolean                         _shuttingDown = false;
        /// <summary>
        /// Vx ID of the external device that represents this service. It is the default source
        /// device for injected events and replaces the USE_INTEGRATION_ID marker in custom
        /// situations. It stays empty if registration fails.
        /// </summary>
        private String                          _integrationId = String.Empty;
        /// <summary>
        /// Port matched against and written to the external device registration in
        /// RegisterExternalDevice and AddExternalDevice.
        /// </summary>
        private int                             _integrationPort = 0;
        /// <summary>
        /// Serenity port and SSL flag. The constructor overwrites both from the settings, and both
        /// are passed to Authenticate.
        /// </summary>
        private int                             _serenityPort = 443;
        private bool                            _serenitySsl = true;

        /// <summary>
        /// Copies the settings, snapshots the optional custom situations and scripts into lists,
        /// creates the COM API object, advises this object on three connection points, then starts
        /// both timers. A failure is traced and swallowed, which leaves the later steps undone; for
        /// example, if the second Advise throws, m_cookieTrigger stays -1 and neither timer starts.
        /// </summary>
        public ZalmelinEventHandler(VxEventServerSettings settings, CustomSituations customSits, Scripts scripts)
        {
            try
            {
                _vxSystem_Ip = settings.VxCoreAddress;
                _vxSystem_User = settings.VxUsername;
                _vxSystem_Pass = settings.VxPassword;
                _integrationPort = settings.IntegrationPort;
                _serenityPort = settings.SerenityPort;
                _serenitySsl = settings.SerenitySsl;

                if (customSits != null)
                    _customSituations = customSits.customSituations.ToList();
                if (scripts != null)
                    _scripts = scripts.scripts.ToList();

                // Initialize the API
                iAPI = new FTEIAPI();
                // Casting a COM object to an interface performs an interface query, so this throws
                // if the API object does not expose that interface.
                iEventInput3 = (IFTExternalEventInput3)iAPI;

                // hook to the middleware interface
                IConnectionPointContainer icpc = (IConnectionPointContainer)iAPI;
                // Each FindConnectionPoint and Advise pair locates a sink interface by its GUID
                // and registers this object with it. The returned cookie is kept for Unadvise in
                // the finalizer.
                Guid sinkGuid = new Guid("ED5CDD41-4393-4b88-BF30-F250905D57C8");
                icpc.FindConnectionPoint(ref sinkGuid, out m_icpMiddle);
                m_icpMiddle.Advise(this, out m_cookieMiddle);

                // hook to the trigger interface
                Guid sinkGuid2 = new Guid("C6BDE0BA-B4B1-495e-BE28-0D68A5C9AFFA");
                icpc.FindConnectionPoint(ref sinkGuid2, out m_icpTrigger);
                m_icpTrigger.Advise(this, out m_cookieTrigger);

                // hook to the messages interface
                Guid sinkGuid3 = new Guid("3BEF7E5B-AF2B-4d06-982E-3190DC758432");
                icpc.FindConnectionPoint(ref sinkGuid3, out m_icpMessages);
                m_icpMessages.Advise(this, out m_cookieMessages);

                // System.Timers.Timer raises Elapsed on thread-pool threads, and with AutoReset a
                // new tick can start while a slow one is still running. The handler code therefore
                // has to cope with overlapping runs.
                _checkEventsTimer = new Timer();
                _checkEventsTimer.Interval = 500;     // every 500 ms
                _checkEventsTimer.Elapsed += new ElapsedEventHandler(_checkEventsTimer_Elapsed);
                _checkEventsTimer.AutoReset = true;
                _checkEventsTimer.Start();

                // Cache reload interval. The handler for this timer only swaps in new lists, so a
                // tick that fails keeps the old caches.
                _refreshDataTimer = new Timer();
                _refreshDataTimer.Interval = 600000; // every 10 minutes (600000ms)
                _refreshDataTimer.Elapsed += new ElapsedEventHandler(_refreshDataTimer_Elapsed);
                _refreshDataTimer.AutoReset = true;
                _refreshDataTimer.Start();
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(String.Format("Error Initializing ZalmelinEventHandler {0}\n{1}", e.Message, e.StackTrace));
            }
        }

        /// <summary>
        /// Runs on the finalizer thread when the object is collected. It sets _shuttingDown so a
        /// running refresh tick skips its remaining steps, unadvises each connection point whose
        /// cookie is set, stops and disposes both static timers, and closes the Serenity session.
        /// </summary>
        ~ZalmelinEventHandler()
        {
            _shuttingDown = true;
            // unhook from the middleware interface
            if (m_cookieMiddle != -1)
            {
                // Resetting each cookie to -1 after Unadvise makes a second pass over this code
                // skip that connection point.
                m_icpMiddle.Unadvise(m_cookieMiddle);
                m_cookieMiddle = -1;
            }

            // unhook from the trigger interface
            if (m_cookieTrigger != -1)
            {
                m_icpTrigger.Unadvise(m_cookieTrigger);
                m_cookieTrigger = -1;
            }

            // unhook from the messages interface
            if (m_cookieMessages != -1)
            {
                m_icpMessages.Unadvise(m_cookieMessages);
                m_cookieMessages = -1;
            }

            if (_checkEventsTimer != null)
            {
                _checkEventsTimer.Stop();
                _checkEventsTimer.Dispose();
                _checkEventsTimer = null;
            }

            if (_refreshDataTimer != null)
            {
                _refreshDataTimer.Stop();
                _refreshDataTimer.Dispose();
                _refreshDataTimer = null;
            }

            // Does nothing when no Serenity session exists.
            Disconnect_Serenity();
        }

        /// <summary>
        /// Tests only when not already connected. It connects, reports the outcome, then clears
        /// _vxSystem so the handler is back in the not-connected state. A successful test also runs
        /// RegisterExternalDevice, so it can add the external device on Vx and set _integrationId.
        /// Cached lists loaded during the test remain.
        /// </summary>
        public void TestVxConnect()
        {
            if (_vxSystem == null)
            {
                System.Diagnostics.Trace.WriteLine("Testing Vx Connection " + _vxSystem_Ip);
                ConnectVx();

                if (_vxSystem != null)
                {
                    System.Diagnostics.Trace.WriteLine("Vx Connection Successful");
                }
                else
                {
                    System.Diagnostics.Trace.WriteLine("Vx Connection Failed");
                }

                // Clearing the field makes the next call test again instead of reporting Already
                // Connected.
                _vxSystem = null;
            }
            else
            {
                System.Diagnostics.Trace.WriteLine("Vx Already Connected");
            }
        }

        /// <summary>
        /// Replaces any existing connection. It disposes the old one, then, if address, user and
        /// password are all non-empty, connects and loads the device, data source, monitor and
        /// situation caches before registering the external device. After a failure _vxSystem is
        /// null, which callers use as the not-connected test. Caches from an earlier connection are
        /// not cleared.
        /// </summary>
        void ConnectVx()
        {
            // DisconnectVx takes _vxSysLock itself and is called before the lock below. Because C#
            // locks are re-entrant for the same thread, calling it inside the lock would also
            // work, as notifySystemDeregistered does.
            DisconnectVx();

            lock (_vxSysLock)
            {
                try
                {
                    if (_vxSystem_Ip != String.Empty && _vxSystem_User != String.Empty && _vxSystem_Pass != String.Empty)
                    {
                        Trace.WriteLineIf(_debugOn, "Connecting to Vx at " + _vxSystem_Ip);
                        _vxSystem = ConnectionManager.ConnectToDVR(_vxSystem_Ip, _vxSystem_User, _vxSystem_Pass);
                        if (_vxSystem != null)
                        {
                            // The caches are loaded inside _vxSysLock, so readers that take the
                            // lock see them together with the new connection.
                            _situations = _vxSystem.Situations;
                            _devices = _vxSystem.Devices;
                            _dataSources = _vxSystem.DataSources;
                            _monitors = _vxSystem.Monitors;
                            // Runs while _vxSysLock is still held, so registration completes
                            // before any other thread can use the new connection.
                            RegisterExternalDevice();
                        }
                        else
                        {
                            Trace.WriteLineIf(_debugOn, "Unable to Connect to Vx: ConnectToDVR failed");
                        }
                    }
                    else
                    {
                        Trace.WriteLineIf(_debugOn, "Unable to Connect to Vx");
                        Trace.WriteLineIf(_debugOn, "ip: " + _vxSystem_Ip);
                        Trace.WriteLineIf(_debugOn, "user: " + _vxSystem_User);
                        // Only the absence of the password is traced, never its value.
                        if (_debugOn && String.IsNullOrEmpty(_vxSystem_Pass))
                        {
                            Trace.WriteLine("password is null");
                        }
                    }
                }
                catch
                {
                    Trace.WriteLineIf(_debugOn, "Unable to Connect to Vx at " + _vxSystem_Ip);
                    // An exception after ConnectToDVR returned, such as while loading the caches,
                    // also resets the field. A partly set up connection is then treated as not
                    // connected.
                    _vxSystem = null;       // Need this to test for connected to VxCore
                }
            }
        }

        /// <summary>
        /// Finds or creates the Vx external device that represents this service and stores its ID
        /// in _integrationId. A match needs the local IPv4 address, the External type, the fixed
        /// name and the configured port. A device matching everything but with port 0 is taken over
        /// by assigning the port. Only when neither exists is a device added, and its ID is read
        /// back by listing devices again.
        /// </summary>
        void RegisterExternalDevice()
        {
            // Name isn't important but must be unique in VXPro system
            // GUID of device will be stored in Gallaher config
            String deviceName = "Zalmelin Vx Event Service";
            if (_vxSystem != null)
            {
                // Get local IPv4 address for device
                // ConnectionContext.Endpoint may not be local
                // With two NICs the server may not be able to reach the chosen address, as connection must be initated by server
                String localIp = GetLocalIPv4();

                Device integrationDevice = null;
                try
                {
                    List<VxSdkNet.Device> devices = _vxSystem.Devices;
                    if (devices != null)
                    {
                        // List.Find returns null when nothing matches, which sends control to the
                        // port-0 search.
                        integrationDevice = devices.Find(x => x.Ip == localIp && x.Type == Device.Types.External && x.Name == deviceName && x.Port == _integrationPort);
                        // If the device can't be found update old integrations that do not have the port setting
                        if (integrationDevice == null)
                        {
                            // Port 0 marks a registration made without a port. The configured port
                            // is assigned to that device object so it is used from then on.
                            integrationDevice = devices.Find(x => x.Ip == localIp && x.Type == Device.Types.External && x.Name == deviceName && x.Port == 0);
                            if (integrationDevice != null)
                            {
                                Trace.WriteLineIf(_debugOn, DateTime.Now.ToString() + " Integration device found, Changing integration port to: " + _integrationPort.ToString());
                                integrationDevice.Port = _integrationPort;
                            }
                        }
                    }
                }
                catch { }

                if (integrationDevice == null)
                {
                    // Returns OperationNotAllowed when there is no connection, so an unconnected
                    // call ends in the failure branch below.
                    Results.Value result = AddExternalDevice(deviceName, localIp);
                    if (result == Results.Value.Success)
                    {
                        // get deviceId from AddExternalDevice
                        try
                        {
                            List<VxSdkNet.Device> devices = _vxSystem.Devices;
                            if (devices != null)
                            {
                                // The read-back match ignores the port. When several devices fit,
                                // the first in the list supplies the ID.
                                integrationDevice = devices.Find(x => x.Ip == localIp && x.Type == Device.Types.External && x.Name == deviceName);
                            }
                        }
                        catch { }

                        if (integrationDevice != null)
                        {
                            _integrationId = integrationDevice.Id;
                            Trace.WriteLineIf(_debugOn, "Integration registered with Vx: " + integrationDevice.Name + " : " + integrationDevice.Id);
                        }
                        else
                        {
                            Trace.WriteLineIf(_debugOn, "ERROR: unable to retrieve integrationId from core after registration.");
                        }
                    }
                    else
                    {
                        // The result enum's name is traced as the error code.
                        String errString = result.ToString();
                        Trace.WriteLineIf(_debugOn, "Failed to register Integration with Vx or find previous registration\nError Code = " + errString);
                    }
                }
                else
                {
                    _integrationId = integrationDevice.Id;
                    Trace.WriteLineIf(_debugOn, "Integration already registered with Vx: " + integrationDevice.Name + " : " + integrationDevice.Id);
                }
            }
        }

        /// <summary>
        /// Builds a NewDevice with the fixed name, a model string, the four-part version of the
        /// executing assembly, the configured port, the local IP, auto-commissioning and the
        /// External type. It returns AddDevice's result, or OperationNotAllowed when there is no
        /// connection.
        /// </summary>
        private Results.Value AddExternalDevice(String deviceName, String localIp)
        {
            Results.Value retVal = Results.Value.OperationNotAllowed;     // There is no result for Unknown Error, so use this as unknown error
            if (_vxSystem != null)
            {
                NewDevice externalDevice = new NewDevice();
                externalDevice.Name = deviceName;
                externalDevice.Model = "VX_SKU_ZALMELIN ";
                externalDevice.Version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                externalDevice.Port = _integrationPort;
                externalDevice.Ip = localIp;
                externalDevice.ShouldAutoCommission = true;
                externalDevice.Type = Device.Types.External;

                retVal = _vxSystem.AddDevice(externalDevice);
            }

            return retVal;
        }

        /// <summary>
        /// Returns the first IPv4 address of the first up interface that has at least one gateway,
        /// in the order the OS lists interfaces. It returns an empty string when none qualifies.
        /// </summary>
        private String GetLocalIPv4()
        {
            String output = String.Empty;

            foreach (NetworkInterface item in NetworkInterface.GetAllNetworkInterfaces().Where(i => i.OperationalStatus == OperationalStatus.Up))
            {
                // An interface with no gateway is skipped even if it has an IPv4 address.
                if (item.GetIPProperties().GatewayAddresses.FirstOrDefault() != null)
                {
                    foreach (UnicastIPAddressInformation ip in item.GetIPProperties().UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            output = ip.Address.ToString();
                            // The first IPv4 address on the interface wins. The outer loop then
                            // stops because output is no longer empty.
                            break;
                        }
                    }
                }
                if (!String.IsNullOrEmpty(output))
                {
                    break;
                }
            }

            return output;
        }

        /// <summary>
        /// Disposes and clears the connection under _vxSysLock. If Dispose throws, the catch
        /// swallows it and _vxSystem keeps the old object.
        /// </summary>
        void DisconnectVx()
        {
            lock (_vxSysLock)
            {
                if (_vxSystem != null)
                {
                    try
                    {
                        _vxSystem.Dispose();
                        _vxSystem = null;
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// The 500 ms heartbeat. It starts a due Serenity subscription, reports item status, sends
        /// queued events and processes queued triggers, in that order. Because status goes first,
        /// an item whose online flag changed before this tick has its status sent ahead of the
        /// events queued with it.
        /// </summary>
        private void _checkEventsTimer_Elapsed(object source, ElapsedEventArgs e)
        {
            try
            {
                // The registration and failure paths set the wait to 10 s from their last change.
                // A burst of calls therefore leads to one attempt once the latest deadline passes.
                if (_needToResubscribe && DateTime.Now > _nextSubscriptionTime)
                {
                    // This is async void. It returns at its first await and finishes later, and
                    // exceptions thrown after that point do not reach this catch. It clears
                    // _needToResubscribe before awaiting, so ticks that run during authentication
                    // do not start a second attempt.
                    SubscribeToVxEvents_Serenity();
                }

                CheckZalmelinItemStatus();
                SendVelbeVio();
                SendZalmelinTriggers();
            }
            catch (Exception ex)
            {
                // One exception ends the rest of this tick, and the remaining queued items wait
                // for the next tick. An event or trigger that was being processed when the
                // exception occurred has already been dequeued.
                Trace.WriteLine("Exception in checkEventsTimer: " + ex.Message);
                Trace.WriteLineIf(_debugOn, "\nline: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Every 10 minutes, reloads monitors, then data sources, then situations from the live
        /// connection. Each reload is in its own try, so one failing list does not stop the others.
        /// Each list is fetched under _vxSysLock and stored only when non-null, so a failed or
        /// unconnected fetch keeps the previous cache.
        /// </summary>
        private void _refreshDataTimer_Elapsed(object source, ElapsedEventArgs e)
        {
            try
            {
                DateTime refreshTime = DateTime.Now;
                if (!_shuttingDown)
                {
                    Trace.WriteLineIf(_debugOn, refreshTime.ToString() + " Refreshing Monitor Data");
                    List<VxSdkNet.Monitor> monitors = null;
                    try
                    {
                        lock (_vxSysLock)
                        {
                            if (_vxSystem != null)
                            {
                                // Fetch and assignment take the lock separately. Between them
                                // another thread may replace or dispose the connection, but the
                                // assignment still stores the list fetched here.
                                monitors = _vxSystem.Monitors;
                            }
                        }

                        if (monitors != null)
                        {
                            lock (_vxSysLock)
                            {
                                _monitors = monitors;
                            }
                        }
                    }
                    catch { }
                }

                if (!_shuttingDown)
                {
                    refreshTime = DateTime.Now;
                    Trace.WriteLineIf(_debugOn, refreshTime.ToString() + " Refreshing DataSources");
                    List<VxSdkNet.DataSource> dataSources = null;
                    try
                    {
                        lock (_vxSysLock)
                        {
                            if (_vxSystem != null)
                            {
                                dataSources = _vxSystem.DataSources;
                            }
                        }
                    }
                    catch { }

                    if (dataSources != null)
                    {
                        lock (_vxSysLock)
                        {
                            _dataSources = dataSources;
                        }
                    }
                }

                // Situations need to be refreshed (for new users) before some other updates can occur
                // i.e. users are unable to watch triggered events because it does not occur in their group situations list
                // situations need to be updated before device updates
                if (!_shuttingDown)
                {
                    refreshTime = DateTime.Now;
                    Trace.WriteLineIf(_debugOn, refreshTime.ToString() + " Refreshing Situation Data");
                    // Filled only when a connection exists. Otherwise null skips the assignment
                    // and keeps the current cache.
                    List<VxSdkNet.Situation> situations = null;
                    try
                    {
                        lock (_vxSysLock)
                        {
                            if (_vxSystem != null)
                            {
                                situations = _vxSystem.Situations;
                            }
                        }
                    }
                    catch { }

                    if (situations != null)
                    {
                        lock (_vxSysLock)
                        {
                            _situations = situations;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception in refreshDataTimer: " + ex.Message);
                Trace.WriteLineIf(_debugOn, "\nline: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// For each registered item, sends its first status once, marking StatusReported, and sends
        /// again whenever StatusChanged is set, then clears that flag. Both checks run in one pass,
        /// so an item that is new and already changed in the same tick is reported twice with the
        /// same state.
        /// </summary>
        private void CheckZalmelinItemStatus()
        {
            lock (_gItemsLock)
            {
                foreach (ZalmelinItem gItem in _zalmelinItems)
                {
                    if (gItem.Registered)
                    {
                        // report the initial status of each item during subscription
                        if (!gItem.StatusReported)
                        {
                            // Offline is reported as 1 with an offline message and online as 0
                            // with an online message. The tamper argument is 0 in both
                            // notifyStatus calls here.
                            int isOffline = 1;
                            String statusMessage = "Device is offline";
                            if (gItem.IsOnline)
                            {
                                isOffline = 0;
                                statusMessage = "Device is online";
                            }

                            // notifyStatus is a COM call made while _gItemsLock is held, so event
                            // callbacks that need the lock wait until it returns.
                            notifyStatus(gItem.ZalmelinSystemId, gItem.ZalmelinItemId, (int)gItem.GetESIState(), 0, isOffline, statusMessage);
                            gItem.StatusReported = true;
                        }
                        // report changes in status
                        if (gItem.StatusChanged)
                        {
                            int isOffline = 1;
                            String statusMessage = "Device is offline";
                            if (gItem.IsOnline)
                            {
                                isOffline = 0;
                                statusMessage = "Device is online";
                            }

                            notifyStatus(gItem.ZalmelinSystemId, gItem.ZalmelinItemId, (int)gItem.GetESIState(), 0, isOffline, statusMessage);
                            gItem.StatusChanged = false;
                        }
                    }
                }
            }
        }

        void SendVelbeVio()
        {
            // Keeps dequeuing until the queue is empty, so events added while draining are also
            // sent in this tick. Null entries are skipped.
            while (!_velbeVio.IsEmpty)
            {
                ZalmelinEvent gEvent = null;
                if (_velbeVio.TryDequeue(out gEvent) && gEvent != null)
                {
                    logEvent(gEvent.lEventType, gEvent.lEventID, gEvent.dEventTime, gEvent.bHasRestoral, gEvent.sSystemId, gEvent.sItemId, gEvent.sMessage, gEvent.sDetails);
                }
            }
        }

        /// <summary>
        /// Drains the trigger queue, injecting each trigger into Vx and running its scripts. When
        /// any trigger caused a situation to be added on Vx, _situations is reloaded once after the
        /// whole batch. Later triggers in the same batch therefore still see the old cache.
        /// </summary>
        void SendZalmelinTriggers()
        {
            bool SituationsUpdated = false;
            bool shouldLog = !_zalmelinTriggers.IsEmpty;

            if (shouldLog) Trace.WriteLineIf(_debugOn, "\nProcessing Zalmelin Triggers - starting...");

            while (!_zalmelinTriggers.IsEmpty)
            {
                ZalmelinTrigger trigger = null;
                if (_zalmelinTriggers.TryDequeue(out trigger) && trigger != null)
                {
                    // ForwardZalmelinTriggerEvent returns true only when it added a situation on
                    // Vx, not merely when it injected an event.
                    if (ForwardZalmelinTriggerEvent(trigger))
                        SituationsUpdated = true;

                    // run any associated scripts
                    if (trigger.scriptsToRun.Count > 0)
                    {
                        // Scripts run whether or not the event was injected. A trigger with no
                        // situation type still runs its scripts.
                        RunScripts(trigger.scriptsToRun);
                    }
                }
            }

            if (SituationsUpdated)
            {
                // Something was added to VxCore, so update situations
                lock (_vxSysLock)
                {
                    if (_vxSystem != null)
                    {
                        // The reload happens under _vxSysLock and is skipped when there is no
                        // connection.
                        _situations = _vxSystem.Situations;
                    }
                }
            }
            if (shouldLog) Trace.WriteLineIf(_debugOn, "\nProcessing Zalmelin Triggers - completed.");

        }

        /// <summary>
        /// Subscribes the SDK connection to the situation types needed by registered items, plus
        /// device offline and online, with OnVxSystemEvent as the callback. On success it records
        /// the list and sets _subscribedToVxSystem. On failure it schedules a retry 10 s ahead.
        /// Without a connection it returns after clearing _needToResubscribe, so no retry is
        /// scheduled.
        /// </summary>
        private void SubscribeToVxEvents()
        {
            Trace.WriteLineIf(_debugOn, DateTime.Now.ToString() + " Attempting to subscribe to VideoXpert Events.");

            lock (_subscriptionsLock)
            {
                _needToResubscribe = false;
            }

            lock (_vxSysLock)
            {
                if (_vxSystem == null)
                {
                    Trace.WriteLineIf(_debugOn, DateTime.Now.ToString() + " Exiting Subscribe to VideoXpert Events - VxSystem connection not established.");
                    return;
                }
                // The locks nest here as _vxSysLock, then _gItemsLock inside
                // GetSituationListForSubscription, then _subscriptionsLock below. Taking them in
                // the same order elsewhere avoids a deadlock.
                List<Situation> mySituations = GetSituationListForSubscription();
                Results.Value result = _vxSystem.SubscribeToEventsByType(OnVxSystemEvent, mySituations);
                Trace.WriteLineIf(_debugOn, "\n" + DateTime.Now.ToString() + " Subscription result:");
                if (result == Results.Value.Success)
                {   // update Subscriptions
                    Trace.WriteLineIf(_debugOn, "   result: " + result.ToString());
                    if (_debugOn)
                    {
                        foreach (var situation in mySituations)
                        {
                            Trace.WriteLine("   situation: " + situation.Type);
                        }
                    }
                    lock (_subscriptionsLock)
                    {
                        _subscribedToVxSystem = true;
                        _needToResubscribe = false;
                        if (_subscriptions != null)
                        {
                            // The previous list is emptied before the new one replaces it, so any
                            // code still holding the old reference sees no subscriptions.
                            _subscriptions.Clear();
                        }
                        _subscriptions = mySituations;

                    }
                }
                else
                {   // mark for resubscription (no updates)
                    Trace.WriteLineIf(_debugOn, "   result: " + result.ToString());
                    Trace.WriteLineIf(_debugOn, "Subscription attempt failed");
                    lock (_subscriptionsLock)
                    {
                        _needToResubscribe = true;
                        // Sets the retry 10 s ahead. The checkEvents tick starts the Serenity
                        // subscription path once the time passes.
                        _nextSubscriptionTime = DateTime.Now.AddSeconds(10);
                        Trace.WriteLineIf(_debugOn, "Another subscription attempt will be made at " + _nextSubscriptionTime.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Builds the distinct list of cached Situation objects to subscribe to. It adds each
        /// registered item's situation types first, then device offline and device online. Entries
        /// come from one cached list, so the same type resolves to the same object and Contains
        /// drops repeats. Returns an empty list when nothing resolves.
        /// </summary>
        private List<Situation> GetSituationListForSubscription()
        {
            List<Situation> output = new List<Situation>();

            lock (_gItemsLock)
            {
                foreach (var gItem in _zalmelinItems)
                {
                    if (gItem.Registered)
                    {
                        foreach (var sItem in gItem.VXSituationItems)
                        {
                            try
                            {
                                // A type missing from the cache gives null from Find. The trace
                                // argument below dereferences it before the Add runs, whatever
                                // _debugOn is, so the exception is caught and that type is
                                // skipped.
                                Situation situation = _situations.Find(x => x.Type == sItem.situationType);
                                if (!output.Contains(situation))
                                {
                                    Trace.WriteLineIf(_debugOn, DateTime.Now.ToString() + " Adding subscription situation: " + situation.Type);
                                    output.Add(situation);
                                }
                            }
                            catch (Exception excpt)
                            {
                                Trace.WriteLineIf(_debugOn, "Can't find item situation: " + excpt.Message);
                            }
                        }
                    }
                    else
                    {
                        Trace.WriteLineIf(_debugOn, "Subscription for unregistered item dropped: " + gItem.VxDevice.Name);
                    }
                }
            }
            // The two heartbeat situations share one try. If the offline type is missing from the
            // cache, the exception also skips adding the online type.
            try
            {
                Situation heartbeatLost = _situations.Find(x => x.Type == "system/device_offline");
                if (!output.Contains(heartbeatLost))
                {
                    Trace.WriteLineIf(_debugOn, "Adding subscription situation: " + heartbeatLost.Type);
                    output.Add(heartbeatLost);
                }
                Situation heartbeatBack = _situations.Find(x => x.Type == "system/device_online");
                if (!output.Contains(heartbeatBack))
                {
                    Trace.WriteLineIf(_debugOn, "Adding subscription situation: " + heartbeatBack.Type);
                    output.Add(heartbeatBack);
                }
            }
            catch
            {
                // just ignore if we can not find the situations
                // its just a bonus if we can find it.
            }
            return output;
        }

        /// <summary>
        /// Converts the subscription list into a set of situation type strings for Serenity. The
        /// set drops duplicates, and an empty list gives an empty set.
        /// </summary>
        private ISet<string> GetSituationListForSubscriptionThroughSerenity()
        {
            ISet<string> output = new HashSet<string>();
            List<Situation> situations = GetSituationListForSubscription();
            if (situations != null)
            {
                foreach (Situation item in situations)
                {
                    output.Add(item.Type);
                }
            }
            return output;
        }

        /// <summary>
        /// SDK callback. It maps the event's source device ID to a cached device, then by device
        /// name to a registered item and that item's situation item. It stores the new ack state
        /// and decides whether to queue a Zalmelin event. A lookup that finds nothing, including a
        /// situation type missing from _situations, ends in an exception that the catch at the
        /// bottom traces.
        /// </summary>
        public void OnVxSystemEvent(VxSdkNet.Event systemEvent)
        {
            Trace.WriteLineIf(_debugOn, "\nOnSystemEvent");
            Trace.WriteLineIf(_debugOn, "   sourceDevice : " + systemEvent.SourceDeviceId);
            try
            {
                // find pointer to ZalmelinItem
                //  If device online/offline, updatestatus
                // find situation item
                // If situation state = ACKED / NO ACK / AUTO ACK / Silence
                //      forward event

                lock (_gItemsLock)
                {
                    VxSdkNet.Device device = _devices.Find(x => x.Id == systemEvent.SourceDeviceId);
                    Trace.WriteLineIf(_debugOn, "   Device        : " + device.Id);
                    Situation situation = _situations.Find(x => x.Type == systemEvent.SituationType);
                    Trace.WriteLineIf(_debugOn, "   SituationType : " + situation.Type);
                    if (device != null)
                    {
                        ZalmelinItem gItem = _zalmelinItems.Find(x => x.ZalmelinItemId == device.Name);
                        Trace.WriteLineIf(_debugOn, "   gItem         : " + gItem.ZalmelinItemId);
                        SituationItem sItem = gItem.VXSituationItems.Find(x => x.situationType == systemEvent.SituationType);
                        Trace.WriteLineIf(_debugOn, "   situationItem state : " + sItem.ackState.ToString());

                        // The old state is kept before overwriting, because the forwarding rules
                        // below depend on the transition and not just on the new state.
                        var oldState = sItem.ackState;
                        sItem.ackState = systemEvent.AckState;

                        // Rules by new state: AckNeeded forwards unless the old state was
                        // Ack_Silenced; NoAckNeeded forwards; AutoAckd forwards unless the old
                        // state was NoAckNeeded, in which case it forwards only when the
                        // situation's AutoAcknowledge is 0. Other states do not forward. For
                        // example, NoAckNeeded followed by AutoAckd on a situation with
                        // AutoAcknowledge 30 forwards only the first event.
                        bool forwardEvent = false;
                        if (sItem.ackState == VxSdkNet.Event.AckStates.AckNeeded)
                        {
                            if (oldState != VxSdkNet.Event.AckStates.Ack_Silenced)       // ignore silenced events
                                forwardEvent = true;                                    // forward this event
                        }
                        else if (sItem.ackState == VxSdkNet.Event.AckStates.NoAckNeeded)
                        {
                            forwardEvent = true;
                        }
                        else if (sItem.ackState == VxSdkNet.Event.AckStates.AutoAckd)
                        {
                            if (oldState != VxSdkNet.Event.AckStates.NoAckNeeded)
                            {
                                forwardEvent = true;
                            }
                            else if (situation.AutoAcknowledge == 0)
                            {
                                // We don't get a CleanedUp event here, so we need to forward the NoAckNeeded event
                                forwardEvent = true;
                            }
                        }

                        if (forwardEvent)
                        {
                            // online/offline event contains same information as heartbeat, so just use a single event to capture both
                            if (systemEvent.SituationType == "system/device_online" || systemEvent.SituationType == "system/device_offline")
                            {
                                bool currentStatus = gItem.IsOnline;
                                bool newStatus = false;
                                if (systemEvent.SituationType == "system/device_online")
                                {
                                    newStatus = true;
                                }

                                // Status is flagged only on an actual change, so two offline
                                // events in a row lead to one status report. Each of them is still
                                // queued as an event.
                                if (currentStatus != newStatus)
                                {
                                    gItem.IsOnline = newStatus;
                                    gItem.StatusChanged = true;     // it was a change to status
                                }
                            }

                            // The event ID is 0 and there is no restoral. The event type and
                            // message come from the item's configuration line, and the details
                            // carry the situation type.
                            ZalmelinEvent gEvent = new ZalmelinEvent();
                            gEvent.lEventType = sItem.eventType;
                            gEvent.lEventID = 0;
                            // The time is used as the SDK gives it, while the web socket path
                            // converts its time to UTC.
                            gEvent.dEventTime = systemEvent.Time;
                            gEvent.bHasRestoral = 0;
                            gEvent.sSystemId = gItem.ZalmelinSystemId;
                            gEvent.sItemId = gItem.ZalmelinItemId;
                            gEvent.sMessage = sItem.message;
                            gEvent.sDetails = sItem.situationType;

                            // Only queued here. The 500 ms tick sends it, so Zalmelin is not
                            // called from the SDK's callback thread.
                            _velbeVio.Enqueue(gEvent);
                            Trace.WriteLineIf(_debugOn, "\nZalmelin Event Queued:");
                            Trace.WriteLineIf(_debugOn, "   item         : " + gEvent.sItemId);
                            Trace.WriteLineIf(_debugOn, "   message      : " + gEvent.sMessage);
                            Trace.WriteLineIf(_debugOn, "   details      : " + gEvent.sDetails);
                        }
                        else
                        {
                            Trace.WriteLineIf(_debugOn, "VxSystemEvent not forwarded, state: " + sItem.ackState.ToString());
                        }
                    }
                    else
                    {
                        Trace.WriteLineIf(_debugOn, "VxSystemEvent not forwarded, device {systemEvent.SourceDeviceId} not found");
                    }
                }
            }
            catch (Exception)
            {
                Trace.WriteLineIf(_debugOn, "VxSystemEvent dropped: Device from system event not found or no related zalmelin event");
            }
        }

        /// <summary>
        /// Builds a text snapshot without locks. Vx counts as connected when _vxSystem is non-null,
        /// and the Zalmelin API only when all three cookies are set.
        /// </summary>
        public String GetStatus()
        {
            String result = "\nVX Status:\n";

            if (_vxSystem != null)
            {
                result += "   Connected to VxCore\n";
            }
            else
            {
                result += "   Not connected to VxCore\n";
            }

            result += "\nZalmelinEventHandler status: \n";
            if (m_cookieMiddle != -1 && m_cookieTrigger != -1 && m_cookieMessages != -1)
            {
                result += "   Connected to Zalmelin API";
            }
            else
            {
                result += "   Disconnected from Zalmelin API";
            }
            return result;
        }

        /// <summary>
        /// Returns the field's current list object without copying it. A later refresh assigns a
        /// different list to the field.
        /// </summary>
        public List<VxSdkNet.Situation> GetSituations()
        {
            return _situations;
        }

        /// <summary>
        /// Returns one situation type per line. The SDK list takes precedence over the Serenity
        /// list when both are set. It returns No Subscriptions until a subscription succeeds, and
        /// an empty string when subscribed but both lists are null.
        /// </summary>
        public String GetVXSubscriptionsStatus()
        {
            String result = String.Empty;

            lock (_subscriptionsLock)
            {
                if (!_subscribedToVxSystem)
                {
                    result = "No Subscriptions";
                }
                else
                {
                    if (_subscriptions != null)
                    {
                        foreach (var situation in _subscriptions)
                        {
                            result += situation.Type + "\n";
                        }
                    }
                    else if (_serenitySubscriptions != null)
                    {
                        foreach (var situation in _serenitySubscriptions)
                        {
                            result += situation + "\n";
                        }
                    }
                }
            }

            return result;
        }

        public void SetDebug(Boolean debugOnOff)
        {
            // Read without a lock by every trace call, so the change takes effect on each thread's
            // next trace.
            _debugOn = debugOnOff;
        }

        #region IFTExternalEventInput3 implementation - VxZalmelinMiddleware calling Middleware

        /// <summary>
        /// Traces, then forwards to the COM event input. Exceptions from the COM call go back to
        /// the caller, which is the 500 ms tick's try.
        /// </summary>
        void logEvent(int lEventType, int lEventID, DateTime dEventTime, int bHasRestoral,
                       String sSystemID, String sItemID, String sMessage, String sDetails)
        {
            Trace.WriteLineIf(_debugOn, "\nIFTExternalEventInput3::logEvent");
            Trace.WriteLineIf(_debugOn, "   systemId:   " + sSystemID);
            Trace.WriteLineIf(_debugOn, "   itemId :    " + sItemID);
            Trace.WriteLineIf(_debugOn, "   message :   " + sMessage);

            iEventInput3.logEvent(lEventType, lEventID, dEventTime, bHasRestoral,
                                      sSystemID, sItemID, sMessage, sDetails);
        }

        /// <summary>
        /// Forwards a card event to the COM input, passing the card ID byte by reference together
        /// with its size and facility code.
        /// </summary>
        void logLongCardEvent(int lEventType, int lEventID, DateTime dEventTime, int bHasRestoral,
                              int lCardIDSize, ref byte pCardID, int lFacilityCode,
                              String sSystemID, String sItemID, String sMessage, String sDetails)
        {
            Trace.WriteLineIf(_debugOn, "\nIFTExternalEventInput3::logLongCardEvent");

            iEventInput3.logLongCardEvent(lEventType, lEventID, dEventTime, bHasRestoral, lCardIDSize,
                                                ref pCardID, lFacilityCode, sSystemID, sItemID, sMessage, sDetails);
        }

        /// <summary>
        /// Forwards a card event whose card number is given as a string with a format type, instead
        /// of as bytes.
        /// </summary>
        void logLongCardEvent2(int lEventType, int lEventID, DateTime dEventTime, int bHasRestoral,
                               int lCardNumberFormatType, String sCardNumber, int lFacilityCode,
                               String sSystemID, String sItemID, String sMessage, String sDetails)
        {
            Trace.WriteLineIf(_debugOn, "\nIFTExternalEventInput3::logLongCardEvent2");

            iEventInput3.logLongCardEvent2(lEventType, lEventID, dEventTime, bHasRestoral, lCardNumberFormatType,
                                           sCardNumber, lFacilityCode, sSystemID, sItemID, sMessage, sDetails);
        }

        /// <summary>
        /// Forwards a restore notice for an item's event type to the COM input.
        /// </summary>
        void notifyRestore(int lEventType, String sSystemID, String sItemID)
        {
            Trace.WriteLineIf(_debugOn, "\nIFTExternalEventInput3::notifyRestore");

            iEventInput3.notifyRestore(lEventType, sSystemID, sItemID);
        }

        /// <summary>
        /// Traces the item, state, offline flag and message, then forwards a status report to the
        /// COM input. CheckZalmelinItemStatus calls it while holding _gItemsLock.
        /// </summary>
        void notifyStatus(String sSystemID, String sItemID, int lState, int bTampered, int bOffline, String sMessage)
        {
            Trace.WriteLineIf(_debugOn, "\nIFTExternalEventInput3::notifyStatus");
            Trace.WriteLineIf(_debugOn, "   item    : " + sItemID);
            Trace.WriteLineIf(_debugOn, "   state   : " + lState.ToString());
            Trace.WriteLineIf(_debugOn, "   offline : " + bOffline.ToString());
            Trace.WriteLineIf(_debugOn, "   message : " + sMessage);

            iEventInput3.notifyStatus(sSystemID, sItemID, lState, bTampered, bOffline, sMessage);
        }

        #endregion

        #region IFTMiddleware2 implementation - Zalmelin calling VxZalmelinMiddleware

        /// <summary>
        /// Zalmelin callback for a configured item. It resolves the item ID as a Vx device name, a
        /// data source name or a data source number, then parses sConfig into situation items and
        /// schedules a resubscription when needed. Finally it adds or replaces the item in
        /// _zalmelinItems. Nothing is stored when neither a device nor a data source matches, and
        /// before the first Vx connection the caches are null, so nothing matches.
        /// </summary>
        public void notifyItemRegistered(string sSystemID, string sItemID, string sConfig)
        {
            Trace.WriteLineIf(_debugOn, "\nIFTMiddleware2::notifyItemRegistered");
            Trace.WriteLineIf(_debugOn, "   systemID " + sSystemID);
            Trace.WriteLineIf(_debugOn, "   sItemID  " + sItemID);
            Trace.WriteLineIf(_debugOn, "   sConfig  " + sConfig);

            try
            {
                // The Zalmelin item ID, not sConfig, names the Vx object: a device name, a data
                // source name, or a camera number. sConfig carries the situation list parsed
                // below.
                VxSdkNet.Device device = null;
                VxSdkNet.DataSource dataSource = null;

                // device/data source has to be retreived from _devices
                device = GetDeviceFromConfigString(sItemID);
                // Both lookups run, so one ID can match both a device and a data source. For
                // example, the ID 12 can match a device named 12 and camera number 12.
                dataSource = GetDataSourceFromConfigString(sItemID);

                if (device != null || dataSource != null)
                {
                    ZalmelinItem gItem = new ZalmelinItem();
                    // Fields are filled before the item is added to the shared list, so other
                    // threads never see a partly set item.
                    gItem.VxDevice = device;
                    gItem.VxDataSource = dataSource;
                    gItem.ZalmelinItemId = sItemID;
                    gItem.ZalmelinSystemId = sSystemID;
                    gItem.Registered = true;
                    gItem.StatusReported = false;
                    gItem.StatusChanged = false;
                    // set the initial device state, from device data cache.
                    if (device != null && device.State == DataSource.States.Online)
                        gItem.IsOnline = true;

                    // Get Situation Items
                    gItem.VXSituationItems = GetSituationItems(sConfig);

                    if (gItem.VXSituationItems.Count > 0)       // just a failsafe, don't think this would really happen
                    {
                        lock (_subscriptionsLock)
                        {
                            if (_subscribedToVxSystem)
                            {
                                // A resubscription is skipped when any one of the item's types is
                                // already in _subscriptions. When the active subscription came
                                // through Serenity, _subscriptions is null, each lookup throws
                                // into the empty catch, and a resubscription is scheduled.
                                bool resubNeeded = true;
                                foreach (var sItem in gItem.VXSituationItems)
                                {
                                    try
                                    {
                                        Situation sitUpdate = _subscriptions.Find(x => x.Type == sItem.situationType);
                                        if (sitUpdate != null)
                                        {
                                            resubNeeded = false;
                                            break;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }

                                if (resubNeeded == true)
                                {
                                    // regenerate alarm list next time through the checkEvents loop
                                    _needToResubscribe = true;
                                    // Each registration that needs it moves the subscription time
                                    // 10 s ahead. A burst of registrations therefore leads to one
                                    // subscription about 10 s after the last one. By then this
                                    // item is in _zalmelinItems, because it is added below before
                                    // any timer tick can subscribe.
                                    _nextSubscriptionTime = DateTime.Now.AddSeconds(10);
                                    Trace.WriteLineIf(_debugOn, "Resubscribing at " + _nextSubscriptionTime.ToString());
                                }
                            }
                            else
                            {
                                // Nothing is subscribed yet, so the first registration starts the
                                // 10 s wait that later registrations keep pushing back.
                                _needToResubscribe = true;
                                _nextSubscriptionTime = DateTime.Now.AddSeconds(10);
                                Trace.WriteLineIf(_debugOn, "No current subscriptions, subscribing at " + _nextSubscriptionTime.ToString());
                            }
                        }
                    }

                    // add a new ZalmelinItem
                    lock (_gItemsLock)
                    {
                        // When an item with the same ID is already held, this new object replaces
                        // the existing entry in the list.
                        ZalmelinItem gItemCheck = _zalmelinItems.FirstOrDefault(x => x.ZalmelinItemId == gItem.ZalmelinItemId);
                        if (gItemCheck == null)
                        {
                            _zalmelinItems.Add(gItem);
                            System.Diagnostics.Trace.WriteLine("\nIFTMiddleware2::notifyItemRegistered: Zalmelin Item " + gItem.ZalmelinItemId + " Added");
                        }
                        else
                        {
                            // i.e. Item removed from configuration, and added back in
                            _zalmelinItems[_zalmelinItems.IndexOf(gItemCheck)] = gItem;
                            System.Diagnostics.Trace.WriteLine("\nIFTMiddleware2::notifyItemRegistered: Zalmelin Item " + gItem.ZalmelinItemId + " Updated");
                        }
                    }
                }
                else
                {
                    // These warnings are traced whatever _debugOn is, so misconfigured items are
                    // visible without debug output.
                    System.Diagnostics.Trace.WriteLine("\nIFTMiddleware2::notifyItemRegistered warning: Unable to find device or data source,");
                    System.Diagnostics.Trace.WriteLine("configuration data must contain valid device name or data source name.");
                    System.Diagnostics.Trace.WriteLine("   systemID " + sSystemID);
                    System.Diagnostics.Trace.WriteLine("   sItemID  " + sItemID);
                    System.Diagnostics.Trace.WriteLine("   sConfig  " + sConfig);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(String.Format("Exception: {0}\n{1}", ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Parses sConfig as one situation per line with space-separated fields: situation type,
        /// Zalmelin event type number, then message words rejoined with single spaces. Quotes and
        /// carriage returns are stripped from each field. For example, the line
        /// system/device_offline 1001 "Camera offline" gives type system/device_offline, event type
        /// 1001 and message Camera offline.
        /// </summary>
        private List<SituationItem> GetSituationItems(string sConfig)
        {
            List<SituationItem> output = new List<SituationItem>();
            try
            {
                // Lines split on LF only. CR is removed per field below, so CRLF text also parses.
                String[] lines = sConfig.Split('\n');
                foreach (String tmpLine in lines)
                {
                    // Repeated spaces create empty fields. An empty or non-numeric second field
                    // makes Convert.ToInt32 throw, which leaves the loop, and the catch returns
                    // only the items from earlier lines.
                    String[] lineParts = tmpLine.Split(' ');
                    String sType = String.Empty;
                    int sEvent = 0;
                    String sMessage = String.Empty;

                    int linePartsCtr = 0;
                    foreach (String lp in lineParts)
                    {
                        String lpData = lp.Replace("\"", "");   // get rid of quotes
                        lpData = lpData.Replace("\r", "");   // get rid of carriage returns
                        if (linePartsCtr == 0)
                        {
                            sType = lpData;
                        }
                        else if (linePartsCtr == 1)
                        {
                            sEvent = Convert.ToInt32(lpData);
                        }
                        else
                        {
                            if (sMessage != String.Empty) sMessage += " ";
                            sMessage += lpData;
                        }
                        linePartsCtr++;
                    }

                    // Blank lines give an empty type and are skipped. A line with only a type gets
                    // event type 0 and an empty message.
                    if (sType != String.Empty)
                    {
                        SituationItem sItem = new SituationItem();
                        sItem.situationType = sType;
                        sItem.message = sMessage;
                        sItem.eventType = sEvent;
                        output.Add(sItem);
                    }
                }
            }
            catch (System.Exception excpt)
            {
                Trace.WriteLine("Exception parsing config from GetSituationItems: ", excpt.Message);
            }

            return output;
        }

        /// <summary>
        /// Exact, case-sensitive name match against the device cache. Returns null when the cache
        /// is null, because the exception is caught, or when no name matches.
        /// </summary>
        private VxSdkNet.Device GetDeviceFromConfigString(string configStr)
        {
            VxSdkNet.Device device = null;
            try
            {
                device = _devices.Find(x => x.Name == configStr);
            }
            catch { }

            return device;
        }

        /// <summary>
        /// Tries an exact data source name first, then the text as a camera number. For example, 7
        /// matches a source named 7 if one exists, otherwise camera number 7. Non-numeric text that
        /// matches no name returns null.
        /// </summary>
        private VxSdkNet.DataSource GetDataSourceFromConfigString(string configStr)
        {
            VxSdkNet.DataSource source = null;
            try
            {
                source = _dataSources.Find(x => x.Name == configStr);
            }
            catch { }

            if (source == null)
            {
                try
                {
                    int camNum = Convert.ToInt32(configStr);
                    source = _dataSources.Find(x => x.Number == camNum);
                }
                catch { }
            }

            return source;
        }

        /// <summary>
        /// Removes the item with this exact ID, if any. No resubscription is scheduled, so its
        /// situation types stay subscribed until the next subscription is built.
        /// </summary>
        public void notifyItemDeregistered(string sSystemID, string sItemID)
        {
            Trace.WriteLineIf(_debugOn, "\nIFTMiddleware2::notifyItemDeregistered");
            Trace.WriteLineIf(_debugOn, "   sItemID " + sItemID);

            try
            {
                lock (_gItemsLock)
                {
                    ZalmelinItem gItem = _zalmelinItems.Find(x => x.ZalmelinItemId == sItemID);
                    if (gItem != null)
                    {
                        _zalmelinItems.Remove(gItem);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(String.Format("Exception: {0}\n{1}", ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Zalmelin callback for the Vx system. It parses the address and credentials from sConfig,
        /// connects, replacing any existing connection, and records the system ID only when the
        /// connection succeeds. A parse is accepted when an address is present, and a user or
        /// password left out keeps its earlier value.
        /// </summary>
        public void notifySystemRegistered(string sSystemID, string sTypeID, string sConfig)
        {
            Trace.WriteLineIf(_debugOn, "\nIFTMiddleware2::notifySystemRegistered");
            Trace.WriteLineIf(_debugOn, "   systemID       " + sSystemID);
            Trace.WriteLineIf(_debugOn, "   sTypeID        " + sTypeID);

            bool parseSuccess = ParseSystemConfigString(sConfig);
            if (parseSuccess)
            {
                Trace.WriteLineIf(_debugOn, "Vx IP: " + _vxSystem_Ip);
                Trace.WriteLineIf(_debugOn, "Vx User: " + _vxSystem_User);
                // Don't log password

                // connect to Vx for trigger support
                ConnectVx();
                if (_vxSystem != null)
                {
                    System.Diagnostics.Trace.WriteLine("Connected to: " + _vxSystem.Name);
                    _systemID = sSystemID;
                }
            }
            else
            {
                Trace.WriteLineIf(_debugOn, "Unable to parse System Config from sConfig string");
            }
        }

        /// <summary>
        /// Reads label and value lines such as ip, user and pass, each followed by a space and its
        /// value. Labels are case-insensitive, fields after the second are ignored, and an empty
        /// value leaves the existing setting. Returns true only when a non-empty ip line was seen,
        /// counting lines read before any exception.
        /// </summary>
        private Boolean ParseSystemConfigString(string sConfig)
        {
            Boolean haveIp = false;

            try
            {
                String[] lines = sConfig.Split('\n');

                foreach (String tmpLine in lines)
                {
                    String[] lineParts = tmpLine.Split(' ');
                    String label = String.Empty;
                    String data = String.Empty;

                    int linePartsCtr = 0;
                    foreach (String lp in lineParts)
                    {
                        String lpData = lp.Replace("\"", "");   // get rid of quotes
                        lpData = lpData.Replace("\r", "");   // get rid of carriage returns
                        if (linePartsCtr == 0)
                        {
                            label = lpData;
                        }
                        else if (linePartsCtr == 1)
                        {
                            data = lpData;
                        }

                        linePartsCtr++;
                    }

                    // An unknown label, or a line with no label, is ignored.
                    if (label.ToLower() == "ip")
                    {
                        if (data != String.Empty)
                        {
                            _vxSystem_Ip = data;
                            haveIp = true;
                        }
                    }
                    else if (label.ToLower() == "user")
                    {
                        if (data != String.Empty)
                        {
                            _vxSystem_User = data;
                        }
                    }
                    else if (label.ToLower() == "pass")
                    {
                        if (data != String.Empty)
                        {
                            _vxSystem_Pass = data;
                        }
                    }
                }
            }
            catch (System.Exception excpt)
            {
                Trace.WriteLine("Exception parsing config from ParseSystemConfigString: ", excpt.Message);
            }

            return haveIp;
        }

        /// <summary>
        /// Disconnects only when the ID matches the registered system, then clears the stored ID so
        /// triggers carrying that system ID are dropped. Registered items and cached lists stay in
        /// place.
        /// </summary>
        public void notifySystemDeregistered(string sSystemID)
        {
            Trace.WriteLineIf(_debugOn, "\nIFTMiddleware2::notifySystemDeregistered");
            Trace.WriteLineIf(_debugOn, "   systemID " + sSystemID);

            if (_systemID == sSystemID)
            {
                lock (_vxSysLock)
                {
                    if (_vxSystem != null)
                    {
                        System.Diagnostics.Trace.WriteLine("System Deregistered " + _vxSystem.Name);
                        // DisconnectVx takes _vxSysLock again on this thread. C# locks are
                        // re-entrant, so this nested call does not block.
                        DisconnectVx();
                    }
                }

                _systemID = String.Empty;
            }
        }

        /// <summary>
        /// Traces only; acknowledgements from Zalmelin are not passed to Vx.
        /// </summary>
        public void notifyAlarmAcknowledged(String sSystemID, int lEventID)
        {
            Trace.WriteLineIf(_debugOn, "\nIFTMiddleware2::notifyAlarmAcknowledged");
        }

        #endregion

        #region IFTTrigger2 implementation - Zalmelin calling VxZalmelinMiddleware

        /// <summary>
        /// Zalmelin trigger callback. It checks the system ID, looks up a device by the item name,
        /// parses the trigger text and queues the result for the next 500 ms tick. The device found
        /// is attached as is, and may be null.
        /// </summary>
        public void triggerEvent(string sSystemID, string sItemID, string sTrigger)
        {
            Trace.WriteLineIf(_debugOn, "\nIFTTrigger2::triggerEvent: " + sItemID);

            // Until a system connects, _systemID is empty, so triggers are dropped unless the
            // caller also passes an empty ID.
            if (sSystemID != _systemID)
            {
                Trace.WriteLineIf(_debugOn, "dropping TriggerEvent: Wrong systemID " + sSystemID);
                return;
            }

            try
            {
                // Before the first connection _devices is null, this throws, and the catch drops
                // the trigger.
                VxSdkNet.Device device = _devices.Find(x => x.Name == sItemID);
                ZalmelinTrigger gTrigger = ParseTriggerConfig(sTrigger);
                if (gTrigger != null)
                {
                    gTrigger.device = device;
                    Trace.WriteLineIf(_debugOn, "   situationType: " + gTrigger.situationType);
                    _zalmelinTriggers.Enqueue(gTrigger);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(_debugOn, "Exception in triggerEvent: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns null for null or whitespace input. Otherwise it returns a trigger built from the
        /// first line as the situation type and later lines as name|value pairs.
        /// </summary>
        private ZalmelinTrigger ParseTriggerConfig(string sTrigger)
        {

            // Line1: <SitTypeName>
            //        sitTypeName = external/zalmelin/sitType if sitType contains no '/'
            //        Can add multiple situation types (as long as each one is fired off to VxCore)
            // Line2: propName|propValue
            //        propName == script
            //             propValue is a number of script to run
            // LineN: propName|propValue
            ZalmelinTrigger trigger = null;
            int lineCtr = 0;

            if (!String.IsNullOrWhiteSpace(sTrigger))
            {
                // Trigger text is split on carriage returns only. Example:
                // "DoorForced\rscript|3\rzone|North" gives situation type
                // external/zalmelin/DoorForced, scriptsToRun [3], and one property zone=North.
                String[] lines = sTrigger.Split('\r');

                foreach (String tmpLine in lines)
                {
                    String tmpString = tmpLine.Replace("\"", "");   // get rid of quotes
                    tmpString = tmpString.Replace("\r", "");        // get rid of carriage returns

                    if (lineCtr == 0)
                    {
                        // A trigger object is created as soon as the first line is read, even when
                        // that line is blank. It then has no situation type, so nothing is
                        // injected into Vx, but its scripts still run in SendZalmelinTriggers.
                        trigger = new ZalmelinTrigger();
                        if (!String.IsNullOrWhiteSpace(tmpString))
                        {
                            // Add situation type to trigger
                            trigger.situationType = tmpString;
                            // A bare name gets the external/zalmelin/ prefix. A name that already
                            // contains '/' is sent as written, e.g. "alarm/fire" stays
                            // "alarm/fire".
                            if (!trigger.situationType.Contains("external/zalmelin"))
                            {
                                if (!trigger.situationType.Contains("/"))
                                {
                                    trigger.situationType = "external/zalmelin/" + trigger.situationType;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (trigger != null)
                        {
                            // Lines that do not split into exactly two parts on '|' are ignored,
                            // for example zone or a|b|c.
                            String[] linePair = tmpString.Split('|');
                            if (linePair.Length == 2)
                            {
                                if (linePair[0].ToLower() == "script")
                                {
                                    try
                                    {
                                        int scriptNumber = Convert.ToInt32(linePair[1]);
                                        // Script number 0 is ignored. A non-numeric value is
                                        // caught and traced, and parsing continues with the next
                                        // line.
                                        if (scriptNumber != 0)
                                        {
                                            trigger.scriptsToRun.Add(scriptNumber);
                                        }
                                    }
                                    catch
                                    {
                                        Trace.WriteLineIf(_debugOn, "Exception: Unable to add script to trigger.");
                                    }
                                }
                                else
                                {
                                    // Any other name becomes an event property, with its case kept
                                    // and duplicates allowed.
                                    kvProperty property = new kvProperty();
                                    property.name = linePair[0];
                                    property.value = linePair[1];
                                    trigger.properties.Add(property);
                                }
                            }
                        }
                    }

                    lineCtr++;
                }
            }

            return trigger;
        }

        /// <summary>
        /// Injects the trigger into Vx as a new event. The situation type is looked up in
        /// _situations, and when Vx lacks it, the matching custom definition is used to add the
        /// situation first. Returns true only when a situation was added, which tells
        /// SendZalmelinTriggers to reload situations. Triggers without a situation type return
        /// false at once.
        /// </summary>
        private Boolean ForwardZalmelinTriggerEvent(ZalmelinTrigger trigger)
        {
            Boolean updateVxSituation = false;
            Situation situation = null;

            if (trigger == null || string.IsNullOrWhiteSpace(trigger.situationType))
            {
                return false;
            }

            // The default source is this service's external device. A custom situation with its
            // own device ID overrides it below.
            string sourceDevice = _integrationId;

            try
            {
                situation = _situations.Find(s => s.Type == trigger.situationType);
            }
            catch
            {
                Trace.WriteLineIf(_debugOn, "Situation " + trigger.situationType + " not found.");
            }

            try
            {
                // With no matching definition, Find returns null and the next use of custSit
                // throws into the catch, which traces a not-found message. A situation already
                // known to Vx is still injected, with the integration device as source.
                CustomSituation custSit = _customSituations.Find(cs => cs.SituationType == trigger.situationType);

                // Add custom situation if it doesn't already exist
                if (situation == null)
                {
                    // Runs only for types missing from the cache. With no custom definition, it
                    // throws inside its trace call, so nothing is added and nothing is injected.
                    updateVxSituation = AddCustomSituation(custSit);
                }

                if (!String.IsNullOrEmpty(custSit.SourceDeviceId) && custSit.SourceDeviceId != "USE_INTEGRATION_ID")
                {
                    sourceDevice = custSit.SourceDeviceId;
                }

            }
            catch
            {
                if (trigger.situationType.ToLower().Contains("external"))
                {
                    Trace.WriteLineIf(_debugOn, "ForwardZalmelinTriggerEvent failed to inject event into Vx: Custom situation not found " + trigger.situationType);
                }
                else
                {
                    Trace.WriteLineIf(_debugOn, "ForwardZalmelinTriggerEvent failed to inject event into Vx: Situation not found " + trigger.situationType);
                }
            }

            // Injects when the type was already known or was just added. A failed add with an
            // unknown type injects nothing.
            if (situation != null || updateVxSituation)
            {
                NewEvent vxEvent = new NewEvent();
                vxEvent.GeneratorDeviceId = String.Empty;   // GeneratorDeviceId unused for external events
                vxEvent.SourceDeviceId = sourceDevice;      // This has to be set to VxZalmelinMiddleware integration device or the name of an External device on VxCore
                vxEvent.SituationType = trigger.situationType;
                vxEvent.Time = DateTime.UtcNow;

                List<KeyValuePair<string, string>> properties = new List<KeyValuePair<string, string>>();

                foreach (kvProperty prop in trigger.properties)
                {
                    KeyValuePair<string, string> kvp = new KeyValuePair<string, string>(prop.name, prop.value);
                    properties.Add(kvp);
                }

                // Properties are set only when the trigger carried at least one pair; otherwise
                // the event keeps its default.
                if (properties.Count > 0)
                {
                    vxEvent.Properties = properties;
                }
                Results.Value result = _vxSystem.InjectEvent(vxEvent);
                if (result == Results.Value.Success)
                {
                    Trace.WriteLineIf(_debugOn, "ForwardZalmelinTriggerEvent - Successfully injected event into Vx for situation type: " + vxEvent.SituationType);
                }
                else
                {
                    Trace.WriteLineIf(_debugOn, "ForwardZalmelinTriggerEvent - Failed to inject event into Vx: " + result.ToString());
                    Trace.WriteLineIf(_debugOn, "Event : ");
                    Trace.WriteLineIf(_debugOn, "   GeneratorDeviceId : " + vxEvent.GeneratorDeviceId);
                    Trace.WriteLineIf(_debugOn, "      SourceDeviceId : " + vxEvent.SourceDeviceId);
                    Trace.WriteLineIf(_debugOn, "       SituationType : " + vxEvent.SituationType);
                    Trace.WriteLineIf(_debugOn, "                Time : " + vxEvent.Time.ToString());
                    foreach (var prop in vxEvent.Properties)
                    {
                        Trace.WriteLineIf(_debugOn, "        Property : " + prop.Key + " : " + prop.Value);
                    }
                }
            }

            return updateVxSituation;
        }

        /// <summary>
        /// Copies the custom definition's flags, name, severity, source device and snooze intervals
        /// into a new situation and adds it under _vxSysLock. The USE_INTEGRATION_ID marker becomes
        /// this service's integration device ID. Returns true only when AddSituation reports
        /// Success.
        /// </summary>
        private Boolean AddCustomSituation(CustomSituation custSit)
        {
            Boolean updateVxSituation = false;

            Trace.WriteLineIf(_debugOn, "Adding situation " + custSit.SituationType);

            // The type needs at least three '/'-separated pieces, and the third must be at most 64
            // characters. Example: "external/zalmelin/DoorForced" gives pieces external,
            // zalmelin, DoorForced (10 characters) and passes. Pieces after the third are not
            // length-checked.
            String[] strArray = custSit.SituationType.Split('/');

            if (strArray.Count() >= 3 && strArray[2].Length <= 64)
            {
                NewSituation newSit = new NewSituation();
                newSit.IsAckNeeded = custSit.AckNeeded;
                newSit.ShouldAudiblyNotify = custSit.Audible;
                newSit.AutoAcknowledge = custSit.AutoAcknowledge;
                newSit.ShouldPopupBanner = custSit.DisplayBanner;
                newSit.ShouldExpandBanner = custSit.ExpandBanner;
                newSit.ShouldLog = custSit.Log;
                newSit.Name = custSit.Name;
                newSit.ShouldNotify = custSit.Notify;
                newSit.Severity = custSit.Severity;

                if (!String.IsNullOrEmpty(custSit.SourceDeviceId))
                {
                    if (custSit.SourceDeviceId == "USE_INTEGRATION_ID")
                    {
                        // Takes _integrationId as it stands now, so the value is empty if the
                        // external device was never registered.
                        newSit.SourceDeviceId = _integrationId;
                    }
                    else
                    {
                        newSit.SourceDeviceId = custSit.SourceDeviceId;
                    }
                }

                if (!String.IsNullOrEmpty(custSit.SnoozeIntervals))
                {
                    newSit.SnoozeIntervals = custSit.GetSnoozeIntervals();
                }

                newSit.Type = custSit.SituationType;

                lock (_vxSysLock)
                {
                    if (_vxSystem.AddSituation(newSit) == Results.Value.Success)
                    {
                        updateVxSituation = true;
                    }
                }
            }
            else
            {
                Trace.WriteLineIf(_debugOn, "Unable to add situation " + custSit.SituationType + ", length of each piece must be less <= 64");
                return false;
            }

            return updateVxSituation;
        }

        /// <summary>
        /// Traces only; output triggers are not acted on.
        /// </summary>
        public void triggerOutput(string sSystemID, string sItemID, int lState, string sTrigger)
        {
            Trace.WriteLineIf(_debugOn, "\nIFTTrigger2::triggerOutput");
        }

        #endregion

        #region IFTMessages implementation - Zalmelin calling VxZalmelinMiddleware

        /// <summary>
        /// Traces only; messages are not displayed.
        /// </summary>
        public void displayMessage(String sSystemID, String sItemID, int lMessageID, int bClearDisplay, String[] pParams)
        {
            Trace.WriteLineIf(_debugOn, "\nIFTMessages::displayMessage");
        }

        #endregion

        #region Scripts

        /// <summary>
        /// Runs each listed script number in order, running the script's actions by
        /// case-insensitive name and skipping unknown names. Each action has its own try, so a bad
        /// action, such as a non-numeric monitor, is traced and the next action still runs. Numbers
        /// with no script are skipped.
        /// </summary>
        private void RunScripts(List<int> scriptsToRun)
        {
            foreach (int scriptNum in scriptsToRun)
            {
                Script script = null;
                try
                {
                    script = _scripts.Find(x => x.Number == scriptNum);
                }
                catch { }

                if (script != null)
                {
                    foreach (var action in script.Actions)
                    {
                        try
                        {
                            switch (action.Name.ToLower())
                            {
                                case "setlayout":
                                    int monitorNum = Convert.ToInt32(action.Monitor);
                                    // Unknown layout text falls back to 2x2 in
                                    // StringToMonitorLayout.
                                    VxSdkNet.Monitor.Layouts layout = StringToMonitorLayout(action.Layout);
                                    Trace.WriteLineIf(_debugOn, "SetLayout " + action.Layout + " On Monitor " + monitorNum.ToString());
                                    SetLayout(monitorNum, layout);
                                    break;
                                case "displaycamera":
                                    int monNum = Convert.ToInt32(action.Monitor);
                                    int cellNum = Convert.ToInt32(action.Cell);
                                    // Script cells count from 1 and are converted to a 0-based
                                    // index, so 3 becomes 2. A cell of 0 stays 0, so 0 and 1 both
                                    // address the first cell.
                                    if (cellNum > 0)
                                    {
                                        cellNum -= 1;
                                    }
                                    int cameraNum = Convert.ToInt32(action.Camera);
                                    // An empty PreviousSeconds value leaves 0, which shows live
                                    // video. A value such as 30 starts playback 30 s back.
                                    int prevSecs = 0;
                                    if (!String.IsNullOrEmpty(action.PreviousSeconds))
                                    {
                                        prevSecs = Convert.ToInt32(action.PreviousSeconds);
                                    }
                                    Trace.WriteLineIf(_debugOn, "DisplayCamera " + cameraNum.ToString() + " On Monitor " + monNum.ToString() + " in Cell " + cellNum.ToString());
                                    DisplayCameraOnMonitor(cameraNum, monNum, cellNum, prevSecs);
                                    break;
                                case "disconnectcamera":
                                    int monitorNum2 = Convert.ToInt32(action.Monitor);
                                    int cellNum2 = Convert.ToInt32(action.Cell);
                                    if (cellNum2 > 0)
                                    {
                                        cellNum2 -= 1;
                                    }
                                    Trace.WriteLineIf(_debugOn, "Disconnect Camera from Monitor " + monitorNum2.ToString() + " in Cell " + cellNum2.ToString());
                                    Disconnect(monitorNum2, cellNum2);
                                    break;
                                case "gotopreset":
                                    int camNum = Convert.ToInt32(action.Camera);
                                    Trace.WriteLineIf(_debugOn, "Camera " + camNum.ToString() + " GotoPreset " + action.Preset);
                                    // Presets match by name, ignoring case.
                                    SendGotoPreset(camNum, action.Preset);
                                    break;
                                case "runpattern":
                                    int numCamera = Convert.ToInt32(action.Camera);
                                    Trace.WriteLineIf(_debugOn, "Camera " + numCamera.ToString() + " RunPattern " + action.Pattern);
                                    // Patterns match by exact, case-sensitive name.
                                    SendGotoPattern(numCamera, action.Pattern);
                                    break;
                                default:
                                    break;
                            }
                        }
                        catch
                        {
                            Trace.WriteLineIf(_debugOn, "Exception processing script " + script.Number.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the camera and monitor in the caches and assigns the camera to the indexed
        /// cell. With previousSeconds it also sets the cell time to now in UTC minus that many
        /// seconds. A cell index beyond the monitor's cells is traced and nothing changes.
        /// </summary>
        private void DisplayCameraOnMonitor(int cameraNumber, int monitorNumber, int cellNumber = 0, int previousSeconds = 0)
        {
            VxSdkNet.DataSource camera = GetCamera(cameraNumber);
            VxSdkNet.Monitor monitor = GetMonitor(monitorNumber);

            if (camera != null && monitor != null)
            {
                if (monitor.MonitorCells.Count > cellNumber)        // if the cell number is out of index, log failure
                {
                    VxSdkNet.MonitorCell cell = monitor.MonitorCells[cellNumber];
                    cell.DataSourceId = camera.Id;
                    if (previousSeconds != 0)
                    {
                        DateTime cellTime = DateTime.UtcNow;
                        // The hours, minutes and seconds constructor accepts seconds above 59, so
                        // 90 gives 1 min 30 s.
                        TimeSpan offset = new TimeSpan(0, 0, previousSeconds);
                        cellTime -= offset;
                        cell.Time = cellTime;
                    }
                }
                else
                {
                    Trace.WriteLineIf(_debugOn, "Unable to display Camera " + cameraNumber.ToString() + " on Monitor " + monitorNumber.ToString() + " in cell " + cellNumber.ToString());
                }
            }
            else
            {
                Trace.WriteLineIf(_debugOn, "Unable to display Camera " + cameraNumber.ToString() + " on Monitor " + monitorNumber.ToString());
            }
        }

        /// <summary>
        /// Finds a data source by camera number in the cache under _vxSysLock. Returns null when
        /// the cache is null or no number matches.
        /// </summary>
        private VxSdkNet.DataSource GetCamera(int cameraNumber)
        {
            VxSdkNet.DataSource camera = null;

            lock (_vxSysLock)       // ~2,500 nanoseconds for lock => negligible
            {
                if (_dataSources != null)
                {
                    try
                    {
                        camera = _dataSources.Find(x => x.Number == cameraNumber);
                    }
                    catch
                    {
                        Trace.WriteLineIf(_debugOn, "Camera " + cameraNumber.ToString() + " not found");
                    }
                }
            }

            return camera;
        }

        /// <summary>
        /// Returns whether the monitor was found and its layout assigned. RunScripts does not use
        /// the result.
        /// </summary>
        private Boolean SetLayout(int monitorNumber, VxSdkNet.Monitor.Layouts layout)
        {
            Boolean layoutOk = false;

            VxSdkNet.Monitor monitor = GetMonitor(monitorNumber);
            if (monitor != null)
            {
                monitor.Layout = layout;
                layoutOk = true;
            }

            return layoutOk;
        }

        /// <summary>
        /// Finds a monitor by number in the cache under _vxSysLock, returning null when the cache
        /// is null or no number matches.
        /// </summary>
        private VxSdkNet.Monitor GetMonitor(int monitorNumber)
        {
            VxSdkNet.Monitor monitor = null;

            lock (_vxSysLock)       // ~2,500 nanoseconds for lock => negligible
            {
                if (_monitors != null)
                {
                    try
                    {
                        monitor = _monitors.Find(x => x.Number == monitorNumber);
                    }
                    catch
                    {
                        Trace.WriteLineIf(_debugOn, "Monitor " + monitorNumber.ToString() + " not found");
                    }
                }
            }

            return monitor;
        }

        /// <summary>
        /// Clears the indexed cell. A missing monitor or out-of-range cell is skipped without a
        /// trace.
        /// </summary>
        private void Disconnect(int monitorNumber, int cellNumber)
        {
            VxSdkNet.Monitor monitor = GetMonitor(monitorNumber);
            if (monitor != null)
            {
                if (monitor.MonitorCells.Count > cellNumber)
                {
                    VxSdkNet.MonitorCell cell = monitor.MonitorCells[cellNumber];
                    cell.Disconnect();
                }
            }
        }

        /// <summary>
        /// Finds the camera's PTZ controller and triggers the preset whose name matches, ignoring
        /// case. On a miss it traces the available preset names. Any exception is caught and
        /// traced.
        /// </summary>
        private void SendGotoPreset(int camera, string presetStr)
        {
            try
            {
                VxSdkNet.PtzController ptz = GetPTZController(camera);
                if (ptz != null)
                {
                    List<VxSdkNet.Preset> presets = ptz.Presets;
                    // Comparing ToUpper forms makes PARKING and parking match.
                    VxSdkNet.Preset preset = presets.Find(x => x.Name.ToUpper() == presetStr.ToUpper()); // case insensitive compare
                    if (preset != null)
                    {
                        ptz.TriggerPreset(preset);
                    }
                    else
                    {
                        Trace.WriteLineIf(_debugOn, "Unable to find preset " + presetStr);
                        Trace.WriteLineIf(_debugOn, "Available:");
                        foreach (var vxPreset in presets)
                        {
                            Trace.WriteLineIf(_debugOn, "   " + vxPreset.Name);
                        }
                    }
                }
                else
                {
                    Trace.WriteLineIf(_debugOn, "No PTZController for camera " + camera.ToString() + " Unable to call Preset " + presetStr);
                }
            }
            catch
            {
                Trace.WriteLineIf(_debugOn, "Exception, Unable to call Preset " + presetStr + " on camera " + camera.ToString());
            }
        }

        /// <summary>
        /// Triggers the named PTZ pattern. A missing pattern name does nothing, and a missing
        /// controller is traced.
        /// </summary>
        private void SendGotoPattern(int camera, string patternStr)
        {
            try
            {
                VxSdkNet.PtzController ptz = GetPTZController(camera);
                if (ptz != null)
                {
                    VxSdkNet.Pattern pattern = ptz.Patterns.Find(x => x.Name == patternStr);
                    if (pattern != null)
                    {
                        ptz.TriggerPattern(pattern);
                    }
                }
                else
                {
                    Trace.WriteLineIf(_debugOn, "No PTZController, Unable to call Pattern " + patternStr);
                }
            }
            catch
            {
                Trace.WriteLineIf(_debugOn, "Exception, Unable to call Pattern " + patternStr);
            }
        }

        /// <summary>
        /// Returns the controller of the numbered camera, or null when the camera is not cached or
        /// reading the controller throws.
        /// </summary>
        private VxSdkNet.PtzController GetPTZController(int cameraNumber)
        {
            VxSdkNet.PtzController ptz = null;

            try
            {
                VxSdkNet.DataSource camera = GetCamera(cameraNumber);
                if (camera != null)
                {
                    ptz = camera.PTZController;
                }
            }
            catch
            {
                Trace.WriteLineIf(_debugOn, "Unable to get PTZController for " + cameraNumber.ToString());
            }

            return ptz;
        }

        /// <summary>
        /// Maps layout text to a layout value, ignoring case. Tall and wide variants must include
        /// the space and parentheses as written. Unrecognized text falls back to 2x2.
        /// </summary>
        private VxSdkNet.Monitor.Layouts StringToMonitorLayout(string layoutStr)
        {
            String str = layoutStr.ToLower();
            switch (str)
            {
                case "1x1":
                    return VxSdkNet.Monitor.Layouts.L1x1;
                case "1x2":
                    return VxSdkNet.Monitor.Layouts.L1x2;
                case "2x1":
                    return VxSdkNet.Monitor.Layouts.L2x1;
                case "2x2":
                    return VxSdkNet.Monitor.Layouts.L2x2;
                case "2x3":
                    return VxSdkNet.Monitor.Layouts.L2x3;
                case "3x2":
                    return VxSdkNet.Monitor.Layouts.L3x2;
                case "3x3":
                    return VxSdkNet.Monitor.Layouts.L3x3;
                case "4x3":
                    return VxSdkNet.Monitor.Layouts.L4x3;
                case "4x4":
                    return VxSdkNet.Monitor.Layouts.L4x4;
                case "5x5":
                    return VxSdkNet.Monitor.Layouts.L5x5;
                case "1+12":
                    return VxSdkNet.Monitor.Layouts.Lvp1p12;
                case "2+8":
                    return VxSdkNet.Monitor.Layouts.Lvp2p8;
                case "3+4":
                    return VxSdkNet.Monitor.Layouts.Lvp3p4;
                case "1+5":
                    return VxSdkNet.Monitor.Layouts.Lvp1p5;
                case "1+7":
                    return VxSdkNet.Monitor.Layouts.Lvp1p7;
                case "12+1":
                    return VxSdkNet.Monitor.Layouts.Lvp12p1;
                case "8+2":
                    return VxSdkNet.Monitor.Layouts.Lvp8p2;
                case "1+1+4":
                    return VxSdkNet.Monitor.Layouts.Lvp1p1p4;
                case "1+4 (tall)":
                    return VxSdkNet.Monitor.Layouts.LvpOneByFourTall;
                case "1+4 (wide)":
                    return VxSdkNet.Monitor.Layouts.LvpOneByFourWide;
                case "monitorwall":
                    return VxSdkNet.Monitor.Layouts.MonitorWallCompatibility;
            }

            return VxSdkNet.Monitor.Layouts.L2x2;
        }

        #endregion

        #region device hooks

        /// <summary>
        /// Marks the first item whose ID contains deviceName as online or offline, so the next tick
        /// reports its status. Matching is by substring, so Cam1 also matches Cam10 when that item
        /// comes first. With no match, the null item throws and the catch traces it.
        /// </summary>
        public void ReportCameraStateChange(string deviceName, Boolean onLine)
        {
            try
            {
                lock (_gItemsLock)
                {
                    ZalmelinItem gItem = _zalmelinItems.Find(x => x.ZalmelinItemId.Contains(deviceName));
                    gItem.IsOnline = onLine;
                    gItem.StatusChanged = true;
                }
            }
            catch (Exception)
            {
                Trace.WriteLineIf(_debugOn, "ReportCameraStateChange failed: no related zalmelin item could be found");
            }
        }

        /// <summary>
        /// Queues a Zalmelin event for the first item whose ID contains deviceName, using its
        /// analytic/motion or analytic/no_motion situation item. If the item or that situation item
        /// is missing, the null access throws into the catch and nothing is queued.
        /// </summary>
        public void ReportMotionDetected(string deviceName, Boolean motion)
        {
            try
            {
                lock (_gItemsLock)
                {
                    ZalmelinItem gItem = _zalmelinItems.Find(x => x.ZalmelinItemId.Contains(deviceName));

                    ZalmelinEvent gEvent = new ZalmelinEvent();

                    String motionType = "analytic/motion";
                    if (!motion)
                    {
                        motionType = "analytic/no_motion";
                    }

                    // The configuration line for the motion type supplies the event type and
                    // message.
                    SituationItem sItem = gItem.VXSituationItems.Find(x => x.situationType == motionType);

                    gEvent.lEventType = sItem.eventType;
                    gEvent.lEventID = 0;                    // The zalmelin security monitor will assign an ID
                    gEvent.dEventTime = DateTime.UtcNow; // It is important to be accurate to the second with this time.  If an alarm is raised normally, and then 
                                                      // reset with the restoration of normal operation, and then a notifyAlarm is called (within the second of the 
                                                      // event time), it will be discarded.  To forward old events (when you were not running), pin back the event 
                                                      // time to be later than the event time of the last event you forwarded
                    gEvent.bHasRestoral = 0;        // Applicable to alarms from CTECs which have a restoral condition
                    gEvent.sSystemId = gItem.ZalmelinSystemId;             // The device Name of this VGM service
                    gEvent.sItemId = gItem.ZalmelinItemId;                 // The device Name of the VS2 system associated with this alarm
                    gEvent.sMessage = sItem.message;
                    gEvent.sDetails = sItem.situationType;

                    _velbeVio.Enqueue(gEvent);

                    Trace.WriteLineIf(_debugOn, "\nZalmelin Event Queued:");
                    Trace.WriteLineIf(_debugOn, "   item         : " + gEvent.sItemId);
                    Trace.WriteLineIf(_debugOn, "   message      : " + gEvent.sMessage);
                    Trace.WriteLineIf(_debugOn, "   details      : " + gEvent.sDetails);
                }
            }
            catch (Exception)
            {
                Trace.WriteLineIf(_debugOn, "ReportMotionDetected failed: no related zalmelin item could be found");
            }
        }

        /// <summary>
        /// Writes items to the console under _gItemsLock. A non-blank id shows the first item whose
        /// ID contains it; a blank id shows all items. An id with no match throws in GItemToConsole
        /// and the catch traces it.
        /// </summary>
        public void ListZalmelinItems(String id)
        {
            try
            {
                lock (_gItemsLock)          // moved lock up here, to insure list elements are always valid
                {
                    if (!String.IsNullOrWhiteSpace(id))
                    {
                        ZalmelinItem gItem = _zalmelinItems.Find(x => x.ZalmelinItemId.Contains(id));
                        GItemToConsole(gItem);

                    }
                    else
                    {
                        foreach (ZalmelinItem gItem in _zalmelinItems)
                        {
                            GItemToConsole(gItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(_debugOn, "Exception in ListZalmelinItems: " + ex.Message);
            }
        }

        /// <summary>
        /// Sends a trigger as if Zalmelin had called triggerEvent, for the first item whose ID
        /// contains id. It passes that item's own system ID, so the call is dropped unless that
        /// system is the one connected. Triggers split lines on CR, so DoorForced[CR]script|3 gives
        /// a type and one script.
        /// </summary>
        public void TestTrigger(String id, String triggerString)
        {
            lock (_gItemsLock)
            {
                if (!String.IsNullOrWhiteSpace(id))
                {
                    ZalmelinItem gItem = _zalmelinItems.Find(x => x.ZalmelinItemId.Contains(id));
                    // allow [CR] and [LF] instead of escape '\'
                    triggerString = triggerString.Replace("[CR]", "\r");
                    triggerString = triggerString.Replace("[LF]", "\n");
                    triggerEvent(gItem.ZalmelinSystemId, gItem.ZalmelinItemId, triggerString);
                }
            }
        }

        /// <summary>
        /// Prints the item ID with ONLINE or OFFLINE, then one indented line per situation type.
        /// </summary>
        private void GItemToConsole(ZalmelinItem gItem)
        {
            String online = "ONLINE";
            if (!gItem.IsOnline)
            {
                online = "OFFLINE";
            }
            Console.WriteLine("Zalmelin Item : " + gItem.ZalmelinItemId + " " + online);
            foreach (SituationItem sItem in gItem.VXSituationItems)
            {
                Console.WriteLine("    " + sItem.situationType);
            }
        }

        #endregion

        #region Serenity Test Code

        /// <summary>
        /// Started from the 500 ms tick. It clears the retry flag, authenticates, reusing an
        /// existing session, and then replaces the web socket manager with one for the current
        /// situation types and records them. If no session exists afterwards, it sets the retry
        /// flag again without moving _nextSubscriptionTime, so the next tick retries at once.
        /// </summary>
        private async void SubscribeToVxEvents_Serenity()
        {
            Trace.WriteLineIf(_debugOn, DateTime.Now.ToString() + " Attempting to subscribe to VideoXpert Events through Serenity.");

            lock (_subscriptionsLock)
            {
                _needToResubscribe = false;
            }

            // The returned bool is not checked. The _serSystem null test below decides success
            // instead.
            await Authenticate(_vxSystem_Ip, _vxSystem_User, _vxSystem_Pass, _serenityPort, _serenitySsl);

            if (_serSystem == null)
            {
                Trace.WriteLineIf(_debugOn, DateTime.Now.ToString() + " Exiting SubscribeToVxEvents_Serenity - VxSystem connection not established.");
                lock (_subscriptionsLock)
                {
                    _needToResubscribe = true;
                    _subscribedToVxSystem = false;
                }

                return;
            }

            // Built from the items registered at this moment. Items added later need another
            // subscription before their types are included.
            ISet<string> mySituations = GetSituationListForSubscriptionThroughSerenity();

            // The socket manager receives the set of situation types, and WebSocketEventReceived
            // is called back on this object. A previous manager is stopped first, as in
            // Disconnect_Serenity, so that each event arrives once.
            if (_webSocketManager != null)
            {
                _webSocketManager.Enabled = false;
                _webSocketManager.Dispose();
            }
            // The manager receives the session and this object as its only callback, so
            // WebSocketEventReceived below handles every event.
            _webSocketManager = new WebSocketManager(_serSystem, new List<IWebSocketManagerCallbacks>() { this }, mySituations);
            _webSocketManager.Enabled = true;

            lock (_subscriptionsLock)
            {
                _subscribedToVxSystem = true;
                _needToResubscribe = false;
                if (_serenitySubscriptions != null)
                {
                    _serenitySubscriptions.Clear();
                }
                // Stores a list copy of the set for GetVXSubscriptionsStatus.
                _serenitySubscriptions = mySituations.ToList<string>();
            }
        }

        /// <summary>
        /// Creates a Serenity session only when none exists. Returns true when a session exists on
        /// exit, and returns false after tracing when creation throws. If fetching the user throws
        /// after the session was stored, _serSystem stays set while false is returned.
        /// </summary>
        private async Task<bool> Authenticate(string address, string userName, string password, int port = 443, bool ssl = true)
        {
            try
            {
                if (_serSystem == null)
                {
                    HttpClientFactory httpClientFactory = new HttpClientFactory();
                    ISerenitySerializer serializer = new SerenitySerializer();
                    ISerClientFactory clientFactory = new SerClientFactory(httpClientFactory, serializer);
                    // Builds a client from its factories, then gets the system from it; both
                    // awaits must finish before the session is stored.
                    ISerSystem serSystem = await (await clientFactory.CreateClientAsync(address, userName, password, port, ssl, null, null, true, "Authenticate", null, null)).GetSystemAsync(true);
                    _serSystem = serSystem;
                    _serUser = await _serSystem.GetUserAsync();
                }
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Authenticate_Serenity: " + ex);
            }
            return false;
        }

        /// <summary>
        /// Runs only when a session exists. The web socket manager is disabled and disposed before
        /// the session, so no more events arrive through a disposed session. The session and user
        /// fields are then cleared.
        /// </summary>
        private void Disconnect_Serenity()
        {
            if (_serSystem != null)
            {
                if (_webSocketManager != null)
                {
                    _webSocketManager.Enabled = false;
                    _webSocketManager.Dispose();
                }
                _serSystem.Dispose();
                _serSystem = null;
                _serUser = null;
            }
        }

        /// <summary>
        /// Traces only and returns a completed task.
        /// </summary>
        public Task WebSocketConnectionEstablished(WebSocketManager sender)
        {
            Trace.WriteLine("WebSocketConnectionEstablished");
            return Task.FromResult(0);
        }

        /// <summary>
        /// Web socket counterpart of OnVxSystemEvent. It uses explicit null checks instead of
        /// exceptions, and the cached situation is optional. The ack state string is converted
        /// first, and the same forwarding rules follow. It returns a completed task on every path.
        /// </summary>
        public Task WebSocketEventReceived(WebSocketManager sender, ISerEvent serEvent)
        {
            Trace.WriteLineIf(_debugOn, "WebSocketEventReceived");
            Trace.WriteLineIf(_debugOn, "   sourceDevice : " + serEvent.Source_Device_ID);
            try
            {
                lock (_gItemsLock)
                {
                    // Events map from Vx device ID to device name to Zalmelin item ID. Items
                    // registered only through a data source never match here.
                    VxSdkNet.Device device = _devices.Find(x => x.Id == serEvent.Source_Device_ID);
                    if (device == null)
                    {
                        Trace.WriteLineIf(_debugOn, "   Unable to find associated source Device : " + serEvent.Source_Device_ID);
                        return Task.FromResult(0);
                    }
                    Trace.WriteLineIf(_debugOn, "   Device        : " + device.Id);
                    // May be null. It is only used in the AutoAckd branch, where a null situation
                    // means no forward.
                    Situation situation = _situations.Find(x => x.Type == serEvent.Situation_Type);
                    Trace.WriteLineIf(_debugOn, "   SituationType : " + serEvent.Situation_Type);
                    ZalmelinItem gItem = _zalmelinItems.Find(x => x.ZalmelinItemId == device.Name);
                    if (gItem == null)
                    {
                        Trace.WriteLineIf(_debugOn, "   Unable to find associated zalmelin Item to " + device.Name);
                        return Task.FromResult(0);
                    }
                    Trace.WriteLineIf(_debugOn, "   gItem         : " + gItem.ZalmelinItemId);
                    SituationItem sItem = gItem.VXSituationItems.Find(x => x.situationType == serEvent.Situation_Type);
                    if (sItem == null)
                    {
                        Trace.WriteLineIf(_debugOn, "   Unable to find associated situation Item");
                        return Task.FromResult(0);
                    }

                    var oldState = sItem.ackState;
                    // Unknown strings become NoChange, which matches no forwarding branch. That
                    // value is stored, so for the next event the old state is NoChange.
                    sItem.ackState = ConvertSerAckStateToVxSdkAckState(serEvent.Ack_State);
                    Trace.WriteLineIf(_debugOn, "   situationItem state : " + sItem.ackState.ToString());

                    bool forwardEvent = false;
                    if (sItem.ackState == VxSdkNet.Event.AckStates.AckNeeded)
                    {
                        if (oldState != VxSdkNet.Event.AckStates.Ack_Silenced)       // ignore silenced events
                            forwardEvent = true;                                     // forward this event
                    }
                    else if (sItem.ackState == VxSdkNet.Event.AckStates.NoAckNeeded)
                    {
                        forwardEvent = true;
                    }
                    else if (sItem.ackState == VxSdkNet.Event.AckStates.AutoAckd)
                    {
                        if (oldState != VxSdkNet.Event.AckStates.NoAckNeeded)
                        {
                            forwardEvent = true;
                        }
                        else if (situation != null && situation.AutoAcknowledge == 0)
                        {
                            // We don't get a CleanedUp event here, so we need to forward the NoAckNeeded event
                            forwardEvent = true;
                        }
                    }

                    if (forwardEvent)
                    {
                        // online/offline event contains same information as heartbeat, so just use a single event to capture both
                        if (serEvent.Situation_Type == "system/device_online" || serEvent.Situation_Type == "system/device_offline")
                        {
                            bool currentStatus = gItem.IsOnline;
                            bool newStatus = false;
                            if (serEvent.Situation_Type == "system/device_online")
                            {
                                newStatus = true;
                            }

                            if (currentStatus != newStatus)
                            {
                                gItem.IsOnline = newStatus;
                                gItem.StatusChanged = true;     // it was a change to status
                            }
                        }

                        ZalmelinEvent gEvent = new ZalmelinEvent();
                        gEvent.lEventType = sItem.eventType;
                        gEvent.lEventID = 0;
                        // The parse applies any offset in the text, such as a trailing Z, and
                        // gives local time, which ToUniversalTime turns back into UTC. Text with
                        // no offset is treated as local time.
                        gEvent.dEventTime = Convert.ToDateTime(serEvent.Time).ToUniversalTime();
                        gEvent.bHasRestoral = 0;
                        gEvent.sSystemId = gItem.ZalmelinSystemId;
                        gEvent.sItemId = gItem.ZalmelinItemId;
                        gEvent.sMessage = sItem.message;
                        gEvent.sDetails = sItem.situationType;

                        _velbeVio.Enqueue(gEvent);
                        Trace.WriteLineIf(_debugOn, "\nZalmelin Event Queued:");
                        Trace.WriteLineIf(_debugOn, "   item         : " + gEvent.sItemId);
                        Trace.WriteLineIf(_debugOn, "   message      : " + gEvent.sMessage);
                        Trace.WriteLineIf(_debugOn, "   details      : " + gEvent.sDetails);
                    }
                    else
                    {
                        Trace.WriteLineIf(_debugOn, "VxSystemEvent not forwarded, state: " + sItem.ackState.ToString());
                    }
                }
            }
            catch (Exception)
            {
                Trace.WriteLineIf(_debugOn, "VxSystemEvent dropped: Device from system event not found or no related zalmelin event");
            }

            return Task.FromResult(0);
        }

        /// <summary>
        /// Maps the Serenity ack state strings exactly, case included, to SDK ack states. Any other
        /// string gives NoChange.
        /// </summary>
        private VxSdkNet.Event.AckStates ConvertSerAckStateToVxSdkAckState(string serAckState)
        {
            VxSdkNet.Event.AckStates answer = VxSdkNet.Event.AckStates.NoChange;
            switch (serAckState)
            {
                case "acked":
                    answer = VxSdkNet.Event.AckStates.Acked;
                    break;
                case "ack_needed":
                    answer = VxSdkNet.Event.AckStates.AckNeeded;
                    break;
                case "auto_acked":
                    answer = VxSdkNet.Event.AckStates.AutoAckd;
                    break;
                case "no_ack_needed":
                    answer = VxSdkNet.Event.AckStates.NoAckNeeded;
                    break;
                case "silenced":
                    answer = VxSdkNet.Event.AckStates.Ack_Silenced;
                    break;
            }
            return answer;
        }

        #endregion
    }
}
