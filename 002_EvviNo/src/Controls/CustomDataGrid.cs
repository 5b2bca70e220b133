/*
 * A WPF DataGrid that sets its own options at initialization and cancels double-clicks on a
 * rectangle or border whose data context is a string passing IsValid. It re-fits its first three
 * columns after item changes, debounced so that only the last change in a 100 ms burst resizes. It
 * also exposes ScrollIntoView through ICanScrollIntoView.
 */
using System.Windows.Controls;
using IxdeNor.Extensions;
using System;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Collections.Specialized;
using System.Threading;
using System.Threading.Tasks;
using EvviNo.Interfaces;

namespace EvviNo.Controls
{
    internal class CustomDataGrid : DataGrid, ICanScrollIntoView
    {
        /// <summary>
        /// Counts item changes still in their delay, so only the one returning it to zero resizes.
        /// </summary>
        private int _resizeCount;

        public CustomDataGrid()
        {
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);

            // Scrolls by pixels instead of by whole items.
            ScrollViewer.SetCanContentScroll(this, false);

            AutoGenerateColumns = false;

            CanUserResizeColumns = true;
            EnableRowVirtualization = false;

            CanSelectMultipleItems = true;
            IsSynchronizedWithCurrentItem = true;

            ClipboardCopyMode = DataGridClipboardCopyMode.None;

            RowHeight = 36d;
        }

        protected override void OnPreviewMouseDoubleClick(MouseButtonEventArgs e)
        {
            Border visualParent = null;

            var rect = e.OriginalSource as Rectangle;

            if (rect == null)
            {
                visualParent = e.OriginalSource as Border;

                if (visualParent == null)
                    return;
            }

            object desc = null;

            // A non-string data context becomes null here before IsValid is checked.
            if (rect != null)
                desc = rect.DataContext;
            else desc = visualParent.DataContext;

            if ((desc as string).IsValid())
                e.Handled = true;
        }

        /// <summary>
        /// Needs at least three columns. Column 0 is forced to 300 and then set to Auto, with a
        /// layout pass between each step, so it is measured afresh. Column 1, as star, then takes
        /// the rest.
        /// </summary>
        void Resize()
        {
            this.Columns[1].Width = 0;
            this.UpdateLayout();
            this.Columns[0].Width = 300;
            this.UpdateLayout();
            this.Columns[0].Width = new System.Windows.Controls.DataGridLength(1, DataGridLengthUnitType.Auto);
            this.UpdateLayout();
            this.Columns[1].Width = new System.Windows.Controls.DataGridLength(1, DataGridLengthUnitType.Star);
            this.Columns[2].Width = new System.Windows.Controls.DataGridLength(1, DataGridLengthUnitType.Auto);
            this.UpdateLayout();
        }

        protected override async void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);

            // With three changes inside 100 ms, the count goes to 3, and the delays end at 2, 1
            // and 0, so Resize runs once.
            Interlocked.Increment(ref _resizeCount);
            await Task.Delay(100);
            if (Interlocked.Decrement(ref _resizeCount) == 0)
            {
                Resize();
            }
        }

        void ICanScrollIntoView.ScrollIntoView(object item)
        {
            ScrollIntoView(item);
        }
    }
}
