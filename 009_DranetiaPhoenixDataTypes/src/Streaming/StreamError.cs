/*
 * Lists the reasons a stream can fail or stop. None comes first, so it is zero and is the value of
 * any unset field.
 */
namespace Dranetia.Phoenix.DataTypes.Streaming
{
    public enum StreamError
    {
        /// <summary>
        /// Later members take implicit values in declaration order, so inserting or reordering
        /// members changes the numbers stored for the members after them.
        /// </summary>
        None,
        Unknown,
        RtspFailure,
        HttpFailure,
        PlayerFailure,
        EndOfStream,
        NetworkDown,
        SourceOffline,
        SourceDegraded,
        NoRecordedVideo,
        NoPermission,
        DisabledSourceError,
        LowSourceResources,
        MaxJPEGStreamLimitReached,
        MulticastConnectionError,
        ProhibitedBySettings,
        HardwareResourcesExhausted,
        IncapableHardware,
        BadStreamData,
        OpteraMissingData,
        BadStreamVersion,
        InsufficientMemory,
        InitializationFailure,
        NoEndPoint,
        InvalidOpenGLVersion,
    }
}
