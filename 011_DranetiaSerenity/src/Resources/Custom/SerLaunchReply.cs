/*
 * Represents a launch reply message, with its concrete type, its creation converter and a parser
 * from JSON text. ParseData deserializes with converters for the reply and its destination, and
 * returns null both for null input and for any parse failure.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces.Custom;
using System;

namespace Dranetia.Serenity.Resources.Custom
{
    internal class SerLaunchReplyConverter : CustomCreationConverter<ISerLaunchReply>
    {
        public override ISerLaunchReply Create(System.Type objectType)
        {
            return new SerLaunchReply();
        }
    }

    public class SerLaunchReply : ISerLaunchReply
    {
        public static readonly string ClientId = "com.dranetia.oc.launchreply";

        /// <summary>
        /// Every new reply starts with a LaunchReply header at version "1.0.0"; during
        /// deserialization the JSON may overwrite these values.
        /// </summary>
        public SerLaunchReply()
        {
            CommonHeader = new SerCommonHeader();
            CommonHeader.DataType = DataType.LaunchReply;
            CommonHeader.Version = "1.0.0";
        }

        public ISerCommonHeader CommonHeader { get; set; }

        public LaunchReplyStatus Status { get; set; }

        public string RequestId { get; set; }

        public ISerDestination Destination { get; set; }

        public static ISerLaunchReply ParseData(string data)
        {
            if (data == null)
            {
                Log.Debug("SerLaunchReply.ParseData: null data");
                return null;
            }

            try
            {
                var launchReply =
                    JsonConvert.DeserializeObject<SerLaunchReply>(data, new SerLaunchReplyConverter(),
                        new SerDestinationConverter());
                if (launchReply != null)
                {
                    return launchReply;
                }
            }
            catch (Exception e)
            {
                // Failures are logged only at debug level, and the method then falls through to
                // return null.
                Log.DebugException(e);
            }

            return null;
        }
    }
}
