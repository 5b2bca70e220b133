using System;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// The ISwappable provides a type that can be shared between threads.  The type must implement a means
    /// by which the objects can can be swapped.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface ISwappable<T> : IEquatable<T>
    {
        /// <summary>
        /// Gets a value indicating whether the object can be swapped with the one given
        /// </summary>
        bool CanSwap { get; }

        /// <summary>
        /// Invoked when the swap operation has occurred
        /// </summary>
        void OnSwapped();
    }
}
