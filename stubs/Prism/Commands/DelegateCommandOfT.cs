// Stand-in for Prism's Prism.Commands.DelegateCommand<T> (Prism is not served): a command whose
// parameter (a binding's CommandParameter) is handed to the action and the condition as a T.
using System;

namespace Prism.Commands
{
    public class DelegateCommand<T> : DelegateCommandBase
    {
        private readonly Action<T> _executeMethod;

        private readonly Func<T, bool> _canExecuteMethod;

        public DelegateCommand(Action<T> executeMethod)
            : this(executeMethod, _ => true)
        {
        }

        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
        {
            _executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
            _canExecuteMethod = canExecuteMethod ?? throw new ArgumentNullException(nameof(canExecuteMethod));
        }

        public void Execute(T parameter)
        {
            _executeMethod(parameter);
        }

        public bool CanExecute(T parameter)
        {
            return _canExecuteMethod(parameter);
        }

        /// <summary>
        /// A null parameter becomes default(T); a parameter of another type throws
        /// InvalidCastException.
        /// </summary>
        protected override void ExecuteCommand(object parameter) => Execute(parameter == null ? default(T) : (T)parameter);

        protected override bool CanExecuteCommand(object parameter) => CanExecute(parameter == null ? default(T) : (T)parameter);
    }
}
