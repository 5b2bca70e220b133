using Dranetia.Phoenix.Interfaces.Cell;
using Dranetia.Phoenix.Interfaces.Maps;

namespace Dranetia.Phoenix.DataTypes.Maps
{
    /// <summary>
    /// The MapStartInfo class defines that information necessary to launch a <see cref="IMap"/> instance.
    /// Specifically, it defines the object, identified by a unique id, to launch in a Cell.
    /// </summary>
    public class MapStartInfo : IMapStartInfo, ICellStartInfo
    {
        /// <summary>
        /// Constructs a MapStartInfo instance.
        /// </summary>
        /// <param name="id">Unique identifier of the map source to launch in this instance of the cell.</param>
        public MapStartInfo(string id)
        {
            // The id is stored without a null or empty check and is passed to the cell exactly as
            // given.
            ID = id;
        }

        /// <summary>
        /// Gets the unique identifier to associate with the map. 
        /// This identifier will be consumed by the cell, typically to load some record (in a database) 
        /// that defines some starting point for the map.
        /// </summary>
        public string ID { get; }
    }
}
