using System;
using System.Configuration;
using System.IO;
using System.Threading.Tasks;
using BribeRa.Models;
using Newtonsoft.Json;

namespace BribeRa.Services.Settings
{
    /// <summary>
    /// Keeps the settings in a JSON file: the one named by the setting BRIBERA_SETTINGS_FILE (an
    /// environment variable, else an appSettings key of that name), else settings.json in the
    /// program's folder under ProgramData.
    /// </summary>
    public class SettingsSvc : ISettingsSvc
    {
        public const string FileSetting = "BRIBERA_SETTINGS_FILE";

        private readonly object _fileLock = new object();
        private readonly string _filePath;

        public SettingsSvc()
        {
            _filePath = Environment.GetEnvironmentVariable(FileSetting)
                        ?? ConfigurationManager.AppSettings[FileSetting]
                        ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Dranetia", "BribeRa", "settings.json");
        }

        public Task<SettingsModel> GetSettings()
        {
            lock (_fileLock)
            {
                var settings = File.Exists(_filePath) ? JsonConvert.DeserializeObject<SettingsModel>(File.ReadAllText(_filePath)) : null;
                return Task.FromResult(settings ?? new SettingsModel());
            }
        }

        public Task SaveSettings(SettingsModel settings)
        {
            lock (_fileLock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_filePath)));
                File.WriteAllText(_filePath, JsonConvert.SerializeObject(settings, Formatting.Indented));
                return Task.CompletedTask;
            }
        }
    }
}
