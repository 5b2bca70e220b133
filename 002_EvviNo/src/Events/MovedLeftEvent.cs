using Prism.Events;

namespace EvviNo.Events
{
    /// <summary>
    /// This event will be raised when the user selects the Move Left option on the Options menu
    /// </summary>
    internal class MovedLeftEvent : PubSubEvent
    {
        #region Constructors

        /// <summary>
        /// Carries no payload; subscribers only learn that the move happened.
        /// </summary>
        public MovedLeftEvent()
        {
        }

        #endregion Constructors
    }
}
