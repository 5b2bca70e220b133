/*
 * Represents one stored file and streams its content through the data link; whether that link is
 * present also serves as the download permission flag.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Utils;
using System.IO;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
	public class SerFile : ModifiableResource, ISerFile
	{
		internal static class LinkKeys
		{
			public const string DATA_LINK = "/dranetia/rel/data";
		}

		public SerFile()
		{
			Type = "File";
		}

		[JsonProperty(PropertyName = "filename")]
		public string Filename { get; set; }

		[JsonProperty(PropertyName = "id")]
		public string Id { get; set; }

		[JsonIgnore]
		public bool HasFileDownloadPermission => GetLink(LinkKeys.DATA_LINK).HasValue;

		public async Task<bool> GetData(Stream stream, SerDownloadCallbacks downloadCallbacks = null)
		{
			return (await this.ActOnOptionalLinkAsync(LinkKeys.DATA_LINK, async link =>
			{
				// Content is written into the caller's stream, and true is returned only after the
				// download call completes; ValueOrDefault turns an empty option into false.
				await Client.DownloadSerenityResourceAsync(link, null, stream, downloadCallbacks);
				return true;
			})).ValueOrDefault;
		}
	}
}
