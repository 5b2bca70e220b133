/*
 * Prism module that registers the two API services as container singletons. Its constructor adds a
 * process-wide certificate check that accepts a server certificate only when SSL policy validation
 * reports no errors.
 */
using Prism.Ioc;
using Prism.Modularity;
using DalriMex.Services.PelrarixApiMgr;
using DalriMex.Services.VxApi;
using Net = System.Net;

namespace DalriMex
{
    public class CommonModule : IModule
    {
        public CommonModule()
        {
            // ServicePointManager is static, so this callback affects every HTTPS request the
            // process makes once the module is constructed.
            Net.ServicePointManager.ServerCertificateValidationCallback += (sender, cert, chain, sslPolicyErrors) => sslPolicyErrors == Net.Security.SslPolicyErrors.None;
        }

        public void OnInitialized(IContainerProvider containerProvider)
        {
            // intentionally left blank
        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterSingleton<IVxApiSvc, VxApiSvc>();
            containerRegistry.RegisterSingleton<IPelrarixApiMgrSvc, PelrarixApiMgrSvc>();
        }
    }
}
