/*
 * Lets Newtonsoft.Json deserialize the ISerMonitorPosition interface by creating a
 * SerMonitorPosition for the serializer to populate.
 */
namespace Dranetia.Serenity.Resources
{
    using System;

    using Dranetia.Serenity.Interfaces;

    using Newtonsoft.Json.Converters;

    internal class SerMonitorPositionConverter : CustomCreationConverter<ISerMonitorPosition>
    {
        /// <inheritdoc />
        public override ISerMonitorPosition Create(Type objectType)
        {
            return new SerMonitorPosition();
        }
    }
}
