/*
 * Names used to look up installed versions: an assembly attribute name, the registry value name,
 * and hive-relative registry subkeys for three products.
 */
namespace Dranetia.Phoenix.Common.Constants
{
    public static class VersionStrings
    {
        public const string ASSEMBLY_VERSION = "AssemblyVersion";
        public const string REGISTRY_VERSION_VALUE_NAME = "CurrentVersion";
        public const string VXPLAYER_REGISTRY_VERSION_SUB_KEY = @"SOFTWARE\Dranetia\VxPlayer";
        public const string VXTOOLBOX_REGISTRY_VERSION_SUB_KEY = @"SOFTWARE\Dranetia\VxToolbox";
        public const string VXOPSCENTER_REGISTRY_VERSION_SUB_KEY = @"SOFTWARE\Dranetia\OpsCenter";
    }

}
