// Stand-in for the Infragistics ribbon tools: plain WPF buttons, toggle buttons, radio buttons,
// labels, separators and caption presenters (a text block) with the caption and id the client sets. A button, toggle button or radio button tool shows its
// caption (unless the program gives it other content) and takes no keyboard focus; a quick access placeholder is a button showing the
// caption of the ribbon's tool with its TargetId (its Id, or its name when it has no Id), also when it changes, and clicks that tool.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

namespace Infragistics.Windows.Ribbon
{
    public class ButtonTool : Button
    {
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(string), typeof(ButtonTool));
        public static readonly DependencyProperty IdProperty =
            DependencyProperty.Register("Id", typeof(string), typeof(ButtonTool));

        public ButtonTool()
        {
            SetBinding(ContentProperty, new Binding("Caption") { RelativeSource = RelativeSource.Self });
            // A click on a tool leaves the keyboard focus where it is (in the grid being worked on).
            Focusable = false;
        }

        public string Caption { get => (string)GetValue(CaptionProperty); set => SetValue(CaptionProperty, value); }
        public string Id { get => (string)GetValue(IdProperty); set => SetValue(IdProperty, value); }
        public string KeyTip { get; set; }

        /// <summary>Clicks the tool as the mouse does: Click, then its command.</summary>
        internal void PerformClick() => OnClick();
        public ImageSource LargeImage { get; set; }
        public ImageSource SmallImage { get; set; }
    }

    public class ToggleButtonTool : ToggleButton
    {
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(string), typeof(ToggleButtonTool));
        public static readonly DependencyProperty IdProperty =
            DependencyProperty.Register("Id", typeof(string), typeof(ToggleButtonTool));

        public ToggleButtonTool()
        {
            SetBinding(ContentProperty, new Binding("Caption") { RelativeSource = RelativeSource.Self });
            // A click on a tool leaves the keyboard focus where it is (in the grid being worked on).
            Focusable = false;
        }

        public string Caption { get => (string)GetValue(CaptionProperty); set => SetValue(CaptionProperty, value); }
        public string Id { get => (string)GetValue(IdProperty); set => SetValue(IdProperty, value); }

        /// <summary>Clicks the tool as the mouse does: toggles it, then Click and its command.</summary>
        internal void PerformClick() => OnClick();
    }

    /// <summary>Shows its Caption.</summary>
    public class RadioButtonTool : RadioButton
    {
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(string), typeof(RadioButtonTool));

        public RadioButtonTool()
        {
            SetBinding(ContentProperty, new Binding("Caption") { RelativeSource = RelativeSource.Self });
            // A click on a tool leaves the keyboard focus where it is (in the grid being worked on).
            Focusable = false;
        }

        public string Caption { get => (string)GetValue(CaptionProperty); set => SetValue(CaptionProperty, value); }
    }

    /// <summary>Shows its Caption.</summary>
    public class LabelTool : Label
    {
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(string), typeof(LabelTool));

        public LabelTool()
        {
            SetBinding(ContentProperty, new Binding("Caption") { RelativeSource = RelativeSource.Self });
        }

        public string Caption { get => (string)GetValue(CaptionProperty); set => SetValue(CaptionProperty, value); }
    }

    public class SeparatorTool : Separator
    {
    }

    public class QatPlaceholderTool : Button
    {
        public QatPlaceholderTool()
        {
            Focusable = false;
            // Shows the tool's caption as it is now and after (a window sets its captions as it loads).
            Loaded += (s, e) =>
            {
                if (Content == null && Target() is FrameworkElement tool)
                    SetBinding(ContentProperty, new Binding("Caption") { Source = tool });
            };
        }

        public string TargetId { get; set; }

        protected override void OnClick()
        {
            base.OnClick();
            if (Target() is ButtonTool button) button.PerformClick();
            else if (Target() is ToggleButtonTool toggle) toggle.PerformClick();
        }

        /// <summary>The tool of the ribbon holding this placeholder whose Id (or, without one, name) is TargetId.</summary>
        private FrameworkElement Target()
        {
            DependencyObject ribbon = this;
            while (ribbon != null && !(ribbon is XamRibbon)) ribbon = LogicalTreeHelper.GetParent(ribbon);
            if (ribbon == null || string.IsNullOrEmpty(TargetId)) return null;
            var pending = new Stack<object>(new object[] { ribbon });
            while (pending.Count > 0)
            {
                object node = pending.Pop();
                if ((node is ButtonTool || node is ToggleButtonTool) && ((node as ButtonTool)?.Id ?? (node as ToggleButtonTool)?.Id
                    ?? ((FrameworkElement)node).Name) == TargetId)
                    return (FrameworkElement)node;
                if (node is DependencyObject d)
                    foreach (object child in LogicalTreeHelper.GetChildren(d)) pending.Push(child);
            }
            return null;
        }
    }

    /// <summary>Shows its Text.</summary>
    public class LargeToolCaptionPresenter : TextBlock
    {
    }
}
