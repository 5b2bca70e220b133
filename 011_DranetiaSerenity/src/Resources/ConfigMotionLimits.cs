using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// The limits of the motion settings: the range of the sensitivity and the modes offered.
    /// </summary>
    public class ConfigMotionLimits
    {
        [JsonProperty(PropertyName = "mode")]
        public SerLimit ModeLimit { get; set; }

        [JsonProperty(PropertyName = "sensitivity")]
        public SerLimit SensitivityLimit { get; set; }
    }
}
