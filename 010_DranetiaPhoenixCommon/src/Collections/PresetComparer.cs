/*
 * Sorts presets by description in natural order. It falls back to names when both descriptions are
 * empty, or when the descriptions match but the names differ.
 */
using System.Collections.Generic;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Interfaces.Ptz;

namespace Dranetia.Phoenix.Common.Collections
{
    public class PresetComparer : StringNaturalComparer, IComparer<IPreset>
    {
        public int Compare(IPreset preset1, IPreset preset2)
        {
            if (StringsNullOrEmpty(preset1?.Description, preset2?.Description) || RequiresCompareName(preset1, preset2))
                return base.Compare(preset1?.Name, preset2?.Name);
            // Only a null description falls back to the name; an empty one is compared as it is.
            // Example: "Door" against a null description compares "Door" with the other preset's
            // name.
            return base.Compare(preset1?.Description ?? preset1?.Name, preset2?.Description ?? preset2?.Name);
        }

        public bool StringsNullOrEmpty(string value1, string value2)
        {
            return value1.IsNullOrEmpty() && value2.IsNullOrEmpty();
        }

        public bool RequiresCompareName(IPreset preset1, IPreset preset2)
        {
            return !StringsNullOrEmpty(preset1?.Description, preset2?.Description)
                   && !StringsNullOrEmpty(preset1?.Name, preset2?.Name)
                   && string.Equals(preset1?.Description, preset2?.Description) && !string.Equals(preset1?.Name, preset2?.Name);
        }
    }
}
