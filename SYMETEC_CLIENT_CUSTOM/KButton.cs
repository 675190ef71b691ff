/*
 * Button subclass with a ButtonType dependency property that defaults to Basic, so XAML, styles
 * and bindings can set it and triggers can react to it.
 */
using System.Windows;
using System.Windows.Controls;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// ボタンの種類
    /// </summary>
    public enum KButtonType
    {
        /// <summary>基本</summary>
        Basic,
    }

    /// <summary>
    /// KButton Button継承
    /// </summary>
    public class KButton : Button
    {
        /// <summary>
        /// ボタンの種類
        /// </summary>
        public static readonly DependencyProperty ButtonTypeProperty =
            DependencyProperty.Register("ButtonType", typeof(KButtonType), typeof(KButton),
                new FrameworkPropertyMetadata(KButtonType.Basic));

        /// <summary>
        /// ボタンの種類
        /// </summary>
        public KButtonType ButtonType
        {
            // Keep this wrapper free of logic: XAML, styles and bindings call GetValue and
            // SetValue directly and skip the CLR accessors.
            get { return (KButtonType)this.GetValue(ButtonTypeProperty); }
            set { this.SetValue(ButtonTypeProperty, value); }
        }
    }
}
