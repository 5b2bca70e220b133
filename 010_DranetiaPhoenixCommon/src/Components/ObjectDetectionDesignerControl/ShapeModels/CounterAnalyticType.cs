/*
 * Directions a counter analytic counts in: one, both or all.
 */
namespace Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl.ShapeModels
{
    public enum CounterAnalyticType
    {
        UniDirectional,
        BiDirectional,
        OmniDirectional,
    }
}
