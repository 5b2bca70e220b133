// Stand-in for the installer shell's path validator (the shell is not part of this project): tells whether
// the drive of a path root can be reached, through System.IO.DriveInfo.
using System;
using System.IO;

namespace Installer.Utilities
{
    public static class PathValidator
    {
        /// <summary>
        /// True when the drive of root (e.g. "D:\") exists and is ready. A root that names no drive on this
        /// machine is not valid. remoteName is left as given: DriveInfo does not tell the share behind a
        /// network drive. On Linux the only path root is "/", which is always there.
        /// </summary>
        public static bool IsDriveValid(string root, ref string remoteName)
        {
            try
            {
                return new DriveInfo(root).IsReady;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
    }
}
