using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace Dranetia.Phoenix.Common.Components
{
    /// <summary>
    /// Defines an expander, optionally with a scrollviewer
    /// </summary>
    public class SeExpander : Expander
    {
        /// <summary>DP support</summary>
        public static readonly DependencyProperty CollapsedHeaderImageProperty = DependencyProperty.Register("CollapsedHeaderImage",
            typeof(ImageSource), typeof(SeExpander), new FrameworkPropertyMetadata());

        /// <summary>DP support</summary>
        public static readonly DependencyProperty ExpandedHeaderImageProperty = DependencyProperty.Register("ExpandedHeaderImage",
            typeof(ImageSource), typeof(SeExpander), new FrameworkPropertyMetadata());

        /// <summary>
        /// When not set ("") defaults to Header
        /// </summary>
        public static readonly DependencyProperty HeaderRightContentProperty
            = DependencyProperty.Register("HeaderRightContent", typeof(object), typeof(SeExpander));

        /// <summary>
        /// Null by default, in which case HeaderRightContent is shown without a template.
        /// </summary>
        public static readonly DependencyProperty HeaderRightContentTemplateProperty = DependencyProperty.Register("HeaderRightContentTemplate",
            typeof(DataTemplate), typeof(SeExpander), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Used to indicate when the mouse is over the Header (the chevron))
        /// </summary>

        public static readonly DependencyProperty IsMouseOverHeaderProperty = DependencyProperty.Register("IsMouseOverHeader",
            typeof(bool), typeof(SeExpander));

        /// <summary>
        /// Defaults to true. Whatever it disables is defined in the style, not in this class.
        /// </summary>
        public static readonly DependencyProperty CanExpandProperty = DependencyProperty.Register("CanExpand",
            typeof(bool), typeof(SeExpander), new FrameworkPropertyMetadata(true));

        public static readonly DependencyProperty HeaderToggleButtonStyleProperty = DependencyProperty.Register("HeaderToggleButtonStyle",
            typeof(Style), typeof(SeExpander), new FrameworkPropertyMetadata());

        /// <summary>
        /// Defaults to false. Whatever it shows is defined in the style, not in this class.
        /// </summary>
        public static readonly DependencyProperty IsScrollBarEnabledProperty = DependencyProperty.Register("IsScrollBarEnabled",
            typeof(bool), typeof(SeExpander), new FrameworkPropertyMetadata(false));

        /// <summary>Initializes an instance of the SeExpander class</summary>
        static SeExpander()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SeExpander), new FrameworkPropertyMetadata(typeof(SeExpander)));
        }

        /// <summary>
        /// Applies the control template.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // accessing the ToggleButton which is the header for the Expander
            if (Template.FindName("HeaderSite", this) is ToggleButton headerToggleButton)
            {
                // Tracks the mouse only when HeaderSite exists and is a ToggleButton. Otherwise
                // IsMouseOverHeader keeps its last value, false by default.
                headerToggleButton.MouseEnter += Header_MouseEnter;
                headerToggleButton.MouseLeave += Header_MouseLeave;
            }
        }

        /// <summary>
        /// Sets IsMouseOverHeader when mouse leaves the header area
        /// </summary>
        private void Header_MouseLeave(object sender, MouseEventArgs e)
        {
            // The property is set rather than computed, so it stays true if MouseLeave never
            // reaches this handler.
            IsMouseOverHeader = false;
        }

        /// <summary>
        /// Sets IsMouseOverHeader when mouse enters the header area
        /// </summary>
        private void Header_MouseEnter(object sender, MouseEventArgs e)
        {
            IsMouseOverHeader = true;
        }

        /// <summary>
        /// Visually indicates if the expander can expand or collapse
        /// </summary>
        public ImageSource CollapsedHeaderImage
        {
            get { return (ImageSource)GetValue(CollapsedHeaderImageProperty); }
            set { SetValue(CollapsedHeaderImageProperty, value); }
        }

        /// <summary>
        /// Visually indicates if the expander can expand or collapse
        /// </summary>
        public ImageSource ExpandedHeaderImage
        {
            get { return (ImageSource)GetValue(ExpandedHeaderImageProperty); }
            set { SetValue(ExpandedHeaderImageProperty, value); }
        }

        /// <summary>
        /// Set this property to provide content in the right side of the Header site. The header site is the row that contains
        /// both the Header and the chevron for expanding and collapsing the expander.
        /// When not set ("") defaults to Header
        /// </summary>
        public object HeaderRightContent
        {
            get { return GetValue(HeaderRightContentProperty); }
            set { SetValue(HeaderRightContentProperty, value); }
        }

        public DataTemplate HeaderRightContentTemplate
        {
            get { return (DataTemplate)GetValue(HeaderRightContentTemplateProperty); }
            set { SetValue(HeaderRightContentTemplateProperty, value); }
        }

        /// <summary>
        /// Used to indicate when the mouse is over the Header (the chevron))
        /// </summary>
        public bool IsMouseOverHeader
        {
            // Registered without metadata, so it defaults to false until the mouse first enters
            // the header.
            get { return (bool)GetValue(IsMouseOverHeaderProperty); }
            set { SetValue(IsMouseOverHeaderProperty, value); }
        }

        public bool CanExpand
        {
            get { return (bool)GetValue(CanExpandProperty); }
            set { SetValue(CanExpandProperty, value); }
        }

        public Style HeaderToggleButtonStyle
        {
            get { return (Style)GetValue(HeaderToggleButtonStyleProperty); }
            set { SetValue(HeaderToggleButtonStyleProperty, value); }
        }

        public bool IsScrollBarEnabled
        {
            get { return (bool)GetValue(IsScrollBarEnabledProperty); }
            set { SetValue(IsScrollBarEnabledProperty, value); }
        }
    }
}
