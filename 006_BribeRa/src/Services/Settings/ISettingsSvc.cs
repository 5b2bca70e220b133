using System.Threading.Tasks;
using BribeRa.Models;

namespace BribeRa.Services.Settings
{
    public interface ISettingsSvc
    {
        /// <summary>The saved settings, read anew; defaults when nothing is saved yet.</summary>
        Task<SettingsModel> GetSettings();

        Task SaveSettings(SettingsModel settings);
    }
}
