using Dranetia.Phoenix.Interfaces.Cell;
using Dranetia.Phoenix.Interfaces.Plugins;
using Dranetia.Phoenix.Interfaces.Streaming;

namespace Dranetia.Phoenix.DataTypes.Plugins
{
    /// <summary>
    /// Defines the plugin info used to initialize a plugin.
    /// </summary>
    public class PluginStartInfo : IPluginStartInfo, ICellStartInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PluginStartInfo"/> class.
        /// </summary>
        /// <param name="id">The unique identifier for this plugin instance.</param>
        /// <param name="key">The plugin key.</param>
        /// <param name="name">The plugin name.</param>
        /// <param name="type">The plugin type.</param>
        public PluginStartInfo(string id, string key, string name, PluginType type) : this(id, key, name, type, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PluginStartInfo"/> class.
        /// </summary>
        /// <param name="id">The unique identifier for this plugin instance.</param>
        /// <param name="key">The plugin key.</param>
        /// <param name="name">The plugin name.</param>
        /// <param name="type">The plugin type.</param>
        /// <param name="dataSourceStartInfo">The data source info <see cref="IDataSourceStartInfo"/>.</param>
        public PluginStartInfo(string id, string key, string name, PluginType type, IDataSourceStartInfo dataSourceStartInfo)
        {
            // No argument is validated here. The four-argument constructor passes null, so
            // DataSourceStartInfo is null for a plugin started without a data source, and callers
            // must check it.
            ID = id;
            Key = key;
            Name = name;
            Type = type;
            DataSourceStartInfo = dataSourceStartInfo;
        }

        /// <inheritdoc/>
        public string ID { get; }

        /// <inheritdoc/>
        public string Key { get; }

        /// <inheritdoc/>
        public string Name { get; }

        /// <inheritdoc/>
        public PluginType Type { get; }

        /// <inheritdoc/>
        public IDataSourceStartInfo DataSourceStartInfo { get; }
    }
}
