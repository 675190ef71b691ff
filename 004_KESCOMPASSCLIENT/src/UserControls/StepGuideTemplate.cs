/*
 * WPF content control holding a step number (int, default 0) and a free-form State object (default
 * null) as dependency properties, so XAML styles, templates and bindings can set and read them.
 */
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.UserControls
{
    /// <summary>
    /// 総括表作成のステップガイド（ステップ番号と名称、選択中かどうか）．
    /// </summary>
    public class StepGuideTemplate : ContentControl
    {
        /// <summary>ステップ番号</summary>
        public static readonly DependencyProperty StepNumberProperty =
            DependencyProperty.Register(nameof(StepNumber), typeof(int), typeof(StepGuideTemplate), new PropertyMetadata(0));

        /// <summary>ステップの状態（画面の選択中ステップ）</summary>
        public static readonly DependencyProperty StateProperty =
            DependencyProperty.Register(nameof(State), typeof(object), typeof(StepGuideTemplate), new PropertyMetadata(null));

        /// <summary>ステップ番号</summary>
        public int StepNumber
        {
            // The unboxing cast holds because the property is registered as int with an int
            // default, so GetValue never returns null here.
            get { return (int)this.GetValue(StepNumberProperty); }
            set { this.SetValue(StepNumberProperty, value); }
        }

        /// <summary>ステップの状態（画面の選択中ステップ）</summary>
        public object State
        {
            // XAML bindings and styles call SetValue directly, so logic added to these wrappers
            // would not run for them.
            get { return this.GetValue(StateProperty); }
            set { this.SetValue(StateProperty, value); }
        }
    }
}
