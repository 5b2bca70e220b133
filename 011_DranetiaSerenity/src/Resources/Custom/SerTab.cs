/*
 * Models a saved video tab: its layout, cells, investigation timeline state, export clips,
 * playback sync state and the data object it came from. ParseDataObject turns a stored data object
 * into a tab in three steps: it validates the JSON, deserializes it with the listed converters,
 * and then stamps owner details from the data object. When validation fails, or deserialization
 * throws or yields null, it still returns a minimal tab tied to the data object. Cells and
 * ExportClips are created on demand, and Clone copies the settings while cloning each cell and
 * clip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.DataTypes.Enum;
using Dranetia.Phoenix.DataTypes.Video;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Custom;

namespace Dranetia.Serenity.Resources.Custom
{
    public class SerTab : SerResourceBase, ISerTab, ICloneable
    {
        #region Fields
        /// <summary>
        /// Used only as the starting capacity of the Cells list; nothing in this class stops more
        /// than 64 cells from being added.
        /// </summary>
        private static readonly int _maxCellCount = 64;

        /// <summary>
        /// Each instance starts with a fresh Guid, so a clone or fallback tab gets a new Id unless
        /// one is assigned.
        /// </summary>
        private Guid _id = Guid.NewGuid();

        [NonSerialized]
        private IList<ISerCell> _cells;

        [NonSerialized]
        private IList<ISerExportClip> _exportClips;

        /// <summary>
        /// The data object the tab was parsed from. User reads through it, and Clone shares it with
        /// the original instead of copying it.
        /// </summary>
        private ISerDataObject _serDataObject;
        #endregion

        #region .ctor
        /// <summary>
        /// Sets the tab type and a header marking the object as a version 2.0 tab. The data-object
        /// constructor below sets neither, which leaves CommonHeader null.
        /// </summary>
        public SerTab()
        {
            TabType = TabType.Video;
            CommonHeader = new SerCommonHeader()
            {
                DataType = DataType.Tab,
                Version = "2.0"
            };
        }

        /// <summary>
        /// ParseDataObject returns a tab built this way as its fallback, so such a tab carries only
        /// its data object and defaults, with no Owner set.
        /// </summary>
        public SerTab(ISerDataObject serDataObject)
        {
            _serDataObject = serDataObject;
        }
        #endregion

        #region Properties

        public ISerCommonHeader CommonHeader { get; set; }

        public DateTime ModifiedDate { get; set; }

        public TabType TabType { get; set; }

        public CollaborationOption CollaborationOption { get; set; }

        public Guid SavedID { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public LayoutType CurrentLayoutId { get; set; }

        public uint ActiveCellIndex { get; set; }

        /// <summary>
        /// Created on first read and recreated if set to null, so the getter never returns null.
        /// </summary>
        public IList<ISerCell> Cells
        {
            get { return _cells ?? (_cells = new List<ISerCell>(_maxCellCount)); }
            set { _cells = value; }
        }

        public string KeyboardShortcut { get; set; }

        public DateTime? InvestigationStartTime { get; set; }

        public DateTime? InvestigationEndTime { get; set; }

        public DateTime? InvestigationCurrentTime { get; set; }

        public double? InvestigationTimelineZoom { get; set; }

        public double? InvestigationTimelineControlRowHeight { get; set; }

        /// <summary>
        /// Created on demand like Cells, so reading it never yields null.
        /// </summary>
        public IList<ISerExportClip> ExportClips
        {
            get { return _exportClips ?? (_exportClips = new List<ISerExportClip>()); }
            set { _exportClips = value; }
        }

        public string ExportPlaylistModelSerialized { get; set; }

        public string SelectedMonitorWallId { get; set; }

        public string Owner { get; set; }

        public string OwnerFriendlyName { get; set; }

        public ISerPlaybackState SyncPlaybackState { get; set; }

        /// <summary>
        /// Used to track the current time relative to relative time in sync playback.
        /// </summary>
        public ISerPlaybackState CurrentSyncPlaybackState { get; set; }

        public static readonly string CLIENT_TYPE = "com.dranetia.oc.tab";

        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string TabModeModelSerialized { get; set; }

        /// <summary>
        /// The initializer runs for both constructors, so even a fallback tab reports HighQuality.
        /// </summary>
        public VideoQuality VideoQuality { get; set; } = VideoQuality.HighQuality;

        public VideoAspectRatioMode? VideoAspectRatio { get; set; }

        public bool? CollapseSpaceBetweenCells { get; set; }

        public Guid SettingsKey { get; set; }

        /// <summary>
        /// Null when the tab has no data object or the data object carries no embedded resources.
        /// </summary>
        public ISerUser User
        {
            get { return _serDataObject?.EmbeddedResources?.User; }
        }

        public ISerDataObject SerDataObject
        {
            get { return _serDataObject; }
            set { _serDataObject = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Only creates the clip, with a new Guid string as its Id; the caller must add it to
        /// ExportClips itself.
        /// </summary>
        public ISerExportClip NewExportClip()
        {
            return new SerExportClip { Id = Guid.NewGuid().ToString() };
        }

        #endregion

        #region Public Static Methods
        /// <summary>
        /// Returns null only for a null input; every other path that completes returns a tab.
        /// </summary>
        public static ISerTab ParseDataObject(ISerDataObject serDataObject)
        {
            if (serDataObject == null)
            {
                Log.Debug($"{nameof(SerTab)}.{nameof(ParseDataObject)}: null {nameof(serDataObject)}");
                return null;
            }

            var isValid = false;
            IList<string> validationErrors = null;
            try
            {
                // Only JsonReaderException is caught here, so any other exception from the
                // validator propagates to the caller.
                var validator = new JsonValidators.SerTabValidator(serDataObject.Data);
                isValid = validator.Validate();
                validationErrors = validator.ErrorMessages;
            }
            catch (JsonReaderException e)
            {
                // On malformed JSON, isValid stays false and validationErrors stays null, which
                // leads to the warning branch below.
                Log.WarnException($"Failed to validate {nameof(SerTab)} Dataobject.", e);
            }

            if (isValid)
            {
                try
                {
                    // Runs only after validation passes. Any exception here is logged, and the
                    // method falls through to the fallback tab.
                    var result = JsonConvert.DeserializeObject<SerTab>(serDataObject.Data,
                        new SerCellConverter(),
                        new SerTabConverter(),
                        new SerCellGridDefinitionConverter(),
                        new SerCellDefinitionConverter(),
                        new SerPlaybackStateConverter(),
                        new SerPtzStateConverter(),
                        new SerExportClipConverter());

                    if (result != null)
                    {
                        // Set after deserialization so the parsed tab points at its source and
                        // User resolves. Owner and the friendly name from the data object override
                        // any values the JSON held.
                        result._serDataObject = serDataObject;
                        result.Owner = serDataObject.Owner;
                        result.OwnerFriendlyName = serDataObject.EmbeddedResources?.User?.FriendlyName;

                        return result;
                    }
                }
                catch (Exception e)
                {
                    Log.WarnException(e);
                }
            }
            else
            {
                // validationErrors is null when the validator threw, so an empty list is used and
                // the log shows an empty error string.
                var errorString = string.Join(",", validationErrors ?? new List<string>());
                Log.Warn($"Validation failed for object {serDataObject.Id}: \"{errorString}\"");
            }

            // If something happens that causes us to not actually parse the SerTab , we should at least
            // return a SerTab with all the fields we know to be True from reading the SerDataObject's properties.
            return new SerTab(serDataObject);
        }

        #region ICloneable
        /// <summary>
        /// Performs a "deep" clone. Any reference types are also cloned.
        /// </summary>
        /// <returns>Returns a clone of the original type.</returns>
        public object Clone()
        {
            // Cells and ExportClips are cloned element by element, while SerDataObject and both
            // playback states are shared with the original. The clone gets a fresh Id and a new
            // default CommonHeader from the constructor. OwnerFriendlyName and SettingsKey are not
            // carried over.
            return new SerTab()
            {
                ModifiedDate = ModifiedDate,
                TabType = TabType,
                SavedID = SavedID,
                Name = Name,
                Description = Description,
                CurrentLayoutId = CurrentLayoutId,
                ActiveCellIndex = ActiveCellIndex,
                KeyboardShortcut = KeyboardShortcut,
                InvestigationStartTime = InvestigationStartTime,
                InvestigationEndTime = InvestigationEndTime,
                InvestigationCurrentTime = InvestigationCurrentTime,
                InvestigationTimelineZoom = InvestigationTimelineZoom,
                InvestigationTimelineControlRowHeight = InvestigationTimelineControlRowHeight,
                ExportPlaylistModelSerialized = ExportPlaylistModelSerialized,
                TabModeModelSerialized = TabModeModelSerialized,
                SerDataObject = SerDataObject,
                Owner = Owner,
                SyncPlaybackState = SyncPlaybackState,
                CurrentSyncPlaybackState = CurrentSyncPlaybackState,
                CollaborationOption = CollaborationOption,
                Cells = Cells.Select(cell => (ISerCell)cell.Clone()).ToList(),
                ExportClips = ExportClips.Select(clip => (ISerExportClip)clip.Clone()).ToList(),
                MaximizedCellIndex = MaximizedCellIndex,
                VideoQuality = VideoQuality,
                VideoAspectRatio = VideoAspectRatio,
                CollapseSpaceBetweenCells = CollapseSpaceBetweenCells,
                SelectedMonitorWallId = SelectedMonitorWallId
            };
        }
        #endregion

        /// <summary>
        /// Nullable, and Clone copies it along with the other layout settings.
        /// </summary>
        public int? MaximizedCellIndex { get; set; }
        #endregion
    }
}
