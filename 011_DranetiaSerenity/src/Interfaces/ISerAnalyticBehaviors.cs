using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// A template analytic behaviors resource.
    /// </summary>
    public interface ISerAnalyticBehaviors : ISerResourceBase
    {
        /// <summary>
        /// A list of all the analytic behaviors in the system.
        /// </summary>
        IList<ISerAnalyticBehavior> AnalyticBehaviors { get; }

        /// <summary>
        /// Do we have permission to add an analytic behavior to the system?
        /// </summary>
        bool HasAddAnalyticBehaviorPermission { get; }

        /// <summary>
        /// Add a new analytic behavior to the system.
        /// </summary>
        /// <param name="analyticBehavior">The analytic behavior to create.</param>
        /// <returns>The analytic behavior ID on success, else empty string.</returns>
        Task<string> CreateNewAnalyticBehavior (ISerNewAnalyticBehavior analyticBehavior);
    }
}
