/*
 * Tracks nesting of a named scope with an interlocked reference count. The first Enter creates a
 * Context and fires Entered, nested entries return that same Context, and the Exit that brings the
 * count back to zero fires Exited. A Context carries a stopwatch, an optional indented trace
 * writer and a keyed data bag, and disposing it exits the scope. DistinctScope refuses to be
 * entered while already active.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Dranetia.Phoenix.Common.Extensions.TypeExtensions;

namespace Dranetia.Phoenix.Common.Collections
{
    public class SimpleScope : INameKey
    {
        public Action Entered;
        public Action Exited;
        public readonly bool IsDistinct;
        internal readonly bool IsTracingEnabled;

        private Context _current;
        private int _refCount;

        public SimpleScope(object name = null, bool isTracingEnabled = true) : this(name, isTracingEnabled, false)
        {
        }

        protected SimpleScope(object name, bool isTracingEnabled, bool isDistinct)
        {
            // Without a name, the scope's runtime type is used.
            Name = NameKey.ToName(name ?? GetType());
            IsTracingEnabled = isTracingEnabled;
            IsDistinct = isDistinct;
        }


        public Context Begin() { return Enter(); }
        public void End() { Exit(); }
        /// <summary>
        /// On an already active scope this returns the current context without raising the count,
        /// so it needs no matching Exit.
        /// </summary>
        public Context EnsureActive() { if (!IsActive) Enter(); return _current; }
        public Context Enter()
        {
            if (IsDistinct && (_refCount > 0))
                throw new InvalidOperationException(string.Format("Attempt to enter a distinct scope: {0}", this));

            // Only the call that moves the count from 0 to 1 builds a new Context; a second Enter
            // sees 2 and returns the existing one.
            if (Interlocked.Increment(ref _refCount) != 1) return _current;

            _current = new Context(this);
            if (Entered != null) Entered();

            return _current;
        }
        public void Exit()
        {
            if (Interlocked.Decrement(ref _refCount) != 0) return;

            if (Exited != null) Exited();
        }

        public bool IsActive { get { return _refCount > 0; } }
        public string Name { get; private set; }

        public override string ToString()
        {
            return string.Format("{0}[RefCount={1:N0}]", Name, _refCount);
        }

        public class Context : IDisposable
        {
            public readonly SimpleScope Scope;
            public readonly Stopwatch Timer;
            public readonly TextWriter Trace;

            private readonly Dictionary<object, object> _data = new Dictionary<object, object>();
            private readonly StringBuilder _traceResult = new StringBuilder();

            internal Context(SimpleScope scope)
            {
                Scope = scope;
                Timer = Stopwatch.StartNew();
                // When tracing is off, writes go to TextWriter.Null and TraceResult stays empty.
                Trace = Scope.IsTracingEnabled ? new IndentedTextWriter(new StringWriter(_traceResult)) : TextWriter.Null;
            }

            public void Dispose()
            {
                Scope.Exit();
                // A nested Dispose leaves the shared context running. The timer is stopped and the
                // trace writer disposed only when the scope is no longer active or a newer context
                // is current.
                if (Scope.IsActive && Scope._current == this) return;
                Timer.Stop();
                Trace.Dispose();
            }

            public double ElapsedMilliseconds { get { return Timer.ElapsedMilliseconds; } }
            public long ElapsedTicks { get { return Timer.ElapsedTicks; } }

            public T Get<T>(object key, T defaultValue = default(T))
            {
                object value;
                return !_data.TryGetValue(key, out value) ? defaultValue : value.As(defaultValue);
            }

            public T GetOrAdd<T>(object key, Func<object, T> valueFactory)
            {
                // An existing entry is returned converted with As and the factory is not called;
                // otherwise the factory runs once and its result is stored.
                if (_data.ContainsKey(key)) return _data[key].As(default(T));

                var newValue = valueFactory(key);
                _data.Add(key, newValue);

                return newValue;
            }

            public Context Set<T>(object key, T value)
            {
                _data[key] = value;
                return this;
            }

            public string TraceResult
            {
                get
                {
                    // Flushing first pushes any text buffered in the writer into the builder
                    // before it is read.
                    Trace.Flush();
                    return _traceResult.ToString();
                }
            }
        }
    }

    public class DistinctScope : SimpleScope
    {
        public DistinctScope(object name = null, bool isTracingEnabled = true)
            : base(name, isTracingEnabled, true)
        {
        }
    }
}
