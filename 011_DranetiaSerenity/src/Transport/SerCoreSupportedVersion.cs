/*
 * Holds a process-wide Serenity version and answers two range checks, one against 4.0 and one
 * against 5.0.
 */
using System;

namespace Dranetia.Serenity.Transport
{
    public static class SerCoreSupportedVersion
    {
        /// <summary>
        /// Starts as 0.0, so until a version is set the four-or-greater check is false and the
        /// less-than-five check is true. Assigning null resets it to 0.0.
        /// </summary>
        private static Version SerVersion = new Version();

        private static readonly Version VersionFour = new Version(4, 0);
        private static readonly Version VersionFive = new Version(5, 0);
        

        public static Version SerenityVersion
        {
            get => SerVersion;
            internal set
            {
                SerVersion = value ?? new Version();
            }
        }

        public static bool IsSerenityVersionFourOrGreater()
        {
            return SerenityVersion >= VersionFour;
        }

        public static bool IsSerenityVersionLessThanFive()
        {
            return SerenityVersion < VersionFive;
        }
    }
}
