/*
 * Supplies the concrete header type behind ISerCommonHeader, with a Json.NET creation converter so
 * interface-typed header properties can be deserialized.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Serenity.Interfaces.Custom;
using System;

namespace Dranetia.Serenity.Resources.Custom
{
    /// <summary>
    /// Passed to JsonConvert, it constructs a SerCommonHeader wherever an ISerCommonHeader is
    /// required.
    /// </summary>
    internal class SerCommonHeaderConverter : CustomCreationConverter<ISerCommonHeader>
    {
        public override ISerCommonHeader Create(Type objectType)
        {
            return new SerCommonHeader();
        }
    }

    public class SerCommonHeader : ISerCommonHeader
    {
        public DataType DataType { get; set; }

        public string Version { get; set; }
    }
}
