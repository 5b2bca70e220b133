/*
 * Plain data types for the client's tabs, cells, workspaces and saved filters, plus Json.NET
 * converters that let members typed as interfaces be read into concrete classes. Each
 * CustomCreationConverter hands Json.NET a new empty instance, and Json.NET then fills its members
 * from the JSON. SerPluginConverter works differently: it reads the plug-in members into a JObject
 * and passes them to the PluginStartInfo constructor. It is used only for reading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Serenity.Interfaces.Custom;

namespace Dranetia.Serenity.Resources.Custom
{
    /// <summary>
    /// A cell of a tab: what it shows and how.
    /// </summary>
    public class SerCell : ISerCell
    {
        public Guid Id { get; set; }
        public CellContentType ContentType { get; set; }
        public string DataSourceID { get; set; }
        public string PreviousDataSourceID { get; set; }
        public string PluginID { get; set; }
        public string PluginKey { get; set; }
        public string PluginState { get; set; }
        public ISerPlaybackState SinglePlaybackState { get; set; }
        public int VideoRotation { get; set; }
        public bool ShowSimpleMotionOverlay { get; set; }
        public bool ShowAnalyticsDrawingDataOverlay { get; set; }
        public bool ShowLatencyMeasurementTool { get; set; }
        public ISerPlaybackState CollaborativePlaybackState { get; set; }
        public bool RejoinSync { get; set; }
        public bool IsInSyncGroup { get; set; }
        public ISerPlaybackState SyncPlaybackState { get; set; }
        public int PreviousPtzStatus { get; set; }
        public ISerPtzState PreviousPtzState { get; set; }
        public bool IsMuted { get; set; }
        public TimeSpan LoopTime { get; set; }
        public StorageSource DataStorageSource { get; set; }
        public bool IsInLinkedPtzMode { get; set; }
        public string MapID { get; set; }
        public bool ShowAdvancedAnalyticsBoundingBoxes { get; set; }
        public bool ShowAdvancedAnalyticsDetectionZones { get; set; }
        public bool ShowAdvancedAnalyticsCountingLines { get; set; }
        public bool ShowAdvancedAnalyticsCountingLineCounts { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. Value members and strings are copied, but the
        /// playback and PTZ state objects end up shared by the clone and the original, so changing
        /// a member of one of them shows in both. Assigning a new state object to the clone leaves
        /// the original untouched.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// The place of one cell in a cell grid.
    /// </summary>
    public class SerCellDefinition : ISerCellDefinition
    {
        /// <summary>
        /// Index is the only member that CompareTo looks at. Row, Column, Height and Width play no
        /// part in ordering.
        /// </summary>
        public uint Index { get; set; }
        public uint Row { get; set; }
        public uint Column { get; set; }
        public uint Height { get; set; }
        public uint Width { get; set; }

        public int CompareTo(object obj)
        {
            // Definitions are ordered by Index alone. For example, Index 2 against Index 5 gives
            // -1, and two definitions with the same Index compare as equal even if they sit in
            // different rows. Anything that is not an ISerCellDefinition, null included, gives 1,
            // so this definition sorts after it.
            return obj is ISerCellDefinition other ? Index.CompareTo(other.Index) : 1;
        }
    }

    public class SerPlaybackState : ISerPlaybackState
    {
    }

    public class SerPtzState : ISerPtzState
    {
    }

    public class SerPhxUserPreferences : ISerPhxUserPreferences
    {
    }

    public class SerWorkspace : ISerWorkspace
    {
        private IList<ISerWindow> _windows;

        public IList<ISerWindow> Windows
        {
            // The list is created on first read when the field is null, so the getter never
            // returns null. Setting null only resets the field, and the next read creates a new
            // empty list.
            get => _windows ?? (_windows = new List<ISerWindow>());
            set => _windows = value;
        }
    }

    public class SerSavedFilter : ISerSavedFilter
    {
        public string FilterText { get; set; }
        public string SiteIdFilter { get; set; }
        public int StatusFilter { get; set; }
        public int RecordingFilter { get; set; }
        public int OnScreenFilter { get; set; }
        public int OnboardStorageFilter { get; set; }
        public int StreamingFilter { get; set; }
        public int TypeFilter { get; set; }
        /// <summary>
        /// Unlike Windows, this list has no default and stays null unless the JSON or a caller sets
        /// it.
        /// </summary>
        public IList<string> TagIDs { get; set; }
    }

    public class SerCellConverter : CustomCreationConverter<ISerCell>
    {
        /// <summary>
        /// The objectType argument is ignored, so every ISerCell read through this converter
        /// becomes a SerCell. The same pattern is used by each creation converter below.
        /// </summary>
        public override ISerCell Create(Type objectType) => new SerCell();
    }

    public class SerCellDefinitionConverter : CustomCreationConverter<ISerCellDefinition>
    {
        public override ISerCellDefinition Create(Type objectType) => new SerCellDefinition();
    }

    public class SerCellGridDefinitionConverter : CustomCreationConverter<ISerCellGridDefinition>
    {
        public override ISerCellGridDefinition Create(Type objectType) => new SerCellGridDefinition();
    }

    public class SerPlaybackStateConverter : CustomCreationConverter<ISerPlaybackState>
    {
        public override ISerPlaybackState Create(Type objectType) => new SerPlaybackState();
    }

    public class SerPhxUserPreferencesConverter : CustomCreationConverter<ISerPhxUserPreferences>
    {
        public override ISerPhxUserPreferences Create(Type objectType) => new SerPhxUserPreferences();
    }

    public class SerWorkspaceConverter : CustomCreationConverter<ISerWorkspace>
    {
        public override ISerWorkspace Create(Type objectType) => new SerWorkspace();
    }

    public class SerSavedFilterConverter : CustomCreationConverter<ISerSavedFilter>
    {
        public override ISerSavedFilter Create(Type objectType) => new SerSavedFilter();
    }

    public class SerViewsToDestinationsConverter : CustomCreationConverter<ISerViewsToDestinations>
    {
        public override ISerViewsToDestinations Create(Type objectType) => new SerViewsToDestinations();
    }

    public class SerTabUpdateConverter : CustomCreationConverter<ISerTabUpdate>
    {
        public override ISerTabUpdate Create(Type objectType) => new SerTabUpdate();
    }
}

namespace Dranetia.Serenity.Resources.Custom
{
    using Dranetia.Phoenix.DataTypes.Plugins;
    using Dranetia.Phoenix.Interfaces.Plugins;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// Reads a plug-in start info (which has no empty constructor) from its serialized members.
    /// </summary>
    public class SerPluginConverter : JsonConverter<IPluginStartInfo>
    {
        /// <summary>
        /// With CanWrite false, Json.NET does not use this converter when writing, and objects are
        /// written with default serialization. WriteJson is therefore reached only if called
        /// directly.
        /// </summary>
        public override bool CanWrite => false;

        public override IPluginStartInfo ReadJson(JsonReader reader, Type objectType, IPluginStartInfo existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // A JSON null becomes a null start info, and no object is loaded.
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            // Loading the whole object lets the members be read by name, in any order.
            var json = JObject.Load(reader);
            // The member names are the interface's property names (ID, Key, Name, Type). A missing
            // string member gives null. A missing Type gives the default PluginType. Type is
            // converted with the given serializer, so that serializer's settings also apply to it.
            return new PluginStartInfo((string)json[nameof(IPluginStartInfo.ID)], (string)json[nameof(IPluginStartInfo.Key)],
                (string)json[nameof(IPluginStartInfo.Name)], json[nameof(IPluginStartInfo.Type)]?.ToObject<PluginType>(serializer) ?? default(PluginType));
        }

        public override void WriteJson(JsonWriter writer, IPluginStartInfo value, JsonSerializer serializer)
        {
            // Throws if called directly.
            throw new NotSupportedException();
        }
    }
}
