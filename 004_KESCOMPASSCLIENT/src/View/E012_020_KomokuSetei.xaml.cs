/*
 * Lets the user choose which columns of the estimate panel's spread are visible. Show(kbn) builds
 * one checkbox per headed column from its current visibility, OK writes every checkbox back to its
 * column, and Cancel closes the window without changing anything.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 項目設定(見積スプレッドの列の表示/非表示)
    /// </summary>
    public partial class E012_020_KomokuSetei : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>対象の見積パネル</summary>
        private E010_MitsumoriPanel panel;

        public E012_020_KomokuSetei(E010_MitsumoriPanel _panel)
        {
            InitializeComponent();
            this.panel = _panel;
            // 閉じたら次回は作り直す
            Closed += (sender, e) => panel.WinKomokuSetei = null;
        }

        public override void setWindowText()
        {
            this.Title = Resource.Display.TXT_KOMOKU;
            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;
        }

        /// <summary>
        /// 見積スプレッドの見出しのある列を今の表示状態で並べて表示する
        /// </summary>
        /// <param name="kbn">呼び出し元のメニュー区分</param>
        public void Show(int kbn)
        {
            columnList.Children.Clear();
            // Columns whose header is null get no checkbox, so their visibility is never changed
            // here.
            foreach (Column column in panel.Spread.Columns.Where(c => c.Header != null))
            {
                // The list is rebuilt on every call, so reopening always reflects the current
                // state; Tag keeps the column so ok_Click can write back without searching the
                // spread again.
                columnList.Children.Add(new CheckBox() { Content = column.Header, IsChecked = column.IsVisible, Tag = column });
            }
            Show();
            Activate();
        }

        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // Only IsChecked == true shows a column, so an unchecked or indeterminate box hides
            // it.
            foreach (CheckBox check in columnList.Children)
            {
                ((Column)check.Tag).IsVisible = check.IsChecked == true;
            }
            Close();
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
