namespace Dranetia.Serenity.Interfaces
{
    using System.Threading.Tasks;
    using Dranetia.Phoenix.Common.Model;

    /// <summary>
    /// Interface for a security resource that represents an alarm input.
    /// </summary>
    public interface ISerAlarmInput : IModifiableResource, ISerResourceBase
    {
        #region Public Properties

        /// <summary>
        /// Human-readable description for this alarm input.
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// The unique identifier for this resource.
        /// </summary>
        string Id { get; set; }

        /// <summary>
        /// A human-readable name for this alarm input.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Indicates the current state of the alarm input.
        /// </summary>
        AlarmState State { get; set; }

        /// <summary>
        /// Type of alarm input.
        /// </summary>
        AlarmInputType AlarmType { get; set; }

        /// <summary>
        /// Gets the embedded device.
        /// </summary>
        ISerDevice EmbeddedDevice { get; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the <see cref="ISerDevice"/> as this object.
        /// </summary>
        Task<ISerDevice> GetDeviceAsync();

        #endregion
    }
}
