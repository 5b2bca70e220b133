// Stand-in for Prism's Prism.Regions.INavigationAware (Prism is not served): a view or view model
// that region navigation tells when it is shown and left.
namespace Prism.Regions
{
    public interface INavigationAware
    {
        void OnNavigatedTo(NavigationContext navigationContext);

        /// <summary>
        /// True when this existing view (or view model) may be shown again for the navigation,
        /// instead of a new one.
        /// </summary>
        bool IsNavigationTarget(NavigationContext navigationContext);

        void OnNavigatedFrom(NavigationContext navigationContext);
    }
}
