/*
 * Every queued task goes into one blocking collection that all worker threads drain in a loop, so
 * each task runs on whichever thread takes it first.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Dranetia.Phoenix.Common.Threading
{
    /// <summary>
    /// Runs tasks on a fixed number of its own single-threaded-apartment threads (which COM and
    /// WPF objects need). Disposing lets the queued tasks finish and ends the threads.
    /// </summary>
    public class StaTaskScheduler : TaskScheduler, IDisposable
    {
        private readonly BlockingCollection<Task> _tasks = new BlockingCollection<Task>();
        private readonly List<Thread> _threads;

        public StaTaskScheduler(int numberOfThreads)
        {
            if (numberOfThreads < 1)
                throw new ArgumentOutOfRangeException(nameof(numberOfThreads));

            // Each thread is named with its index, for example "StaTaskScheduler 0", and set to
            // STA before it starts, because the apartment state cannot change after Start.
            _threads = Enumerable.Range(0, numberOfThreads).Select(i =>
            {
                var thread = new Thread(() =>
                {
                    // Blocks while the queue is empty and ends once adding is completed and the
                    // queue is drained, which ends the thread.
                    foreach (var task in _tasks.GetConsumingEnumerable())
                        TryExecuteTask(task);
                })
                {
                    // Background threads do not keep the process alive if Dispose is never called.
                    IsBackground = true,
                    Name = nameof(StaTaskScheduler) + " " + i
                };
                thread.SetApartmentState(ApartmentState.STA);
                return thread;
            }).ToList();

            _threads.ForEach(thread => thread.Start());
        }

        public override int MaximumConcurrencyLevel => _threads.Count;

        public virtual void Dispose()
        {
            // A second Dispose returns at once.
            if (_tasks.IsAddingCompleted)
                return;

            _tasks.CompleteAdding();
            // Joining the calling thread would wait forever, so a Dispose made from one of these
            // threads skips that thread.
            foreach (var thread in _threads.Where(t => t != Thread.CurrentThread))
                thread.Join();
            _tasks.Dispose();
        }

        protected override void QueueTask(Task task) => _tasks.Add(task);

        protected override IEnumerable<Task> GetScheduledTasks() => _tasks.ToArray();

        protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
        {
            // Inline execution happens only on this scheduler's own threads; elsewhere false
            // leaves the task in the queue.
            return Thread.CurrentThread.GetApartmentState() == ApartmentState.STA
                   && _threads.Contains(Thread.CurrentThread)
                   && TryExecuteTask(task);
        }
    }
}
