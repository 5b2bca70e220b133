/*
 * Represents a collection of report templates as read from JSON, and adds new templates through
 * the add relation found in its Links. AddReportTemplateAsync posts the new template and follows
 * the Location header to fetch the created resource. It folds the HTTP outcome or a
 * SerenityException into one SerenityResponse. Items adapts the interface-typed ReportTemplates
 * list to the concrete list the collection base class works with.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Utils;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Net.Http;

namespace Dranetia.Serenity.Resources
{
    [SuppressMessage("ReSharper", "UnassignedGetOnlyAutoProperty")]
    internal class SerReportTemplates : SerCollectionBase<SerReportTemplate>, ISerReportTemplates
    {
        internal static class FilterKeys
        {
            public const string SYSTEM_ID = "_system_id";
            public const string MODIFIED_SINCE = "modified_since";
            public const string NAME = "name";
            public const string OWNER = "owner";
        }

        internal static class LinkKeys
        {
            internal const string ADD_REPORT_TEMPLATE = "/dranetia/rel/add_report_template";
        }

        [JsonProperty("available_report_templates")]
        public IList<ISerReportTemplate> AvailableReportTemplates { get; set; }

        [JsonProperty("report_templates")]
        public IList<ISerReportTemplate> ReportTemplates { get; set; }

        public async Task<SerenityResponse> AddReportTemplateAsync(SerNewReportTemplate serNewReportTemplate)
        {
            var serenityResponse = new SerenityResponse();

            HttpResponseMessage response = null;

            {
                // ActOnRequiredLinkAsync throws InvalidOperationException before any request is
                // made if the add link is absent.
                var result = await ActOnRequiredLinkAsync(LinkKeys.ADD_REPORT_TEMPLATE, async link =>
                {
                    try
                    {
                        response = await Client.PostSerenityResourceAsync(link, serNewReportTemplate);
                        if (response.IsSuccessStatusCode)
                        {
                            // An absent Location header becomes an empty string, so no follow-up
                            // GET is made and AssociatedResource stays unset.
                            var createdUrl = response.Headers?.Location?.ToString() ?? string.Empty;
                            if (createdUrl.HasValue())
                            {
                                var resource = await Client.GetSerenityResourceAsync<SerReportTemplate>(createdUrl);
                                serenityResponse.AssociatedResource = resource;
                            }
                        }
                    }
                    catch (SerenityException e)
                    {
                        // These values survive only if the post itself threw; when response was
                        // already assigned, the finally block overwrites them with
                        // SerenityCode.None and the post's status.
                        serenityResponse.Code = e.Code;
                        serenityResponse.HttpCode = e.HttpCode;
                        serenityResponse.Message = e.Message;
                        serenityResponse.IsSuccess = false;
                    }
                    catch (System.Exception e)
                    {
                        // Other exceptions are only logged; the response object is still returned
                        // with whatever the finally block sets.
                        Log.DebugException("Add Report Template failed.", e);
                    }
                    finally
                    {
                        if(response == null) Log.Debug("Add Report Template failed. Response is null.");
                        else
                        {
                            serenityResponse.Code = SerenityCode.None;
                            // Reflects the post's status even when the follow-up GET of the
                            // created template failed.
                            serenityResponse.HttpCode = response.StatusCode;
                            serenityResponse.Message = response.ReasonPhrase;
                            serenityResponse.IsSuccess = response.IsSuccessStatusCode;
                        }
                    }

                    return serenityResponse;
                });
               
                return result.ValueOrDefault;
            }
        }

        public override List<SerReportTemplate> Items
        {
            // Each read builds a new list, so adding to the returned list leaves ReportTemplates
            // unchanged; a null list reads as null, and an element that is not a SerReportTemplate
            // throws InvalidCastException.
            get => ReportTemplates?.Cast<SerReportTemplate>().ToList();
            set => ReportTemplates = value?.Cast<ISerReportTemplate>().ToList();
        }
    }

    internal class SerReportTemplatesConverter : CustomCreationConverter<ISerReportTemplates>
    {
        /// <summary>
        /// Lets Newtonsoft deserialize into SerReportTemplates wherever ISerReportTemplates is the
        /// declared type.
        /// </summary>
        public override ISerReportTemplates Create(System.Type objectType)
        {
            return new SerReportTemplates();
        }
    }
}
