/*
 * Binds a key and modifier combination to an action with an optional guard. The base class handles
 * matching and equality, and Execute runs the action only when there is no guard or the guard
 * returns true.
 */
using System;
using System.Windows.Input;

namespace Dranetia.Phoenix.Common.Commands
{
    public class KeyShortcutAction : KeyShortcutActionBase
    {
        private readonly Func<bool> _canExecute;
        private readonly Action _execute;

        /// <summary>
        /// The shorter constructors fill in ModifierKeys.None and a null guard, and Execute treats
        /// a null guard as always allowed.
        /// </summary>
        public KeyShortcutAction(Key key, Action execute) : this(key, ModifierKeys.None, execute, null)
        {
        }

        public KeyShortcutAction(Key key, ModifierKeys modifiers, Action execute) : this(key, modifiers, execute, null)
        {
        }

        public KeyShortcutAction(Key key, Action execute, Func<bool> canExecute) : this(key, ModifierKeys.None, execute,
            canExecute)
        {
        }

        public KeyShortcutAction(Key key, ModifierKeys modifiers, Action execute, Func<bool> canExecute)
            : base(key, modifiers)
        {
            if (execute == null) throw new ArgumentNullException("execute");
            _execute = execute;
            _canExecute = canExecute;
        }

        public void Execute()
        {
            if (_canExecute == null || _canExecute())
                _execute();
        }
    }
}
