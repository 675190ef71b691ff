using System.Linq;
using System.Windows.Controls;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// KComboBox ComboBox継承
    /// </summary>
    public class KComboBox : ComboBox
    {
        /// <summary>
        /// 選択取消中フラグ
        /// </summary>
        private bool isSelectedCanceling;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KComboBox()
        {
            this.UcomboDic = new KComboBoxDic(this);
        }

        /// <summary>
        /// 項目の一覧と値・表示のメンバ名
        /// </summary>
        public KComboBoxDic UcomboDic { get; }

        /// <summary>
        /// 汎用名称の項目を選択する(該当する項目がなければ選択は変えない)
        /// </summary>
        /// <param name="categoryNo">カテゴリNo</param>
        /// <param name="hanyoMeishoKbn">汎用名称区分</param>
        public void Select_Item(int categoryNo, int hanyoMeishoKbn)
        {
            UdtHanyoNameRet item = this.Items.OfType<UdtHanyoNameRet>()
                .FirstOrDefault(i => i.CATEGORY_NO == categoryNo && i.HANYO_MEISHO_KBN == hanyoMeishoKbn);
            if (item != null)
            {
                this.SelectedItem = item;
            }
        }

        /// <summary>
        /// 選択を指定の項目に戻す．
        /// 戻す間のSelectionChangedはハンドラへ通知しない．
        /// </summary>
        /// <param name="item">戻す項目(nullで未選択)</param>
        public void SelectedCancelItem(object item)
        {
            // Callers undo a change from inside their own SelectionChanged handler; the revert
            // must not run that handler (and its confirmation dialog) a second time.
            this.isSelectedCanceling = true;
            try
            {
                this.SelectedItem = item;
            }
            finally
            {
                this.isSelectedCanceling = false;
            }
        }

        /// <summary>
        /// 選択変更時
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            // The base still runs so the selection box shows the restored item; marking the
            // event handled keeps it from the window's handlers.
            if (this.isSelectedCanceling) { e.Handled = true; }
            base.OnSelectionChanged(e);
        }
    }
}
