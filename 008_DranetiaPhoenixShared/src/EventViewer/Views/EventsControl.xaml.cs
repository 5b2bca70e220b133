/*
 * Lets the user drag event rows out of a list to launch their streams, and opens event details on
 * Alt+double-click. A mouse-down records a start point; a move past the system drag distance
 * builds LaunchDataSource entries from either the whole selection or the single row under the
 * pointer and stores them in _contentList. DoDrag then runs a blocking WPF drag with a count-based
 * cursor and a floating drop window that the feedback handlers show or hide. If no target accepts
 * the drop, the collected data source ids go to the view model's LaunchStreams.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Interfaces.Log;
using Dranetia.Phoenix.PluginHostInterfaces;
using Dranetia.Phoenix.Shared.EventViewer.Models;
using Dranetia.Phoenix.Shared.Util;


namespace Dranetia.Phoenix.Shared.EventViewer.Views
{
    /// <summary>
    /// Interaction logic for EventsControl.xaml
    /// </summary>
    public partial class EventsControl : UserControl
    {
        #region Member Fields

        /// <summary>
        /// Window-relative position of the last left-button press, compared against later moves to
        /// decide when a drag starts.
        /// </summary>
        private Point _startPoint = new Point(0, 0);
        /// <summary>
        /// Built by the StartDragging methods and read by DoDrag, both as the drag payload and for
        /// the ids to launch afterwards.
        /// </summary>
        private IList<LaunchContent> _contentList = null;
        /// <summary>
        /// Exists only while DoDrag runs; the feedback and continue handlers treat null as no drag
        /// window.
        /// </summary>
        private DragDropWindow _newDropWindow;
        private bool _isDragging;
        /// <summary>
        /// Width and height given to each new DragDropWindow.
        /// </summary>
        private const double RECTANGLE_WIDTH = 1536.0;
        private const double RECTANGLE_HEIGHT = 864.0;
        /// <summary>
        /// Result slot of CreateLaunchContentFromEvent, read by the caller right after each call.
        /// </summary>
        private LaunchDataSource _launchDataSource;
        /// <summary>
        /// Chosen in DoDrag from the item count and reapplied on every GiveFeedback call.
        /// </summary>
        private Cursor _dragCursor;

        #endregion Member Fields

        /// <summary>
        /// Constructor
        /// </summary>
        public EventsControl()
        {
            InitializeComponent();

            // press the WPF global drag and drop model
            this.GiveFeedback += DragSource_GiveFeedback;
            // Both events bubble up from the dragged ListBoxItem, so subscribing here covers every
            // row in the control.
            this.QueryContinueDrag += DragSource_Continue;
        }


        #region Drag and Drop Methods

        private void DragSource_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            Mouse.SetCursor(_dragCursor);
            // Turning off default cursors keeps the custom cursor set just above instead of the
            // system drag cursor.
            e.UseDefaultCursors = false;
            e.Handled = true;
            // Move means a target under the pointer accepts the drop, so the floating window is
            // hidden; None or Scroll means no target, so the window is moved to the pointer and
            // shown.
            if (e.Effects == DragDropEffects.Move)
            {
                if (_newDropWindow != null && _newDropWindow.IsActive)
                {
                    _newDropWindow.Hide();
                }
            }
            else if (e.Effects == DragDropEffects.None || e.Effects == DragDropEffects.Scroll)
            {
                if (_newDropWindow != null && !_newDropWindow.IsActive)
                {
                    _newDropWindow.UpdateWindowLocation();
                    _newDropWindow.Show();
                }
            }
        }

        private void DragSource_Continue(object sender, QueryContinueDragEventArgs e)
        {
            // While the left button stays down the drag continues and the window follows the
            // pointer; releasing it in any state ends the drag as a drop.
            if ((e.KeyStates & DragDropKeyStates.LeftMouseButton) == DragDropKeyStates.LeftMouseButton)
            {
                if (_newDropWindow != null)
                {
                    _newDropWindow.UpdateWindowLocation();
                    e.Action = DragAction.Continue;
                    e.Handled = true;
                }
            }
            else
            {
                e.Action = DragAction.Drop;
                e.Handled = true;
            }
        }


        /// <summary>
        /// Helper to search up the VisualTree
        /// </summary>
        /// <param name="dependencyObject">A DependencyObject</param>
        /// <returns>The first parent item that matches the object, null if not found</returns>
        public DependencyObject FindListViewItem(DependencyObject dependencyObject)
        {
            DependencyObject parent = VisualTreeHelper.GetParent(dependencyObject);

            if (parent == null)
            {
                return null;
            }

            // Recurses upward until a ListBoxItem is found, returning null once the visual root is
            // passed.
            return parent as ListBoxItem ?? FindListViewItem(parent);
        }

        /// <summary>
        /// Helper to search up the VisualTree
        /// </summary>
        /// <param name="dependencyObject">A DependencyObject</param>
        /// <returns>The first parent item that matches the object, null if not found</returns>
        public DependencyObject FindListView(DependencyObject dependencyObject)
        {
            DependencyObject parent = VisualTreeHelper.GetParent(dependencyObject);

            if (parent == null)
            {
                return null;
            }

            // ListView derives from ListBox, so this also stops at a ListView container.
            return parent as ListBox ?? FindListView(parent);
        }
        #endregion Drag and Drop Methods

        /// <summary>
        /// Comes from the view model type rather than this control's data context, so it is
        /// available even with no data context.
        /// </summary>
        public ILogger Logger => EventViewerViewModel.Logger;


        #region ListView Event Handlers

        /// <summary>
        /// Handles logic when the left mouse button is pressed over an element
        /// </summary>
        private void DragSource_PreviewMouseLeftButtonDown(object sender, MouseEventArgs e)
        {
            // Marking the press handled stops the later mouse-down handling from running for this
            // element.
            _startPoint = e.GetPosition(null);
            e.Handled = true;
        }

        /// <summary>
        /// Handles logic when the mouse moves over an element
        /// </summary>
        private void DragSource_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // Since this was with a selected item, we can get to our object
            if (e.LeftButton == MouseButtonState.Pressed && !_isDragging)
            {
                Point position = e.GetPosition(null);

                // Either axis moving beyond the system minimum drag distance starts the drag;
                // smaller jitter is treated as a click.
                if (Math.Abs(position.X - _startPoint.X) > SystemParameters.MinimumHorizontalDragDistance ||
                    Math.Abs(position.Y - _startPoint.Y) > SystemParameters.MinimumVerticalDragDistance)
                {
                    ListBoxItem listViewItem = (FindListViewItem(sender as DependencyObject) as ListBoxItem);
                    ListBox listView = (FindListView(sender as DependencyObject) as ListBox);

                    if (listView != null)
                    {
                        // DoDragDrop blocks while still pumping mouse messages, so this flag keeps
                        // further moves from starting a nested drag; finally clears it even if the
                        // drag throws.
                        _isDragging = true;
                        try
                        {
                            e.Handled = true;
                            // Dragging a selected row carries the whole selection, while dragging
                            // an unselected row carries only that row.
                            if (listViewItem.IsSelected)
                            {
                                StartDraggingList(listViewItem, listView.SelectedItems, e);
                            }
                            else
                            {
                                EventViewerEventModel m = listViewItem.Content as EventViewerEventModel;
                                StartDraggingItem(listViewItem, m, e);
                            }
                        }
                        finally
                        {
                            _isDragging = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Start dragging multiple items
        /// </summary>
        private void StartDraggingList(ListBoxItem listViewItem, IList eventList, MouseEventArgs e)
        {
            if (eventList.Count > 0)
            {
                // A fresh list per drag replaces whatever the previous drag left behind.
                _contentList = new List<LaunchContent>();
                foreach (var item in eventList)
                {
                    try
                    {
                        EventViewerEventModel eventDevice = item as EventViewerEventModel;
                        // An item whose data source cannot be read is logged and skipped, so the
                        // remaining items still drag.
                        CreateLaunchContentFromEvent(eventDevice);

                        // Events with no data source id are left out of the payload.
                        if (_launchDataSource.DataSourceId != null)
                        {
                            _contentList.Add(_launchDataSource);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger?.Exception("Unable to start drag and drop. Problem retrieving data source id.", ex);
                    }

                }
                // Called even when every item was skipped; DoDrag's count check then does nothing.
                DoDrag(listViewItem, e);
            }
        }


        /// <summary>
        /// Start dragging one item
        /// </summary>
        private void StartDraggingItem(ListBoxItem listViewItem, EventViewerEventModel eventDevice, MouseEventArgs e)
        {
            try
            {
                CreateLaunchContentFromEvent(eventDevice);

                // A null event yields no launch source, and an event without a data source id
                // starts no drag.
                if (_launchDataSource != null && _launchDataSource.DataSourceId != null)
                {
                    _contentList = new List<LaunchContent>();
                    _contentList.Add(_launchDataSource);

                    DoDrag(listViewItem, e);
                }
            }
            catch (Exception ex)
            {

                Logger?.Exception("Unable to start drag and drop. Problem retrieving data source id.", ex);
            }
        }

        private void DoDrag(ListBoxItem listViewItem, MouseEventArgs e)
        {
            if (_contentList != null && _contentList.Count > 0)
            {
                // Cursor is picked from the number of items being dragged, e.g. 3 selected events
                // give the 3-item cursor.
                _dragCursor = DragCursor.GetDragCursor(_contentList.Count);
                // Create and launch our drop window
                _newDropWindow = new DragDropWindow(e.OriginalSource as FrameworkElement, RECTANGLE_WIDTH, RECTANGLE_HEIGHT);

                // Blocks until the drag ends and returns the effect the drop target reported, None
                // if nothing accepted it.
                DragDropEffects effect = DragDrop.DoDragDrop(listViewItem, _contentList, DragDropEffects.Move);
                // A drop that no target accepted, such as one released over the shown drop window,
                // launches the dragged streams directly.
                if (effect == DragDropEffects.None)
                {
                    // Without an EventViewerViewModel data context nothing is launched.
                    EventViewerViewModel eventViewerViewModel = this.DataContext as EventViewerViewModel;
                    if (eventViewerViewModel != null && _contentList != null && _contentList.Count > 0)
                    {
                        List<string> dataSourceIds = new List<string>();
                        foreach (var content in _contentList)
                        {
                            LaunchDataSource source = content as LaunchDataSource;
                            if (source != null)
                            {
                                dataSourceIds.Add(source.DataSourceId);
                            }
                        }

                        if (dataSourceIds.Count > 0)
                        {
                            eventViewerViewModel.LaunchStreams(dataSourceIds);
                        }
                    }
                }

                // We're done with our drop window.
                if (_newDropWindow != null)
                {
                    // Closed on every drag outcome so no floating window outlives the drag.
                    _newDropWindow.Close();
                    _newDropWindow = null;
                }
            }
        }

        private void CreateLaunchContentFromEvent(EventViewerEventModel eventDevice)
        {

            // Cleared first so a null event leaves the field null for the caller's checks.
            _launchDataSource = null;

            if (eventDevice != null)
            {
                DateTime? dateTime = DateTime.UtcNow;
                TimeSpan? duration = null;
                try
                {
                    // Starts playback five seconds before the event and loops ten seconds; an
                    // event at 12:00:10 plays 12:00:05 to 12:00:15.
                    dateTime = eventDevice.FriendlyTime - TimeSpan.FromSeconds(5);
                    duration = TimeSpan.FromSeconds(10);
                }
                catch (Exception)
                {
                    // On failure the start time becomes null and the loop duration stays null.
                    dateTime = null;
                }

                _launchDataSource = new LaunchDataSource()
                {
                    DataSourceId = eventDevice.DataSourceId,
                    StartTimeUtc = dateTime,
                    IsPlaying = true,
                    LoopDuration = duration
                };
            }
        }

        #region IDragDestination Drop Handling Methods

        /// <summary>
        /// Enter stating a drag and drop is happening
        /// </summary>
        private void DragDestination_Enter(object sender, DragEventArgs e)
        {
            // Every destination handler reports Link without reading the dragged data.
            e.Effects = DragDropEffects.Link;
        }

        /// <summary>
        /// Drag and drop operation has left the handling element
        /// </summary>
        private void DragDestination_Leave(object sender, DragEventArgs e)
        {
            e.Effects = DragDropEffects.Link;
        }

        /// <summary>
        /// Drag and drop has happening in this element
        /// </summary>
        private void DragDestination_Over(object sender, DragEventArgs e)
        {
            e.Effects = DragDropEffects.Link;
        }

        /// <summary>
        /// Drag and drop has happening in this element
        /// </summary>
        private void DragDestination_Drop(object sender, DragEventArgs e)
        {
            e.Effects = DragDropEffects.Link;
        }
        #endregion IDragDestination Methods

        #endregion ListView Event Handlers

        /// <summary>
        /// Scrolling to the end of the list loads the next page (the view model's ScrollChangedCommand).
        /// </summary>
        private void eListView_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            (this.DataContext as EventViewerViewModel)?.ScrollChangedCommand.ExecuteIfCan(e);
        }

        private void eListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A plain double-click does nothing; an Alt key must be held.
            if ((Keyboard.IsKeyDown(Key.LeftAlt) || Keyboard.IsKeyDown(Key.RightAlt)))
            {
                // Show the details on a double click and alt key        
                ListBox listBox = sender as ListBox;
                // Uses the list's selected item, which needs both an event model and an
                // EventViewerViewModel data context.
                if (this.DataContext is EventViewerViewModel viewModel &&
                    listBox?.SelectedItem is EventViewerEventModel model)
                {
                    viewModel.ShowDetailsCommand.ExecuteIfCan(model);
                }
            }
        }
    }
}
