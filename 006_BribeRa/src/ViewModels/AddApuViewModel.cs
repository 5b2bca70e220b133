/*
 * Runs the dialog where a user enters a host address, looks up an APU at that address through the
 * fiber defender service, and then saves or cancels. The constructor wires the commands and starts
 * loading the addresses already in settings, so that duplicates can be refused. Editing the
 * address clears any earlier lookup result. Locate runs the blocking lookup on a worker thread and
 * drops the result if the address changed in the meantime. Save closes the window with
 * DialogResult true, and the caller then reads ApuDevice.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DalriMex.Extensions;
using BribeRa.Models;
using BribeRa.Services.FiberDefender;
using BribeRa.Services.Settings;
using BribeRa.Utils.Logging;
using FSI.DeviceSDK.FiberDefenderDevice;
using Dranetia.Phoenix.Common.Interfaces;
using Prism.Commands;

namespace BribeRa.ViewModels
{
    public class AddApuViewModel : BaseViewModel
    {
        private bool _isApuLocated = false;
        private bool _isLocating = false;
        private string _apuHostAddress;
        /// <summary>
        /// Connection handle returned by the last lookup that was accepted; Cancel uses it to
        /// disconnect.
        /// </summary>
        private IFiberDefenderAPUDevice _apu;
        private ApuModel _apuDevice;
        private string _errorText;
        private readonly IFiberDefenderSvc _fiberDefenderSvc;
        private readonly ISettingsSvc _settingsSvc;
        /// <summary>
        /// Starts empty and is filled when the settings load in GetExistingHostAddresses finishes;
        /// Locate checks against whatever it holds at that moment.
        /// </summary>
        private readonly List<string> _existingHostList = new List<string>();

        public AddApuViewModel(IFiberDefenderSvc fiberDefenderSvc, ISettingsSvc settingsSvc)
        {
            _settingsSvc = settingsSvc;
            _fiberDefenderSvc = fiberDefenderSvc;
            CancelCommand = new DelegateCommand<ICloseable>(ExecuteCancelCommand);
            LocateCommand = new DelegateCommand(ExecuteLocateCommand, () => !IsLocating);
            // Save needs a valid address, no lookup running and no error text; it does not check
            // IsApuLocated.
            SaveCommand = new DelegateCommand<ICloseable>(ExecuteSaveCommand,
                                                          _ => !IsLocating && ApuHostAddress.IsValid() &&
                                                               string.IsNullOrEmpty(ErrorText));
            // Not awaited, so the constructor returns before the list is filled.
            GetExistingHostAddresses();
        }

        public ApuModel ApuDevice
        {
            get => _apuDevice;
            set => SetProperty(ref _apuDevice, value);
        }

        public string ApuHostAddress
        {
            get => _apuHostAddress;
            // Any edit to the address invalidates the earlier lookup, so the located flag, the
            // error and the device model are reset.
            set => SetProperty(ref _apuHostAddress, value, ApuHostAddressChanged);
        }

        public string ErrorText
        {
            get => _errorText;
            // ErrorText is part of Save's guard, so every change re-queries both commands.
            set => SetProperty(ref _errorText, value, RaiseCanExecuteChanged);
        }

        public bool IsApuLocated
        {
            get => _isApuLocated;
            set => SetProperty(ref _isApuLocated, value);
        }

        public bool IsLocating
        {
            get => _isLocating;
            // Disables Locate and Save for the whole duration of a lookup.
            set => SetProperty(ref _isLocating, value, RaiseCanExecuteChanged);
        }

        public DelegateCommand<ICloseable> CancelCommand { get; }
        public DelegateCommand LocateCommand { get; }
        public DelegateCommand<ICloseable> SaveCommand { get; }

        private void ApuHostAddressChanged()
        {
            IsApuLocated = false;
            ErrorText = string.Empty;
            ApuDevice = null;
        }

        private void ExecuteCancelCommand(ICloseable window)
        {
            if (_apu != null)
            {
                if (_apu.IsConnected) _apu.NetDisconnect();
                _apu = null;
            }

            // False tells the caller to ignore ApuDevice.
            window.DialogResult = false;
            window.Close();
        }

        private async void ExecuteLocateCommand()
        {
            ErrorText = string.Empty;

            if (!ApuHostAddress.IsValid()) return;

            if (_existingHostList.Contains(ApuHostAddress))
            {
                ErrorText = "APU with this address already exists";
                return;
            }

            // LocateApu blocks, so it runs off the UI thread; ErrorText and ApuDevice are set after
            // the await.
            var address = ApuHostAddress;
            // The address is captured before the await so that the result can be checked against
            // it later.
            var locateTask = Task.Run(() => _fiberDefenderSvc.LocateApu(address));

            IsLocating = true;
            var apu = await locateTask;
            IsLocating = false;
            // If the user typed a new address during the lookup, the result is stale; for example,
            // a lookup for A that finishes after the field reads B is disconnected and discarded,
            // and no state is changed.
            if (address != ApuHostAddress)
            {
                if (apu != null && apu.IsConnected) apu.NetDisconnect();
                return;
            }

            _apu = apu;
            if (_apu == null)
            {
                ErrorText = "Unable to locate APU";
            }
            else
            {
                ApuDevice = new ApuModel();
                ApuDevice.Update(_apu);
            }
            // Reflects this lookup only, since ApuHostAddressChanged resets the flag on every
            // edit.
            IsApuLocated = _apu != null;
        }

        private void ExecuteSaveCommand(ICloseable window)
        {
            window.DialogResult = true;
            window.Close();
        }

        /// <summary>
        ///     Get all existing host addresses of APU's already added to prevent adding a duplicate APU
        /// </summary>
        private async void GetExistingHostAddresses()
        {
            var appSettings = await _settingsSvc.GetSettings();
            _existingHostList.Clear();
            foreach (var apu in appSettings.ApuList)
            {
                _existingHostList.Add(apu.IpAddress);
            }
        }

        private void RaiseCanExecuteChanged()
        {
            LocateCommand.RaiseCanExecuteChanged();
            SaveCommand.RaiseCanExecuteChanged();
        }
    }
}
