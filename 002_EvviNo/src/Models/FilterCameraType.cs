/*
 * Two camera filter modes: no filter, or the current camera.
 */
namespace EvviNo.Models
{
    public enum FilterCameraType
    {
        None,
        CurrentCamera
    }

}
