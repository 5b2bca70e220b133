/*
 * Represents a log resource with its start and completion times and its links. Refresh re-reads
 * the resource through its self link and copies in the new times and links. GetLogData downloads
 * the log contents through the data link, passing along a file name and the download callbacks.
 */
namespace Dranetia.Serenity.Resources
{
    using Dranetia.Serenity.Interfaces;
    using Dranetia.Serenity.Utils;

    using Functional.Option;

    using Newtonsoft.Json;

    using Phoenix.Common.Logging;

    using System;
    using System.Threading.Tasks;

    internal class SerLog : SerResourceBase, ISerLog
    {
        public const string DATA_LINK = "/dranetia/rel/data";

        [JsonProperty(PropertyName = "completed")]
        public DateTime Completed { get; private set; }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; private set; }

        [JsonProperty(PropertyName = "initiated")]
        public DateTime Initiated { get; private set; }

        public async Task<Boolean> Refresh()
        {
            try
            {
                Option<SerLog> result = await ActOnRequiredLinkAsync<SerLog>("self", async link => await Client.GetSerenityResourceAsync<SerLog>(link));
                if (!result.HasValue)
                    return false;

                // Only the times and links are replaced; Id keeps its current value.
                Completed = result.Value.Completed;
                Initiated = result.Value.Initiated;
                Links = result.Value.Links;
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as false rather than thrown.
                Log.Error("Problem getting Log", ex);
            }

            return false;
        }

        public async Task<Boolean> GetLogData(string logFileName, SerDownloadCallbacks downloadCallbacks)
        {
            try
            {
                string logDataLink;
                // When no data link is present, nothing is downloaded and the method still returns
                // true; only an exception gives false.
                if (Links.TryGetValue(DATA_LINK, out logDataLink))
                    await Client.DownloadSerenityResourceAsync(logDataLink, null, logFileName, downloadCallbacks);
            }
            catch (Exception ex)
            {
                Log.DebugException(ex);
                return false;
            }

            return true;
        }
    }
}
