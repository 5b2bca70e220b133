using System.Collections.Generic;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Serenity.Resources;

namespace Dranetia.Serenity.Interfaces
{
    /// <summary>
    /// Interface for a security resource that represents an SER secure entry device.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(SerAccessPointConverter))]
    public interface ISerAccessPoint : IModifiableResource, ISerResourceBase
    {
        #region Public Properties

        /// <summary>
        /// The unique identifier for this resource.
        /// </summary>
        string ID { get; }

        /// <summary>
        /// A human-readable name for this resource.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Indicates the current state of the security resource
        /// </summary>
        DeviceState State { get; }

        /// <summary>
        /// Outlines current statuses of this access point.
        /// </summary>
        List<AccessStatus> Status { get; }

        /// <summary>
        /// Type of access point.
        /// </summary>
        AccessPointType AccessType { get; set; }

        /// <summary>
        /// The device embedded in this resource.
        /// </summary>
        ISerDevice EmbeddedDevice { get; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the <see cref="ISerDevice"/> as this object.
        /// </summary>
        Task<ISerDevice> GetDevice();

        /// <summary>
        /// Lock this access controller.
        /// </summary>
        /// <param name="timeout">Amount of time the controller should remain locked.</param>
        Task Lock(int timeout);

        /// <summary>
        /// Unlock this access controller.
        /// </summary>
        /// <param name="timeout">Amount of time the controller should remain unlocked.</param>
        Task Unlock(int timeout);

        /// <summary>
        /// Returns all the relations that a access point have.
        /// </summary>
        ///<returns> Returns access point relations in the task </returns>
        Task<IList<SerResourceRel>> GetResourceRels();

        /// <summary>
        /// Returns this access point.
        /// </summary>
        Task<ISerAccessPoint> GetSelf();

        #endregion
    }
}
