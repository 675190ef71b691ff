// Stand-in for System.Windows.Interactivity: the triggers the XAML attaches (Interaction.Triggers,
// EventTrigger, CallMethodAction). A trigger hooks the named event of the element it is attached to
// and runs its actions when the event is raised.
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;

namespace System.Windows.Interactivity
{
    public static class Interaction
    {
        private static readonly DependencyProperty TriggersProperty =
            DependencyProperty.RegisterAttached("ShadowTriggers", typeof(TriggerCollection), typeof(Interaction), new PropertyMetadata(null));

        /// <summary>The triggers of <paramref name="obj"/>, made and attached on first use.</summary>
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

    public class TriggerCollection : Collection<TriggerBase>
    {
        private readonly DependencyObject associatedObject;

        internal TriggerCollection(DependencyObject associatedObject)
        {
            this.associatedObject = associatedObject;
        }

        protected override void InsertItem(int index, TriggerBase item)
        {
            base.InsertItem(index, item);
            item.Attach(associatedObject);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Detach();
            base.RemoveItem(index);
        }
    }

    [ContentProperty("Actions")]
    public abstract class TriggerBase : DependencyObject
    {
        protected TriggerBase()
        {
            Actions = new TriggerActionCollection(this);
        }

        public DependencyObject AssociatedObject { get; private set; }

        public TriggerActionCollection Actions { get; private set; }

        /// <summary>
        /// Attaching again only replaces the element, whereas the library throws
        /// InvalidOperationException for a trigger hosted a second time.
        /// </summary>
        internal void Attach(DependencyObject obj)
        {
            AssociatedObject = obj;
            OnAttached();
        }

        internal void Detach()
        {
            OnDetaching();
            AssociatedObject = null;
        }

        protected virtual void OnAttached() { }

        protected virtual void OnDetaching() { }

        /// <summary>Runs every action with <paramref name="parameter"/>.</summary>
        protected void InvokeActions(object parameter)
        {
            // Every action runs here; there is no IsEnabled to skip one, as the library's actions
            // have.
            foreach (var action in Actions)
                action.CallInvoke(parameter);
        }
    }

    public class TriggerActionCollection : Collection<TriggerAction>
    {
        private readonly TriggerBase owner;

        internal TriggerActionCollection(TriggerBase owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, TriggerAction item)
        {
            base.InsertItem(index, item);
            item.Trigger = owner;
        }
    }

    public abstract class TriggerAction : DependencyObject
    {
        internal TriggerBase Trigger { get; set; }

        public DependencyObject AssociatedObject => Trigger?.AssociatedObject;

        internal void CallInvoke(object parameter) => Invoke(parameter);

        protected abstract void Invoke(object parameter);
    }

    /// <summary>Runs its actions when the event <see cref="EventName"/> of the element is raised.</summary>
    public class EventTrigger : TriggerBase
    {
        private Delegate handler;
        private EventInfo hooked;

        /// <summary>
        /// The event is always the attached element's own; the library's trigger can also take
        /// SourceName or SourceObject.
        /// </summary>
        public string EventName { get; set; } = "Loaded";

        protected override void OnAttached()
        {
            var source = AssociatedObject;
            var info = source.GetType().GetEvent(EventName);
            if (info == null)
                throw new ArgumentException("The element has no event named " + EventName + ".");
            var method = typeof(EventTrigger).GetMethod(nameof(OnEvent), BindingFlags.NonPublic | BindingFlags.Instance);
            handler = Delegate.CreateDelegate(info.EventHandlerType, this, method);
            info.AddEventHandler(source, handler);
            hooked = info;
        }

        protected override void OnDetaching()
        {
            hooked?.RemoveEventHandler(AssociatedObject, handler);
            hooked = null;
        }

        private void OnEvent(object sender, EventArgs e) => InvokeActions(e);
    }

    /// <summary>Calls the method <see cref="MethodName"/> of <see cref="TargetObject"/> (by default the element's data context).</summary>
    public class CallMethodAction : TriggerAction
    {
        public static readonly DependencyProperty TargetObjectProperty =
            DependencyProperty.Register(nameof(TargetObject), typeof(object), typeof(CallMethodAction), new PropertyMetadata(null));

        public object TargetObject
        {
            get { return GetValue(TargetObjectProperty); }
            set { SetValue(TargetObjectProperty, value); }
        }

        public string MethodName { get; set; }

        protected override void Invoke(object parameter)
        {
            // With no TargetObject, this stub calls the element's DataContext; the library's
            // CallMethodAction calls the element itself.
            object target = TargetObject ?? (AssociatedObject as FrameworkElement)?.DataContext ?? AssociatedObject;
            if (target == null || string.IsNullOrEmpty(MethodName))
                return;
            var type = target.GetType();
            var twoArgs = type.GetMethod(MethodName, new[] { typeof(object), parameter?.GetType() ?? typeof(EventArgs) });
            if (twoArgs != null)
            {
                twoArgs.Invoke(target, new[] { (object)AssociatedObject, parameter });
                return;
            }
            var noArgs = type.GetMethod(MethodName, Type.EmptyTypes);
            if (noArgs == null)
                throw new ArgumentException(type.Name + " has no method " + MethodName + " to call.");
            noArgs.Invoke(target, null);
        }
    }
}
