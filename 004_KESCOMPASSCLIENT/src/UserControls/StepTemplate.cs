/*
 * WPF user control holding two int dependency properties, Type and StepOrderNumber, both
 * defaulting to 0 and settable from XAML styles or bindings.
 */
using System.Windows;

namespace K_ESCOMPASS_CLIENT.UserControls
{
    /// <summary>
    /// 総括表作成のステップ表示（1つのステップの枠）．Type はステップの種類、StepOrderNumber は並び順．
    /// </summary>
    public class StepTemplate : System.Windows.Controls.UserControl
    {
        /// <summary>ステップの種類</summary>
        public static readonly DependencyProperty TypeProperty =
            DependencyProperty.Register(nameof(Type), typeof(int), typeof(StepTemplate), new PropertyMetadata(0));

        /// <summary>ステップの並び順</summary>
        public static readonly DependencyProperty StepOrderNumberProperty =
            DependencyProperty.Register(nameof(StepOrderNumber), typeof(int), typeof(StepTemplate), new PropertyMetadata(0));

        /// <summary>ステップの種類</summary>
        public int Type
        {
            // No validation or coerce callback is registered, so any int, negatives included, is
            // stored as given.
            get { return (int)this.GetValue(TypeProperty); }
            set { this.SetValue(TypeProperty, value); }
        }

        /// <summary>ステップの並び順</summary>
        public int StepOrderNumber
        {
            // The unboxing cast holds because the property is registered as int with default 0.
            get { return (int)this.GetValue(StepOrderNumberProperty); }
            set { this.SetValue(StepOrderNumberProperty, value); }
        }
    }
}
