using System;
using System.Linq;
using Dranetia.Phoenix.Common.Resources;

namespace Dranetia.Phoenix.Common.Extensions
{
    /// <summary>
    /// Localized names of enum values. The text of a value is the PhoenixStrings entry named
    /// after the last part of the enum's namespace, the enum type and the value, followed by
    /// "Text" (for example ConstantsDiscoveryMethodQUICK_DISCOVERYText).
    /// </summary>
    public static class EnumExtensions
    {
        public static string GetResourceManagerKey(this Enum value)
        {
            var type = value.GetType();
            var namespacePart = type.Namespace?.Split('.').Last() ?? string.Empty;
            return namespacePart + type.Name + value + "Text";
        }

        /// <summary>The localized text of the value, or null when PhoenixStrings has none.</summary>
        public static string GetLocalizedDescription(this Enum value)
        {
            return PhoenixStrings.ResourceManager.GetString(value.GetResourceManagerKey(), PhoenixStrings.Culture);
        }
    }
}
