/*
 * Supplies the version as a string through a single method.
 */
namespace Dranetia.Phoenix.Common.Interfaces
{
    public interface IVersionInformationProvider
    {
        string GetVersion();
    }
}
