// Stand-in for the Microsoft.Xaml.Behaviors.Wpf package (not served): triggers that run their
// actions when an event of the associated object (or of a source object) is raised, and the actions they run.
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media.Animation;

namespace Microsoft.Xaml.Behaviors
{
    public abstract class TriggerAction : Animatable, IAttachedObject
    {
        public DependencyObject AssociatedObject { get; private set; }

        public void Attach(DependencyObject dependencyObject)
        {
            AssociatedObject = dependencyObject;
            OnAttached();
        }

        public void Detach()
        {
            OnDetaching();
            AssociatedObject = null;
        }

        internal void CallInvoke(object parameter)
        {
            Invoke(parameter);
        }

        protected abstract void Invoke(object parameter);

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(GetType());
        }
    }

    /// <summary>An action on a target: TargetObject when set, else the object the trigger is on.</summary>
    public abstract class TargetedTriggerAction<T> : TriggerAction where T : class
    {
        public static readonly DependencyProperty TargetObjectProperty =
            DependencyProperty.Register("TargetObject", typeof(object), typeof(TargetedTriggerAction<T>));

        public object TargetObject
        {
            get { return GetValue(TargetObjectProperty); }
            set { SetValue(TargetObjectProperty, value); }
        }

        protected T Target => (TargetObject ?? AssociatedObject) as T;
    }

    [ContentProperty("Actions")]
    public abstract class TriggerBase : Animatable, IAttachedObject
    {
        private static readonly DependencyPropertyKey ActionsPropertyKey =
            DependencyProperty.RegisterReadOnly("Actions", typeof(AttachableCollection<TriggerAction>), typeof(TriggerBase), new PropertyMetadata(null));

        protected TriggerBase()
        {
            SetValue(ActionsPropertyKey, new AttachableCollection<TriggerAction>());
        }

        public AttachableCollection<TriggerAction> Actions => (AttachableCollection<TriggerAction>)GetValue(ActionsPropertyKey.DependencyProperty);

        public DependencyObject AssociatedObject { get; private set; }

        public void Attach(DependencyObject dependencyObject)
        {
            AssociatedObject = dependencyObject;
            Actions.Attach(dependencyObject);
            OnAttached();
        }

        public void Detach()
        {
            OnDetaching();
            foreach (var action in Actions)
                action.Detach();
            AssociatedObject = null;
        }

        /// <summary>Runs every action with the given parameter.</summary>
        protected void InvokeActions(object parameter)
        {
            foreach (var action in Actions)
                action.CallInvoke(parameter);
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(GetType());
        }
    }

    /// <summary>
    /// A trigger on an event that GetEventName names. The derived class hooks the event itself in
    /// OnAttached and calls OnEvent, which runs the actions.
    /// </summary>
    public abstract class EventTriggerBase<T> : TriggerBase where T : class
    {
        protected new T AssociatedObject => base.AssociatedObject as T;

        protected abstract string GetEventName();

        protected virtual void OnEvent(EventArgs eventArgs)
        {
            InvokeActions(eventArgs);
        }
    }

    /// <summary>
    /// Runs its actions when the event EventName of SourceObject is raised (of the associated object while
    /// SourceObject is not set); the event is hooked again when SourceObject changes, e.g. with the DataContext.
    /// </summary>
    public class EventTrigger : EventTriggerBase<object>
    {
        public static readonly DependencyProperty SourceObjectProperty = DependencyProperty.Register("SourceObject", typeof(object),
            typeof(EventTrigger), new PropertyMetadata(null, (d, e) => ((EventTrigger)d).Hook()));

        private object _source;
        private EventInfo _event;
        private Delegate _handler;

        public string EventName { get; set; }

        public object SourceObject
        {
            get { return GetValue(SourceObjectProperty); }
            set { SetValue(SourceObjectProperty, value); }
        }

        protected override string GetEventName() => EventName;

        protected override void OnAttached() => Hook();

        protected override void OnDetaching() => Unhook();

        private void Hook()
        {
            Unhook();
            _source = SourceObject ?? base.AssociatedObject;
            _event = _source?.GetType().GetEvent(GetEventName());
            if (_event == null)
                return;
            _handler = Delegate.CreateDelegate(_event.EventHandlerType, this,
                typeof(EventTrigger).GetMethod(nameof(OnSourceEvent), BindingFlags.NonPublic | BindingFlags.Instance));
            _event.AddEventHandler(_source, _handler);
        }

        private void Unhook()
        {
            _event?.RemoveEventHandler(_source, _handler);
            _event = null;
        }

        private void OnSourceEvent(object sender, EventArgs e) => OnEvent(e);
    }
}
