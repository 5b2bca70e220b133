/*
 * Puts the parameter's ToString text on the clipboard, or the literal text <null> for a null
 * parameter. The command always reports it can execute, and its event accessors drop subscribers
 * since that answer never changes.
 */
using System.Windows;
using System.Windows.Input;

namespace Dranetia.Phoenix.Common.Commands
{
    public class CopyCommand : ICommand
    {
        public string Name => "Copy";

        public void Execute(object parameter)
        {
            Clipboard.SetText(parameter == null ? "<null>" : parameter.ToString());
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event System.EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }
    }
}
