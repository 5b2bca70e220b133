namespace DalriMex.Services.PelrarixApiMgr
{
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using Models;
	using DalriMex.Models;

	/// <summary>
	/// parimary interface for Pelrarix Api Manager Service
	/// </summary>
	public interface IPelrarixApiMgrSvc
	{
		/// <summary>
		/// Indicator for when connection status changes
		/// </summary>
		event EventHandler<PelrarixServerModel> ConnectionChanged;

		/// <summary>
		/// Indicator for when plate string is updated
		/// </summary>
		event EventHandler<PlateModel> PlateRead;

		/// <summary>
		/// Indicator for when list service sig is updated
		/// </summary>
		event EventHandler<ListItemModel> ListItemChanged;

		/// <summary>
		/// Indicator for when alert service sig is updated
		/// </summary>
		event EventHandler<AlertModel> AlertReceived;

		/// <summary>
		/// Indicator for when aforo service sig is updated
		/// </summary>
		event EventHandler<AforoModel> AforoChanged;

		/// <summary>
		/// Method to get the Pelrarix cameras
		/// </summary>
		Task<List<PelrarixCameraModel>> GetCameras();

		/// <summary>
		/// Method to get the Pelrarix plate by id
		/// </summary>
		/// <param name="plateId">Plate Id</param>
		/// <returns>Plate Model</returns>
		Task<PlateModel> GetPlateById(int plateId);

		/// <summary>
		/// Method to disconnect the connection
		/// </summary>
		/// <param name="server">Empty bucket or server to disconnect from</param>
		void Disconnect(PelrarixServerModel server);

		/// <summary>
		/// Method to forever try to connect to the Pelrarix api
		/// </summary>
		/// <param name="server">Server to connect to</param>
		Task ConnectForever(PelrarixServerModel server);

		/// <summary>
		/// Method to test the connection without action
		/// </summary>
		/// <param name="address">Server to connect to</param>
		/// <param name="apiKey">Api Key to use</param>
		Task<bool> TestConnection(string address, string apiKey);
	}
}
