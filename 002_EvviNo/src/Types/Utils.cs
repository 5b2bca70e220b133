/*
 * Keeps one process-wide Utils instance that holds the in-memory settings and the current data
 * source id, and writes the settings through the SDK service.
 */
using System.Reflection;
using System.Threading.Tasks;
using IxdeNor.Services.VxSdk;
using EvviNo.Models;
using Prism.Events;
using CommonServiceLocator;

namespace EvviNo.Types
{
    internal class Utils
    {
        #region Properties
        public static Utils I { get; }

        public SettingsModel Settings { get; set; }

        public string CurrentDataSourceId { get; set; }
        #endregion Properties

        #region Dependency Injection
        /// <summary>
        /// Resolved from the service locator on every access, so the locator must be set up before
        /// SaveSettings runs.
        /// </summary>
        private IVxSdkSvc VxSdk => ServiceLocator.Current.GetInstance<IVxSdkSvc>();

        private IEventAggregator EventAggregator => ServiceLocator.Current.GetInstance<IEventAggregator>();
        #endregion Dependency Injection

        static Utils()
        {
            I = new Utils();
        }

        private Utils()
        {
            Settings = new SettingsModel();
        }

        public Assembly CurrentAssembly()
        {
            return Assembly.GetExecutingAssembly();
        }

        public async Task SaveSettings()
        {
            // Stores the whole Settings object under Const.ClientType.
            await VxSdk.SaveData(Const.ClientType, Settings);
        }
    }
}
