/*
 * Plain holder for a driver's name, type, vendor and version, mapped from JSON by property name.
 */
namespace Dranetia.Serenity.Resources
{
    using Dranetia.Serenity.Interfaces;

    using Newtonsoft.Json;

    internal class SerDriver : ISerDriver
    {
        public string Name { get; set; }

        public string Type { get; set; }

        public string Vendor { get; set; }

        public string Version { get; set; }
    }
}
