using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;
using System;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Summary :This Class provides logic for parsing the resource of type config.interface from response 
    ///          content and provide with the interface for accesing data that interface model.
    /// </summary>
    public class SerConfigInterface : SerResourceBase, ISerConfigInterface
    {
        #region Constructors
        /// <summary>
        /// Constructor for a new instance of config.interface
        /// </summary>
        public SerConfigInterface()
        {
            // Type tag for the config interface resource, set before any response content is
            // mapped onto it.
            Type = "Config.Interface";
        }
        #endregion "Constructors"
    }
}
