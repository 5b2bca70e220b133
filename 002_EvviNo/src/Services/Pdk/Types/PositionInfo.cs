namespace EvviNo.Services.Pdk.Types
{
    /// <summary>
    /// Contains the info required for placement and size
    /// </summary>
    internal class PositionInfo
    {
        #region Properties

        public AnchorTypes AnchorType { get; set; }

        public int Width { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Defaults to anchored right and 300 wide; these are used when nothing has been saved.
        /// </summary>
        public PositionInfo()
        {
            AnchorType = AnchorTypes.Right;
            Width = 300;
        }

        #endregion Constructors
    }
}
