using Dranetia.Phoenix.Interfaces.Log;
using Dranetia.Phoenix.Shared.EventViewer.Models;
using Dranetia.Phoenix.Shared.Util;
using Dranetia.Serenity.Interfaces;
using System.Threading.Tasks;

namespace Dranetia.Phoenix.Shared.EventViewer.Services
{
    /// <summary>
    /// This class is used by the cell adapter in phoenix core.
    /// It piggy backs off of a EventViewerDataAdapterBase class to help
    /// fetch instances from serenity.
    /// </summary>
    public class CellEventViewerDataAdapter : EventViewerDataAdapterBase
    {
        /// <summary>
        /// The security manager supplies SerSystem on every read, so this adapter follows whatever
        /// system the manager currently holds.
        /// </summary>
        private ISecurityManager _securityManager;

        public CellEventViewerDataAdapter(ISecurityManager securityManager, ILogger logger) : base(logger)
        {
            _securityManager = securityManager;
        }

        protected override ISerSystem SerSystem
        {
            get
            {
                return _securityManager.SerSystem;
            }
        }

        /// <summary>
        /// Reports success without checking the system or credentials; the security manager is
        /// expected to hold the session already.
        /// </summary>
        public override Task<bool> Authenticate(ConnectedSystemModel system, string userName = null, string password = null)
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Always reports true and opens no web socket.
        /// </summary>
        public override Task<bool> ListenForEvents()
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Nothing to tear down, since this adapter opens no session of its own.
        /// </summary>
        public override void Logout()
        {
        }
    }
}
