/*
 * Backs a dialog that edits the middleware port, starting from the value the settings service
 * returns. Save only closes the window with a positive result, and nothing here writes the port
 * back to settings, so the edited value stays on MiddlewarePort.
 */
using GalaSoft.MvvmLight.CommandWpf;

using Dranetia.Phoenix.Common.Interfaces;
using Dranetia.Phoenix.Common.ViewModel;

using DalriMex.Services.Settings;

namespace SyreVik.ViewModels
{
	internal class EditMiddlewareSettingsWindowViewModel : CommonViewModelBase
	{
		#region Private fields

		private int _middlewarePort;

		#endregion Private fields

		#region Constructors

		public EditMiddlewareSettingsWindowViewModel()
		{
			MiddlewarePort = SettingsSvc.Instance.GetClientPort();

			SaveCommand = new RelayCommand<ICloseable>(ExecuteSaveCommand, CanExecuteSaveCommand);
		}

		#endregion Constructors

		#region Public properties

		public RelayCommand<ICloseable> SaveCommand { get; }

		public int MiddlewarePort
		{
			get => _middlewarePort;
			set => Set(ref _middlewarePort, value);
		}

		#endregion Public properties

		#region Private methods

		/// <summary>
		/// Save is enabled only for a positive port, so zero or a negative number disables it. The
		/// window parameter is ignored.
		/// </summary>
		private bool CanExecuteSaveCommand(ICloseable window)
		{
			return MiddlewarePort > 0;
		}

		private void ExecuteSaveCommand(ICloseable window)
		{
			window.DialogResult = true;
			window.Close();
		}

		#endregion Private methods
	}
}
