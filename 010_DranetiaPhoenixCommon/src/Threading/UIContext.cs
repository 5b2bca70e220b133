using System;
using System.Threading.Tasks;
using System.Windows;

namespace Dranetia.Phoenix.Common.Threading
{
    /// <summary>
    /// Runs work later on the UI thread (the dispatcher of the running WPF application), then the
    /// completion callback on the same thread. Without a WPF application the work runs on a
    /// thread-pool thread.
    /// </summary>
    public static class UIContext
    {
        public static Task ExecuteAsync(Action action, Action completed = null)
        {
            return ExecuteAsync<object>(null, state => action(), completed == null ? (Action<object>)null : state => completed());
        }

        public static Task ExecuteAsync<TState>(TState state, Action<TState> action, Action<TState> completed = null)
        {
            Action work = () =>
            {
                action(state);
                completed?.Invoke(state);
            };

            var dispatcher = Application.Current?.Dispatcher;
            return dispatcher != null ? dispatcher.InvokeAsync(work).Task : Task.Run(work);
        }
    }
}
