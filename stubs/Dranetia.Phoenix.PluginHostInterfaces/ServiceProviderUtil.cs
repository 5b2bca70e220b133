// Stand-in for the client host program's plug-in API: typed look-up of a host service.
using System;

namespace Dranetia.Phoenix.PluginHostInterfaces
{
    public static class ServiceProviderUtil
    {
        /// <summary>
        /// Asks the provider for the service of type T; null when the provider has none.
        /// </summary>
        public static T GetService<T>(this IServiceProvider serviceProvider) where T : class
        {
            return serviceProvider.GetService(typeof(T)) as T;
        }
    }
}
