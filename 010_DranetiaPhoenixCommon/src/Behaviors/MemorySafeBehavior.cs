using System.Windows;
using Microsoft.Xaml.Behaviors;

namespace Dranetia.Phoenix.Common.Behaviors
{
    /// <summary>
    /// A behavior that holds on to its element's events only while the element is loaded, so an
    /// unloaded element is not kept alive by them. OnSetup hooks the events and Initialize takes
    /// the element's current state, on attach and on every Loaded; OnCleanup unhooks them on
    /// Unloaded and on detach.
    /// </summary>
    public abstract class MemorySafeBehavior<T> : Behavior<T> where T : FrameworkElement
    {
        private bool _isSetup;

        protected abstract void OnSetup();

        protected abstract void Initialize();

        protected abstract void OnCleanup();

        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.Loaded += AssociatedObject_Loaded;
            AssociatedObject.Unloaded += AssociatedObject_Unloaded;
            if (AssociatedObject.IsLoaded)
            {
                Setup();
            }
        }

        protected override void OnDetaching()
        {
            AssociatedObject.Loaded -= AssociatedObject_Loaded;
            AssociatedObject.Unloaded -= AssociatedObject_Unloaded;
            Cleanup();
            base.OnDetaching();
        }

        private void AssociatedObject_Loaded(object sender, RoutedEventArgs e)
        {
            Setup();
        }

        private void AssociatedObject_Unloaded(object sender, RoutedEventArgs e)
        {
            Cleanup();
        }

        private void Setup()
        {
            if (_isSetup)
            {
                return;
            }

            _isSetup = true;
            OnSetup();
            Initialize();
        }

        private void Cleanup()
        {
            if (!_isSetup)
            {
                return;
            }

            _isSetup = false;
            OnCleanup();
        }
    }
}
