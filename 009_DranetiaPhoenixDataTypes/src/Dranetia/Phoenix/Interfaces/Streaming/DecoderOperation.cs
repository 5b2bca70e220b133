namespace Dranetia.Phoenix.Interfaces.Streaming
{
    /// <summary>
    /// How the decoder treats the frames of a play request.
    /// </summary>
    public enum DecoderOperation
    {
        Normal,
    }
}
