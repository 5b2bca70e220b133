/*
 * A XAML markup extension that supplies every value of the enum type given to its constructor.
 */
using System;
using System.Windows.Markup;

namespace Dranetia.Phoenix.Common.Extensions
{
    public class EnumToItemsSource : MarkupExtension
    {
        private readonly Type _type;

        public EnumToItemsSource(Type type)
        {
            _type = type;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // A type that is not an enum makes Enum.GetValues throw when the markup is evaluated.
            return Enum.GetValues(_type);
        }
    }
}
