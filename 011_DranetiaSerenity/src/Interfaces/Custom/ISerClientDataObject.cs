using Dranetia.Phoenix.DataTypes.Enum;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dranetia.Serenity.Enums;

namespace Dranetia.Serenity.Interfaces.Custom
{
    /// <summary>
    /// The root object of the saved client data. Changes stay in memory until SaveAsync is called.
    /// </summary>
    public interface ISerClientDataObject
    {
        string Version { get; set; }
        IList<ISerCellGridDefinition> CellGridDefinitions { get; set; }
        IList<ISerSavedFilter> SavedFilters { get; set; }
        ISerSavedFilter CurrentFilter { get; set; }
        ISerPhxUserPreferences UserPreferences { get; set; }
        IDictionary<string, ISerMapSettings> MapSettings { get; set; }
        /// <summary>
        /// Keyed by string, so a duplicate key replaces the earlier entry.
        /// </summary>
        IDictionary<string, string> SavedPluginPasswords { get; set; }

        /// <summary>
        /// Persists every property listed here. Callers should await it before relying on the
        /// stored data.
        /// </summary>
        Task SaveAsync();

        /// <summary>
        /// Creates a new tab based on the given layout.  The new tab will have a unique ID.
        /// </summary>
        /// <param name="layout">The grid layout for the tab</param>
        /// <returns>A new tab object</returns>
        ISerTab NewTab(ISerCellGridDefinition layout);

        /// <summary>
        /// Creates a new standard tab based on the given layout type. The new tab will have a unique ID. Currently,
        /// users cannot create map tabs on their own, just standard tabs.
        /// </summary>
        /// <param name="layoutType">The layout enum for the tab</param>
        /// <returns>A new standard tab object</returns>
        ISerTab NewTab(LayoutType layoutType);

        /// <summary>
        /// Creates a new window object based on the client data file specification
        /// </summary>
        /// <returns>A new window object</returns>
        ISerWindow NewWindow();

        /// <summary>
        /// Creates a new cell object based on the client data file specification
        /// </summary>
        /// <returns>A new cell object</returns>
        ISerCell NewCell();

        /// <summary>
        /// Creates a new playback state object based on the client data file specification
        /// </summary>
        /// <returns>A new playback state object</returns>
        ISerPlaybackState NewPlaybackState();

        /// <summary>
        /// Creates a new map settings object based on the client data file specification
        /// </summary>
        /// <returns>A new map settings object</returns>
        ISerMapSettings NewMapSettings();
        
        /// <summary>
        /// Returns the tab list filter from the local client data store.
        /// </summary>
        ISerTabListFilter TabListFilter { get; set; }

        /// <summary>
        /// Returns the workspace list filter from the local client data store.
        /// </summary>
        ISerWorkspaceListFilter WorkspaceListFilter { get; set; }

        /// <summary>
        /// Returns the Source Pane - Add New Tab filter from the local client data store.
        /// </summary>
        ISerAddNewTabListFilter AddNewTabListFilter { get; set; }

        /// <summary>
        /// Indicates if the source dialog is in folder view or list view.
        /// </summary>
        bool IsFolderViewSelected { get; set; }

        /// <summary>
        /// Only the listed quick launch groups are enabled. An empty list enables none.
        /// </summary>
        IList<QuickLaunchGroupType> EnabledQuickLaunchButtons { get; set; }

        /// <summary>
        /// Keyed by string. Each value is the remembered folder state in the source tree.
        /// </summary>
        IDictionary<string, FolderTagState> SourceTreeState { get; set; }
    
    }
}
