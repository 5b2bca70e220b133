/*
 * Gives the machine a lasting identifier. The first call writes a new GUID to a file in the common
 * application data folder, and later calls read that text back.
 */
using System;
using System.IO;
using Dranetia.Phoenix.Common.Constants;

namespace Dranetia.Phoenix.Common.Windows
{
    public class DeviceIdentification
    {
        private static readonly string _idPath = Path.Combine(CommonDirectories.CommonAppDataFolder, "DeviceId.config");
        public string GetUniqueId()
        {
            // retrieve the device specific identification
            try
            {
                if (File.Exists(_idPath))
                {
                    return File.ReadAllText(_idPath); 
                }

                var deviceId = Guid.NewGuid().ToString();
                File.WriteAllText(_idPath, deviceId);
                return deviceId;
            }
            catch (Exception e)
            {
                // Any read or write error is wrapped in a general exception that keeps the
                // original as its inner exception.
                throw new Exception("Could not retrieve unique ID.", e);
            }
        }
    }
}
