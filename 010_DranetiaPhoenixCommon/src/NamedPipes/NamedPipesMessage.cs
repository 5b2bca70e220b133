namespace Dranetia.Phoenix.Common.NamedPipes
{
    /// <summary>
    /// Base of the messages that the named-pipe client and server managers send and deliver.
    /// </summary>
    public abstract class NamedPipesMessage
    {
    }
}
