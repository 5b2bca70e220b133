/*
 * Edits and saves the web-view URL, the middleware address and the password. Opening the view
 * loads the saved values. Save validates the host and URL, writes the settings and returns to the
 * browser view with the new values. It reconnects the middleware client only if the host or port
 * changed.
 */
using Dranetia.Phoenix.Common.Components;
using Prism.Commands;
using Prism.Regions;
using DalriMex.Utils;
using PelrarixPlugin.Models;

namespace PelrarixPlugin.ViewModels
{
    internal class SettingsViewModel : BaseViewModel
    {
        private bool _isMiddlewareHostInvalid;
        private bool _isPelrarixUrlInvalid;
        private string _middlewareHost;
        private int _middlewarePort;
        public string _pelrarixUrl;

        public DelegateCommand<IHaveMaskedText> SaveCmd { get; }

        public bool IsMiddlewareHostInvalid
        {
            get => _isMiddlewareHostInvalid;
            set => Set(ref _isMiddlewareHostInvalid, value);
        }

        public bool IsPelrarixUrlInvalid
        {
            get => _isPelrarixUrlInvalid;
            set => Set(ref _isPelrarixUrlInvalid, value);
        }

        public string MiddlewareHost
        {
            get => _middlewareHost;
            set
            {
                Set(ref _middlewareHost, value);
                // Any edit to host or URL clears both error marks, which stay cleared until the
                // next Save validates again.
                IsMiddlewareHostInvalid = false;
                IsPelrarixUrlInvalid = false;
            }
        }

        public string PelrarixUrl
        {
            get => _pelrarixUrl;

            set
            {
                Set(ref _pelrarixUrl, value);
                IsMiddlewareHostInvalid = false;
                IsPelrarixUrlInvalid = false;
            }
        }

        public int MiddlewarePort
        {
            get => _middlewarePort;
            set => Set(ref _middlewarePort, value);
        }

        public SettingsViewModel()
        {
            SaveCmd = new DelegateCommand<IHaveMaskedText>(OnSave);
        }

        public override void OnNavigatedTo(NavigationContext navigationContext)
        {
            base.OnNavigatedTo(navigationContext);

            // Values are reread on every visit, so edits left unsaved on an earlier visit are
            // discarded.
            AppSettings = ReadConfig();

            PelrarixUrl = AppSettings.PelrarixUrl;
            MiddlewareHost = AppSettings.MiddlewareHost;
            MiddlewarePort = AppSettings.MiddlewarePort;
        }

        private async void OnSave(IHaveMaskedText maskedText)
        {
            IsMiddlewareHostInvalid = !ServerAddressFormatValidator.IsValid(MiddlewareHost);
            IsPelrarixUrlInvalid = string.IsNullOrEmpty(PelrarixUrl) || !PelrarixUrl.StartsWith("http");

            if (IsMiddlewareHostInvalid || IsPelrarixUrlInvalid)
            {
                return;
            }

            // Compared before the new values are copied into AppSettings; afterwards the two would
            // always match.
            var changesHostOrPort = MiddlewareHost != AppSettings.MiddlewareHost || MiddlewarePort != AppSettings.MiddlewarePort;
            AppSettings.MiddlewareHost = MiddlewareHost;
            AppSettings.MiddlewarePort = MiddlewarePort;
            AppSettings.PelrarixUrl = PelrarixUrl;
            // The password comes from the masked input control rather than a bound property.
            AppSettings.PelrarixPassword = maskedText.MaskedText;

            var parameter = new NavigationParameters
            {
                {  "SettingsModel", AppSettings }
            };

            // Saved first; the browser view then receives the same values as a parameter and
            // reloads the page with them.
            WriteConfig(AppSettings);

            RegionMgr.RequestNavigate(Const.BodyRegion, nameof(Views.BrowserView), parameter);

            // Only a host or port change restarts the middleware connection: disconnect, then
            // connect again.
            if (changesHostOrPort == true)
            {
                await Client.Instance.Disconnect();
                await Client.Instance.ConnectForever();
            }
        }
    }
}
