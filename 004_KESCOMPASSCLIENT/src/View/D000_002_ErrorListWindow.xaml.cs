/*
 * Shows the import errors in a grid and lets the user either go ahead with the import or cancel
 * it, reporting the choice through DialogResult. The constructor stores the error list and the
 * import result. setWindowText sets the captions and picks the prompt from the result. Loaded
 * binds the list and disables OK on ERR_DATA_FORMAT, so a format error can only be cancelled. When
 * isExcelReuptake is true, the window is widened and three extra columns are shown.
 */
using static K_ESCOMPASS_CLIENT.Model.D000_FileImportCommon;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// ファイル取込エラー確認画面
    /// </summary>
    public partial class D000_002_ErrorListWindow : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region プロパティ
        /// <summary>
        /// エラー情報リスト
        /// </summary>
        private IEnumerable<VmImportErrorList> boundErrorList
        {
            get; set;
        }

        /// <summary>
        /// インポート時の取込結果
        /// </summary>
        private IMPORT_RESULT importResult
        {
            get; set;
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorList"></param>
        public D000_002_ErrorListWindow(IEnumerable<VmImportErrorList> errorList, IMPORT_RESULT result, bool isExcelReuptake)
        {
            InitializeComponent();
            // The list is only stored here and becomes the grid's ItemsSource in Loaded.
            this.boundErrorList = errorList;
            this.importResult = result;
            // Only the Excel reuptake case widens the window to 1500 and shows the three extra
            // columns. Otherwise the columns keep whatever the XAML defines.
            if (isExcelReuptake)
            {
                this.Width = 1500;
                this.rowNum.Width = 100;
                this.itemName.Width = 200;
                this.message.Width = 500;
                this.teiKakeCd.Width = 50;
                this.teiKakeCd.IsVisible = true;
                this.meisaiNm.Width = 300;
                this.meisaiNm.IsVisible = true;
                this.kikakNm.Width = 300;
                this.kikakNm.IsVisible = true;
            }
        }

        /// <summary>
        /// 表示文字列設定処理
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Display.WIN_D000_002;
            this.rowNum.Header = Display.TXT_ROW_NUM;
            this.itemName.Header = Display.TXT_KOMOKU_NM;
            this.message.Header = Display.TXT_MESSAGE;
            // With no caption-change list loaded, a fixed header is used. Otherwise the header
            // comes from the entry with category 8650 and kubun 1, and First throws if no such
            // entry exists.
            if (CaptionChangeUtility.captionChangeList == null)
            {
                this.teiKakeCd.Header = "提出掛率";
            }
            else
            {
                int kanaRetSeikyuKbn = 1;
                this.teiKakeCd.Header = CaptionChangeUtility.captionChangeList.First(x => x.CATEGORY_NO == 8650 && x.HANYO_MEISHO_KBN == kanaRetSeikyuKbn).HANYO_NM;
            }
            this.meisaiNm.Header = Display.TXT_MEISHO;
            this.kikakNm.Header = Display.TXT_KIKAKU;

            // ERR_DATA_FORMAT gets the input-data-error prompt instead of the import yes/no
            // question. This matches the OK button that Loaded disables for the same result.
            if (importResult == IMPORT_RESULT.ERR_DATA_FORMAT)
            {
                question.Content = Display.TXT_INPUT_DATA_ERROR;
            }
            else {
                question.Content = Display.TXT_FILE_IMPORT_YES_NO;
            }
            caution.Content = Display.TXT_IMPORT_CANCEL;
            ok.Content = Display.BTN_OK;
            cancel.Content = Display.BTN_CANCEL;
        }

        #region イベント

        /// <summary>
        /// 画面ロード時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void D000_002_Loaded(object sender, RoutedEventArgs e)
        {
            // The grid gets the list as it was passed in, so an empty sequence simply shows an
            // empty grid.
            this.spread.ItemsSource = boundErrorList;
            // With a data-format error only cancel stays usable, so the dialog cannot return true.
            if (this.importResult == IMPORT_RESULT.ERR_DATA_FORMAT)
            {
                ok.IsEnabled = false;
            }
        }

        /// <summary>
        /// 取込ボタン押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the dialog; true signals that the import button was
            // pressed.
            this.DialogResult = true;
        }

        /// <summary>
        /// 取消ボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // False is the cancel answer, given whether or not the import button was enabled.
            this.DialogResult = false;
        }
        #endregion
    }
}
