namespace Dranetia.Phoenix.DataTypes.CollabTab
{
    /// <summary>
    /// Handler of the <see cref="CollabTabChanged.CollabTabChangedEvent"/> routed event.
    /// </summary>
    public delegate void CollabTabChangedHandler(object sender, CollabTabChangedArgs e);
}
