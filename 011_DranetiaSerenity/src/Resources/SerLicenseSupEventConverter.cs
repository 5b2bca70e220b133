/*
 * Lets Json.NET deserialize ISerLicenseSupEvent values by creating a SerLicenseSupEvent, whatever
 * object type is asked for, and then filling it.
 */
using Newtonsoft.Json.Converters;
using Dranetia.Serenity.Interfaces;
using System;

namespace Dranetia.Serenity.Resources
{
    internal class SerLicenseSupEventConverter : CustomCreationConverter<ISerLicenseSupEvent>
    {
        public override ISerLicenseSupEvent Create(Type objectType)
        {
            return new SerLicenseSupEvent();
        }
    }
}
