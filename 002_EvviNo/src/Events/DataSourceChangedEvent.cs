using Prism.Events;

namespace EvviNo.Events
{
    /// <summary>
    /// This event will be raised when the user selects a different camera data source
    /// </summary>
    internal class DataSourceChangedEvent : PubSubEvent<string>
    {
        #region Constructors

        /// <summary>
        /// The payload is the newly selected data source ID.
        /// </summary>
        public DataSourceChangedEvent()
        {
        }

        #endregion Constructors
    }
}
