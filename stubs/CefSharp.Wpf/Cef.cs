// Stand-in for the embedded Chromium browser's global part (not served; a renderer is not rebuilt here):
// start-up settings, and the cookie store that the browser sends with its page requests.
using System;
using System.Collections.Generic;
using System.Linq;
using CefSharp.Wpf;

namespace CefSharp
{
    public static class Cef
    {
        private static readonly CookieManager GlobalCookieManager = new CookieManager();

        public static bool IsInitialized { get; private set; }

        /// <summary>Starts the browser engine once; a later call changes nothing and returns false.</summary>
        public static bool Initialize(CefSettings settings)
        {
            if (IsInitialized)
                return false;
            return IsInitialized = true;
        }

        public static ICookieManager GetGlobalCookieManager()
        {
            return GlobalCookieManager;
        }
    }

    public static class CefSharpSettings
    {
        public static bool FocusedNodeChangedEnabled { get; set; }
        public static bool SubprocessExitIfParentProcessClosed { get; set; }
    }

    public enum LogSeverity
    {
        Warning
    }

    public class Cookie
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public interface ICookieManager
    {
        void SetCookie(string url, Cookie cookie);
        void DeleteCookies();
    }

    /// <summary>Cookies by the host and path of the URL they were set for.</summary>
    internal class CookieManager : ICookieManager
    {
        private readonly List<KeyValuePair<Uri, Cookie>> _cookies = new List<KeyValuePair<Uri, Cookie>>();

        public void SetCookie(string url, Cookie cookie)
        {
            var uri = new Uri(url);
            lock (_cookies)
            {
                _cookies.RemoveAll(c => c.Key.Host == uri.Host && c.Key.AbsolutePath == uri.AbsolutePath && c.Value.Name == cookie.Name);
                _cookies.Add(new KeyValuePair<Uri, Cookie>(uri, cookie));
            }
        }

        public void DeleteCookies()
        {
            lock (_cookies)
                _cookies.Clear();
        }

        /// <summary>The Cookie header for a request: the cookies of the same host set on a path that the URL lies under.</summary>
        internal string CookieHeader(Uri uri)
        {
            lock (_cookies)
                return string.Join("; ", _cookies
                    .Where(c => c.Key.Host == uri.Host && uri.AbsolutePath.StartsWith(c.Key.AbsolutePath.Substring(0, c.Key.AbsolutePath.LastIndexOf('/') + 1)))
                    .Select(c => c.Value.Name + "=" + c.Value.Value));
        }
    }
}

namespace CefSharp.Wpf
{
    public class CefSettings
    {
        public LogSeverity LogSeverity { get; set; }
    }
}
