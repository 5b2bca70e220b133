/*
 * Plain LDAP login settings of a system, held as get/set properties with no logic or checks; every
 * flag but LdapUsersAndRoles is a plain bool, and that one is nullable so it can also be left
 * unset.
 */
namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// The directory (LDAP) login settings of a system.
    /// </summary>
    public class LdapModel
    {
        public bool Enabled { get; set; }

        public string ServerName { get; set; }

        public int ServerPort { get; set; }

        public bool IsServerTlsEnabled { get; set; }

        public string BaseDn { get; set; }

        public string SearchDn { get; set; }

        public string SearchDnPassword { get; set; }

        public string SearchAttributes { get; set; }

        public string ObjectClasses { get; set; }

        public bool? LdapUsersAndRoles { get; set; }

        public bool TwoStageBinding { get; set; }

        public string VxRootDn { get; set; }

        public string VxSystemDn { get; set; }

        public bool IsSingleSignOnEnabled { get; set; }

        public string ActiveDirectoryDomain { get; set; }
    }
}
