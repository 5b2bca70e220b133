/*
 * Lists three direction-based kinds of counter analytic.
 */
namespace Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl.ShapesModels
{
    public enum CounterAnalyticType
    {
        /// <summary>
        /// Value zero, so unset fields of this type default here.
        /// </summary>
        UniDirectional,
        BiDirectional,
        OmniDirectional
    }
}
