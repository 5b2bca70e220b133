/*
 * Sort keys; Severity is 0, so default(SortType) sorts by severity.
 */
namespace EvviNo.Types
{
    public enum SortType
    {
        Severity,
        Time
    }
}
