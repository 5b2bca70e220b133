using Dranetia.Phoenix.Interfaces.Common;

namespace Dranetia.Phoenix.Common.Serialization
{
    /// <summary>
    /// Represents the repository for <see cref="WorkstationData"/>
    /// </summary>
    public interface IWorkstationDataRepository
    {
        /// <summary>
        /// Loads the <see cref="WorkstationData"/> from the repository.
        /// </summary>
        /// <returns>The loaded workstation data or a new instance if none exists.</returns>
        WorkstationData Load();

        /// <summary>
        /// Saves the <see cref="WorkstationData"/> into the repository.
        /// </summary>
        void Save();

        /// <summary>
        /// Gets the <see cref="WorkstationData"/> for loading and saving.
        /// </summary>
        WorkstationData WorkstationData { get; }
    }
}
