using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 汎用選択画面（セル上に一覧を表示し、選択した行を返す）
    /// </summary>
    /// <remarks>
    /// The list is built in code: this window has no XAML layout. The callers
    /// read the chosen row itself from SelectedValue and cast it to the list's item type.
    /// </remarks>
    public class E010_020_SelectHanyo : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        private readonly ListBox list = new ListBox();

        private readonly string displayMemberPath;

        /// <summary>
        /// 表示位置（対象セルの左上のスクリーン座標）
        /// </summary>
        public Point? TargetPoint { get; set; }

        /// <summary>
        /// 表示幅（対象セルの幅）
        /// </summary>
        public double? TargetWidth { get; set; }

        /// <summary>
        /// 選択した行
        /// </summary>
        public object SelectedValue { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="itemsSource">選択肢</param>
        /// <param name="displayMemberPath">表示するプロパティ名</param>
        /// <param name="selectedValuePath">値のプロパティ名</param>
        public E010_020_SelectHanyo(IEnumerable itemsSource, string displayMemberPath, string selectedValuePath)
            : base(true)
        {
            this.displayMemberPath = displayMemberPath;
            this.WindowStyle = WindowStyle.ToolWindow;
            this.ResizeMode = ResizeMode.NoResize;
            this.SizeToContent = SizeToContent.Height;
            this.MaxHeight = 400;
            this.MinWidth = 120;

            list.ItemsSource = itemsSource;
            list.DisplayMemberPath = displayMemberPath;
            list.SelectedValuePath = selectedValuePath;
            list.MouseDoubleClick += (sender, e) => decide();
            list.PreviewKeyDown += list_PreviewKeyDown;
            this.Content = list;

            this.Loaded += (sender, e) =>
            {
                setPoint();
                list.Focus();
            };
        }

        /// <summary>
        /// コンストラクタ（現在値を選択した状態で開く）
        /// </summary>
        /// <param name="itemsSource">選択肢</param>
        /// <param name="displayMemberPath">表示するプロパティ名</param>
        /// <param name="selectedValuePath">値のプロパティ名</param>
        /// <param name="referItem">現在値と比べるプロパティ名（空なら表示するプロパティ）</param>
        /// <param name="value">現在値（null なら選択しない）</param>
        public E010_020_SelectHanyo(IEnumerable itemsSource, string displayMemberPath, string selectedValuePath, string referItem, object value)
            : this(itemsSource, displayMemberPath, selectedValuePath)
        {
            string name = string.IsNullOrEmpty(referItem) ? displayMemberPath : referItem;
            if (!string.IsNullOrEmpty(name) && value != null && itemsSource != null)
            {
                list.SelectedItem = itemsSource.Cast<object>().FirstOrDefault(item =>
                    item?.GetType().GetProperty(name)?.GetValue(item)?.ToString() == value.ToString());
            }
        }

        /// <summary>
        /// 現在値を選択した状態で表示する
        /// </summary>
        /// <param name="referItem">現在値と比べるプロパティ名（空なら表示するプロパティ）</param>
        /// <param name="value">現在値</param>
        public bool? ShowDialog(string referItem, object value)
        {
            string name = string.IsNullOrEmpty(referItem) ? displayMemberPath : referItem;
            string current = value?.ToString();
            if (!string.IsNullOrEmpty(name) && current != null && list.ItemsSource != null)
            {
                // The first row whose property reads as the current value is selected, so Enter
                // keeps the value the cell already has.
                list.SelectedItem = list.ItemsSource.Cast<object>().FirstOrDefault(item =>
                    item?.GetType().GetProperty(name)?.GetValue(item)?.ToString() == current);
                if (list.SelectedItem != null)
                {
                    list.ScrollIntoView(list.SelectedItem);
                }
            }

            return this.ShowDialog();
        }

        private void list_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Enter:
                    e.Handled = true;
                    decide();
                    break;
                case Key.Escape:
                    e.Handled = true;
                    this.DialogResult = false;
                    break;
            }
        }

        /// <summary>
        /// 選択した行を返して閉じる（未選択なら何もしない）
        /// </summary>
        private void decide()
        {
            if (list.SelectedItem == null)
            {
                return;
            }

            this.SelectedValue = list.SelectedItem;
            this.DialogResult = true;
        }

        /// <summary>
        /// 対象セルの位置に合わせて表示する
        /// </summary>
        private void setPoint()
        {
            // Without a target the window stays centred on its owner.
            if (TargetPoint == null)
            {
                return;
            }

            if (TargetWidth != null && TargetWidth.Value > this.MinWidth)
            {
                this.Width = TargetWidth.Value;
            }

            double height = SystemParameters.WorkArea.Height;
            double top = TargetPoint.Value.Y;
            // Kept on the screen: a list that would run past the bottom opens higher up.
            if (top + this.ActualHeight > height)
            {
                top = height - this.ActualHeight;
            }

            this.Left = TargetPoint.Value.X;
            this.Top = top;
        }
    }
}
