using System.Windows;

namespace Dranetia.Phoenix.Common.Converters
{
    /// <summary>
    /// true gives Visible, anything else Collapsed.
    /// </summary>
    public class BoolToVisibilityConverter : BooleanConverter<Visibility>
    {
        public BoolToVisibilityConverter() : base(Visibility.Visible, Visibility.Collapsed)
        {
        }
    }
}
