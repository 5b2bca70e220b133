/*
 * Extends GroupBox with eight brush and thickness dependency properties, so a header and a content
 * area can each get their own border and fill. It also points the default style key at GroupPanel,
 * so WPF resolves a style for this type rather than GroupBox's. The metadata holds only defaults,
 * with no change callbacks or layout flags, so these values change appearance only through a style
 * or template that binds to them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Dranetia.Phoenix.Common.Components
{
    public class GroupPanel : GroupBox
    {
        /// <summary>
        /// Brush defaults are null, and a null brush paints nothing until a style or caller
        /// supplies one.
        /// </summary>
        public static readonly DependencyProperty HeaderBackgroundProperty = DependencyProperty.Register("HeaderBackground", typeof(Brush), typeof(GroupPanel), new FrameworkPropertyMetadata((Brush)null));

        public static readonly DependencyProperty HeaderBorderBrushProperty = DependencyProperty.Register("HeaderBorderBrush", typeof(Brush), typeof(GroupPanel), new FrameworkPropertyMetadata((Brush)null));

        /// <summary>
        /// Thickness defaults are zero on every side. The new Thickness(0) used for
        /// HeaderInnerBorderThickness equals default(Thickness).
        /// </summary>
        public static readonly DependencyProperty HeaderBorderThicknessProperty = DependencyProperty.Register("HeaderBorderThickness", typeof(Thickness), typeof(GroupPanel), new FrameworkPropertyMetadata(default(Thickness)));

        public static readonly DependencyProperty HeaderPaddingProperty = DependencyProperty.Register("HeaderPadding", typeof(Thickness), typeof(GroupPanel), new FrameworkPropertyMetadata(default(Thickness)));

        public static readonly DependencyProperty HeaderInnerBorderBrushProperty = DependencyProperty.Register("HeaderInnerBorderBrush", typeof(Brush), typeof(GroupPanel), new FrameworkPropertyMetadata((Brush)null));

        public static readonly DependencyProperty HeaderInnerBorderThicknessProperty = DependencyProperty.Register("HeaderInnerBorderThickness", typeof(Thickness), typeof(GroupPanel), new FrameworkPropertyMetadata(new Thickness(0)));

        /// <summary>
        /// The content properties are separate from the inherited BorderBrush and BorderThickness,
        /// so the two sets can differ.
        /// </summary>
        public static readonly DependencyProperty ContentBorderBrushProperty = DependencyProperty.Register("ContentBorderBrush", typeof(Brush), typeof(GroupPanel), new FrameworkPropertyMetadata((Brush)null));
        
        public static readonly DependencyProperty ContentBorderThicknessProperty = DependencyProperty.Register("ContentBorderThickness", typeof(Thickness), typeof(GroupPanel), new FrameworkPropertyMetadata(default(Thickness)));
        
        static GroupPanel()
        {
            // Without this override the type would keep GroupBox's default style key and pick up
            // GroupBox's theme style.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(GroupPanel), new FrameworkPropertyMetadata(typeof(GroupPanel)));
        }

        /// <summary>
        /// Each CLR property only wraps GetValue and SetValue. XAML, bindings and styles set the
        /// dependency property directly and skip these accessors, so logic added to a setter would
        /// not run for them.
        /// </summary>
        public Brush HeaderBackground
        {
            get
            {
                return (Brush)GetValue(HeaderBackgroundProperty);
            }
            set
            {
                SetValue(HeaderBackgroundProperty, value);
            }
        }

        public Brush HeaderBorderBrush
        {
            get
            {
                return (Brush)GetValue(HeaderBorderBrushProperty);
            }
            set
            {
                SetValue(HeaderBorderBrushProperty, value);
            }
        }

        public Thickness HeaderBorderThickness
        {
            get
            {
                return (Thickness)GetValue(HeaderBorderThicknessProperty);
            }
            set
            {
                SetValue(HeaderBorderThicknessProperty, value);
            }
        }

        public Thickness HeaderPadding
        {
            get
            {
                return (Thickness)GetValue(HeaderPaddingProperty);
            }
            set
            {
                SetValue(HeaderPaddingProperty, value);
            }
        }

        public Brush HeaderInnerBorderBrush
        {
            get
            {
                return (Brush)GetValue(HeaderInnerBorderBrushProperty);
            }
            set
            {
                SetValue(HeaderInnerBorderBrushProperty, value);
            }
        }
        
        public Thickness HeaderInnerBorderThickness
        {
            get
            {
                return (Thickness)GetValue(HeaderInnerBorderThicknessProperty);
            }
            set
            {
                SetValue(HeaderInnerBorderThicknessProperty, value);
            }
        }

        public Brush ContentBorderBrush
        {
            get
            {
                return (Brush)GetValue(ContentBorderBrushProperty);
            }
            set
            {
                SetValue(ContentBorderBrushProperty, value);
            }
        }

        public Thickness ContentBorderThickness
        {
            get
            {
                return (Thickness)GetValue(ContentBorderThicknessProperty);
            }
            set
            {
                SetValue(ContentBorderThicknessProperty, value);
            }
        }
    }
}
