using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Resources;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Dranetia.Phoenix.Interfaces.Devices;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// Interface for a data source (i.e. camera)
    /// </summary>
    public interface ISerDataSource : IModifiableResource, ISerResourceBase
    {
        /// <summary>
        /// Name of the data source
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Globally Unique ID of the data source
        /// </summary>
        string ID { get; }

        /// <summary>
        /// IP address of the device - ie 172.25.8.180
        /// </summary>
        string IP { get; }

        /// <summary>
        /// Device endpoint - ie http://172.25.8.180
        /// </summary>
        Uri DeviceEndpoint { get; }

        /// <summary>
        /// Encoding (currently only "mjpeg" or "h264")
        /// </summary>
        string Encoding { get; }

        /// <summary>
        /// Data source state
        /// </summary>
        string State { get; set; }

        /// <summary>
        /// Capturing - indicates that the network video server (VX) is attached to the video
        /// </summary>
        bool Capturing { get; set; }

        /// <summary>
        /// Recording - indicates that the network video server (VX) is recording the video to its own database for later playback
        /// </summary>
        bool Recording { get; set; }

        /// <summary>
        /// Recorded - indicates that some frames from the video have been recorded to the database in the past
        /// </summary>
        bool Recorded { get; set; }

        /// <summary>
        /// Can the video stream be watched live
        /// </summary>
        bool Live { get; set; }

        /// <summary>
        /// Gets the preference order index for the data source.  This index determines
        /// the order of preference for deciding which video is used for a particular Platform.
        /// Lower index means higher preference.
        /// </summary>
        int? Index { get; set; }

        /// <summary>
        /// Number is separate from Index; only Index has a documented preference order.
        /// </summary>
        int? Number { get; set; }

        /// <summary>
        /// Gets the Days to keep recordings.
        ///     null = Retain recordings indefinitely.
        /// </summary>
        int? RetentionLimit { get; set; }

        /// <summary>
        /// Percent threshold of disk use before deleting expiring fragments
        /// </summary>
        int? PruningThreshold { get; set; }

        /// <summary>
        /// Gets value indicating if the ptz control is available
        /// </summary>
        bool IsPTZ { get; }

        /// <summary>
        /// Is Device online.
        /// </summary>
        bool IsOnline { get; }

        /// <summary>
        /// Is Alarm Active
        /// </summary>
        bool IsAlarmActive { get; }

        /// <summary>
        /// An int, unlike the DeviceType enum on ISerDevice, so the two are not the same type.
        /// </summary>
        int DeviceType { get; }

        /// <summary>
        /// Gets the Driver Instance ID of the source device.  Used to distinguish
        /// between the NVR and the device when multiple sources may exist for the same device
        /// </summary>
        int InstanceID { get; }

        /// <summary>
        /// Enables or disables overall data source/camera functionality.
        /// </summary>
        bool Enabled { get; set; }

        /// <summary>
        /// Returns the ptz controller associated with this data source
        /// The ptz controller uses the cached data on the client and might be stale if the config on the server hasn't been refreshed
        /// </summary>
        /// <returns></returns>
        Task<ISerPtzController> GetPtzControllerFromCache();

        /// <summary>
        /// Returns the ptz controller associated with this data source from the server
        /// </summary>
        /// <returns></returns>
        Task<ISerPtzController> GetPtzControllerFromServer();

        /// <summary>
        /// Can we take snap shot or not
        /// </summary>
        /// <returns></returns>
        bool CanSnapShot();

        /// <summary>
        /// Gets a live jpg image snapshot of the camera with the specified width
        /// If unable to take a snap shot, returns a place holder with something like "Taking snapshot" in it
        /// </summary>
        /// <returns>The raw image data</returns>
        Task<BitmapImage> SnapShot(int width);

        /// <summary>
        /// Gets flag indicating if the data source can provide clips.
        /// </summary>
        bool HasClips { get; }

        /// <summary>
        /// Gets flag indicating if the data source has PTZ control.
        /// </summary>
        bool HasPtzController { get; }

        /// <summary>
        /// The time bounds are nullable, so either end may be left open. Set edge to true to ask
        /// for clips from the device's own storage, which relates to SupportsEdgeStorage.
        /// </summary>
        Task<IList<ISerClip>> GetClipsAsync(
            ClipType type,
            DateTime? startTimeUtc,
            DateTime? endTimeUtc,
            IDictionary<string, string> queryParams = null,
            bool edge = false);

        Task<ISerDevice> GetDevice();

        /// <summary>
        /// Streams this source offers; RefreshDataInterfaces reloads them.
        /// </summary>
        IList<ISerDataInterface> DataInterfaces { get; }

        DataSourceType DataSourceType { get; }

        /// <summary>
        /// Settable cache of the last image, separate from the SnapShot call.
        /// </summary>
        BitmapImage LastSnapShot { get; set; }

        /// <summary>
        /// The Embedded members hold data that came with the source; the matching Get or Refresh
        /// methods fetch it again.
        /// </summary>
        ISerDevice EmbeddedDevice { get; }

        ISerPtzController EmbeddedPtzController { get; }

        IList<ISerDataStorage> EmbeddedDataStorages { get; }

        ISerResourceMeta EmbeddedResourceMeta { get; }

        Task<ISerMember> GetMember();

        ISerMember Member { get; }

        void RefreshAlarmStatus();

        bool IsAggregated { get; }

        bool HasAudio { get; }

        bool HasMetadata { get; }

        IStreamingDeviceInfo DeviceInfo { get; }

        Task<IList<ISerDataSession>> GetDataSessionsAsync();

        Task<ISerMultiview> GetMultiviewAsync();

        /// <summary>
        /// Separate sources are used for audio and metadata streams.
        /// </summary>
        ISerDataSource AudioDataSource { get; }

        ISerDataSource MetadataDataSource { get; set; }

        /// <summary>
        /// Despite the Get prefix, this is a property, not a method.
        /// </summary>
        IList<string> GetMetadataDataSourceIds { get; }

        /// <summary>
        /// Free slot for UI state, typed as object.
        /// </summary>
        object UIData { get; set; }

        bool SupportsEdgeStorage { get; }

        IList<ISerPriorFieldValue> HistoricalNames { get; }

        Task RefreshEmbeddedDevice();

        Task RefreshDataInterfaces();

        string DeviceId { get; }

        bool IsAuthenticated { get; }

        /// <summary>
        /// Reports an inconsistency between IDs; check it before trusting ID or DeviceId.
        /// </summary>
        bool IdInconsistent { get; }

        /// <summary>
        /// Set forceRefresh to true to skip any cached list.
        /// </summary>
        Task<IList<ISerDataStorage>> GetAllDataStoragesAsync(bool forceRefresh);

        Task<IList<ISerDataStorage>> GetDataStoragesAsync(bool forceRefresh);

        /// <summary>
        /// Pass dataSources to choose the audio source from that set; the default is null.
        /// </summary>
        Task<ISerDataSource> GetAudioDataSourceAsync(IEnumerable<ISerDataSource> dataSources = null);

        string GetAudioDataSourceId();

        Task<IList<ISerTag>> GetTags();

        bool IsPixelSearchEnabled { get; }

        Task<ISerConfigMotion> GetConfigMotionAsync();

        Task<ISerConfigPtz> GetConfigPtzAsync();

        Task<ISerConfigSmartCompression> GetConfigSmartCompressionAsync();

        Task<List<ISerConfigVideoEncoding>> GetConfigVideoEncodingsAsync();

        ISerAnalyticConfigs EmbeddedAnalyticConfigs { get; }

        Task<ISerAnalyticConfigs> GetAnalyticConfigsAsync();

        Task<List<ISerAnalyticSession>> GetAnalyticSessionsAsync();

        /// <summary>
        /// Splits the frame into a rows by columns grid and searches the given zones between
        /// startTime and endTime. For example, 4 rows and 4 columns give 16 cells.
        /// </summary>
        Task<ISerPixelSearch> CreateNewPixelSearch(
            int rows,
            int columns,
            DateTime startTime,
            DateTime endTime,
            IEnumerable<System.Windows.Int32Rect> zones);

        Task<SerResourceRels> GetVideoRels();

        IList<ISerLinkedPtzInfo> LinkedPtzInfo { get; }

        IList<DataSourceCapability> Capabilities { get; }

        /// <summary>
        /// Call this before relying on PTZ entries in Capabilities.
        /// </summary>
        Task EnsurePtzCapabilitiesAreAccurate();

        Task<bool> GetIsAdvancedAnalyticsLicensedAsync();

        Task<IList<string>> GetAnalyticsConformance();

        /// <summary>
        /// Check this before calling GetAnalyticConfigsAsync.
        /// </summary>
        bool SupportsAnalyticConfigs();

        Task UpdateResourceMeta();
    }
}
