namespace Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl.ShapeModels
{
    /// <summary>
    /// The shape drawn in the object detection designer: plain shapes, and the analytic rule
    /// kinds (zone, counter line, wrong-way direction, tripwire).
    /// </summary>
    public enum ObjectShapeType
    {
        Line,
        Rectangle,
        Polygon,
        Zone,
        Counter,
        WrongWay,
        Trip
    }
}
