using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
	/// <summary>
	/// Representation object for a File.
	/// </summary>
	/// <seealso cref="Dranetia.Serenity.Resources.SerResourceBase" />
	/// <seealso cref="ISerNewFile" />
	public class SerNewFile : SerResourceBase, ISerNewFile
	{
		public SerNewFile()
		{
			Type = "NewFile";
		}

		[JsonProperty(PropertyName = "filename")]
		public string Filename { get; set; }
	}
}
