/*
 * Bindable settings record holding the web-view address and login, the auto-login flag and the
 * middleware host and port. The view models read and write it as configuration and pass it between
 * views as a navigation parameter.
 */
using Prism.Mvvm;
using System.Xml.Serialization;

namespace PelrarixPlugin.Models
{
    public class SettingsModel : BindableBase
    {
        private bool _autoLogin;
        private string _pelrarixUrl;
        private string _pelrarixUser;
        private string _pelrarixPassword;
        private string _middlewareHost;
        private int _middlewarePort;

        /// <summary>
        /// Strings start empty rather than null, so an unset URL reaches the browser view as empty
        /// and sends the user to the settings view; the user defaults to admin and the middleware
        /// port to 8523.
        /// </summary>
        public SettingsModel()
        {
            AutoLogin = false;
            PelrarixUrl = string.Empty;
            PelrarixUser = "admin";
            PelrarixPassword = string.Empty;
            MiddlewareHost = string.Empty;
            MiddlewarePort = 8523;
        }

        public bool AutoLogin
        {
            get => _autoLogin;
            // SetProperty stores the value and raises PropertyChanged only when it differs from
            // the current one; every property below follows this pattern.
            set => SetProperty(ref _autoLogin, value);
        }

        public string PelrarixUrl
        {
            get => _pelrarixUrl;
            set => SetProperty(ref _pelrarixUrl, value);
        }

        public string PelrarixUser
        {
            get => _pelrarixUser;
            set => SetProperty(ref _pelrarixUser, value);
        }

        public string PelrarixPassword
        {
            get => _pelrarixPassword;
            set => SetProperty(ref _pelrarixPassword, value);
        }

        public string MiddlewareHost
        {
            get => _middlewareHost;
            set => SetProperty(ref _middlewareHost, value);
        }

        public int MiddlewarePort
        {
            get => _middlewarePort;
            set => SetProperty(ref _middlewarePort, value);
        }
    }
}
