/*
 * Relay commands that hold strong references to their execute and can-execute delegates. The
 * non-generic form accepts delegates that take an object or nothing, and the generic form converts
 * the command parameter to T before calling its delegates. A missing condition becomes one that
 * returns true. CanExecuteChanged forwards subscriptions to CommandManager.RequerySuggested, so
 * WPF re-queries the commands on its own triggers.
 */
using System;
using System.Windows.Input;

namespace Dranetia.Phoenix.Common.Commands
{
    public class StrongActionRelayCommand : ICommand
    {
        private readonly Func<object, bool> _canExecute;
        private readonly Action<object> _execute;

        public StrongActionRelayCommand(Action<object> execute, Func<object, bool> canExecute = null)
        {
            if (execute == null)
                throw new ArgumentNullException("execute");

            _execute = execute;
            _canExecute = canExecute ?? DefaultCanExecute;
        }

        public StrongActionRelayCommand(Action execute, Func<bool> canExecute = null)
        {
            if (execute == null)
                throw new ArgumentNullException("execute");

            _execute = _ => execute();
            // The cast gives both branches of the conditional the same delegate type.
            // Parameterless delegates are wrapped so that the command parameter is ignored.
            _canExecute = canExecute != null ? o => canExecute() : (Func<object, bool>) DefaultCanExecute;
        }

        [System.Diagnostics.DebuggerStepThrough]
        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(parameter);
        }

        public event EventHandler CanExecuteChanged
        {
            // CommandManager holds these handlers weakly, so a subscriber must keep its own
            // reference to the handler to stay subscribed.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// Factory for the generic form that lets the compiler infer T from the delegates.
        /// </summary>
        public static StrongActionRelayCommand<T> Create<T>(Action<T> execute, Func<T, bool> canExecute = null)
        {
            return new StrongActionRelayCommand<T>(execute, canExecute);
        }

        public static StrongActionRelayCommand Create(Action execute, Func<bool> canExecute = null)
        {
            return new StrongActionRelayCommand(execute, canExecute);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }

        private static bool DefaultCanExecute(object arg)
        {
            return true;
        }
    }

    public class StrongActionRelayCommand<T> : ICommand
    {
        private readonly Func<T, bool> _canExecute;
        private readonly Action<T> _execute;

        public StrongActionRelayCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            if (execute == null)
                throw new ArgumentNullException("execute");

            _execute = execute;
            _canExecute = canExecute ?? DefaultCanExecute;
        }

        [System.Diagnostics.DebuggerStepThrough]
        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(CastParameter(parameter));
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            _execute(CastParameter(parameter));
        }

        /// <summary>
        /// A parameter that is not a T, including null, becomes default(T). Example: with T as int,
        /// a string parameter or null reaches the delegates as 0.
        /// </summary>
        private static T CastParameter(object parameter)
        {
            if(!(parameter is T))
                return default(T);
            return (T) parameter;
        }

        private static bool DefaultCanExecute(T arg)
        {
            return true;
        }
    }
}
