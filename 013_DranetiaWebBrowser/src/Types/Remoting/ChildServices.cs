namespace Dranetia.WebBrowser.Types.Remoting
{
    using System;
    using System.Windows;

    using DalriMex.Types.Remoting;

    using NLog;

    /// <summary>
    /// Service controller class for Browser interface
    /// </summary>
    /// <seealso cref="System.MarshalByRefObject" />
    /// <seealso cref="DalriMex.Types.Remoting.IChildServices" />
    /// <seealso cref="System.Runtime.Remoting.Lifetime.ISponsor" />
    internal class ChildServices : MarshalByRefObject, IChildServices, System.Runtime.Remoting.Lifetime.ISponsor
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Created once in Init and never replaced. LastUrl, UIElement and the load methods all
        /// forward to this one instance.
        /// </summary>
        private BrowserCtrl _browserCtrl;

        /// <summary>
        /// Gets a value indicating whether this instance is loaded.
        /// </summary>
        public bool IsLoaded { get; private set; }

        /// <summary>
        /// Gets the last URL.
        /// </summary>
        public string LastUrl => _browserCtrl.LastUrl;

        /// <inheritdoc/>
        public FrameworkElement UIElement => _browserCtrl;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChildServices"/> class.
        /// </summary>
        public ChildServices()
        {
            Init();
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        private void Init()
        {
            // The control is created in the constructor, so construction must happen on a thread
            // that can create WPF elements.
            _browserCtrl = new BrowserCtrl();

            // IsLoaded only goes from false to true here and is never reset, so a reload does not
            // clear it.
            _browserCtrl.BrowserLoaded += (s, e) => { IsLoaded = true; };
        }

        /// <summary>
        /// Loads the web page.
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <param name="user">The user.</param>
        /// <param name="password">The password; no login form is filled, so it goes no further.</param>
        /// <param name="autoLogin">Whether to log in; no login form is filled, so it goes no further.</param>
        public void LoadWebPage(string url, string user, string password, bool autoLogin)
        {
            _browserCtrl.LoadWebPage(url, user);
        }

        /// <summary>
        /// Loads an invalid URL.
        /// </summary>
        public void LoadInvalidUrl()
        {
            _browserCtrl.LoadInvalidUrl();
        }

        /// <summary>
        /// Loads the loading URL page.
        /// </summary>
        public void LoadLoadingUrl()
        {
            _browserCtrl.LoadLoadingUrl();
        }

        /// <summary>
        /// Implement this method to return a TimeSpan representing the amount by which the lease for the given object is being renewed.
        /// </summary>
        /// <param name="lease">The lease of the object for which this sponsor is being requested.</param>
        /// <returns>
        /// Additional time for the given lease, that takes effect after the lease renewal.
        /// </returns>
        public TimeSpan Renewal(System.Runtime.Remoting.Lifetime.ILease lease)
        {
            // Extends the lease by one minute per renewal. Because this object always answers, the
            // lease never lapses while the process runs.
            return TimeSpan.FromMinutes(1);
        }

        /// <summary>
        /// Obtains a lifetime service object to control the lifetime policy for this instance.
        /// </summary>
        /// <returns>
        /// An object of type <see cref="T:System.Runtime.Remoting.Lifetime.ILease"/> used to control the lifetime policy for this instance. This is the current lifetime service object for this instance if one exists; otherwise, a new lifetime service object initialized to the value of the <see cref="P:System.Runtime.Remoting.Lifetime.LifetimeServices.LeaseManagerPollTime"/> property.
        /// </returns>
        /// <PermissionSet><IPermission class="System.Security.Permissions.SecurityPermission, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" version="1" Flags="Infrastructure" /></PermissionSet>
        public override object InitializeLifetimeService()
        {
            var lease = (System.Runtime.Remoting.Lifetime.ILease)base.InitializeLifetimeService();
            // Gives the sponsor up to two minutes to answer a renewal request before the lease is
            // allowed to expire.
            lease.SponsorshipTimeout = TimeSpan.FromMinutes(2);
            // Registers this object as its own lease sponsor, so each time the lease runs out the
            // remoting lease manager calls Renewal and the object stays alive. Without it the
            // lease would expire and the parent's proxy would fail on its next call.
            lease.Register(this);
            return lease;
        }
    }
}
