using System;

namespace Dranetia.Phoenix.Interfaces.Streaming
{
    /// <summary>
    /// What a cell needs to start a data source: its id, the reconnect delay and where to play.
    /// </summary>
    public interface IDataSourceStartInfo
    {
        string ID { get; }

        TimeSpan LoopDuration { get; }

        IPlayParameter PlayParameter { get; }
    }
}
