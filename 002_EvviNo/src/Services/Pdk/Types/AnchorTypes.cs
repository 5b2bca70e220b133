/*
 * Positions to anchor to: in front, or one of four sides.
 */
namespace EvviNo.Services.Pdk.Types
{
    public enum AnchorTypes
    {
        InFront,

        Left,

        Top,

        Right,

        Bottom
    }
}
