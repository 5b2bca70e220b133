/*
 * Extends the list box so that a left-button release over the selected item, or the Return key,
 * passes the selected item to an optional bound command. Left-button presses and releases are also
 * recorded as a pressed flag on this control through UXGHelper.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Components
{
    public class DranetiaListBox : ListBox
    {
        /// <summary>
        /// Defaults to null; while it is null, neither clicks nor Return open anything, and Return
        /// is left unhandled for other handlers.
        /// </summary>
        public static readonly DependencyProperty OpenItemCommandProperty =
            DependencyProperty.Register("OpenItemCommand", typeof(ICommand), typeof(DranetiaListBox), new FrameworkPropertyMetadata(null));

        public DranetiaListBox() { }

        public ICommand OpenItemCommand
        {
            get { return (ICommand)GetValue(OpenItemCommandProperty); }
            set { SetValue(OpenItemCommandProperty, value); }
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);
            // Set in the preview (tunnelling) phase, so the flag is on before child elements see
            // the press; the matching preview up handler clears it again.
            UXGHelper.SetIsMouseDown(this, true);
        }

        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonUp(e);
            UXGHelper.SetIsMouseDown(this, false);
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);

            // Skips releases that a child or an earlier handler has already marked handled.
            if (!e.Handled)
            {
                if (OpenItemCommand != null)
                {
                    OpenItem(true);
                }
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (!e.Handled)
            {
                if (OpenItemCommand != null)
                {
                    // Return opens without any pointer-position check and is marked handled so it
                    // does not route further.
                    if (e.Key == Key.Return)
                    {
                        OpenItem(false);
                        e.Handled = true;
                    }
                }
            }
        }

        private void OpenItem(bool mouseClick)
        {
            var listBoxItem = this.SelectedItem;
            if (listBoxItem != null)
            {
                // Keyboard opens unconditionally, but a mouse release must also be over the
                // selected item's container. For example, releasing over empty space below the
                // rows leaves SelectedItem non-null, but its container is not under the pointer,
                // so nothing opens.
                var shouldOpenItem = !mouseClick;

                if (mouseClick)
                {
                    // ContainerFromItem gives null when the item has no generated container, such
                    // as one virtualised out of view; the null-conditional test then treats it as
                    // not hovered.
                    var listBoxItemContainer = this.ItemContainerGenerator
                                                    .ContainerFromItem(listBoxItem) as ListBoxItem;
                    if (listBoxItemContainer?.IsMouseOver == true)
                    {
                        shouldOpenItem = true;
                    }
                }

                if (shouldOpenItem)
                {
                    OpenItemCommand.ExecuteIfCan(listBoxItem);
                }
            }
        }
    }
}
