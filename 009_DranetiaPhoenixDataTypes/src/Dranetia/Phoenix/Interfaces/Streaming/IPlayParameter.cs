using NodaTime;

namespace Dranetia.Phoenix.Interfaces.Streaming
{
    /// <summary>
    /// Where and how fast a stream plays: the media at <see cref="Initiated"/> matches the moment
    /// <see cref="Anchor"/>, and it moves on at <see cref="Speed"/> (an anchor at the Unix epoch is live).
    /// </summary>
    public interface IPlayParameter
    {
        double Speed { get; }

        Instant Anchor { get; }

        Instant Initiated { get; }

        DecoderOperation DecoderOperation { get; }
    }
}
