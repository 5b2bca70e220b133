using System;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// Holds enumerations for types of Media Types.
    /// </summary>
    public enum MediaType
    {
        
        /// <summary>
        /// Media Type Video
        /// </summary>
        Video = 0x01, 
        
        /// <summary>
        /// Media Type for Audio
        /// </summary>
        Audio = 0x02, 
        
        /// <summary>
        /// Mask for All media types
        /// </summary>
        All = Video | Audio,
    }
}
