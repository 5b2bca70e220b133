// Types of the Clock control of the MaterialDesignThemes package (not served): its choice-made handler
// and the display enums. This file came with 010's files (010_DranetiaPhoenixCommon/src/MaterialDesignThemes/Wpf/).
namespace MaterialDesignThemes.Wpf
{
    /// <summary>
    /// Handler for the event raised when a clock choice is made; the sender is the raising control.
    /// </summary>
    public delegate void ClockChoiceMadeEventHandler(object sender, ClockChoiceMadeEventArgs e);

    public enum ClockDisplayAutomation
    {
        /// <summary>
        /// Selects how the clock display changes after a choice: not at all, cyclically, or toward
        /// the end.
        /// </summary>
        None,
        Cycle,
        ToEnd
    }

    /// <summary>
    /// Unit currently shown by the clock; the order runs from coarsest to finest.
    /// </summary>
    public enum ClockDisplayMode
    {
        Hours,
        Minutes,
        Seconds
    }
}
