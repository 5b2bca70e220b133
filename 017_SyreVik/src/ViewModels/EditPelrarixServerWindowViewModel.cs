using GalaSoft.MvvmLight.CommandWpf;
using CommonServiceLocator;
using NLog;
using Dranetia.Phoenix.Common.Components;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Interfaces;
using Dranetia.Phoenix.Common.ViewModel;
using System.Security;
using System;
using DalriMex.Services.PelrarixApiMgr;
using DalriMex.Models;

namespace SyreVik.ViewModels
{
    /// <summary>
    /// ViewModel for <see cref="SyreVik.Windows.EditPelrarixServerWindow"/>
    /// </summary>
    internal class EditPelrarixServerWindowViewModel : CommonViewModelBase
    {
        #region Private Variables
        /// <summary>
        /// Starts empty rather than null, so the command checks see no address until one is set.
        /// </summary>
        private string _address = string.Empty;
        private string _apiKey;

        /// <summary>
        /// Backs IsApiKeyInvalid. It is set to true when save or test finds no key text and is
        /// never cleared in this class.
        /// </summary>
        private bool _isApiKeyValid;
        private bool _isConnectionFailed;
        private bool _isConnectionSuccessful;
        private bool _isHostInvalid;
        private bool _isTestConnectionInProgress;
        #endregion

        #region Constructors
        public EditPelrarixServerWindowViewModel(PelrarixServerModel server)
        {
            this.SaveCommand = new RelayCommand<object>(this.ExecuteSaveSettingsCommand, this.CanExecuteSaveSettingsCommand);
            this.TestSettingsCommand =
                new RelayCommand<IHaveMaskedText>(this.ExecuteTestSettingsCommand, this.CanExecuteTestSettingsCommand);

            this.Address = server.Address;
            this.ApiKey = server.ApiKey;
            // Runs after Address is filled in, so the test button re-evaluates against the loaded
            // server values.
            this.TestSettingsCommand.RaiseCanExecuteChanged();
        }
        #endregion

        #region Commands
        public RelayCommand<object> SaveCommand
        {
            get;
        }
        public RelayCommand<IHaveMaskedText> TestSettingsCommand
        {
            get;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Resolved from the service locator on every access, not cached.
        /// </summary>
        public static IPelrarixApiMgrSvc PelrarixApiMgr => ServiceLocator.Current.GetInstance<IPelrarixApiMgrSvc>();

        public string ApiKey
        {
            get => this._apiKey;
            set => this.Set(ref this._apiKey, value);
        }

        public string Address
        {
            get => this._address;
            set
            {
                this.Set(ref this._address, value);
                // Any change to the address clears the invalid-host flag, including the
                // trailing-slash trim that save and test perform after their check.
                this.IsHostInvalid = false;
            }
        }

        public bool IsApiKeyInvalid
        {
            get => this._isApiKeyValid;
            set => this.Set(ref this._isApiKeyValid, value);
        }

        public bool IsConnectionFailed
        {
            get => this._isConnectionFailed;
            set => this.Set(ref this._isConnectionFailed, value);
        }

        public bool IsConnectionSuccessful
        {
            get => this._isConnectionSuccessful;
            set => this.Set(ref this._isConnectionSuccessful, value);
        }

        public bool IsHostInvalid
        {
            get => this._isHostInvalid;
            set => this.Set(ref this._isHostInvalid, value);
        }

        public bool IsTestConnectionInProgress
        {
            get => this._isTestConnectionInProgress;
            set => this.Set(ref this._isTestConnectionInProgress, value);
        }
        #endregion

        #region Private Methods
        private bool CanExecuteSaveSettingsCommand(object parameter)
        {
            if (
                parameter == null)
            {
                return false;
            }

            // The parameter must supply a masked-text control with non-empty text. For example, a
            // blank password box keeps Save disabled even when an address is present.
            return
                !string.IsNullOrEmpty(this.Address)
                &&
                !string.IsNullOrEmpty(parameter.GetFirstOrDefault<IHaveMaskedText>()?.MaskedText);
        }

        private bool CanExecuteTestSettingsCommand(IHaveMaskedText apiKeyPasswordBox)
        {
            return
                !string.IsNullOrEmpty(this.Address)
                &&
                !string.IsNullOrEmpty(apiKeyPasswordBox?.MaskedText);
        }

        private void ExecuteSaveSettingsCommand(object parameter)
        {
            if (parameter == null)
            {
                return;
            }

            ICloseable closeable = parameter.GetFirstOrDefault<ICloseable>();

            // The same parameter also supplies the window to close, via the ICloseable it carries.
            IHaveMaskedText apiKeyPasswordBox = parameter.GetFirstOrDefault<IHaveMaskedText>();

            //When saving
            if (!string.IsNullOrEmpty(this.Address)
                &&
                !this.Address.StartsWith("http://") && !this.Address.StartsWith("https://"))
            {
                this.IsHostInvalid = true;
                return;
            }

            if (string.IsNullOrEmpty(apiKeyPasswordBox?.MaskedText))
            {
                this.IsApiKeyInvalid = true;
                return;
            }

            if (this.Address.EndsWith("/"))
            {
                this.Address = this.Address.Substring(0, this.Address.Length - 1);
            }

            // The key is copied from the password box only on a successful save, so ApiKey still
            // holds the original value until then.
            this.ApiKey = apiKeyPasswordBox.MaskedText;
            // Setting DialogResult before Close lets the opener tell a save from a cancel.
            closeable.DialogResult = true;
            closeable.Close();
        }

        private async void ExecuteTestSettingsCommand(IHaveMaskedText apiKeyPasswordBox)
        {
            try
            {
                //When testing
                if (string.IsNullOrEmpty(this.Address)
                    ||
                    !this.Address.StartsWith("http://") && !this.Address.StartsWith("https://"))
                {
                    this.IsHostInvalid = true;
                    return;
                }

                if (string.IsNullOrEmpty(apiKeyPasswordBox?.MaskedText))
                {
                    this.IsApiKeyInvalid = true;
                    return;
                }

                if (this.Address.EndsWith("/"))
                {
                    this.Address = this.Address.Substring(0, this.Address.Length - 1);
                }

                // Both result flags are cleared before the await, so an earlier result is not
                // shown while the new test runs.
                this.IsTestConnectionInProgress = true;
                this.IsConnectionFailed = false;
                this.IsConnectionSuccessful = false;
                this.IsConnectionSuccessful =
                    await PelrarixApiMgr.TestConnection(this.Address, apiKeyPasswordBox.MaskedText);
                // Any false result from TestConnection shows as a failure.
                this.IsConnectionFailed = !this.IsConnectionSuccessful;
            }
            catch (Exception)
            {
                // Because the method is async void, any exception from the connection test is
                // caught here and shown as a failed connection.
                this.IsConnectionFailed = true;
                this.IsConnectionSuccessful = false;
            }
            finally
            {
                // Also runs on the early validation returns, which leave the flag false.
                this.IsTestConnectionInProgress = false;
            }
        }
        #endregion
    }
}
