// Stand-in for System.Windows.Interactivity (Blend SDK for WPF), which no package registry serves:
// only what the program's XAML uses: Interaction.Triggers, EventTrigger and TriggerAction<T>.
// An EventTrigger listens to the named event of the element it is attached to and invokes its actions.
using System;
using System.Collections.Specialized;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media.Animation;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/expression/2010/interactivity", "System.Windows.Interactivity")]
[assembly: XmlnsPrefix("http://schemas.microsoft.com/expression/2010/interactivity", "i")]

namespace System.Windows.Interactivity
{
    public static class Interaction
    {
        private static readonly DependencyProperty TriggersProperty = DependencyProperty.RegisterAttached(
            "ShadowTriggers", typeof(TriggerCollection), typeof(Interaction), new PropertyMetadata(null));

        public static TriggerCollection GetTriggers(DependencyObject obj)
        {
            var triggers = (TriggerCollection)obj.GetValue(TriggersProperty);
            if (triggers == null)
            {
                triggers = new TriggerCollection(obj);
                obj.SetValue(TriggersProperty, triggers);
            }
            return triggers;
        }
    }

    /// <summary>The triggers of one element; each trigger added is attached to that element.</summary>
    public sealed class TriggerCollection : FreezableCollection<TriggerBase>
    {
        private readonly DependencyObject _associatedObject;

        internal TriggerCollection(DependencyObject associatedObject)
        {
            _associatedObject = associatedObject;
            ((INotifyCollectionChanged)this).CollectionChanged += (s, e) =>
            {
                // Only added triggers are handled: a trigger removed from the collection stays
                // attached and keeps firing, whereas Blend detaches it.
                if (e.NewItems == null) return;
                foreach (TriggerBase trigger in e.NewItems)
                {
                    trigger.Attach(_associatedObject);
                }
            };
        }

        protected override Freezable CreateInstanceCore() => new TriggerCollection(_associatedObject);
    }

    /// <summary>The actions of one trigger.</summary>
    public sealed class TriggerActionCollection : FreezableCollection<TriggerAction>
    {
        protected override Freezable CreateInstanceCore() => new TriggerActionCollection();
    }

    [ContentProperty("Actions")]
    public abstract class TriggerBase : Animatable
    {
        private static readonly DependencyPropertyKey ActionsPropertyKey = DependencyProperty.RegisterReadOnly(
            "Actions", typeof(TriggerActionCollection), typeof(TriggerBase), new PropertyMetadata(null));

        protected TriggerBase()
        {
            SetValue(ActionsPropertyKey, new TriggerActionCollection());
        }

        public TriggerActionCollection Actions => (TriggerActionCollection)GetValue(ActionsPropertyKey.DependencyProperty);

        protected DependencyObject AssociatedObject { get; private set; }

        internal void Attach(DependencyObject obj)
        {
            AssociatedObject = obj;
            OnAttached();
        }

        protected virtual void OnAttached()
        {
        }

        protected void InvokeActions(object parameter)
        {
            foreach (TriggerAction action in Actions)
            {
                // Actions get their element only just before each invoke, while in Blend they are
                // attached with the trigger and have it from the start.
                action.AssociatedObject = AssociatedObject;
                action.CallInvoke(parameter);
            }
        }
    }

    /// <summary>Invokes its actions when the named event of the element is raised.</summary>
    public class EventTrigger : TriggerBase
    {
        private EventInfo _event;

        private string _eventName;

        public string EventName
        {
            get { return _eventName; }
            set
            {
                _eventName = value;
                OnAttached();
            }
        }

        protected override Freezable CreateInstanceCore() => new EventTrigger();

        protected override void OnAttached()
        {
            // Once an event is hooked, a later EventName change is ignored and the old handler
            // stays, while Blend moves the handler to the new event.
            if (_event != null || string.IsNullOrEmpty(EventName) || AssociatedObject == null) return;
            _event = AssociatedObject.GetType().GetEvent(EventName);
            if (_event == null)
            {
                throw new ArgumentException(string.Format("Event {0} not found on {1}", EventName, AssociatedObject.GetType()));
            }
            MethodInfo onEvent = typeof(EventTrigger).GetMethod(nameof(OnEvent), BindingFlags.NonPublic | BindingFlags.Instance);
            _event.AddEventHandler(AssociatedObject, Delegate.CreateDelegate(_event.EventHandlerType, this, onEvent));
        }

        private void OnEvent(object sender, EventArgs eventArgs)
        {
            InvokeActions(eventArgs);
        }
    }

    public abstract class TriggerAction : Animatable
    {
        internal DependencyObject AssociatedObject { get; set; }

        internal void CallInvoke(object parameter) => Invoke(parameter);

        protected abstract void Invoke(object parameter);
    }

    public abstract class TriggerAction<T> : TriggerAction where T : DependencyObject
    {
        protected new T AssociatedObject => base.AssociatedObject as T;
    }
}
