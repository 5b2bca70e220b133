// Stand-in for Prism's navigation registrations (Prism is not served): a view that a region can be
// navigated to, under its class name or a given name.
using Prism.Regions;

namespace Prism.Ioc
{
    public static class IContainerRegistryExtensions
    {
        /// <summary>
        /// The view is built by the container on navigation, under the given navigation name, and
        /// keeps the DataContext it sets itself.
        /// </summary>
        public static void RegisterForNavigation<TView>(this IContainerRegistry containerRegistry, string name)
        {
            NavigationRegistrations.Add(name, typeof(TView), null);
        }

        /// <summary>
        /// The view and its view model are built by the container on navigation; the view model
        /// becomes the view's DataContext unless the view set one.
        /// </summary>
        public static void RegisterForNavigation<TView, TViewModel>(this IContainerRegistry containerRegistry)
        {
            NavigationRegistrations.Add(typeof(TView).Name, typeof(TView), typeof(TViewModel));
        }
    }
}
