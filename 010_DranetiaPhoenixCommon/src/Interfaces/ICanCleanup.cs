/*
 * An MVVM Light ICleanup that also reports whether cleanup has already run.
 */
using GalaSoft.MvvmLight;

namespace Dranetia.Phoenix.Common.Interfaces
{
    public interface ICanCleanup : ICleanup
    {
        bool IsCleanedUp { get; }
    }
}
