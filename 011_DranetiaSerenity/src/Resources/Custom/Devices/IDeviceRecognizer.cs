using Functional.Option;
using Dranetia.Phoenix.Interfaces.Devices;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources.Custom.Devices
{
    /// <summary>
    /// Tells from a data source which video pipeline and device type it needs; none when the
    /// data source is not of its kind.
    /// </summary>
    public interface IDeviceRecognizer
    {
        Option<IStreamingDeviceInfo> Recognize(ISerDataSource dataSource);
    }
}
