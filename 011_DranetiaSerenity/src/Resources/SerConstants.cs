using System;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Query parameter names and API versions that several resources use.
    /// </summary>
    public static class SerConstants
    {
        /// <summary>
        /// The query parameter of an advanced filter expression, e.g. "(type ne 'edge')".
        /// </summary>
        public const string ADVANCED_FILTER = "q";

        public const string SORT = "sort";

        public static readonly Version SERENITY_VERSION_53 = new Version(5, 3);

        public static readonly Version SERENITY_VERSION_57 = new Version(5, 7);
    }

    /// <summary>
    /// Relations (link keys) shared by several resources.
    /// </summary>
    public static class CommonRels
    {
        public const string ACCOUNT = "/dranetia/rel/account";
        public const string ALARM_INPUTS = "/dranetia/rel/alarm_inputs";
        public const string DATA_SOURCES = "/dranetia/rel/data_sources";
        public const string DEVICES = "/dranetia/rel/devices";
        public const string EXPORTS = "/dranetia/rel/exports";
        public const string LICENSE = "/dranetia/rel/license";
        public const string RELAY_OUTPUTS = "/dranetia/rel/relay_outputs";
        public const string ROLES = "/dranetia/rel/roles";
        public const string USERS = "/dranetia/rel/users";
    }

    public static class DranetiaRelations
    {
        public const string MONITOR_WALL = "/dranetia/rel/monitorwall";
    }
}
