// Stand-in for Prism's Prism.Commands.DelegateCommandBase (Prism is not served): what DelegateCommand
// and DelegateCommand<T> share.
using System;
using System.Threading;
using System.Windows.Input;

namespace Prism.Commands
{
    public abstract class DelegateCommandBase : ICommand
    {
        /// <summary>
        /// Context of the thread that built the command (the UI thread for a view model), so that
        /// bound controls hear CanExecuteChanged on their own thread.
        /// </summary>
        private readonly SynchronizationContext _synchronizationContext = SynchronizationContext.Current;

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Tells bound controls to ask CanExecute again.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            if (_synchronizationContext != null && _synchronizationContext != SynchronizationContext.Current)
            {
                _synchronizationContext.Post(_ => CanExecuteChanged?.Invoke(this, EventArgs.Empty), null);
            }
            else
            {
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Named apart from the public CanExecute(T), which for T = object has the same signature.
        /// </summary>
        protected abstract bool CanExecuteCommand(object parameter);

        protected abstract void ExecuteCommand(object parameter);

        bool ICommand.CanExecute(object parameter) => CanExecuteCommand(parameter);

        void ICommand.Execute(object parameter) => ExecuteCommand(parameter);
    }
}
