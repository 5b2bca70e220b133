using System;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Commands
{
    /// <summary>
    /// A command that runs an async delegate. A parameter that is not a <typeparamref name="T"/>
    /// is passed as default(T). Run through <see cref="System.Windows.Input.ICommand.Execute"/>,
    /// a failure of the delegate is logged, since nobody awaits it.
    /// </summary>
    public class AsyncDelegateCommand<T> : IAsyncCommand<T>
    {
        private readonly Func<T, Task> _execute;
        private readonly Func<T, bool> _canExecute;

        public AsyncDelegateCommand(Func<T, Task> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public virtual bool CanExecute(T parameter) => _canExecute?.Invoke(parameter) ?? true;

        public virtual Task ExecuteAsync(T parameter) => _execute(parameter);

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        bool System.Windows.Input.ICommand.CanExecute(object parameter) => CanExecute(ToParameter(parameter));

        async void System.Windows.Input.ICommand.Execute(object parameter)
        {
            try
            {
                await ExecuteAsync(ToParameter(parameter));
            }
            catch (Exception ex)
            {
                Log.WarnException($"{GetType().Name} failed.", ex);
            }
        }

        Task IAsyncCommand.ExecuteAsync(object parameter) => ExecuteAsync(ToParameter(parameter));

        private static T ToParameter(object parameter) => parameter is T typed ? typed : default(T);
    }

    /// <summary>
    /// An async command that cannot run again while a run is still in progress.
    /// </summary>
    public class AsyncOneAtATimeCommand<T> : AsyncDelegateCommand<T>
    {
        private bool _isExecuting;

        public AsyncOneAtATimeCommand(Func<T, Task> execute, Func<T, bool> canExecute = null)
            : base(execute, canExecute)
        {
        }

        public override bool CanExecute(T parameter) => !_isExecuting && base.CanExecute(parameter);

        public override async Task ExecuteAsync(T parameter)
        {
            if (_isExecuting)
                return;

            _isExecuting = true;
            RaiseCanExecuteChanged();
            try
            {
                await base.ExecuteAsync(parameter);
            }
            finally
            {
                _isExecuting = false;
                RaiseCanExecuteChanged();
            }
        }
    }
}
