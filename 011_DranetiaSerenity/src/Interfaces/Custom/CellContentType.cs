namespace Dranetia.Serenity.Interfaces.Custom    
{
    /// <summary>
    /// ISerCell serializes this with StringEnumConverter, so saved data stores the member names.
    /// Renaming a member breaks saved cells.
    /// </summary>
    public enum CellContentType
    {
        /// <summary>
        /// Empty Cell.
        /// </summary>
        Empty,

        /// <summary>
        /// Video Cell.
        /// </summary>
        Video,

        /// <summary>
        /// Plugin Cell
        /// </summary>
        Plugin,

        /// <summary>
        /// Overlay Plugin Cell Type.
        /// </summary>
        OverlayPlugin,

        /// <summary>
        /// A sentinel value dictating the number of types defined by this object.
        /// </summary>
        CellTypeCount,

        /// <summary>
        /// Map Cell.
        /// </summary>
        Map
    }

    
}
