using GalaSoft.MvvmLight;

namespace Dranetia.Phoenix.Common.ViewModel
{
    /// <summary>
    /// Base of the view models of windows, dialogs and tabs: an observable, validating object
    /// whose owner calls <see cref="Cleanup"/> when the view closes.
    /// </summary>
    public abstract class CommonViewModelBase : SeObservableObject, ICleanup
    {
        /// <summary>True once <see cref="Cleanup"/> has run; work that ends later can check it and stop.</summary>
        public bool IsCleanedUp { get; private set; }

        /// <summary>Releases what the view model holds; derived view models override it and call the base.</summary>
        public virtual void Cleanup()
        {
            IsCleanedUp = true;
        }
    }
}
