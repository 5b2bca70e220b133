/*
 * Two-value enum; Celsius is value 0 and so the default.
 */
namespace Dranetia.Phoenix.Common.Util
{
    public enum TemperatureScale
    {
        Celsius,
        Fahrenheit
    }
}
