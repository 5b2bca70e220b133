/*
 * Shared guard for multi-value converters: Validate returns false when the array is null, is
 * shorter than length, or has DependencyProperty.UnsetValue in any of its first length entries.
 */
using System.Windows;

namespace Dranetia.Phoenix.Common.Converters
{
    public abstract class ConverterBase
    {
        protected bool Validate(object[] values, int length)
        {
            if (values == null || values.Length < length)
            {
                return false;
            }

            for (var i = 0; i < length; i++)
            {
                if (values[i] == DependencyProperty.UnsetValue)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
