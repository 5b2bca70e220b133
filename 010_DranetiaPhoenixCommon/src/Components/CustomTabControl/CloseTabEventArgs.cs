/*
 * Routed event arguments for closing a tab, carrying the tab's view model and TabItem alongside
 * the usual routed event and source.
 */
using System.Windows;
using System.Windows.Controls;
using Dranetia.Phoenix.Common.ViewModel;

namespace Dranetia.Phoenix.Common.Components.CustomTabControl
{
    public class CloseTabEventArgs : RoutedEventArgs
    {
        public CloseTabEventArgs(RoutedEvent routedEvent, object source, CommonViewModelBase tabViewModel = null, TabItem tabItem = null)
            : base(routedEvent, source)
        {
            // Null arguments skip the assignment, so the properties keep their default null and
            // can still be set later through the public setters.
            if (tabViewModel != null)
                TabViewModel = tabViewModel;
            if (tabItem != null)
                TabItem = tabItem;
        }
        public CommonViewModelBase TabViewModel { get; set; }
        public TabItem TabItem { get; set; }
    }
}
