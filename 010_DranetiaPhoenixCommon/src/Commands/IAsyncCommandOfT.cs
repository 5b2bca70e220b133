using System.Threading.Tasks;

namespace Dranetia.Phoenix.Common.Commands
{
    /// <summary>An async command whose parameter is a <typeparamref name="T"/>.</summary>
    public interface IAsyncCommand<in T> : IAsyncCommand
    {
        Task ExecuteAsync(T parameter);

        bool CanExecute(T parameter);
    }
}
