using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    ///     Class LazyValueHolder.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class LazyValueHolder<T> where T : class
    {
        private readonly Action _changed;
        /// <summary>
        /// Not readonly: LazyInitializer.EnsureInitialized takes the lock object by ref and may
        /// create it.
        /// </summary>
        private object _syncLock = new object();

        /// <summary>The name of this holder type</summary>
        protected static readonly string ThisTypeName = typeof (LazyValueHolder<T>).Name;
        /// <summary>Default comparer for type <typeparamref name="T"/></summary>
        internal static readonly IPropertyComparer<T> ValueComparer = PropertyComparer<T>.Default;
        private static readonly Type _valueType = typeof(T);
        private Exception _error;
        private Action<Exception> _errorHandler;
        private bool _initialized;
        private T _value;
        private readonly Func<T> _valueFactory;

        /// <summary>Constructor</summary>
        /// <param name="valueFactory">Delegate factory to return the value</param>
        /// <param name="onError">Action delegate to execute on error</param>
        public LazyValueHolder(Func<T> valueFactory, Action<Exception> onError = null)
            : this(valueFactory, null, onError)
        {
            
        }

        /// <summary>Constructor</summary>
        /// <param name="valueFactory">Delegate factory to return the value</param>
        /// <param name="changed">Action delegate callback fired when the value changes</param>
        /// <param name="onError">Action delegate to execute on error</param>
        public LazyValueHolder(Func<T> valueFactory, Action changed, Action<Exception> onError = null)
        {
            _valueFactory = valueFactory;
            _value = null;
            _changed = changed;
            // With no handler supplied, failures are logged through TraceError.
            _errorHandler = onError ?? TraceError;
        }

        /// <summary>Return an awaitable task </summary>
        public Task<T> AsyncValue
        {
            get
            {
                // An initialized holder returns a completed task without using a thread pool
                // thread.
                if (IsValueCreated && !IsFaulted)
                    return Task.FromResult(_value);

                // A faulted holder returns a task that fails with the stored exception. Otherwise
                // Value is evaluated on the thread pool.
                return IsFaulted ? FailedTask() : Task.Run(() => Value);
            }
        }

        /// <summary>The exception when in a faulted state</summary>
        public Exception Error => _error;
        
        /// <summary>Property to allow setting the callback on error</summary>
        public Action<Exception> ErrorHandler
        {
            // Assigning null falls back to TraceError on the next read.
            get => _errorHandler ?? (_errorHandler = TraceError);
            set => _errorHandler = value;
        }

        /// <summary>
        ///     Awaits given call to <see cref="AsyncValue" />
        /// </summary>
        public TaskAwaiter<T> GetAwaiter() => AsyncValue.GetAwaiter();

        /// <summary>Indicates if the value can return a result without default.</summary>
        public bool HasValue => !_initialized || _value != null;

        /// <summary>Indicates if the value is in a faulted state </summary>
        public bool IsFaulted => Error != null;

        /// <summary>Indicates if the value is created or being created</summary>
        public bool IsValueCreated => _initialized;

        /// <summary>Resets the evaluated state of the value holder</summary>
        public void Reset()
        {
            // _value is kept, but with the flag cleared the next Value read runs the factory
            // again. Clearing _error also allows a retry after a failure.
            Volatile.Write(ref _initialized, false);
            Volatile.Write(ref _error, null);
        }

        /// <summary>
        ///     Sets the value as a valid instance of type <typeparamref name="T" /> that resides in memory.
        ///     If the new value does not exist or is not equal to the current value.  The callback <cref name="_changed" /> is
        ///     fired returning true.
        /// </summary>
        /// <param name="value">The value to that will reside in memory.</param>
        /// <returns>bool</returns>
        public bool Set(T value)
        {
            if (!_initialized)
            {
                // The first set goes through EnsureInitialized. If another thread has already
                // initialized, that value stays and this one is dropped, yet true is still
                // returned.
                SetDirect(value);
                return true;
            }

            var current = Volatile.Read(ref _value);
            // Exchange returns the value actually replaced, so the comparison uses that value even
            // when writers race.
            var previous = Interlocked.Exchange(ref _value, value);
            // A value set after a failed factory replaces the failure, so Value returns it.
            Volatile.Write(ref _error, null);
            // Equal values still replace the stored reference. Only the callback and the return
            // value depend on equality.
            var equals = ValueComparer.Equals(previous, value);

            // The callback fires after the new value is stored, and only when the comparer reports
            // a difference.
            if (!equals && _changed != null)
            {
                _changed();
            }

            return !equals;
        }

        /// <summary>
        ///     Sets this value using the specified value.  Implemented as a call to <see cref="Set(T)" /> when the value is a <typeparamref name="T" />
        /// </summary>
        /// <param name="value">The value to set.</param>
        public bool Set(object value)
        {
            // A null or non-T argument returns false and leaves the value unchanged.
            return value is T t && Set(t);
        }

        /// <summary>
        ///     Sets this value using the specified value and does NOT do a comparision against the stored value.
        ///     Implemented as a call to a delegate that returns a constant value
        /// </summary>
        /// <param name="value">The value.</param>
        public void SetDirect(T value)
        {
            // Once the flag is set the delegate is not run, so this call has no effect until
            // Reset.
            LazyInitializer.EnsureInitialized(ref _value, ref _initialized, ref _syncLock, () => value);
        }

        /// <summary>
        ///     Returns the value stored in this container.
        /// </summary>
        public T Value
        {
            get
            {
                // While faulted, the factory is not retried and null is returned until Reset or
                // Set clears the error.
                if (IsFaulted)
                    return null;

                // Reading the flag first avoids EnsureInitialized on every access after creation.
                return Volatile.Read(ref _initialized) ? _value : LazyInitializer.EnsureInitialized(ref _value, ref _initialized, ref _syncLock, TryCreate);
            }
        }

        /// <summary>Return type for the holder</summary>
        public Type ValueType => _valueType;

        private Task<T> FailedTask()
        {
            var tcs = new TaskCompletionSource<T>();
            tcs.SetException(Error);
            return tcs.Task;
        }

        /// <summary>
        /// Static, so it can serve as the default handler in the constructor.
        /// </summary>
        private static void TraceError(Exception ex) => Log.DebugException($"{ThisTypeName}: ValueFactory failed", ex);

        /// <summary>Try to create the value using the value factory</summary>
        private T TryCreate()
        {
            try
            {
                return _valueFactory();
            }
            catch (Exception ex)
            {
                // The error is stored before the handler runs, so the handler sees IsFaulted as
                // true.
                _error = ex;
                ErrorHandler(_error);
                // EnsureInitialized stores this null and marks the holder initialized, so HasValue
                // becomes false.
                return null;
            }
        }
    }
}
