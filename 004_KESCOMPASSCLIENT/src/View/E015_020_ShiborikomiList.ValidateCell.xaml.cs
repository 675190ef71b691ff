/*
 * Sizes grid rows, colours comment cells, writes unit prices and validates edited cells for the
 * spread grid of this window, switching between the UCHIWAKE and MEISAI layouts according to
 * uchiMeiKbn. Row height is derived from the largest number of text lines found in the layout's
 * multi-line columns. validateCell checks comment, name, BIKO and TEKIYO text against per-line
 * Shift_JIS byte limits through checkInputVal, which also attaches the error to the cell, and then
 * runs checkInputStringLine. The public SetValueTanka copies a price and codes from a
 * UdtMstKenTankaMeisaiInf into the view-model rows behind the selected grid rows. setCommentColor
 * uses selectColor's dialog result to store an ARGB colour on the selected row's comment.
 */
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Controls;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Diagnostics.CodeAnalysis;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E015_020_ShiborikomiList : KXamRibbonWindow
    {
        #region プライベートメソッド
        /// <summary>
        /// 行高設定
        /// </summary>
        /// <param name="rowIdx"></param>
        private void setRowHeight(int rowIdx)
        {
            // Stays null when uchiMeiKbn is neither UCHIWAKE nor MEISAI; otherwise it holds the
            // columns whose cells are measured for line count.
            IEnumerable<Column> multiLineColList = null;
            switch (uchiMeiKbn)
            {
                case UCHIMEI_KBN.UCHIWAKE:
                    // ToArray evaluates the name predicate once per column here, rather than again
                    // for every cell inside the join in the overload below.
                    multiLineColList = this.spread.Columns.Where(A => this.isMultiLineColumnUchiwake(A.Name)).ToArray();
                    break;
                case UCHIMEI_KBN.MEISAI:
                    multiLineColList = this.spread.Columns.Where(A => this.isMultiLineColumnMeisai(A.Name)).ToArray();
                    break;
            }
            this.setRowHeight(rowIdx, multiLineColList);
        }

        /// <summary>
        /// 行高設定
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <param name="colList"></param>
        private void setRowHeight(int rowIdx, IEnumerable<Column> colList)
        {
            var row = this.spread.Rows[rowIdx];
            // Starting at 1 means a row with no multi-line cells, or only one-line values, gets
            // the single-line height.
            int maxLines = 1;
            // SelectMany with DefaultIfEmpty is a left join of the row's cells to colList by
            // column name. Cells with no matching column pair with null and are filtered out, so
            // only cells in multi-line columns remain.
            var multiLineCells = row.Cells
                                    .SelectMany(A => colList.Where(C => C.Name == A.Position.ColumnName)
                                                            .DefaultIfEmpty(),
                                                (A, B) => new { A, B })
                                    .Where(a => a.B != null)
                                    .Select(a => a.A)
                                    .ToArray();
            foreach (var cel in multiLineCells)
            {
                int lines = this.getStringLines(cel.Value);
                if (lines > maxLines)
                {
                    maxLines = lines;
                }
            }
            // A single-line row is 22 high, and a multi-line row starts from 18 and adds 12 per
            // extra line. For example, 2 lines give 18 + 12 = 30, and 3 lines give 18 + 24 = 42.
            double DefaultHeight = maxLines == 1 ? 22 : 18;

            this.spread.Rows[rowIdx].Height = DefaultHeight + (12 * (maxLines - 1));
            // 18 + 12 * (n - 1) never equals 22, so only single-line rows are centred and all
            // taller rows align to the top.
            if (row.Height == 22)
            {
                row.VerticalAlignment = CellVerticalAlignment.Center;
            }
            else
            {
                row.VerticalAlignment = CellVerticalAlignment.Top;

            }
        }
        /// <summary>
        /// Comment columns must match exactly, while name, BIKO and TEKIYO columns match any column
        /// name that begins with the key.
        /// </summary>
        private bool isMultiLineColumnUchiwake(string colName)
        {
            if (colName == KEY_UCHIWAKE_COMMENT
                || colName == KEY_UCHIWAKE_COMMENT_2
                || colName.StartsWith(KEY_UCHIWAKE_NM)
                || colName.StartsWith(KEY_UCHIWAKE_BIKO)
                || colName.StartsWith(KEY_TEKIYO_NM))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same rule as the UCHIWAKE version, but using the MEISAI keys; KEY_TEKIYO_NM is shared by
        /// both.
        /// </summary>
        private bool isMultiLineColumnMeisai(string colName)
        {
            if (colName == KEY_MEISAI_COMMENT
                || colName == KEY_MEISAI_COMMENT_2
                || colName.StartsWith(KEY_MEISAI_NM)
                || colName.StartsWith(KEY_MEISAI_BIKO)
                || colName.StartsWith(KEY_TEKIYO_NM))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// A null value counts as one line; otherwise the count is the number of pieces that
        /// SplitByCrlf returns for the value's text.
        /// </summary>
        private int getStringLines(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            // 改行コードで分割
            return E010_MitsumoriCommon.SplitByCrlf(obj.ToString()).Count();
        }

        /// <summary>
        /// Splits only on "\n" and measures each line separately in Shift_JIS, where ASCII takes 1
        /// byte and full-width Japanese takes 2. With maxBytes 20, a line of 10 full-width
        /// characters passes and 11 fails. An empty string is one empty line and passes. On the
        /// first failing line, an EE010_002 message formatted with maxBytes is added to the cell's
        /// ValidationErrors and false is returned.
        /// </summary>
        private bool checkInputVal(CellPosition pos, string txtVal, int maxBytes)
        {
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            string[] txtValLines = txtVal.Split(new[] { "\n" }, StringSplitOptions.None);
            foreach (var txtLine in txtValLines)
            {
                if (enc.GetBytes(txtLine).Length > maxBytes)
                {
                    var msg = string.Format(K_ESCOMPASS_CLIENT.Resource.Message.EE010_002, maxBytes);
                    spread[pos].ValidationErrors.Add(new SpreadValidationError(msg, new Exception(msg), -1, -1));
                    new SpreadValidationError(msg, new Exception(msg), -1, -1);
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// 見積用の編集制御
        /// </summary>
        /// <param name="isEnableFlg"></param>
        private void setEnableUpdate(bool isEnableFlg)
        {
            // Under the PLUS_A option, when mitPanel cannot edit, both buttons are left as they
            // are, so this method cannot enable them.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.PLUS_A && !mitPanel.CanEdit)
            {
                return;
            }
            this.update.IsEnabled = isEnableFlg;
            this.uwagakiHozon.IsEnabled = isEnableFlg;
        }

        /// <summary>
        /// Set Comment Color
        /// </summary>
        /// <param name="KSpread"></param>
        private void setCommentColor(GC_CLIENT_CUSTOM.KSpreadGrid KSpread)
        {
            // The first element of the active column's header info is compared with comment
            // property names to decide which colour property to set.
            var columnHeaderInfo = GetColumnHeaderInfo(KSpread.ActiveCellPosition.ColumnName);
            var propName = columnHeaderInfo[0];

            int? selectedColor = null;

            switch (uchiMeiKbn)
            {
                case UCHIMEI_KBN.UCHIWAKE:
                    // The row behind the selection supplies the info object that receives the
                    // colour; when UchiwakeInf is null nothing changes.
                    var uchiRow = KSpread.SelectedItem as VmUchiwakeSearchRet;
                    var uchiwakeInf = uchiRow.UchiwakeInf;
                    if (uchiwakeInf != null)
                    {
                        // Comment
                        if (propName == CommonUtility.GetPropertyName<string>(() => uchiwakeInf.UCHIWAKE_COMMENT))
                        {
                            // The dialog opens only when the active column is a comment column. A
                            // cancelled dialog returns at once, leaving the property, the cell
                            // background and the update button untouched.
                            selectedColor = selectColor();
                            if (!selectedColor.HasValue)
                                return;

                            uchiwakeInf.UCHIWAKE_COMMENT_COLOR = selectedColor;
                            KSpread.ActiveCell.Background = new SolidColorBrush(CommonUtility.Int2Color(selectedColor.Value));
                            // After a colour change, the update button follows
                            // mitsumoriCalc.UpdateFlg instead of being forced on.
                            update.IsEnabled = mitsumoriCalc.UpdateFlg;
                        }
                        // Comment2
                        if (propName == CommonUtility.GetPropertyName<string>(() => uchiwakeInf.UCHIWAKE_COMMENT_2))
                        {
                            selectedColor = selectColor();
                            if (!selectedColor.HasValue)
                                return;

                            uchiwakeInf.UCHIWAKE_COMMENT_COLOR_2 = selectedColor;
                            KSpread.ActiveCell.Background = new SolidColorBrush(CommonUtility.Int2Color(selectedColor.Value));
                            update.IsEnabled = mitsumoriCalc.UpdateFlg;
                        }
                    }
                    break;
                case UCHIMEI_KBN.MEISAI:
                    //明細
                    var meiRow = (VmMeisaiSearchRet)KSpread.SelectedItem;
                    var meisaiInf = meiRow.MeisaiInf;
                    if (meisaiInf != null)
                    {
                        // Comment
                        if (propName == CommonUtility.GetPropertyName<string>(() => meisaiInf.MEISAI_COMMENT))
                        {
                            selectedColor = selectColor();
                            if (!selectedColor.HasValue)
                                return;

                            meisaiInf.MEISAI_COMMENT_COLOR = selectedColor;
                            KSpread.ActiveCell.Background = new SolidColorBrush(CommonUtility.Int2Color(selectedColor.Value));
                            update.IsEnabled = mitsumoriCalc.UpdateFlg;
                        }
                        // Comment2
                        if (propName == CommonUtility.GetPropertyName<string>(() => meisaiInf.MEISAI_COMMENT_2))
                        {
                            selectedColor = selectColor();
                            if (!selectedColor.HasValue)
                                return;

                            meisaiInf.MEISAI_COMMENT_COLOR_2 = selectedColor;
                            KSpread.ActiveCell.Background = new SolidColorBrush(CommonUtility.Int2Color(selectedColor.Value));
                            update.IsEnabled = mitsumoriCalc.UpdateFlg;
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns the dialog's ColorARGB only when the result is OK; any other result yields null,
        /// which callers treat as cancel.
        /// </summary>
        private int? selectColor()
        {
            int? selectedColor = null;
            var colorDialog = new SYMETEC_CLIENT_CUSTOM.KColorDialog();
            var dialogResult = colorDialog.ShowDialog();
            switch (dialogResult)
            {
                case System.Windows.Forms.DialogResult.OK:
                    selectedColor = colorDialog.ColorARGB;
                    break;
                default:
                    break;
            }
            return selectedColor;
        }
        #endregion

        #region 画面イベント
        /// <summary>
        /// Shows the IE015_008 information message once the window's content has rendered, but only
        /// under the ESCOMPASS option with tankaToitsuFlg set and netTeiKbn equal to 2.
        /// </summary>
        private void E015_020_ContentRendered(object sender, EventArgs e)
        {
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ESCOMPASS && tankaToitsuFlg && netTeiKbn == 2)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IE015_008, Display.TXT_KAKUNIN, MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }


        /// <summary>
        /// 単価を設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tankaMst_Click(object sender, RoutedEventArgs e)
        {
            // Collapses mitPanel's own WinMstTanka before opening a separate unit-price master
            // window in REFERENCE mode.
            if (mitPanel.WinMstTanka.Visibility == Visibility.Visible)
            {
                mitPanel.WinMstTanka.Visibility = Visibility.Collapsed;
            }
            var mstTanka = new E050_010_TankaMasterMaintenance(E000_BaseMasterMaintenance.WindowMode.REFERENCE, this);
            mstTanka.buken_no_shiborikomilist = mitPanel.BukenInfo.BUKEN_NO;
            mstTanka.shiborikomiList = this;
            mstTanka.Owner = this;
            // The button is disabled before the non-modal Show, so this window stays usable while
            // a second master window cannot be opened from it.
            this.tankaMst.IsEnabled = false;
            mstTanka.Show();
        }

        public bool SetValueTanka(decimal? decVal, UdtMstKenTankaMeisaiInf udtInf)
        {
            var spreadSI = shiborikomiKekaMeisai;
            List<int> selectedRowNos = new List<int>();
            int selectedRowNo = 0;
            var columnHeaderInf = new DObjMitsumoriColumnHeader();
            var bRetFlg = false;
            // For each selected range, every column whose header table is MEISAI_TN is inspected.
            // The first one fixes columnHeaderInf, and a later one with a different MototeiKbn
            // sets bRetFlg to stop the scan. A header lookup that throws leaves the table name
            // empty, so that column is skipped.
            foreach (CellRange ra in spreadSI.SelectedRanges)
            {
                for (int col = 0; col < ra.ColumnCount; col++)
                {
                    var strTblName = "";
                    try
                    {
                        strTblName = E010_MitsumoriCommon.GetColumnHeaderInfo(spreadSI.Columns[ra.Column + col].Name).TableName;
                    }
                    catch
                    {

                    }
                    if (strTblName == "MEISAI_TN")
                    {
                        if (string.IsNullOrEmpty(columnHeaderInf.ItemName))
                        {
                            columnHeaderInf = E010_MitsumoriCommon.GetColumnHeaderInfo(spreadSI.Columns[ra.Column + col].Name);
                        }
                        else if (columnHeaderInf.MototeiKbn != E010_MitsumoriCommon.GetColumnHeaderInfo(spreadSI.Columns[ra.Column + col].Name).MototeiKbn)
                        {
                            bRetFlg = true;
                            break;
                        }
                    }
                }
                if (bRetFlg)
                {
                    break;
                }
                // Row numbers are collected per range. For example, Row 3 with RowCount 2 adds 3
                // and 4, and a single-row range adds only its Row.
                if (ra.RowCount > 1)
                {
                    for (int r = 0; r < ra.RowCount; r++)
                    {

                        selectedRowNo = ra.Row + r;
                        selectedRowNos.Add(selectedRowNo);
                    }
                }
                else
                {
                    selectedRowNo = ra.Row;
                    selectedRowNos.Add(selectedRowNo);
                }
            }
            // When no price column header was captured, ItemName is still null and the method
            // returns false without touching any row.
            if (columnHeaderInf.ItemName == null)
            {
                return false;
            }
            // Selecting price columns with different MototeiKbn values is refused with a warning,
            // and nothing is written.
            if(bRetFlg)
            {
                MessageBox.Show(this, "単価列が複数選択されています", Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            int i = 0;
            long? meiNo = null;
            VmMeisaiSearchRet vm = new VmMeisaiSearchRet();
            // Column 0 of each updated row is painted with the same ARGB value that is stored as
            // MEISAI_COMMENT_COLOR below.
            var oraColor = new SolidColorBrush(CommonUtility.Int2Color(-8323073));
            // i counts grid rows in display order and is matched against the collected row
            // numbers. Each matched row's MEISAI_NO cell locates its entry in vmMeiSearchRet,
            // which receives the codes from udtInf.
            foreach (var row in spreadSI.Rows)
            {
                if (selectedRowNos.Contains(i))
                {
                    meiNo = (Int64)row.Cells.Where(x => x.Position.ColumnName == "MEISAI_NO").FirstOrDefault().Value;
                    var vmList = vmMeiSearchRet;
                    vm = vmList.Where(x => x.MeisaiInf.MEISAI_NO == meiNo).FirstOrDefault();
                    vm.MeisaiInf.MEISHO_CD = udtInf.MEISHO_CD;
                    vm.MeisaiInf.TEKIYO_CD = udtInf.TEKIYO_CD;
                    vm.MeisaiInf.KAMOKU_CD = udtInf.KAMOKU_CD;
                    vm.MeisaiInf.MEISAI_COMMENT_COLOR = -8323073;
                    spreadSI.Cells[i, 0].Background = oraColor;
                    // ItemName is parsed as an index into MeisaiDetail. For example, "2" takes
                    // that element's MEISAI_TN_SHOSU_KETA as the decimal places and passes 2 to
                    // SetTanka.
                    vm.SetTanka(decVal, vm.MeisaiDetail.ElementAt(int.Parse(columnHeaderInf.ItemName)).MEISAI_TN_SHOSU_KETA, int.Parse(columnHeaderInf.ItemName));
                    // Marks the calculation data as changed for every row that received a price.
                    mitsumoriCalc.DataUpdateFlg = true;
                }
                i++;
            }
            return true;
        }


        /// <summary>
        /// Returning IsValid false rejects the edit, and checkInputVal has already attached a
        /// message to the cell. Checks run in order: the comment limit, then the layout-specific
        /// limits, then checkInputStringLine. A check that passes falls through to the next one.
        /// </summary>
        private ValidationResult validateCell(EditContext ctx, CellPosition pos)
        {
            if (ctx.ColumnName == KEY_UCHIWAKE_COMMENT
                || ctx.ColumnName == KEY_UCHIWAKE_COMMENT_2
                || ctx.ColumnName == KEY_MEISAI_COMMENT
                || ctx.ColumnName == KEY_MEISAI_COMMENT_2)
            {
                // All four comment columns share a fixed limit of 100 Shift_JIS bytes per line,
                // which is 50 full-width characters.
                var maxBytes = 100;
                if (!checkInputVal(pos, ctx.NewText, maxBytes))
                {
                    return new ValidationResult()
                    {
                        IsValid = false,
                        ErrorMessage = "コメントの最大文字数超過"
                    };
                }
            }

            // The layout-specific limits apply only when ctx.MotoTeiKbn is 0 or more; other edits
            // skip directly to the final line check.
            if (ctx.UchiMeiKbn == UCHIMEI_KBN.UCHIWAKE)
            {
                // This local name shadows the class-level key and holds the TEKIYO_NM property
                // name of udtUchiTekiyo, which is matched exactly against the column.
                var KEY_TEKIYO_NM = CommonUtility.GetPropertyName<string>(() => udtUchiTekiyo.TEKIYO_NM);
                //内訳：元手列が編集可能または自由入力(Web改修対応)
                if (ctx.MotoTeiKbn >= 0)
                {
                    if (ctx.ColumnName == UCHIWAKE_NM)
                    {
                        // The MEISHO_MOJISU_KBN setting, cast to int, is used directly as the byte
                        // limit for each line.
                        var maxBytes = (int)mitPanel.ViewModel.BukenSetei.MEISHO_MOJISU_KBN;
                        if (!checkInputVal(pos, ctx.NewText, maxBytes))
                        {
                            return new ValidationResult()
                            {
                                IsValid = false,
                            };
                        }

                    }
                    else if (ctx.ColumnName == UCHIWAKE_BIKO)
                    {
                        // UCHIWAKE_BIKO has a fixed limit of 20 bytes per line.
                        var maxBytes = 20;
                        if (!checkInputVal(pos, ctx.NewText, maxBytes))
                        {
                            return new ValidationResult()
                            {
                                IsValid = false,
                            };
                        }
                    }
                    else if (ctx.ColumnName == KEY_TEKIYO_NM)
                    {
                        // The TEKIYO column limit comes from the TEKIYO_MOJISU_KBN setting, cast
                        // to int.
                        var maxBytes = (int)mitPanel.ViewModel.BukenSetei.TEKIYO_MOJISU_KBN;

                        if (!checkInputVal(pos, ctx.NewText, maxBytes))
                        {
                            return new ValidationResult()
                            {
                                IsValid = false,
                            };
                        }
                    }
                }
            }
            else if (ctx.UchiMeiKbn == UCHIMEI_KBN.MEISAI)
            {
                // For MEISAI, the TEKIYO column name is taken from udtMeiTekiyo instead, and the
                // limits mirror the UCHIWAKE branch.
                var KEY_TEKIYO_NM = CommonUtility.GetPropertyName<string>(() => udtMeiTekiyo.TEKIYO_NM);
                //明細：元手列が編集可能または自由入力(Web改修対応)
                if (ctx.MotoTeiKbn >= 0)
                {
                    if (ctx.ColumnName == MEISAI_NM)
                    {
                        var maxBytes = (int)mitPanel.ViewModel.BukenSetei.MEISHO_MOJISU_KBN;
                        if (!checkInputVal(pos, ctx.NewText, maxBytes))
                        {
                            return new ValidationResult()
                            {
                                IsValid = false,
                            };
                        }

                    }
                    else if (ctx.ColumnName == MEISAI_BIKO)
                    {
                        //２０バイトに決め打ち。
                        var maxBytes = 20;
                        if (!checkInputVal(pos, ctx.NewText, maxBytes))
                        {
                            return new ValidationResult()
                            {
                                IsValid = false,
                            };
                        }
                    }
                    else if (ctx.ColumnName == KEY_TEKIYO_NM)
                    {
                        var maxBytes = (int)mitPanel.ViewModel.BukenSetei.TEKIYO_MOJISU_KBN;
                        if (!checkInputVal(pos, ctx.NewText, maxBytes))
                        {
                            return new ValidationResult()
                            {
                                IsValid = false,
                            };
                        }
                    }
                }
            }
            // 入力文字数チェック
            bool isNetSimulatorFlg = true;
            string msg = null;
            // Every edit not rejected above goes through checkInputStringLine on the cell at pos,
            // with the flag set to true.
            if (!checkInputStringLine(spread[pos], msg, isNetSimulatorFlg))
            {
                return new ValidationResult()
                {
                    IsValid = false,
                };
            }

            // Only an edit that passes every applicable check is accepted.
            return new ValidationResult()
            {
                IsValid = true,
            };
        }
        #endregion
    }
}
