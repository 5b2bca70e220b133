namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// Members take the implicit values 0 to 3 in declaration order, so reordering or inserting one
    /// shifts any numeric value already stored.
    /// </summary>
    public enum TimeUnits
    {
        /// <summary> Time is specified in seconds. </summary>
        [System.ComponentModel.Description("Seconds")]
        SECONDS,

        /// <summary> Time is specified in minutes. </summary>
        [System.ComponentModel.Description("Minutes")]
        MINUTES,

        /// <summary> Time is specified in hours. </summary>
        [System.ComponentModel.Description("Hours")]
        HOURS,

        /// <summary> Time is specified in days. </summary>
        [System.ComponentModel.Description("Days")]
        DAYS,
    }
}
