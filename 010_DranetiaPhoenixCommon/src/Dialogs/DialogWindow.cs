namespace Dranetia.Phoenix.Common.Dialogs
{
    using System.Windows;
    using System;

    /// <summary>
    /// A dialog window with an outer footer and left and right slide-out areas. Each area has
    /// content and a DataTemplate, which the default style is expected to present.
    /// </summary>
    public class DialogWindow : DialogWindowBase
    {
        #region DependencyProperty Declarations
        /// <summary>
        /// The outer footer content property.
        /// </summary>
        public static readonly DependencyProperty OuterFooterContentProperty =
            DependencyProperty.Register("OuterFooterContent", typeof(object), typeof(DialogWindow), null);
        /// <summary>
        /// The outer footer content template property.
        /// </summary>
        public static readonly DependencyProperty OuterFooterContentTemplateProperty =
            DependencyProperty.Register("OuterFooterContentTemplate", typeof(DataTemplate), typeof(DialogWindow), null);
        /// <summary>
        /// The outer footer horizontal alignment property.
        /// </summary>
        public static readonly DependencyProperty OuterFooterHorizontalAlignmentProperty =
            DependencyProperty.Register("OuterFooterHorizontalAlignment", typeof(HorizontalAlignment), typeof(DialogWindow), new FrameworkPropertyMetadata(HorizontalAlignment.Right));
        /// <summary>
        /// The outer footer padding property.
        /// </summary>
        public static readonly DependencyProperty OuterFooterPaddingProperty =
            DependencyProperty.Register("OuterFooterPadding", typeof(Thickness), typeof(DialogWindow), new FrameworkPropertyMetadata(new Thickness()));
        /// <summary>
        /// The right slide out content property.
        /// </summary>
        public static readonly DependencyProperty RightSlideOutContentProperty =
            DependencyProperty.Register("RightSlideOutContent", typeof(object), typeof(DialogWindow), null);
        /// <summary>
        /// The right slide out content template property.
        /// </summary>
        public static readonly DependencyProperty RightSlideOutContentTemplateProperty =
            DependencyProperty.Register("RightSlideOutContentTemplate", typeof(DataTemplate), typeof(DialogWindow), null);
        /// <summary>
        /// The left slide out content property.
        /// </summary>
        public static readonly DependencyProperty LeftSlideOutContentProperty =
           DependencyProperty.Register("LeftSlideOutContent", typeof(object), typeof(DialogWindow), null);
        /// <summary>
        /// The left slide out content template property.
        /// </summary>
        public static readonly DependencyProperty LeftSlideOutContentTemplateProperty =
            DependencyProperty.Register("LeftSlideOutContentTemplate", typeof(DataTemplate), typeof(DialogWindow), null);
        #endregion // DependencyProperty Declarations

        #region Constructors
        /// <summary>
        /// Static constructor.
        /// </summary>
        static DialogWindow()
        {
            // Points WPF to the implicit style keyed by this type. Without it, the style for the
            // base Window type would be used.
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(DialogWindow),
                new FrameworkPropertyMetadata(typeof(DialogWindow)));
        }
        #endregion // Constructors

        /// <summary>
        /// Applies the style to the window.
        /// </summary>
        protected override void ApplyStyle()
        {
            // Looks the style up by type key through the window's resources and the application
            // resources. When no match is found the result is null, which clears any style set
            // before.
            this.Style = this.TryFindResource(typeof(DialogWindow)) as Style;
        }

        /// <summary>
        /// Applies the merged dictionaries to the window.
        /// </summary>
        protected override void ApplyMergedDictionaries()
        {
            // Adds to the merged dictionaries each time it is called, so calling it again stacks
            // another copy of the theme. The pack URI requires that assembly to be loaded and to
            // contain that resource.
            this.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = new Uri("pack://application:,,,/Dranetia.Phoenix.Common;component/Themes/UXGApplyRegularTheme.xaml", UriKind.Absolute) });
        }

        #region Properties
        /// <summary>
        /// Gets or sets the Outer Footer content.
        /// </summary>
        public object OuterFooterContent
        {
            get { return this.GetValue(OuterFooterContentProperty); }
            set { this.SetValue(OuterFooterContentProperty, value); }
        }

        /// <summary>
        /// Gets or sets the content template for the OuterFooterContent.
        /// </summary>
        public DataTemplate OuterFooterContentTemplate
        {
            get { return this.GetValue(OuterFooterContentTemplateProperty) as DataTemplate; }
            set { this.SetValue(OuterFooterContentTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets the horizontal alignment of the OuterFooterContent.
        /// </summary>
        public HorizontalAlignment OuterFooterHorizontalAlignment
        {
            get { return (HorizontalAlignment)this.GetValue(OuterFooterHorizontalAlignmentProperty); }
            set { this.SetValue(OuterFooterHorizontalAlignmentProperty, value); }
        }

        /// <summary>
        /// Gets or sets the padding of the OuterFooterContent.
        /// </summary>
        public Thickness OuterFooterPadding
        {
            get { return (Thickness)this.GetValue(OuterFooterPaddingProperty); }
            set { this.SetValue(OuterFooterPaddingProperty, value); }
        }


        /// <summary>
        /// Gets or sets the RightSlideOutContent content.
        /// </summary>
        public object RightSlideOutContent
        {
            get { return this.GetValue(RightSlideOutContentProperty); }
            set { this.SetValue(RightSlideOutContentProperty, value); }
        }

        /// <summary>
        /// Gets or sets the content template for the RightSlideOutContent.
        /// </summary>
        public DataTemplate RightSlideOutContentTemplate
        {
            get { return this.GetValue(RightSlideOutContentTemplateProperty) as DataTemplate; }
            set { this.SetValue(RightSlideOutContentTemplateProperty, value); }
        }


        /// <summary>
        /// Gets or sets the LeftSlideOutContent content.
        /// </summary>
        public object LeftSlideOutContent
        {
            get { return this.GetValue(LeftSlideOutContentProperty); }
            set { this.SetValue(LeftSlideOutContentProperty, value); }
        }

        /// <summary>
        /// Gets or sets the content template for the LeftSlideOutContent.
        /// </summary>
        public DataTemplate LeftSlideOutContentTemplate
        {
            get { return this.GetValue(LeftSlideOutContentTemplateProperty) as DataTemplate; }
            set { this.SetValue(LeftSlideOutContentTemplateProperty, value); }
        }
        #endregion // Properties
    }
}
