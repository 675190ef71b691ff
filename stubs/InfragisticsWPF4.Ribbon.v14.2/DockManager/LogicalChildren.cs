// Stand-in for the Infragistics dock manager and ribbon: keeps the elements of a collection as logical
// children of their owner, so that a pane's Parent is the split pane or host that holds it (and a ribbon
// tab's or group's Parent the ribbon or tab); the owner shows them through a visual-only panel (PaneLayout).
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;

namespace Infragistics.Windows.DockManager
{
    internal sealed class LogicalChildren<T> where T : FrameworkElement
    {
        private readonly List<object> children = new List<object>();

        public ObservableCollection<T> Collection { get; } = new ObservableCollection<T>();

        public LogicalChildren(System.Action<object> add, System.Action<object> remove)
        {
            Collection.CollectionChanged += (s, e) =>
            {
                if (e.Action == NotifyCollectionChangedAction.Reset)
                {
                    foreach (object old in children) remove(old);
                    children.Clear();
                    foreach (object item in Collection) { add(item); children.Add(item); }
                    return;
                }
                if (e.OldItems != null)
                    foreach (object old in e.OldItems) { remove(old); children.Remove(old); }
                if (e.NewItems != null)
                    foreach (object item in e.NewItems) { add(item); children.Add(item); }
            };
        }

        public IEnumerator GetEnumerator() => children.GetEnumerator();
    }
}
