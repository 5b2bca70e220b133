/*
 * Hosts a dialog's content in a templated control whose template must supply a root panel and a
 * content panel. Pressing the left mouse button on the root panel drags the enclosing window.
 * Presses on the content panel are marked handled, so they do not start a drag. The style is keyed
 * by this type, and the template parts are wired once the template is applied.
 */
using Dranetia.Phoenix.Common.Extensions;

using System.Windows;
using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Dialogs
{
    [TemplatePart(Name = "PART_rootPanel", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "PART_headerPanel", Type = typeof(FrameworkElement))]
    [TemplatePart(Name = "PART_contentPanel", Type = typeof(FrameworkElement))]
    public class DialogWindowContent : ContentControl
    {
        /// <summary>
        /// String dependency property backing Description; it has no registered default, so it
        /// reads null until set.
        /// </summary>
        public static readonly DependencyProperty DescriptionProperty = 
            DependencyProperty.Register("Description", typeof(string),  typeof(DialogWindowContent));

        /// <summary>
        /// Makes WPF look up the default style keyed by DialogWindowContent instead of the
        /// ContentControl style.
        /// </summary>
        static DialogWindowContent()
        {
            DefaultStyleKeyProperty
                .OverrideMetadata(typeof(DialogWindowContent),
                                  new FrameworkPropertyMetadata(typeof(DialogWindowContent)));
        }

        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            var rootPanel = GetTemplateChild("PART_rootPanel") as FrameworkElement;
            // Both parts are read with "as" and used directly, so the template must define them as
            // FrameworkElements. Otherwise the subscription throws.
            rootPanel.MouseLeftButtonDown += ( s , e ) =>
                                         {
                                             var parentWindow = this.FindVisualParent<Window>();
                                             // The event is marked handled only when a parent
                                             // window is found. DragMove runs inside a
                                             // left-button-down handler, while the button is still
                                             // pressed.
                                             if ( parentWindow != null )
                                             {
                                                 parentWindow.DragMove();
                                                 e.Handled = true;
                                             }
                                         };

            var contentPanel = GetTemplateChild("PART_contentPanel") as FrameworkElement;
            // If the content panel sits inside the root panel, marking the press handled here
            // keeps it from reaching the root handler and dragging the window.
            contentPanel.MouseLeftButtonDown += ( s, e ) => e.Handled = true;
        }
    }
}
