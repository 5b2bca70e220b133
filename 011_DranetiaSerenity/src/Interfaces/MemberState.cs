namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// Cluster member states. Values are implicit from 0, so reordering them changes their numbers.
    /// </summary>
    public enum MemberState
    {
        /// <summary>
        /// The member's state is unknown.
        /// </summary>
        Unknown,
        
        /// <summary>
        /// The member's system is unavailable.
        /// </summary>
        Unavailable,
        
        /// <summary>
        /// The member's system has disavowed itself or has unpaired from this system forcefully.
        /// </summary>
        Unauthorized,

        /// <summary>
        /// The member is responding to a heartbeat and is online.
        /// </summary>
        Online,

        /// <summary>
        /// The member has not been heard from has not lost a heartbeat.
        /// </summary>
        Pending,

        /// <summary>
        /// The member is currently being unpaired and removed.
        /// </summary>
        Removing
    }
}
