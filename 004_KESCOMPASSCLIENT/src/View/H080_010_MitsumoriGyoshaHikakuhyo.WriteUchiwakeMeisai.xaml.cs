/*
 * Handles a comparison-sheet dialog and writes its selected estimate data into an Excel workbook
 * held in the shared objExcelOutput field. OK validates the input, resolves the selected tree row
 * for the active mode (kamokubetsuFlg) and starts the output. During output, sheets are copied
 * from a template sheet and then found again by the same "見積比較表_" name, so each copy must exist
 * before the writer that selects it runs. The writers share objExcelOutput's current sheet and
 * ErrorNo, the setCol dictionary and the per-column formula arrays, and they report failure by
 * returning false, -1 or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN;
using JalvoRia.ExcelCreator;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H080_010_MitsumoriGyoshaHikakuhyo.xaml の相互作用ロジック
    /// </summary>
    public partial class H080_010_MitsumoriGyoshaHikakuhyo : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        private void kamokubetsuTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // The as-cast leaves KamokubetsuSelectTree null when the new tree item is not a
            // VmTree<UdtKamokubetsuMeisaiTreeRet>.
            KamokubetsuSelectTree = e.NewValue as VmTree<UdtKamokubetsuMeisaiTreeRet>;
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // Stops before any selection is resolved or any file work begins, so a failed check
            // leaves the dialog open and unchanged.
            if (!InputCheck())
                return;
            // Only the tree for the active mode is resolved. The current selection is passed in
            // together with motoTeiKbn's value and the All condition, and the helper's result
            // replaces it.
            if (kamokubetsuFlg)
                KamokubetsuSelectTree = PageDataHelper.GetGridRowData(kamokubetsuTree.Items.SourceCollection as IEnumerable<object>, motoTeiKbn.SelectedValue, ClientConstant.TARGET_CONDITION.All, KamokubetsuSelectTree) as VmTree<UdtKamokubetsuMeisaiTreeRet>;
            else
                uchiwakeSelectTree = PageDataHelper.GetGridRowData(uchiwakeTree.Items.SourceCollection as IEnumerable<object>, motoTeiKbn.SelectedValue, ClientConstant.TARGET_CONDITION.All, uchiwakeSelectTree);
            // save dialog, template copy, write and copy out; it closes the dialog once the file is saved
            OutputGyoshaHikakuEvent();
        }

        private bool InputCheck()
        {
            // Each failed check shows a warning and returns false at once, so only the first
            // problem found is reported.
            if (motoTeiKbn.SelectedItem == null)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.WH070_001, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            // The row-count check looks only at the grid for the active mode; WH070_002 is shown
            // whichever grid is empty.
            if (!kamokubetsuFlg && outputView.RowCount == 0)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.WH070_002, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            if (kamokubetsuFlg && kamokubetsuOutputView.RowCount == 0)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.WH070_002, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            return true;
        }

        private int shitaMitsumori_Besshi(List<UdtIOShitaMitsumori> ioShitamitsumoriList_kodomo, List<UdtIOShitaMitsumori> res2, string subname, UdtReadUchiwakeTreeRet item_param, string uchiwakeName_sheet, int ctr)
        {
            // Adds a copy of the template sheet at the end of the workbook, named from the sheet
            // name and the counter. For example, with ctr 2 the sheet ends in "_別紙2".
            // write_UchiwakeMeisai_Kodomo is then given that same suffix.
            objExcelOutput.CopySheet(objExcelOutput.SheetNo2(TEMPLATE_SHEET_NAME_UCHIWAKE),
                                           objExcelOutput.SheetCount,
                                           "見積比較表_" + uchiwakeName_sheet + "_別紙" + ctr);
            if (!write_UchiwakeMeisai_Kodomo(res2, uchiwakeName_sheet + "_別紙" + ctr, item_param, subname, ctr))
            {
                // An error is shown and -1 is returned for this level; no further child sheets are
                // made from here.
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                return -1;
            }
            foreach (var item in res2)
            {
                // Picks the rows whose OYA_MEISAI_NO is this row's MEISAI_NO, in display order.
                // Each parent that has children gets its own appendix sheet.
                var ioShitamitsumoriList = ioShitamitsumoriList_kodomo.Where(x => x.OYA_MEISAI_NO == item.MEISAI_NO).OrderBy(i => i.MEISAI_DISP_NO);
                if (ioShitamitsumoriList.Count() > 0)
                {
                    ctr++;
                    // The counter is bumped before recursing and the returned value is kept, so
                    // numbering runs depth first across the whole tree. For example, starting at 1
                    // with parents A and B that each have one childless child, A's children go to
                    // 別紙2, B's to 別紙3, and 3 is returned.
                    ctr = shitaMitsumori_Besshi(ioShitamitsumoriList_kodomo, ioShitamitsumoriList.ToList(), subname + "_" + item.MEISAI_NM, item_param, uchiwakeName_sheet, ctr);
                }
            }
            return ctr;
        }
        /// <summary>
        /// These four one-line wrappers only await the matching data call and return its result
        /// unchanged.
        /// </summary>
        private async Task<IEnumerable<UdtShitamitsumoriGyoshaInf>> readShitamitsumoriGyoshaInf(UdtReadUchiwakeTreeRet uchiwakeTree)
            => await this.getAkiGyoshaKbnTable(uchiwakeTree);
        private async Task<IEnumerable<UdtShitamitsumoriGyoshaInf>> readShitamitsumoriGyoshaInf(UdtKamokubetsuMeisaiTreeRet uchiwakeTree)
            => await this.getKamokubetsuAkiGyoshaKbnTable(uchiwakeTree);
        private async Task<IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet>> readShitamitsumoriTorikomiList(UdtKamokubetsuShukeiListRet bukenUchiwakePrm)
            => await this.getKamokubetsuShitaSelectedMeisaiList(bukenUchiwakePrm);
        private async Task<IEnumerable<UdtKamokubetsuShitaMitsumoriMeisai>> readMeisaiInfList(UdtKamokubetsuShukeiListRet bukenUchiwakePrm)
            => await this.SelectedKamokubetsuUchiwakeRowChanging(bukenUchiwakePrm);

        private IEnumerable<UdtIOShitaMitsumori> get_UchiwakeEachMeisai(IEnumerable<UdtIOShitaMitsumori> ioShitaMitsumori_param, long? uchiwakeNo_param)
        {
            // The query is deferred: it runs each time the result is enumerated. Rows are sorted
            // by MEISAI_NO and then MEISAI_DISP_NO within it.
            var ioShitamitsumoriList = ioShitaMitsumori_param.Where(x => x.UCHIWAKE_NO == uchiwakeNo_param)
                                            .OrderBy(x => x.MEISAI_NO)
                                            .ThenBy(x => x.MEISAI_DISP_NO);

            return ioShitamitsumoriList;
        }
        private IEnumerable<UdtIOKamokubetsuShitaMitsumori> get_UchiwakeEachMeisai(IEnumerable<UdtIOKamokubetsuShitaMitsumori> ioShitaMitsumori_param, string kamokuCd_param)
        {
            // Unlike the overload above, no sort is applied, so rows keep the order of the source
            // sequence.
            var ioShitamitsumoriList = ioShitaMitsumori_param.Where(x => x.KAMOKU_CD == kamokuCd_param);

            return ioShitamitsumoriList;
        }
        private bool write_UchiwakeMeisai(IEnumerable<UdtIOKamokubetsuShitaMitsumori> ioShitamitsumoriList_param, string uchiwakeName_sheet_param, UdtKamokubetsuMeisaiTreeRet uchiwakeTree_param)
        {
            // Row first holds the sheet index and later the last detail row returned by
            // write_MeisaiRecord.
            int? Row = 0;
            //変数初期化
            Row = objExcelOutput.SheetNo2("見積比較表_" + uchiwakeName_sheet_param);
            //シート取得失敗（必要なシートが存在しない）
            if (objExcelOutput.ErrorNo != ErrorNo.OK) return false;

            //数ｼｰﾄ選択
            objExcelOutput.SheetNo = (int)Row;
            //変更シートを選択失敗（必要なシートが存在しない）
            if (objExcelOutput.ErrorNo != ErrorNo.OK) return false;

            //数明細行ｺﾋﾟｰ
            if (!excel_row_copy(MitsumoriCommon.UM_ROW_SHEET_DATA.UM_ROW_UCWK_KAISO_NM + 1, MitsumoriCommon.UM_ROW_SHEET_DATA.UM_ROW_UCWK_KAISO_NM + 3, 1))
                return false;

            // The KAMOKU_NM heading goes one row above UM_ROW_UCWK_KAISO_NM, in the heading
            // column.
            objExcelOutput.Pos(MitsumoriCommon.UM_COL_SHEET_DATA.UM_COL_UCWK_KAISO_NM, MitsumoriCommon.UM_ROW_SHEET_DATA.UM_ROW_UCWK_KAISO_NM - 1).Str = uchiwakeTree_param.KAMOKU_NM;
            //失敗（なし）
            if (objExcelOutput.ErrorNo != ErrorNo.OK) return false;

            // setCol is a shared field. It is replaced with an empty dictionary before
            // write_MeisaiRecord runs, so nothing from an earlier sheet carries over.
            setCol = new Dictionary<int, int>();

            //数明細ﾚｺｰﾄﾞ出力
            Row = write_MeisaiRecord(ioShitamitsumoriList_param);
            // A null row from write_MeisaiRecord means the detail write failed.
            if (Row == null) return false;

            // The subtotal row sits two rows below the last detail row.
            objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_MEISHO, (int)Row + 2).Value = "小計";
            objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_KG, (int)Row + 2).Value = totalSiki;

            // Indexes 0 to 9 are per-vendor columns and index 10 is the total column. The formula
            // arrays are rewritten in place, so the closing ")" is added during this pass.
            for (var i = 0; i < 11; i++)
            {
                var chkFlg = false;
                // Under option TP0011 each index has three parallel formula sets (cellName_total,
                // _gyosha and _keihi), each built by the same rules. chkFlg is shared, so an empty
                // range in any set blanks all three cells.
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.TP0011)
                {
                    // With no formula started, a SUM is built only when both range ends are
                    // present. If either is missing, the cell is left blank.
                    if (string.IsNullOrEmpty(cellName_total[i]))
                    {
                        if (!(string.IsNullOrEmpty(area1[i]) || string.IsNullOrEmpty(area2[i])))
                        {
                            var cell_area = "," + area1[i] + ":" + area2[i];
                            if (string.IsNullOrEmpty(cellName_total[i]))
                                cellName_total[i] = "SUM(" + cell_area + ")";
                        }
                        else
                        {
                            cellName_total[i] = string.Empty;
                            chkFlg = true;
                        }
                    }
                    else if (string.IsNullOrEmpty(area1[i]) && string.IsNullOrEmpty(area2[i]))
                        cellName_total[i] = cellName_total[i] + ")";
                    else
                        cellName_total[i] = cellName_total[i] + "," + area1[i] + ":" + area2[i] + ")";


                    if (string.IsNullOrEmpty(cellName_total_gyosha[i]))
                    {
                        if (!(string.IsNullOrEmpty(area1_gyosha[i]) || string.IsNullOrEmpty(area2_gyosha[i])))
                        {
                            var cell_area = "," + area1_gyosha[i] + ":" + area2_gyosha[i];
                            if (string.IsNullOrEmpty(cellName_total_gyosha[i]))
                                cellName_total_gyosha[i] = "SUM(" + cell_area + ")";
                        }
                        else
                        {
                            cellName_total_gyosha[i] = string.Empty;
                            chkFlg = true;
                        }
                    }
                    else if (string.IsNullOrEmpty(area1_gyosha[i]) && string.IsNullOrEmpty(area2_gyosha[i]))
                        cellName_total_gyosha[i] = cellName_total_gyosha[i] + ")";
                    else
                        cellName_total_gyosha[i] = cellName_total_gyosha[i] + "," + area1_gyosha[i] + ":" + area2_gyosha[i] + ")";


                    if (string.IsNullOrEmpty(cellName_total_keihi[i]))
                    {
                        if (!(string.IsNullOrEmpty(area1_keihi[i]) || string.IsNullOrEmpty(area2_keihi[i])))
                        {
                            var cell_area = "," + area1_keihi[i] + ":" + area2_keihi[i];
                            if (string.IsNullOrEmpty(cellName_total_keihi[i]))
                                cellName_total_keihi[i] = "SUM(" + cell_area + ")";
                        }
                        else
                        {
                            cellName_total_keihi[i] = string.Empty;
                            chkFlg = true;
                        }
                    }
                    else if (string.IsNullOrEmpty(area1_keihi[i]) && string.IsNullOrEmpty(area2_keihi[i]))
                        cellName_total_keihi[i] = cellName_total_keihi[i] + ")";
                    else
                        cellName_total_keihi[i] = cellName_total_keihi[i] + "," + area1_keihi[i] + ":" + area2_keihi[i] + ")";
                }
                else
                {
                    // Without TP0011, only cellName_total is built, using the same three cases.
                    if (string.IsNullOrEmpty(cellName_total[i]))
                    {
                        if (!(string.IsNullOrEmpty(area1[i]) || string.IsNullOrEmpty(area2[i])))
                        {
                            var cell_area = "," + area1[i] + ":" + area2[i];
                            if (string.IsNullOrEmpty(cellName_total[i]))
                                cellName_total[i] = "SUM(" + cell_area + ")";
                        }
                        else
                        {
                            cellName_total[i] = string.Empty;
                            chkFlg = true;
                        }
                    }
                    else if (string.IsNullOrEmpty(area1[i]) && string.IsNullOrEmpty(area2[i]))
                        cellName_total[i] = cellName_total[i] + ")";
                    else
                        cellName_total[i] = cellName_total[i] + "," + area1[i] + ":" + area2[i] + ")";
                }

                //合計
                if (i == 10)
                    objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_KG, (int)Row + 2).Value = ("=" + cellName_total[i]);
                else
                {
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.TP0011)
                    {
                        // For TP0011 each vendor takes six columns. For example, i = 0 writes the
                        // total to column 14, the gyosha formula to 10 and the keihi formula to
                        // 12, and i = 9 writes to 68, 64 and 66.
                        objExcelOutput.Pos(14 + (i * 6), (int)Row + 2).Value = (chkFlg ? string.Empty : "=" + cellName_total[i]);
                        objExcelOutput.Pos(10 + (i * 6), (int)Row + 2).Value = (chkFlg ? string.Empty : "=" + cellName_total_gyosha[i]);
                        objExcelOutput.Pos(12 + (i * 6), (int)Row + 2).Value = (chkFlg ? string.Empty : "=" + cellName_total_keihi[i]);
                    }
                    else
                        objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_SATEI_KINGAKU + (i * 4), (int)Row + 2).Value = (chkFlg ? string.Empty : "=" + cellName_total[i]);
                }
            }

            // ErrorNo is checked only once, after all subtotal cells have been written.
            if (objExcelOutput.ErrorNo != ErrorNo.OK) return false;

            var border_top = string.Empty;
            var border_bottom = string.Empty;
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.TP0011)
            {
                // Draws a continuous black bottom border three rows below the subtotal. It spans B
                // to BQ for TP0011 and B to AW otherwise, matching the wider six-column layout.
                border_top = "B" + (Row + 5) + "";
                border_bottom = "BQ" + (Row + 5) + "";
                objExcelOutput.Cell(border_top + ":" + border_bottom).Attr.LineBottom(BorderStyle.Continuous, xlColor.Black);
            }
            else
            {
                border_top = "B" + (Row + 5) + "";
                border_bottom = "AW" + (Row + 5) + "";
                objExcelOutput.Cell(border_top + ":" + border_bottom).Attr.LineBottom(BorderStyle.Continuous, xlColor.Black);
            }
            if (objExcelOutput.ErrorNo != ErrorNo.OK) return false;
            return true;
        }
    }
}
