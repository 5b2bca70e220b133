using Dranetia.Phoenix.Interfaces.Units;

namespace Dranetia.Phoenix.Interfaces
{
    /// <summary>
    /// The Interface serenity will be working with for SituationLimits
    /// </summary>
    public interface ISerSituationLimits
    {
        /// <summary>
        /// Accessor for the SituationLimits resource log
        /// </summary>
        ILimit Log { get; }
    }
}
