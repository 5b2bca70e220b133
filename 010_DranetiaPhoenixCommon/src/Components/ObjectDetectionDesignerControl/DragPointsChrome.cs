using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Dranetia.Phoenix.Common.Extensions;

namespace Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl
{
	public class DragPointsChrome : ItemsControl
	{
		//Command Properties
		public static readonly DependencyProperty DeletePointCommandProperty;

		private RoutedEventHandler _menuItemClickedHandler;
		private object _contextMenuData;

		static DragPointsChrome()
		{
			// Inherits lets every point inside the chrome read a command set once on the chrome or
			// on an ancestor.
			DeletePointCommandProperty = DependencyProperty.RegisterAttached("DeletePointCommand", typeof(ICommand),
				typeof(DragPointsChrome),
				new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

			DefaultStyleKeyProperty.OverrideMetadata(typeof(DragPointsChrome),
				new FrameworkPropertyMetadata(typeof(DragPointsChrome)));
		}

		public DragPointsChrome()
		{
			Loaded += DragPointsChrome_Loaded;
			Unloaded += DragPointsChrome_Unloaded;
		}

		private void DragPointsChrome_Loaded(object sender, RoutedEventArgs e)
		{
			// Loaded can fire more than once. Removing the earlier handler first keeps a single
			// Click subscription.
			ClearMenuItemClickedEventHandler();
			_menuItemClickedHandler = OnMenuItemClicked;
			// The handler is attached to the ContextMenu, so clicks from any of its items route
			// here. If there is no ContextMenu at load, no handler is attached.
			ContextMenu?.AddHandler(MenuItem.ClickEvent, _menuItemClickedHandler);
		}

		private void DragPointsChrome_Unloaded(object sender, RoutedEventArgs e)
		{
			ClearMenuItemClickedEventHandler();
		}

		private void ClearMenuItemClickedEventHandler()
		{
			if (_menuItemClickedHandler != null)
			{
				ContextMenu?.RemoveHandler(MenuItem.ClickEvent, _menuItemClickedHandler);
				_menuItemClickedHandler = null;
			}
		}



		#region ItemsControl Container Overrides
		/// <summary>
		/// We'll want all our drag points to be the DragPoint control
		/// </summary>
		protected override DependencyObject GetContainerForItemOverride()
		{
			// Each item is wrapped in a DragPointThumb so that it can be dragged.
			return new DragPointThumb();
		}

		/// <summary>
		/// Our want all our drag points to be the DragPoint control
		/// </summary>
		protected override bool IsItemItsOwnContainerOverride(object item)
		{
			return item is DragPointThumb;
		}
		#endregion

		#region Context menu Event Handling
		protected override void OnContextMenuOpening(ContextMenuEventArgs e)
		{
			base.OnContextMenuOpening(e);
			// The DataContext is captured when the menu opens, because by the time of the click
			// the source is the MenuItem, not the point.
			_contextMenuData = (e.OriginalSource as FrameworkElement)?.DataContext;
			if (_contextMenuData == null)
			{
				e.Handled = true; //only want to show context menu if it's over a drag point
			}
		}

		protected override void OnContextMenuClosing(ContextMenuEventArgs e)
		{
			base.OnContextMenuClosing(e);
			// It is cleared on close so that a point from an earlier menu is not reused.
			_contextMenuData = null;
		}

		private void OnMenuItemClicked(object sender, RoutedEventArgs e)
		{
			if (_contextMenuData != null)
			{
				var menuItem = e.OriginalSource as MenuItem;

				// The item is matched by name, so the menu template must keep the name
				// PART_DeletePointMenuItem. Other items are not handled here.
				if (string.Equals(menuItem?.Name, "PART_DeletePointMenuItem"))
				{
					var command = DragPointsChrome.GetDeletePointCommand(this);
					command?.ExecuteIfCan(_contextMenuData);
					e.Handled = true;
				}
			}
		}
		#endregion

		#region Command Properties
		//SetDeletePointCommand can be used to wire a delete point command to a point
		//This allows us to set the command to the items control event instead of each individual point
		public static ICommand GetDeletePointCommand(DependencyObject obj)
		{
			return (ICommand)obj.GetValue(DeletePointCommandProperty);
		}
		public static void SetDeletePointCommand(DependencyObject obj, ICommand value)
		{
			obj.SetValue(DeletePointCommandProperty, value);
		}
		#endregion
	}
}
