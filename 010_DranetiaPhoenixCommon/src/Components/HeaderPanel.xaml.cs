/*
 * A ContentControl that adds an inner border brush, an inner border thickness and a colour scheme
 * as dependency properties. It overrides its default style key so WPF looks up a style for
 * HeaderPanel itself. No property has a callback, so its effect depends wholly on the style that
 * binds it.
 */
using System.Windows;
using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Components
{
    public class HeaderPanel : ContentControl
    {
        /// <summary>
        /// Defaults to a null brush and zero thickness, so no inner border shows unless something
        /// sets them.
        /// </summary>
        public static readonly DependencyProperty InnerBorderBrushProperty = DependencyProperty.Register("InnerBorderBrush", typeof(System.Windows.Media.Brush), typeof(HeaderPanel), new FrameworkPropertyMetadata((System.Windows.Media.Brush)null));

        public static readonly DependencyProperty InnerBorderThicknessProperty = DependencyProperty.Register("InnerBorderThickness", typeof(Thickness), typeof(HeaderPanel), new FrameworkPropertyMetadata(default(Thickness)));

        /// <summary>
        /// ColorScheme falls back to B5 whenever nothing sets it.
        /// </summary>
        public static readonly DependencyProperty ColorSchemeProperty = DependencyProperty.Register("ColorScheme", typeof(HeaderPanelColorScheme), typeof(HeaderPanel), new FrameworkPropertyMetadata(HeaderPanelColorScheme.B5));

        static HeaderPanel()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(HeaderPanel), new FrameworkPropertyMetadata(typeof(HeaderPanel)));
        }

        /// <summary>
        /// Nested in HeaderPanel, so outside code names it HeaderPanel.HeaderPanelColorScheme,
        /// while XAML can set the property by member name.
        /// </summary>
        public enum HeaderPanelColorScheme
        {
            B5,
            B3
        }

        public System.Windows.Media.Brush InnerBorderBrush
        {
            get
            {
                return (System.Windows.Media.Brush)GetValue(InnerBorderBrushProperty);
            }
            set
            {
                SetValue(InnerBorderBrushProperty, value);
            }
        }

        public Thickness InnerBorderThickness
        {
            get
            {
                return (Thickness)GetValue(InnerBorderThicknessProperty);
            }
            set
            {
                SetValue(InnerBorderThicknessProperty, value);
            }
        }

        public HeaderPanelColorScheme ColorScheme
        {
            get
            {
                return (HeaderPanelColorScheme)GetValue(ColorSchemeProperty);
            }
            set
            {
                SetValue(ColorSchemeProperty, value);
            }
        }
    }
}
