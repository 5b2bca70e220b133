/*
 * Base class for view models that supplies BindableBase change notification, empty virtual
 * navigation hooks, and a region manager fetched from the service locator on each access.
 */
using CommonServiceLocator;
using Prism.Mvvm;
using Prism.Regions;

namespace BribeRa.ViewModels
{
    public class BaseViewModel : BindableBase, INavigationAware
    {
        #region Protected Properties

        protected IRegionManager RegionMgr => ServiceLocator.Current.GetInstance<IRegionManager>();

        #endregion Protected Properties

        #region INavigationAware
        public virtual void OnNavigatedTo(NavigationContext navigationContext)
        {
        }

        public virtual void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true lets Prism reuse an existing instance of the view when it is
            // navigated to again.
            return true;
        }
        #endregion INavigationAware
    }
}
