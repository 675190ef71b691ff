/*
 * Edits a new VmRowAttribute built from the row's attributes and exposes it as ViewModel for the
 * caller to read. On OK, the breakdown and detail records it holds are replaced by their DeepCopy
 * results, and the chosen attribute category is written into them.
 */
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 行属性(選択行の属性区分・改ページ・消費税を変更)
    /// </summary>
    public partial class E010_140_RowAttribute : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>変更後の行属性</summary>
        public VmRowAttribute ViewModel { get; private set; }

        public E010_140_RowAttribute(E010_MitsumoriPanel _panel)
        {
            InitializeComponent();
        }

        public override void setWindowText()
        {
            this.zokuseiLabel.Content = Resource.Display.TXT_ZOKUSEI_KBN;
            this.kaiPage.Content = Resource.Display.TXT_KAI_PAGE;
            this.shohizei.Content = Resource.Display.TXT_SHOHIZEI;
            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;
        }

        /// <summary>
        /// 行属性の写しを編集するダイアログを表示する
        /// </summary>
        public bool? ShowDialog(VmRowAttribute attr)
        {
            // The controls bind to this new object rather than to attr, and the caller reads the
            // outcome from ViewModel.
            ViewModel = new VmRowAttribute(attr);
            DataContext = ViewModel;
            // A row that cannot be edited still opens the dialog, showing its values with the
            // inputs disabled.
            inputArea.IsEnabled = attr.CanEdit;
            // Calls the base parameterless ShowDialog, so the dialog is modal and the DialogResult
            // is returned.
            return ShowDialog();
        }

        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // 属性区分の変更は写した内訳・明細の基本に持たせて返す
            if (ViewModel.UchiwakeInf != null)
            {
                // The category is set on the copy that DeepCopy returns, not on the record object
                // ViewModel held before.
                ViewModel.UchiwakeInf = ViewModel.UchiwakeInf.DeepCopy();
                ViewModel.UchiwakeInf.UCHIWAKE_ZOKUSEI_KBN = ViewModel.ZokuseiKbn;
            }
            if (ViewModel.MeisaiInf != null)
            {
                ViewModel.MeisaiInf = ViewModel.MeisaiInf.DeepCopy();
                ViewModel.MeisaiInf.MEISAI_ZOKUSEI_KBN = ViewModel.ZokuseiKbn;
            }
            DialogResult = true;
        }
    }
}
