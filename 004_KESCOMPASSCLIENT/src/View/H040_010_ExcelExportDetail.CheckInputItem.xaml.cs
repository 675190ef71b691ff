/*
 * Validates the Excel export settings of the H040_010_ExcelExportDetail screen and registers them
 * through W_EXCEL_OUT_TEIKYOControl. checkInputItem runs its checks in a fixed order: set value,
 * output file and sheet, the row-layout numbers, the print selection, the column letters, then the
 * rules that relate rows to each other. At the first failure it shows a warning, moves focus to
 * the control to correct and returns false. Column letters become column indexes and are gathered
 * in one list that isOverLap both searches and extends, so a repeat is caught across all column
 * fields. registExcelOutData adds the preset number, kind and output paths to the settings from
 * ExcelExportInfo and registers them, returning the result or null after a failure warning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using Infragistics.Windows;
using Infragistics.Windows.Ribbon;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;
using BRATEFEN.DataObject;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Threading;
using System.Windows.Interop;
using System.IO;
using System.Windows.Media.TextFormatting;
using System.Threading.Tasks;
using GrapeCity.Windows.SpreadGrid.Data;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H040_010_ExcelExportDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class H040_010_ExcelExportDetail : H000_FileExportBase
    {
        #region 入力チェック関連


        /// <summary>
        /// excel出力・入力チェック
        /// </summary>
        /// <value>エラーメッセージ</value>
        /// <returns></returns>
        private Boolean checkInputItem(bool? notExecFlg = false)
        {
            // The set value is required, and Trim makes a field holding only spaces count as
            // empty. This check comes first and does not depend on notExecFlg, so it applies to
            // every call.
            if (selectSetPoint.Text.Trim() == string.Empty)
            {
                //設定値を入力してください。
                MessageBox.Show(Message.EH040_004, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // Every failed check follows this pattern: warning box, focus on the control to
                // correct, return false. Only the first problem found is reported per call.
                selectSetPoint.Focus();
                return false;
            }
            // True when notExecFlg is false or null. Only an explicit true skips the output file
            // and sheet checks below.
            if (notExecFlg == false || !notExecFlg.HasValue)
            {
                // A null or empty output path fails, and focus moves to the reference control.
                if (string.IsNullOrEmpty(ExcelExportInfo.outPutFilePass))
                {
                    //{0}が入力されていません。
                    MessageBox.Show(string.Format(Message.EH040_008, Display.TXT_OUTPUT_FILENAME), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    reference.Focus();
                    return false;
                }
                // A sheet must be chosen, because registExcelOutData builds the output file name
                // from SelectedItem.
                if (selectOutputFileSheet.SelectedItem == null)
                {
                    //{0}が選択されていません。
                    MessageBox.Show(string.Format(Message.EH040_008, Display.TXT_OUTPUT_FILESHEET), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    selectOutputFileSheet.Focus();
                    return false;
                }
            }
            // num only receives TryParse output. The parsed value is never read; the parse only
            // proves that the text is an integer.
            int num;
            // Row-layout fields are checked only while their control is enabled, and each in two
            // steps: the stored nullable value must be present, then the control's text must parse
            // as Int32. For example, "12" passes, while "1.5", "abc" or a number outside the Int32
            // range fails.
            if (pagesNum.IsEnabled)
            {
                //「1枚目カンマ数」未入力チェック。
                if (!ExcelExportInfo.viewUdtExcelTeikyo.DAIICHI_KAISOU_PAGESU.HasValue)
                {
                    //{0}の入力がされていません。
                    MessageBox.Show(string.Format(Message.EH040_010, Display.TXT_START_CLASS_PAGES), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    pagesNum.Focus();
                    return false;
                }
                if (!Int32.TryParse(pagesNum.Text, out num))
                {
                    //{0}には{1}を入力してください。
                    MessageBox.Show(string.Format(Message.EH040_009, Display.TXT_START_CLASS_PAGES, Display.TXT_SUCHI), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    pagesNum.Focus();
                    return false;
                }
            }
            // The same two-step check for the page start row, against PAGE_KAISHI_GYO and the
            // startRowNum text.
            if (startRowNum.IsEnabled)
            {
                //「1ページ先頭行番」未入力チェック。
                if (!ExcelExportInfo.viewUdtExcelTeikyo.PAGE_KAISHI_GYO.HasValue)
                {
                    //{0}の入力がされていません。
                    MessageBox.Show(string.Format(Message.EH040_010, Display.TXT_PAGE_TOP_START_ROW), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    startRowNum.Focus();
                    return false;
                }
                if (!Int32.TryParse(startRowNum.Text, out num))
                {
                    //{0}には{1}を入力してください。
                    MessageBox.Show(string.Format(Message.EH040_009, Display.TXT_PAGE_TOP_START_ROW, Display.TXT_SUJI), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    startRowNum.Focus();
                    return false;
                }
            }
            // The same two-step check for the page row total, against PAGE_SOGYO_SU and the
            // totalRowNum text.
            if (totalRowNum.IsEnabled)
            {
                //「1ページ合計行数」未入力チェック。
                if (!ExcelExportInfo.viewUdtExcelTeikyo.PAGE_SOGYO_SU.HasValue)
                {
                    //{0}の入力がされていません。
                    MessageBox.Show(string.Format(Message.EH040_010, Display.TXT_PAGE_ALL_ROW_NUM), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    totalRowNum.Focus();
                    return false;
                }
                if (!Int32.TryParse(totalRowNum.Text, out num))
                {
                    //{0}には{1}を入力してください。
                    MessageBox.Show(string.Format(Message.EH040_009, Display.TXT_PAGE_ALL_ROW_NUM, Display.TXT_SUJI), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    totalRowNum.Focus();
                    return false;
                }
            }
            // The same two-step check for the detail start row, against MEISAI_KAISHI_GYO and the
            // detailsStartLineNum text.
            if (detailsStartLineNum.IsEnabled)
            {
                //「明細先頭行番」未入力チェック。
                if (!ExcelExportInfo.viewUdtExcelTeikyo.MEISAI_KAISHI_GYO.HasValue)
                {
                    //{0}の入力がされていません。
                    MessageBox.Show(string.Format(Message.EH040_010, Display.TXT_DETAIL_START_ROW), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    detailsStartLineNum.Focus();
                    return false;
                }
                if (!Int32.TryParse(detailsStartLineNum.Text, out num))
                {
                    //{0}には{1}を入力してください。
                    MessageBox.Show(string.Format(Message.EH040_009, Display.TXT_DETAIL_START_ROW, Display.TXT_SUJI), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    detailsStartLineNum.Focus();
                    return false;
                }
            }
            // The same two-step check for the detail row total, against MEISAI_SOGYO_SU and the
            // detailsTotalRowNum text.
            if (detailsTotalRowNum.IsEnabled)
            {
                //「明細合計行数」未入力チェック。
                if (!ExcelExportInfo.viewUdtExcelTeikyo.MEISAI_SOGYO_SU.HasValue)
                {
                    //{0}の入力がされていません。
                    MessageBox.Show(string.Format(Message.EH040_010, Display.TXT_DETAIL_ROW_ALL_NUM), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    detailsTotalRowNum.Focus();
                    return false;
                }
                if (!Int32.TryParse(detailsTotalRowNum.Text, out num))
                {
                    //{0}には{1}を入力してください。
                    MessageBox.Show(string.Format(Message.EH040_009, Display.TXT_DETAIL_ROW_ALL_NUM, Display.TXT_SUJI), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    detailsTotalRowNum.Focus();
                    return false;
                }
            }

            // IsChecked is a nullable bool. Only true, not false or the indeterminate null,
            // requires a print selection.
            if (uPrint_Select.IsChecked == true)
            {
                if (uchiwakeTreeShitei != null)
                {
                    // At least one item must have SHITEI_PRINT_KBN equal to 1. Count() walks the
                    // whole filtered sequence, and zero items gives the warning.
                    IEnumerable<UdtReadUchiwakeTreeRetShitei> checkUdtReadUchiwakeTreeRetShitei = uchiwakeTreeShitei.Where(x => x.SHITEI_PRINT_KBN == 1);
                    if (checkUdtReadUchiwakeTreeRetShitei.Count() <= 0)
                    {
                        MessageBox.Show(Message.WZ020_001, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                        return false;
                    }
                }
                else
                {
                    // A null uchiwakeTreeShitei gives the same warning as a list with no selected
                    // item.
                    MessageBox.Show(Message.WZ020_001, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
            }

            // columnCheck records whether any column field has text. columnToNumList gathers the
            // column indexes accepted so far, so that isOverLap can reject repeats.
            bool columnCheck = false;    //いずれかのColumnが入力されているか
            List<int> columnToNumList = new List<int>();    //重複してないか

            if (!string.IsNullOrWhiteSpace(ExcelExportInfo.viewUdtExcelTeikyo.RETSU_KIGO))
            {
                // Appending "1" turns the letters into a cell reference such as "C1" for
                // Alphabet2Point, and only X, the column, is used. The bounds 0 to 16383 give
                // 16384 columns, the count from A to XFD named in the message.
                System.Drawing.Point columnSign = ExcelUtility.Alphabet2Point(ExcelExportInfo.viewUdtExcelTeikyo.RETSU_KIGO + "1");
                if (columnSign.X < 0 || 16383 < columnSign.X)
                {
                    //列記号が不正な値です。「A」～「XFD」で入力してください。
                    MessageBox.Show(Message.EH040_005, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    colSignNum.Focus();
                    return false;
                }
                // The list is still empty at this point, so this first column is added directly
                // without isOverLap.
                columnToNumList.Add(columnSign.X);
                columnCheck = true;
            }

            if (!string.IsNullOrWhiteSpace(ExcelExportInfo.viewUdtExcelTeikyo.RETSU_NM))
            {
                // From here on, each column field repeats the same range check and then calls
                // isOverLap. isOverLap both rejects an index already in the list and adds a new
                // one.
                System.Drawing.Point columnName = ExcelUtility.Alphabet2Point(ExcelExportInfo.viewUdtExcelTeikyo.RETSU_NM + "1");
                if (columnName.X < 0 || 16383 < columnName.X)
                {
                    //「名称」列記号が不正な値です。「A」～「XFD」で入力してください。
                    MessageBox.Show(Message.EH040_005, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    colNameNum.Focus();
                    return false;
                }
                // isOverLap shows its own warning, so only focus is set here. For example,
                // RETSU_KIGO "B" and RETSU_NM "B" map to the same X and stop at this point.
                if (isOverLap(columnName.X, columnToNumList))
                {
                    colNameNum.Focus();
                    return false;
                }
                columnCheck = true;
            }

            if (!string.IsNullOrWhiteSpace(ExcelExportInfo.viewUdtExcelTeikyo.RETSU_TEKIYO))
            {
                System.Drawing.Point columnSummary = ExcelUtility.Alphabet2Point(ExcelExportInfo.viewUdtExcelTeikyo.RETSU_TEKIYO + "1");
                if (columnSummary.X < 0 || 16383 < columnSummary.X)
                {
                    //「摘要」列記号が不正な値です。「A」～「XFD」で入力してください。
                    MessageBox.Show(Message.EH040_005, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    colSummaryNum.Focus();
                    return false;
                }
                // A clash is reported against the later field in this fixed order. Focus therefore
                // lands on colSummaryNum even when the earlier field holds the mistaken letter.
                if (isOverLap(columnSummary.X, columnToNumList))
                {
                    colSummaryNum.Focus();
                    return false;
                }
                columnCheck = true;
            }

            if (!string.IsNullOrWhiteSpace(ExcelExportInfo.viewUdtExcelTeikyo.RETSU_TANI))
            {
                System.Drawing.Point columnUnit = ExcelUtility.Alphabet2Point(ExcelExportInfo.viewUdtExcelTeikyo.RETSU_TANI + "1");
                if (columnUnit.X < 0 || 16383 < columnUnit.X)
                {
                    //「単位」列記号が不正な値です。「A」～「XFD」で入力してください。
                    MessageBox.Show(Message.EH040_005, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    colUnitNum.Focus();
                    return false;
                }
                if (isOverLap(columnUnit.X, columnToNumList))
                {
                    colUnitNum.Focus();
                    return false;
                }
                columnCheck = true;
            }

            if (!string.IsNullOrWhiteSpace(ExcelExportInfo.viewUdtExcelTeikyo.RETSU_SU))
            {
                System.Drawing.Point columnNum = ExcelUtility.Alphabet2Point(ExcelExportInfo.viewUdtExcelTeikyo.RETSU_SU + "1");
                if (columnNum.X < 0 || 16383 < columnNum.X)
                {
                    //「数量」列記号が不正な値です。「A」～「XFD」で入力してください。
                    MessageBox.Show(Message.EH040_005, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    colNumNum.Focus();
                    return false;
                }
                if (isOverLap(columnNum.X, columnToNumList))
                {
                    colNumNum.Focus();
                    return false;
                }
                columnCheck = true;
            }

            if (!string.IsNullOrWhiteSpace(ExcelExportInfo.viewUdtExcelTeikyo.RETSU_TANKA))
            {
                System.Drawing.Point columnPrice = ExcelUtility.Alphabet2Point(ExcelExportInfo.viewUdtExcelTeikyo.RETSU_TANKA + "1");
                if (columnPrice.X < 0 || 16383 < columnPrice.X)
                {
                    //「単価」列記号が不正な値です。「A」～「XFD」で入力してください。
                    MessageBox.Show(Message.EH040_005, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    colPriceNum.Focus();
                    return false;
                }
                if (isOverLap(columnPrice.X, columnToNumList))
                {
                    colPriceNum.Focus();
                    return false;
                }
                columnCheck = true;
            }

            if (!string.IsNullOrWhiteSpace(ExcelExportInfo.viewUdtExcelTeikyo.RETSU_GAKU))
            {
                System.Drawing.Point columnMonry = ExcelUtility.Alphabet2Point(ExcelExportInfo.viewUdtExcelTeikyo.RETSU_GAKU + "1");
                if (columnMonry.X < 0 || 16383 < columnMonry.X)
                {
                    //「金額」列記号が不正な値です。「A」～「XFD」で入力してください。
                    MessageBox.Show(Message.EH040_005, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    colMoneyNum.Focus();
                    return false;
                }
                if (isOverLap(columnMonry.X, columnToNumList))
                {
                    colMoneyNum.Focus();
                    return false;
                }
                columnCheck = true;
            }

            if (!string.IsNullOrWhiteSpace(ExcelExportInfo.viewUdtExcelTeikyo.RETSU_BIKO))
            {
                System.Drawing.Point columnRemarks = ExcelUtility.Alphabet2Point(ExcelExportInfo.viewUdtExcelTeikyo.RETSU_BIKO + "1");
                if (columnRemarks.X < 0 || 16383 < columnRemarks.X)
                {
                    //「備考」列記号が不正な値です。「A」～「XFD」で入力してください。
                    MessageBox.Show(Message.EH040_005, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    colRemarksNum.Focus();
                    return false;
                }
                if (isOverLap(columnRemarks.X, columnToNumList))
                {
                    colRemarksNum.Focus();
                    return false;
                }
                columnCheck = true;
            }

            if (!string.IsNullOrWhiteSpace(ExcelExportInfo.viewUdtExcelTeikyo.RETSU_GYO_ZOKUSEI))
            {
                System.Drawing.Point columnGyoZokusei = ExcelUtility.Alphabet2Point(ExcelExportInfo.viewUdtExcelTeikyo.RETSU_GYO_ZOKUSEI + "1");
                if (columnGyoZokusei.X < 0 || 16383 < columnGyoZokusei.X)
                {
                    //「行属性」列記号が不正な値です。「A」～「XFD」で入力してください。
                    MessageBox.Show(Message.EH040_005, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    colGyoZokuseiNum.Focus();
                    return false;
                }
                if (isOverLap(columnGyoZokusei.X, columnToNumList))
                {
                    colGyoZokuseiNum.Focus();
                    return false;
                }
                columnCheck = true;
            }

            if (!string.IsNullOrWhiteSpace(ExcelExportInfo.viewUdtExcelTeikyo.RETSU_GYOSHA_NM))
            {
                // This is the last column field. Once it passes, columnToNumList holds every
                // distinct index entered.
                System.Drawing.Point columnSaiyoGysha = ExcelUtility.Alphabet2Point(ExcelExportInfo.viewUdtExcelTeikyo.RETSU_GYOSHA_NM + "1");
                if (columnSaiyoGysha.X < 0 || 16383 < columnSaiyoGysha.X)
                {
                    //「採用業者」列記号が不正な値です。「A」～「XFD」で入力してください。
                    MessageBox.Show(Message.EH040_005, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    colSaiyoGyoshaNum.Focus();
                    return false;
                }
                if (isOverLap(columnSaiyoGysha.X, columnToNumList))
                {
                    colSaiyoGyoshaNum.Focus();
                    return false;
                }
                columnCheck = true;
            }

            // Blank and whitespace-only fields were skipped above, so this fires when none of the
            // ten column fields has text.
            if (!columnCheck)
            {
                //「列設定項目情報」の入力がされていません。
                MessageBox.Show(Message.EH040_011, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                colSignNum.Focus();
                return false;
            }

            // The checks above ensure these nullable values are present while the controls are
            // enabled. For example, a page start row of 3 with a detail start row of 2 fails,
            // because details cannot begin above the page.
            if (startRowNum.IsEnabled && detailsStartLineNum.IsEnabled)
            {
                if (ExcelExportInfo.viewUdtExcelTeikyo.MEISAI_KAISHI_GYO < ExcelExportInfo.viewUdtExcelTeikyo.PAGE_KAISHI_GYO)
                {
                    //「1ページ先頭行番」は「明細先頭行番」以下で入力してください。
                    MessageBox.Show(Message.EH040_006, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    detailsStartLineNum.Focus();
                    return false;
                }
            }
            if (startRowNum.IsEnabled && totalRowNum.IsEnabled && detailsStartLineNum.IsEnabled && detailsTotalRowNum.IsEnabled)
            {
                // The page must be tall enough for the rows above the details plus the details
                // themselves. For example, page start 1, detail start 5 and detail total 30 need 4
                // + 30 = 34 rows, so a page total of 40 passes and 30 fails.
                if (ExcelExportInfo.viewUdtExcelTeikyo.PAGE_SOGYO_SU < (ExcelExportInfo.viewUdtExcelTeikyo.MEISAI_KAISHI_GYO - ExcelExportInfo.viewUdtExcelTeikyo.PAGE_KAISHI_GYO) + ExcelExportInfo.viewUdtExcelTeikyo.MEISAI_SOGYO_SU)
                {
                    //{0}が{1}より小さいため、繰り返し行が行われません。{1}を再確認してください。
                    MessageBox.Show(Message.EH040_007, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    totalRowNum.Focus();
                    return false;
                }
            }
            if (cmpPointRowNum.IsEnabled)
            {
                // The company-name row must fall inside the page, from PAGE_KAISHI_GYO up to but
                // not including PAGE_KAISHI_GYO + PAGE_SOGYO_SU. For example, start 1 and total 40
                // accept rows 1 to 40 and reject 41. A null on either side makes the lifted
                // comparisons false, so the check then passes.
                if (ExcelExportInfo.viewUdtExcelTeikyo.KAISHA_NM_GYO < ExcelExportInfo.viewUdtExcelTeikyo.PAGE_KAISHI_GYO ||
                    (ExcelExportInfo.viewUdtExcelTeikyo.PAGE_KAISHI_GYO + ExcelExportInfo.viewUdtExcelTeikyo.PAGE_SOGYO_SU) <= ExcelExportInfo.viewUdtExcelTeikyo.KAISHA_NM_GYO)
                {
                    MessageBox.Show(Message.EH040_005, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    cmpPointRowNum.Focus();
                    return false;
                }
            }
            if (pagesPointRowNum.IsEnabled)
            {
                // The same page-range rule applies to the page-number row. With start 1 and total
                // 40, a PAGENO_GYO of 41 is rejected, and a null PAGENO_GYO passes.
                if ((ExcelExportInfo.viewUdtExcelTeikyo.PAGENO_GYO < ExcelExportInfo.viewUdtExcelTeikyo.PAGE_KAISHI_GYO) ||
                    (ExcelExportInfo.viewUdtExcelTeikyo.PAGE_KAISHI_GYO + ExcelExportInfo.viewUdtExcelTeikyo.PAGE_SOGYO_SU) <= ExcelExportInfo.viewUdtExcelTeikyo.PAGENO_GYO)
                {
                    MessageBox.Show(Message.EH040_005, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    pagesPointRowNum.Focus();
                    return false;
                }
            }

            if(ExcelExportInfo.viewUdtExcelTeikyo.RETSU_KIGO == null &&
                ExcelExportInfo.viewUdtExcelTeikyo.RETSU_NM == null &&
                ExcelExportInfo.viewUdtExcelTeikyo.RETSU_TEKIYO == null &&
                ExcelExportInfo.viewUdtExcelTeikyo.RETSU_TANI == null &&
                ExcelExportInfo.viewUdtExcelTeikyo.RETSU_SU == null &&
                ExcelExportInfo.viewUdtExcelTeikyo.RETSU_TANKA == null &&
                ExcelExportInfo.viewUdtExcelTeikyo.RETSU_GAKU == null &&
                ExcelExportInfo.viewUdtExcelTeikyo.RETSU_BIKO == null &&
                ExcelExportInfo.viewUdtExcelTeikyo.RETSU_GYO_ZOKUSEI == null &&
                ExcelExportInfo.viewUdtExcelTeikyo.RETSU_GYOSHA_NM == null
                )
            {
                //「列設定項目情報」は{0}を入力してください。
                MessageBox.Show(string.Format(Message.EH040_009, Display.TXT_COL_SETUP_ITEM_INFO, "A～XFD"), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                colSignNum.Focus();
                return false;
            }
            // Reached only when every check that applied has passed.
            return true;
        }


        /// <summary>
        /// ★重複チェック
        /// </summary>
        /// <param name="columnNum"></param>
        /// <param name="columnList"></param>
        /// <returns></returns>
        private bool isOverLap(int columnNum, List<int> columnList)
        {
            // Any compares against every index accepted so far. On a repeat, the warning is shown
            // here and the list is left unchanged.
            if (columnList.Any(x => x == columnNum))
            {
                MessageBox.Show(Message.EH040_012, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return true;
            }
            // A new index is recorded so that later column fields are compared against it too. The
            // caller's list is changed in place.
            columnList.Add(columnNum);
            return false;
        }


        private async Task<bool> registPresetData()
        {
            return true;
        }

        /// <summary>
        /// EXCEL_OUT_TEIKYOデータ登録
        /// </summary>
        /// <returns></returns>
        private async Task<int?> registExcelOutData()
        {
            //更新候補チェック
            string preset_seriari_NO = await W_EXCEL_OUT_TEIKYOControl.getExcelOutData();
            
            // preset_seriari_NO, fetched first from getExcelOutData, becomes PRESET_SEIRI_NO
            // below. This variable receives the registration result.
            int? registExcelOutTeikyo;
            //共通クラスへの格納
            UdtRegistExcelTeikyo viewUdtExcelTeikyo = ExcelExportInfo.viewUdtExcelTeikyo;
            // The fetched preset number and the KBN_SAI_TEIKYO kind are set before registration,
            // so RegistExcelOutTeikyo receives them together with the settings.
            viewUdtExcelTeikyo.PRESET_SEIRI_NO = preset_seriari_NO;
            viewUdtExcelTeikyo.KUNIISAIKBN = (int)ComDefine.PRESET.KBN_SAI_TEIKYO; //選択項目指定

            // An empty path stores null in both file fields. Otherwise the output file is the
            // path's directory joined with the selected sheet name and ".xlsx":
            // "C:\work\book.xlsx" with sheet "Sheet1" gives "C:\work/Sheet1.xlsx". SelectedItem is
            // used without a null check, and checkInputItem's sheet check covers this when its
            // output checks run.
            if (string.IsNullOrEmpty(ExcelExportInfo.outPutFilePass))
            {
                //参照が未入力時は、次回利用時参照パスは空で登録する
                viewUdtExcelTeikyo.OUTPUTFILE_REF = null;
                viewUdtExcelTeikyo.OUTPUTFILE_OUTPUT = null;
            }
            else
            {
                //参照をユーザーデータ格納
                viewUdtExcelTeikyo.OUTPUTFILE_REF = ExcelExportInfo.outPutFilePass;
                //出力ファイル格納
                viewUdtExcelTeikyo.OUTPUTFILE_OUTPUT = System.IO.Path.GetDirectoryName(ExcelExportInfo.outPutFilePass) + "/" + selectOutputFileSheet.SelectedItem.ToString() + ".xlsx";
            }
            //PRESET_DATA登録
            registExcelOutTeikyo = await W_EXCEL_OUT_TEIKYOControl.RegistExcelOutTeikyo(viewUdtExcelTeikyo);
            // A null result from RegistExcelOutTeikyo is treated as a failed database update: a
            // warning is shown and the failure reaches the caller as null.
            if (!registExcelOutTeikyo.HasValue)
            {
                //データベースの更新に失敗しました。
                MessageBox.Show(Message.WZ030_010, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                return null;
            }
            else
            {
                // On success the registration result is passed through unchanged.
                return registExcelOutTeikyo;
            }
        }

        /// <summary>
        /// 設定したプリセットを削除
        /// </summary>
        /// <returns></returns>
        private async Task<bool> deletePresetData()
        {
            return true;
        }


        #endregion

    }
}
