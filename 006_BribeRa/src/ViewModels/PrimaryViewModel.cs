/*
 * Drives the main screen: it holds the APU list loaded from settings and keeps settings and the
 * fiber defender connection queue in step with adds, deletes, discovery and edits. It also
 * forwards device alarms and connection changes to VideoXpert as injected events. Init loads
 * settings, logs in to VideoXpert, queues every APU and starts the queue. When an APU connects, it
 * leaves the queue, its child alarm inputs are subscribed and its settings entry is refreshed.
 * When it drops, the children are unsubscribed and it is queued again. Events are skipped while
 * the VideoXpert state is unknown, false or loading, and ExitingMessage stops the queue and
 * disconnects all devices.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using DalriMex.Extensions;
using BribeRa.Messages;
using BribeRa.Models;
using BribeRa.Services.FiberDefender;
using BribeRa.Services.Settings;
using DalriMex.Services.VxApi;
using DalriMex.Services.VxApi.Types;
using BribeRa.Utils.Logging;
using FSI.DeviceSDK;
using FSI.DeviceSDK.FiberDefenderDevice;
using FSI.DeviceSDK.Input;
using GalaSoft.MvvmLight.Messaging;
using Dranetia.Phoenix.Common.Components;
using Dranetia.Phoenix.Common.Extensions;
using Prism.Commands;
using Prism.Regions;

namespace BribeRa.ViewModels
{
    internal class PrimaryViewModel : BaseViewModel
    {
        private readonly IFiberDefenderSvc _fiberDefenderSvc;
        private readonly ISettingsSvc _settingsSvc;
        private readonly IVxApiSvc _vxApiSvc;
        private ObservableCollection<ApuModel> _apuList = new ObservableCollection<ApuModel>();
        private SettingsModel _appSettings;
        /// <summary>
        /// Null means the VideoXpert state is not known yet: it is set at the start of ConnectToVx
        /// and stays null when the connection details are invalid. The event handlers treat null
        /// the same as false.
        /// </summary>
        private bool? _isVxValid;
        private bool _isLoading;
        private ObservableCollection<ApuModel> _selectedApus = new ObservableCollection<ApuModel>();

        public PrimaryViewModel(IFiberDefenderSvc fiberDefenderSvc, ISettingsSvc settingsSvc, IVxApiSvc vxApiSvc)
        {
            _fiberDefenderSvc = fiberDefenderSvc;
            _settingsSvc = settingsSvc;
            _vxApiSvc = vxApiSvc;
            Messenger.Default.Register<ExitingMessage>(this, CleanUp);

            AddApuCommand = new DelegateCommand(ExecuteAddApuCommand);
            // Delete needs at least one selected APU, and Edit needs exactly one.
            DeleteApuCommand = new DelegateCommand(ExecuteDeleteApuCommand, () => SelectedApus.Count > 0);
            DiscoverApusCommand = new DelegateCommand(ExecuteDiscoverApusCommand);
            EditApuCommand = new DelegateCommand(ExecuteEditApuCommand, () => SelectedApus.Count == 1);
            SaveCommand = new DelegateCommand<IHaveMaskedText>(ExecuteSaveCommand, _ => !IsLoading);

            SelectedApus.CollectionChanged += (_, __) => { RaiseCanExecuteChanged(); };
            ApuList.CollectionChanged += (_, __) => { RaisePropertyChanged(nameof(HasApus)); };
            // Keeps IsVxValid in step with later connection changes reported by the service.
            _vxApiSvc.ConnectionChanged += (sender, isConnected) => { IsVxValid = isConnected; };
            _fiberDefenderSvc.AlarmEvent += OnAlarmEvent;
            _fiberDefenderSvc.ApuConnectionEvent += OnApuConnectionEvent;

            // Initialize
            Init().RunAsync();
        }

        public bool HasApus => ApuList.Count > 0;

        public ObservableCollection<ApuModel> ApuList
        {
            get => _apuList;
            // Replacing the collection changes its count, so HasApus is raised as well.
            set => SetProperty(ref _apuList, value, nameof(HasApus));
        }

        public ObservableCollection<ApuModel> SelectedApus
        {
            get => _selectedApus;
            set => SetProperty(ref _selectedApus, value);
        }

        public virtual bool IsLoading
        {
            get => _isLoading;
            // Save stays disabled while a VideoXpert connection attempt is running.
            set => SetProperty(ref _isLoading, value, RaiseCanExecuteChanged);
        }

        public SettingsModel AppSettings
        {
            get => _appSettings;
            set => SetProperty(ref _appSettings, value);
        }

        public bool? IsVxValid
        {
            get => _isVxValid;
            set => SetProperty(ref _isVxValid, value);
        }

        public DelegateCommand AddApuCommand { get; }
        public DelegateCommand DeleteApuCommand { get; }
        public DelegateCommand DiscoverApusCommand { get; }
        public DelegateCommand EditApuCommand { get; }
        public DelegateCommand<IHaveMaskedText> SaveCommand { get; }

        private void CleanUp(ExitingMessage message)
        {
            _fiberDefenderSvc.StopQueue();
            foreach (var apu in ApuList)
            {
                apu.Apu?.NetDisconnect();
            }
        }

        /// <summary>
        /// Walks the child devices recursively and adds or removes OnAlarmEvent on each alarm
        /// input. A child whose description contains "hyperzone" in any letter case is skipped, but
        /// its own children are still visited. Callers guard this with AreChildrenSubscribed, so
        /// the handler is not attached twice.
        /// </summary>
        private void ConfigureChildren(ICompositeDevice device, bool doSubscribe)
        {
            if (device.ChildDevices == null) return;

            foreach (var child in device.ChildDevices)
            {
                if (child is IAlarmInputDevice alarmInput && !child.Description.ToLower().Contains("hyperzone"))
                {
                    if (doSubscribe) alarmInput.AlarmEvent += OnAlarmEvent;
                    else alarmInput.AlarmEvent -= OnAlarmEvent;
                }

                if (child is ICompositeDevice childComposite)
                {
                    ConfigureChildren(childComposite, doSubscribe);
                }
            }
        }

        /// <summary>
        ///     Connect to VxApi
        /// </summary>
        private async Task ConnectToVx()
        {
            // Null while the attempt runs; this clears the result of any earlier attempt.
            IsVxValid = null;

            var vxTask = Task.Run(async () =>
            {
                // Logging out first makes the new settings take effect on a running session.
                await _vxApiSvc.Logout();
                var vxInfo = new VxInfo
                {
                    Host = AppSettings.VideoXpertHost,
                    Port = AppSettings.VideoXpertPort,
                    Username = AppSettings.VideoXpertUser,
                    Password = AppSettings.VideoXpertPassword,
                    UseSsl = AppSettings.VideoXpertUseSsl
                };

                // With incomplete details, IsVxValid stays null and events keep being skipped.
                if (!vxInfo.IsValid) return;
                await _vxApiSvc.LoginForever(vxInfo);
                // Polls IsLoggedIn for up to 10 seconds; a timeout gives false.
                var isVxValid = await DalriMex.Extensions.TaskExtensions.WaitForTruth(() => _vxApiSvc.IsLoggedIn, TimeSpan.FromSeconds(10));
                IsVxValid = isVxValid;
            });

            // Set after the task is started; the alarm and connection handlers ignore events while
            // this is true.
            IsLoading = true;
            try
            {
                await Task.WhenAll(vxTask);
            }
            catch (Exception ex)
            {
                Log.Debug($"VideoXpert connection failed: {ex.Message}");
                IsVxValid = false;
            }
            finally
            {
                IsLoading = false;
            }
        }

        private async void ExecuteAddApuCommand()
        {
            var vm = new AddApuViewModel(_fiberDefenderSvc, _settingsSvc);
            var view = new Views.AddApuWindow(vm) { Owner = MainWindow.Instance };
            view.ShowDialog();
            // A null result, such as the window being closed by other means, is treated like
            // Cancel.
            if (view.DialogResult != true) return;

            if (vm.ApuDevice != null)
            {
                // The same model goes into the UI list and into settings; it is saved and then
                // queued for connection.
                ApuList.Add(vm.ApuDevice);
                AppSettings.ApuList.Add(vm.ApuDevice);
                await _settingsSvc.SaveSettings(AppSettings);
                _fiberDefenderSvc.AddApuToQueue(vm.ApuDevice);
            }
        }

        private async void ExecuteDeleteApuCommand()
        {
            if (SelectedApus.Count == 0) return;

            var view = new Views.DeleteConfirmationWindow(SelectedApus.Count) { Owner = MainWindow.Instance };
            view.ShowDialog();
            if (view.DialogResult != true) return;

            // Copied so that the loop works on a fixed snapshot even if SelectedApus changes while
            // items are removed.
            var devices = SelectedApus.ToArray();
            for (var i = 0; i < devices.Length; i++)
            {
                var device = devices[i];

                //Remove from the app settings
                var settingDevice = AppSettings.ApuList.FirstOrDefault(dev => dev.IpAddress == device.IpAddress);
                if (settingDevice != null) AppSettings.ApuList.Remove(settingDevice);

                //Remove from the apus to be queried
                var apu = ApuList.FirstOrDefault(dev => dev.IpAddress == device.IpAddress);
                if (apu != null)
                {
                    // Taken out of the queue before the disconnect, so the queue stops working on
                    // this device.
                    _fiberDefenderSvc.RemoveApuFromQueue(apu);
                    apu.Apu?.NetDisconnect();
                    ApuList.Remove(apu);
                }
            }

            // Settings are saved once, after all removals.
            await _settingsSvc.SaveSettings(AppSettings);
        }

        private void ExecuteDiscoverApusCommand()
        {
            RegionMgr.RequestNavigate("BodyRegion", "DiscoverApusView");
        }

        private void ExecuteEditApuCommand()
        {
            // The single selected model is passed on; the edit view comes back through
            // OnNavigatedTo with "apu_edited".
            var param = new NavigationParameters { { "selected_apu", SelectedApus[0] } };
            RegionMgr.RequestNavigate("BodyRegion", "EditApuView", param);
        }

        private async void ExecuteSaveCommand(IHaveMaskedText vxPasswordBox)
        {
            // The password comes from the masked box and not from a binding.
            AppSettings.VideoXpertPassword = vxPasswordBox.MaskedText;
            await _settingsSvc.SaveSettings(AppSettings);
            // Logs in again with the saved settings.
            await ConnectToVx();
        }

        private async Task Init()
        {
            AppSettings = await _settingsSvc.GetSettings();
            // ApuList and AppSettings.ApuList hold the same model objects, so changes to a list
            // item also reach settings.
            ApuList.AddRange(AppSettings.ApuList);

            // VideoXpert
            await ConnectToVx();

            //FiberDefender
            foreach (var apu in ApuList)
            {
                _fiberDefenderSvc.AddApuToQueue(apu);
            }

            await Task.Run(() => { _fiberDefenderSvc.StartQueue(); });
        }

        private async void OnAlarmEvent(object sender, AlarmEventArgs alarm)
        {
            if (alarm?.Device == null) return;

            Log.Debug($"Processing Alarm: {alarm.Device.Name} - {alarm.Type} - {alarm.Status}");

            // Alarms are dropped while VideoXpert is unknown, false or reconnecting.
            if (!IsVxValid.HasValue || !IsVxValid.Value || IsLoading)
            {
                Log.Debug("VideoXpert system is not valid, skipping event.");
                return;
            }

            var deviceName = alarm.Device.Name;
            // Takes the first APU whose Name appears inside the device name. An exact match is the
            // APU itself; otherwise the device is treated as one of its channels. For example, APU
            // "North" with device "North-1" looks for a channel named "North-1".
            var apu = ApuList.FirstOrDefault(a => deviceName.Contains(a.Name));

            if (apu != null)
            {
                if (apu.Name == deviceName)
                {
                    // On the APU itself, only tamper events can be filtered, through
                    // TamperEnabled.
                    if (alarm.Type == AlarmType.Tamper && !apu.TamperEnabled) return;
                }
                else
                {
                    var apuChannel = apu.Channels.Where(channel => channel.Name == deviceName);
                    foreach (var channel in apuChannel)
                    {
                        // On channels, alarms and faults can be filtered; tamper events pass
                        // through.
                        if (alarm.Type == AlarmType.Alarm && !channel.AlarmsEnabled) return;
                        if (alarm.Type == AlarmType.Fault && !channel.FaultsEnabled) return;
                    }
                }
            }
            else
            {
                Log.Debug("Unknown APU, skipping event.");
                return;
            }

            var situationType = string.Empty;
            // Fault and tamper map to on or off depending on Cleared. A tamper with Unknown status
            // is dropped, and every other type is sent as an intrusion.
            switch (alarm.Type)
            {
                case AlarmType.Fault:
                    situationType = alarm.Status == AlarmStatus.Cleared
                                        ? "external/fiber_sensys/fault_off"
                                        : "external/fiber_sensys/fault_on";
                    break;
                case AlarmType.Tamper:
                    if (alarm.Status == AlarmStatus.Unknown) return;
                    situationType = alarm.Status == AlarmStatus.Cleared
                                        ? "external/fiber_sensys/tamper_off"
                                        : "external/fiber_sensys/tamper_on";
                    break;
                default:
                    situationType = "external/fiber_sensys/intrusion";
                    break;
            }

            if (string.IsNullOrEmpty(situationType))
            {
                Log.Debug("Unable to determine situation type, skipping event.");
                return;
            }

            var vxEvent = new VxNewEvent
            {
                GeneratorDeviceId = alarm.Device.Name,
                Time = alarm.Time.ToUniversalTime(),
                SituationType = situationType
            };

            // First looks for a channel named like the device, then for one named by
            // ChildDeviceName; if neither exists, the APU's own identity describes the source.
            var nodeChannel = apu.Channels.FirstOrDefault(ch => ch.Name == deviceName);
            if (nodeChannel == null && !string.IsNullOrEmpty(alarm.ChildDeviceName))
            {
                nodeChannel = apu.Channels.FirstOrDefault(ch => ch.Name == alarm.ChildDeviceName);
            }

            if (nodeChannel != null)
            {
                vxEvent.SourceDeviceId = nodeChannel.DisplayName;
                vxEvent.Properties.Add(new KeyValuePair<string, string>("device_description", nodeChannel.Description));
                // The raw name is added only when it differs from the display name shown as the
                // source.
                if (nodeChannel.Name != nodeChannel.DisplayName)
                {
                    vxEvent.Properties.Add(new KeyValuePair<string, string>("channel_name", nodeChannel.Name));
                }
            }
            else
            {
                vxEvent.SourceDeviceId = apu.DisplayName;
                vxEvent.Properties.Add(new KeyValuePair<string, string>("device_description", apu.Description));
                if (apu.Name != apu.DisplayName)
                {
                    vxEvent.Properties.Add(new KeyValuePair<string, string>("apu_name", apu.Name));
                }
            }

            await _vxApiSvc.InjectEvent(vxEvent);
        }

        private async void OnApuConnectionEvent(object sender, IFiberDefenderAPUDevice apuDevice)
        {
            if (apuDevice == null) return;
            var isConnectedEvent = apuDevice.IsConnected;
            Log.Debug(
                $"Processing Connection {(isConnectedEvent ? "Established" : "Dropped")} Event: {apuDevice.IPAddress} - {apuDevice.Name}");

            // An address not in the list gets a new model that is updated but never added to
            // ApuList.
            var device = ApuList.FirstOrDefault(apu => apu.IpAddress == apuDevice.IPAddress.ToString()) ?? new ApuModel();
            device.Update(apuDevice);

            // On a drop, alarm inputs are unsubscribed and the APU is queued again for
            // reconnection.
            if (!isConnectedEvent)
            {
                if (device.AreChildrenSubscribed)
                {
                    device.AreChildrenSubscribed = false;
                    ConfigureChildren(device.Apu, false);
                }

                _fiberDefenderSvc.AddApuToQueue(device);
            }

            if (isConnectedEvent)
            {
                // Update settings
                var apu = AppSettings.ApuList.FirstOrDefault(dev => dev.IpAddress == device.IpAddress);
                if (apu != null)
                {
                    // Replaces the stored entry with the refreshed model, which moves it to the
                    // end of the settings list.
                    AppSettings.ApuList.Remove(apu);
                    AppSettings.ApuList.Add(device);
                    await _settingsSvc.SaveSettings(AppSettings);
                }

                // Connected APUs leave the queue.
                _fiberDefenderSvc.RemoveApuFromQueue(device);

                if (!device.AreChildrenSubscribed)
                {
                    device.AreChildrenSubscribed = true;
                    ConfigureChildren(device.Apu, true);
                }

                // Skip sending any events on this first update
                if (!device.HasConnected)
                {
                    device.HasConnected = true;
                    return;
                }
            }

            // If comm events not enabled, ignore
            if (!device.CommEventsEnabled || !IsVxValid.HasValue || !IsVxValid.Value || IsLoading)
            {
                return;
            }

            var vxEvent = new VxNewEvent
            {
                GeneratorDeviceId = apuDevice.Name,
                Time = DateTime.UtcNow,
                SourceDeviceId = device.DisplayName,
                SituationType = isConnectedEvent ? "external/fiber_sensys/connection_restored" : "external/fiber_sensys/connection_lost"
            };

            vxEvent.Properties.Add(new KeyValuePair<string, string>("device_description", device.Description));
            if (device.Name != device.DisplayName)
            {
                vxEvent.Properties.Add(new KeyValuePair<string, string>("apu_name", device.Name));
            }

            await _vxApiSvc.InjectEvent(vxEvent);
        }

        public override async void OnNavigatedTo(NavigationContext navigationContext)
        {
            // One of three parameters is handled: a single added APU, a list of discovered APUs,
            // or an edit.
            if (navigationContext.Parameters.Count > 0)
            {
                if (navigationContext.Parameters.ContainsKey("apu_added"))
                {
                    var addedDevice = (ApuModel)navigationContext.Parameters["apu_added"];
                    if (addedDevice != null)
                    {
                        ApuList.Add(addedDevice);
                        AppSettings.ApuList.Add(addedDevice);
                        await _settingsSvc.SaveSettings(AppSettings);
                        _fiberDefenderSvc.AddApuToQueue(addedDevice);
                    }
                }
                else if (navigationContext.Parameters.ContainsKey("apus_discovered"))
                {
                    // Discovered APUs are appended, and settings are rebuilt from ApuList so that
                    // both lists have the same contents and order.
                    var discoveredDevices = (List<ApuModel>)navigationContext.Parameters["apus_discovered"];
                    ApuList.AddRange(discoveredDevices);
                    AppSettings.ApuList.Clear();
                    AppSettings.ApuList.AddRange(ApuList);
                    await _settingsSvc.SaveSettings(AppSettings);
                    foreach (var device in discoveredDevices)
                    {
                        _fiberDefenderSvc.AddApuToQueue(device);
                    }
                }
                else if (navigationContext.Parameters.ContainsKey("apu_edited"))
                {
                    // The edit changed the shared model in place, so rebuilding settings from
                    // ApuList and saving stores it.
                    AppSettings.ApuList.Clear();
                    AppSettings.ApuList.AddRange(ApuList);
                    await _settingsSvc.SaveSettings(AppSettings);
                }
            }

            base.OnNavigatedTo(navigationContext);
        }

        /// <summary>
        /// Re-queries every guarded command; it is called when IsLoading or the selection changes.
        /// </summary>
        private void RaiseCanExecuteChanged()
        {
            SaveCommand.RaiseCanExecuteChanged();
            EditApuCommand.RaiseCanExecuteChanged();
            DeleteApuCommand.RaiseCanExecuteChanged();
        }
    }
}
