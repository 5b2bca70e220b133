using System.Collections.Generic;
using Dranetia.Serenity.Resources;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// A certificate to install on the server.
    /// </summary>
    public interface ISerNewCert
    {
        string Value { get; set; }
    }

    /// <summary>
    /// A network interface of a server's configuration.
    /// </summary>
    public interface ISerConfigInterface
    {
    }

    /// <summary>
    /// The body that acknowledges an event.
    /// </summary>
    public interface ISerEventAck
    {
    }

    /// <summary>
    /// The data objects of one client type, and whether the user may manage shared ones.
    /// </summary>
    public interface ISerDataObjects
    {
        bool HasManageViewsPermission { get; }

        List<SerDataObject> Items { get; set; }
    }
}

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Where one monitor sits on a monitor wall.
    /// </summary>
    public interface ISerMonitorPosition
    {
        string MonitorId { get; set; }

        SerRect Position { get; set; }
    }
}
