/*
 * Content control with a HighlightColor brush, drawn by a default style keyed on its own type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Dranetia.Phoenix.Common.Components
{
    public class ListMainHeaderFooter : ContentControl
    {
        /// <summary>
        /// Registered with empty metadata, so the brush is null until set.
        /// </summary>
        public static readonly DependencyProperty HighlightColorProperty = DependencyProperty.Register("HighlightColor", typeof(Brush), typeof(ListMainHeaderFooter), new PropertyMetadata());

        static ListMainHeaderFooter()
        {
            // Makes WPF look for this control's style under the ListMainHeaderFooter type key
            // instead of the ContentControl one.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ListMainHeaderFooter), new FrameworkPropertyMetadata(typeof(ListMainHeaderFooter)));
        }

        public Brush HighlightColor
        {
            get { return (Brush)GetValue(HighlightColorProperty); }
            set { SetValue(HighlightColorProperty, value); }
        }
     }
}
