/*
 * Keeps a workspace's per-tab video settings (quality, aspect ratio and the collapse-spacing flag)
 * in step with the settings file handled by VideoQualitySettingsHelper, matching entries to tabs
 * by the tab's SettingsKey. Storing and removing each load the whole list, change it in memory and
 * save it back in one write. Applying reads the file onto matching tabs, while copying takes
 * values from another workspace in memory. Storing may give tabs new keys, and later lookups only
 * find entries under those new keys.
 */
using System.Collections.Generic;
using System.Linq;
using Dranetia.Phoenix.Common.Constants;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Serialization;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Custom;
using Dranetia.Serenity.Resources.Custom;

namespace Dranetia.Serenity.Utils
{
    public static class SerWorkspaceExtensions
    {
        public static void StoreWorkspaceTabSettings(this ISerWorkspace workspace, string defaultWorkspaceOwner = null)
        {
            List<ISerTabStoredSettings> tabSettings = VideoQualitySettingsHelper.GetVideoQualitySettings();

            // To overwrite anything stored with a default workspace under a particular OwnerUPN
            if (!string.IsNullOrEmpty(defaultWorkspaceOwner))
            {
                // That owner's entries are dropped first, so tabs no longer in the workspace do
                // not keep entries under that owner.
                tabSettings.RemoveAll(s => s.DefaultWorkspaceOwner == defaultWorkspaceOwner);
            }

            // An empty owner differs from null: it removes nothing above and, since the edit
            // helper only checks for null, keeps each tab's key, while a null owner makes the
            // helper give every tab a new key and a new entry.
            foreach (var window in workspace.Windows)
            {
                //tabs
                foreach (var tab in window.Tabs)
                {
                    VideoQualitySettingsHelper.EditVideoQualitySetting(tabSettings, tab, defaultWorkspaceOwner, true);
                }
            }

            // One save writes the whole list, including the other entries loaded at the start.
            VideoQualitySettingsHelper.SaveVideoQualitySettings(tabSettings);
        }

        public static void ApplyStoredSettingsToTabs(this ISerWorkspace workspace)
        {
            if (workspace == null)
            {   return;                }

            List<ISerTabStoredSettings> tabSettings = VideoQualitySettingsHelper.GetVideoQualitySettings();

            // put video settings
            foreach (var window in workspace.Windows)
            {
                foreach (var serTab in window.Tabs)
                {
                    // The first entry with the tab's key wins; tabs with no entry keep their
                    // current values.
                    ISerTabStoredSettings settings = tabSettings?.FirstOrDefault(qual => qual?.TabSettingsKey == serTab.SettingsKey);
                    if (settings != null)
                    {
                        serTab.VideoQuality = settings.VideoQuality;
                        serTab.VideoAspectRatio = settings.VideoAspectRatio;
                        serTab.CollapseSpaceBetweenCells = settings.CollapseSpaceBetweenCells;
                    }
                }
            }
        }

        // Workspace used to apply the settings to
        // SourceWorkspace used to copy the settings from CurrentWorkspace
        public static void CopyStoredSettingsToTabs(this ISerWorkspace workspace, ISerWorkspace sourceWorkspace)
        {
            if (workspace == null || sourceWorkspace == null)
            {   return;                }

            // put video settings
            foreach (var window in workspace.Windows)
            {
                foreach (var serTab in window.Tabs)
                {
                    // For each target tab only the first source window with the same Id is
                    // searched, and the inner break stops at the first tab there with a matching
                    // key.
                    foreach (var sourceWindow in sourceWorkspace.Windows)
                    {
                        if (sourceWindow.Id == window.Id)
                        {
                            foreach (var sourceSerTab in sourceWindow.Tabs)
                            {
                                if (sourceSerTab.SettingsKey == serTab.SettingsKey)
                                {
                                    serTab.VideoQuality = sourceSerTab.VideoQuality;
                                    serTab.VideoAspectRatio = sourceSerTab.VideoAspectRatio;
                                    serTab.CollapseSpaceBetweenCells = sourceSerTab.CollapseSpaceBetweenCells;

                                    break;
                                }
                            }

                            break;
                        }
                    }
                }
            }
        }

        public static void RemoveWorkspaceTabSettings(this ISerWorkspace workspace)
        {
            List<ISerTabStoredSettings> tabSettings = VideoQualitySettingsHelper.GetVideoQualitySettings();

            foreach (var window in workspace.Windows)
            {
                //tabs
                foreach (var tab in window.Tabs)
                {
                    // Only the first entry with each tab's key is removed; the list is saved once,
                    // after every tab is handled.
                    VideoQualitySettingsHelper.RemoveVideoQualitySetting(tabSettings, tab);
                }
            }

            VideoQualitySettingsHelper.SaveVideoQualitySettings(tabSettings);
        }
    }
}
