using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Represents a collection of auxiliary commands of a camera.
    /// </summary>
    class SerAuxiliaryCommands : SerCollectionBase<SerAuxiliaryCommand>, ISerAuxiliaryCommands
    {
        #region Implementation of ISerAuxiliaryCommands

        /// <summary>
        /// Collection of Camera AuxiliaryCommands.
        /// </summary>
        [JsonProperty(PropertyName = "auxiliary_commands")]
        public override List<SerAuxiliaryCommand> Items { get; set; }

        /// <summary>
        /// Builds a new list on every read and returns an empty list when Items is null.
        /// </summary>
        public IList<ISerAuxiliaryCommand> AuxiliaryCommands => (Items ?? new List<SerAuxiliaryCommand>()).Cast<ISerAuxiliaryCommand>().ToList();

        #endregion
    }
}
