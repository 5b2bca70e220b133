using Dranetia.Phoenix.Common.Model;
using Dranetia.Phoenix.Common.Resources;
using System.Collections.Generic;
using System.Linq;

namespace Dranetia.Phoenix.Common.Extensions
{
    public static class SystemModelExtensions
    {   
        /// <summary>
        /// Returns the list of system names each prepended with "System:" and each on its own line, ordered by name or IP address and appended with two
        /// extra line terminators.
        /// </summary>
        /// <returns>The list of system names each prepended with "System:" and each on its own line.</returns>
        public static string NameWithHeader(this List<SystemModel> systems, List<SystemModel> allAddedSystems)
        {
            // Lines are sorted by display name only, not by IP address; systems with duplicate
            // names get their address appended.
            var result = string.Join(System.Environment.NewLine, systems.OrderBy(s => s.SystemListDisplayName)
                            .Select(s => SystemModelExtensions.SystemDisplayNameWithIpAddress(s, allAddedSystems)));

            return PhoenixStrings.SystemsHeader 
                + System.Environment.NewLine + result
                + System.Environment.NewLine + System.Environment.NewLine;
        }

        /// <summary>
        /// Returns the <see cref="SystemModel.Name"/> of the system prepended with "System:", appended with two extra
        /// line terminators.
        /// </summary>
        /// <returns>The <see cref="SystemModel.Name"/> of the system prepended with "System:".</returns>
        public static string NameWithHeader(this SystemModel system, List<SystemModel> allAddedSystems = null)
        {
            return PhoenixStrings.SystemsHeader + System.Environment.NewLine +
                SystemDisplayNameWithIpAddress(system, allAddedSystems)
                + System.Environment.NewLine + System.Environment.NewLine;
        }

        public static string SystemDisplayNameWithIpAddress(this SystemModel system, List<SystemModel> allAddedSystems = null)
        {
            string displayName = system.SystemListDisplayName;

            if (allAddedSystems != null)
            {
                // The address is added only when another added system shares the same display
                // name, so duplicate names become distinguishable. The comparison is exact and
                // case-sensitive.
                if (allAddedSystems.Count(s => s.SystemListDisplayName == system.SystemListDisplayName) > 1)
                {
                    displayName = system.SystemListDisplayName + " (" + system.Address + ")";
                }
            }
            return displayName;
        }
    }
}
