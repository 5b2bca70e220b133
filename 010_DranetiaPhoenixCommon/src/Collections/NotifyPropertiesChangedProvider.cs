/*
 * Turns a batch of changed property names into notifications through the base provider's
 * single-name RaisePropertyChanged, and does nothing while unbound. An optional internal hook can
 * claim the batch first. Otherwise an empty batch, or one that reaches ResetThreshold, becomes one
 * notification with an empty name, the usual signal that all properties changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Dranetia.Phoenix.Common.Extensions.CollectionExtensions;

namespace Dranetia.Phoenix.Common.Collections
{
    public class NotifyPropertiesChangedProvider : NotifyPropertyChangedProvider, INotifyPropertiesChangedProvider
    {
        /// <summary>
        /// Receives the whole name array before anything is raised. Returning true marks the batch
        /// as handled and suppresses the normal notifications.
        /// </summary>
        protected internal Func<string[], bool> InternalPropertiesChanged;

        public NotifyPropertiesChangedProvider(object sender) : base(sender)
        {
        }

        public void RaisePropertiesChanged(IEnumerable<string> propertyNames)
        {
            RaisePropertiesChanged(propertyNames.ToArray());
        }

        public void RaisePropertiesChanged(params string[] properties)
        {
            if (!IsBound) return;
            RaisePropertiesChanged(Sender, properties);
        }

        public void RaisePropertiesChanged(object sender, IEnumerable<string> propertyNames)
        {
            RaisePropertiesChanged(sender, propertyNames.ToArray());
        }

        public void RaisePropertiesChanged(object sender, params string[] properties)
        {
            if (!IsBound) return;

            if ((InternalPropertiesChanged != null) && InternalPropertiesChanged(properties)) return;

            // If ResetThreshold were 3, three names raise one empty-name event instead of three;
            // zero names also raise that single empty-name event.
            if ((properties.Length == 0) || (properties.Length >= ResetThreshold))
                RaisePropertyChanged(sender, string.Empty);
            else
                properties.ForEach(p => RaisePropertyChanged(sender, p));
        }
    }
}
