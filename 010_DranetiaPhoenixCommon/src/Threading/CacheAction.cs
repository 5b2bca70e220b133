using System;
using System.Threading.Tasks;

namespace Dranetia.Phoenix.Common.Threading
{
    /// <summary>
    /// Runs an async action and keeps its result for a while: <see cref="Execute"/> gives the
    /// kept result until it is older than the valid duration or <see cref="Flush"/>ed, and runs
    /// the action again after that. Callers that come while the action runs share its task.
    /// </summary>
    public class CacheAction<T>
    {
        private readonly Func<Task<T>> _action;
        private readonly TimeSpan _validDuration;
        private readonly object _lock = new object();
        private Task<T> _task;
        private DateTime _startedUtc;

        public CacheAction(Func<Task<T>> action, TimeSpan validDuration)
        {
            _action = action ?? throw new ArgumentNullException(nameof(action));
            _validDuration = validDuration;
        }

        public Task<T> Execute()
        {
            lock (_lock)
            {
                var isExpired = DateTime.UtcNow - _startedUtc > _validDuration;
                if (_task == null || _task.IsFaulted || _task.IsCanceled || (_task.IsCompleted && isExpired))
                {
                    _startedUtc = DateTime.UtcNow;
                    _task = _action();
                }
                return _task;
            }
        }

        /// <summary>Forgets the kept result, so the next <see cref="Execute"/> runs the action.</summary>
        public void Flush()
        {
            lock (_lock)
            {
                _task = null;
            }
        }
    }
}
