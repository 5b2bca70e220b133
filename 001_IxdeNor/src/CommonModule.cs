/*
 * Prism module whose constructor sets process-wide ServicePointManager options and whose
 * registration step adds the VxSdk service. Its certificate callback accepts a server certificate
 * only when no SSL policy errors were reported. Expect100Continue is off, so request bodies are
 * sent without first waiting for an HTTP 100-Continue reply.
 */
using IxdeNor.Services.VxSdk;
using Prism.Ioc;
using Prism.Modularity;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace IxdeNor
{
    public class CommonModule : IModule
    {
        public CommonModule()
        {
            ServicePointManager.ServerCertificateValidationCallback += (sender, cert, chain, sslPolicyErrors) =>
            {
                return sslPolicyErrors == SslPolicyErrors.None;
            };
            ServicePointManager.Expect100Continue = false;
        }

        public void OnInitialized(IContainerProvider containerProvider)
        {

        }

        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            // Registered as a singleton, so every resolve of IVxSdkSvc returns the same VxSdkSvc
            // instance.
            containerRegistry.RegisterSingleton<IVxSdkSvc, VxSdkSvc>();
        }
    }
}
