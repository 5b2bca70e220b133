namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Represents a new log to be sent from a client application to the Serenity logging infrastructure
    /// </summary>
    public class SerNewLog : SerResourceBase
    {
        /// <summary>
        /// Adds nothing to the base resource.
        /// </summary>
        public SerNewLog()
        {
            
        }
    }
}
