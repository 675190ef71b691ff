/*
 * Validates the row settings in the Excel import detail window, choosing which row text boxes to
 * check from the current mode. checkGyoSetei sends each required box through
 * checkNullOrOutOfRange. That method first uses checkHisuKomoku to reject an empty box, then
 * requires a whole number from 1 to MAX_EXCEL_ROW_NUMBER. The first failure shows a warning
 * dialog, moves focus to the offending box and returns false, so no later check runs.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using System;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// D040_010_ExcelImportDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter {

        /// <summary>
        /// 行設定情報の存在チェック
        /// </summary>
        /// <returns>true:問題ない false:入力箇所にnull又は不正な値が含まれている</returns>
        private Boolean checkGyoSetei() {

            // A mode not listed below skips all checks and reaches return true.
            switch (mode) {

                case MODE.NORMAL:
                // Only these two modes use the page-repeat settings, and the page boxes are
                // checked only when repeatPage is ticked.
                case MODE.KENCHIKU_SEKISAN:
                    // チェック
                    if (repeatPage.IsChecked == true) {

                        // ページ開始行チェック
                        if (!checkNullOrOutOfRange(pageStartRow, string.Format(Message.EH040_010, Display.TXT_PAGE_START_ROW))) {
                            return false;
                        }

                        // ページ範囲行数チェック
                        if (!checkNullOrOutOfRange(pageMaxRowNum, string.Format(Message.EH040_010, Display.TXT_PAGE_ALL_ROW_NUM))) {
                            return false;
                        }
                    }

                    // 明細開始行チェック
                    if (!checkNullOrOutOfRange(detailStartRowNum, string.Format(Message.EH040_010, Display.TXT_DETAIL_START_ROW))) {
                        return false;
                    }

                    // 明細ページが繰り返す時
                    if (repeatPage.IsChecked == true) {
                        // 明細範囲行数チェック
                        if (!checkNullOrOutOfRange(detailAllRowNum, string.Format(Message.EH040_010, Display.TXT_DETAIL_ROW_ALL_NUM))) {
                            return false;
                        }

                        // int.Parse cannot fail here because both boxes already passed
                        // checkNullOrOutOfRange in this branch. For example, a page start of 5
                        // with a detail start of 3 is rejected, because details may not begin
                        // before the page does.
                        if (int.Parse(detailStartRowNum.Text) < int.Parse(pageStartRow.Text)) {
                            MessageBox.Show(Message.ED040_005, Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
                            detailStartRowNum.Focus();
                            return false;
                        }

                        // The detail row count must fit within the page row count. For example, 40
                        // detail rows against a 30-row page is rejected, while equal counts pass.
                        if (int.Parse(detailAllRowNum.Text) > int.Parse(pageMaxRowNum.Text)) {
                            MessageBox.Show(Message.ED040_006, Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
                            detailAllRowNum.Focus();
                            return false;
                        }
                    }
                    break;


                case MODE.COMPASSV3:
                case MODE.KAISO:
                // These three modes share detailStartRowNumV3 and check only the detail start row,
                // not any page settings.
                case MODE.REUPTAKE:
                    // 明細開始行チェック
                    if (!checkNullOrOutOfRange(detailStartRowNumV3, string.Format(Message.EH040_010, Display.TXT_DETAIL_START_ROW))) {
                        return false;
                    }
                    break;

                // This mode has its own start-row box, detailStartRowNumSetsubi.
                case MODE.SETSUBI:
                    // 明細開始行チェック
                    if (!checkNullOrOutOfRange(detailStartRowNumSetsubi, string.Format(Message.EH040_010, Display.TXT_DETAIL_START_ROW))) {
                        return false;
                    }
                    break;

                // Excel過去情報
                case MODE.EXCEL_KAKO:
                    // 明細開始行チェック
                    if (!checkNullOrOutOfRange(detailStartRowNumV3, string.Format(Message.EH040_010, Display.TXT_DETAIL_START_ROW))) {
                        // This uses the same V3 box as the COMPASSV3 group.
                        return false;
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// Nullチェック 又は範囲チェック 数値変換可能チェック
        /// </summary>
        /// <param name="nTxtBox">テキストボックス</param>
        /// <param name="msg">アラートメッセージ</param>
        /// <returns>true:問題ない  false:Null又は不正な値</returns>
        private Boolean checkNullOrOutOfRange(KNumTextBox nTxtBox, String msg) {

            // null チェック
            if (!checkHisuKomoku(nTxtBox, msg)) {
                // checkHisuKomoku has already shown msg and set focus, so this returns without a
                // second dialog.
                return false;
            }

            // Text such as "abc", "0" or a value above MAX_EXCEL_ROW_NUMBER all get the generic
            // EZ999_002 message. The caller's msg is shown only for an empty box.
            int iColNum;
            // 数値変換
            if (!int.TryParse(nTxtBox.Text, out iColNum) || iColNum < 1 || iColNum > MAX_EXCEL_ROW_NUMBER) {

                MessageBox.Show(Message.EZ999_002, Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
                nTxtBox.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 必須項目の入力チェック
        /// </summary>
        /// <param name="txtBox">テキストボックス</param>
        /// <param name="msg">アラートメッセージ</param>
        /// <returns>true:入力あり  false:入力なし</returns>
        private Boolean checkHisuKomoku(TextBox txtBox, String msg) {

            // Only null or empty text fails here. Whitespace counts as input and is left to the
            // caller's TryParse.
            if (string.IsNullOrEmpty(txtBox.Text)) {
                MessageBox.Show(msg, Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
                txtBox.Focus();
                return false;
            }
            return true;
        }
    }
}
