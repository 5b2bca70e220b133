namespace Dranetia.Phoenix.Common.Events
{
    using System;
    using System.Windows;
    using Microsoft.Xaml.Behaviors;

    /// <summary>
    /// Description:
    ///     Used with designer to invoke an action when a routed event occurs.
    /// </summary>
    public class RoutedEventTrigger : EventTriggerBase<DependencyObject>
    {
        /// <summary>
        /// The routed event property used in XAML.
        /// </summary>
        private RoutedEvent routedEvent;

        /// <summary>
        /// Initializes a new instance of the <see cref="RoutedEventTrigger"/> class.
        /// </summary>
        public RoutedEventTrigger()
        {
        }

        /// <summary>
        /// Gets or sets the routed event that occurs to invoke the action.
        /// </summary>
        public RoutedEvent RoutedEvent
        {
            get
            {
                return this.routedEvent;
            }

            set
            {
                this.routedEvent = value;
            }
        }

        /// <summary>
        /// Returns the name of the supported event.
        /// </summary>
        /// <returns>
        /// Returns the name of the supported event.
        /// </returns>
        protected override string GetEventName()
        {
            // RoutedEvent must be set before the base class asks for the event name; if it is
            // null, this line throws.
            return this.RoutedEvent.Name;
        }

        /// <summary>
        /// Called when the trigger is attached to an object in a Blend sample.
        /// </summary>
        protected override void OnAttached()
        {
            // When the trigger is placed on a behavior, the handler goes on the element that
            // behavior is attached to, not on the behavior.
            Behavior associatedBehavior = this.AssociatedObject as Behavior;
            var associatedElement = this.AssociatedObject as FrameworkElement;
            if (associatedBehavior != null)
            {
                associatedElement = ((IAttachedObject)associatedBehavior).AssociatedObject as FrameworkElement;
            }

            // Fail at attach time rather than attach to something that could never raise the
            // routed event.
            if (associatedElement == null)
            {
                throw new ArgumentException("Routed Event trigger can only be associated to framework elements");
            }

            // With no RoutedEvent set, attaching succeeds but the trigger never fires.
            if (this.RoutedEvent != null)
            {
                associatedElement.AddHandler(this.RoutedEvent, new RoutedEventHandler(this.OnRoutedEvent));
            }
        }

        /// <summary>
        /// Handler for the routed event.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="args">Event that invoked this handler.</param>
        private void OnRoutedEvent(object sender, RoutedEventArgs args)
        {
            // The routed event args become the parameter passed to the trigger's actions.
            this.OnEvent(args);
        }
    }
}
