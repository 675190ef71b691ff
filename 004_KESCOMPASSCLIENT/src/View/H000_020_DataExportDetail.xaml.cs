/*
 * Confirmation dialog for data export options. The constructor stores the result of
 * CommonUtility.DeepCopy on the passed VmExportInfo in DataExportInf, and then builds the XAML
 * controls. setWindowText fills every group header and option caption from Resource.Display. When
 * the window is loaded, setGuiCondition points the option controls' DataContext at DataExportInf.
 * OK closes the dialog with DialogResult true and Cancel closes it with false, so the caller can
 * read DataExportInf once ShowDialog returns.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H000_020_DataExportDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class H000_020_DataExportDetail : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region プロパティ
        /// <summary>
        /// データ出力確認情報
        /// </summary>
        public VmExportInfo DataExportInf { get; set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public H000_020_DataExportDetail(VmExportInfo dataExportInf)
        {
            DataExportInf = new VmExportInfo();
            // The window keeps what DeepCopy returns, not the argument itself, and this is the
            // object that the option controls are later bound to.
            DataExportInf = CommonUtility.DeepCopy(dataExportInf);
            // This must run after DataExportInf is set; the named fields used in setWindowText and
            // setGuiCondition, such as totalRow1 and ok, are created here.
            this.InitializeComponent();
        }
        #endregion

        #region ウィンドウのテキスト
        /// <summary>
        ///  ウィンドウのテキスト
        /// </summary>
        public override void setWindowText()
        {
            // Each setting group gets a header and captions for its choices; the total, comment,
            // subtotal and detail groups each have an action and a no-action option.
            this.Title = Resource.Display.WIN_H000_020;
            this.totalTitle.Header = Resource.Display.TXT_ITEM_DETAILS_NOT;
            this.totalRowTitle.Header = Resource.Display.TXT_OFFER_ITEM_TOTALROW;
            this.totalRow1.Content = Resource.Display.TXT_ACTION;
            this.totalRow2.Content = Resource.Display.TXT_NOT_ACTION;
            this.totalCommentTitle.Header = Resource.Display.TXT_OFFER_ITEM_COMMENTROW;
            this.totalComment1.Content = Resource.Display.TXT_ACTION;
            this.totalComment2.Content = Resource.Display.TXT_NOT_ACTION;

            this.detailRow1Title.Header = Resource.Display.TXT_OFFER_DETAILS_TOTALROW;
            this.detailRow11.Content = Resource.Display.TXT_ACTION;
            this.detailRow12.Content = Resource.Display.TXT_NOT_ACTION;
            this.detailRow2Title.Header = Resource.Display.TXT_OFFER_DETAILS_SUBTOTAL;
            this.detailRow21.Content = Resource.Display.TXT_ACTION;
            this.detailRow22.Content = Resource.Display.TXT_NOT_ACTION;
            this.detailCommentTitle.Header = Resource.Display.TXT_OFFER_DETAILS_COMMENTROW;
            this.detailComment1.Content = Resource.Display.TXT_ACTION;
            this.detailComment2.Content = Resource.Display.TXT_NOT_ACTION;

            // The name volume, summary and remark groups also take captions for their over-limit,
            // space-filling, new-row or line-break, and count-limit choices.
            this.nameVolumeTitle.Header = Resource.Display.TXT_NAME_VOLUME;
            this.nameVolume.Content = Resource.Display.TXT_NUMBER_OVER_IF;
            this.nameVolumeSpace.Content = Resource.Display.TXT_SPACE_BURIED;
            this.nameVolumeNew.Content = Resource.Display.TXT_UPPER_ROW_SHOW;
            this.nameVolumeMax.Content = Resource.Display.TXT_NUM_RESTRICTION;
            this.summaryTitle.Header = Resource.Display.TXT_NUMBER_SUMMARY;
            this.summary.Content = Resource.Display.TXT_STRING_OVER_IF;
            this.summarySpace.Content = Resource.Display.TXT_SPACE_BURIED;
            this.summaryNew.Content = Resource.Display.TXT_ENTER;
            this.summaryMax.Content = Resource.Display.TXT_NUM_RESTRICTION;
            this.remarkTitle.Header = Resource.Display.TXT_REMARKS_CHAR_COUNT;
            this.remark.Content = Resource.Display.TXT_STRING_OVER_IF;
            this.remarkSpace.Content = Resource.Display.TXT_SPACE_BURIED;
            this.remarkNew.Content = Resource.Display.TXT_ENTER;
            this.remarkMax.Content = Resource.Display.TXT_NUM_RESTRICTION;

            // The button captions also come from resources, so all text shown on this window is
            // set in this method.
            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;
        }
        #endregion

        #region イベント(Window)

        /// <summary>
        /// Loadedイベント
        /// </summary>
        private async void H000_020_Loaded(object sender, RoutedEventArgs e)
        {
            // 画面項目の設定
            this.setGuiCondition();
        }
        #endregion

        #region イベント(Ok_Click)
        /// <summary>
        /// okイベント
        /// </summary>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // In WPF, setting DialogResult is valid only on a window opened with ShowDialog, and
            // the value becomes that call's return value; here true means the user confirmed.
            this.DialogResult = true;
            this.Close();
        }
        #endregion

        #region イベント(Cancel_Click)
        /// <summary>
        /// cancelイベント
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // false makes ShowDialog return false, and the caller can treat this as a cancelled
            // export.
            this.DialogResult = false;
            this.Close();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 画面項目の設定
        /// </summary>
        private void setGuiCondition()
        {
            // 合計行
            this.totalRow1.DataContext = DataExportInf;
            // Both options of a pair share the one DataExportInf instance, so choosing either one
            // works on the same object.
            this.totalRow2.DataContext = DataExportInf;

            // 合計行のコメント
            this.totalComment1.DataContext = DataExportInf;
            this.totalComment2.DataContext = DataExportInf;

            // 見積明細の合計行
            this.detailRow11.DataContext = DataExportInf;
            this.detailRow12.DataContext = DataExportInf;

            // 見積明細の小計行
            this.detailRow21.DataContext = DataExportInf;
            this.detailRow22.DataContext = DataExportInf;

            // 見積明細のコメント行
            this.detailComment1.DataContext = DataExportInf;
            this.detailComment2.DataContext = DataExportInf;

            // 頻出名称ボリューム
            this.nameVolumeSpace.DataContext = DataExportInf;
            this.nameVolumeNew.DataContext = DataExportInf;
            // Only the space, new-row and limit options of the name volume group are bound here.
            this.nameVolumeMax.DataContext = DataExportInf;

            // 数値サマリ
            this.summarySpace.DataContext = DataExportInf;
            this.summaryNew.DataContext = DataExportInf;
            // The summary group follows the same rule as the name volume group: its space, new-row
            // and limit options bind to DataExportInf.
            this.summaryMax.DataContext = DataExportInf;

            // 備考
            this.remarkSpace.DataContext = DataExportInf;
            this.remarkNew.DataContext = DataExportInf;
            // Binding runs from the Loaded handler, after InitializeComponent has created these
            // controls.
            this.remarkMax.DataContext = DataExportInf;
        }
        #endregion
    }
}
