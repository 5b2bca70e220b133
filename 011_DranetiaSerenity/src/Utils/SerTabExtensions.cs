/*
 * Keeps per-tab video quality settings in a stored list handled by VideoQualitySettingsHelper.
 * Each store or remove method loads the whole list, changes it in memory and saves it back, while
 * ApplyVideoQualitySettingsToTab only reads it and copies a saved quality onto the tab.
 */
using System.Collections.Generic;
using System.Linq;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Custom;
using Dranetia.Serenity.Resources;

namespace Dranetia.Serenity.Utils
{
    public static class SerTabExtensions
    {
        public static void StoreTabListSettings(this List<ISerTab> tabs)
        {
            // Loading and saving once around the loop writes all tabs in a single save rather than
            // one per tab.
            List<ISerTabStoredSettings> tabsWithVideoQualities = VideoQualitySettingsHelper.GetVideoQualitySettings();

            foreach (ISerTab tab in tabs)
            {
                VideoQualitySettingsHelper.EditVideoQualitySetting(tabsWithVideoQualities, tab);
            }

            VideoQualitySettingsHelper.SaveVideoQualitySettings(tabsWithVideoQualities);
        }

        public static void StoreTabSettings(this ISerTab tab)
        {
            List<ISerTabStoredSettings> tabsWithVideoQualities = VideoQualitySettingsHelper.GetVideoQualitySettings();

            VideoQualitySettingsHelper.EditVideoQualitySetting(tabsWithVideoQualities, tab);

            VideoQualitySettingsHelper.SaveVideoQualitySettings(tabsWithVideoQualities);
        }

        public static void ApplyVideoQualitySettingsToTab(this ISerTab tab)
        {
            // A null tab is ignored here, unlike the store and remove methods, which pass the tab
            // straight to the helper.
            if (tab == null)
            {
                return;
            }

            List<ISerTabStoredSettings> tabsWithVideoQualities = VideoQualitySettingsHelper.GetVideoQualitySettings();

            // The first entry whose key equals the tab's SettingsKey wins; a null list or null
            // entries are tolerated, and with no match the tab keeps its current VideoQuality.
            ISerTabStoredSettings storedTabSettings = tabsWithVideoQualities?.FirstOrDefault(
                qual => qual?.TabSettingsKey == tab.SettingsKey);

            if (storedTabSettings != null)
            {
                tab.VideoQuality = storedTabSettings.VideoQuality;
            }
        }

        public static void RemoveTabSettings(this ISerTab tab)
        {
            List<ISerTabStoredSettings> tabsWithVideoQualities = VideoQualitySettingsHelper.GetVideoQualitySettings();

            VideoQualitySettingsHelper.RemoveVideoQualitySetting(tabsWithVideoQualities, tab);

            VideoQualitySettingsHelper.SaveVideoQualitySettings(tabsWithVideoQualities);
        }
    }
}
