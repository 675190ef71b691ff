/*
 * Code-behind for a WPF user control that fills a label from display resources on load and reacts
 * to combo box selection changes. On a change it shows a save message and keeps the new value in
 * the combo box's Tag, so that selecting the same value again does not trigger another save.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E100_000_HyoshiSakuseiDoc.xaml の相互作用ロジック
    /// input文字の切替時に保存するを実装する
    /// b：起動時のselecttedvalueはタグ変更されない、
    /// c；文字一致場合は替えないままで
    /// </summary>
    public partial class E100_000_HyoshiSakuseiDoc : UserControl
    {
        public E100_000_HyoshiSakuseiDoc()
        {
            // Builds the XAML-defined elements, which must exist before the Loaded handler assigns
            // kaisoLabel_1.
            InitializeComponent();
        }

        /// <summary>
        /// 読込イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // リソースの参照
            kaisoLabel_1.Content = Resource.Display.TXT_KAISO_KINGAKU;
        }
        #region イベント

        /// <summary>
        /// 参照コンボボックスと同じ値を選択したら元に戻し、値が切り替わったら保存する
        /// </summary>
        private void selectType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // If the sender is not a KComboBox this is null, and the later member access throws.
            SYMETEC_CLIENT_CUSTOM.KComboBox ActiveCB = sender as SYMETEC_CLIENT_CUSTOM.KComboBox;
            SYMETEC_CLIENT_CUSTOM.KComboBox ReferenceCB = null;

            if (ReferenceCB != null && ActiveCB.SelectedValue == ReferenceCB.SelectedValue)
            {
                ComboBoxItem removedItem = e.RemovedItems[0] as ComboBoxItem;
                ActiveCB.SelectedValue = removedItem;
                ActiveCB.Tag = removedItem;
                return;
            }

            // Tag holds the last saved value, and a null Tag skips saving. The == here is an
            // object reference comparison, and AddedItems must hold at least one item.
            if (ActiveCB.Tag == null || e.AddedItems[0] == ActiveCB.Tag)
            {
                return;
            }

            MessageBox.Show("保存!!");
            // Records the saved value so that a repeat selection of it returns early.
            ActiveCB.Tag = ActiveCB.SelectedValue;
        }
        #endregion

        public delegate void t();
    }
}
