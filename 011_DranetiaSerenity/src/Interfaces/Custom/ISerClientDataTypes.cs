using System;
using System.Collections.Generic;
using Dranetia.Phoenix.DataTypes.Video;

namespace Dranetia.Serenity.Interfaces.Custom
{
    /// <summary>
    /// A tab of video cells kept in a client data object.
    /// </summary>
    public interface ISerTab : ICloneable
    {
        Guid SettingsKey { get; set; }

        VideoQuality VideoQuality { get; set; }

        VideoAspectRatioMode? VideoAspectRatio { get; set; }

        bool? CollapseSpaceBetweenCells { get; set; }
    }

    /// <summary>
    /// A window of a workspace and its tabs.
    /// </summary>
    public interface ISerWindow
    {
        Guid Id { get; set; }

        IList<ISerTab> Tabs { get; set; }
    }

    /// <summary>
    /// A saved arrangement of windows.
    /// </summary>
    public interface ISerWorkspace
    {
        IList<ISerWindow> Windows { get; set; }
    }

    /// <summary>
    /// The playback position of a cell or of a synchronised tab.
    /// </summary>
    public interface ISerPlaybackState
    {
    }

    /// <summary>
    /// The PTZ state a cell had.
    /// </summary>
    public interface ISerPtzState
    {
    }

    /// <summary>
    /// The user's preferences kept in the client data object.
    /// </summary>
    public interface ISerPhxUserPreferences
    {
    }

    public interface ISerTabListFilter
    {
        int CategoryType { get; set; }

        int TabMode { get; set; }

        string FilterText { get; set; }
    }

    public interface ISerWorkspaceListFilter
    {
        int CategoryType { get; set; }

        string FilterText { get; set; }
    }

    /// <summary>
    /// A saved filter of the source list: text, site, states, type and tags.
    /// </summary>
    public interface ISerSavedFilter
    {
        string FilterText { get; set; }

        string SiteIdFilter { get; set; }

        int StatusFilter { get; set; }

        int RecordingFilter { get; set; }

        int OnScreenFilter { get; set; }

        int OnboardStorageFilter { get; set; }

        int StreamingFilter { get; set; }

        int TypeFilter { get; set; }

        IList<string> TagIDs { get; set; }
    }

    /// <summary>
    /// Tabs and workspaces sent to destinations.
    /// </summary>
    public interface ISerViewsToDestinations
    {
        string Author { get; set; }

        IList<ISerWorkspace> WorkspaceSourceList { get; set; }

        IList<ISerTab> TabSourceList { get; set; }

        IList<ISerDestination> DestinationList { get; set; }
    }

    /// <summary>
    /// A change of a shared tab, sent to the others who show it.
    /// </summary>
    public interface ISerTabUpdate
    {
        Guid TabId { get; set; }

        Guid OriginatorTabInstanceId { get; set; }

        long SequenceNumber { get; set; }

        ISerTab Tab { get; set; }

        ISerCellGridDefinition CellGridDefinition { get; set; }

        ISerCommonHeader CommonHeader { get; set; }

        string OriginatorsName { get; set; }
    }

    /// <summary>
    /// Where an exported or shown clip is read from.
    /// </summary>
    public enum StorageSource
    {
    }

    /// <summary>
    /// The answer of a client to a push of views.
    /// </summary>
    public enum LaunchReplyStatus
    {
    }
}
