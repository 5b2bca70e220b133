using System;

namespace Dranetia.Phoenix.Common.Extensions
{
    /// <summary>
    /// Exposes the statement form of fluent matching. Applies the first matching action
    /// among a chain of <see cref="With{T}"/> calls.
    ///
    /// For Example:
    /// match.With&lt;Person&gt;(p => ...).With&lt;Document&gt;(d => ...);
    /// </summary>
    /// <typeparam name="TBase"></typeparam>
    public struct Match<TBase>
    {
        private bool _isMatched;
        private readonly TBase _value;

        internal Match(TBase value)
        {
            _value = value;
            _isMatched = false;
        }

        /// <summary>
        /// Gets whether a match has already been found.
        /// </summary>
        public bool IsMatched { get { return _isMatched; } }

        /// <summary>
        /// Applies the <paramref name="doThis"/> for the matched type. Ignored if 
        /// a match has already been found.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="doThis"></param>
        /// <returns></returns>
        public Match<TBase> With<T>(Action<T> doThis) where T : TBase
        {
            // Once a branch has matched, the later With calls are skipped.
            if (IsMatched || !(_value is T))
            {
                return this;
            }

            // The flag is set on this copy, and the copy returned carries it onward; a Match
            // stored in a variable and not reassigned keeps its old state.
            _isMatched = true;
            doThis((T)_value);
            return this;
        }
    }

    public class MatchContext<T>
    {
        public readonly T Value;

        public MatchContext(T value)
        {
            Value = value;
        }
    }
}
