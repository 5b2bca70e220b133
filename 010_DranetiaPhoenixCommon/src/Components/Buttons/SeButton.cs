using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Dranetia.Phoenix.Common.Components.Buttons
{
    /// <summary>
    /// SE button class, using Button as default.
    /// </summary>
    [System.Obsolete("Use Button instead. See Framework Development application for examples.")]
    public class SeButton : Button
    {
        #region SeButton properties to handle the brush color of the control.

        /// <summary>
        /// Gets/Sets the Background brush for Hover state.
        /// </summary>
        public Brush HoverBackground
        {
            // The wrapper only forwards to HoverBackgroundProperty. XAML, styles, triggers and
            // bindings set the value through the dependency property directly, so any logic added
            // to this getter or setter would be skipped.
            get { return (Brush)this.GetValue(HoverBackgroundProperty); }
            set { this.SetValue(HoverBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets/Sets the border brush for Hover state.
        /// </summary>
        public Brush HoverBorderBrush
        {
            // Like every brush property on this class, this defaults to Brushes.Transparent, so a
            // style that leaves it unset gets a see-through brush rather than null.
            get { return (Brush)this.GetValue(HoverBorderBrushProperty); }
            set { this.SetValue(HoverBorderBrushProperty, value); }
        }

        /// <summary>
        /// Gets/Sets the background brush for Pressed state.
        /// </summary>
        public Brush PressedBackground
        {
            // The pressed brushes are separate from the hover ones, so a template can give the two
            // states different colours.
            get { return (Brush)this.GetValue(PressedBackgroundProperty); }
            set { this.SetValue(PressedBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets/Sets the border brush for Pressed state.
        /// </summary>
        public Brush PressedBorderBrush
        {
            get { return (Brush)this.GetValue(PressedBorderBrushProperty); }
            set { this.SetValue(PressedBorderBrushProperty, value); }
        }

        /// <summary>
        /// Gets/Sets the background brush for disabled state.
        /// </summary>
        public Brush DisabledBackground
        {
            // The disabled brushes also default to Transparent. A caller that wants a visible
            // disabled look must set this property and DisabledBorderBrush.
            get { return (Brush)this.GetValue(DisabledBackgroundProperty); }
            set { this.SetValue(DisabledBackgroundProperty, value); }
        }

        /// <summary>
        /// Gets/Sets the border brush for Disabled state.
        /// </summary>
        public Brush DisabledBorderBrush
        {
            get { return (Brush)this.GetValue(DisabledBorderBrushProperty); }
            set { this.SetValue(DisabledBorderBrushProperty, value); }
        }

        /// <summary>
        /// Gets/Sets the Foreground brush for Disabled state.
        /// </summary>
        public Brush DisabledForeground
        {
            // The foreground brushes default to Transparent as well, so a template that binds text
            // colour to one of them shows no text in that state until it is set.
            get { return (Brush)this.GetValue(DisabledForegroundProperty); }
            set { this.SetValue(DisabledForegroundProperty, value); }
        }

        /// <summary>
        /// Gets/Sets the Background brush for when it's focused.
        /// </summary>
        public Brush FocusedBackgroundBrush
        {
            // The focused brushes are kept apart from the hover and pressed ones, so keyboard
            // focus can be styled on its own.
            get { return (Brush)this.GetValue(FocusedBackgroundBrushProperty); }
            set { this.SetValue(FocusedBackgroundBrushProperty, value); }
        }

        /// <summary>
        /// Gets/Sets the BorderBrush when it's focused.
        /// </summary>
        public Brush FocusedBorderBrush
        {
            get { return (Brush)this.GetValue(FocusedBorderBrushProperty); }
            set { this.SetValue(FocusedBorderBrushProperty, value); }
        }

        /// <summary>
        /// Gets/Sets the Foreground brush for Hover state.
        /// </summary>
        public Brush HoverForeground
        {
            // Like DisabledForeground, this is Transparent until set, so a template that binds to
            // it should supply a value.
            get { return (Brush)this.GetValue(HoverForegroundProperty); }
            set { this.SetValue(HoverForegroundProperty, value); }
        }

        /// <summary>
        /// Gets/Sets the Foreground brush for Pressed state.
        /// </summary>
        public Brush PressedForeground
        {
            get { return (Brush)this.GetValue(PressedForegroundProperty); }
            set { this.SetValue(PressedForegroundProperty, value); }
        }

        /// <summary>
        /// Gets/Sets the secondary BorderThickness to draw an additional border around a rounded control
        /// </summary>
        public Thickness SecondaryBorderThickness
        {
            // Thickness is a value type, so the stored value is unboxed here rather than cast as a
            // reference.
            get { return (Thickness)this.GetValue(SecondaryBorderThicknessProperty); }
            set { this.SetValue(SecondaryBorderThicknessProperty, value); }
        }

        /// <summary>
        /// Gets/Sets the secondary BorderBrush to draw an additional border around a rounded control
        /// </summary>
        public Brush SecondaryBorderBrush
        {
            // Drawn as a second border around a rounded control. With the default Transparent
            // brush it stays invisible even when SecondaryBorderThickness is non-zero.
            get { return (Brush)this.GetValue(SecondaryBorderBrushProperty); }
            set { this.SetValue(SecondaryBorderBrushProperty, value); }
        }

        /// <summary>
        /// Gets/Sets the secondary BorderBrush when focused to draw an additional border around a rounded control
        /// </summary>
        public Brush SecondaryFocusedBorderBrush
        {
            // This is the focused counterpart of SecondaryBorderBrush. It is also Transparent by
            // default.
            get { return (Brush)this.GetValue(SecondaryFocusedBorderBrushProperty); }
            set { this.SetValue(SecondaryFocusedBorderBrushProperty, value); }
        }

        #endregion Brush PART
        #region DependencyProperty Members

        /// <summary>
        /// DependencyProperty for HoverBackground.
        /// </summary>
        public static readonly DependencyProperty HoverBackgroundProperty =
             DependencyProperty.Register("HoverBackground", typeof(Brush), typeof(SeButton),
                new FrameworkPropertyMetadata(Brushes.Transparent));

        /// <summary>
        /// DependencyProperty for HoverBorderBrush.
        /// </summary>
        public static readonly DependencyProperty HoverBorderBrushProperty =
             DependencyProperty.Register("HoverBorderBrush", typeof(Brush), typeof(SeButton),
                new FrameworkPropertyMetadata(Brushes.Transparent));

        /// <summary>
        /// DependencyProperty for PressedBackground.
        /// </summary>
        public static readonly DependencyProperty PressedBackgroundProperty =
             DependencyProperty.Register("PressedBackground", typeof(Brush), typeof(SeButton),
                new FrameworkPropertyMetadata(Brushes.Transparent));

        /// <summary>
        /// DependencyProperty for PressedBorderBrush.
        /// </summary>
        public static readonly DependencyProperty PressedBorderBrushProperty =
             DependencyProperty.Register("PressedBorderBrush", typeof(Brush), typeof(SeButton),
                new FrameworkPropertyMetadata(Brushes.Transparent));

        /// <summary>
        /// DependencyProperty for DisabledBackground.
        /// </summary>
        public static readonly DependencyProperty DisabledBackgroundProperty =
             DependencyProperty.Register("DisabledBackground", typeof(Brush), typeof(SeButton),
                new FrameworkPropertyMetadata(Brushes.Transparent));

        /// <summary>
        /// DependencyProperty for DisabledBorderBrush.
        /// </summary>
        public static readonly DependencyProperty DisabledBorderBrushProperty =
             DependencyProperty.Register("DisabledBorderBrush", typeof(Brush), typeof(SeButton),
                new FrameworkPropertyMetadata(Brushes.Transparent));

        /// <summary>
        /// DependencyProperty for DisabledForeground.
        /// </summary>
        public static readonly DependencyProperty DisabledForegroundProperty =
             DependencyProperty.Register("DisabledForeground", typeof(Brush), typeof(SeButton),
                new FrameworkPropertyMetadata(Brushes.Transparent));

        /// <summary>
        /// DependencyProperty for FocusedBackgroundBrush.
        /// </summary>
        public static readonly DependencyProperty FocusedBackgroundBrushProperty =
             DependencyProperty.Register("FocusedBackgroundBrush", typeof(Brush), typeof(SeButton),
                new FrameworkPropertyMetadata(Brushes.Transparent));

        /// <summary>
        /// DependencyProperty for FocusedBorderBrush.
        /// </summary>
        public static readonly DependencyProperty FocusedBorderBrushProperty =
             DependencyProperty.Register("FocusedBorderBrush", typeof(Brush), typeof(SeButton),
                new FrameworkPropertyMetadata(Brushes.Transparent));

        /// <summary>
        /// DependencyProperty for HoverForeground.
        /// </summary>
        public static readonly DependencyProperty HoverForegroundProperty =
             DependencyProperty.Register("HoverForeground", typeof(Brush), typeof(SeButton),
                new FrameworkPropertyMetadata(Brushes.Transparent));

        /// <summary>
        /// DependencyProperty for PressedForeground.
        /// </summary>
        public static readonly DependencyProperty PressedForegroundProperty =
             DependencyProperty.Register("PressedForeground", typeof(Brush), typeof(SeButton),
                new FrameworkPropertyMetadata(Brushes.Transparent));

        /// <summary>
        /// DependencyProperty for SecondaryBorderThickness
        /// </summary>
        public static readonly DependencyProperty SecondaryBorderThicknessProperty =
            DependencyProperty.Register("SecondaryBorderThickness", typeof(Thickness), typeof(SeButton), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// DependencyProperty for SecondaryBorderBrush.
        /// </summary>
        public static readonly DependencyProperty SecondaryBorderBrushProperty =
            DependencyProperty.Register("SecondaryBorderBrush", typeof(Brush), typeof(SeButton),
                new FrameworkPropertyMetadata(Brushes.Transparent));

        /// <summary>
        /// DependencyProperty for SecondaryFocusedBorderBrushProperty.
        /// </summary>
        public static readonly DependencyProperty SecondaryFocusedBorderBrushProperty =
            DependencyProperty.Register("SecondaryFocusedBorderBrush", typeof(Brush), typeof(SeButton),
                new FrameworkPropertyMetadata(Brushes.Transparent));
        #endregion DependencyProperty Members
    }
}
