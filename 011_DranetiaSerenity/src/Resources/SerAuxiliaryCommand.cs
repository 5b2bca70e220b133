using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Represents an auxiliary command or vendor command associated with a specific camera device.
    /// </summary>
    /// <remarks>
    /// This represents an element located in a camera descriptor;
    /// if that camera descriptor has "auxiliary_capabilities" with a null entry and a non-null entry
    /// </remarks>
    class SerAuxiliaryCommand : SerResourceBase, ISerAuxiliaryCommand
    {
        /// <summary>
        /// Keys into Links; TRIGGER exists only when the server allows the command to be triggered.
        /// </summary>
        internal static class LinkKeys
        {
            // properties
            public const string DEVICE = "/dranetia/rel/device";

            // commands
            public const string TRIGGER = "/dranetia/rel/trigger";
        }

        /// <summary>
        /// If the JSON element has a non-null associated object the name is here
        /// </summary>
        /// <remarks>
        /// This object has a schema that is not described; it contains other properties and
        /// represents the command to send to the camera when triggering aux or vendor command
        /// </remarks>
        [JsonProperty("vendor_command")]
        public string VendorCommand { get; set; }

        #region Implements ISerAuxiliaryCommand

        /// <summary>
        /// Implemented explicitly, so Type is reachable only through ISerAuxiliaryCommand.
        /// </summary>
        [JsonProperty("type")]
        AuxiliaryCommandType ISerAuxiliaryCommand.Type { get; set; }

        public async Task<ISerDevice> GetDevice()
        {
            // only ONE entry but we perform it as a safe operation.  
            var deviceResult = await this.ActOnOptionalLinkAsync(LinkKeys.DEVICE, 
                link => Client.GetSerenityResourceAsync<SerDevice>(link) );
            // Yields null when there is no device link.
            return deviceResult.ValueOrDefault;
        }

        public async Task Trigger()
        {
            // If there is no trigger link, nothing happens and no error is raised.
            if (Links.TryGetValue(LinkKeys.TRIGGER, out string link))
            {
                try
                {
                    // Sent as an empty body. Failures are logged as warnings and never reach the
                    // caller.
                    await Client.PostSerenityResourceAsync(link, string.Empty);
                }
                catch (System.Exception ex)
                {
                    Phoenix.Common.Logging.Log.WarnException(ex);
                }
            }
        }

        #endregion
    }
}
