/*
 * LDAP directory configuration: server name, port and TLS flag, base and search DNs, search
 * password, object classes and attributes, two-stage binding, and single sign-on options.
 * ValidateLdapServer checks a username and password against these settings and returns a
 * SerenityResponse. ToModel converts the settings into an LdapModel from the common model
 * namespace.
 */
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Serenity.Utils;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerConfigLdap : IModifiableResource, ISerResourceBase
    {
        string BaseDn { get; set; }

        bool Enabled { get; set; }

        bool? LdapUsersAndRoles { get; set; }

        string ObjectClasses { get; set; }

        string SearchAttributes { get; set; }

        string SearchDn { get; set; }

        string SearchDnPassword { get; set; }

        string ServerName { get; set; }

        int ServerPort { get; set; }

        bool ServerTlsEnabled { get; set; }

        string SingleSignOnDomain { get; set; }

        bool SingleSignOnEnabled { get; set; }

        bool TwoStageBinding { get; set; }

        string VxRootDn { get; set; }

        string VxSystemDn { get; set; }

        Task<SerenityResponse> ValidateLdapServer(string username, string password);

        LdapModel ToModel();
    }
}
