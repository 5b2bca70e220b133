/*
 * Holds one client's saved user settings (grid layouts, filters, preferences, plugin passwords,
 * quick-launch buttons and map settings) and moves them to and from the JSON text of an
 * ISerDataObject. ParseDataObject builds an instance from that text, using converters that map
 * interface-typed members to concrete classes, and then binds it to the data object. SaveAsync
 * later serializes the public properties back into that same data object's Data and saves it. The
 * New methods hand out fresh tabs, windows, cells, playback states and map settings with starting
 * values.
 */
namespace Dranetia.Serenity.Resources.Custom
{
    using System;
    using System.Collections.Generic;
    using Dranetia.Phoenix.DataTypes.Enum;
    using Interfaces;
    using Phoenix.Common.Logging;
    using Newtonsoft.Json;
    using Interfaces.Custom;
    using System.Threading.Tasks;
    using Enums;

    public class SerClientDataObject : ISerClientDataObject
    {
        /// <summary>
        /// Json.NET's default settings skip private fields, so the client id and backing data
        /// object stay out of the saved JSON and ParseDataObject restores them after reading.
        /// </summary>
        private Guid _clientId;
        private ISerDataObject _serDataObject;

        //Version variable for storing the version to check the users settings that they are using the latest version that we are using.
        private string _version;
        public string Version
        {
            get
            {
                // This should never happen but if it does default to an expected version.
                if (string.IsNullOrEmpty(_version))
                {
                    // The default is stored as well as returned, so a later save writes "1.0.0"
                    // into the JSON.
                    _version = "1.0.0";
                }
                return _version;
            }
            set
            {
                _version = value;
            }
        }

        public IList<ISerCellGridDefinition> CellGridDefinitions { get; set; }
        public IList<ISerSavedFilter> SavedFilters { get; set; }
        public ISerSavedFilter CurrentFilter { get; set; }
        public ISerPhxUserPreferences UserPreferences { get; set; }
        public IDictionary<string, string> SavedPluginPasswords { get; set; }

        /// <summary>
        /// Retrieves or stores the user's filter settings for the "Tabs" source tree list
        /// </summary>
        public ISerTabListFilter TabListFilter { get; set; }

        /// <summary>
        /// Retrieves or stores the user's filter settings for the "Workspaces" source list
        /// </summary>
        public ISerWorkspaceListFilter WorkspaceListFilter { get; set; }
        
        public ISerAddNewTabListFilter AddNewTabListFilter { get; set; }

        /// <summary>
        /// Retrieves or stores whether the user has the source tree in the "Folders" view state
        /// </summary>
        public bool IsFolderViewSelected { get; set; }

        /// <summary>
        /// Retrieves or stores the expand/collapsed state of all of the folders in the folder treenodes
        /// </summary>
        public IDictionary<string, FolderTagState> SourceTreeState { get; set; }
        public IList<QuickLaunchGroupType> EnabledQuickLaunchButtons { get; set; }
        public IDictionary<string, ISerMapSettings> MapSettings { get; set; }

        /// <summary>
        /// Json.NET calls this parameterless constructor when deserializing, so the result has no
        /// backing data object until ParseDataObject attaches one.
        /// </summary>
        public SerClientDataObject()
            : this(null, Guid.Empty)
        {
        }

        public SerClientDataObject(ISerDataObject serDataObject, Guid clientId)
        {
            // Only these three members get empty starting values; the other lists, dictionaries
            // and filters stay null until they are set or read from JSON.
            UserPreferences = new SerPhxUserPreferences();
            SavedPluginPasswords = new Dictionary<string, string>();

            MapSettings = new Dictionary<string, ISerMapSettings>();

            _clientId = clientId;
            _serDataObject = serDataObject;
        }

        public async Task SaveAsync()
        {
            try
            {
                // Serializes every public property, including Version, which fills in its default
                // when empty.
                string json = JsonConvert.SerializeObject(this);

                // Without a backing data object the JSON is built and then dropped, so nothing is
                // stored.
                if (_serDataObject != null)
                {
                    _serDataObject.Data = json;
                    await _serDataObject.SaveAsync();
                }
            }
            catch (Exception e)
            {
                // Serialization and save failures are only logged at debug level, and the returned
                // task still completes normally, so callers can't tell that the save failed.
                Log.DebugException("Failed to save user data object to server.", e);
            }
        }

        internal static ISerClientDataObject ParseDataObject(ISerDataObject serDataObject)
        {
            // Null input gives null, while unreadable JSON gives a fresh default object at the
            // end.
            if (serDataObject == null)
            {
                Log.Debug("null serDataObject");
                return null;
            }

            try
            {
                // Each converter tells Json.NET which concrete class to create for an
                // interface-typed member, since an interface can't be instantiated.
                SerClientDataObject clientDataObject = JsonConvert.DeserializeObject<SerClientDataObject>(serDataObject.Data,
                                                                            new SerCellConverter(),
                                                                            new SerWorkspaceConverter(),
                                                                            new SerWindowConverter(),
                                                                            new SerCellGridDefinitionConverter(),
                                                                            new SerCellDefinitionConverter(),
                                                                            new SerSavedFilterConverter(),
                                                                            new SerPhxUserPreferencesConverter(),
                                                                            new SerPlaybackStateConverter(),
                                                                            new SerPtzStateConverter(),
                                                                            new SerExportClipConverter(),
                                                                            new SerTabListFilterConverter(),
                                                                            new SerWorkspaceListFilterConverter(),
                                                                            new SerAddNewTabListFilterConverter(),
                                                                            new SerMapSettingsConverter());

                // DeserializeObject returns null when Data holds the JSON literal null, and that
                // case falls through to the fresh object at the end.
                if (clientDataObject != null)
                {
                    clientDataObject._serDataObject = serDataObject;
                    // The client id comes from ClientType through the Guid constructor, which
                    // throws on a value it can't read; inside this try that failure is caught and
                    // logged.
                    clientDataObject._clientId = new Guid(serDataObject.ClientType);
                    return clientDataObject;
                }
            }
            catch (Exception e)
            {
                Log.Error("Failed to deserialize client data object", e);
            }

            // This fallback covers null or unreadable JSON with an object holding constructor
            // defaults and bound to the same data object, so a later SaveAsync replaces the stored
            // text. This call is outside the try, so a ClientType the Guid constructor can't read
            // throws to the caller here.
            return new SerClientDataObject(serDataObject, new Guid(serDataObject.ClientType));
        }

        public ISerTab NewTab(ISerCellGridDefinition layout)
        {
            // The tab gets one new empty cell per entry in layout.Cells; for example, a layout
            // with four cell definitions yields four cells, each with its own Guid. The
            // definitions themselves aren't copied.
            SerTab newTab = new SerTab
            {
                CurrentLayoutId = layout.ID.ToLayoutType()
            };

            foreach (var cell in layout.Cells)
            {
                newTab.Cells.Add(NewCell());
            }

            return newTab;
        }

        public ISerTab NewTab(LayoutType layoutType)
        {
            // Unlike the overload that takes a layout definition, this one adds no cells.
            return new SerTab { CurrentLayoutId = layoutType };
        }

        public ISerWindow NewWindow()
        {
            return new SerWindow();
        }

        public ISerCell NewCell()
        {
            // A new random Id on each call means cells made here don't share ids.
            return new SerCell { Id = Guid.NewGuid(), ContentType = CellContentType.Empty };
        }

        public ISerPlaybackState NewPlaybackState()
        {
            return new SerPlaybackState();
        }

        public ISerMapSettings NewMapSettings()
        {
            return new SerMapSettings
            {
                ShowCameraNumbers = true,
                ShowHoverInfo = true,
                MarkerSize = 150,
                BackgroundColor = uint.MaxValue - 0xFFFFFF,
                CameraNumberColor = 0xFFFFFF00,
                IsDirty = false
            };
        }
    }
}
