/*
 * Carries the LDAP server settings together with a Username and Password as a single payload. It
 * has no Enabled flag, and TwoStageBinding is nullable here, so it does not match ISerConfigLdap
 * field for field.
 */
namespace Dranetia.Serenity.Interfaces
{
    public interface ISerConfigLdapValidationCredentials
    {
        string BaseDn { get; set; }

        bool? LdapUsersAndRoles { get; set; }

        string ObjectClasses { get; set; }

        string Password { get; set; }

        string SearchAttributes { get; set; }

        string SearchDn { get; set; }

        string SearchDnPassword { get; set; }

        string ServerName { get; set; }

        int ServerPort { get; set; }

        bool ServerTlsEnabled { get; set; }

        string SingleSignOnDomain { get; set; }

        bool SingleSignOnEnabled { get; set; }

        bool? TwoStageBinding { get; set; }

        string Username { get; set; }

        string VxRootDn { get; set; }

        string VxSystemDn { get; set; }
    }
}
