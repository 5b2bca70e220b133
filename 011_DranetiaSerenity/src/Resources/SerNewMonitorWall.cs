/*
 * Body for creating a monitor wall: only the name, serialized as "name", which
 * SerMonitorWalls.CreateNewMonitorWall posts.
 */
namespace Dranetia.Serenity.Resources
{
    using Dranetia.Serenity.Interfaces;

    using Newtonsoft.Json;

    internal class SerNewMonitorWall : SerResourceBase, ISerNewMonitorWall
    {
        #region Construction
        public SerNewMonitorWall()
        {
        }
        #endregion

        #region ISerNewMonitorWall
        /// <inheritdoc/>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        #endregion ISerNewMonitorWall
    }
}
