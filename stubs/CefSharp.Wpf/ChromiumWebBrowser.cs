// Stand-in for the embedded Chromium browser control (not served; a renderer is not rebuilt here). It draws
// nothing: it keeps one frame, requests each page it is told to load with the cookies set for it, and raises
// the loading-state and load-error events the way a browser would.
using System;
using System.Net;
using System.Threading;
using System.Windows;

namespace CefSharp
{
    public interface IBrowser
    {
        bool IsLoading { get; }
        IFrame MainFrame { get; }
    }

    public interface IFrame
    {
        bool IsValid { get; }
        bool IsFocused { get; }
        string Url { get; }
    }

    public class LoadingStateChangedEventArgs : EventArgs
    {
        public IBrowser Browser { get; set; }
        public bool IsLoading { get; set; }
    }

    public class LoadErrorEventArgs : EventArgs
    {
        public string FailedUrl { get; set; }
        public WebExceptionStatus ErrorCode { get; set; }
        public string ErrorText { get; set; }
    }
}

namespace CefSharp.Wpf
{
    public class ChromiumWebBrowser : FrameworkElement
    {
        private readonly Browser _browser = new Browser();
        private int _navigation;

        public event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;
        public event EventHandler<LoadErrorEventArgs> LoadError;

        /// <summary>The browser exists once the control is shown.</summary>
        public bool IsBrowserInitialized { get; private set; }

        public ChromiumWebBrowser()
        {
            Loaded += (s, e) => IsBrowserInitialized = true;
        }

        public IBrowser GetBrowser()
        {
            return IsBrowserInitialized ? _browser : null;
        }

        /// <summary>Loads the page at url; a later Load or LoadHtml replaces a page still loading.</summary>
        public async void Load(string url)
        {
            var navigation = Navigate(url);
            try
            {
                var request = WebRequest.Create(url);
                if (request is HttpWebRequest http)
                    http.Headers[HttpRequestHeader.Cookie] = ((CookieManager)Cef.GetGlobalCookieManager()).CookieHeader(http.RequestUri);
                using (await request.GetResponseAsync())
                {
                }
            }
            catch (WebException e) when (e.Response != null)
            {
                e.Response.Dispose(); // the server answered: its error page is the page
            }
            catch (Exception e)
            {
                if (navigation == _navigation)
                    LoadError?.Invoke(this, new LoadErrorEventArgs
                    {
                        FailedUrl = url,
                        ErrorCode = (e as WebException)?.Status ?? WebExceptionStatus.UnknownError,
                        ErrorText = e.Message
                    });
            }
            Finish(navigation);
        }

        /// <summary>Shows the given page text; the frame's Url is that text.</summary>
        public void LoadHtml(string html)
        {
            Finish(Navigate(html));
        }

        private int Navigate(string url)
        {
            var navigation = Interlocked.Increment(ref _navigation);
            _browser.Frame.Url = url;
            _browser.IsLoading = true;
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs { Browser = _browser, IsLoading = true });
            return navigation;
        }

        private void Finish(int navigation)
        {
            if (navigation != _navigation)
                return;
            _browser.IsLoading = false;
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs { Browser = _browser, IsLoading = false });
        }

        private class Browser : IBrowser
        {
            public readonly Frame Frame = new Frame();
            public bool IsLoading { get; set; }
            public IFrame MainFrame => Frame;
        }

        /// <summary>The only frame, so it is the focused one.</summary>
        private class Frame : IFrame
        {
            public bool IsValid => true;
            public bool IsFocused => true;
            public string Url { get; set; } = "about:blank";
        }
    }
}
