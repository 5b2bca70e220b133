using Dranetia.Phoenix.Common.Units;
using Dranetia.Phoenix.Interfaces.Units;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// Defines the limits of different things in the situation
    /// </summary>
    public class SituationLimits
    {
        #region Construction

        /// <summary>
        /// Default constructor
        /// </summary>
        public SituationLimits()
        {
            // Log always starts with a Limit so callers need no null check.
            Log = new Limit();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="logLimit">The log limit setting.</param>
        public SituationLimits(ILimit logLimit)
        {
            // A null logLimit falls back to a default Limit, like the default constructor.
            Log = logLimit ?? new Limit();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the log information.
        /// </summary>
        public ILimit Log
        {
            // The setter does not guard against null, unlike both constructors.
            get;
            set;
        }
        #endregion
    }
}
