/*
 * Parameterless forms of the async delegate and one-at-a-time commands. Each wraps a Func<Task>
 * and an optional Func<bool> in lambdas that ignore the command parameter, then passes them to the
 * generic base with object as its type. An omitted condition becomes one that returns true.
 */
using System;
using System.Threading.Tasks;

namespace Dranetia.Phoenix.Common.Commands
{
    public class AsyncDelegateCommand : AsyncDelegateCommand<object>
    {
        public AsyncDelegateCommand(Func<Task> execute)
            : this(execute, () => true)
        {
        }

        public AsyncDelegateCommand(Func<Task> execute, Func<bool> canExecute)
            : base(obj => execute(), obj => canExecute())
        {
        }
    }

    public class AsyncOneAtATimeCommand : AsyncOneAtATimeCommand<object>
    {
        public AsyncOneAtATimeCommand(Func<Task> execute)
            : this(execute, () => true)
        {
        }

        public AsyncOneAtATimeCommand(Func<Task> execute, Func<bool> canExecute)
            : base(obj => execute(), obj => canExecute())
        {
        }
    }
}
