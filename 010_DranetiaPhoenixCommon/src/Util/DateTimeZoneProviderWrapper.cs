using System;
using System.IO;
using System.Linq;
using System.Reflection;
using NodaTime;
using NodaTime.TimeZones;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Util
{
    /// <summary>
    /// This class is a wrapper around <see cref="NodaTime.DateTimeZoneProviders.Tzdb"/>
    /// that forces the application to use a version of the timezone database bundled with
    /// the library regardless of updates made to the host machine.
    /// </summary>
    public sealed class DateTimeZoneProviderWrapper
    {
        /// NOTE: May 2024 - When updating to newer nodaTime API this can be standardized to "timezones.zip".
        ///  For now, do this to avoid changes that potentially break existing behavior.
        private const string TIMEZONE_DB_FILE_NAME = "tzdb2021e.nzd";
        /// <summary>
        /// Lazy&lt;T&gt; in its default mode is thread-safe, so the lookup and load run once, on
        /// the first read of Instance.
        /// </summary>
        private static readonly Lazy<IDateTimeZoneProvider> Lazy =
            new Lazy<IDateTimeZoneProvider>(() => InitDateTimeZoneProvider());

        /// <summary>
        /// Private, so the provider is reachable only through Instance.
        /// </summary>
        private DateTimeZoneProviderWrapper()
        {
        }

        public static IDateTimeZoneProvider Instance
        {
            get { return Lazy.Value; }
        }

        private static IDateTimeZoneProvider InitDateTimeZoneProvider()
        {
            // Starts from the provider built into NodaTime, so any failure below still returns a
            // working provider.
            IDateTimeZoneProvider result = DateTimeZoneProviders.Tzdb;

            var assembly = Assembly.GetExecutingAssembly();
            // Matched by suffix because manifest resource names carry a namespace and folder
            // prefix. If several names match, the first one wins.
            string resourceName = assembly.GetManifestResourceNames()
                .FirstOrDefault(name => name.EndsWith(TIMEZONE_DB_FILE_NAME));

            if (!string.IsNullOrEmpty(resourceName))
            {
                try
                {
                    // Any failure while opening or parsing the resource lands in the catch and
                    // leaves the built-in provider in result.
                    using (Stream stream = assembly.GetManifestResourceStream(resourceName))
                        result = new DateTimeZoneCache(TzdbDateTimeZoneSource.FromStream(stream));
                }
                catch (Exception e)
                {
                    Log.WarnException($"Caught exception while attempting to load timezone database {TIMEZONE_DB_FILE_NAME} from resources. Defaulting to version included in NodaTime.", e);
                }
            }
            else
            {
                Log.WarnFormat1("Unable to locate timezone database {0} in resources. Defaulting to version included in NodaTime.", TIMEZONE_DB_FILE_NAME);
            }

            return result;
        }
    }
}
