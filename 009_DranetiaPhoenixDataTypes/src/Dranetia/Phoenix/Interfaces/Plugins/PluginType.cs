namespace Dranetia.Phoenix.Interfaces.Plugins
{
    /// <summary>
    /// Kind of a plug-in.
    /// </summary>
    public enum PluginType
    {
    }
}
