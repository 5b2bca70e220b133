/*
 * Outcomes of adding an export: ADDED on success, otherwise a FAILURE_ member naming the cause.
 */
namespace Dranetia.Serenity.Interfaces
{
    public enum AddExportResultType
    {
        ADDED,
        FAILURE_DIRECTORY_INVALID,
        FAILURE_NULL_DATA,
        FAILURE_NO_CLIPS,
        FAILURE_PERMISSION,
        FAILURE_SYSTEM_NOT_FOUND,
        FAILURE_OTHER
    }
}
