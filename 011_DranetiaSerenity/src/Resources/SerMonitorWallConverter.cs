/*
 * Lets Newtonsoft.Json deserialize the ISerMonitorWall interface by creating a new SerMonitorWall,
 * with Positions null, for the serializer to fill.
 */
namespace Dranetia.Serenity.Resources
{
    using System;

    using Dranetia.Serenity.Interfaces;

    using Newtonsoft.Json.Converters;

    internal class SerMonitorWallConverter : CustomCreationConverter<ISerMonitorWall>
    {
        /// <inheritdoc />
        public override ISerMonitorWall Create(Type objectType)
        {
            return new SerMonitorWall();
        }
    }
}
