/*
 * Lists stored files and uploads new ones. AddFile builds a multipart/mixed body from a JSON
 * metadata part naming the file and a raw octet-stream part, posts it to the add-file link, then
 * fetches the created file from the Location header of a successful response. Permission to add is
 * read from whether that link is present.
 */
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Serialization;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Dranetia.Serenity.Exceptions;
using Dranetia.Phoenix.DataTypes.Exceptions;
using Dranetia.Serenity.Interfaces;
using System.Text;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
	public class SerFiles : SerCollectionBase<SerFile>, ISerFiles
	{
		internal static class LinkKeys
		{
			public const string ADD_FILE_LINK = "/dranetia/rel/add_file";
		}

		public SerFiles()
		{
			Type = "Files";
		}

		[JsonProperty(PropertyName = "files")]
		public override List<SerFile> Items { get; set; }

		[JsonIgnore]
		public bool HasFileAddPermission => GetLink(LinkKeys.ADD_FILE_LINK).HasValue;

		public async Task<ISerFile> AddFile(string nameOnServer, FileStream fileData)
		{
			var content = new MultipartContent("mixed");

			var file = new SerNewFile
			{
				Filename = nameOnServer
			};

			// The metadata is encoded as UTF-8, so non-ASCII characters in the filename are
			// kept.
			var fileContent = new ByteArrayContent(Encoding.UTF8.GetBytes(SerializationHelper.SerializeObjectUsingJsonConvert(file)));
			fileContent.Headers.ContentType = new MediaTypeHeaderValue("application/vnd.dranetia.resource+json");
			content.Add(fileContent);

			// The caller's FileStream supplies the file bytes and must stay open until AddFile
			// completes.
			var streamContent = new StreamContent(fileData);
			streamContent.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
			content.Add(streamContent);

			var optionResult = await ActOnOptionalLinkAsync<ISerFile>(LinkKeys.ADD_FILE_LINK, async addLink =>
			{
				ISerFile newFile = null;
				try
				{
					var response = await Client.PostSerenityDataAsync(addLink, content, throwIfNotFound: true);
					if (response?.IsSuccessStatusCode == true)
					{
						// A missing Location header gives an empty string, which is then requested
						// as the resource location.
						var newResourceLocation = response.Headers?.Location?.ToString() ?? string.Empty;
						newFile = await Client.GetSerenityResourceAsync<SerFile>(newResourceLocation);
					}
				}
				catch (SerenityException e)
				{
					Log.DebugException("A serenity exception was thrown when attempting to upload a new file.", e);
					// Only a 413 status is rethrown, as EntityTooLargeException; any other failure
					// is logged and AddFile returns null.
					if (e.HttpCode == HttpStatusCode.RequestEntityTooLarge)
					{
						throw new EntityTooLargeException("", e);
					}
				}
				catch (System.Exception e)
				{
					Log.Error("Edit resource failed.", e);
				}

				return newFile;
			});

			return optionResult.ValueOrDefault;
		}
	}
}
