using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dranetia.Serenity.Interfaces.Custom
{
    /// <summary>
    /// Clone must copy every serialized property, otherwise copied cells lose their state. The
    /// JsonProperty names are the saved-file format.
    /// </summary>
    public interface ISerCell : ICloneable
    {
        #region JSON
            /// <summary>
            /// Gets or sets the id.
            /// </summary>
            [JsonProperty("cell_id")]
            Guid Id { get; set; }

            /// <summary>
            /// Gets or sets the type of the data model.
            /// </summary>
            [JsonConverter(typeof(StringEnumConverter))]
            [JsonProperty("content_type")]
            CellContentType ContentType { get; set; }
  
            /// <summary>
            /// Gets or sets the data source ID
            /// </summary>
            [JsonProperty("data_source_id")]
            string DataSourceID { get; set; }

            /// <summary>
            /// Gets or sets the initial data source ID
            /// </summary>
            [JsonIgnore]
            string PreviousDataSourceID { get; set; }

            /// <summary>
            /// Gets or sets the plugin ID
            /// </summary>
            [JsonProperty("plugin_id")]
            string PluginID { get; set; }

            /// <summary>
            /// Gets or sets the plugin key.
            /// </summary>
            [JsonProperty("plugin_key")]
            string PluginKey { get; set; }

            /// <summary>
            /// Gets or sets the application-dependent state object which is returned from the application in getstate() and can
            /// be replayed back into the plugin via setstate().  This will get initially set from the productProperties of the
            /// data source, and the current state of the cell will replace this property once the plugin has successfully set
            /// state.
            /// </summary>
            [JsonProperty("plugin_state")]
            String PluginState { get; set; }

            /// <summary>
            /// Gets or sets the playback state.
            /// </summary>
            [JsonProperty("playback_state")]
            ISerPlaybackState SinglePlaybackState { get; set; }

            /// <summary>
            /// Gets or sets the video rotation.
            /// </summary>
            [JsonProperty("video_rotation")]
            int VideoRotation { get; set; }

            /// <summary>
            /// Gets or sets the show simple motion overlay.
            /// </summary>
            /// <value>The show simple motion overlay.</value>
            [JsonProperty("simple_motion_overlay")]
            bool ShowSimpleMotionOverlay { get; set; }

            /// <summary>
            /// Gets or sets the show analytics drawing data overlay.
            /// </summary>
            /// <value>The show analytics drawing data overlay.</value>
            [JsonProperty("analytics_drawing_overlay")]
            bool ShowAnalyticsDrawingDataOverlay { get; set; }

            /// <summary>
            /// Gets or sets the show latency measurement tool.
            /// </summary>
            /// <value>The show latency measurement tool.</value>
            [JsonProperty("latency_measurement_tool")]
            bool ShowLatencyMeasurementTool { get; set; }

            /// <summary>
            /// Gets or sets the collaborative playback state.
            /// </summary>
            [JsonProperty("collaborative_playback_state")]
            ISerPlaybackState CollaborativePlaybackState { get; set; }

            /// <summary>
            /// Gets or sets whether or not this cell should stream collaborative or not.
            /// </summary>
            [JsonProperty("is_in_sync")]
            bool RejoinSync { get; set; }

            /// <summary>
            /// Gets or sets whether or not this cell is in a sync group.
            /// </summary>
            [JsonProperty("is_in_sync_group")]
            bool IsInSyncGroup { get; set; }

            /// <summary>
            /// Gets or sets the sync playback state.
            /// </summary>
            [JsonProperty("sync_playback_state")]
            ISerPlaybackState SyncPlaybackState { get; set; }

            /// <summary>
            /// Gets or sets the previous ptz status of the cell. This is mainly used
            /// on intial caching of ptz state so that there is no control flashing.
            /// </summary>
            [JsonProperty("ptz_status")]
            int PreviousPtzStatus { get; set; }

            /// <summary>
            /// Gets or sets the previous ptz state of the cell. This is mainly used
            /// on intial caching of ptz state so that there is no control flashing.
            /// </summary>
            [JsonProperty("ptz_state")]
            ISerPtzState PreviousPtzState { get; set; }

            /// <summary>
            /// Gets or sets the is muted.
            /// </summary>
            [JsonProperty("is_muted")]
            bool IsMuted { get; set; }

            /// <summary>
            /// Gets or sets the loop time.
            /// </summary>
            /// <value>The loop time.</value>
            [JsonIgnore]
            TimeSpan LoopTime { get; set; }

            /// <summary>
            /// Gets or sets the data storage source.
            /// </summary>
            [JsonProperty("storage")]
            StorageSource DataStorageSource { get; set; }

            /// <summary>
            /// Gets or sets whether or not this cell should use its linked camera with PTZ.
            /// </summary>
            [JsonProperty("is_in_linked_ptz_mode")]
            bool IsInLinkedPtzMode { get; set; }

            /// <summary>
            /// Gets or sets the map id.
            /// </summary>
            [JsonProperty("map_id")]
            string MapID { get; set; }

            /// <summary>
            /// Gets or sets the show advanced analytics bounding boxes.
            /// </summary>
            /// <value>The show advanced analytics bounding boxes.</value>
            [JsonProperty("advanced_analytics_bounding_boxes")]
            bool ShowAdvancedAnalyticsBoundingBoxes { get; set; }

            /// <summary>
            /// Gets or sets the show advanced analytics detection zones.
            /// </summary>
            /// <value>The show advanced analytics detection zones.</value>
            [JsonProperty("advanced_analytics_detection_zones")]
            bool ShowAdvancedAnalyticsDetectionZones { get; set; }

            /// <summary>
            /// Gets or sets the show advanced analytics counting lines.
            /// </summary>
            /// <value>The show advanced analytics counting lines.</value>
            [JsonProperty("advanced_analytics_counting_lines")]
            bool ShowAdvancedAnalyticsCountingLines { get; set; }

            /// <summary>
            /// Gets or sets the show advanced analytics counting line counts.
            /// </summary>
            /// <value>The show advanced analytics counting line counts.</value>
            [JsonProperty("advanced_analytics_counting_line_counts")]
            bool ShowAdvancedAnalyticsCountingLineCounts { get; set; }
        #endregion
    }
}
