using Dranetia.Phoenix.Interfaces.Streaming;

namespace Dranetia.Phoenix.Interfaces.Plugins
{
    /// <summary>
    /// What a plug-in instance is started with.
    /// </summary>
    public interface IPluginStartInfo
    {
        string ID { get; }

        string Key { get; }

        string Name { get; }

        PluginType Type { get; }

        IDataSourceStartInfo DataSourceStartInfo { get; }
    }
}
