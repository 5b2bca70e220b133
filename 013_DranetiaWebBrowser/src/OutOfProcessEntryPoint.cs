/*
 * Runs as the remoting entry point that builds the browser element and reports browser activity
 * back to the host. CreateElement either returns a child-services element, when parent services
 * are offered, or creates a BrowserCtrl and routes its load events to PublishError and
 * PublishWebPageChanged. The host then drives the control through OnLoading and OnReload. The
 * object sponsors its own remoting lease to stay alive.
 */
using System;
using System.Runtime.Remoting.Lifetime;
using System.Windows;
using System.Windows.Controls;
using BriefCamCommon.Serializable;
using BriefCamCommon.Serializable.Types;
using CefSharp;
using CefSharp.Wpf;
using DalriMex.Types.Remoting;
using Dranetia.WebBrowser.Types.Remoting;
using NLog;
using RedGate.AppHost.Interfaces;
using Application = System.Windows.Application;

namespace Dranetia.WebBrowser
{
    public class OutOfProcessEntryPoint : MarshalByRefObject, IClientHost, IOutOfProcessEntryPoint, ISponsor
    {
        private static readonly Logger       Log = LogManager.GetCurrentClassLogger();
        private                 IServerHost  _browserSvc;
        private                 BrowserCtrl  _browserCtrl;
        
        public bool IsLoaded { get; set; }

        public OutOfProcessEntryPoint(){ }

        /// <inheritdoc />
        public FrameworkElement CreateElement(IAppHostServices services)
        {
            try
            {
                // When parent services exist, this instance creates no browser and subscribes to
                // no events.
                var parentServices = services.GetService<IParentServices>();
                if (parentServices != null)
                {
                    var childServices = new ChildServices();
                    parentServices.ChildServices = childServices;
                    return childServices.UIElement;
                }

                _browserSvc = services.GetService<IServerHost>();

                _browserSvc.ClientHost = this;

                _browserCtrl = new BrowserCtrl();

                _browserCtrl.BrowserLoaded += (s, e) =>
                {
                    IsLoaded = true;
                };

                _browserCtrl.Browser.LoadingStateChanged += BrowserOnLoadingStateChanged;
                
                _browserCtrl.Browser.LoadError += BrowserOnLoadError;

            }
            catch (Exception e)
            {
                Log.Error(e, "Threw while creating the broser element");
            }

            // If any step threw, the error is only logged and the field is returned as it stands,
            // which may be null.
            return _browserCtrl;
        }

        private void BrowserOnLoadError(object sender, LoadErrorEventArgs e)
        {
            Log.Error($"Failed url: {e.FailedUrl}; Errorcode: {e.ErrorCode}; ErrorText: {e.ErrorText}");

            // Failures of the locally injected pages, matched by their raw markup or a data:
            // scheme, are not published, so only real navigation failures reach the host.
            if (e.FailedUrl.Equals(Types.Const.LoadingHtml) || e.FailedUrl.StartsWith("data:", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            _browserSvc?.PublishError(e.FailedUrl, e.ErrorCode.ToString(), e.ErrorText);
        }

        private void BrowserOnLoadingStateChanged(object sender, LoadingStateChangedEventArgs e)
        {
            var url = e.Browser.MainFrame.Url;

            if (url.Equals(Types.Const.LoadingHtml) || url.StartsWith("data:", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // IsLoading is not checked, so the same URL may be published more than once, for
            // instance when a load starts and again when it ends.
            _browserSvc.PublishWebPageChanged(url);
        }

        /// <inheritdoc />
        public void OnLoading()
        {
            try
            {
                _browserCtrl.Browser.LoadHtml(Types.Const.LoadingHtml);
            }
            catch (Exception e)
            {
                Log.Error(e, "Threw while setting the browser to loading");
            }
        }
        
        /// <inheritdoc />
        public void OnReload(UserInfo userInfo)
        {
            try
            {
                // All existing cookies are cleared before the language and jwt cookies are set and
                // the page is loaded.
                Cef.GetGlobalCookieManager().DeleteCookies();
                        
                var languageCookie = new Cookie{ Name = "bc-language", Value = userInfo.Language };

                // For example, username u1 with token id 42 gives the value
                // "user=u1,sessionId=42".
                var jwt = new Cookie { Name = "jwt", Value = $"user={userInfo.Token.Credentials.Username},sessionId={userInfo.Token.Id}" };

                Cef.GetGlobalCookieManager().SetCookie("http://" + userInfo.Token.Credentials.Host + "/synopsis/", languageCookie);

                Cef.GetGlobalCookieManager().SetCookie("http://" + userInfo.Token.Credentials.Host + "/synopsis/", jwt);

                var url = "http://" + userInfo.Token.Credentials.Host + "/synopsis/";

                _browserCtrl.Browser.Load(url);

                // A non-blank last known URL is loaded right away, replacing the synopsis
                // navigation that was just started.
                if (!string.IsNullOrWhiteSpace(userInfo.LastKnownWebUrl))
                {
                    _browserCtrl.Browser.Load(userInfo.LastKnownWebUrl);
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "Threw while setting the browser to reload");
            }
        }

        /// <inheritdoc />
        public TimeSpan Renewal(ILease lease)
        {
            return TimeSpan.FromMinutes(5);
        }
        
        /// <inheritdoc />
        public override object InitializeLifetimeService()
        {
            ILease lease = (ILease)base.InitializeLifetimeService();

            // Each call into the object keeps at least two minutes on the lease. The lease manager
            // waits up to two minutes for Renewal, which extends the lease by five minutes each
            // time it is asked.
            lease.RenewOnCallTime = TimeSpan.FromMinutes(2);

            lease.SponsorshipTimeout = TimeSpan.FromMinutes(2);

            lease.Register(this);

            return lease;
        }
    }
}
