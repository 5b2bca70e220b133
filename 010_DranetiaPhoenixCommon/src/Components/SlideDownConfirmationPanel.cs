/*
 * Defines a templated content control for a confirmation panel whose template holds an
 * AnimationExpander part, plus footer content, template and alignment settings. The static
 * constructor points the default style key at this type, so the look comes from a theme style for
 * it. OnApplyTemplate keeps a reference to the expander part, and CollapseImmediately forwards to
 * it. The dependency properties only store values; nothing in this class reacts to them, so their
 * effect depends on how the template binds them.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Components
{
    public class SlideDownConfirmationPanel : ContentControl
    {
        /// <summary>
        /// Null until the template is applied, and stays null if the template has no such part of
        /// this type.
        /// </summary>
        private AnimationExpander _animationExpander;

        /// <summary>
        /// Defaults to a Thickness of zero on every side.
        /// </summary>
        public static readonly DependencyProperty PaddingNoLinesProperty = DependencyProperty.Register("PaddingNoLines",
            typeof(Thickness), typeof(SlideDownConfirmationPanel), new FrameworkPropertyMetadata(new Thickness()));

        /// <summary>
        /// Defaults to right alignment for the footer.
        /// </summary>
        public static readonly DependencyProperty FooterHorizontalAlignmentProperty
            = DependencyProperty.Register("FooterHorizontalAlignment", typeof(HorizontalAlignment), typeof(SlideDownConfirmationPanel),
                new FrameworkPropertyMetadata(HorizontalAlignment.Right));

        public static readonly DependencyProperty FooterContentProperty
           = DependencyProperty.Register("FooterContent", typeof(object), typeof(SlideDownConfirmationPanel));

        public static readonly DependencyProperty FooterContentTemplateProperty = DependencyProperty.Register("FooterContentTemplate",
            typeof(DataTemplate), typeof(SlideDownConfirmationPanel), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Defaults to false and has no change callback here, so changing it has an effect only
        /// through template bindings.
        /// </summary>
        public static readonly DependencyProperty IsExpandedProperty = DependencyProperty.Register("IsExpanded",
            typeof(bool), typeof(SlideDownConfirmationPanel), new FrameworkPropertyMetadata(false));

        static SlideDownConfirmationPanel()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SlideDownConfirmationPanel), new FrameworkPropertyMetadata(typeof(SlideDownConfirmationPanel)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The as cast yields null when the part is missing or of another type instead of
            // throwing.
            _animationExpander = GetTemplateChild("PART_AnimationExpander") as AnimationExpander;
        }

        public void CollapseImmediately()
        {
            // The null-conditional call makes this do nothing before the template is applied or
            // when the part is missing.
            _animationExpander?.CollapseImmediately();
        }

        public Thickness PaddingNoLines
        {
            get { return (Thickness)GetValue(PaddingNoLinesProperty); }
            set { SetValue(PaddingNoLinesProperty, value); }
        }

        public HorizontalAlignment FooterHorizontalAlignment
        {
            get { return (HorizontalAlignment)GetValue(FooterHorizontalAlignmentProperty); }
            set { SetValue(FooterHorizontalAlignmentProperty, value); }
        }

        public object FooterContent
        {
            get { return GetValue(FooterContentProperty); }
            set { SetValue(FooterContentProperty, value); }
        }

        public DataTemplate FooterContentTemplate
        {
            get { return GetValue(FooterContentTemplateProperty) as DataTemplate; }
            set { SetValue(FooterContentTemplateProperty, value); }
        }

        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }
    }
}
