/*
 * Describes an editable analytic configuration, serialized through SerAnalyticConfigConverter,
 * that holds a list of analytic behaviors and pairs a permission flag with a method for creating
 * new ones.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Dranetia.Serenity.Resources;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// Analytic Configuration
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(SerAnalyticConfigConverter))]
    public interface ISerAnalyticConfig : IModifiableResource
    {
        string Id { get; set; }

        /// <summary>
        /// Nullable, so a configuration can leave the minimum confidence unset.
        /// </summary>
        double? MinConfidence { get; set; }

        string PtzPresetName { get; set; }

        SerResolution Size { get; set; }

        IList<ISerAnalyticBehavior> AnalyticBehaviors { get; set; }

        bool HasAddAnalyticBehaviorPermission { get; }

         /// <summary>
         /// The created result comes back typed as object, so the contract does not fix its type.
         /// </summary>
         Task<object> CreateNewAnalyticBehavior(ISerNewAnalyticBehavior analyticBehavior);
    }
}
