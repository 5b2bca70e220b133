/*
 * Backs a settings dialog for one event: a header, the enabled flag, and one checkbox model for
 * each value of the event property enum. A checkbox starts checked when the event already lists
 * that property. HasProperties is false for the connection-loss-restored and capacity-alarm
 * events. Save only closes the window with a positive result, and the edits stay in IsEnabled and
 * EventProperties.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

using GalaSoft.MvvmLight.Command;

using Dranetia.Phoenix.Common.Interfaces;
using Dranetia.Phoenix.Common.ViewModel;

using DalriMex;
using DalriMex.Models;

namespace SyreVik.ViewModels
{
	internal class EditPelrarixEventWindowViewModel : CommonViewModelBase
	{
		#region Private fields

		private ObservableCollection<PropertyModel> _eventProperties = new ObservableCollection<PropertyModel>();
		private bool _hasProperties;
		private string _headerText;
		private bool _isEnabled;

		#endregion Private fields

		#region Constructors

		/// <summary>
		/// eventModel and its EventProperties must be non-null, because both are read without
		/// checks.
		/// </summary>
		public EditPelrarixEventWindowViewModel(PelrarixEventModel eventModel)
		{
			HasProperties = eventModel.Name != DalriMex.Const.ConnectionLossRestored && eventModel.Name != DalriMex.Const.CapacityAlarm;

			HeaderText = $"{eventModel.Name} Settings";
			IsEnabled = eventModel.IsEnabled;

			// Every enum value gets exactly one entry whatever the event holds, and Contains sets
			// only its starting state.
			foreach (var eventPropertyType in Enum.GetValues(typeof(DalriMex.Const.EventPropertyTypes)).Cast<DalriMex.Const.EventPropertyTypes>())
				EventProperties.Add(new PropertyModel(eventPropertyType, eventModel.EventProperties.Contains(eventPropertyType)));

			SaveCommand = new RelayCommand<ICloseable>(ExecuteSaveCommand);
		}

		#endregion Constructors

		#region Public properties

		public RelayCommand<ICloseable> SaveCommand { get; }

		public ObservableCollection<PropertyModel> EventProperties
		{
			get => _eventProperties;
			set => Set(ref _eventProperties, value);
		}

		public bool HasProperties
		{
			get => _hasProperties;
			set => Set(ref _hasProperties, value);
		}

		public string HeaderText
		{
			get => _headerText;
			set => Set(ref _headerText, value);
		}

		public bool IsEnabled
		{
			get => _isEnabled;
			set => Set(ref _isEnabled, value);
		}

		#endregion Public properties

		#region Private methods

		private void ExecuteSaveCommand(ICloseable window)
		{
			window.DialogResult = true;
			window.Close();
		}

		#endregion Private methods
	}
}
