/*
 * Shows a dialog for editing data-import detail settings on a DeepCopy of the object passed to the
 * constructor, bound to windowGrid once the window has loaded. The radio-button and text-changed
 * handlers write row counts straight into that copy rather than into the controls: the page-count
 * and line-layout choices pick preset totals, and the detail-row total yields the item-detail row
 * count. The OK button checks the five numeric boxes before setting DialogResult true, and Cancel
 * sets it false. Callers can read the edited values back through DataTorikomiShosaiSeteiInfToDisp.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;

using system = SYMETEC_COMMON_LIB.Utility;
using util = BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class D000_020_DataImportDetail : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region 列挙型、定数

        /// <summary>
        /// Preset row totals for the four page-count and line-layout pairs; in every pair the
        /// detail total is four less than the overall total (24/20, 64/60, 19/15, 49/45).
        /// </summary>
        private const int ONE_PAGE_ONE_LINE_ALL_NUM = 24;
        private const int ONE_PAGE_ONE_LINE_DETAIL_ALL_NUM = 20;
        private const int ONE_PAGE_THREE_LINE_ALL_NUM = 64;
        private const int ONE_PAGE_THREE_LINE_DETAIL_ALL_NUM = 60;
        private const int TWO_PAGE_ONE_LINE_ALL_NUM = 19;
        private const int TWO_PAGE_ONE_LINE_DETAIL_ALL_NUM = 15;
        private const int TWO_PAGE_THREE_LINE_ALL_NUM = 49;
        private const int TWO_PAGE_THREE_LINE_DETAIL_ALL_NUM = 45;
        /// <summary>
        /// Kept as a decimal so that the division by three in detailAllNum_TextChanged is not
        /// integer division: 20 / 3 gives 6.666… and rounds to 7, where int division would truncate
        /// to 6.
        /// </summary>
        private static readonly decimal DECIMAL_THREE = 3M;
        #endregion

        /// <summary>
        /// Becomes the DataContext of windowGrid on load, and the event handlers below assign its
        /// fields directly, so it holds the values being edited.
        /// </summary>
        public K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtDataTorikomiShosaiSeteiInf DataTorikomiShosaiSeteiInfToDisp { get; set; }

        public D000_020_DataImportDetail(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtDataTorikomiShosaiSeteiInf param)
        {
            this.InitializeComponent();
            // InitializeComponent runs first so the named controls exist; the copy that follows is
            // what every later handler reads and writes.
            this.DataTorikomiShosaiSeteiInfToDisp = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(param);

        }

        #region メソッド

        /// <summary>
        /// 表示文言用リソースから読み込んで各文言コントロールへ設定する
        /// </summary>
        public override void setWindowText()
        {
            // Fills each label, header and button from the display resources so all on-screen text
            // comes from one resource set.
            this.Title = K_ESCOMPASS_CLIENT.Resource.Display.WIN_D000_020;
            this.filePathHeader.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_FILE_NAME;
            this.shosuShoriKbn.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_UNIT_PRICE_DEC;
            this.kirisute.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_ROUND_DOWN;
            this.shishagonyu.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_ROUND_OFF;
            this.kiriage.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_ROUND_UP;
            this.rowAttributeHeader.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_ROW_ATTRIBUTE;
            this.rowAttributeCheck1.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_REMARKS_CM_COMMENT;
            this.rowAttributeCheck2.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_QUA_OR_UNIT_COMMENT;
            this.rowAttributeCheck3.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_QUA_OR_UNIT_SUMMARY;
            this.detailHeader.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_REMARKS_COL;
            this.detailComImpChoice.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_REMARKS_COMMENT_IMPORT;
            this.detailComImpCheck1.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_ATTACHED_SHEET_NOT_IMPORT;
            this.detailComImpCheck2.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_WP_NOT_IMPORT;
            this.detailComImpCheck3.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_CM_NOT_IMPORT;
            this.detailComNotImpChoice.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_REMARKS_COMMENT_NOT_IMPORT;
            this.excelSheetHeader.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_EXCEL_SHEET_PRESET;
            this.detailRowNumHeader.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_DETAIL_ROW_NUM;
            this.one.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_ONE_STEP;
            this.three.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_THREE_PARAGRAPHS;
            this.sheetPageCountHeader.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_PRINT_PAGE_COUNT;
            this.onePage.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_ONE_PAGE;
            this.twoPage.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TWO_PAGE;
            this.itemDetailsTitleHeader.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_ITEM_DETAILS_TITLE_ROW;
            // Builds a multi-line caption, one class-to-column pair per line; AppendLine also
            // leaves a trailing line break after the last pair.
            StringBuilder choice1TextBuilder = new StringBuilder();
            choice1TextBuilder.Append(K_ESCOMPASS_CLIENT.Resource.Display.TXT_TWO_CLASSES);
            choice1TextBuilder.Append(K_ESCOMPASS_CLIENT.Resource.Display.TXT_COLON);
            choice1TextBuilder.AppendLine(K_ESCOMPASS_CLIENT.Resource.Display.TXT_B_COLUMN);
            choice1TextBuilder.Append(K_ESCOMPASS_CLIENT.Resource.Display.TXT_THREE_CLASSES);
            choice1TextBuilder.Append(K_ESCOMPASS_CLIENT.Resource.Display.TXT_COLON);
            choice1TextBuilder.AppendLine(K_ESCOMPASS_CLIENT.Resource.Display.TXT_D_COLUMN);
            choice1TextBuilder.Append(K_ESCOMPASS_CLIENT.Resource.Display.TXT_FOUR_CLASSES);
            choice1TextBuilder.Append(K_ESCOMPASS_CLIENT.Resource.Display.TXT_COLON);
            choice1TextBuilder.AppendLine(K_ESCOMPASS_CLIENT.Resource.Display.TXT_G_COLUMN);
            this.choice1Text.Text = choice1TextBuilder.ToString();
            // Same layout as the first caption, but the three- and four-class lines name columns C
            // and D instead of D and G.
            StringBuilder choice2TextBuilder = new StringBuilder();
            choice2TextBuilder.Append(K_ESCOMPASS_CLIENT.Resource.Display.TXT_TWO_CLASSES);
            choice2TextBuilder.Append(K_ESCOMPASS_CLIENT.Resource.Display.TXT_COLON);
            choice2TextBuilder.AppendLine(K_ESCOMPASS_CLIENT.Resource.Display.TXT_B_COLUMN);
            choice2TextBuilder.Append(K_ESCOMPASS_CLIENT.Resource.Display.TXT_THREE_CLASSES);
            choice2TextBuilder.Append(K_ESCOMPASS_CLIENT.Resource.Display.TXT_COLON);
            choice2TextBuilder.AppendLine(K_ESCOMPASS_CLIENT.Resource.Display.TXT_C_COLUMN);
            choice2TextBuilder.Append(K_ESCOMPASS_CLIENT.Resource.Display.TXT_FOUR_CLASSES);
            choice2TextBuilder.Append(K_ESCOMPASS_CLIENT.Resource.Display.TXT_COLON);
            choice2TextBuilder.AppendLine(K_ESCOMPASS_CLIENT.Resource.Display.TXT_D_COLUMN);
            this.choice2Text.Text = choice2TextBuilder.ToString();
            this.excelSheetRowNumHeader.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_EXCEL_SHEET_ROW_SETUP;
            this.startRowStNumLabel.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_PAGE_START_ROW;
            this.allNumLabel.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_PAGE_ALL_ROW_NUM;
            this.detailRowStNumLabel.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_DETAIL_START_ROW;
            this.detailAllNumLabel.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_DETAIL_ROW_ALL_NUM;
            this.itemDetailsNumLabel.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_ITEM_DETAILS_ROW_NUM;

            // The OK and Cancel captions are also resource-driven, like the rest.
            this.ok.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_OK;
            this.cancel.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CANCEL;
        }

        #endregion

        #region イベント

        /// <summary>
        /// 画面ロード完了後に行う処理を実装します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void D000_020_Loaded(object sender, RoutedEventArgs e)
        {
            // The data context is set before any handler is attached, and these handlers are wired
            // only once the window has loaded.
            this.windowGrid.DataContext = this.DataTorikomiShosaiSeteiInfToDisp;
            // One handler serves both radio groups (line layout and page count) because it reads
            // the current state of both groups each time.
            this.one.Checked += this.radioButton_Checked;
            this.three.Checked += this.radioButton_Checked;
            this.onePage.Checked += this.radioButton_Checked;
            this.twoPage.Checked += this.radioButton_Checked;
            this.detailAllNum.TextChanged += this.detailAllNum_TextChanged;
            this.detailComImpChoice.Checked += this.detailComImpChoice_Checked;
            this.detailComNotImpChoice.Checked += this.detailComNotImpChoice_Checked;
            
        }

        /// <summary>
        /// ラジオボタンチェックイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void radioButton_Checked(object sender, RoutedEventArgs e)
        {
            // Any state other than onePage checked counts as two pages, and any state other than
            // one checked counts as three lines. For example, two pages with three lines sets
            // ALL_NUM 49 and DETAIL_ALL_NUM 45. Each check overwrites whatever totals the user had
            // typed.
            if (this.onePage.IsChecked == true)
            {
                if (this.one.IsChecked == true)
                {
                    this.DataTorikomiShosaiSeteiInfToDisp.ALL_NUM = ONE_PAGE_ONE_LINE_ALL_NUM;
                    this.DataTorikomiShosaiSeteiInfToDisp.DETAIL_ALL_NUM = ONE_PAGE_ONE_LINE_DETAIL_ALL_NUM;
                }
                else
                {
                    this.DataTorikomiShosaiSeteiInfToDisp.ALL_NUM = ONE_PAGE_THREE_LINE_ALL_NUM;
                    this.DataTorikomiShosaiSeteiInfToDisp.DETAIL_ALL_NUM = ONE_PAGE_THREE_LINE_DETAIL_ALL_NUM;
                }
            }
            else
            {
                if (this.one.IsChecked == true)
                {
                    this.DataTorikomiShosaiSeteiInfToDisp.ALL_NUM = TWO_PAGE_ONE_LINE_ALL_NUM;
                    this.DataTorikomiShosaiSeteiInfToDisp.DETAIL_ALL_NUM = TWO_PAGE_ONE_LINE_DETAIL_ALL_NUM;
                }
                else
                {
                    this.DataTorikomiShosaiSeteiInfToDisp.ALL_NUM = TWO_PAGE_THREE_LINE_ALL_NUM;
                    this.DataTorikomiShosaiSeteiInfToDisp.DETAIL_ALL_NUM = TWO_PAGE_THREE_LINE_DETAIL_ALL_NUM;
                }
            }
        }
        
        /// <summary>
        /// 明細行総数入力時イベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">TextChangedEventArgs</param>
        private void detailAllNum_TextChanged(object sender, TextChangedEventArgs e)
        {
            int allDetailNum;
            // Empty or non-numeric text leaves the item-detail count null; only an int that parses
            // goes on to the layout branch.
            if (!string.IsNullOrEmpty(this.detailAllNum.Text) && int.TryParse(this.detailAllNum.Text, out allDetailNum))
            {
                // With one line per item the item-detail count equals the detail total, so
                // entering 20 stores 20.
                if (this.one.IsChecked == true)
                {
                    this.DataTorikomiShosaiSeteiInfToDisp.ITEM_DETAIL_ROWS_NUM = allDetailNum;
                }
                else if (this.three.IsChecked == true)
                {
                    // Divides by three and rounds: 45 gives 15, 20 gives 7 and 10 gives 3. An int
                    // divided by three never ends in exactly .5, so AwayFromZero gives the same
                    // result as ordinary rounding here.
                    this.DataTorikomiShosaiSeteiInfToDisp.ITEM_DETAIL_ROWS_NUM = (int)Math.Round(allDetailNum / DECIMAL_THREE, MidpointRounding.AwayFromZero);
                }
            }
            else
            {
                // Clearing to null keeps a stale count from surviving an invalid entry.
                this.DataTorikomiShosaiSeteiInfToDisp.ITEM_DETAIL_ROWS_NUM = null;
            }
        }

        /// <summary>
        /// 摘要コメント欄取込み設定チェックイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void detailComImpChoice_Checked(object sender, RoutedEventArgs e)
        {
            // Only re-enables the three sub-options; their check marks stay cleared from the last
            // time the not-import choice was picked.
            this.detailComImpCheck1.IsEnabled = true;
            this.detailComImpCheck2.IsEnabled = true;
            this.detailComImpCheck3.IsEnabled = true;
        }

        /// <summary>
        /// 摘要コメント欄取込不可チェックイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void detailComNotImpChoice_Checked(object sender, RoutedEventArgs e)
        {
            // The check marks are cleared before the boxes are disabled, so no sub-option stays
            // selected while its parent choice is off.
            this.detailComImpCheck1.IsChecked = false;
            this.detailComImpCheck2.IsChecked = false;
            this.detailComImpCheck3.IsChecked = false;
            this.detailComImpCheck1.IsEnabled = false;
            this.detailComImpCheck2.IsEnabled = false;
            this.detailComImpCheck3.IsEnabled = false;
        }

        /// <summary>
        /// OKボタンClickイベント
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            //必須項目チェック
            if (!this.checkRequiredTextBoxValues())
            {
                // The first failing box already has focus from the check, so the warning only
                // needs to explain; returning without a DialogResult keeps the dialog open for
                // correction.
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_002
                                        , K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_ERROR
                                        , MessageBoxButton.OK
                                        , MessageBoxImage.Warning);
                return;
            }

            // In WPF, setting DialogResult on a window shown with ShowDialog closes it and makes
            // ShowDialog return this value.
            this.DialogResult = true;
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes the dialog with a false result; the edits remain only in the copy.
            this.DialogResult = false;
        }

        #endregion

        #region その他メソッド

        /// <summary>
        /// 必須項目チェック
        /// </summary>
        /// <returns>エラーが無い場合はtrue</returns>
        private bool checkRequiredTextBoxValues()
        {
            // The array order decides which box is checked, and focused, first: start row, total
            // rows, detail start row, detail total, then item-detail rows.
            SYMETEC_CLIENT_CUSTOM.KNumTextBox[] boxesToCheck =
                new SYMETEC_CLIENT_CUSTOM.KNumTextBox[] {
                    this.startRowStNum,
                    this.allNum,
                    this.detailRowStNum,
                    this.detailAllNum,
                    this.itemDetailsNum,
                };

            foreach (SYMETEC_CLIENT_CUSTOM.KNumTextBox boxToCheck in boxesToCheck)
            {
                // Thanks to short-circuiting, an empty box fails without calling CheckValue; a box
                // with text must also pass its own CheckValue.
                if (string.IsNullOrEmpty(boxToCheck.Text) || !boxToCheck.CheckValue())
                {
                    boxToCheck.Focus();
                    // Stops at the first failure, so at most one box receives focus per OK press.
                    return false;
                }
            }

            // Reached only when all five boxes are non-empty and pass CheckValue.
            return true;
        }

        #endregion        
    }
}
