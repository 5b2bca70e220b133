namespace Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl.ShapeModels
{
    /// <summary>
    /// The shape drawn in the object detection designer: the analytic rule kinds (zone, counter
    /// line, wrong-way direction).
    /// </summary>
    public enum ObjectShapeType
    {
        Zone,
        Counter,
        WrongWay
    }
}
