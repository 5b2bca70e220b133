/*
 * Lets Json.NET create a concrete SerPtzState wherever an ISerPtzState is deserialized, as in
 * SerLaunchViews.ParseData.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Serenity.Interfaces.Custom;

namespace Dranetia.Serenity.Resources.Custom
{
    public class SerPtzStateConverter : CustomCreationConverter<ISerPtzState>
    {
        public override ISerPtzState Create(Type objectType)
        {
            return new SerPtzState();
        }
    }
}
