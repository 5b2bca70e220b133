/*
 * Carries a motion configuration edit in which mode and sensitivity are both nullable, so a caller
 * can pass null for either value.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Enums;

namespace Dranetia.Serenity.Resources.Requests
{
    internal class SerEditConfigMotionRequest : SerResourceBase
    {
        public SerEditConfigMotionRequest(MotionMode? mode, int? sensitivity)
        {
            Mode = mode;
            Sensitivity = sensitivity;
        }

        [JsonProperty(PropertyName = "mode")]
        public MotionMode? Mode { get; set; }

        [JsonProperty(PropertyName = "sensitivity")]
        public int? Sensitivity { get; set; }
    }
}
