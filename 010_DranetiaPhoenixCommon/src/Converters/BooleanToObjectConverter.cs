/*
 * Closes the generic BooleanConverter over object, adding nothing of its own.
 */
namespace Dranetia.Phoenix.Common.Converters
{
    public class BooleanToObjectConverter : BooleanConverter<object> {}
}
