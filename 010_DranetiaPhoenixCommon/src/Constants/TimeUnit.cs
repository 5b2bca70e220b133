/*
 * Time units from seconds to days, numbered from 0, each with a Description display name.
 */
using System.ComponentModel;

namespace Dranetia.Phoenix.Common.Constants
{
    public enum TimeUnit
    {
        [Description("Seconds")]
        SECONDS = 0,
        [Description("Minutes")]
        MINUTES,
        [Description("Hours")]
        HOURS,
        [Description("Days")]
        DAYS
    }
}
