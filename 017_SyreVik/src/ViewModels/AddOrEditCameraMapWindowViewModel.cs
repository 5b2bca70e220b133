/*
 * Backs a dialog that pairs one camera from the Pelrarix API with one camera-type Vx data source,
 * either building a new map or editing the one passed in. The constructor starts Init, which
 * fetches both lists and adds each entry on the UI dispatcher, checking in advance any entry that
 * matches the ids already stored in the map. The two check-changed commands clear every other
 * entry when one is checked, so each list acts as a single choice. Save copies the checked entries
 * into CameraMap and closes the window with a positive result.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

using GalaSoft.MvvmLight.Command;

using Dranetia.Phoenix.Common.Interfaces;
using Dranetia.Phoenix.Common.ViewModel;

using DalriMex.Extensions;
using DalriMex.Models;
using DalriMex.Services.PelrarixApiMgr;
using DalriMex.Services.PelrarixApiMgr.Models;
using DalriMex.Services.VxApi;
using DalriMex.Utils;

using VxSdkNet;

namespace SyreVik.ViewModels
{
	internal class AddOrEditCameraMapWindowViewModel : CommonViewModelBase
	{
		#region Private fields

		private CameraMapModel _cameraMap;
		private string _headerText;

		private SelectionObservableCollection<PelrarixCameraModel> _cameraList = new SelectionObservableCollection<PelrarixCameraModel>();
		private SelectionObservableCollection<DataSource> _dataSourceList = new SelectionObservableCollection<DataSource>();

		#endregion Private fields

		#region Constructors

		/// <summary>
		/// A null argument means add mode. The header is chosen before the null is replaced with an
		/// empty model, so this order must be kept.
		/// </summary>
		public AddOrEditCameraMapWindowViewModel(CameraMapModel cameraMap = null)
		{
			CameraMap = cameraMap;
			HeaderText = CameraMap == null ? "Add Camera Map" : "Edit Camera Map";

			if (CameraMap == null)
				CameraMap = new CameraMapModel();

			CameraCheckChangedCommand = new RelayCommand<SelectionItem<PelrarixCameraModel>>(ExecuteCameraCheckChangedCommand);
			DataSourceCheckChangedCommand = new RelayCommand<SelectionItem<DataSource>>(ExecuteDataSourceCheckChangedCommand);
			SaveCommand = new RelayCommand<ICloseable>(ExecuteSaveCommand);

			// A constructor cannot await, so Init is started through RunAsync and the lists fill
			// after the constructor returns.
			DalriMex.Extensions.TaskExtensions.RunAsync(Init);
		}

		#endregion Constructors

		#region Public properties

		public RelayCommand<SelectionItem<PelrarixCameraModel>> CameraCheckChangedCommand { get; }
		public RelayCommand<SelectionItem<DataSource>> DataSourceCheckChangedCommand { get; }
		public RelayCommand<ICloseable> SaveCommand { get; }

		/// <summary>
		/// Both services are looked up in the service locator on every access, not cached.
		/// </summary>
		public static IPelrarixApiMgrSvc PelrarixApiMgr => CommonServiceLocator.ServiceLocator.Current.GetInstance<IPelrarixApiMgrSvc>();
		public static IVxApiSvc VxService => CommonServiceLocator.ServiceLocator.Current.GetInstance<IVxApiSvc>();

		public SelectionObservableCollection<PelrarixCameraModel> CameraList
		{
			get => _cameraList;
			set => Set(ref _cameraList, value);
		}

		public CameraMapModel CameraMap
		{
			get => _cameraMap;
			set => Set(ref _cameraMap, value);
		}

		public SelectionObservableCollection<DataSource> DataSourceList
		{
			get => _dataSourceList;
			set => Set(ref _dataSourceList, value);
		}

		public string HeaderText
		{
			get => _headerText;
			set => Set(ref _headerText, value);
		}

		#endregion Public properties

		#region Private methods

		/// <summary>
		/// Only reacts when an entry becomes checked, so unchecking can leave no camera checked.
		/// Cameras are told apart by the pair of Id and PlateReaderId; for example, checking (5,
		/// reader 2) clears (5, reader 1).
		/// </summary>
		private void ExecuteCameraCheckChangedCommand(SelectionItem<PelrarixCameraModel> selItem)
		{
			if (selItem == null || !selItem.IsSelected)
				return;

			foreach (var camera in CameraList.Where(camera => camera.Element.Id != selItem.Element.Id || camera.Element.PlateReaderId != selItem.Element.PlateReaderId))
				camera.IsSelected = false;
		}

		/// <summary>
		/// Same single-choice rule as for cameras, but data sources are compared by Id alone.
		/// </summary>
		private void ExecuteDataSourceCheckChangedCommand(SelectionItem<DataSource> selItem)
		{
			if (selItem == null || !selItem.IsSelected)
				return;

			foreach (var item in DataSourceList.Where(item => item.Element.Id != selItem.Element.Id))
				item.IsSelected = false;
		}

		/// <summary>
		/// Returns without closing if either list has nothing checked. The data source fields are
		/// written before the camera check, so a missing camera leaves the map already updated with
		/// the new data source while the window stays open. Needs a non-null window.
		/// </summary>
		private void ExecuteSaveCommand(ICloseable window)
		{
			var selectedDataSource = DataSourceList.FirstOrDefault(ds => ds.IsSelected);
			if (selectedDataSource == null)
				return;

			CameraMap.VxDataSourceId = selectedDataSource.Element.Id;
			// For example, Number 12 and Name Lobby give "12 - Lobby".
			CameraMap.VxDataSourceDisplayName = $"{selectedDataSource.Element.Number} - {selectedDataSource.Element.Name}";

			var selectedCamera = CameraList.FirstOrDefault(cam => cam.IsSelected);
			if (selectedCamera == null)
				return;

			CameraMap.PelrarixCameraId = selectedCamera.Element.Id;
			CameraMap.PelrarixPlateReaderId = selectedCamera.Element.PlateReaderId;
			// The camera label uses the camera Id, where the data source label uses its Number.
			CameraMap.PelrarixCameraDisplayName = $"{selectedCamera.Element.Id} - {selectedCamera.Element.Name}";

			window.DialogResult = true;
			window.Close();
		}

		/// <summary>
		/// Cameras are preselected only when both Id and PlateReaderId match the map. Each Add goes
		/// through the dispatcher because the bound collections must change on the UI thread.
		/// Awaiting each BeginInvoke keeps the entries in fetch order.
		/// </summary>
		private async Task Init()
		{
			var cameras = await PelrarixApiMgr.GetCameras();

			foreach (var camera in cameras)
			{
				var selItem = new SelectionItem<PelrarixCameraModel>(camera)
				{
					IsSelected = camera.Id == CameraMap?.PelrarixCameraId && camera.PlateReaderId == CameraMap?.PelrarixPlateReaderId
				};

				await Application.Current.Dispatcher.BeginInvoke((Action)(() => CameraList.Add(selItem)));
			}

			// Only data sources of the Camera type are offered.
			foreach (var dataSource in VxService.AllDataSources)
			{
				if (dataSource.Type != DataSource.Types.Camera)
					continue;

				var selItem = new SelectionItem<DataSource>(dataSource)
				{
					IsSelected = dataSource.Id == CameraMap?.VxDataSourceId
				};

				await Application.Current.Dispatcher.BeginInvoke((Action)(() => DataSourceList.Add(selItem)));
			}
		}

		#endregion Private methods
	}
}
