/*
 * Kinds of thing a detection can target: any object, a person or a vehicle.
 */
namespace Dranetia.Phoenix.Common.Components.ObjectDetectionDesignerControl.ShapeModels
{
    public enum ObjectDetectionType
    {
        Object,
        Person,
        Vehicle
    }
}
