// Stand-in for the video server SDK VxSdkNet (not served): the result codes of its calls.
// Callers name one result under several names (016 Success/TrialPeriodExpired, 017 OK/
// GraceLicenseReceived and Login_Ok/Login_GracePeriodActivated); those names share one value.
// Failure is 0, so a call that threw (and left its result at default) never reads as a success.
namespace VxSdkNet.Results
{
    public enum Value
    {
        Failure = 0,
        Success = 1,
        OK = Success,
        Login_Ok = Success,
        /// <summary>The licence has ended but its grace period runs (VXSystem.GraceLicenseExpirationTime).</summary>
        TrialPeriodExpired = 2,
        GraceLicenseReceived = TrialPeriodExpired,
        Login_GracePeriodActivated = TrialPeriodExpired,
        LicenseExpired = 3,
        Login_LicenseExpired = LicenseExpired,
        GraceLicenseExpired = 4,
        Login_GracePeriodExpired = GraceLicenseExpired,
        OperationNotAllowed = 5
    }
}
