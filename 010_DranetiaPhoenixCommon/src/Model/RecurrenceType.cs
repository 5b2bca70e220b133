/*
 * Recurrence periods; Weekly is declared last, so its underlying value is 3.
 */
namespace Dranetia.Phoenix.Common.Model
{
    public enum RecurrenceType
    {
        Daily,
        Monthly,
        Yearly,
        Weekly
    }
}
