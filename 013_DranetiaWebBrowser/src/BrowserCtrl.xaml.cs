/*
 * Hosts a CefSharp WPF browser in a user control, starting the Chromium engine in the constructor
 * and signalling readiness later. The constructor calls the async initializer before
 * InitializeComponent: Cef.Initialize runs synchronously up to the first await, and Browser exists
 * by the time polling resumes. Once ready, the spinner page is shown and BrowserLoaded is raised.
 * The public methods then switch between real pages and the inline placeholder pages.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using BriefCamCommon.Extensions;
using CefSharp;
using CefSharp.Wpf;
using NLog;

namespace Dranetia.WebBrowser
{
    /// <summary> Interaction logic for BrowserCtrl.xaml </summary>
    public partial class BrowserCtrl : UserControl
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        public event EventHandler    BrowserLoaded;

        /// <summary> The web page last asked for. </summary>
        public string LastUrl { get; private set; }

        public BrowserCtrl()
        {
            try
            {
                InitializeBrowser().RunAsync();

                InitializeComponent();
            }
            catch (Exception e)
            {
                Log.Error(e, "Threw in the Browser control ctor");
            }
        }

        private async Task InitializeBrowser()
        {
            try
            {
                CefSettings settings = new CefSettings();

                settings.LogSeverity = LogSeverity.Warning;

                CefSharpSettings.FocusedNodeChangedEnabled = true;

                CefSharpSettings.SubprocessExitIfParentProcessClosed = true;

                Cef.Initialize(settings);

                do
                {
                    await Task.Delay(20);
                }
                // The loop ends only when the browser exists, has stopped loading, has a valid and
                // focused main frame, and both initialization flags are set. It rechecks every 20
                // ms.
                while (Browser.GetBrowser() == null ||
                       Browser.GetBrowser().IsLoading ||
                       Browser.GetBrowser()?.MainFrame == null ||
                       !Browser.GetBrowser().MainFrame.IsValid ||
                       !Browser.GetBrowser().MainFrame.IsFocused ||
                       !Browser.IsInitialized ||
                       !Browser.IsBrowserInitialized);

                Browser.LoadHtml(Types.Const.LoadingHtml);

                BrowserLoaded?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception e)
            {
                Log.Error(e, "Threw while Initializing browser");
            }
        }

        public void LoadWebPage(string url, string user)
        {
            Log.Info($"Loading {url} for {user}");
            // Set before Load, so LastUrl holds the requested address even if that page later
            // fails.
            LastUrl = url;
            Browser.Load(url);
        }

        public void LoadInvalidUrl()
        {
            Browser.LoadHtml(Types.Const.InvalidUrlHtml);
        }

        public void LoadLoadingUrl()
        {
            Browser.LoadHtml(Types.Const.LoadingHtml);
        }
    }
}
