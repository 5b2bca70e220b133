/*
 * Motion detection configuration: mode and sensitivity are deserialized together with a "_limits"
 * block, and the getters derive the allowed sensitivity range and mode options from those limits.
 * Saving edits goes through GetEditResource, which wraps only Mode and Sensitivity in a
 * SerEditConfigMotionRequest. Cloning makes a shallow member copy and then sets Client on the
 * copy.
 */
using System;
using System.Linq;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Requests;
using Dranetia.Serenity.Utils;
using Newtonsoft.Json;

namespace Dranetia.Serenity.Resources
{
    internal class SerConfigMotion : ModifiableResource, ISerConfigMotion, ICloneable
    {
        #region ISerConfigMotion

        /// <inheritdoc />
        [JsonProperty(PropertyName = "mode")]
        public MotionMode? Mode { get; set; }

        /// <inheritdoc />
        [JsonProperty(PropertyName = "sensitivity")]
        public int? Sensitivity { get; set; }

        /// <inheritdoc />
        public int? MaxSensitivity
        {
            get
            {
                // A bound is returned only when the sensitivity limit exists, has a Max, and its
                // Type is exactly "Limit.Integer". Any other limit type yields null rather than a
                // converted value.
                if (Limits?.SensitivityLimit?.Max != null
                    && String.Equals("Limit.Integer", Limits.SensitivityLimit.Type))
                {
                    return Convert.ToInt32(Limits.SensitivityLimit.Max);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <inheritdoc />
        public int? MinSensitivity
        {
            get
            {
                // Same rule as MaxSensitivity: a missing Min or a Type other than "Limit.Integer"
                // gives null.
                if (Limits?.SensitivityLimit?.Min != null
                    && String.Equals("Limit.Integer", Limits.SensitivityLimit.Type))
                {
                    return Convert.ToInt32(Limits.SensitivityLimit.Min);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <inheritdoc />
        public bool IsMotionModeAvailable(MotionMode mode)
        {
            // An absent or empty option list means no restriction, so every mode is reported as
            // available.
            if (Limits?.ModeLimit?.Options == null || !Limits.ModeLimit.Options.Any())
            {
                return true;
            }
            else
            {
                // The mode's enum-member string is compared with the options' string forms, so
                // both must use the same serialized spelling.
                var _mode = mode.GetEnumMemberValue();
                return Limits.ModeLimit.Options.Select(o => o.ToString()).Contains(_mode);
            }
        }

        /// <inheritdoc />
        [JsonProperty("_limits")]
        public ConfigMotionLimits Limits { get; set; }
        #endregion

        #region ModifiableResource
        /// <inheritdoc />
        protected override object GetEditResource()
        {
            return new SerEditConfigMotionRequest(Mode, Sensitivity);
        }
        #endregion

        #region ICloneable
        object ICloneable.Clone()
        {
            // MemberwiseClone copies references, so the clone shares Limits and any other
            // reference fields with the original.
            var clone = base.MemberwiseClone() as SerConfigMotion;
            clone.Client = Client;
            return clone;
        }
        #endregion

        public override string ToString()
        {
            return $"[{nameof(SerConfigMotion)} {Mode} {Sensitivity}]";
        }
    }
}
