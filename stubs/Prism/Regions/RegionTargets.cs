// Stand-in for Prism's region attachment in XAML (Prism is not served; WPF only): the attached
// property RegionManager.RegionName, which makes a ContentControl show its region's active view.
// The region manager is the one the CommonServiceLocator hands out, which PrismApplication (or a
// plug-in's start) sets before any view is loaded.
using System.Windows;
using System.Windows.Controls;
using CommonServiceLocator;

namespace Prism.Regions
{
    internal static class RegionTargets
    {
        public static readonly DependencyProperty RegionNameProperty = DependencyProperty.RegisterAttached(
            "RegionName", typeof(string), typeof(RegionManager), new PropertyMetadata(null, OnRegionNameChanged));

        public static void SetRegionName(DependencyObject regionTarget, string regionName)
        {
            regionTarget.SetValue(RegionNameProperty, regionName);
        }

        public static string GetRegionName(DependencyObject regionTarget)
        {
            return (string)regionTarget.GetValue(RegionNameProperty);
        }

        private static void OnRegionNameChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            if (!(target is ContentControl control) || !(e.NewValue is string regionName) || !ServiceLocator.IsLocationProviderSet)
            {
                return;
            }

            if (!(ServiceLocator.Current.GetInstance<IRegionManager>() is RegionManager regionManager))
            {
                return;
            }

            var region = regionManager.GetRegion(regionName);
            region.ActiveViewChanged += view => Show(control, view);

            if (region.ActiveView != null)
            {
                Show(control, region.ActiveView);
            }
        }

        private static void Show(ContentControl control, object view)
        {
            if (control.Dispatcher.CheckAccess())
            {
                control.Content = view;
            }
            else
            {
                control.Dispatcher.Invoke(() => control.Content = view);
            }
        }
    }
}
