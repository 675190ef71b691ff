/*
 * Handles editing and line-limit checks for the rows of the `spread` grid in two modes, uchiwake
 * and meisai, chosen by `uchiMeiKbn`. Before a cell edit, `shiborikomiKeka_EditElementShowing`
 * sets up the text editor. It can show a stored formula, and it caps line counts using
 * `getMaxLineInString`. When the edit ends, `shiborikomiKeka_CellEditEnded` builds an
 * `EditContext`, passes it to `applyCell`, then sets bold text and row height.
 * `vmUchiwakeSearchRet_PropertyChanged` sends quantity and unit-price changes on uchiwake rows to
 * the input routines by detail index. The two check methods use the same line-limit logic to test
 * every row, and the handlers share `uchiMeiKbn`, `mitPanel` and `mitsumoriCalc`.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls; 
using Infragistics.Windows.Ribbon;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Resource;
using BRATEFEN.Utility;
using GrapeCity.Windows.SpreadGrid.Editors;
using K_ESCOMPASS_COMMON_LIB;
using System.ComponentModel;
using SYMETEC_COMMON_LIB.DataObject.Base;
using GC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
namespace K_ESCOMPASS_CLIENT.View
{    
    /// <summary>
    /// E015_020_ShiborikomiList.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_020_ShiborikomiList : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region Check
        /// <summary>
        /// 内訳の制限文字数チェック
        /// </summary>
        /// <param name="isShowMsg"></param>
        /// <returns></returns>
        private bool checkOverLineItemUchiwake(bool isShowMsg)
        {
            // Walks the grid rows and returns false at the first row where a comment, biko or name
            // column is over its line limit. When isShowMsg is set, it also selects that row and
            // shows an error with the column header and the limit. It returns true when no visited
            // row breaks a limit.
            var spread = this.spread;
            // The loop below reads SelectedItems, so the range added here decides which rows are
            // checked.
            spread.Select(new CellRange(-1, -1, -1, -1), SelectionType.Add);
            // checkItem is also the failure flag: it stays null until a limit is broken, and it is
            // tested after the inner loop.
            string checkItem = null;
            var limitLine = 0;
            for (var i = 0; i < spread.SelectedItems.Count; i++)
            {
                var vmUchiwakeSearchRet = spread.SelectedItems[i] as VmUchiwakeSearchRet;
                var uchiwakeInf = vmUchiwakeSearchRet.UchiwakeInf;
                // Comment line counts belong to the row but are compared inside the detail loop,
                // so they are only checked for rows that have at least one detail.
                var comentLine = this.mitPanel.CountStringLine(uchiwakeInf.UCHIWAKE_COMMENT);
                var comentLine2 = this.mitPanel.CountStringLine(uchiwakeInf.UCHIWAKE_COMMENT_2);
                foreach (var uchiwakeDetail in vmUchiwakeSearchRet.UchiwakeDetail)
                {
                    // getMaxLineInString reads only detail 0 of the row, so every pass of this
                    // loop gets the same limit. maxLine is the fixed two-line cap used for names.
                    var maxLineRate = this.getMaxLineInString(vmUchiwakeSearchRet);
                    var maxLine = 2;
                    // Each break leaves only the detail loop; the failure is reported after it,
                    // from checkItem and limitLine.
                    if (comentLine > maxLineRate)
                    {
                        checkItem = spread.Columns[KEY_UCHIWAKE_COMMENT].Header?.ToString();
                        limitLine = maxLineRate;
                        break;
                    }
                    else if (comentLine2 > maxLineRate)
                    {
                        checkItem = spread.Columns[KEY_UCHIWAKE_COMMENT_2].Header?.ToString();
                        limitLine = maxLineRate;
                        break;
                    }

                    var bikoLine = this.mitPanel.CountStringLine(uchiwakeDetail.UCHIWAKE_BIKO);
                    if (bikoLine > maxLineRate)
                    {
                        // Per-detail columns are keyed by the base key plus the detail's
                        // MOTO_TEI_KBN, so the message names the header of the failing detail's
                        // own column.
                        checkItem = spread.Columns[KEY_UCHIWAKE_BIKO + uchiwakeDetail.MOTO_TEI_KBN.ToString()].Header?.ToString();
                        limitLine = maxLineRate;
                        break;
                    }

                    var nmLine = this.mitPanel.CountStringLine(uchiwakeDetail.UCHIWAKE_NM);
                    // Names are held to the fixed cap of 2 rather than the computed limit.
                    if (nmLine > maxLine)
                    {
                        checkItem = spread.Columns[KEY_UCHIWAKE_NM + uchiwakeDetail.MOTO_TEI_KBN.ToString()].Header?.ToString();
                        limitLine = maxLine;
                        break;
                    }
                }
                if (!string.IsNullOrEmpty(checkItem))
                {
                    if (isShowMsg)
                    {
                        // Selects row i across all columns before the dialog opens. The message
                        // gets the column header and the line limit that was broken.
                        spread.Select(new CellRange(i, -1, 1, -1), SelectionType.Add);
                        MessageBox.Show(this, string.Format(Message.EE010_013, checkItem, limitLine), Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same checks as checkOverLineItemUchiwake, but for meisai rows, using the MEISAI_ fields
        /// and column keys. It follows the same rules: limits come from detail 0, names are capped
        /// at 2 lines, and the first failing row stops the scan.
        /// </summary>
        private bool checkOverLineItemMeisai(bool isShowMsg)
        {
            var spread = this.spread;
            spread.Select(new CellRange(-1, -1, -1, -1), SelectionType.Add);
            string checkItem = null;
            var limitLine = 0;
            for (var i = 0; i < spread.SelectedItems.Count; i++)
            {
                var vmMeisaiSearchRet = spread.SelectedItems[i] as VmMeisaiSearchRet;
                var meisaiInf = vmMeisaiSearchRet.MeisaiInf;
                var comentLine = this.mitPanel.CountStringLine(meisaiInf.MEISAI_COMMENT);
                var comentLine2 = this.mitPanel.CountStringLine(meisaiInf.MEISAI_COMMENT_2);
                foreach (var meisaiDetail in vmMeisaiSearchRet.MeisaiDetail)
                {
                    // The value is the same for every detail of the row, for the same reason as in
                    // the uchiwake check.
                    var maxLineRate = this.getMaxLineInString(vmMeisaiSearchRet);
                    var maxLine = 2;
                    if (comentLine > maxLineRate)
                    {
                        checkItem = spread.Columns[KEY_MEISAI_COMMENT].Header?.ToString();
                        limitLine = maxLineRate;
                        break;
                    }
                    else if (comentLine2 > maxLineRate)
                    {
                        checkItem = spread.Columns[KEY_MEISAI_COMMENT_2].Header?.ToString();
                        limitLine = maxLineRate;
                        break;
                    }

                    var bikoLine = this.mitPanel.CountStringLine(meisaiDetail.MEISAI_BIKO);
                    if (bikoLine > maxLineRate)
                    {
                        checkItem = spread.Columns[KEY_MEISAI_BIKO + meisaiDetail.MOTO_TEI_KBN.ToString()].Header?.ToString();
                        limitLine = maxLineRate;
                        break;
                    }

                    var nmLine = this.mitPanel.CountStringLine(meisaiDetail.MEISAI_NM);
                    if (nmLine > maxLine)
                    {
                        checkItem = spread.Columns[KEY_MEISAI_NM + meisaiDetail.MOTO_TEI_KBN.ToString()].Header?.ToString();
                        limitLine = maxLine;
                        break;
                    }
                }
                if (!string.IsNullOrEmpty(checkItem))
                {
                    if (isShowMsg)
                    {
                        // Highlights the failing row, then reports the header and limit through
                        // the same message as the uchiwake check.
                        spread.Select(new CellRange(i, -1, 1, -1), SelectionType.Add);
                        MessageBox.Show(this, string.Format(Message.EE010_013, checkItem, limitLine), Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    return false;
                }
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Runs after a cell edit is committed. It normalises the text, passes it to applyCell
        /// through an EditContext, bolds quantity or unit-price cells for certain kinds of detail,
        /// and resizes the row for multi-line columns.
        /// </summary>
        private void shiborikomiKeka_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            // 更新ボタンを活性化
            setEnableUpdate(this.mitsumoriCalc.UpdateFlg);

            #region フォントスタイル設定
            var cellPos = e.CellPosition;
            // The column name is split into a base name at [0] and an optional detail index at
            // [1]. With no suffix, motoTeiKbn is -1, which skips the bold formatting below. A
            // non-numeric suffix makes int.Parse throw.
            var columnHeaderInfos = this.GetColumnHeaderInfo(cellPos.ColumnName);
            var baseName = columnHeaderInfos[0];
            var motoTeiKbn = columnHeaderInfos.Length >= 2 ? int.Parse(columnHeaderInfos[1]) : -1;
            // Null cell text becomes empty before toCrLf, so the context always carries a non-null
            // string.
            var cellText = this.spread.Cells[cellPos.Row, cellPos.Column].Text ?? string.Empty;
            var newText = toCrLf(cellText);
            VmUchiwakeSearchRet vmUchi = null;
            VmMeisaiSearchRet vmMeisai = null;
            // Only the view model that matches the current mode is read; the other one stays null
            // in the context.
            switch (this.uchiMeiKbn)
            {
                case UCHIMEI_KBN.UCHIWAKE:
                    vmUchi = ((KSpreadGrid)sender).SelectedItem as VmUchiwakeSearchRet;
                    break;
                case UCHIMEI_KBN.MEISAI:
                    vmMeisai = ((KSpreadGrid)sender).SelectedItem as VmMeisaiSearchRet;
                    break;
                default:
                    break;
            }
            #region 編集コンテキスト設定
            // Edit mode, row, base column, detail index and normalised text are bundled so that
            // applyCell works from this one object.
            var context = new EditContext
            {
                OperationMode = EditContext.Mode.Edit,
                RowIndex = cellPos.Row,
                ColumnName = baseName,
                MotoTeiKbn = motoTeiKbn,
                UchiMeiKbn = this.uchiMeiKbn,
                NewText = newText,
                VmUchi = vmUchi,
                VmMeisai = vmMeisai
            };
            #endregion

            // Bold and row-height changes run after applyCell has handled the new text.
            this.applyCell(context);

            var tgtCell = this.spread[cellPos];
            if (this.uchiMeiKbn == UCHIMEI_KBN.UCHIWAKE && motoTeiKbn >= 0 && vmUchi != null)
            {
                // ElementAtOrDefault gives null for an index past the end of the details, so an
                // unmatched suffix leaves the cell unchanged.
                var uchiwakeDetail = vmUchi.UchiwakeDetail.ElementAtOrDefault(motoTeiKbn);
                if (uchiwakeDetail != null)
                {
                    #region 内訳
                    // A quantity cell is bolded when UCHIWAKE_SU_UCHI_KBN is 2, and a unit-price
                    // cell when UCHIWAKE_KIN_UCHI_KBN is 5. This code only sets Bold; it never
                    // sets the weight back to normal.
                    if (baseName == UCHIWAKE_SU && uchiwakeDetail.UCHIWAKE_SU_UCHI_KBN == 2)
                    {
                        tgtCell.FontWeight = FontWeights.Bold;
                    }
                    if (baseName == UCHIWAKE_TN && uchiwakeDetail.UCHIWAKE_KIN_UCHI_KBN == 5)
                    {
                        tgtCell.FontWeight = FontWeights.Bold;
                    }
                    #endregion
                }
            }
            else if (this.uchiMeiKbn == UCHIMEI_KBN.MEISAI && motoTeiKbn >= 0 && vmMeisai != null)
            {
                var meisaiDetail = vmMeisai.MeisaiDetail.ElementAtOrDefault(motoTeiKbn);
                if (meisaiDetail != null)
                {
                    #region 明細
                    // Same bold rule for meisai: MEISAI_SU_UCHI_KBN 2 for quantity and
                    // MEISAI_KIN_UCHI_KBN 5 for unit price.
                    if (baseName == MEISAI_SU && meisaiDetail.MEISAI_SU_UCHI_KBN == 2)
                    {
                        tgtCell.FontWeight = FontWeights.Bold;
                    }
                    if (baseName == MEISAI_TN && meisaiDetail.MEISAI_KIN_UCHI_KBN == 5)
                    {
                        tgtCell.FontWeight = FontWeights.Bold;
                    }
                    #endregion
                }
            }
            #endregion

            // Row height is recalculated only for the current mode's multi-line columns, since an
            // edit there can change the number of lines.
            if ((this.uchiMeiKbn == UCHIMEI_KBN.UCHIWAKE && this.isMultiLineColumnUchiwake(e.CellPosition.ColumnName))
                || (this.uchiMeiKbn == UCHIMEI_KBN.MEISAI && this.isMultiLineColumnMeisai(e.CellPosition.ColumnName)))
            {
                this.setRowHeight(cellPos.Row);
            }
            // The flag is set back to false at the end of every edit, after applyCell and the
            // formatting have run.
            this.mitsumoriCalc.IsSkipKeisanshikiClear = false;
        }


        /// <summary>
        /// Sets up the text editor before a cell enters edit mode. For quantity or unit-price
        /// columns that have a stored formula, it can show "=" plus the formula instead of the
        /// value. For uchiwake multi-line columns, it turns on line breaks and sets line and length
        /// caps based on the current text.
        /// </summary>
        private void shiborikomiKeka_EditElementShowing(object sender, EditElementShowingEventArgs e)
        {
            var targetSpread = (KSpreadGrid)sender;
            // The column comes from the active cell, and the row from SelectedItem.
            var tgtColumn = targetSpread.ActiveCellPosition.ColumnName;
            var columnHeaderInfos = this.GetColumnHeaderInfo(tgtColumn);
            var baseName = columnHeaderInfos[0];
            var motoTeiKbn = -1;
            switch (this.uchiMeiKbn)
            {
                case UCHIMEI_KBN.UCHIWAKE:
                    #region 内訳
                    var vmUchi = ((KSpreadGrid)sender).SelectedItem as VmUchiwakeSearchRet;
                    if (columnHeaderInfos.Count() >= 2)
                    {
                        motoTeiKbn = int.Parse(columnHeaderInfos[1]);
                        // ElementAt throws for an index past the end, unlike ElementAtOrDefault in
                        // CellEditEnded.
                        var uchiwakeDetail = vmUchi.UchiwakeDetail.ElementAt(motoTeiKbn);
                        if (uchiwakeDetail != null)
                        {
                            var preText = string.Empty;
                            #region 数量・単価
                            if (baseName == UCHIWAKE_SU || baseName == UCHIWAKE_TN)
                            {
                                if (baseName == UCHIWAKE_SU)
                                {
                                    if (!string.IsNullOrEmpty(uchiwakeDetail.UCHIWAKE_SU_KEISANSHIKI))
                                    {
                                        // The formula is stored without "=" and shown with it. For
                                        // example, a stored "A*2" appears as "=A*2".
                                        preText = "=" + uchiwakeDetail.UCHIWAKE_SU_KEISANSHIKI;
                                    }
                                }
                                else if (baseName == UCHIWAKE_TN)
                                {
                                    if (!string.IsNullOrEmpty(uchiwakeDetail.UCHIWAKE_TN_KEISANSHIKI))
                                    {
                                        preText = "=" + uchiwakeDetail.UCHIWAKE_TN_KEISANSHIKI;
                                    }
                                }
                                // The formula replaces the editor text only when isEditWithoutChar
                                // is set. Otherwise the current value is shown with leading and
                                // trailing whitespace trimmed.
                                if (!string.IsNullOrEmpty(preText) && this.isEditWithoutChar)
                                {
                                    TextEditElement textElement = (TextEditElement)e.EditElement;
                                    textElement.Text = preText;
                                }
                                else
                                {
                                    TextEditElement textElement = (TextEditElement)e.EditElement;
                                    textElement.Text = textElement.Text.Trim();
                                }
                            }
                            #endregion
                        }
                    }

                    // Multi-line setup exists only in this uchiwake branch; meisai columns get
                    // none here.
                    if (this.isMultiLineColumnUchiwake(tgtColumn))
                    {
                        TextEditElement textElement = (TextEditElement)e.EditElement;
                        textElement.AcceptsReturn = true;
                        textElement.Multiline = true;
                        // MaxLength is first raised to the maximum, and each kind of column then
                        // sets its own caps below.
                        textElement.MaxLength = Int32.MaxValue;
                        if (tgtColumn.StartsWith(KEY_TEKIYO_NM))
                        {
                            // TEKIYO_NM columns return here with MaxLineCount 0 and no rewriting
                            // of the text.
                            textElement.MaxLineCount = 0;
                            return;
                        }
                        // CRLF is changed to LF before splitting, so the line count is the same
                        // for either line ending.
                        var stringEis = textElement.Text.Replace("\r\n", "\n");
                        var stringEiz = stringEis.ToString().Split(new string[] { "\n" }, StringSplitOptions.None);
                        // Name columns are cut to their first two lines and limited to 2. For
                        // example, "a\r\nb\r\nc" becomes "a\r\nb".
                        if (tgtColumn.StartsWith(KEY_UCHIWAKE_NM) || tgtColumn.StartsWith(KEY_MEISAI_NM))
                        {
                            if (stringEiz.Count() > 2)
                            {
                                textElement.Text = stringEiz[0] + "\r\n" + stringEiz[1];
                            }
                            textElement.MaxLineCount = 2;
                            return;
                        }
                        // When there are more than two lines, the text is rebuilt with CRLF
                        // between every line. This turns any lone LF into CRLF without dropping a
                        // line. Text with two or fewer lines is left as it is.
                        if (stringEiz.Count() > 2)
                        {
                            textElement.Text = stringEiz[0];
                            for (int j = 1; j < stringEiz.Count(); j++)
                            {
                                textElement.Text = textElement.Text + "\r\n" + stringEiz[j];
                            }
                        }
                        var currentRow = targetSpread.SelectedItem as VmUchiwakeSearchRet;
                        // The limit comes from detail 0 of the current row, the same as in the
                        // check methods.
                        var maxLineRate = this.getMaxLineInString(currentRow);
                        var maxLine = 1024;
                        // Existing text over the limit is never cut. For example, with a limit of
                        // 4 and 6 lines, MaxLineCount becomes 6 and MaxLength becomes
                        // int.MaxValue. Otherwise the computed limit stays, and MaxLength is 1024.
                        if (stringEiz.Count() > maxLineRate)
                        {
                            maxLineRate = stringEiz.Count();
                            maxLine = int.MaxValue;
                        }
                        textElement.MaxLineCount = maxLineRate;
                        textElement.MaxLength = maxLine;
                    }
                    #endregion
                    break;
                case UCHIMEI_KBN.MEISAI:
                    #region 明細
                    // This is a direct cast, unlike the as-cast in the uchiwake branch, so a row
                    // of another type throws here.
                    var vmMeisai = (VmMeisaiSearchRet)((KSpreadGrid)sender).SelectedItem;
                    if (columnHeaderInfos.Count() >= 2)
                    {
                        // The suffix indexes MeisaiDetail, and ElementAt throws if it is out of
                        // range.
                        motoTeiKbn = int.Parse(columnHeaderInfos[1]);
                        var meisaiDetail = vmMeisai.MeisaiDetail.ElementAt(motoTeiKbn);
                        if (meisaiDetail != null)
                        {
                            #region 数量・単価
                            var preText = string.Empty;
                            if (baseName == MEISAI_SU || baseName == MEISAI_TN)
                            {
                                if (baseName == MEISAI_SU && !string.IsNullOrEmpty(meisaiDetail.MEISAI_SU_KEISANSHIKI))
                                {
                                    preText = "=" + meisaiDetail.MEISAI_SU_KEISANSHIKI;
                                }
                                if (baseName == MEISAI_TN && !string.IsNullOrEmpty(meisaiDetail.MEISAI_TN_KEISANSHIKI))
                                {
                                    preText = "=" + meisaiDetail.MEISAI_TN_KEISANSHIKI;
                                }
                                // In this branch, showing the formula returns at once. Trimming
                                // happens only when no formula is shown.
                                if (!string.IsNullOrEmpty(preText) && this.isEditWithoutChar)
                                {
                                    TextEditElement textElement = (TextEditElement)e.EditElement;
                                    textElement.Text = preText;
                                    return;
                                }
                                else
                                {
                                    TextEditElement textElement = (TextEditElement)e.EditElement;
                                    textElement.Text = textElement.Text.Trim();
                                }
                            }
                            #endregion
                        }
                    }
                    #endregion
                    break;
                default:
                    // Any other mode leaves the editor untouched.
                    return;
            }
        }

        /// <summary>
        /// 値の行数に応じた規定行数の算出
        /// </summary>
        /// <param name="vmView"></param>
        /// <returns></returns>
        private int getMaxLineInString(KViewModelBase vmView)
        {
            // Works out the line limit for comment and biko text. It adds the adjusted width from
            // GetAdjustTekiyo (using detail 0's TEKIYO_KAISHI_KBN) to the CRLF line count of
            // tekiyo 0's TEKIYO_NM. It returns 2 when vmView is not the current mode's type, in
            // the default mode, or when the line count is 0.
            var maxLine = 2;
            var maxLength = 0;
            var lines = 0;
            // The index is fixed at 0, so the other details never change a row's limit.
            var motoTeiKbn = 0;
            switch (this.uchiMeiKbn)
            {
                case UCHIMEI_KBN.UCHIWAKE:
                    var uchiwake = vmView as VmUchiwakeSearchRet;
                    if (uchiwake == null)
                    {
                        return maxLine;
                    }
                    var uchiwakeDetail = uchiwake.UchiwakeDetail[motoTeiKbn];
                    maxLength = this.mitPanel.GetAdjustTekiyo(uchiwakeDetail.TEKIYO_KAISHI_KBN);
                    // The line count comes from splitting the tekiyo name on CRLF.
                    lines = E010_MitsumoriCommon.SplitByCrlf(uchiwake.UchiwakeTekiyo[motoTeiKbn].TEKIYO_NM).Count();
                    break;
                case UCHIMEI_KBN.MEISAI:
                    var meisai = vmView as VmMeisaiSearchRet;
                    if (meisai == null)
                    {
                        return maxLine;
                    }
                    var meisaiDetail = meisai.MeisaiDetail[motoTeiKbn];
                    maxLength = this.mitPanel.GetAdjustTekiyo(meisaiDetail.TEKIYO_KAISHI_KBN);
                    lines = E010_MitsumoriCommon.SplitByCrlf(meisai.MeisaiTekiyo[motoTeiKbn].TEKIYO_NM).Count();
                    break;
                default:
                    break;
            }
            if (lines > 0)
            {
                var lineNum = lines + (maxLength + 1);
                maxLine = (lineNum / 2 * 2) + ((lineNum % 2) * 2);
            }
            return maxLine;
        }

        /// <summary>
        /// セル選択変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void shiborikomiKeka_SelectionChanged(object sender, EventArgs e)
        {
            // The clear button is enabled only while at least one row is selected.
            var bSelFlg = false;
            if (spread.SelectedItems.Count > 0)
            {
                bSelFlg = true;
            }
            this.clear.IsEnabled = bSelFlg;
        }

        /// <summary>
        /// 内訳PropertyChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vmUchiwakeSearchRet_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Sends changes to Suryo__0 through Suryo__9 to inputUchiwakeSuryo, and changes to
            // Tanka__0 through Tanka__9 to inputUchiwakeTanka, passing the property value and the
            // matching detail index. Any other property only reaches the update-button call at the
            // end.
            var vmSearchRet = (VmUchiwakeSearchRet)sender;

            // The handler is detached before the input routines run, so property changes they make
            // on the same row do not re-enter it. It is attached again at the end.
            vmSearchRet.PropertyChanged -= this.vmUchiwakeSearchRet_PropertyChanged;
            #region 入力項目値設定
            #region 数量
            // Property names come from lambdas, so the comparison follows the real property names.
            // The number after "__" becomes the index argument.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Suryo__0))
            {
                this.inputUchiwakeSuryo(vmSearchRet, vmSearchRet.Suryo__0, 0);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Suryo__1))
            {
                this.inputUchiwakeSuryo(vmSearchRet, vmSearchRet.Suryo__1, 1);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Suryo__2))
            {
                this.inputUchiwakeSuryo(vmSearchRet, vmSearchRet.Suryo__2, 2);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Suryo__3))
            {
                this.inputUchiwakeSuryo(vmSearchRet, vmSearchRet.Suryo__3, 3);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Suryo__4))
            {
                this.inputUchiwakeSuryo(vmSearchRet, vmSearchRet.Suryo__4, 4);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Suryo__5))
            {
                this.inputUchiwakeSuryo(vmSearchRet, vmSearchRet.Suryo__5, 5);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Suryo__6))
            {
                this.inputUchiwakeSuryo(vmSearchRet, vmSearchRet.Suryo__6, 6);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Suryo__7))
            {
                this.inputUchiwakeSuryo(vmSearchRet, vmSearchRet.Suryo__7, 7);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Suryo__8))
            {
                this.inputUchiwakeSuryo(vmSearchRet, vmSearchRet.Suryo__8, 8);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Suryo__9))
            {
                this.inputUchiwakeSuryo(vmSearchRet, vmSearchRet.Suryo__9, 9);
            }
            #endregion
            #region 単価
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Tanka__0))
            {
                // Unit-price properties map to indexes in the same way as quantities, from 0 to 9.
                this.inputUchiwakeTanka(vmSearchRet, vmSearchRet.Tanka__0, 0);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Tanka__1))
            {
                this.inputUchiwakeTanka(vmSearchRet, vmSearchRet.Tanka__1, 1);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Tanka__2))
            {
                this.inputUchiwakeTanka(vmSearchRet, vmSearchRet.Tanka__2, 2);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Tanka__3))
            {
                this.inputUchiwakeTanka(vmSearchRet, vmSearchRet.Tanka__3, 3);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Tanka__4))
            {
                this.inputUchiwakeTanka(vmSearchRet, vmSearchRet.Tanka__4, 4);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Tanka__5))
            {
                this.inputUchiwakeTanka(vmSearchRet, vmSearchRet.Tanka__5, 5);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Tanka__6))
            {
                this.inputUchiwakeTanka(vmSearchRet, vmSearchRet.Tanka__6, 6);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Tanka__7))
            {
                this.inputUchiwakeTanka(vmSearchRet, vmSearchRet.Tanka__7, 7);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Tanka__8))
            {
                this.inputUchiwakeTanka(vmSearchRet, vmSearchRet.Tanka__8, 8);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmSearchRet.Tanka__9))
            {
                this.inputUchiwakeTanka(vmSearchRet, vmSearchRet.Tanka__9, 9);
            }
            #endregion
            #endregion
            // Reattaching after the input routines lets later edits on this row reach the handler
            // again.
            vmSearchRet.PropertyChanged += this.vmUchiwakeSearchRet_PropertyChanged;
            // 更新ボタンを活性化
            setEnableUpdate(this.mitsumoriCalc.UpdateFlg);
        }
    }
}
