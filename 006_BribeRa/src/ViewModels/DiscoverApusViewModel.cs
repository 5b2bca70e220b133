/*
 * Lists APUs reported by the fiber service that are not yet in the saved settings, and lets the
 * user tick which ones to add. On navigation it clears the list, loads the known host addresses
 * from settings, then runs discovery. Discovery runs on a worker thread, drops known hosts, fills
 * in details for each new APU through LocateApu, and adds the results on the UI thread. The ticked
 * APUs go to PrimaryView as a navigation parameter. HasCheckedApus and IsDiscoveryRunning control
 * which commands are enabled.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using BribeRa.Models;
using BribeRa.Services.FiberDefender;
using BribeRa.Services.Settings;
using BribeRa.Utils.Logging;
using BribeRa.Views;
using Dranetia.Phoenix.Common.Extensions;
using Prism.Commands;
using Prism.Regions;

namespace BribeRa.ViewModels
{
    internal class DiscoverApusViewModel : BaseViewModel
    {
        #region Public Commands
        public DelegateCommand AddApusCommand { get; }
        public DelegateCommand CancelCommand { get; }
        public DelegateCommand CheckBoxChangedCommand { get; }
        public DelegateCommand DiscoverApusCommand { get; }
        #endregion Public Commands

        #region Public Properties
        public ObservableCollection<ApuModel> DiscoveredApus
        {
            get => _discoveredApus;
            set => SetProperty(ref _discoveredApus, value);
        }

        public bool HasCheckedApus
        {
            get => _hasCheckedApus;
            // SetProperty calls the callback only when the value actually changes, which refreshes
            // the enabled state of both Add and Discover.
            set => SetProperty(ref _hasCheckedApus, value, RaiseCanExecuteChanged);
        }

        public bool IsDiscoveryRunning
        {
            get => _isLoading;
            set => SetProperty(ref _isLoading, value, RaiseCanExecuteChanged);
        }
        #endregion Public Properties

        #region Private Fields
        private readonly IFiberDefenderSvc _fiberDefenderSvc;
        private readonly ISettingsSvc _settingsSvc;

        /// <summary>
        /// GetExistingHostAddresses fills this list and the discovery worker thread reads it.
        /// Entries are compared as strings against the ToString form of each discovered address.
        /// </summary>
        private readonly List<string> _existingHostList = new List<string>();
        private ObservableCollection<ApuModel> _discoveredApus = new ObservableCollection<ApuModel>();

        private bool _hasCheckedApus;
        private bool _isLoading;
        #endregion Private Fields

        #region Constructor
        public DiscoverApusViewModel(IFiberDefenderSvc fiberDefenderSvc, ISettingsSvc settingsSvc)
        {
            _fiberDefenderSvc = fiberDefenderSvc;
            _settingsSvc = settingsSvc;

            // Add is enabled only when no discovery is running and at least one APU is ticked.
            AddApusCommand = new DelegateCommand(ExecuteAddApusCommand,
                () => !IsDiscoveryRunning && HasCheckedApus);
            CancelCommand = new DelegateCommand(ExecuteCancelCommand);
            CheckBoxChangedCommand = new DelegateCommand(ExecuteCheckBoxChangedCommand);
            DiscoverApusCommand = new DelegateCommand(ExecuteDiscoverApusCommand,
                () => !IsDiscoveryRunning);
        }
        #endregion Constructor

        #region Private Methods
        /// <summary>
        /// Discovers any new APUs. Any already existing APU will not be rediscovered.
        /// </summary>
        /// <returns></returns>
        private async Task DiscoverDevices()
        {
            // The list is about to be rebuilt, so any earlier ticks are dropped and Add is
            // disabled.
            HasCheckedApus = false;

            var discoverTask = Task.Run(() =>
            {
                try
                {
                    var tempApuList = new List<ApuModel>();
                    var foundDevices = _fiberDefenderSvc.DiscoverApus();

                    // A null result ends the task without adding anything. IsDiscoveryRunning is
                    // still reset once the await returns.
                    if (foundDevices == null)
                        return;

                    // For example, if settings hold host A and discovery returns A and B, only B
                    // becomes a new ApuModel, holding just its address.
                    tempApuList.AddRange(
                        from ipAddress in foundDevices
                        where !_existingHostList.Contains(ipAddress.ToString())
                        select new ApuModel { IpAddress = ipAddress.ToString() });

                    foreach (var d in tempApuList)
                    {
                        var apu = _fiberDefenderSvc.LocateApu(d.IpAddress);
                        // An APU that LocateApu cannot resolve stays in the list with only its IP
                        // address filled in.
                        if (apu == null)
                            continue;

                        d.Update(apu);
                    }

                    // The collection is bound to the UI, so it is changed on the dispatcher
                    // thread, in one batch after all lookups finish.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        DiscoveredApus.AddRange(tempApuList);
                    });
                }
                catch (Exception e)
                {
                    // Errors are logged inside the task, so the await below completes normally and
                    // the running flag is always cleared.
                    Log.Exception(e);
                }
            });

            // This is set after the task has started. Both Add and Discover stay disabled until
            // the task ends.
            IsDiscoveryRunning = true;
            await Task.WhenAll(discoverTask);
            IsDiscoveryRunning = false;
        }

        private void ExecuteAddApusCommand()
        {
            var apusDiscovered = DiscoveredApus.Where(dev => dev.IsBeingAdded).ToList();
            // With nothing ticked, PrimaryView is opened without parameters.
            if (apusDiscovered.Count == 0)
            {
                RegionMgr.RequestNavigate(Const.RegionBodyName, nameof(PrimaryView));
                return;
            }

            // PrimaryView receives the ticked models as a List<ApuModel> under
            // ParamKeyApusDiscovered.
            RegionMgr.RequestNavigate(Const.RegionBodyName, nameof(PrimaryView), new NavigationParameters
            {
                {Const.ParamKeyApusDiscovered, apusDiscovered}
            });
        }

        private void ExecuteCancelCommand()
        {
            RegionMgr.RequestNavigate(Const.RegionBodyName, nameof(PrimaryView));
        }

        private void ExecuteCheckBoxChangedCommand()
        {
            // The flag is recomputed over the whole list on every checkbox change rather than
            // tracked step by step.
            HasCheckedApus = DiscoveredApus.Count(dev => dev.IsBeingAdded) > 0;
        }

        private async void ExecuteDiscoverApusCommand()
        {
            DiscoveredApus.Clear();
            // A manual rediscovery reuses the known host list loaded at the last navigation and
            // does not reread settings.
            await DiscoverDevices();
        }

        private async Task GetExistingHostAddresses()
        {
            var settings = await _settingsSvc.GetSettings();

            // The list is cleared first so repeated navigations replace the known hosts instead of
            // adding to them.
            _existingHostList.Clear();
            foreach (var ipAddress in settings.ApuList)
            {
                _existingHostList.Add(ipAddress.IpAddress);
            }
        }

        private void RaiseCanExecuteChanged()
        {
            AddApusCommand.RaiseCanExecuteChanged();
            DiscoverApusCommand.RaiseCanExecuteChanged();
        }
        #endregion Private Methods

        #region INavigationAware
        public override async void OnNavigatedTo(NavigationContext navigationContext)
        {
            DiscoveredApus.Clear();
            // Known hosts must be loaded before discovery, because the discovery filter reads
            // them.
            await GetExistingHostAddresses();
            await DiscoverDevices();

            base.OnNavigatedTo(navigationContext);
        }
        #endregion INavigationAware
    }
}
