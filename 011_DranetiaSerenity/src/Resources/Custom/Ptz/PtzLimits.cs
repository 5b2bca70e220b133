/*
 * Maps PTZ limit data read from JSON onto the ILimits interface. Ten public fields receive the
 * limits under their JSON names. Each matching property wraps its field in a PtzLimit, which
 * passes the minimum, maximum and default to the Limit base.
 */
using Newtonsoft.Json;
using Dranetia.Phoenix.Common.Units;
using Dranetia.Phoenix.Interfaces.Units;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources.Custom.Ptz
{
    public class PtzLimit : Limit
    {
        /// <summary>
        /// A null serLimit passes three nulls to the base, so an axis missing from the JSON still
        /// yields a limit object rather than null.
        /// </summary>
        public PtzLimit(ISerLimit serLimit)
            : base(serLimit?.Min, serLimit?.Max, serLimit?.DefaultValue) { }
    }

    public class PtzLimits : ILimits
    {
        [JsonProperty(PropertyName = "x")]
        public SerLimit x;

        [JsonProperty(PropertyName = "y")]
        public SerLimit y;

        [JsonProperty(PropertyName = "z")]
        public SerLimit z;

        [JsonProperty(PropertyName = "vx")]
        public SerLimit vx;

        [JsonProperty(PropertyName = "vy")]
        public SerLimit vy;

        [JsonProperty(PropertyName = "vz")]
        public SerLimit vz;

        [JsonProperty(PropertyName = "focus")]
        public SerLimit focus;

        [JsonProperty(PropertyName = "vfocus")]
        public SerLimit vfocus;

        [JsonProperty(PropertyName = "iris")]
        public SerLimit iris;

        [JsonProperty(PropertyName = "viris")]
        public SerLimit viris;

        /// <summary>
        /// Builds a new wrapper on each read, so two reads of X return different objects holding
        /// the same values.
        /// </summary>
        public ILimit X => new PtzLimit(x);

        public ILimit Y => new PtzLimit(y);

        public ILimit Z => new PtzLimit(z);

        public ILimit VX => new PtzLimit(vx);

        public ILimit VY => new PtzLimit(vy);

        public ILimit VZ => new PtzLimit(vz);

        public ILimit Focus => new PtzLimit(focus);

        public ILimit VFocus => new PtzLimit(vfocus);

        public ILimit Iris => new PtzLimit(iris);

        public ILimit VIris => new PtzLimit(viris);
    }
}
