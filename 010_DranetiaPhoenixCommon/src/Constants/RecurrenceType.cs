/*
 * Recurrence periods with explicit values that do not follow declaration order; for example,
 * Weekly is 0.
 */
namespace Dranetia.Phoenix.Common.Constants
{
    public enum RecurrenceType
    {
        Hourly = 3,
        Daily = 4,
        Weekly = 0,
        Monthly = 1,
        Yearly = 2
    }
}
