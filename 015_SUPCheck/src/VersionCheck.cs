/*
 * Decides from two dotted version strings whether an upgrade crosses a major or minor version.
 */
using System;

namespace SUPCheck
{
    public class VersionCheck
    {
        public static bool DoesVersionsRequireSupCheck(string installedVersionStr, string installingVersionStr)
        {
            if (string.IsNullOrWhiteSpace(installedVersionStr) || string.IsNullOrWhiteSpace(installingVersionStr))
            {
                return false;
            }

            var installedVersion = new Version(installedVersionStr);
            var installingVersion = new Version(installingVersionStr);
            // Only major and minor count: 2.3.9→2.4.0 or 2.9→3.0 gives true; 2.3.1→2.3.5, equal
            // versions or downgrades give false. A malformed string throws from the Version
            // constructor.
            var requiresResetup = installingVersion.Major > installedVersion.Major
            || (installingVersion.Major == installedVersion.Major && installingVersion.Minor > installedVersion.Minor);
            return requiresResetup;
        }
    }
}
