/*
 * Lists backup outcomes with Description display text. Implicit values run from FAILED at 0 to
 * UNKNOWN at 4.
 */
using System.ComponentModel;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// Represents Backup Status Enum
    /// </summary>
    public enum BackupStatus
    {
		[Description("Failed")]
        FAILED,

		[Description("Halted")]
		HALTED,

		[Description("InProgress")]
		INPROGRESS,

		[Description("Successful")]
		SUCCESSFUL,

		[Description("Unknown")]
		UNKNOWN
    }
}
