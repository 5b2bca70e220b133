using System.Threading.Tasks;
using System.Windows.Input;

namespace Dranetia.Phoenix.Common.Commands
{
    /// <summary>
    /// The interface that allows implementors of the command model to allow other modules to
    /// execute commands using the async/await.
    /// </summary>
    public interface IAsyncCommand : ICommand
    {
        /// <summary>
        /// Executes the Command. Suppose to be used for Task.
        /// </summary>
        /// <param name="parameter">Command Parameter.</param>
        Task ExecuteAsync(object parameter);

        /// <summary>
        /// Raises the <see cref="ICommand.CanExecuteChanged"/> event.
        /// </summary>
        void RaiseCanExecuteChanged();
    }
}
