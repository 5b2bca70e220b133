/*
 * Stores per-tab video settings as a JSON list in one file under the common application data
 * folder. Reading returns an empty list when the file is missing, deserializes to null, or cannot
 * be read or parsed, and logs any exception. Edit and remove change only the list in memory, so a
 * caller loads the list, changes it and then saves it.
 */
using Dranetia.Phoenix.Common.Constants;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Serialization;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Custom;
using Dranetia.Serenity.Resources.Custom;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Dranetia.Serenity.Utils
{
    public static class VideoQualitySettingsHelper
    {
        public const string VIDEO_QUALITY_SETTINGS_FILE_NAME = "VideoQualitySettings.json";

        public static List<ISerTabStoredSettings> GetVideoQualitySettings()
        {
            List<ISerTabStoredSettings> tabSettings = new List<ISerTabStoredSettings>();

            string fullSettingsFile = Path.Combine(CommonDirectories.CommonAppDataFolder, VIDEO_QUALITY_SETTINGS_FILE_NAME);

            try
            {
                if (File.Exists(fullSettingsFile))
                {
                    // The converter lets the interface-typed list be filled with concrete settings
                    // objects.
                    tabSettings = SerializationHelper.DeserializeObjectUsingJsonConvert<List<ISerTabStoredSettings>>(File.ReadAllText(fullSettingsFile), new SerTabStoredSettingsConverter()) ?? tabSettings;
                }
            }
            catch (Exception ex)
            {
                Log.DebugException(ex);
            }
            return tabSettings;
        }

        public static bool SaveVideoQualitySettings(List<ISerTabStoredSettings> settings)
        {
            bool success = true;

            try
            {
                // Serializing before touching the file means a serialization error leaves the
                // existing file in place and returns false.
                var jsonSettings = SerializationHelper.SerializeObjectUsingJsonConvert(settings);

                string fullPath = Path.Combine(CommonDirectories.CommonAppDataFolder, VIDEO_QUALITY_SETTINGS_FILE_NAME);

                if (File.Exists(fullPath))
                {
                    File.Delete(fullPath);
                }
                File.WriteAllText(fullPath, jsonSettings);
            }
            catch (Exception ex)
            {
                success = false;
                Log.DebugException(ex);
            }
            return success;
        }

        public static void EditVideoQualitySetting(List<ISerTabStoredSettings> settings, ISerTab tab, string defaultWorkspaceOwner = null, bool isTabPartOfAWorkspace = false)
        {
            // A fresh key is assigned when the tab has none, or when it belongs to a workspace
            // without an owner; in either case no existing entry matches, so a new one is added
            // and any entry under the previous key stays in the list.
            if (tab.SettingsKey == Guid.Empty || (isTabPartOfAWorkspace && defaultWorkspaceOwner == null))
            {
                tab.SettingsKey = Guid.NewGuid();
            }

            // get existing setting
            var existingSetting = settings.FirstOrDefault(s => s.TabSettingsKey == tab.SettingsKey);

            // An updated entry keeps its original owner value; only the three display values
            // change.
            if (existingSetting == null)
            {
                // add quality value
                settings.Add(new SerTabStoredSettings(tab.SettingsKey, tab.VideoQuality, defaultWorkspaceOwner, tab.VideoAspectRatio, tab.CollapseSpaceBetweenCells));
            }
            else
            {
                // update quality value
                existingSetting.VideoQuality = tab.VideoQuality;
                existingSetting.VideoAspectRatio = tab.VideoAspectRatio;
                existingSetting.CollapseSpaceBetweenCells = tab.CollapseSpaceBetweenCells;
            }
        }

        public static void RemoveVideoQualitySetting(List<ISerTabStoredSettings> settings, ISerTab tab)
        {
            // A tab with no stored entry is ignored.
            var existingSetting = settings.FirstOrDefault(s => s.TabSettingsKey == tab.SettingsKey);
            if (existingSetting != null)
            {
                settings.Remove(existingSetting);
            }
        }
    }
}
