/*
 * Holds the current monitor wall selections and lets a caller change the input of a single monitor
 * cell by posting to the resource's select link. The outcome comes back as a plain boolean, and a
 * missing link, a failed status or a thrown error all give false.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;

using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Phoenix.Common.Model;
using System.Threading.Tasks;
using Dranetia.Serenity.Resources.Requests;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Exceptions;

namespace Dranetia.Serenity.Resources
{
    internal class SerMonitorWallSelections : ModifiableResource, ISerMonitorWallSelections
    {
        #region LinkKeys
        internal static class LinkKeys
        {
            public const string SELECT = "/dranetia/rel/select";
        }
        #endregion LinkKeys

        [JsonProperty(PropertyName = "selections")]
        public IList<ISerMonitorSelection> Selections { get; set; }

        /// <summary>
        /// Update monitor cell selection.
        /// </summary>
        /// <param name="monitorIndex">Monitor index</param>
        /// <param name="cellIndex">Cell index</param>
        /// <param name="inputMode">Input mode</param>
        /// <returns>Result</returns>
        public async Task<bool> UpdateMonitorCellSelection(int? monitorIndex, int? cellIndex, MonitorCellInputMode inputMode)
        {
            bool result = false;
            // The monitor and cell indices are nullable and passed to the request unchanged; this
            // method does not check their range.
            var request = new SerUpdateMonitorWallCellSelectionRequest(monitorIndex, cellIndex, inputMode);
            var selfLink = GetLink(LinkKeys.SELECT);
            // When the resource offers no select link, nothing is posted and false is returned.
            if (selfLink.HasValue)
            {
                try
                {
                    var response = await Client.PostSerenityResourceAsync(
                        selfLink.Value,
                        request);

                    // True only for a success status code; the response body is not read.
                    result = response.IsSuccessStatusCode;
                }
                catch (SerenityException ex)
                {
                    // Errors are logged and not rethrown, which leaves result false.
                    Phoenix.Common.Logging.Log.WarnException($"{ex.SerenityError} {ex.Code}", ex);
                }
                catch (System.Exception ex)
                {
                    Phoenix.Common.Logging.Log.WarnException("An exception was thrown while trying to POST for UpdateMonitorCellSelection", ex);
                }
            }

            return result;
        }
    }

    internal class SerMonitorWallSelectionsConverter : CustomCreationConverter<ISerMonitorWallSelections>
    {
        /// <summary>
        /// Lets Json.NET create this concrete class for the ISerMonitorWallSelections interface.
        /// </summary>
        public override ISerMonitorWallSelections Create(System.Type objectType)
        {
            return new SerMonitorWallSelections();
        }
    }
}
