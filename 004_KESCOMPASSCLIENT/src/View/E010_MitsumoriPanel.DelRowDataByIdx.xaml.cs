/*
 * Handles row-level actions on the spread grid for UCHIWAKE and MEISAI data: marking a row for
 * deletion, copying cell values down from rows above, resetting the SU/KIN UCHI_KBN flags, and
 * clearing a MEISAI row's summary and HENKO fields. Each method starts from a grid row or column
 * index. It uses DataKbn and the column's item name to pick a branch, then gets the matching view
 * model or row index from DataControl. Changes go either to the view model's Kihon/Detail records
 * or straight to cell values. Deletion is recorded mostly through UPDATE_CD, and tree displays are
 * updated through DataControl.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using GC_CLIENT_CUSTOM;
using System.Windows.Threading;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;
using SYMETEC_CLIENT_CUSTOM;
using Microsoft.Win32;
using K_ESCOMPASS_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using BRATEFEN.Common;
using K_ESCOMPASS_CLIENT_LIB;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl , INotifyPropertyChanged
    {
        /// <summary>
        /// 対象行削除
        /// </summary>
        public void DelRowDataByIdx(int actIdx)
        {
            #region 内訳明細判定
            // The branch index of the main row. Each case below uses it to find the main row among
            // the rows that share a KanriNo.
            int? edaban = DataControl.GetMainRowEdaban();

            // DataKbn decides which view list actIdx refers to. Any value other than UCHIWAKE or
            // MEISAI returns without changing anything.
            switch (DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    VmUchiwakeView vmUchiwake = null;
                    VmUchiwakeView vmUchiwakeMain = null;
                    //内訳情報取得
                    vmUchiwake = this.UchiwakeView.Select((n, index) => new { index, n })
                                                         .ToDictionary(n => n.index, n => n.n)
                                                         .Where(A => A.Key == actIdx).Select(A => A.Value).First();
                    // vmUchiwake is the element at position actIdx, found by indexing the
                    // sequence. First throws if actIdx is outside the list. The main row is then
                    // the non-"T" row with the same KanriNo and the edaban read above, and First
                    // throws if no row matches.
                    vmUchiwakeMain = this.UchiwakeView.Where(A => vmUchiwake.KanriNo == A.KanriNo && A.KanriRowType != "T"
                                                                       && A.KanriRowEdaban == edaban).First();

                    //内訳の新規行は何もせずに削除（画面処理）
                    if (vmUchiwakeMain.KanriRowState == "N") { return; }

                    // UPDATE_CD "D" means the row is already marked, so nothing is done. "I" is
                    // passed to DelRowOnUchiwakeData. Any other code is set to "D" on the row
                    // found at actIdx.
                    switch (vmUchiwakeMain.UchiwakeKihon.UPDATE_CD)
                    {
                        case "D":
                            break;
                        case "I":
                            this.DataControl.DelRowOnUchiwakeData(vmUchiwakeMain);
                            break;
                        default:
                            vmUchiwake.UchiwakeKihon.UPDATE_CD = "D";
                            break;
                    }
                    //ツリーから削除（明細を子にもつ親ツリー表示）
                    this.DataControl.DelUchiwakeTree(vmUchiwakeMain.UchiwakeKihon);

                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    VmMeisaiView vmMeisai = null;
                    //明細情報取得
                    vmMeisai = this.MeisaiView.Select((n, index) => new { index, n })
                                                        .ToDictionary(n => n.index, n => n.n)
                                                        .Where(A => A.Key == actIdx).Select(A => A.Value).First();
                    // vmMeisai is replaced by the main row of the same KanriNo and edaban.
                    // Everything below, including the tree keys, reads from that main row.
                    vmMeisai = this.MeisaiView.Where(A => vmMeisai.KanriNo == A.KanriNo && A.KanriRowType != "T"
                                                                   && A.KanriRowEdaban == edaban).First();

                    //明細の新規行は何もせずに削除（画面処理）
                    if (vmMeisai.KanriRowState == "N") { return; }

                    // Same scheme as the UCHIWAKE case: "D" is left alone, "I" goes to
                    // DelRowOnMeisaiData, and other codes become "D".
                    switch (vmMeisai.MeisaiKihon.UPDATE_CD)
                    {
                        case "D":
                            break;
                        case "I":
                            this.DataControl.DelRowOnMeisaiData(vmMeisai);
                            break;
                        default:
                            vmMeisai.MeisaiKihon.UPDATE_CD = "D";
                            break;
                    }

                    //別紙親ツリーから削除
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia
                        || ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.norrovik)
                    {
                        // The BESHI parent tree is updated only for the garretia or norrovik
                        // option codes, and only when this setting is on.
                        if (Properties.Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA)
                        {
                            // The key passed to DelBeshiOyaTree is built from BUKEN_NO,
                            // UCHIWAKE_NO and KARI_UCHIWAKE_NO of the MEISAI row.
                            UdtIOUchiwakeInf uchiwakeInf = new UdtIOUchiwakeInf();
                            uchiwakeInf.BUKEN_NO = vmMeisai.MeisaiKihon.BUKEN_NO;
                            uchiwakeInf.UCHIWAKE_NO = vmMeisai.MeisaiKihon.UCHIWAKE_NO;
                            uchiwakeInf.KARI_UCHIWAKE_NO = vmMeisai.MeisaiKihon.KARI_UCHIWAKE_NO;
                            this.DataControl.DelBeshiOyaTree(uchiwakeInf, vmMeisai.MeisaiKihon);
                        }
                    }
                    break;
                default:
                    return;
            }
            #endregion
        }

        /// <summary>
        /// 対象１セル（カーソルから１つ上のセル値雛形）
        /// </summary>
        public void PasteCellUpperBySingle(int rowIdx, int colIdx)
        {
            // Copies the value from the row directly above in the same column. rowIdx 0 would
            // index row -1, so callers must pass a row below the first.
            var act = spread.Rows[rowIdx].Cells[colIdx];
            var upper = spread.Rows[rowIdx - 1].Cells[colIdx];
            act.Value = upper.Value;
        }

        /// <summary>
        /// 対象１セル（カーソルから１つ上のセル値 摘要名称 雛形）
        /// </summary>
        public void PasteCellUpperByTekiyo(int rowIdx, int colIdx)
        {
            // For the TEKIYO_NM column the source is simply rowIdx-1. For any other column,
            // DataControl finds the source row for the current mode. For example, rowIdx 12 on
            // TEKIYO_NM copies from row 11.
            var itemName = GetItemName(this.spread.Columns[colIdx].Name);
            int upperRowIdx = 0;
            switch (itemName)
            {
                case "TEKIYO_NM":
                    upperRowIdx = rowIdx - 1;
                    break;
                default:
                    switch (this.DataKbn)
                    {
                        case DATA_KBN.UCHIWAKE:
                            upperRowIdx = this.DataControl.GetViewRowUpperIdxUchiwake(rowIdx);
                            break;
                        default:
                            upperRowIdx = this.DataControl.GetViewRowUpperIdxMeisai(rowIdx);
                            break;
                    }
                    break;
            }
            var act = spread.Rows[rowIdx].Cells[colIdx];
            var upper = spread.Rows[upperRowIdx].Cells[colIdx];
            act.Value = upper.Value;

            return;
        }

        /// <summary>
        /// 対象２セル
        /// 　　単／複価行の場合は上２行
        ///     摘要行の場合同一行の２つ上行と下行
        ///     それ以外の場合同一縦列の上行と下行
        /// </summary>
        public void PasteCellUpperByMulti(int rowIdx, int colIdx)
        {
            int targetRowIdx = 0;
            int upperRowIdx = 0;

            // The row's Tag holds its view model. A KanriRowEdaban of 0 marks the first row of a
            // two-row pair, so the pair is rowIdx and rowIdx+1. Otherwise the pair is rowIdx-1 and
            // rowIdx. For example, rowIdx 10 with edaban 1 gives targetRowIdx 9 and upperRowIdx
            // 10.
            var vmView = (this.spread.Rows[rowIdx]) .Tag as VmSpreadViewBase;
            if(vmView.KanriRowEdaban == 0)
            {
                targetRowIdx = rowIdx;
                upperRowIdx = rowIdx + 1;
            }
            else
            {
                targetRowIdx = rowIdx - 1;
                upperRowIdx = rowIdx;
            }

            int upperRowIdxLower = 0;
            int upperRowIdxUpper = 0;

            #region 上面ポイント設定
            // On TEKIYO_NM each row of the pair copies from the row two above it. Continuing the
            // example, rows 9 and 10 read from rows 7 and 8. For other columns, DataControl gives
            // the source for the second row, and the first row copies from the row just before
            // that index.
            var itemName = GetItemName(this.spread.Columns[colIdx].Name);
            switch (itemName)
            {
                case "TEKIYO_NM":
                    upperRowIdxLower = targetRowIdx - 2;
                    upperRowIdxUpper = upperRowIdx - 2;
                    break;
                default:
                    switch (this.DataKbn)
                    {
                        case DATA_KBN.UCHIWAKE:
                            upperRowIdxUpper = this.DataControl.GetViewRowUpperIdxUchiwake(rowIdx);
                            break;
                        default:
                            upperRowIdxUpper = this.DataControl.GetViewRowUpperIdxMeisai(rowIdx);
                            break;
                    }
                    upperRowIdxLower = upperRowIdxUpper - 1;
                    break;
            }
            #endregion

            var actLower = spread.Rows[targetRowIdx].Cells[colIdx];
            var actUpper = spread.Rows[upperRowIdx].Cells[colIdx];

            var upperLower = spread.Rows[upperRowIdxLower].Cells[colIdx];
            var upperUpper = spread.Rows[upperRowIdxUpper].Cells[colIdx];

            // The first row of the pair takes upperLower and the second row takes upperUpper, so
            // the two-row layout of the source pair is kept.
            actLower.Value = upperLower.Value;
            actUpper.Value = upperUpper.Value;

            return;
        }


        /// <summary>
        /// 個数区分・金額区分を0にリセットする
        /// </summary>
        public void ChangeSuryoTankaKbnValue(int rowIdx, int colIdx)
        {
            var act = spread.Rows[rowIdx].Cells[colIdx];
            // The header info gives the item name that selects the case. Its MototeiKbn is the key
            // into the Detail dictionary, and .Value throws if it is null.
            var itemState = GetColumnHeaderInfo(act.Position.ColumnName);

            VmUchiwakeView vmUchiwake = null;
            VmMeisaiView vmMeisai = null;
            UdtIOUchiwakeDetail uchiwake = null;
            UdtIOMeisaiDetail meisai = null;

            switch (itemState.ItemName)
            {
                case "UCHIWAKE_SU":
                    // Every case looks up the row's view model by grid row index, then resets one
                    // KBN field on the detail for that column's MototeiKbn.
                    vmUchiwake = this.DataControl.GetUchiwakeViewByRowNo(rowIdx);
                    uchiwake = vmUchiwake.UchiwakeDetail[itemState.MototeiKbn.Value];
                    uchiwake.UCHIWAKE_SU_UCHI_KBN = 0;   //0：地場※（加算）
                    break;
                case "UCHIWAKE_TN":
                    vmUchiwake = this.DataControl.GetUchiwakeViewByRowNo(rowIdx);
                    uchiwake = vmUchiwake.UchiwakeDetail[itemState.MototeiKbn.Value];
                    uchiwake.UCHIWAKE_KIN_UCHI_KBN = 0;  //0：地場※（加算）
                    break;
                case "MEISAI_SU":
                    vmMeisai = this.DataControl.GetMeisaiViewByRowNo(rowIdx);
                    meisai = vmMeisai.MeisaiDetail[itemState.MototeiKbn.Value];
                    meisai.MEISAI_SU_UCHI_KBN = 0;       //0：地場※（加算）
                    break;
                case "MEISAI_TN":
                    vmMeisai = this.DataControl.GetMeisaiViewByRowNo(rowIdx);
                    meisai = vmMeisai.MeisaiDetail[itemState.MototeiKbn.Value];
                    // A MEISAI_KIN_UCHI_KBN of 9 is kept as it is. Only other values are reset to
                    // 0.
                    if(meisai.MEISAI_KIN_UCHI_KBN != 9)
                        meisai.MEISAI_KIN_UCHI_KBN = 0;      //0：地場※（加算）
                    break;
                // Columns other than the four SU/TN items are left unchanged.
                default:
                    break;
            }

            return;
        }

        /// <summary>
        /// 各明細・内訳削除時の単価欄クリアを行います
        /// </summary>
        /// <param name="kSpread">VmSpreadのbase</param>
        /// <param name="row"></param>
        public void teiKakeritsuCdClear(KSpreadGrid kSpread, int row)
        {
            // VmMeisaiView を取得
            VmMeisaiView vmMeisai = null;
            // Gets the main MEISAI view model for the given grid and row, passing true for the
            // lookup flag. The fields cleared below belong to that main row, whatever pair row was
            // clicked.
            vmMeisai = DataControl.GetMMainViewByRowIdx(kSpread, row, true);

            // サマリデータクリア
            vmMeisai.MeisaiKihon.MEISHO_CD = null;
            // Code, comment, comment color and SHUBETSU fields are cleared. MEISAI_SHUBETSU_KBN
            // goes back to 0 rather than null.
            vmMeisai.MeisaiKihon.TEKIYO_CD = null;
            vmMeisai.MeisaiKihon.MEISAI_COMMENT = null;
            vmMeisai.MeisaiKihon.MEISAI_SHUBETSU_KBN = 0;
            vmMeisai.MeisaiKihon.MEISAI_COMMENT_COLOR = null;
            vmMeisai.MeisaiKihon.MEISAI_COMMENT_COLOR_2 = null;

            // 価格改定クリア
            foreach (var detailMeisai in vmMeisai.MeisaiDetail.Values)
            {
                // All ten HENKO_n_KBN fields are nulled on every detail entry, whatever MototeiKbn
                // the entry belongs to.
                detailMeisai.HENKO_1_KBN = null;
                detailMeisai.HENKO_2_KBN = null;
                detailMeisai.HENKO_3_KBN = null;
                detailMeisai.HENKO_4_KBN = null;
                detailMeisai.HENKO_5_KBN = null;
                detailMeisai.HENKO_6_KBN = null;
                detailMeisai.HENKO_7_KBN = null;
                detailMeisai.HENKO_8_KBN = null;
                detailMeisai.HENKO_9_KBN = null;
                detailMeisai.HENKO_10_KBN = null;
            }

            // 薄色クリア
            SetSpreadStyleMeisai(getBindRowIdxByDetail(vmMeisai.MeisaiKihon), 1);

            // 行色クリア
            setRowColorMeisaiBySingle(row);
        }

        /// <summary>
        /// 選択範囲の単価を取得
        /// </summary>
        /// <returns></returns>
        private IEnumerable<object> GetSelectInTankaForClear()
        {
            // The local variable shadows the field, so the same grid instance is passed to the
            // overload.
            var spread = this.spread;

            // Only the first selected range is read. Any other ranges in a multi-selection are
            // ignored, and an empty selection makes this index throw.
            CellRange rowRange = spread.SelectedRanges[0];

            // Collecting the values is left to the overload that takes the grid and the range.
            return GetSelectInTankaForClear(spread, rowRange);
        }
    }
}
