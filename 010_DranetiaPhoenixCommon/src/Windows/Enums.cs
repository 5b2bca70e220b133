namespace Dranetia.Phoenix.Common.Windows
{
    #region Enumerations
    /// <summary>
    /// Values for the Win32 GetWindow uCmd parameter; the numbers must match the Win32 constants
    /// exactly.
    /// </summary>
    public enum GetWindowCodes : uint
    {
        /// <summary>
        /// Value 0.
        /// </summary>
        GW_HWNDFIRST = 0,
        GW_HWNDLAST = 1,
        GW_HWNDNEXT = 2,
        GW_HWNDPREV = 3,
        GW_OWNER = 4,
        GW_CHILD = 5,
        /// <summary>
        /// Value 6.
        /// </summary>
        GW_ENABLEDPOPUP = 6
    }

    /// <summary>
    /// MonitorFromWindow and MonitorFromPoint fallbacks; DEFAULTTONULL returns a null handle when
    /// no monitor matches.
    /// </summary>
    public enum MonitorOpts : uint
	{
		/// <summary>
		/// A zero handle means no monitor was found.
		/// </summary>
		MONITOR_DEFAULTTONULL = 0x00000000,
		MONITOR_DEFAULTTOPRIMARY = 0x00000001,
		/// <summary>
		/// Picks the nearest monitor, so the result is never null.
		/// </summary>
		MONITOR_DEFAULTTONEAREST = 0x00000002
	}

    /// <summary>
    /// LogonUser logon types; the gaps at 0, 1 and 6 are intended, since the values must equal the
    /// Win32 constants.
    /// </summary>
    public enum LOGON_LOGIN_TYPE : uint
    {
        /// <summary>
        /// Value 2: a user logging on interactively.
        /// </summary>
        LOGON32_LOGON_INTERACTIVE = 2,

        /// <summary>
        /// Value 3: network logon.
        /// </summary>
        LOGON32_LOGON_NETWORK = 3,

        // Use the BATCH logon type for batch servers, where processes may be executing on behalf of a user without
        // their direct intervention.  This type is also for higher performance servers that process many plaintext
        // authentication attempts at a time, such as mail or Web servers.
        LOGON32_LOGON_BATCH = 4,

        // Indicates a service-type logon. The account provided must have the service privilege enabled. 
        // Windows NT 3.50 and earlier: The caller cannot request this logon type.
        LOGON32_LOGON_SERVICE = 5,

        // This logon type is for GINA DLLs that log on users who will be interactively using the computer.
        // This logon type can generate a unique audit record that shows when the workstation was unlocked.
        // Windows NT 3.50 and earlier: The caller cannot request this logon type.
        LOGON32_LOGON_UNLOCK = 7,

        // This logon type preserves the name and password in the authentication package, which allows the server to make
        // connections to other network servers while impersonating the client.  A server can accept plaintext
        // credentials from a client, call LogonUser, verify that the user can access the system across the
        // network, and still communicate with other servers.  NOTE: Windows NT:  This value is not supported.
        LOGON32_LOGON_NETWORK_CLEARTEXT = 8,

        // This logon type allows the caller to clone its current token and specify new credentials for outbound connections.
        // The new logon session has the same local identifier but uses different credentials for other network connections.
        // NOTE: This logon type is supported only by the LOGON32_PROVIDER_WINNT50 logon provider.
        // NOTE: Windows NT:  This value is not supported.
        LOGON32_LOGON_NEW_CREDENTIALS = 9
    }
    #endregion
}
