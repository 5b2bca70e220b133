using System.Collections.Generic;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>
    /// The notify properties provider provides the ability to raise one or more properties at the time.
    /// The <see cref="PropertyChanged"/> event will be raised for each property changed.
    /// </summary>
    public interface INotifyPropertiesChangedProvider : INotifyPropertyChangedProvider
    {
        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event for each property named
        /// </summary>
        /// <param name="propertyNames">The properties which have changed </param>
        void RaisePropertiesChanged(params string[] propertyNames);

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event for each property named
        /// </summary>
        /// <param name="propertyNames">The properties which have changed </param>
        void RaisePropertiesChanged(IEnumerable<string> propertyNames);

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event for each property named
        /// </summary>
        /// <param name="sender">(Optional) Sender of the notification. </param>
        /// <param name="propertyNames">The properties which have changed </param>
        void RaisePropertiesChanged(object sender, params string[] propertyNames);

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event for each property named
        /// </summary>
        /// <param name="sender">(Optional) Sender of the notification. </param>
        /// <param name="propertyNames">The properties which have changed </param>
        void RaisePropertiesChanged(object sender, IEnumerable<string> propertyNames);
    }
}
