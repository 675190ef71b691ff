// Stand-in for the Infragistics ribbon tools: plain WPF buttons, toggle buttons, radio buttons,
// labels and separators with the caption and id the client sets.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Infragistics.Windows.Ribbon
{
    public class ButtonTool : Button
    {
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(string), typeof(ButtonTool));
        public static readonly DependencyProperty IdProperty =
            DependencyProperty.Register("Id", typeof(string), typeof(ButtonTool));

        public string Caption { get => (string)GetValue(CaptionProperty); set => SetValue(CaptionProperty, value); }
        public string Id { get => (string)GetValue(IdProperty); set => SetValue(IdProperty, value); }
        public string KeyTip { get; set; }
        public ImageSource LargeImage { get; set; }
        public ImageSource SmallImage { get; set; }
    }

    public class ToggleButtonTool : ToggleButton
    {
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(string), typeof(ToggleButtonTool));
        public static readonly DependencyProperty IdProperty =
            DependencyProperty.Register("Id", typeof(string), typeof(ToggleButtonTool));

        public string Caption { get => (string)GetValue(CaptionProperty); set => SetValue(CaptionProperty, value); }
        public string Id { get => (string)GetValue(IdProperty); set => SetValue(IdProperty, value); }
    }

    public class RadioButtonTool : RadioButton
    {
    }

    public class LabelTool : Label
    {
    }

    public class SeparatorTool : Separator
    {
    }

    public class QatPlaceholderTool : FrameworkElement
    {
        public string TargetId { get; set; }
    }

    public class LargeToolCaptionPresenter : FrameworkElement
    {
        public string Text { get; set; }
    }
}
