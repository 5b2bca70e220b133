// Stand-in for Prism's Prism.Commands.DelegateCommand (Prism is not served): a command without a
// parameter that runs an action when its condition allows.
using System;

namespace Prism.Commands
{
    public class DelegateCommand : DelegateCommandBase
    {
        private readonly Action _executeMethod;

        private readonly Func<bool> _canExecuteMethod;

        public DelegateCommand(Action executeMethod)
            : this(executeMethod, () => true)
        {
        }

        public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod)
        {
            _executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
            _canExecuteMethod = canExecuteMethod ?? throw new ArgumentNullException(nameof(canExecuteMethod));
        }

        public void Execute()
        {
            _executeMethod();
        }

        protected override void ExecuteCommand(object parameter) => Execute();

        protected override bool CanExecuteCommand(object parameter) => _canExecuteMethod();
    }
}
