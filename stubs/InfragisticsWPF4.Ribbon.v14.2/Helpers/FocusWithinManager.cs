// Stand-in for Infragistics.Windows.Helpers.FocusWithinManager: tells a registered element type
// each time keyboard focus enters or leaves one of its instances.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace Infragistics.Windows.Helpers
{
    public static class FocusWithinManager
    {
        private static readonly DependencyProperty IsFocusWithinProperty =
            DependencyProperty.RegisterAttached("IsFocusWithin", typeof(bool), typeof(FocusWithinManager),
                new PropertyMetadata(false));

        private static readonly Dictionary<Type, PropertyChangedCallback> callbacks = new Dictionary<Type, PropertyChangedCallback>();

        /// <summary>Calls back on every change of IsFocusWithin of an element of the type.</summary>
        public static void RegisterType(Type type, PropertyChangedCallback callback)
        {
            callbacks[type] = callback;
            EventManager.RegisterClassHandler(type, Keyboard.GotKeyboardFocusEvent, new KeyboardFocusChangedEventHandler(OnFocusChanged), true);
            EventManager.RegisterClassHandler(type, Keyboard.LostKeyboardFocusEvent, new KeyboardFocusChangedEventHandler(OnFocusChanged), true);
        }

        private static void OnFocusChanged(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (!(sender is UIElement element)) return;
            bool oldValue = (bool)element.GetValue(IsFocusWithinProperty);
            bool newValue = element.IsKeyboardFocusWithin;
            if (oldValue == newValue) return;
            element.SetValue(IsFocusWithinProperty, newValue);
            for (Type t = element.GetType(); t != null; t = t.BaseType)
            {
                if (callbacks.TryGetValue(t, out PropertyChangedCallback callback))
                {
                    callback(element, new DependencyPropertyChangedEventArgs(IsFocusWithinProperty, oldValue, newValue));
                    return;
                }
            }
        }
    }
}
