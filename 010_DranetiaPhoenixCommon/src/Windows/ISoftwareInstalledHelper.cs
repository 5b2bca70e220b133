/*
 * Answers whether a package, given by name, is installed.
 */
namespace Dranetia.Phoenix.Common.Windows
{
    public interface ISoftwareInstalledHelper
    {
        bool IsInstalled(string packageName);
    }
}
