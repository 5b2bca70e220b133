// Stand-in for Prism's Prism.Regions.RegionManager (Prism is not served): navigates named regions to
// the views registered with RegisterForNavigation, building views and view models through the
// container. Regions are made on first use, by navigation or by a ContentControl that names one
// in XAML (RegionManager.RegionName), whichever comes first. The navigation itself touches no WPF
// type, so it runs under Mono too.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using Prism.Ioc;

namespace Prism.Regions
{
    public class RegionManager : IRegionManager
    {
        private readonly IContainerProvider _container;

        private readonly Dictionary<string, Region> _regions = new Dictionary<string, Region>();

        public RegionManager(IContainerProvider container)
        {
            _container = container;
        }

        public IEnumerable<IRegion> Regions
        {
            get
            {
                lock (_regions)
                {
                    return _regions.Values.ToList();
                }
            }
        }

        /// <summary>
        /// XAML: prism:RegionManager.RegionName="BodyRegion" on a ContentControl makes it show the
        /// region's active view.
        /// </summary>
        public static void SetRegionName(DependencyObject regionTarget, string regionName)
        {
            RegionTargets.SetRegionName(regionTarget, regionName);
        }

        public static string GetRegionName(DependencyObject regionTarget)
        {
            return RegionTargets.GetRegionName(regionTarget);
        }

        public void RequestNavigate(string regionName, string source)
        {
            RequestNavigate(regionName, source, null);
        }

        /// <summary>
        /// The active view (and its view model) hears OnNavigatedFrom; a view of the target type
        /// already in the region is shown again unless it or its view model says it is no
        /// navigation target, else a new one is built; then it hears OnNavigatedTo. Every call gets
        /// the same context with the parameters. A name that was never registered navigates
        /// nowhere.
        /// </summary>
        public void RequestNavigate(string regionName, string source, NavigationParameters navigationParameters)
        {
            if (!NavigationRegistrations.TryGet(source, out var viewType, out var viewModelType))
            {
                Trace.TraceWarning($"Region '{regionName}' was not navigated to '{source}': no view is registered under that name.");
                return;
            }

            var region = GetRegion(regionName);
            var context = new NavigationContext(navigationParameters);

            foreach (var activeView in region.ActiveViews.ToList())
            {
                foreach (var navigationAware in NavigationAwareOf(activeView))
                {
                    navigationAware.OnNavigatedFrom(context);
                }
            }

            var view = region.Views.FirstOrDefault(candidate => candidate.GetType() == viewType
                && NavigationAwareOf(candidate).All(navigationAware => navigationAware.IsNavigationTarget(context)));

            if (view == null)
            {
                view = _container.Resolve(viewType);

                if (viewModelType != null && GetDataContext(view) == null)
                {
                    SetDataContext(view, _container.Resolve(viewModelType));
                }
            }

            region.Activate(view);

            foreach (var navigationAware in NavigationAwareOf(view))
            {
                navigationAware.OnNavigatedTo(context);
            }
        }

        internal Region GetRegion(string regionName)
        {
            lock (_regions)
            {
                if (!_regions.TryGetValue(regionName, out var region))
                {
                    region = new Region(regionName);
                    _regions.Add(regionName, region);
                }

                return region;
            }
        }

        /// <summary>
        /// The view and its DataContext, those of them that are INavigationAware.
        /// </summary>
        private static IEnumerable<INavigationAware> NavigationAwareOf(object view)
        {
            return new[] { view, GetDataContext(view) }.Distinct().OfType<INavigationAware>();
        }

        // A WPF view's DataContext is read and set by name, so that this class needs no WPF type.
        private static object GetDataContext(object view)
        {
            return view.GetType().GetProperty("DataContext")?.GetValue(view);
        }

        private static void SetDataContext(object view, object dataContext)
        {
            view.GetType().GetProperty("DataContext")?.SetValue(view, dataContext);
        }
    }
}
