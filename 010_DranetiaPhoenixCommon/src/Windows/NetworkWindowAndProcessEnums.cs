using System;

namespace Dranetia.Phoenix.Common.Windows
{
    #region Enumerations
    /// <summary>
    /// Actions for ChangeWindowMessageFilter.
    /// </summary>
    public enum ChangeWindowMessageFilterFlags : uint
    {
        Add = 1,
        Remove = 2
    }

    /// <summary>
    /// Values start at 1 and go up by one each, so RESOURCE_CONTEXT is 5.
    /// </summary>
    public enum NetResourceScope
    {
        RESOURCE_CONNECTED = 1,
        RESOURCE_GLOBALNET,
        RESOURCE_REMEMBERED,
        RESOURCE_RECENT,
        RESOURCE_CONTEXT
    }

    /// <summary>
    /// ANY is 0, DISK 1, PRINT 2, and RESERVED is set to 8.
    /// </summary>
    public enum NetResourceType : int
    {
        RESOURCETYPE_ANY,
        RESOURCETYPE_DISK,
        RESOURCETYPE_PRINT,
        RESOURCETYPE_RESERVED = 8,
    }

    /// <summary>
    /// Bit flags; ALL is 0x13, the OR of CONNECTABLE, CONTAINER and ATTACHED, and leaves out
    /// NOLOCALDEVICE and SIBLING.
    /// </summary>
    public enum NewResourceUsage
    {
        RESOURCEUSAGE_CONNECTABLE = 0x00000001,
        RESOURCEUSAGE_CONTAINER = 0x00000002,
        RESOURCEUSAGE_NOLOCALDEVICE = 0x00000004,
        RESOURCEUSAGE_SIBLING = 0x00000008,
        RESOURCEUSAGE_ATTACHED = 0x00000010,
        RESOURCEUSAGE_ALL = (RESOURCEUSAGE_CONNECTABLE | RESOURCEUSAGE_CONTAINER | RESOURCEUSAGE_ATTACHED),
    }

    /// <summary>
    /// WNetAddConnection flags, which can be combined with |.
    /// </summary>
    public enum NetworkConnectionFlag : uint
    {
        /// <summary>
        /// Only for WNetAddConnection2 and WNetAddConnection3
        /// Updates the user profile with the new connection.
        /// </summary>
        CONNECT_UPDATE_PROFILE = 0x00000001,

        /// <summary>
        /// Updates the recently used list
        /// </summary>
        CONNECT_UPDATE_RECENT = 0x00000002,

        CONNECT_TEMPORARY = 0x00000004,

        /// <summary>
        /// Only for WNetAddConnection2 and WNetAddConnection3
        /// Client interaction is allowed 
        /// </summary>
        CONNECT_INTERACTIVE = 0x00000008,

        /// <summary>
        /// Ask user for password/credentials if supplied credentials are no valid
        /// </summary>
        CONNECT_PROMPT = 0x00000010,

        CONNECT_NEED_DRIVE = 0x00000020,

        CONNECT_REFCOUNT = 0x00000040,

        CONNECT_REDIRECT = 0x00000080,

        /// <summary>
        /// Redirect local device to the remote device
        /// </summary>
        CONNECT_LOCALDRIVE = 0x00000100,

        CONNECT_CURRENT_MEDIA = 0x00000200,

        /// <summary>
        /// Only for WNetAddConnection3
        /// Defers user authentication until the resource is accessed
        /// </summary>
        CONNECT_DEFERRED = 0x00000400,

        CONNECT_COMMANDLINE = 0x00000800,
        CONNECT_CMD_SAVECRED = 0x00001000,
        CONNECT_CRED_RESET = 0x00002000,

        /// <summary>
        /// Covers the whole top byte.
        /// </summary>
        CONNECT_RESERVED = 0xFF000000
    }

    /// <summary>
    /// Values for SetProcessDpiAwareness.
    /// </summary>
    public enum PROCESS_DPI_AWARENESS
    {
        PROCESS_DPI_UNAWARE = 0,
        PROCESS_SYSTEM_DPI_AWARE = 1,
        PROCESS_PER_MONITOR_DPI_AWARE = 2
    }

    /// <summary>
    /// Levels run in rising order from 0 to 3.
    /// </summary>
    internal enum SECURITY_IMPERSONATION_LEVEL
    {
        SecurityAnonymous = 0x00000000,
        SecurityIdentification = 0x00000001,
        SecurityImpersonation = 0x00000002,
        SecurityDelegation = 0x00000003
    }

    /// <summary>
    /// Token types start at 1, not 0.
    /// </summary>
    internal enum TOKEN_TYPE
    {
        TokenPrimary = 1,
        TokenImpersonation = 2
    }
    #endregion

    #region Flag Enumerations

    /// <summary>
    /// Marked as flags, but DISABLE is 0, so only the equality check with DWM_EC_ENABLECOMPOSITION
    /// tells the two values apart.
    /// </summary>
    [Flags]
    public enum CompositionAction : uint
    {
        DWM_EC_DISABLECOMPOSITION =  0,
        DWM_EC_ENABLECOMPOSITION = 1
    }

    /// <summary>
    /// Flags for SetErrorMode; Default (0) clears every flag.
    /// </summary>
    [Flags]
    public enum ErrorModes
    {
        Default = 0x0,
        FailCriticalErrors = 0x0001,
        NoGpFaultErrorBox = 0x0002, // same as SEM_NOGPFAULTERRORBOX
        NoAlignmentFaultExcept = 0x0004,
        NoOpenFileErrorBox = 0x8000
    }

    /// <summary>
    /// Flags for SetWindowPos; DRAWFRAME and FRAMECHANGED share 0x0020, and NOOWNERZORDER and
    /// NOREPOSITION share 0x0200.
    /// </summary>
    [Flags]
    public enum SetWindowPosFlags : uint
    {
        /// <summary>
        /// If the calling thread and the thread that owns the window are attached to different input queues, 
        /// the system posts the request to the thread that owns the window. This prevents the calling thread from 
        /// blocking its execution while other threads process the request.
        /// </summary>
        ASYNCWINDOWPOS = 0x4000,

        DEFERERASE = 0x2000,
        DRAWFRAME = 0x0020,
        FRAMECHANGED = 0x0020,
        HIDEWINDOW = 0x0080,
        NOACTIVATE = 0x0010,
        NOCOPYBITS = 0x0100,
        NOMOVE = 0x0002,
        NOOWNERZORDER = 0x0200,
        NOREDRAW = 0x0008,
        NOREPOSITION = 0x0200,
        NOSENDCHANGING = 0x0400,
        NOSIZE = 0x0001,
        NOZORDER = 0x0004,
        SHOWWINDOW = 0x0040,
    }

    /// <summary>
    /// Flags for SendMessageTimeout; ABORTIFHUNG returns early when the target window is hung.
    /// </summary>
    [Flags]
    public enum SendMessageTimeoutFlags : uint
    {
        NORMAL = 0x0,
        BLOCK = 0x1,
        ABORTIFHUNG = 0x2,
        NOTIMEOUTIFNOTHUNG = 0x8,
        ERRORONEXIT = 0x20
    }
    #endregion
}
