/*
 * Base view model for the plugin's screens. It resolves services from the service locator, shows a
 * connection error in a footer, and loads and saves the plugin's XML settings. The constructor
 * subscribes to the client's connection-changed event. The handler moves between no error, failed
 * and lost, setting ErrorMessage, HasError and FooterHeight. ClearErrors hides the footer and
 * marks the current error as cleared. ReadConfig and WriteConfig use the same file under the
 * common application data folder: the password is encrypted on write and decrypted on read.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Dranetia.Phoenix.Common.ViewModel;
using DalriMex.Services.Settings;
using Prism.Regions;
using PelrarixPlugin.Models;
using PelrarixPlugin.Services.PluginHost;
using PelrarixPlugin.Views;

namespace PelrarixPlugin.ViewModels
{
    internal class BaseViewModel : CommonViewModelBase, INavigationAware
    {
        protected const string SettingsId = "{656B08A5-BD67-4088-A5A4-0EF83A9A9BAC}";

        private string _errorMessage;
        private bool _hasError;

        /// <summary>
        /// Each of these properties asks the locator again on every get; nothing is cached.
        /// </summary>
        protected DalriMex.Services.VxApi.IVxApiSvc VxApi => CommonServiceLocator.ServiceLocator.Current.GetInstance<DalriMex.Services.VxApi.IVxApiSvc>();
        protected IPluginHostSvc PluginHost => CommonServiceLocator.ServiceLocator.Current.GetInstance<IPluginHostSvc>();
        protected Prism.Events.IEventAggregator Aggregator => CommonServiceLocator.ServiceLocator.Current.GetInstance<Prism.Events.IEventAggregator>();
        protected IRegionManager RegionMgr => CommonServiceLocator.ServiceLocator.Current.GetInstance<IRegionManager>();
        /// <summary>
        /// First throws InvalidOperationException when no region has this name, and the next line
        /// throws when the region has no active view.
        /// </summary>
        protected IRegion BodyRegion => RegionMgr.Regions.First(r => r.Name == Const.BodyRegion);
        protected object BodyViewType => BodyRegion.ActiveViews.First().GetType();
        /// <summary>
        /// These compare the exact type, so a subclass of the view does not count as displayed.
        /// </summary>
        protected bool IsBrowserDisplayed => BodyViewType.Equals(typeof(BrowserView));
        protected bool IsSettingsDisplayed => BodyViewType.Equals(typeof(SettingsView));

        public BaseViewModel()
        {
            // Every instance subscribes to the one shared Client.Instance, so each open view model
            // reacts to the same connection events.
            Client.Instance.ConnectionChanged += ClientOnConnectionChanged;
        }

        private ErrorTypes _errorType;

        /// <summary>
        /// Set by ClearErrors and reset to false whenever a new error state is entered.
        /// </summary>
        private bool _errorCleared { get; set; }

        public string ErrorMessage
        {
            get => _errorMessage;
            set { Set(ref _errorMessage, value); }
        }

        public bool HasError
        {
            get => _hasError;
            set => Set(ref _hasError, value);
        }

        protected SettingsModel _appSettings;
        public PelrarixPlugin.Models.SettingsModel AppSettings
        {
            get => _appSettings;
            set => Set(ref _appSettings, value);
        }


        /// <summary>
        /// 26 shows the footer and 0 hides it.
        /// </summary>
        private int _footerHeight = 26;
        public int FooterHeight
        {
            get => _footerHeight;
            set => Set(ref _footerHeight, value);
        }

        private void ClientOnConnectionChanged(object sender, ErrorTypes errorType)
        {

            // If the user has cleared an error and the same type is reported again, nothing
            // changes, so the footer stays hidden.
            if (_errorType == errorType && _errorCleared)
            {
                return;
            }
                

            if (errorType == ErrorTypes.ClientConnectionFailed)
            {
                // A failed attempt after a lost connection keeps the "lost" message rather than
                // replacing it.
                if (_errorType == ErrorTypes.ClientConnectionLost)
                {
                    return;
                }   

                _errorCleared = false;
                FooterHeight = 26;
                _errorType = ErrorTypes.ClientConnectionFailed;
                ErrorMessage = $"Error: Unable to connect to middleware host.";
                HasError = true;
            }
            else
            if (errorType == ErrorTypes.ClientConnectionLost)
            {
                _errorCleared = false;
                FooterHeight = 26;
                _errorType = ErrorTypes.ClientConnectionLost;
                ErrorMessage = $"Error: Lost connection to middleware host.";
                HasError = true;
            }
            else
            if ((errorType == ErrorTypes.None && _errorType == ErrorTypes.ClientConnectionFailed) || _errorType == ErrorTypes.ClientConnectionLost)
            {
                _errorCleared = false;
                FooterHeight = 0;
                _errorType = ErrorTypes.None;
                ErrorMessage = string.Empty;
                HasError = false;
            }
        }

        /// <summary>
        /// The message, HasError and _errorType are left as they are. Only a different error type,
        /// or None after an error, makes the footer visible again.
        /// </summary>
        public void ClearErrors()
        {
            FooterHeight = 0;
            _errorCleared = true;
        }

        public static SettingsModel ReadConfig()
        {
            object model = null;

            try
            {
                // Missing file yields default settings.
                var info = new FileInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Dranetia", "PelrarixPlugin", "config.xml"));
                if (!info.Exists)
                {
                    return new SettingsModel();
                }

         
                var xdoc = XDocument.Load(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Dranetia", "PelrarixPlugin", "config.xml"));
                // Removes every element whose text is empty. The serializer then keeps the model's
                // default for that property instead of an empty string. Value includes child text,
                // so a parent whose children are all empty goes too.
                xdoc.Descendants().Where(e => string.IsNullOrEmpty(e.Value)).Remove();

                var serializer = new XmlSerializer(typeof(SettingsModel));
                using (var reader = xdoc.Root?.CreateReader())
                {
                    if (reader != null)
                    {
                        var settings = (SettingsModel)serializer.Deserialize(reader);
                        // A password saved before it was protected reads as it stands.
                        settings.PelrarixPassword = SettingsSvc.Instance.Decrypt(settings.PelrarixPassword) ?? settings.PelrarixPassword;
                        model = settings;

                        reader.Close();
                    }
                }
            }
            catch (Exception)
            {
                // Any load, parse, deserialize or decrypt failure also yields default settings.
                return new SettingsModel();
            }

            return (SettingsModel)model;
        }

        /// <summary>
        /// Returns false on any exception and true otherwise.
        /// </summary>
        public bool WriteConfig(SettingsModel settings)
        {
            try
            {
                var fileInfo = new FileInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Dranetia", "PelrarixPlugin", "config.xml"));
                // Creates the folder on first save; a null Directory skips this.
                if (fileInfo.Directory?.Exists == false)
                {
                    fileInfo.Directory.Create();
                }

                // Overwrites any existing file.
                using (var writer = new XmlTextWriter(fileInfo.FullName, System.Text.Encoding.UTF8))
                {
                    writer.Formatting = System.Xml.Formatting.Indented;

                    var serializer = new XmlSerializer(typeof(SettingsModel));
                    // The password is saved protected for the current Windows user, as the
                    // middleware saves its own.
                    serializer.Serialize(writer, new SettingsModel
                    {
                        AutoLogin = settings.AutoLogin,
                        PelrarixUrl = settings.PelrarixUrl,
                        PelrarixUser = settings.PelrarixUser,
                        PelrarixPassword = SettingsSvc.Instance.Encrypt(settings.PelrarixPassword),
                        MiddlewareHost = settings.MiddlewareHost,
                        MiddlewarePort = settings.MiddlewarePort
                    });

                    writer.Close();
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        #region INavigationAware

        public virtual void OnNavigatedTo(NavigationContext navigationContext)
        {

        }

        public virtual void OnNavigatedFrom(NavigationContext navigationContext)
        {

        }

        /// <summary>
        /// Returning true lets Prism reuse an existing instance of the view rather than create a
        /// new one on each navigation.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        #endregion
    }

    /// <summary>
    /// Values carried by the client's ConnectionChanged event and held in _errorType.
    /// </summary>
    public enum ErrorTypes
    {
        None,
        ClientConnectionFailed,
        ClientConnectionLost
    }
}
