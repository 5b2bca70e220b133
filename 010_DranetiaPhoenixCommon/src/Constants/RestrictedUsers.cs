using System.Collections.Generic;

namespace Dranetia.Phoenix.Common.Constants
{
    /// <summary>
    /// Constants that provide a list of the restricted system user names
    /// </summary>
    public static class RestrictedUsers
    {
        /// <summary>
        /// Administrator system user name
        /// </summary>
        public const string ADMIN_USER = "admin";

        /// <summary>
        /// Cloud agent system user name
        /// </summary>
        public const string CLOUD_AGENT = "cloud_agent";

        /// <summary>
        /// Management interface system user name
        /// </summary>
        public const string INTERNAL_USER = "internal";

        /// <summary>
        /// Rule engine system user name
        /// </summary>
        public const string RULE_ENGINE_USER = "rule_engine";

        /// <summary>
        /// Simple Network Management Protocol (SNMP) system user name
        /// </summary>
        public const string SNMP_USER = "snmp";

        /// <summary>
        /// Collection of restricted user names
        /// </summary>
        private static readonly HashSet<string> _restrictedUsers = new HashSet<string> { ADMIN_USER, CLOUD_AGENT, INTERNAL_USER, RULE_ENGINE_USER, SNMP_USER };

        /// <summary>
        /// Determine if restricted user contains the specified username
        /// </summary>
        /// <param name="userName">System user name to validate</param>
        /// <returns></returns>
        public static bool Contains(string userName)
        {
            // HashSet uses the default ordinal, case-sensitive comparer, so "Admin" is not treated
            // as restricted; a null name returns false.
            return _restrictedUsers.Contains(userName);
        }
    }
}
