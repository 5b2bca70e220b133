/*
 * Defines reports, a page of reports, stored report templates, and three Json.NET converters that
 * create these concrete classes whenever an interface type (ISerReport, ISerReports,
 * ISerReportTemplate) has to be deserialized. A report reaches its server-side actions through its
 * delete and data links, and the reports page through add_report. Each action runs only when
 * ActOnOptionalLinkAsync finds the link, and returns a fixed fallback otherwise. Setters are
 * private on the report, so its fields change only through deserialization.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Primitives;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// A report made from a report template; its data is read through the data link.
    /// </summary>
    internal class SerReport : SerResourceBase, ISerReport
    {
        internal static class LinkKeys
        {
            internal const string DATA = "/dranetia/rel/data";
            internal const string DELETE = "/dranetia/rel/delete";
        }

        [JsonProperty(PropertyName = "format")]
        public SerReportFormat Format { get; private set; }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; private set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; private set; }

        [JsonProperty(PropertyName = "owner")]
        public string Owner { get; private set; }

        [JsonProperty(PropertyName = "status")]
        public SerReportStatus Status { get; private set; }

        [JsonProperty(PropertyName = "status_reason")]
        public SerReportStatusReason StatusReason { get; private set; }

        [JsonProperty(PropertyName = "time")]
        public DateTime Time { get; private set; }

        [JsonProperty(PropertyName = "type")]
        public SerReportType ReportType { get; private set; }

        /// <summary>
        /// Any reply, whatever its HTTP status, is wrapped with true and carries the response for
        /// the caller to inspect. Only a thrown exception gives false with that exception.
        /// </summary>
        public async Task<SerenityResponse> DeleteAsync()
        {
            return (await ActOnOptionalLinkAsync(LinkKeys.DELETE, async link =>
            {
                try
                {
                    return new SerenityResponse(true, null, await Client.DeleteSerenityResourceAsync(link));
                }
                catch (Exception ex)
                {
                    return new SerenityResponse(false, ex);
                }
            })).ValueOr(new SerenityResponse(false) { Message = "The report has no delete link." });
        }

        /// <summary>
        /// Streams the report's bytes into the caller's stream, which is neither disposed nor
        /// rewound here. Errors are logged and turned into false; a missing data link also gives
        /// false.
        /// </summary>
        public async Task<bool> WriteDataAsync(Stream outputStream)
        {
            return (await ActOnOptionalLinkAsync(LinkKeys.DATA, async link =>
            {
                try
                {
                    await Client.DownloadSerenityResourceAsync(link, outStrm: outputStream);
                    return true;
                }
                catch (Exception ex)
                {
                    Log.DebugException($"Reading the data of report {Name} failed.", ex);
                    return false;
                }
            })).ValueOrDefault;
        }

        public async Task<ISerReport> Refresh()
        {
            return await GetSelf<SerReport>();
        }
    }

    /// <summary>
    /// A page of reports, read from the "reports" key.
    /// </summary>
    internal class SerReports : SerCollectionBase<SerReport>, ISerReports
    {
        private const string ADD_REPORT = "/dranetia/rel/add_report";

        [JsonProperty(PropertyName = "reports")]
        public override List<SerReport> Items { get; set; }

        [JsonIgnore]
        public IList<ISerReport> Reports { get; set; }

        /// <summary>
        /// On success the reply's Location is read again without the cache so the new report comes
        /// back as AssociatedResource. A failed status or a missing Location leaves
        /// AssociatedResource unset while still returning the response.
        /// </summary>
        public async Task<SerenityResponse> AddReportAsync(SerNewReport serNewReport)
        {
            return (await ActOnOptionalLinkAsync(ADD_REPORT, async link =>
            {
                try
                {
                    var response = await Client.PostSerenityResourceAsync(link, serNewReport);
                    var result = new SerenityResponse(true, null, response);
                    var location = response.Headers.Location?.ToString();
                    if (response.IsSuccessStatusCode && location != null)
                    {
                        result.AssociatedResource = await Client.GetSerenityResourceAsync<SerReport>(location, useCache: false);
                    }

                    return result;
                }
                catch (Exception ex)
                {
                    return new SerenityResponse(false, ex);
                }
            })).ValueOr(new SerenityResponse(false) { Message = "The reports have no add_report link." });
        }

        protected override void OnDeserialized()
        {
            // The base step runs first; then the concrete items are copied into the interface
            // list, and a missing "reports" array gives an empty list.
            base.OnDeserialized();
            Reports = Items?.Cast<ISerReport>().ToList() ?? new List<ISerReport>();
        }
    }

    /// <summary>
    /// A stored report template.
    /// </summary>
    internal class SerReportTemplate : ModifiableResource, ISerReportTemplate
    {
        [JsonProperty("id")]
        public string Id { get; private set; }

        [JsonProperty("owner")]
        public string Owner { get; private set; }

        /// <summary>
        /// Nullable, as are EndTime, Interval and Language, so a field absent from the JSON stays
        /// null instead of taking the enum's or DateTime's default.
        /// </summary>
        [JsonProperty("type")]
        public SerReportType? ReportType { get; private set; }

        [JsonProperty("duration")]
        public int Duration { get; set; }

        [JsonProperty("end_time")]
        public DateTime? EndTime { get; set; }

        [JsonProperty("fields")]
        public IList<SerReportField> Fields { get; set; }

        [JsonProperty("filters")]
        public IList<SerReportFilter> Filters { get; set; }

        [JsonProperty("format")]
        public SerReportFormat Format { get; set; }

        [JsonProperty("interval")]
        public SerTimeInterval? Interval { get; set; }

        [JsonProperty("language")]
        public SerLanguage? Language { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("recur")]
        public IList<SerDayOfWeek> Recur { get; set; }

        [JsonProperty("recur_time")]
        public SerTimeOfDay RecurTime { get; set; }

        [JsonProperty("storage_location")]
        public SerNetworkStorageInfo StorageLocation { get; set; }
    }

    /// <summary>
    /// Json.NET calls Create for each ISerReport it has to deserialize and then fills the returned
    /// SerReport from the JSON, so interface-typed properties and lists get the concrete class.
    /// </summary>
    internal class SerReportConverter : CustomCreationConverter<ISerReport>
    {
        public override ISerReport Create(Type objectType)
        {
            return new SerReport();
        }
    }

    internal class SerReportsConverter : CustomCreationConverter<ISerReports>
    {
        public override ISerReports Create(Type objectType)
        {
            return new SerReports();
        }
    }

    internal class SerReportTemplateConverter : CustomCreationConverter<ISerReportTemplate>
    {
        public override ISerReportTemplate Create(Type objectType)
        {
            return new SerReportTemplate();
        }
    }
}
