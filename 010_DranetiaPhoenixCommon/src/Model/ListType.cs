/*
 * List filter choices numbered 1 to 3, each with a Description attribute holding display text.
 */
using System.ComponentModel;

namespace Dranetia.Phoenix.Common.Model
{
    public enum ListType
    {
        /// <summary>
        /// No member has value 0, so default(ListType) matches none of them.
        /// </summary>
        [Description("Discovered but not added")]
        DISCOVERED_BUT_NOT_ADDED = 1,
        [Description("Only Added")]
        ONLY_ADDED = 2,
        [Description("All")]
        ALL = 3
    }
}
