/*
 * Turns WPF focus-within changes into two routed events on a decorator. The static constructor
 * registers both events and hooks the type into FocusWithinManager. Its callback raises
 * GotLogicalFocus when IsFocusWithin becomes true and LostLogicalFocus otherwise, each through an
 * overridable On method that does the actual raising.
 */
using Infragistics.Windows.Helpers;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.Utility
{
    /// <summary>
    /// フォーカスコンテナを表すクラスです。
    /// </summary>
    /// <remarks>
    /// コントロールの LostFocus と LostLogicalFocus の違いは、LostFocus は単一のコントロールが IsFocused
    /// プロパティの変更をもたらした場合に発生し、LostLogicalFocus は IsFocusWithin プロパティの変更を
    /// もたらすあらゆるフォーカス変更について発生します。LostLogicalFocus では、変更によって IsFocusWithin
    /// プロパティの値が true のままになるか、false になるかは影響ありません。
    /// </remarks>
    public class FocusContainer : Decorator
    {
        public static readonly RoutedEvent GotLogicalFocusEvent;
        public static readonly RoutedEvent LostLogicalFocusEvent;

        static FocusContainer()
        {
           
            // Direct routing means only handlers attached to this container run; the event neither
            // bubbles up to ancestors nor tunnels down to children.
            GotLogicalFocusEvent = EventManager.RegisterRoutedEvent("GotLogicalFocus", 
                RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(FocusContainer));

            LostLogicalFocusEvent = EventManager.RegisterRoutedEvent("LostLogicalFocus", 
                RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(FocusContainer));

            // Registering the type is what makes OnIsFocusWithinChanged fire; without this call
            // neither event would ever be raised.
            FocusWithinManager.RegisterType(typeof(FocusContainer), OnIsFocusWithinChanged);
        }

        private static void OnIsFocusWithinChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FocusContainer focusContainer = d as FocusContainer;
            // Comparing through true.Equals handles the boxed value; false, or any value that is
            // not true, goes to the lost branch.
            if (true.Equals(e.NewValue))
            {
                focusContainer.RaiseGotLogicalFocus();
            }
            else
            {
                focusContainer.RaiseLostLogicalFocus();
            }
        }

        public event RoutedEventHandler GotLogicalFocus
        {
            add { AddHandler(GotLogicalFocusEvent, value); }
            remove { RemoveHandler(GotLogicalFocusEvent, value); }
        }

        private void RaiseGotLogicalFocus()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(GotLogicalFocusEvent);
            this.OnGotLogicalFocus(newEventArgs);
        }

        /// <summary>
        /// Subclasses can override this to react first; an override that does not call base never
        /// raises the event.
        /// </summary>
        protected virtual void OnGotLogicalFocus(RoutedEventArgs e)
        {
            RaiseEvent(e);
        }

        public event RoutedEventHandler LostLogicalFocus
        {
            add { AddHandler(LostLogicalFocusEvent, value); }
            remove { RemoveHandler(LostLogicalFocusEvent, value); }
        }

        private void RaiseLostLogicalFocus()
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(LostLogicalFocusEvent);
            this.OnLostLogicalFocus(newEventArgs);
        }

        /// <summary>
        /// The same rule applies here: an override that skips base suppresses LostLogicalFocus for
        /// every handler.
        /// </summary>
        protected virtual void OnLostLogicalFocus(RoutedEventArgs e)
        {
            RaiseEvent(e);
        }
    }
}
