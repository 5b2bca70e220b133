/*
 * Lists configuration states with Description display text. Implicit values are CONFIGURED 0,
 * CONFIGURING 1, FAILED 2 and UNCONFIGURED 3.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// The supported site Commission types.
    /// </summary>
    public enum VxConfigStatus
    {
        [Description("Conﬁgured")]
        CONFIGURED,
        [Description("Conﬁguring")]
        CONFIGURING,
        [Description("Failed")]
        FAILED,
        [Description("Unconﬁgured")]
        UNCONFIGURED,
    }
}
