/*
 * An ItemsControl for tab headers that creates each item's container by reflection from
 * ContainerForItemType, which defaults to CustomTabItem. It also exposes the CustomTabPanel found
 * as the PART_tabPanel template part.
 */
namespace Dranetia.Phoenix.Common.Components.CustomTabControl
{
    using System.Windows;
    using System.Windows.Controls;

    public class CustomTabItemsControl : ItemsControl
    {
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Null when the template has no PART_tabPanel or that part is not a CustomTabPanel. It
            // is only refreshed when a template is applied.
            TabPanel = GetTemplateChild("PART_tabPanel") as CustomTabPanel;
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            // Activator needs a public parameterless constructor on the type. An instance that is
            // not a DependencyObject becomes null through as.
            return System.Activator.CreateInstance(ContainerForItemType) as DependencyObject;
        }

        #region Public Dependency Properties

        public static readonly DependencyProperty TabPanelProperty =
            DependencyProperty.Register(
                "TabPanel",
                typeof(CustomTabPanel), typeof(CustomTabItemsControl));

        /// <summary>
        /// Defaults to typeof(CustomTabItem), so unless this is set every generated container is a
        /// CustomTabItem.
        /// </summary>
        public static readonly DependencyProperty ContainerForItemTypeProperty =
            DependencyProperty.Register(
                "ContainerForItemType",
                typeof(System.Type), typeof(CustomTabItemsControl),
                new FrameworkPropertyMetadata(typeof(CustomTabItem)));

        #endregion // Public Dependency Properties

        #region CLR Properties

        public CustomTabPanel TabPanel
        {
            get { return GetValue(TabPanelProperty) as CustomTabPanel; }
            set { SetValue(TabPanelProperty, value); }
        }

        public System.Type ContainerForItemType
        {
            get { return GetValue(ContainerForItemTypeProperty) as System.Type; }
            set { SetValue(ContainerForItemTypeProperty, value); }
        }

        #endregion // CLR Properties
    }
}
