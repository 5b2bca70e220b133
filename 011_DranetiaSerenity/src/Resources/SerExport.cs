/*
 * Represents one export job as the server returns it, with its progress, status, clips and owner,
 * plus operations that follow the resource's hypermedia links. Which actions are allowed is read
 * from which links the server included. OnDeserialized turns the password, download and stream
 * links into permission flags, and each operation looks up its link in Links before calling the
 * client. Edits go through the ModifiableResource base using a request that carries only the name.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Resources.Custom;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dranetia.Serenity.Resources.Requests;
using Dranetia.Serenity.Utils;
using Dranetia.Phoenix.Common.Logging;
using System.Net;
using System.Net.Http;

namespace Dranetia.Serenity.Resources
{
    internal class SerExport : ModifiableResource, ISerExport
    {
        [JsonProperty(PropertyName = "completed")]
        public DateTime Completed { get; set; }

        [JsonProperty(PropertyName = "initiated")]
        public DateTime Initiated { get; set; }

        [JsonProperty(PropertyName = "format")]
        public string Format { get; set; }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "owner")]
        public string Owner { get; set; }

        [JsonProperty(PropertyName = "percent_complete")]
        public float PercentComplete { get; set; }

        [JsonProperty(PropertyName = "size")]
        public int Size { get; set; }

        [JsonProperty(PropertyName = "status")]
        public ExportStatus Status { get; set; }

        /// <summary>
        /// Backing field for ExportClips. The getter creates an empty list on first read, so
        /// ExportClips never returns null; a null that is set is replaced by an empty list at the
        /// next read.
        /// </summary>
        [NonSerialized]
        public List<SerExportClip> _exportClips;
        [JsonProperty(PropertyName = "export_clips")]
        public List<SerExportClip> ExportClips
        {
            get { return _exportClips ?? (_exportClips = new List<SerExportClip>()); }
            set { _exportClips = value; }
        }

        [JsonProperty(PropertyName = "export_path")]
        public string ExportPath { get; set; }

        [JsonProperty(PropertyName = "remaining")]
        public int Remaining { get; set; }
        
        [JsonProperty(PropertyName = "protected")]
        public bool Protected { get; set; }

        [JsonIgnore]
        public bool HasDownloadExportPermission { get; private set; }

        [JsonIgnore]
        public bool HasStreamExportPermission { get; private set; }

        public bool HasGetPasswordPermission { get; private set; }

        /// <summary>
        /// True only for protected exports whose resource also carried a password link.
        /// </summary>
        public bool CanGetPassword
        {
            get
            {
                return Protected && HasGetPasswordPermission;
            }
        }

        [JsonProperty(PropertyName = "_embedded")]
        public SerExportEmbeddedResources EmbeddedResources { get; set; }

        /// <summary>
        /// Relation names used as keys into Links; an action is unavailable when its key is absent.
        /// </summary>
        internal static class LinkKeys{
            public const string USER = "/dranetia/rel/user";
            public const string TRASH_EXPORT = "/dranetia/rel/trash";
            public const string RESTORE_EXPORT = "/dranetia/rel/restore";
            public const string DOWNLOAD_EXPORT = "/dranetia/rel/data";
            public const string STREAM_EXPORT = "/dranetia/rel/stream";
            public const string PASSWORD = "/dranetia/rel/password";
        }

        /// <summary>
        /// Returns the server's status code, where 204 NoContent means success. A missing trash
        /// link and a null response both give NotFound, so NotFound can come from either of these
        /// as well as from the server.
        /// </summary>
        public async Task<HttpStatusCode> TrashExportAsync()
        {
            string link;
            if(Links.TryGetValue(LinkKeys.TRASH_EXPORT, out link))
            {
                var response = await Client.DeleteSerenityResourceAsync(link);
                if(response != null)
                {
                    if(response.StatusCode != HttpStatusCode.NoContent)
                    {
                        Log.Debug("ERROR! TrashExport Failed: " + response.ReasonPhrase);
                    }
                    return response.StatusCode;
                }
            }
            else
            {
                Log.Debug("Error: TrashExport Link: " + LinkKeys.TRASH_EXPORT + " was not found");
            }
            return HttpStatusCode.NotFound;
        }

        /// <summary>
        /// True only when the restore post returns 200 OK or 204 NoContent. The export itself is
        /// sent as the body.
        /// </summary>
        public async Task<bool> RestoreExportAsync()
        {
            return (await ActOnOptionalLinkAsync(LinkKeys.RESTORE_EXPORT, async (link) => {
                var response = await Client.PostSerenityResourceAsync(link, this);
                if(response != null)
                {
                    if(response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.NoContent)
                    {
                        return true;
                    }
                }
                Log.Debug("ERROR! RestoreExport Failed: " + response?.ReasonPhrase);
                return false;
            })).ValueOrDefault;
        }

        /// <summary>
        /// Returns nothing to await; the download runs through the client and reports via
        /// downloadCallbacks. When there is no download link, no request is made and
        /// DownloadCompleted is invoked at once with true and an error message.
        /// </summary>
        public void DownloadExportAsync(string filePath, SerDownloadCallbacks downloadCallbacks)
        {
            string link;
            if (Links.TryGetValue(LinkKeys.DOWNLOAD_EXPORT, out link))
            {
                Client.DownloadSerenityResourceAsync(link, null, filePath, downloadCallbacks);
            }
            else
            {
                var message = "Error: DownloadExport Link: " + LinkKeys.DOWNLOAD_EXPORT + " was not found";
                downloadCallbacks.DownloadCompleted?.Invoke(true, message);
                Log.Debug("Error: DownloadExport Link: " + LinkKeys.DOWNLOAD_EXPORT + " was not found");
            }
        }

        /// <summary>
        /// Exceptions are logged and turn into null. A null ValueOrDefault also yields null through
        /// the ?. access.
        /// </summary>
        public async Task<string> GetPassword()
        {
            try
            {
                var password = await ActOnOptionalLinkAsync(LinkKeys.PASSWORD, (link) => Client.GetSerenityResourceAsync<SerPassword>(link));
                return password.ValueOrDefault?.Value;
            }
            catch(Exception e)
            {
                Log.Debug(e.Message);
            }
            return null;
        }

        /// <summary>
        /// Follows the same pattern as GetPassword, for the stream resource; exceptions are logged
        /// and yield null.
        /// </summary>
        public async Task<SerExportStream> GetExportStream()
        {
            try
            {
                var stream = await ActOnOptionalLinkAsync(LinkKeys.STREAM_EXPORT, (link) => Client.GetSerenityResourceAsync<SerExportStream>(link));
                return stream.ValueOrDefault;
            }
            catch(Exception e)
            {
                Log.Debug(e.Message);
            }
            return null;
        }

        protected override object GetEditResource()
        {
            return new SerEditExportRequest(Name);
        }

        /// <summary>
        /// The permission flags are set only here, from link presence, after the base class has
        /// finished its own deserialization step.
        /// </summary>
        protected override void OnDeserialized()
        {
            base.OnDeserialized();
            HasGetPasswordPermission = GetLink(LinkKeys.PASSWORD).HasValue;
            HasDownloadExportPermission = GetLink(LinkKeys.DOWNLOAD_EXPORT).HasValue;
            HasStreamExportPermission = GetLink(LinkKeys.STREAM_EXPORT).HasValue;
        }
    }
}
