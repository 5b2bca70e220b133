/*
 * Loads saved settings into bindable state, listens to the Pelrarix manager and the video system
 * service, and turns Pelrarix plate reads, ADR alerts, capacity changes and connection changes
 * into VxNewEvent objects sent through InjectEvent. Camera maps live both in the settings store
 * and in the bound CameraMaps collection, so the add, delete, edit and name-refresh paths each
 * touch both lists. The two connection flags gate the add and edit camera map commands, and the
 * connection handlers re-raise CanExecuteChanged through the dispatcher after each change. Event
 * settings edits write enable flags and property lists to the settings store. The plate-read and
 * capacity handlers read those settings back from the store on every call, not from AllEvents.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using CommonServiceLocator;
using NLog;
using Dranetia.Phoenix.Common;
using Dranetia.Phoenix.Common.Dialogs;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Resources;
using Dranetia.Phoenix.Common.Services.ModalDialog;
using Dranetia.Phoenix.Common.ViewModel;
using Dranetia.Phoenix.Common.Windows;
using DalriMex;
using DalriMex.Models;
using DalriMex.Services.Settings;
using DalriMex.Services.PelrarixApiMgr;
using DalriMex.Services.PelrarixApiMgr.Models;
using DalriMex.Services.VxApi;
using DalriMex.Services.VxApi.Types;
using SyreVik.Windows;
using VxSdkNet;
using Results = VxSdkNet.Results;
using static DalriMex.Const;

namespace SyreVik.ViewModels
{
    /// <summary>
    /// Status screen view model. It shows both server connections, keeps camera maps and event
    /// settings, and turns Pelrarix plate reads, alerts and capacity changes into injected video
    /// system events.
    /// </summary>
    internal class StatusViewModel : CommonViewModelBase
    {
        #region Fields

        /// <summary>
        /// Rewritten by CanExecuteAddCameraMapCommand on every evaluation, so any value set here
        /// lasts only until WPF next queries the command.
        /// </summary>
        private string _addCameraMapToolTip = Const.AddNewCameraMapText;
        /// <summary>
        /// One entry per supported Pelrarix event, built in the constructor. Its Name strings are
        /// what ExecuteEditEventSettingsCommand compares to choose which settings to save.
        /// </summary>
        private ObservableCollection<PelrarixEventModel> _allEvents = new ObservableCollection<PelrarixEventModel>();
        /// <summary>
        /// Becomes true the first time the Pelrarix server reports connected, and is reset by
        /// ExecuteEditServerCommand. The connection handler needs it to tell a first connection,
        /// which injects nothing, from a restored one.
        /// </summary>
        private bool _hasPelrarixConnected;
        /// <summary>
        /// Set only by VxServiceOnConnectionChanged, which clears it first and sets it again only
        /// for the grace-period login result.
        /// </summary>
        private bool _isGracePeriodActive;
        private bool _isLicenseExpired;
        private bool _isPelrarixConnected;
        private bool _isVxConnected;
        private ObservableCollection<CameraMapModel> _cameraMaps = new ObservableCollection<CameraMapModel>();
        /// <summary>
        /// Keyed by capacity zone id. The value is true while the zone's last reported count was
        /// above its maximum, so a capacity alarm is sent only when a zone crosses from not over to
        /// over.
        /// </summary>
        private readonly Dictionary<int, bool> _capacityCounts = new Dictionary<int, bool>();
        /// <summary>
        /// The default is replaced in the constructor by the stored client port.
        /// </summary>
        private int _clientPort = 8523;
        /// <summary>
        /// Shown until the first video system connection report arrives.
        /// </summary>
        private string _connectionStatus = "Disconnected";
        private string _editCameraMapToolTip = Const.EditCameraMapText;
        /// <summary>
        /// Mutually exclusive with _selectedEvent: each property setter clears the other field.
        /// </summary>
        private CameraMapModel _selectedCameraMap;
        private PelrarixEventModel _selectedEvent;
        private PelrarixServerModel _pelrarixServer;
        private string _pelrarixHostAddress;
        private string _version;
        private string _vxHostAddress;
        private string _vxLoginStatus;
        private VxInfo _vxSettings;

        /// <summary>
        /// Used for debug traces of injected events and for errors when a camera map cannot be
        /// deleted.
        /// </summary>
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        #endregion

        #region Constructors

        /// <summary>
        /// Wires the service events first, then loads settings and builds AllEvents. Events that
        /// fire before loading finishes can see the default field values.
        /// </summary>
        public StatusViewModel()
        {
            // Handlers are attached to the instances the service locator returns now. Those same
            // handlers later post command refreshes to Application.Current.Dispatcher.
            PelrarixApiMgr.ConnectionChanged += PelrarixApiConnectionChanged;
            PelrarixApiMgr.PlateRead += PelrarixApiPlateRead;
            PelrarixApiMgr.AforoChanged += PelrarixApiAforoChanged;
            PelrarixApiMgr.AlertReceived += PelrarixApiAlertReceived;

            VxService.ConnectionChanged += VxServiceOnConnectionChanged;
            VxService.DeviceListUpdated += VxServiceOnDeviceListUpdated;

            // Only the add and edit camera map commands are re-queried explicitly, from the
            // connection handlers. The others rely on WPF's normal requery.
            EditVxSystemCommand = new RelayCommand(ExecuteEditVxSystemCommand);
            EditServerCommand = new RelayCommand(ExecuteEditServerCommand);
            AddCameraMapCommand = new RelayCommand(ExecuteAddCameraMapCommand, CanExecuteAddCameraMapCommand);
            DeleteCameraMapCommand = new RelayCommand(ExecuteDeleteCameraMapCommand, CanExecuteDeleteCameraMapCommand);
            EditCameraMapCommand = new RelayCommand(ExecuteEditCameraMapCommand, CanExecuteEditCameraMapCommand);
            EditEventSettingsCommand = new RelayCommand(ExecuteEditEventSettingsCommand, () => SelectedEvent != null);
            EditMiddlewareSettingsCommand = new RelayCommand(ExecuteEditMiddlewareSettingsCommand);

            // Reads the file version resource of the running assembly for display, not its
            // assembly version.
            Version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
            // Level_None leaves the SDK log level untouched instead of being passed to
            // SetLogLevel.
            var logLevel = SettingsSvc.Instance.GetVxLogLevel();
            if (logLevel != VxSdkNet.LogLevel.Value.Level_None)
            {
                VxService.SetLogLevel(logLevel);
            }
            // config is read once here and used only for the host label and the initial event
            // flags and properties below.
            var config = SettingsSvc.Instance.GetConfig();
            VxSettings = SettingsSvc.Instance.GetVxSettings();
            ClientPort = SettingsSvc.Instance.GetClientPort();
            PelrarixServer = SettingsSvc.Instance.GetPelrarixServer();
            // Fills the bound list from the store. Later edits update the store and this list
            // separately.
            CameraMaps.AddRange(SettingsSvc.Instance.GetCameraMaps().CameraMaps);

            // An empty or null address is shown as "None" so the label is never blank.
            // ExecuteEditServerCommand repeats the same rule.
            PelrarixHostAddress = string.IsNullOrEmpty(PelrarixServer.Address) ? "None" : PelrarixServer.Address;
            // Shown as "host:port" when a host is set, using the port from the same config, and
            // otherwise as "None".
            VxHostAddress = string.IsNullOrEmpty(config.VideoXpertHost) ? "None" : $"{config.VideoXpertHost}:{config.VideoXpertPort}";

            // The eleven entries are added in this fixed order, each with its stored enable flag
            // and property list. The name constants must match the ones tested in
            // ExecuteEditEventSettingsCommand, or the edit dialog saves nothing but IsEnabled.
            AllEvents.Add(new PelrarixEventModel(DalriMex.Const.AuthorizedPlateRead, config.IsAuthorizedEventEnabled, config.AuthorizedEventProperties));
            AllEvents.Add(new PelrarixEventModel(DalriMex.Const.NotAuthorizedPlateRead, config.IsNotAuthorizedEventEnabled, config.NotAuthorizedEventProperties));
            AllEvents.Add(new PelrarixEventModel(DalriMex.Const.BlacklistAlarm, config.IsBlacklistAlarmEventEnabled, config.BlacklistAlarmEventProperties));
            AllEvents.Add(new PelrarixEventModel(DalriMex.Const.KamikazeAlarm, config.IsKamikazeAlarmEventEnabled, config.KamikazeAlarmEventProperties));
            AllEvents.Add(new PelrarixEventModel(DalriMex.Const.SpeedAlarm, config.IsSpeedAlarmEventEnabled, config.SpeedAlarmEventProperties));
            AllEvents.Add(new PelrarixEventModel(DalriMex.Const.ProwlingAlarm, config.IsProwlingAlarmEventEnabled, config.ProwlingAlarmEventProperties));
            AllEvents.Add(new PelrarixEventModel(DalriMex.Const.TimeInZoneAlarm, config.IsTimeInZoneAlarmEventEnabled, config.TimeInZoneAlarmEventProperties));
            AllEvents.Add(new PelrarixEventModel(DalriMex.Const.AdrAlarm, config.IsAdrAlarmEventEnabled, config.AdrAlarmEventProperties));
            AllEvents.Add(new PelrarixEventModel(DalriMex.Const.CapacityAlarm, config.IsCapacityAlarmEventEnabled, config.ConnectionEventsProperties));
            AllEvents.Add(new PelrarixEventModel(DalriMex.Const.PlateDetected, config.IsPlateDetectedEventEnabled, config.PlateDetectedEventProperties));
            AllEvents.Add(new PelrarixEventModel(DalriMex.Const.ConnectionLossRestored, config.IsConnectionEventsEnabled, config.ConnectionEventsProperties));

            VxService.DeviceListUpdated += VxServiceOnDeviceListUpdated;
        }

        #endregion

        #region Properties

        public RelayCommand AddCameraMapCommand { get; }
        public RelayCommand DeleteCameraMapCommand { get; }
        public RelayCommand EditCameraMapCommand { get; }
        public RelayCommand EditEventSettingsCommand { get; }
        public RelayCommand EditMiddlewareSettingsCommand { get; }
        public RelayCommand EditServerCommand { get; }
        public RelayCommand EditVxSystemCommand { get; }

        /// <summary>
        /// Each of these four properties resolves the service from the locator on every access
        /// instead of caching it.
        /// </summary>
        public static IModalDialogService DialogService => ServiceLocator.Current.GetInstance<IModalDialogService>();
        public static IPelrarixApiMgrSvc PelrarixApiMgr => ServiceLocator.Current.GetInstance<IPelrarixApiMgrSvc>();
        public static IVxApiSvc VxService => ServiceLocator.Current.GetInstance<IVxApiSvc>();
        public static ICommonGlobalWindowManager WindowManager => ServiceLocator.Current.GetInstance<ICommonGlobalWindowManager>();

        public string AddCameraMapToolTip
        {
            get { return _addCameraMapToolTip; }
            set { Set(ref _addCameraMapToolTip, value); }
        }

        public ObservableCollection<PelrarixEventModel> AllEvents
        {
            get { return _allEvents; }
            set { Set(ref _allEvents, value); }
        }

        public ObservableCollection<CameraMapModel> CameraMaps
        {
            get { return _cameraMaps; }
            set { Set(ref _cameraMaps, value); }
        }

        public int ClientPort
        {
            get { return _clientPort; }
            set { Set(ref _clientPort, value); }
        }

        public string ConnectionStatus
        {
            get { return _connectionStatus; }
            set { Set(ref _connectionStatus, value); }
        }

        public string EditCameraMapToolTip
        {
            get { return _editCameraMapToolTip; }
            set { Set(ref _editCameraMapToolTip, value); }
        }

        public bool HasPelrarixConnected
        {
            get { return _hasPelrarixConnected; }
            set { Set(ref _hasPelrarixConnected, value); }
        }

        public bool IsGracePeriodActive
        {
            get { return _isGracePeriodActive; }
            set { Set(ref _isGracePeriodActive, value); }
        }

        public bool IsLicenseExpired
        {
            get { return _isLicenseExpired; }
            set { Set(ref _isLicenseExpired, value); }
        }

        public bool IsPelrarixConnected
        {
            get { return _isPelrarixConnected; }
            set { Set(ref _isPelrarixConnected, value); }
        }

        public bool IsVxConnected
        {
            get { return _isVxConnected; }
            set { Set(ref _isVxConnected, value); }
        }

        /// <summary>
        /// Writes the other backing field directly, not through the SelectedEvent setter, because
        /// that setter would clear this selection again. The manual notification keeps the other
        /// list's binding in sync.
        /// </summary>
        public CameraMapModel SelectedCameraMap
        {
            get { return _selectedCameraMap; }
            set
            {
                Set(ref _selectedCameraMap, value);
                _selectedEvent = null;
                NotifyPropertyChanged(nameof(SelectedEvent));
            }
        }

        /// <summary>
        /// Mirror of SelectedCameraMap. Choosing an event clears the camera map selection through
        /// its field so the two setters do not call each other.
        /// </summary>
        public PelrarixEventModel SelectedEvent
        {
            get { return _selectedEvent; }
            set
            {
                Set(ref _selectedEvent, value);
                _selectedCameraMap = null;
                NotifyPropertyChanged(nameof(SelectedCameraMap));
            }
        }

        public string PelrarixHostAddress
        {
            get { return _pelrarixHostAddress; }
            set { Set(ref _pelrarixHostAddress, value); }
        }

        public PelrarixServerModel PelrarixServer
        {
            get { return _pelrarixServer; }
            set { Set(ref _pelrarixServer, value); }
        }

        public string Version
        {
            get { return _version; }
            set { Set(ref _version, value); }
        }

        public string VxHostAddress
        {
            get { return _vxHostAddress; }
            set { Set(ref _vxHostAddress, value); }
        }

        public string VxLoginStatus
        {
            get { return _vxLoginStatus; }
            set { Set(ref _vxLoginStatus, value); }
        }

        public VxInfo VxSettings
        {
            get { return _vxSettings; }
            set { Set(ref _vxSettings, value); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Appends key/value pairs to newEvent.Properties. A data_source_id pair comes first when a
        /// mapped data source id exists, then one pair per entry in properties, in that entry's
        /// order. Types with no case add nothing, and a repeated type adds its pair again.
        /// </summary>
        private void AddEventProperties(VxNewEvent newEvent, PlateModel plate, string dataSourceUuid, ObservableCollection<EventPropertyTypes> properties)
        {
            if (!string.IsNullOrEmpty(dataSourceUuid))
            {
                newEvent.Properties.Add(new KeyValuePair<string, string>("data_source_id", dataSourceUuid));
            }

            foreach (var enabled in properties)
            {
                switch (enabled)
                {
                    case EventPropertyTypes.PlateNumber:
                        newEvent.Properties.Add(new KeyValuePair<string, string>("Plate_Number", plate.PlateNumber));
                        break;
                    case EventPropertyTypes.PlateCharacterCount:
                        // The count is the length of the plate string, so "AB1234" gives "6".
                        // PlateNumber must be non-null here.
                        newEvent.Properties.Add(new KeyValuePair<string, string>("Plate_Character_Count", plate.PlateNumber.Length.ToString()));
                        break;
                    case EventPropertyTypes.PlateCountry:
                        newEvent.Properties.Add(new KeyValuePair<string, string>("Plate_Country", plate.Country));
                        break;
                    case EventPropertyTypes.VehicleMaker:
                        newEvent.Properties.Add(new KeyValuePair<string, string>("Vehicle_Maker", plate.VehicleMaker));
                        break;
                    case EventPropertyTypes.VehicleModel:
                        newEvent.Properties.Add(new KeyValuePair<string, string>("Vehicle_Model", plate.VehicleModel));
                        break;
                    case EventPropertyTypes.VehicleColor:
                        newEvent.Properties.Add(new KeyValuePair<string, string>("Vehicle_Color", plate.VehicleColor));
                        break;
                    case EventPropertyTypes.VehicleSpeed:
                        // Speed, average digit height and OCR time are formatted with the
                        // invariant culture, so 52.5 is sent as "52.5" even on a system whose
                        // locale uses a decimal comma. The other numbers use their default
                        // ToString.
                        newEvent.Properties.Add(new KeyValuePair<string, string>("Vehicle_Speed", plate.Speed.ToString(CultureInfo.InvariantCulture)));
                        break;
                    case EventPropertyTypes.Direction:
                        newEvent.Properties.Add(new KeyValuePair<string, string>("Direction", plate.Direction.ToString()));
                        break;
                    case EventPropertyTypes.Confidence:
                        newEvent.Properties.Add(new KeyValuePair<string, string>("Confidence", plate.Confidence.ToString()));
                        break;
                    case EventPropertyTypes.TakenOn:
                        newEvent.Properties.Add(new KeyValuePair<string, string>("Taken_On", plate.TakenOn));
                        break;
                    case EventPropertyTypes.MultiplateRate:
                        newEvent.Properties.Add(new KeyValuePair<string, string>("Multiplate_Rate", plate.MultiplateRate.ToString()));
                        break;
                    case EventPropertyTypes.AverageDigitsHeight:
                        newEvent.Properties.Add(new KeyValuePair<string, string>("Average_Digits_Height", plate.AvgDigitsHeight.ToString(CultureInfo.InvariantCulture)));
                        break;
                    case EventPropertyTypes.Signaled:
                        newEvent.Properties.Add(new KeyValuePair<string, string>("Signaled", plate.Signaled.ToString()));
                        break;
                    case EventPropertyTypes.ProcessingTimeOCR:
                        newEvent.Properties.Add(new KeyValuePair<string, string>("Processing_Time_OCR", plate.ProcessingTimeOCR.ToString(CultureInfo.InvariantCulture)));
                        break;
                    case EventPropertyTypes.Id:
                        newEvent.Properties.Add(new KeyValuePair<string, string>("Id", plate.Id.ToString()));
                        break;
                    case EventPropertyTypes.VehicleClass:
                        newEvent.Properties.Add(new KeyValuePair<string, string>("Vehicle_Class", plate.VehicleClass));
                        break;
                    case EventPropertyTypes.Region:
                        newEvent.Properties.Add(new KeyValuePair<string, string>("Region", plate.Region));
                        break;
                }
            }
        }

        /// <summary>
        /// Also refreshes AddCameraMapToolTip as a side effect of each evaluation.
        /// </summary>
        private bool CanExecuteAddCameraMapCommand()
        {
            // The tooltip is reset on every evaluation and then explains the first missing
            // connection, with the Pelrarix server checked before the video system.
            AddCameraMapToolTip = Const.AddNewCameraMapText;

            if (!IsPelrarixConnected)
            {
                AddCameraMapToolTip = Const.UnableAddNewCameraMapPelrarixText;
            }
            else if (!IsVxConnected)
            {
                AddCameraMapToolTip = Const.UnableAddNewCameraMapVxText;
            }

            // Both servers must be connected. The connection handlers raise CanExecuteChanged so
            // this is evaluated again.
            return IsPelrarixConnected && IsVxConnected;
        }

        private bool CanExecuteDeleteCameraMapCommand()
        {
            return SelectedCameraMap != null;
        }

        /// <summary>
        /// The tooltip is blank when nothing is selected. Otherwise it names the first missing
        /// connection, checking Pelrarix before the video system, and keeps the default text when
        /// all three checks pass.
        /// </summary>
        private bool CanExecuteEditCameraMapCommand()
        {
            EditCameraMapToolTip = Const.EditCameraMapText;

            if (SelectedCameraMap == null)
            {
                EditCameraMapToolTip = String.Empty;
            }
            else if (!IsPelrarixConnected)
            {
                EditCameraMapToolTip = Const.UnableEditCameraMapPelrarixText;
            }
            else if (!IsVxConnected)
            {
                EditCameraMapToolTip = Const.UnableEditCameraMapVxText;
            }

            return SelectedCameraMap != null && IsPelrarixConnected && IsVxConnected;
        }

        /// <summary>
        /// Opens the camera map dialog with no existing map. On acceptance, one new CameraMapModel
        /// built from the dialog's map is added to both the store list and the bound list.
        /// </summary>
        private void ExecuteAddCameraMapCommand()
        {
            var viewModel = new AddOrEditCameraMapWindowViewModel(null);
            var dialogResult = DialogService.ShowModalDialog<AddOrEditCameraMapWindow>(viewModel, Application.Current.MainWindow);
            // Only a false dialog result returns early. The same check is used by every dialog
            // command here.
            if (dialogResult == false)
            {
                return;
            }
            var newCameraMap = new CameraMapModel(viewModel.CameraMap);

            // The store's list is fetched fresh, extended and written back whole, so other stored
            // maps are kept.
            var allCameraMaps = SettingsSvc.Instance.GetCameraMaps();
            allCameraMaps.CameraMaps.Add(newCameraMap);
            CameraMaps.Add(newCameraMap);
            // Saved after both lists are updated.
            SettingsSvc.Instance.SetCameraMaps(allCameraMaps);
        }

        /// <summary>
        /// Asks for confirmation, then removes the selected map from the store and from the bound
        /// list. Any exception is logged and shown in an error dialog, and steps already done are
        /// not undone.
        /// </summary>
        private void ExecuteDeleteCameraMapCommand()
        {
            try
            {
                var cancel = new DialogButtonDefaultCancel("Cancel");
                var delete = new DialogButtonModel("Delete");
                var confirmation = new ConfirmationDialogViewModel("Delete the selected Camera Map", "Are you sure you want to delete the selected Camera Map?",
                    new DialogButtonModel[] { cancel, delete });

                var dialogResult = WindowManager.ShowConfirmationDialog(confirmation);
                if (dialogResult == false)
                {
                    return;
                }

                var allCameraMaps = SettingsSvc.Instance.GetCameraMaps();
                // Matches by camera id, plate reader id and data source id, not by reference. If
                // no stored map matches, the store is written back unchanged while the bound list
                // still loses the entry.
                var mapToDelete = allCameraMaps.CameraMaps.FirstOrDefault(item => item.PelrarixCameraId == SelectedCameraMap.PelrarixCameraId
                                                                                  && item.PelrarixPlateReaderId == SelectedCameraMap.PelrarixPlateReaderId && item.VxDataSourceId == SelectedCameraMap.VxDataSourceId);
                if (mapToDelete != null)
                {
                    allCameraMaps.CameraMaps.Remove(mapToDelete);
                }
                CameraMaps.Remove(SelectedCameraMap);

                SettingsSvc.Instance.SetCameraMaps(allCameraMaps);

            }
            catch (Exception ex)
            {
                Log.Error("Failed to delete the camera map: " + ex.Message);
                var error = new ErrorDialogViewModel(PhoenixStrings.FailedDialogTitle, "Failed to delete the camera map", errorText: ex.Message,
                    dialogWidth: 300);
                WindowManager.ShowErrorDialog(error);
            }
        }

        /// <summary>
        /// Copies the five dialog fields onto the selected instance in place, so the bound list
        /// shows the change without replacing the item. The same modified instance is then handed
        /// to EditCameraMap.
        /// </summary>
        private void ExecuteEditCameraMapCommand()
        {
            var viewModel = new AddOrEditCameraMapWindowViewModel(SelectedCameraMap);
            var dialogResult = DialogService.ShowModalDialog<AddOrEditCameraMapWindow>(viewModel, Application.Current.MainWindow);
            if (dialogResult == false)
            {
                return;
            }

            SelectedCameraMap.PelrarixCameraId = viewModel.CameraMap.PelrarixCameraId;
            SelectedCameraMap.PelrarixPlateReaderId = viewModel.CameraMap.PelrarixPlateReaderId;
            SelectedCameraMap.PelrarixCameraDisplayName = viewModel.CameraMap.PelrarixCameraDisplayName;
            SelectedCameraMap.VxDataSourceId = viewModel.CameraMap.VxDataSourceId;
            SelectedCameraMap.VxDataSourceDisplayName = viewModel.CameraMap.VxDataSourceDisplayName;
            // Raised by hand because the property still refers to the same object.
            NotifyPropertyChanged(nameof(SelectedCameraMap));

            SettingsSvc.Instance.EditCameraMap(SelectedCameraMap);
        }

        /// <summary>
        /// Applies the event dialog's result to both the settings store and the selected AllEvents
        /// entry.
        /// </summary>
        private void ExecuteEditEventSettingsCommand()
        {
            // Also checked by the command's CanExecute, but a null here would otherwise fail on
            // SelectedEvent.Name below.
            if (SelectedEvent == null)
            {
                return;
            }

            var viewModel = new EditPelrarixEventWindowViewModel(SelectedEvent);
            var dialogResult = DialogService.ShowModalDialog<EditPelrarixEventWindow>(viewModel, Application.Current.MainWindow);
            if (dialogResult == false)
            {
                return;
            }

            // The displayed property list is rebuilt from the dialog for every branch that saves
            // properties.
            SelectedEvent.EventProperties.Clear();

            // Each branch saves the enable flag, then collects the keys of the properties ticked
            // in the dialog. It stores them and mirrors them into SelectedEvent, and sets
            // EventCount to their count as text, so three ticked properties give "3".
            if (SelectedEvent.Name == DalriMex.Const.AuthorizedPlateRead)
            {
                SettingsSvc.Instance.SetIsAuthorizedEventEnabled(viewModel.IsEnabled);
                var savedProperties = new List<EventPropertyTypes>();
                foreach (var property in viewModel.EventProperties.Where(prop => prop.IsEnabled))
                {
                    savedProperties.Add(property.Key);
                    SelectedEvent.EventProperties.Add(property.Key);
                }
                SelectedEvent.EventCount = SelectedEvent.EventProperties.Count.ToString();
                SettingsSvc.Instance.SetAuthorizedEventProperties(savedProperties);
            }
            else if (SelectedEvent.Name == DalriMex.Const.NotAuthorizedPlateRead)
            {
                SettingsSvc.Instance.SetIsNotAuthorizedEventEnabled(viewModel.IsEnabled);
                var savedProperties = new List<EventPropertyTypes>();
                foreach (var property in viewModel.EventProperties.Where(prop => prop.IsEnabled))
                {
                    savedProperties.Add(property.Key);
                    SelectedEvent.EventProperties.Add(property.Key);
                }
                SelectedEvent.EventCount = SelectedEvent.EventProperties.Count.ToString();
                SettingsSvc.Instance.SetNotAuthorizedEventProperties(savedProperties);
            }
            else if (SelectedEvent.Name == DalriMex.Const.BlacklistAlarm)
            {
                SettingsSvc.Instance.SetIsBlacklistAlarmEventEnabled(viewModel.IsEnabled);
                var savedProperties = new List<EventPropertyTypes>();
                foreach (var property in viewModel.EventProperties.Where(prop => prop.IsEnabled))
                {
                    savedProperties.Add(property.Key);
                    SelectedEvent.EventProperties.Add(property.Key);
                }
                SelectedEvent.EventCount = SelectedEvent.EventProperties.Count.ToString();
                SettingsSvc.Instance.SetBlacklistAlarmEventProperties(savedProperties);
            }
            else if (SelectedEvent.Name == DalriMex.Const.KamikazeAlarm)
            {
                SettingsSvc.Instance.SetIsKamikazeAlarmEventEnabled(viewModel.IsEnabled);
                var savedProperties = new List<EventPropertyTypes>();
                foreach (var property in viewModel.EventProperties.Where(prop => prop.IsEnabled))
                {
                    savedProperties.Add(property.Key);
                    SelectedEvent.EventProperties.Add(property.Key);
                }
                SelectedEvent.EventCount = SelectedEvent.EventProperties.Count.ToString();
                SettingsSvc.Instance.SetKamikazeAlarmEventProperties(savedProperties);
            }
            else if (SelectedEvent.Name == DalriMex.Const.SpeedAlarm)
            {
                SettingsSvc.Instance.SetIsSpeedAlarmEventEnabled(viewModel.IsEnabled);
                var savedProperties = new List<EventPropertyTypes>();
                foreach (var property in viewModel.EventProperties.Where(prop => prop.IsEnabled))
                {
                    savedProperties.Add(property.Key);
                    SelectedEvent.EventProperties.Add(property.Key);
                }
                SelectedEvent.EventCount = SelectedEvent.EventProperties.Count.ToString();
                SettingsSvc.Instance.SetSpeedAlarmEventProperties(savedProperties);
            }
            else if (SelectedEvent.Name == DalriMex.Const.ProwlingAlarm)
            {
                SettingsSvc.Instance.SetIsProwlingAlarmEventEnabled(viewModel.IsEnabled);
                var savedProperties = new List<EventPropertyTypes>();
                foreach (var property in viewModel.EventProperties.Where(prop => prop.IsEnabled))
                {
                    savedProperties.Add(property.Key);
                    SelectedEvent.EventProperties.Add(property.Key);
                }
                SelectedEvent.EventCount = SelectedEvent.EventProperties.Count.ToString();
                SettingsSvc.Instance.SetProwlingAlarmEventProperties(savedProperties);
            }
            else if (SelectedEvent.Name == DalriMex.Const.TimeInZoneAlarm)
            {
                SettingsSvc.Instance.SetIsTimeInZoneAlarmEventEnabled(viewModel.IsEnabled);
                var savedProperties = new List<EventPropertyTypes>();
                foreach (var property in viewModel.EventProperties.Where(prop => prop.IsEnabled))
                {
                    savedProperties.Add(property.Key);
                    SelectedEvent.EventProperties.Add(property.Key);
                }
                SelectedEvent.EventCount = SelectedEvent.EventProperties.Count.ToString();
                SettingsSvc.Instance.SetTimeInZoneAlarmEventProperties(savedProperties);
            }
            else if (SelectedEvent.Name == DalriMex.Const.AdrAlarm)
            {
                SettingsSvc.Instance.SetIsAdrAlarmEventEnabled(viewModel.IsEnabled);
                var savedProperties = new List<EventPropertyTypes>();
                foreach (var property in viewModel.EventProperties.Where(prop => prop.IsEnabled))
                {
                    savedProperties.Add(property.Key);
                    SelectedEvent.EventProperties.Add(property.Key);
                }
                SelectedEvent.EventCount = SelectedEvent.EventProperties.Count.ToString();
                SettingsSvc.Instance.SetAdrAlarmEventProperties(savedProperties);
            }
            else if (SelectedEvent.Name == DalriMex.Const.CapacityAlarm)
            {
                // The capacity alarm and the connection events branches store only the enabled
                // flag.
                SettingsSvc.Instance.SetIsCapacityAlarmEventEnabled(viewModel.IsEnabled);
            }
            else if (SelectedEvent.Name == DalriMex.Const.PlateDetected)
            {
                SettingsSvc.Instance.SetIsPlateDetectedEventEnabled(viewModel.IsEnabled);
                var savedProperties = new List<EventPropertyTypes>();
                foreach (var property in viewModel.EventProperties.Where(prop => prop.IsEnabled))
                {
                    savedProperties.Add(property.Key);
                    SelectedEvent.EventProperties.Add(property.Key);
                }
                SelectedEvent.EventCount = SelectedEvent.EventProperties.Count.ToString();
                SettingsSvc.Instance.SetPlateDetectedEventProperties(savedProperties);
            }
            else if (SelectedEvent.Name == DalriMex.Const.ConnectionLossRestored)
            {
                SettingsSvc.Instance.SetIsConnectionEventsEnabled(viewModel.IsEnabled);
            }
            // Runs after every branch, including a name that matches none of them, so the row
            // always shows the dialog's enabled state.
            SelectedEvent.IsEnabled = viewModel.IsEnabled;
        }

        /// <summary>
        /// Saves the new middleware port and reads it back from the store so the display shows what
        /// was stored. It then reopens the communication channel on that port.
        /// </summary>
        private async void ExecuteEditMiddlewareSettingsCommand()
        {
            var viewModel = new EditMiddlewareSettingsWindowViewModel();
            var dialogResult = DialogService.ShowModalDialog<EditMiddlewareSettingsWindow>(viewModel, Application.Current.MainWindow);
            if (dialogResult == false)
            {
                return;
            }
            SettingsSvc.Instance.SetClientPort(viewModel.MiddlewarePort);
            ClientPort = SettingsSvc.Instance.GetClientPort();
            await SyreVik.Utils.ConnectionManager.OpenChannel();
        }

        /// <summary>
        /// Reconnects to the Pelrarix server only when the address or API key actually changed.
        /// Accepting the dialog with identical values does nothing.
        /// </summary>
        private async void ExecuteEditServerCommand()
        {
            var viewModel = new EditPelrarixServerWindowViewModel(PelrarixServer);
            var dialogResult = DialogService.ShowModalDialog<EditPelrarixServerWindow>(viewModel, Application.Current.MainWindow);
            if (dialogResult == false)
            {
                return;
            }
            if (PelrarixServer.Address == viewModel.Address && PelrarixServer.ApiKey == viewModel.ApiKey)
            {
                return;
            }

            PelrarixServer.Address = viewModel.Address;
            PelrarixServer.ApiKey = viewModel.ApiKey;
            // Reset before reconnecting so that the next successful connection counts as a first
            // connection and does not inject a connection restored event.
            HasPelrarixConnected = false;
            // The old connection is dropped before the new settings are saved and the reconnect
            // loop starts with the updated model.
            PelrarixApiMgr.Disconnect(PelrarixServer);

            SettingsSvc.Instance.SetPelrarixServer(PelrarixServer);

            PelrarixHostAddress = string.IsNullOrEmpty(PelrarixServer.Address) ? "None" : PelrarixServer.Address;

            // Awaited last, after the label update, so the screen already shows the new address
            // while the reconnect loop runs.
            await PelrarixApiMgr.ConnectForever(PelrarixServer);
        }

        /// <summary>
        /// Stores the dialog's system info and reloads it, so VxSettings and the host label reflect
        /// the stored values. It then starts a new video system connection.
        /// </summary>
        private async void ExecuteEditVxSystemCommand()
        {
            var viewModel = new EditVxSystemWindowViewModel(VxSettings);
            var dialogResult = DialogService.ShowModalDialog<EditVxSystemWindow>(viewModel, Application.Current.MainWindow);
            if (dialogResult == false)
            {
                return;
            }
            SettingsSvc.Instance.SetVxSettings(viewModel.SystemInfo);
            VxSettings = SettingsSvc.Instance.GetVxSettings();
            VxHostAddress = string.IsNullOrEmpty(VxSettings.Host) ? "None" : $"{VxSettings.Host}:{VxSettings.Port}";
            await SyreVik.Utils.ConnectionManager.ConnectVx();
        }

        /// <summary>
        /// Sends a capacity alarm once per crossing. With a zone maximum of 100, counts 101, 105,
        /// 90, 102 inject alarms at 101 and 102 only. A count equal to the maximum is not over.
        /// </summary>
        private async void PelrarixApiAforoChanged(object sender, AforoModel aforo)
        {
            if (aforo == null)
            {
                return;
            }

            // A zone seen for the first time starts as not over, so its first report above the
            // maximum raises an alarm.
            if (!_capacityCounts.ContainsKey(aforo.Id))
            {
                _capacityCounts.Add(aforo.Id, false);
            }

            if (SettingsSvc.Instance.GetIsCapacityAlarmEventEnabled() 
                && aforo.Count > aforo.MaxCount && !_capacityCounts[aforo.Id])
            {
                // The zone name is the fallback source device. It is replaced by the data source
                // of each camera map whose Pelrarix camera is one of the zone's entrance cameras,
                // and the last match in the stored list wins.
                var datasourceId = aforo.Name;
                foreach (var cameraMap in SettingsSvc.Instance.GetCameraMaps().CameraMaps)
                {
                    if (aforo.EntranceCameraIds.Contains(cameraMap.PelrarixCameraId))
                    {
                        datasourceId = cameraMap.VxDataSourceId;
                    }
                }

                var vxEvent = new VxNewEvent
                {
                    GeneratorDeviceId = DalriMex.Const.PelrarixGeneratorDeviceId,
                    Time = DateTime.UtcNow,
                    SourceDeviceId = datasourceId,
                    SituationType = "external/pelrarix/capacity_alarm"
                };

                Log.Debug($"New capacity alarm read: {aforo.Name} - {aforo.Count} / {aforo.MaxCount}");
                // Count and maximum are sent as plain integer text.
                vxEvent.Properties.Add(new KeyValuePair<string, string>("Count", aforo.Count.ToString()));
                vxEvent.Properties.Add(new KeyValuePair<string, string>("Max_Capacity", aforo.MaxCount.ToString()));

                await VxService.InjectEvent(vxEvent);
            }

            // Updated on every report, even when the alarm is disabled. Enabling the alarm while a
            // zone is already over therefore waits for the next crossing.
            _capacityCounts[aforo.Id] = aforo.Count > aforo.MaxCount;
        }

        /// <summary>
        /// Handles only ADR alerts here. Other alert types and a null plate lookup are dropped.
        /// </summary>
        private async void PelrarixApiAlertReceived(object sender, AlertModel alert)
        {
            if (alert == null)
            {
                return;
            }

            if (alert.Type == AlertModel.AlarmType.ADR)
            {
                // The alert carries only a plate id, so the full plate is fetched.
                var plate = await PelrarixApiMgr.GetPlateById(alert.PlateId);
                if (plate != null)
                {
                    // Marking the plate and reusing the plate-read path gives ADR alerts the same
                    // device lookup and properties as other reads. A plate that also carries an
                    // earlier alarm in that priority chain is reported as that alarm instead.
                    plate.AdrAlarm = true;
                    PelrarixApiPlateRead(sender, plate);
                }
            }
        }

        /// <summary>
        /// Handles every Pelrarix connection report. It may inject a connection lost or restored
        /// event, updates the connection flags and command states, refreshes camera display names
        /// while connected, and restarts the reconnect loop when disconnected.
        /// </summary>
        public async void PelrarixApiConnectionChanged(object sender, PelrarixServerModel server)
        {
            // The camera map list is read from the store before any awaits in this handler.
            var cameraMaps = SettingsSvc.Instance.GetCameraMaps();

            if (SettingsSvc.Instance.GetIsConnectionEventsEnabled())
            {
                // Connection events compare the new server state with IsPelrarixConnected, which
                // still holds the previous state. That is why IsPelrarixConnected is updated only
                // after this block.
                if (IsPelrarixConnected && !server.IsConnected)
                {
                    var vxEvent = new VxNewEvent
                    {
                        GeneratorDeviceId = DalriMex.Const.PelrarixGeneratorDeviceId,
                        Time = DateTime.UtcNow,
                        SourceDeviceId = server.Address,
                        SituationType = "external/pelrarix/connection_lost"
                    };

                    Log.Debug("Sending connection lost event to Vx system: " + server.Address);

                    await VxService.InjectEvent(vxEvent);
                }
                else if (!IsPelrarixConnected && server.IsConnected && HasPelrarixConnected)
                {
                    var vxEvent = new VxNewEvent
                    {
                        GeneratorDeviceId = DalriMex.Const.PelrarixGeneratorDeviceId,
                        Time = DateTime.UtcNow,
                        SourceDeviceId = server.Address,
                        SituationType = "external/pelrarix/connection_restored"
                    };

                    Log.Debug("Sending connection restored event to Vx system: " + server.Address);

                    await VxService.InjectEvent(vxEvent);
                }


            }
            // Set only once per server configuration. ExecuteEditServerCommand is the only place
            // shown that clears it.
            if (!HasPelrarixConnected && server.IsConnected)
            {
                HasPelrarixConnected = true;
            }
            IsPelrarixConnected = server.IsConnected;

            // Invoke waits until the UI thread runs this at idle priority, so the camera map
            // commands are re-queried with the new flag.
            Application.Current.Dispatcher.Invoke(DispatcherPriority.ApplicationIdle, new Action(() =>
            {
                AddCameraMapCommand.RaiseCanExecuteChanged();
                EditCameraMapCommand.RaiseCanExecuteChanged();
            }));

            // Refreshes Pelrarix camera names in both the stored and the bound lists. A camera is
            // matched on both id and plate reader id, and camera 4 named "Gate" is shown as "4 -
            // Gate". Maps with no matching camera keep their old name.
            if (IsPelrarixConnected && cameraMaps.CameraMaps.Count > 0)
            {
                var allCams = PelrarixApiMgr.GetCameras().Result;
                foreach (var cameraMap in cameraMaps.CameraMaps)
                {
                    var cam = allCams.FirstOrDefault(camera => camera.Id == cameraMap.PelrarixCameraId
                                                               && camera.PlateReaderId == cameraMap.PelrarixPlateReaderId);

                    if (cam != null)
                    {
                        cameraMap.PelrarixCameraDisplayName = $"{cam.Id} - {cam.Name}";
                    }
                }
                foreach (var cameraMap in CameraMaps)
                {
                    var cam = allCams.FirstOrDefault(camera => camera.Id == cameraMap.PelrarixCameraId
                                                               && camera.PlateReaderId == cameraMap.PelrarixPlateReaderId);

                    if (cam != null)
                    {
                        cameraMap.PelrarixCameraDisplayName = $"{cam.Id} - {cam.Name}";
                    }
                }
            }

            // A disconnect report restarts the reconnect loop with the server model from the
            // event.
            if (!server.IsConnected)
            {
                await PelrarixApiMgr.ConnectForever(server);
            }
        }

        /// <summary>
        /// For each plate read, can inject a plate detected event and at most one situation event,
        /// both using the same source device.
        /// </summary>
        private async void PelrarixApiPlateRead(object sender, PlateModel plate)
        {
            if (plate == null)
            {
                return;
            }

            // The source device defaults to the plate's camera name, or to the generator id when
            // that name is empty.
            var deviceUuid = string.IsNullOrEmpty(plate.CameraName) ? DalriMex.Const.PelrarixGeneratorDeviceId : plate.CameraName;
            string datasourceUuid = string.Empty;
            // Looks up the camera map by Pelrarix camera id only, taking the first match. A mapped
            // data source replaces the device with its host device uuid when the video system
            // returns one.
            var cameraMap = SettingsSvc.Instance.GetCameraMaps().CameraMaps.FirstOrDefault(map => map.PelrarixCameraId == plate.CameraId);

            if (cameraMap != null)
            {
                datasourceUuid = cameraMap.VxDataSourceId;
                var result = await VxService.GetHostDeviceUuid(datasourceUuid);
                if (!string.IsNullOrEmpty(result))
                {
                    deviceUuid = result;
                }
            }

            // Only the first rule whose plate flag is set and whose event is enabled chooses the
            // situation. A speed alarm on a plate with OK status gives only speed_alarm when that
            // event is enabled, and falls through to authorized_plate_read when it is disabled.
            var sitType = string.Empty;
            var properties = new ObservableCollection<EventPropertyTypes>();
            if (plate.BlacklistAlarm && SettingsSvc.Instance.GetIsBlacklistAlarmEventEnabled())
            {
                sitType = "external/pelrarix/blacklist_alarm";
                properties.AddRange(SettingsSvc.Instance.GetBlacklistAlarmEventProperties());
            }
            else if (plate.KamikazeAlarm && SettingsSvc.Instance.GetIsKamikazeAlarmEventEnabled())
            {
                sitType = "external/pelrarix/kamikaze_alarm";
                properties.AddRange(SettingsSvc.Instance.GetKamikazeAlarmEventProperties());
            }
            else if (plate.SpeedAlarm && SettingsSvc.Instance.GetIsSpeedAlarmEventEnabled())
            {
                sitType = "external/pelrarix/speed_alarm";
                properties.AddRange(SettingsSvc.Instance.GetSpeedAlarmEventProperties());
            }
            else if (plate.ProwlingAlarm && SettingsSvc.Instance.GetIsProwlingAlarmEventEnabled())
            {
                sitType = "external/pelrarix/prowling_alarm";
                properties.AddRange(SettingsSvc.Instance.GetProwlingAlarmEventProperties());
            }
            else if (plate.TimeInZoneAlarm && SettingsSvc.Instance.GetIsTimeInZoneAlarmEventEnabled())
            {
                sitType = "external/pelrarix/time_in_zone_alarm";
                properties.AddRange(SettingsSvc.Instance.GetTimeInZoneAlarmEventProperties());
            }
            else if (plate.AdrAlarm && SettingsSvc.Instance.GetIsAdrAlarmEventEnabled())
            {
                sitType = "external/pelrarix/adr_alarm";
                properties.AddRange(SettingsSvc.Instance.GetAdrAlarmEventProperties());
            }
            else if (plate.Status == PlateModel.StatusTypes.OK && SettingsSvc.Instance.GetIsAuthorizedEventEnabled())
            {
                sitType = "external/pelrarix/authorized_plate_read";
                properties.AddRange(SettingsSvc.Instance.GetAuthorizedEventProperties());
            }
            else if (plate.Status == PlateModel.StatusTypes.NoAuth && SettingsSvc.Instance.GetIsNotAuthorizedEventEnabled())
            {
                sitType = "external/pelrarix/not_authorized_plate_read";
                properties.AddRange(SettingsSvc.Instance.GetNotAuthorizedEventProperties());
            }

            // Independent of the situation chosen above. It is sent first, with its own property
            // list, and is sent even when no situation applies.
            if (SettingsSvc.Instance.GetIsPlateDetectedEventEnabled())
            {
                var detectionEvent = new VxNewEvent
                {
                    GeneratorDeviceId = DalriMex.Const.PelrarixGeneratorDeviceId,
                    Time = DateTime.UtcNow,
                    SourceDeviceId = deviceUuid,
                    SituationType = "external/pelrarix/plate_detected"
                };
                var detectProperties = new ObservableCollection<EventPropertyTypes>();
                detectProperties.AddRange(SettingsSvc.Instance.GetPlateDetectedEventProperties());
                AddEventProperties(detectionEvent, plate, datasourceUuid, detectProperties);

                await VxService.InjectEvent(detectionEvent);
            }

            // Logged for every read. An empty situation appears as a blank field in the log line.
            Log.Debug("New plate read for VX: " + plate.PlateNumber + " - " + sitType + " - " + deviceUuid);

            // No enabled rule matched, so only the plate detected event, if enabled, was sent.
            if (string.IsNullOrEmpty(sitType))
            {
                return;
            }

            var vxEvent = new VxNewEvent
            {
                GeneratorDeviceId = DalriMex.Const.PelrarixGeneratorDeviceId,
                Time = DateTime.UtcNow,
                SourceDeviceId = string.IsNullOrEmpty(deviceUuid) ? DalriMex.Const.PelrarixGeneratorDeviceId : deviceUuid,
                SituationType = sitType
            };

            // The situation event gets the property list stored for the chosen situation, plus the
            // data source id when the camera is mapped.
            AddEventProperties(vxEvent, plate, datasourceUuid, properties);

            await VxService.InjectEvent(vxEvent);
        }

        /// <summary>
        /// Rebuilds the license flags, status text and connection label from scratch on every
        /// report, so a message from an earlier login does not remain once a new report arrives.
        /// </summary>
        private void VxServiceOnConnectionChanged(object sender, bool isConnected)
        {
            IsGracePeriodActive = false;
            IsLicenseExpired = false;
            VxLoginStatus = string.Empty;
            IsVxConnected = isConnected;
            ConnectionStatus = isConnected ? "Connected" : "Disconnected";
            // The login result is read from the service, not from the event, so it is whatever the
            // service holds when this runs.
            var result = VxService.LoginResult;
            if (result == Results.Value.Login_Ok)
            {
                // Not waited for: this runs on the login loop, which must not wait for the UI to idle.
                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(() =>
                {
                    AddCameraMapCommand.RaiseCanExecuteChanged();
                    EditCameraMapCommand.RaiseCanExecuteChanged();
                }));
                return;
            }
            // Both expiry results set IsLicenseExpired and differ only in the message.
            if (result == Results.Value.Login_LicenseExpired)
            {
                IsLicenseExpired = true;
                VxLoginStatus = "Failed to connect to VideoXpert system: License Expired";
            }
            else if (result == Results.Value.Login_GracePeriodExpired)
            {
                IsLicenseExpired = true;
                VxLoginStatus = "Failed to connect to VideoXpert system: License Grace Period Expired";
            }
            else if (result == Results.Value.Login_GracePeriodActivated)
            {
                IsGracePeriodActive = true;
                // The "u" format gives the expiry in sortable universal form ending in "Z".
                VxLoginStatus = $"License grace period active. Expires: {VxService.GraceLicenseExpirationTime:u}";
            }
            else
            {
                // GetName returns null for a value the enum does not define. In that case
                // VxLoginStatus stays empty.
                var errorMessage = Enum.GetName(typeof(Results.Value), result);
                if (errorMessage != null)
                {
                    // Spaces out the result name for display while keeping uppercase runs
                    // together. A name such as "NoHTTPAccess" would become "No HTTP Access". The
                    // \B stops a space from being added before the first letter.
                    VxLoginStatus = "Failed to connect to VideoXpert system: " + Regex.Replace(errorMessage, "(\\B[A-Z]+?(?=[A-Z][^A-Z])|\\B[A-Z]+?(?=[^A-Z]))", " $1");
                }
            }

            // Unlike the Login_Ok path, this waits for the UI thread to re-query the camera map
            // commands before returning.
            Application.Current.Dispatcher.Invoke(DispatcherPriority.ApplicationIdle, new Action(() =>
            {
                AddCameraMapCommand.RaiseCanExecuteChanged();
                EditCameraMapCommand.RaiseCanExecuteChanged();
            }));
        }

        /// <summary>
        /// Refreshes the data source display names in both the stored and the bound camera map
        /// lists from VxService.AllDataSources. A source numbered 12 named "Lobby" is shown as "12
        /// - Lobby", and maps whose data source is not found keep their old name.
        /// </summary>
        private void VxServiceOnDeviceListUpdated(object sender, EventArgs args)
        {
            foreach (var cameraMap in SettingsSvc.Instance.GetCameraMaps().CameraMaps)
            {
                var dataSource = VxService.AllDataSources.FirstOrDefault(ds => ds.Id == cameraMap.VxDataSourceId);
                if (dataSource != null)
                {
                    cameraMap.VxDataSourceDisplayName = $"{dataSource.Number} - {dataSource.Name}";
                }
            }
            foreach (var cameraMap in CameraMaps)
            {
                var dataSource = VxService.AllDataSources.FirstOrDefault(ds => ds.Id == cameraMap.VxDataSourceId);
                if (dataSource != null)
                {
                    cameraMap.VxDataSourceDisplayName = $"{dataSource.Number} - {dataSource.Name}";
                }
            }
        }

        #endregion
    }
}
