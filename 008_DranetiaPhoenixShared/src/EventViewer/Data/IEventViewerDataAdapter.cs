using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using System;
using System.Windows.Media.Imaging;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Phoenix.Shared.EventViewer.Models;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Phoenix.Shared.EventViewer.Data
{
    /// <summary>
    ///     Defines contract for providing Event viewer data
    /// </summary>
    public interface IEventViewerDataAdapter
    {
        /// <summary>
        ///     Occurs when this adapter receives an event 
        /// </summary>
        event EventHandler<EventViewerEventModel> EventReceived;

        /// <summary>
        ///     Get IList which will contain list of Situations available in Phoenix
        /// </summary>
        /// <returns> A Situation list /returns>
        ObservableCollection<EventViewerSituationModel> Situations { get; }

        /// <summary>
        ///     Get ObservableCollection which will contain list of situation categories available in Phoenix
        /// </summary>
        /// <returns> A Situations Category list /returns>
        ObservableCollection<ValueModel<string>> SituationCategories { get; }

        /// <summary>
        ///     Get ObservableCollection which will contain list of users available in Phoenix
        /// </summary>
        /// <returns> A User list</returns>
        ObservableCollection<EventViewerUserModel> Users { get; }

        /// <summary>
        ///     Is this running as a plugin
        /// </summary>
        bool IsRunningAsPlugin { get; }

        /// <summary>
        ///     This will be true if the list of devices user is able to see aren't searchable for one reason or other
        /// </summary>
        bool IsDevicesSearchResultTruncated { get; }

        /// <summary>
        ///     This will be true if the list of data sources user is able to see aren't searchable for one reason or other
        /// </summary>
        bool IsDataSourcesSearchResultTruncated { get; }

        /// <summary>
        ///     Get Snapshot for provided Data Source
        /// </summary>
        /// <param name="timestamp">Timestamp to start playback from</param>
        /// <param name="dataSourceId">DataSorce id's for which snapshot is required</param>
        /// <param name="cancelToken"><see cref="CancellationTokenSource" />Token </param>
        /// <param name="secBetweenFrames">Seconds between last frame and current frame (default: 1s)</param>
        /// <param name="evenNumFrames">Calculates the total number of frames to retrieve (default: 10)</param>
        /// <returns> <see cref="BitmapImage" /> List/returns>
        Task<IList<BitmapSource>> GetSnapshots(
            DateTime timestamp,
            string dataSourceId,
            CancellationToken cancelToken,
            int secBetweenFrames = 1,
            int evenNumFrames = 10);

        /// <summary>
        ///     Authenticates a username and password against a connected Phoenix system
        /// </summary>
        /// <param name="system">Phoenix system to authenticate against</param>
        /// <param name="userName">Username (may be null in plugin mode)</param>
        /// <param name="password">Password (may be null in plugin mode)</param>
        /// <returns>
        ///     The asynchronous task whose result contains the result of the operation.
        ///     True on success, false on failure.
        /// </returns>
        Task<bool> Authenticate(ConnectedSystemModel system, string userName = null, string password = null);

        /// <summary>
        ///     Listen for events
        /// </summary>
        /// <returns>
        ///     The asynchronous task whose result contains the result of the operation.
        ///     True on success, false on failure.
        /// </returns>
        Task<bool> ListenForEvents();

        /// <summary>
        ///     Gets the list of users
        /// </summary>
        /// <returns>
        ///     The asynchronous task whose result contains the list of Users.
        /// </returns>
        Task<IList<EventViewerUserModel>> GetUsers();

        /// <summary>
        ///     Gets called when user want to get list of situations if any
        /// </summary>
        /// <param name="queryParams">Dictionary of query parameters to use when retrieving situations</param>
        /// <returns>
        ///     The asynchronous task whose result contains the list of Available Situations if any.
        /// </returns>
        Task<IList<EventViewerSituationModel>> GetSituations(Dictionary<string, string> queryParams = null);

        /// <summary>
        /// Update the Event Model from recent serEvent received by the WebSocket
        /// </summary>
        /// <param name="evt"> EventViewerEventModel object from which to update.</param>
        /// <param name="updatedEvent"> ISerEvent object to use to update the evt.</param>
        /// <returns>
        ///     The asynchronous task.
        /// </returns>
        Task UpdateEventModelFromSerEvent(EventViewerEventModel evt, ISerEvent updatedEvent);

        /// <summary>
        ///     Get Serer event and convert into Event Viewer Event Model Collection
        /// </summary>
        /// <param name="state">State To Query on, which has end time as compared to last event time</param>
        /// <param name="getFromStart">does count start from the beginning</param>
        /// <returns>
        ///     The asynchronous task whose result contains the converted list of EventViewerEventModel.
        /// </returns>
        Task<IList<EventViewerEventModel>> GetEvents(EventViewerStateModel state, bool getFromStart);

        /// <summary>
        ///     Get list of Triggers
        /// </summary>
        /// <returns>
        ///     The asynchronous task whose result contains the Achievedsituations if any.
        /// </returns>
        Task LoadLists();

        /// <summary>
        ///     Initiate's Streams for Play-Back
        /// </summary>
        /// <param name="cameraList">List Of Camera for which Stream needs to be Initiated.</param>
        void InitiateStreams(List<string> cameraList);

        /// <summary>
        ///     Closing Phoenix Connection on close of Application
        /// </summary>
        void RequestClose();

        /// <summary>
        /// Gets the connected systems.
        /// </summary>
        /// <returns>
        ///     The asynchronous task whose result contains the connected systems if any.
        /// </returns>
        Task<IList<ConnectedSystemModel>> GetConnectedSystems();

        /// <summary>
        ///     Logout of the currently logged in system.
        /// </summary>
        void Logout();

        /// <summary>
        /// Gets a list of devices matching the given source text.
        /// </summary>
        /// <param name="sourceText">The text to search on.</param>
        /// <returns>
        ///     The resulting list of <see cref="ISerDevice" /> Objects
        /// </returns>
        Task<IList<ISerDevice>> GetDevices(string sourceText);

        /// <summary>
        /// Gets a list of data sources matching the given source text.
        /// </summary>
        /// <param name="sourceText">The text to search on.</param>
        /// <returns>
        ///     The resulting list of <see cref="ISerDataSource" /> Objects
        /// </returns>
        Task<IList<ISerDataSource>> GetDataSources(string sourceText);
    }
}
