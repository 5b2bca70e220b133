/*
 * Backs a dialog for the Vx core connection settings: address, port, user name and password. The
 * password is read from a masked-text control passed as the command parameter, not from
 * VxPassword. Test validates the fields, calls TestVxConnection, sets the success and failure
 * flags, and then turns the service's last login result into status text. Save runs the same
 * checks, builds SystemInfo and closes the window. Editing any field clears the success flag so
 * that an earlier test result does not carry over.
 */
using System;
using System.Text.RegularExpressions;

using GalaSoft.MvvmLight.CommandWpf;

using Dranetia.Phoenix.Common.Components;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Interfaces;
using Dranetia.Phoenix.Common.ViewModel;

using DalriMex.Services.VxApi;
using DalriMex.Services.VxApi.Types;
using DalriMex.Utils;

using VxSdkNet.Results;

namespace SyreVik.ViewModels
{
	internal class EditVxSystemWindowViewModel : CommonViewModelBase
	{
		#region Private fields

		private bool _isConnectionFailed;
		private bool _isConnectionSuccessful;
		private bool _isGracePeriodActive;
		private bool _isLicenseExpired;
		private bool _isTestConnectionInProgress;
		private bool _isVxCoreAddressInvalid;
		private bool _isVxPasswordInvalid;
		private bool _isVxUsernameInvalid;
		private int _vxCorePort;
		private string _vxPassword;

		/// <summary>
		/// Empty rather than null, so CanExecuteSaveCommand starts out false when no info is given.
		/// </summary>
		private string _vxCoreAddress = string.Empty;
		private string _vxLoginStatus = string.Empty;
		private string _vxUsername = string.Empty;

		#endregion Private fields

		#region Constructors

		/// <summary>
		/// The password is copied into VxPassword, but test and save read the password control
		/// instead.
		/// </summary>
		public EditVxSystemWindowViewModel(VxInfo info = null)
		{
			if (info != null)
			{
				VxCoreAddress = info.Host;
				VxCorePort = info.Port;
				VxUsername = info.Username;
				VxPassword = info.Password;
			}

			TestSettingsCommand = new RelayCommand<IHaveMaskedText>(ExecuteTestVxSettingsCommand);
			SaveCommand = new RelayCommand<object>(ExecuteSaveCommand, CanExecuteSaveCommand);
		}

		#endregion Constructors

		#region Public properties

		/// <summary>
		/// The parameter is a plain object so that one value can supply both the window and the
		/// password control, each picked out with GetFirstOrDefault.
		/// </summary>
		public RelayCommand<object> SaveCommand { get; }
		public RelayCommand<IHaveMaskedText> TestSettingsCommand { get; }

		public static IVxApiSvc VxService => CommonServiceLocator.ServiceLocator.Current.GetInstance<IVxApiSvc>();

		public bool IsConnectionFailed
		{
			get => _isConnectionFailed;
			set => Set(ref _isConnectionFailed, value);
		}

		public bool IsConnectionSuccessful
		{
			get => _isConnectionSuccessful;
			set => Set(ref _isConnectionSuccessful, value);
		}

		public bool IsGracePeriodActive
		{
			get => _isGracePeriodActive;
			set => Set(ref _isGracePeriodActive, value);
		}

		public bool IsLicenseExpired
		{
			get => _isLicenseExpired;
			set => Set(ref _isLicenseExpired, value);
		}

		public bool IsTestConnectionInProgress
		{
			get => _isTestConnectionInProgress;
			set => Set(ref _isTestConnectionInProgress, value);
		}

		public bool IsVxCoreAddressInvalid
		{
			get => _isVxCoreAddressInvalid;
			set => Set(ref _isVxCoreAddressInvalid, value);
		}

		public bool IsVxPasswordInvalid
		{
			get => _isVxPasswordInvalid;
			set => Set(ref _isVxPasswordInvalid, value);
		}

		public bool IsVxUsernameInvalid
		{
			get => _isVxUsernameInvalid;
			set => Set(ref _isVxUsernameInvalid, value);
		}

		/// <summary>
		/// Stays null until Save passes validation.
		/// </summary>
		public VxInfo SystemInfo { get; set; }

		/// <summary>
		/// Changing the address hides its error flag and the success flag, so a fixed field no
		/// longer shows an old result.
		/// </summary>
		public string VxCoreAddress
		{
			get => _vxCoreAddress;
			set
			{
				Set(ref _vxCoreAddress, value);
				IsVxCoreAddressInvalid = false;
				IsConnectionSuccessful = false;
			}
		}

		public int VxCorePort
		{
			get => _vxCorePort;
			set
			{
				Set(ref _vxCorePort, value);
				IsConnectionSuccessful = false;
			}
		}

		public string VxLoginStatus
		{
			get => _vxLoginStatus;
			set => Set(ref _vxLoginStatus, value);
		}

		public string VxPassword
		{
			get => _vxPassword;
			set
			{
				Set(ref _vxPassword, value);
				IsVxPasswordInvalid = false;
				IsConnectionSuccessful = false;
			}
		}

		public string VxUsername
		{
			get => _vxUsername;
			set
			{
				Set(ref _vxUsername, value);
				IsVxUsernameInvalid = false;
				IsConnectionSuccessful = false;
			}
		}

		#endregion Public properties

		#region Private methods

		/// <summary>
		/// With a parameter, the password text must also be non-empty. With a null parameter, only
		/// the address and user name are checked.
		/// </summary>
		private bool CanExecuteSaveCommand(object parameter)
		{
			if (parameter != null && string.IsNullOrEmpty(parameter.GetFirstOrDefault<IHaveMaskedText>()?.MaskedText))
				return false;

			return !string.IsNullOrEmpty(VxCoreAddress) && !string.IsNullOrEmpty(VxUsername);
		}

		/// <summary>
		/// Checks run in order: address format, then user name, then password. The first failure
		/// sets its flag and stops the save.
		/// </summary>
		private void ExecuteSaveCommand(object parameter)
		{
			if (parameter == null)
				return;

			var window = parameter.GetFirstOrDefault<ICloseable>();
			var vxPasswordBox = parameter.GetFirstOrDefault<IHaveMaskedText>();

			if (!ServerAddressFormatValidator.IsValid(VxCoreAddress))
			{
				IsVxCoreAddressInvalid = true;
				return;
			}

			if (string.IsNullOrEmpty(VxUsername))
			{
				IsVxUsernameInvalid = true;
				return;
			}

			if (string.IsNullOrEmpty(vxPasswordBox?.MaskedText))
			{
				IsVxPasswordInvalid = true;
				return;
			}

			// The cast to ushort wraps large ports; for example, 65536 becomes 0.
			SystemInfo = new VxInfo
			{
				Host = VxCoreAddress,
				Port = (ushort)VxCorePort,
				Username = VxUsername,
				Password = vxPasswordBox.MaskedText
			};

			window.DialogResult = true;
			window.Close();
		}

		/// <summary>
		/// A return during validation still runs the finally block, so SetLoginStatus shows the
		/// service's previous login result even when no test was made. Exceptions are caught here
		/// because the method is async void.
		/// </summary>
		private async void ExecuteTestVxSettingsCommand(IHaveMaskedText vxPasswordBox)
		{
			try
			{
				if (!ServerAddressFormatValidator.IsValid(VxCoreAddress))
				{
					IsVxCoreAddressInvalid = true;
					return;
				}

				if (string.IsNullOrEmpty(VxUsername))
				{
					IsVxUsernameInvalid = true;
					return;
				}

				if (string.IsNullOrEmpty(vxPasswordBox?.MaskedText))
				{
					IsVxPasswordInvalid = true;
					return;
				}

				// Both result flags are cleared before the await, so no old outcome is shown while
				// the test runs.
				IsTestConnectionInProgress = true;

				IsConnectionFailed = false;
				IsConnectionSuccessful = false;

				var info = new VxInfo
				{
					Host = VxCoreAddress,
					Port = (ushort)VxCorePort,
					Username = VxUsername,
					Password = vxPasswordBox.MaskedText
				};

				IsConnectionSuccessful = await VxService.TestVxConnection(info);
				IsConnectionFailed = !IsConnectionSuccessful;
			}
			catch (Exception)
			{
				IsConnectionFailed = true;
				IsConnectionSuccessful = false;
			}
			finally
			{
				IsTestConnectionInProgress = false;

				SetLoginStatus(VxService.TestConnectionLoginResult);
			}
		}

		/// <summary>
		/// All status fields are reset first, so an OK result leaves the status blank.
		/// </summary>
		private void SetLoginStatus(Value result)
		{
			IsGracePeriodActive = false;
			IsLicenseExpired = false;
			VxLoginStatus = string.Empty;

			if (result == Value.OK)
				return;

			if (result == Value.LicenseExpired)
			{
				IsLicenseExpired = true;
				VxLoginStatus = "Failed to connect to VideoXpert system: License Expired";
			}
			else if (result == Value.GraceLicenseExpired)
			{
				IsLicenseExpired = true;
				VxLoginStatus = "Failed to connect to VideoXpert system: License Grace Period Expired";
			}
			else if (result == Value.GraceLicenseReceived)
			{
				IsGracePeriodActive = true;
				// The u format writes the time in universal sortable form, ending in Z.
				VxLoginStatus = $"License grace period active. Expires: {VxService.TestConnectionGraceLicenseExpirationTime:u}";
			}
			else
			{
				// For any other result, the enum name is split into words: UnableToConnect becomes
				// "Unable To Connect". A value with no enum name leaves the status empty.
				var resultString = Enum.GetName(typeof(Value), result);
				if (resultString != null)
					VxLoginStatus = $"Failed to connect to VideoXpert system: {Regex.Replace(resultString, @"(\B[A-Z]+?(?=[A-Z][^A-Z])|\B[A-Z]+?(?=[^A-Z]))", " $1")}";
			}
		}

		#endregion Private methods
	}
}
