/*
 * The load state (IsLoading, IsLoaded, EstimatedTotalCount) and the list contents are changed only
 * through the captured context, while the page source runs off it. A new load cancels the previous
 * one's token. AddRange and RemoveRange change the inner list quietly and raise one Reset for the
 * whole batch. Dispose only cancels the load in progress.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Paging
{
    /// <summary>
    /// An observable list that fills itself page by page. A derived class supplies
    /// <see cref="LoadTask"/>, which reports each page through the progress it is given; every
    /// report is added to the list at once (on the caller's synchronization context, so a view
    /// bound to the list sees the pages arrive on its own thread). <see cref="LoadAsync"/> starts
    /// a load, joins the one in progress, or returns the loaded items; with reload it starts
    /// over.
    /// </summary>
    public abstract class AsyncCollectionBase<T> : ObservableCollection<T>, IAsyncCollection<T>
    {
        /// <summary>
        /// Guards _loadCancellation and _loadTask, so LoadAsync and CancelLoad from different
        /// threads see one consistent current load.
        /// </summary>
        private readonly object _loadLock = new object();
        private CancellationTokenSource _loadCancellation;
        private Task<IList<T>> _loadTask;
        private bool _isLoading;
        private bool _isLoaded;
        private int? _estimatedTotalCount;

        public bool IsLoading
        {
            get { return _isLoading; }
            private set { SetField(ref _isLoading, value); }
        }

        public bool IsLoaded
        {
            get { return _isLoaded; }
            private set { SetField(ref _isLoaded, value); }
        }

        public int? EstimatedTotalCount
        {
            get { return _estimatedTotalCount; }
            private set { SetField(ref _estimatedTotalCount, value); }
        }

        public Task<IList<T>> LoadAsync(bool reload = false, [CallerFilePath] string callerPath = "", [CallerMemberName] string callerMember = "", [CallerLineNumber] int callerLine = 0)
        {
            lock (_loadLock)
            {
                // The running or finished task is joined only while it is loading or loaded; after
                // a failed or cancelled load both flags are false, so the next call starts over
                // even without reload.
                if (!reload && _loadTask != null && (IsLoading || IsLoaded))
                    return _loadTask;

                Log.Debug($"{GetType().Name}: {(reload ? "reloading" : "loading")} for {callerMember} ({callerPath}:{callerLine}).");

                // Cancelling the old token makes that load's later page reports throw, so its
                // pages never land after this load has cleared the list.
                _loadCancellation?.Cancel();
                _loadCancellation = new CancellationTokenSource();
                // The context is captured here, on the caller's thread; null (no context) makes
                // every state change run inline on whatever thread reports.
                _loadTask = RunLoad(_loadCancellation.Token, SynchronizationContext.Current);
                return _loadTask;
            }
        }

        public void CancelLoad()
        {
            lock (_loadLock)
            {
                _loadCancellation?.Cancel();
            }
        }

        public void AddRange(IEnumerable<T> items)
        {
            // Items are added to the inner list without per-item events; an empty sequence raises
            // nothing.
            var added = false;
            foreach (var item in items)
            {
                Items.Add(item);
                added = true;
            }
            if (added)
                RaiseReset();
        }

        public bool RemoveRange(IEnumerable<T> items)
        {
            var removed = false;
            // The copy lets the argument be this collection itself; each item removes one equal
            // entry, and the result is true if any was found.
            foreach (var item in items.ToList())
                removed |= Items.Remove(item);
            if (removed)
                RaiseReset();
            return removed;
        }

        public virtual void Dispose()
        {
            CancelLoad();
        }

        /// <summary>Loads the items, reporting each page through <paramref name="progress"/>.</summary>
        protected abstract Task LoadTask(IProgress<AsyncLoadProgressInfo<T>> progress, CancellationToken cancellationToken);

        private async Task<IList<T>> RunLoad(CancellationToken cancellationToken, SynchronizationContext context)
        {
            // Before fetching, the list is emptied and the flags reset, so a reload starts from
            // zero items.
            OnContext(context, () =>
            {
                IsLoaded = false;
                IsLoading = true;
                Clear();
            });

            var progress = new ImmediateProgress(info =>
            {
                // Throws out of the Report call inside LoadTask, which ends the cancelled load
                // instead of adding its page.
                cancellationToken.ThrowIfCancellationRequested();
                OnContext(context, () =>
                {
                    AddRange(info.Items);
                    if (info.EstimatedCount.HasValue)
                        EstimatedTotalCount = info.EstimatedCount;
                    // A page can mark the load complete before LoadTask returns, so joined callers
                    // may see IsLoaded early.
                    if (info.IsLoadComplete)
                        IsLoaded = true;
                });
            });

            try
            {
                await LoadTask(progress, cancellationToken).ConfigureAwait(false);
                // Skipped when LoadTask throws (cancellation included): IsLoaded stays false and
                // the exception reaches every awaiting caller, while the finally still clears
                // IsLoading.
                OnContext(context, () => IsLoaded = true);
            }
            finally
            {
                OnContext(context, () => IsLoading = false);
            }

            return this.ToList();
        }

        private static void OnContext(SynchronizationContext context, Action action)
        {
            // Send blocks until the action has run on the context, so each page is in the list
            // before the next report is made.
            if (context == null || context == SynchronizationContext.Current)
                action();
            else
                context.Send(state => action(), null);
        }

        private void RaiseReset()
        {
            // "Item[]" is the indexer name that WPF bindings listen to.
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        private void SetField<TValue>(ref TValue field, TValue value, [CallerMemberName] string propertyName = "")
        {
            if (EqualityComparer<TValue>.Default.Equals(field, value))
                return;
            field = value;
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>A progress that hands each report on at once, on the reporting thread.</summary>
        private sealed class ImmediateProgress : IProgress<AsyncLoadProgressInfo<T>>
        {
            private readonly Action<AsyncLoadProgressInfo<T>> _report;

            public ImmediateProgress(Action<AsyncLoadProgressInfo<T>> report)
            {
                _report = report;
            }

            /// <summary>
            /// Unlike Progress&lt;T&gt;, nothing is posted: the report runs at once on the
            /// reporting thread, and any exception goes back to it.
            /// </summary>
            public void Report(AsyncLoadProgressInfo<T> value) => _report(value);
        }
    }
}
