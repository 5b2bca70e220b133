/*
 * Reads a MIME type string from JSON and maps it to a DrawingImageType, matching four known types
 * exactly and case-sensitively.
 */
namespace Dranetia.Serenity.Resources
{
    using Enums;
    
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    using System;

    public class MimeTypeToDrawingImageTypeConverter : StringEnumConverter
    {
        public override Object ReadJson(JsonReader reader, Type objectType, Object existingValue, JsonSerializer serializer)
        {
            // A non-string token such as null or a number gives null here and falls to Unknown, as
            // does any unlisted type such as image/gif.
            switch (reader.Value as String)
            {
                case "application/x-esri-gdb":
                    return DrawingImageType.Geodatabase;
                
                case "image/jpeg":
                    return DrawingImageType.Jpeg;
                
                case "image/png":
                    return DrawingImageType.Png;

                case "image/x-dwg":
                    return DrawingImageType.Dwg;

                default:
                    return DrawingImageType.Unknown;
            }
        }
    }
}
