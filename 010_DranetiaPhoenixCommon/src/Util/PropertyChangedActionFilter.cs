namespace Dranetia.Phoenix.Common.Util
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    /// <summary>
    /// Class that listens to an objects <see cref="INotifyPropertyChanged"/>, with a list of properties to listen to, and filters by property names, calling an action when the property, in the property names list, has changed.
    /// </summary>
    public class PropertyChangedActionFilter : IDisposable
    {
        /// <summary>
        /// The handler subscribed in the constructor keeps this instance reachable from the source,
        /// so the action fires until Dispose is called.
        /// </summary>
        private readonly INotifyPropertyChanged propertySource;
        private readonly IEnumerable<string> propertyNames;
        private readonly Action actionOnFilter;

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyChangedActionFilter"/> class.
        /// </summary>
        /// <param name="propertySource">An object to listen to <see cref="INotifyPropertyChanged"/> events from.</param>
        /// <param name="propertyNames">A list of properties to filter, setting an action when hit.</param>
        /// <param name="actionOnFilter">An action to be called when a property in the filter list changes.</param>
        public PropertyChangedActionFilter(INotifyPropertyChanged propertySource, IEnumerable<string> propertyNames, Action actionOnFilter)
        {
            if (propertySource == null)
            {
                throw new ArgumentNullException("propertySource");
            }

            if (actionOnFilter == null)
            {
                throw new ArgumentNullException("actionOnFilter");
            }

            if (propertyNames == null)
            {
                throw new ArgumentNullException("propertyNames");
            }

            this.propertySource = propertySource;
            this.propertyNames = propertyNames;
            this.actionOnFilter = actionOnFilter;

            this.propertySource.PropertyChanged += this.PropertySource_PropertyChanged;
        }

        private void PropertySource_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Names are compared with exact, case-sensitive string equality, and the list is
            // enumerated again on every event. A null or empty PropertyName, which by convention
            // means all properties changed, triggers the action only if that value is in the list.
            if (!this.propertyNames.Contains(e.PropertyName))
            {
                return;
            }

            this.actionOnFilter.Invoke();
        }

        /// <inheritdoc />
        public void Dispose()
        {
            // Removing a handler that is not attached does nothing, so calling Dispose twice is
            // harmless.
            this.propertySource.PropertyChanged -= this.PropertySource_PropertyChanged;
        }
    }
}
