/*
 * Logs in to a Serenity server and decides whether the account may open the window and whether the
 * license's SUP is still valid. Authenticate builds a client, reads the system, the license and,
 * for users other than "admin" on a configured and licensed system, the user's roles. It stores
 * the client, system and license in fields. CheckSUP reads those stored objects and runs
 * Authenticate itself only when no system object is stored yet. Both methods log any exception and
 * return false instead of throwing.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Shared;

namespace SerenityApiClient
{
    public sealed class Calls
    {
        private readonly Logger _logger;

         /// <summary>
         /// Assigned during Authenticate; CheckSUP treats a non-null value as proof that
         /// authentication has already run, and then reads _serLicense and _serenityClient without
         /// re-checking them.
         /// </summary>
         private Dranetia.Serenity.Interfaces.ISerSystem _serSystem;

         private Dranetia.Serenity.Interfaces.Transport.ISerenityClient _serenityClient;

         private Dranetia.Serenity.Interfaces.ISerLicense _serLicense;

        /// <summary>
        /// Passed to CreateClientAsync as the client identifier for every connection this class
        /// opens.
        /// </summary>
        private const string CLIENT_ID = "Installer_SUP_Check";
        public Calls(Logger logger)
        {
            _logger = logger;
         }

         /// <summary>
         /// Returns true only when the client, system and license can all be read, and one of these
         /// holds: the username is exactly "admin"; the system is unconfigured or unlicensed and
         /// CanEdit is set; or the user has a role named "administrator".
         /// </summary>
         public async Task<bool> Authenticate(string username, string password, string ipAddress, string port)
         {
             try
             {
                 if (string.IsNullOrWhiteSpace(username)
                     || string.IsNullOrWhiteSpace(password)
                     || string.IsNullOrWhiteSpace(ipAddress)
                     || string.IsNullOrWhiteSpace(port))
                 {
                     return false;
                 }

                 // create a client
                 var clientFactory = new Dranetia.Serenity.Transport.SerClientFactory(new Dranetia.Phoenix.Common.Networking.HttpClientFactory(), new Dranetia.Serenity.Resources.Transport.SerenitySerializer());
                 // Passed to CreateClientAsync as the additional supported versions; the
                 // negotiated version is logged and later compared against 5.2 in CheckSUP.
                 var additionalSupportedVersions = new []
                 {
                     "5.2",
                     "5.0",
                     "4.9",
                     "4.8",
                     "4.7"
                 };
                 // Convert.ToInt32 throws on a non-numeric port such as "80a", and the catch below
                 // turns that into false.
                 _serenityClient = await clientFactory.CreateClientAsync(ipAddress, username, password, Convert.ToInt32(port), false, CLIENT_ID, null, true, "Authenticate", additionalSupportedVersions);
                 if (_serenityClient == null)
                 {
                     return false;
                 }

                 _logger.Log("Serenity client version is " + _serenityClient.Version);

                 // verify that the user has read permissions on the system
                 _serSystem = await _serenityClient.GetSystemAsync(false);
                 if (_serSystem == null)
                 {
                     return false;
                 }

                 // verify that the user has read permissions on the license
                 _serLicense = await _serSystem.GetLicenseAsync();
                 if (_serLicense == null)
                 {
                     _logger.Log("Failed to retrieve license resource");
                     return false;
                 }

                 // skip checking SUP stuff if the username is "admin"
                 if (username.Equals("admin"))
                 {
                     return true;
                 }

                 // If System.Type = Unconfigured or VxCluster.Status = Unconfigured
                 // the user should be permitted to add the SUP hours so the user must be able to edit the license resource
                 if (await isSystemUnlicensedOrUnconfigured(_serLicense, _serSystem))
                 {
                     return _serSystem.CanEdit;
                 }

                 // verify that the user has read permissions on the user resource
                 var serUser = await _serSystem.GetUserAsync();
                 if (serUser == null)
                 {
                     return false;
                 }

                 // if the user has the administrator role, allow them to access the window
                 var roles = await serUser.GetRolesAsync();
                 // A null role list gives false. Role names are matched case-sensitively.
                 return roles != null && roles.Any(r => r.Name.Equals("administrator"));
             }
             catch (Exception ex)
             {
                 _logger.Log(ex.ToString());
                 return false;
             }
         }

         /// <summary>
         /// An Unconfigured system type gives true and xClusterMaster gives false without a further
         /// call. Any other type fetches the VxCluster config and reports whether its status is
         /// UNCONFIGURED.
         /// </summary>
         private async Task<bool> isSystemUnlicensedOrUnconfigured(Dranetia.Serenity.Interfaces.ISerLicense serLicense, Dranetia.Serenity.Interfaces.ISerSystem serSystem)
         {
             switch (serLicense.System_Type)
             {
                 case Dranetia.Serenity.Enums.SystemType.Unconfigured:
                     return true;
                 case Dranetia.Serenity.Enums.SystemType.xClusterMaster:
                     return false;
             }
             var cluster = await serSystem.GetConfigVxClusterAsync();
             return cluster.Status == Dranetia.Serenity.Interfaces.VxConfigStatus.UNCONFIGURED;
         }

         public async Task<bool> CheckSUP(string username, string password, string ipAddress, string port)
         {
             try
             {
                 if (_serSystem == null)
                 {
                     if (!await Authenticate(username, password, ipAddress, port))
                     {
                         return false;
                     }
                 }

                 // A null LicenseSup is handled by version: on 5.2 or later it means no access,
                 // and on older versions the feature list is inspected instead.
                 var sup = _serLicense.LicenseSup;
                 if (sup == null)
                 {
                     // SUP1s can't authenticate to a supported 5.2 system
                     if (_serenityClient.Version >= new Version("5.2"))
                     {
                         _logger.Log("User is not authorized for License.Sup resource");
                         return false;
                     }

                     // Pre-5.2, if SUP1 hasn't expired but SUP2 is there, the SUP is expired
                     var sups = 0;
                     // All returns true for an empty feature list, so a license with no features
                     // counts as not expired.
                     var hasNotExpired =
                         _serLicense.Features.All(
                             feature =>
                                 feature.ActivationId.Equals("E2-EVAL") || feature.ActivationId.Equals("P2-EVAL") ||
                                 feature.ActivationId.Equals("E2-EVAL-EXT") || feature.ActivationId.Equals("P2-LITE"));

                     void countSup(Dranetia.Serenity.Interfaces.ISerFeature feature)
                     {
                         // Adds up the counts of features whose name contains "SUP" and that have
                         // no expiration or expire after the current UTC time. For example, an
                         // unexpired SUP feature with count 2 and an expired one with count 3 give
                         // sups = 2.
                         if (feature.Name != null && feature.Name.Contains("SUP") && (!feature.Expiration.HasValue || feature.Expiration > DateTime.UtcNow))
                         {
                             sups += feature.Count;
                         }
                     }
                     _serLicense.Features.ForEach(countSup);
                     // Passes when any unexpired SUP count exists or every feature is one of the
                     // listed activation IDs.
                     return sups != 0 || hasNotExpired;
                 }

                 // only SUP2s can authenticate to a 5.2 system
                 if (_serenityClient.Version == new Version("5.2"))
                 {
                     // Any listed activation ID set, a missing expiration, or an expiration after
                     // the current UTC time is enough to pass.
                     return _serLicense.Features.All(
                         feature =>
                             feature.ActivationId.Equals("E2-EVAL") || feature.ActivationId.Equals("P2-EVAL") ||
                             feature.ActivationId.Equals("E2-EVAL-EXT") || feature.ActivationId.Equals("P2-LITE")) ||
                            sup.Expiration == null || sup.Expiration > DateTime.UtcNow;
                 }

                 // Post-5.2, only need to verify that the sup resource has not expired
                 return sup.Expiration == null || sup.Expiration > DateTime.UtcNow;
             }
             catch (Exception ex)
             {
                 // Failures from the cached objects, including a null license left by an earlier
                 // failed Authenticate, end up here as false.
                 _logger.Log(ex.ToString());
                 return false;
             }
         }
    }
}
