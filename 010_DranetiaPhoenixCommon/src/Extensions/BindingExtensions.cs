/*
 * Binds a dependency property of a WPF element to a path on a given source object, named by string
 * or by dependency property, and returns the expression SetBinding creates.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace Dranetia.Phoenix.Common.Extensions
{
    public static class BindingExtensions
    {
        /// <summary>
        /// This content-element overload takes no converter, so bound values pass through
        /// unchanged.
        /// </summary>
        public static BindingExpressionBase CreateBindingForProperty(this FrameworkContentElement element, DependencyProperty elementProperty, string propertyName, object source)
        {
            return element.SetBinding(elementProperty, new Binding { Path = new PropertyPath(propertyName), Source = source });
        }

        public static BindingExpressionBase CreateBindingForProperty(this FrameworkElement element, DependencyProperty elementProperty, string propertyName, object source, IValueConverter converter = null, object converterParameter = null)
        {
            return element.SetBinding(elementProperty, new Binding { Path = new PropertyPath(propertyName), Source = source, Converter = converter, ConverterParameter = converterParameter });
        }

        /// <summary>
        /// The path is built from the DependencyProperty object itself rather than from a name
        /// string.
        /// </summary>
        public static BindingExpressionBase CreateBindingForProperty(this FrameworkElement element, DependencyProperty elementProperty, DependencyProperty pathProperty, object source, IValueConverter converter = null, object converterParameter = null)
        {
            return element.SetBinding(elementProperty, new Binding { Path = new PropertyPath(pathProperty), Source = source, Converter = converter, ConverterParameter = converterParameter });
        }
    }
}
