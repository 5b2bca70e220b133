namespace Dranetia.Serenity.Interfaces.Transport
{
    /// <summary>
    /// The kind of body a request expects back from the server; it picks the Accept header.
    /// </summary>
    public enum ResponseType
    {
        JSON,
        IMAGE,
        BYTES,
        MULTI_IMAGE
    }
}
