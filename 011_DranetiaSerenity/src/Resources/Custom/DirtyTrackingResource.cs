/*
 * Records property changes made after a resource is read from JSON so that a partial save can be
 * built from them. Once OnDeserialized turns tracking on, SetTracked stores each changed value in
 * a patch dictionary keyed by the snake_case form of the property name. GetEditResource returns
 * that dictionary, or an empty one, and a successful OnSaved clears it, which makes IsDirty false
 * again.
 */
using Newtonsoft.Json;
using Dranetia.Serenity.Resources;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources.Custom
{
    /// <summary>
    /// Base class for resources that support dirty tracking (i.e. partial saves) from the client side.
    /// </summary>
    internal abstract class DirtyTrackingResource : ModifiableResource
    {
        protected Dictionary<string, object> _patch;
        /// <summary>
        /// Stays false while JSON is being read, so values set during deserialization never enter
        /// the patch.
        /// </summary>
        private bool _beginTracking = false;

        [JsonIgnore]
        public bool IsDirty => (_patch != null);

        /// <summary>
        /// Puts an underscore before each uppercase letter except the first and lowercases it:
        /// MaximizedCell becomes maximized_cell, and IPAddress becomes i_p_address.
        /// </summary>
        private string ToSnakeCase(string propertyName)
        {
            return string.Concat(propertyName.Select((c, i) => char.IsUpper(c) ? string.Concat((i > 0 ? "_" : ""), char.ToLowerInvariant(c)) : c.ToString()));
        }

        protected bool SetTracked<T>(ref T field, T value, [CallerMemberName] string propertyName = null, IEqualityComparer<T> comparer = null)
        {
            if (Set(ref field, value, propertyName, comparer))
            {
                if (_beginTracking)
                {
                    if (_patch == null)
                    {
                        _patch = new Dictionary<string, object>();
                    }

                    // A repeated change overwrites the same key, so only the latest value is kept,
                    // and changing a value back still leaves its entry in the patch.
                    _patch[ToSnakeCase(propertyName)] = value;
                }
                return true;
            }

            return false;
        }

        protected override void OnSaved(bool saveSuccesful)
        {
            base.OnSaved(saveSuccesful);

            if (saveSuccesful)
            {
                // A failed save keeps the patch, so a later SaveAsyncIfNeeded still sees the
                // resource as dirty.
                _patch = null;
            }
        }

        protected override void OnDeserialized()
        {
            base.OnDeserialized();

            _beginTracking = true;
        }

        protected override object GetEditResource()
        {
            return _patch ?? new Dictionary<string, object>();
        }

        /// <summary>
        /// Saves the resource if any of its properties have changed.
        /// </summary>
        /// <returns>True if nothing needed saving or the save succeeds, false otherwise.</returns>
        public virtual async Task<bool> SaveAsyncIfNeeded()
        {
            if (!IsDirty)
            {
                return true;
            }

            var result = await SaveAsync();

            return result.IsSuccess;
        }
    }
}
