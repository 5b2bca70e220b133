/*
 * Wraps several single-device assignments in one request tagged NewDeviceAssignments; Assignments
 * starts null and the caller must set it.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
    public class SerNewDeviceAssignments : SerResourceBase, ISerNewDeviceAssignments
    {
        public SerNewDeviceAssignments()
        {
            Type = "NewDeviceAssignments";
        }

        [JsonProperty(PropertyName = "assignments")]
        public IList<ISerNewDeviceAssignment> Assignments { get; set; }
    }

}
