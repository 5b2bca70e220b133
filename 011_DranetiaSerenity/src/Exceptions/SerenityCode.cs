/*
 * Serenity error codes. SerenityCodeHelper builds its lookup from Enum.GetNames, so each member
 * name is the exact text that ToSerenityCode matches and ToCodeString returns, and renaming a
 * member changes that string.
 */
namespace Dranetia.Serenity.Exceptions
{
    public enum SerenityCode
    {
        /// <summary>
        /// None = 0 is what ToSerenityCode returns for null, empty or unrecognized strings, and
        /// what SerenityException uses when no code is given.
        /// </summary>
        None = 0,
        CameraUnavailable,
        EdgeOfStream,
        EndOfStream,
        NoAvailableStreams,
        StorageUnavailable,
        ExportDataUnretrievable,
        ExportStorageFull,
        ExportStorageUnauthenticated,
        ExportStorageUnavailable,
        Conflict,
        InsufficientResources,
        NotReady,
        NotReadyUnauthenticated,
        NotReadyUnauthorized,
        OperationFailed,
        ResponseTooLarge,
        Unprocessable,
        ActivationConflict,
        FnoHostNotFound,
        FnoOperationFailed,
        IncompatibleLicense,
        InvalidLicense,
        LicenseCountExceeded,
        LicenseRequired,
        LicenseReqLdapAdmin,
        NoLicense,
        RemoteLicenseRequired,
        CameraInUse,
        CameraLocked,
        NeedOverride,
        InvalidValue,
        PortInUse,
        ReadOnlyField,
        ResourceLocked,
        AuthExpired,
        PasswordReqMoreDigits,
        PasswordReqMoreLower,
        PasswordReqMoreSpecial,
        PasswordReqMoreUpper,
        PasswordTooShort,
        PasswordTooSimilar,
        PermissionConflict,
        Unauthenticated,
        Unauthorized,
        LdapSystemDnDoesNotExist,
        LdapSystemDnMustStartWithRootDn,
        LdapTlsRequired,
        LdapNoUserRoles,
        LdapUnavailable,
        ServerHostnameRequired,
        SsoServerHostnameTooLong,
        LdapSuperuserUnauthenticated,
        /// <summary>
        /// Not an error code: as the last member its value is 53, the number of members before it,
        /// and SerenityCodeHelper uses it as the dictionary capacity, so it has to stay last;
        /// GetNames still adds it to the lookup.
        /// </summary>
        SerenityCodeCount
    }
}
