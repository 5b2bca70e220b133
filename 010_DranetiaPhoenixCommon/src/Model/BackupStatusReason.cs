/*
 * Lists the reasons a backup status may carry, each with display text in a Description attribute.
 * Values are implicit in declaration order, from BACKUP_STORAGE_FULL at 0 to UNKNOWN at 5.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// The supported BackupStatusReasons types.
    /// </summary>
    public enum BackupStatusReason
    {
		[Description("Backup Storage Full")]
        BACKUP_STORAGE_FULL,

		[Description("Backup Storage Unauthenticated")]
		BACKUP_STORAGE_UNAUTHENTICATED,

		[Description("Backup Storage Unavailable")]
		BACKUP_STORAGE_UNAVAILABLE,

		[Description("Shadow Copy Creation Failure")]
		SHADOW_COPY_CREATION_FAILURE,

		[Description("Shadow Copy Mount Failure")]
		SHADOW_COPY_MOUNT_FAILURE,

		[Description("Unknown")]
		UNKNOWN
    }
}
