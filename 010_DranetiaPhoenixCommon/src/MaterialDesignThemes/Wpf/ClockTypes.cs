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
