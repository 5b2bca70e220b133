using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Units;
using Dranetia.Phoenix.Interfaces;
using Dranetia.Phoenix.Interfaces.Units;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Serenity console Situation limits resource
    /// </summary>
    internal class SerSituationLimits : ISerSituationLimits
    {
        #region JSON IMPLEMENTATION
        /// <summary>
        /// JSON hook with the name 'log'
        /// </summary>
        [JsonProperty(PropertyName = "log")]
        private SerLimit log;

        #endregion

        /// <summary>
        /// Accessor for the Log
        /// </summary>
        public ILimit Log
        {
            // Never returns null: a missing "log" object yields a default Limit, and each read
            // builds a new Limit, so changes to it are not kept.
            get
            {
                if (log == null)
                {
                    return new Limit();
                }
                return new Limit(log?.Options);
            }
        }
    }
}
