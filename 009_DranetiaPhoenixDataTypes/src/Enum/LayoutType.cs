namespace Dranetia.Phoenix.DataTypes.Enum
{
    /// <summary>
    /// Cell layout of a tab or monitor: a grid (columns x rows), one large cell plus smaller ones
    /// (NplusM), the investigation layout or a monitor wall.
    /// </summary>
    public enum LayoutType
    {
        LayoutType1x1,
        LayoutType1x2,
        LayoutType2x1,
        LayoutType2x2,
        LayoutType2x3,
        LayoutType3x2,
        LayoutType3x3,
        LayoutType4x3,
        LayoutType4x4,
        LayoutType5x5,
        LayoutType6x6,
        LayoutType8x8,
        LayoutType1plus5,
        LayoutType1plus7,
        LayoutType1plus12,
        LayoutType12Plus1,
        LayoutType1Plus1Plus4,
        LayoutType1Plus4Tall,
        LayoutType1Plus4Wide,
        LayoutType2plus8,
        LayoutType3plus4,
        LayoutType8plus2,
        LayoutTypeInvestigation,
        LayoutTypeMonitorWall,
    }
}
