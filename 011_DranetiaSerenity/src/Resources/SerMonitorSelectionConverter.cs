/*
 * Json.NET creation converter that makes every requested ISerMonitorSelection a new
 * SerMonitorSelection, ignoring objectType, before the serializer fills it.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
    internal class SerMonitorSelectionConverter : CustomCreationConverter<ISerMonitorSelection>
    {
        public override ISerMonitorSelection Create(Type objectType)
        {
            return new SerMonitorSelection();
        }
    }
}
