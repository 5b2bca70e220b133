/*
 * Lets Newtonsoft.Json read ISerMonitorCell values by always creating a concrete SerMonitorCell,
 * which an interface alone cannot provide.
 */
using System;
using Newtonsoft.Json.Converters;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
    internal class SerMonitorCellConverter : CustomCreationConverter<ISerMonitorCell>
    {
        public override ISerMonitorCell Create(Type objectType)
        {
            return new SerMonitorCell();
        }
    }
}
