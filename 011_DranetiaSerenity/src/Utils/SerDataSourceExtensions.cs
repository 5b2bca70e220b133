/*
 * Builds identifiers and display captions for data sources, where a caption may show the name, the
 * number or both. Non-live captions take the name the source had at a given time from
 * GetNameAtDate.
 */
using System;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Custom;
using Dranetia.Serenity.Resources;

namespace Dranetia.Serenity.Utils
{
    public static class SerDataSourceExtensions
    {
        public static string GetUniqueId(this ISerDataSource serDataSource)
        {
            if (serDataSource == null)
            {
                return null;
            }

            // For example, SystemId "S1" and ID "7" give "S1_7"; with no SystemId the bare ID is
            // returned.
            return serDataSource.SystemId != null
                ? serDataSource.SystemId + "_" + serDataSource.ID
                : serDataSource.ID;
        }

        public static string GetCaptionText(this ISerDataSource dataSource, CameraInfoDisplayOptions displayOption, bool isLive = true, DateTime playbackTime = default)
        {
            if (dataSource == null)
            {
                return string.Empty;
            }

            // A source without a Number gets the name alone, whatever option is asked for.
            if (!dataSource.Number.HasValue || displayOption == CameraInfoDisplayOptions.Name)
            {
                return isLive ? dataSource.Name : dataSource.GetNameAtDate(playbackTime);
            }

            if (displayOption == CameraInfoDisplayOptions.NameSlashNumber)
            {
                return isLive ? $"{dataSource.Name} / {dataSource.Number.Value}" : $"{dataSource.GetNameAtDate(playbackTime)} / {dataSource.Number.Value}";
            }

            if (displayOption == CameraInfoDisplayOptions.NumberSlashName)
            {
                return isLive ? $"{dataSource.Number.Value} / {dataSource.Name}" : $"{dataSource.Number.Value} / {dataSource.GetNameAtDate(playbackTime)}";
            }

            // Any option not matched above shows only the number; with Name "Lobby" and Number 3,
            // NumberSlashName gives "3 / Lobby" and this fallback gives "3".
            return dataSource.Number.Value.ToString();
        }

        public static string GetNameAtDate(this ISerDataSource serDataSource, DateTime time)
        {
            string name = serDataSource.Name;
            // Every entry whose ModifiedAt is at or after the time overwrites the name, so the
            // last matching entry in list order wins and with none the current Name stays; the
            // default playbackTime matches every entry.
            for (int i = 0; i < serDataSource.HistoricalNames.Count; ++i)
            {
                if (time <= serDataSource.HistoricalNames[i].ModifiedAt)
                {
                    name = serDataSource.HistoricalNames[i].Value;
                }
            }

            return name;
        }
    }
}
