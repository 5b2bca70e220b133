using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// Blocking buffer that contains swappable items.
    /// 
    /// This allows us to recycle items within the buffer rather than discard/recreate every single time.
    /// </summary>
    /// <typeparam name="T">An type that uses ISwappable&lt;T>.</typeparam>
    public class BlockingSwappableCollection<T> : BlockingCollection<StrongBox<T>> 
        where T : ISwappable<T>
    {

        public BlockingSwappableCollection(IProducerConsumerCollection<StrongBox<T>> dq) : base(dq)
        {
        }
    }
}
