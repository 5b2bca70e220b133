namespace Dranetia.Phoenix.Common.Windows
{
    /// <summary>
    /// Callback that is called on a worker thread, not the UI thread.
    /// </summary>
    public interface IMoveWindowHelperCallback
    {
        /// <summary>
        /// Called when the SynchronizedMove function has detected that a widget(or maximized MediaWall) has completed any moves or resizes.
        /// This will be called on a separate thread so make sure to dispatch any updates to the UI.
        /// </summary>
        void MoveWindowHelperCompleted();
    }
}
