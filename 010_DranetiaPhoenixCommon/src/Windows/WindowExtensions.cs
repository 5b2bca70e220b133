using System;
using System.Windows;
using Dranetia.Phoenix.Common.ViewModel;

namespace Dranetia.Phoenix.Common.Windows
{
    public static class WindowExtensions
    {
        /// <summary>
        /// Creates a window of type T through its parameterless constructor. A given view model
        /// becomes its DataContext and a given owner its Owner; the window is not shown.
        /// </summary>
        public static T CreateWindow<T>(CommonViewModelBase viewModel = null, Window owner = null) where T : Window
        {
            var window = Activator.CreateInstance<T>();
            if (viewModel != null)
            {
                window.DataContext = viewModel;
            }

            if (owner != null)
            {
                window.Owner = owner;
            }

            return window;
        }
    }
}
