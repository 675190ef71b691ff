// Stand-in for the Infragistics dock manager and ribbon layout: panels whose children are visual only (the
// element that holds them in its collection stays their logical parent), and the step that keeps such a panel's
// children in the order of that collection.
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Infragistics.Windows.DockManager
{
    /// <summary>A dock panel whose children keep the logical parent they have.</summary>
    internal sealed class PaneDock : DockPanel
    {
        protected override UIElementCollection CreateUIElementCollection(FrameworkElement logicalParent) =>
            base.CreateUIElementCollection(null);
    }

    /// <summary>A grid of equal cells whose children keep the logical parent they have.</summary>
    internal sealed class PaneGrid : UniformGrid
    {
        protected override UIElementCollection CreateUIElementCollection(FrameworkElement logicalParent) =>
            base.CreateUIElementCollection(null);
    }

    internal static class PaneLayout
    {
        /// <summary>
        /// Makes the panel's children the given elements, in that order, each docked at dock (when the panel is a
        /// dock panel). An element still shown by another such panel is taken out of it first.
        /// </summary>
        internal static void Show(Panel panel, IEnumerable<object> items, Dock? dock = null)
        {
            List<UIElement> wanted = items.OfType<UIElement>().ToList();
            foreach (UIElement old in panel.Children.Cast<UIElement>().Where(c => !wanted.Contains(c)).ToList())
                panel.Children.Remove(old);
            for (int i = 0; i < wanted.Count; i++)
            {
                UIElement element = wanted[i];
                if (dock.HasValue) DockPanel.SetDock(element, dock.Value);
                if (i < panel.Children.Count && panel.Children[i] == element) continue;
                if (VisualTreeHelper.GetParent(element) is Panel other && (other is PaneDock || other is PaneGrid))
                    other.Children.Remove(element);
                panel.Children.Insert(i, element);
            }
        }
    }
}
