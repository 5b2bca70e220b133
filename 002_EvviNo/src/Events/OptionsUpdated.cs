using Prism.Events;

namespace EvviNo.Events
{
    /// <summary>
    /// This event will be raised when the user updates any option
    /// </summary>
    internal class OptionsUpdated : PubSubEvent
    {
        #region Constructors

        /// <summary>
        /// Carries no payload, so subscribers must reread the options they need.
        /// </summary>
        public OptionsUpdated()
        {
        }

        #endregion Constructors
    }
}
