/*
 * Groups analytic configurations with the behavior types and capabilities on offer, plus a
 * permission flag and a method for adding a configuration.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Primitives;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerAnalyticConfigs
    {
        IList<ISerAnalyticConfig> AnalyticConfigs { get; }

        /// <summary>
        /// Settable, unlike AnalyticConfigs, so the list of offered types can be replaced as a
        /// whole.
        /// </summary>
        IList<AnalyticBehaviorType> AvailableAnalyticBehaviorTypes { get; set; }

        bool HasAddAnalyticConfigPermission { get; }

        IList<SerAnalyticCapability> AnalyticCapabilities { get; set; }

        /// <summary>
        /// Create a new Analytic Config for this Behavior
        /// </summary>
        Task<object> CreateNewAnalyticConfig(ISerNewAnalyticConfig analyticConfig);
    }
}
