/*
 * Builds the list of grid cells for quantity and unit price that the cursor steps through for a
 * given move kind, and the list of indexed view-model rows those moves work on.
 * getTankaSuryoCellList takes each spread row in turn. It drops rows by row type, branch number
 * (edaban), view type, option code and move direction. It then keeps the quantity/price columns
 * (plus the _RT columns for the two-record under move) that isOkParameter accepts for that row's
 * detail data. DataKbn selects between the uchiwake and meisai layouts, whose branches run the
 * same steps on different types and keys. getTankaSuryoRowList and its two casting wrappers fetch
 * rows through DataControl.GetBaseMainViewAll, deciding from option code, view type and move kind
 * whether the upper dataset rows are included.
 */
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Ribbon;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN;
using BRATEFEN.Common;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_01_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>できる数量、単価のセル一覧を取得</summary>
        private IEnumerable<DObjPosition> getTankaSuryoCellList(E010_MitsumoriCommon.MOVE_CURSOR_KBN kbn)
        {
            // Holding this.spread in a local means the column filter and the row loop below both
            // read the same grid instance.
            var currentSpread = this.spread;
            // Positions are appended row by row in grid order, and within a row in ascending
            // column index because cols is sorted by Index; a DataKbn matching neither case
            // returns this list empty.
            var returnValue = new List<DObjPosition>();

            #region セル情報の元になるデータから、数量、単価の列名一覧を取得

            //合算時も1:1で見積データ出力するように修正
            DataControl.GetMainRowEdaban();

            bool AllRowFlg = ViewModel.MoveAllTankaCell.Value;
            bool underRtFlg = false;
            // underRtFlg becomes true only when two-record work is on and the move is
            // UNDER_SURYO_TANKA; only then do the rate (_RT) columns join the column filters
            // below.
            if (ViewModel.IsCheckTwoRecordWork == true && kbn == E010_MitsumoriCommon.MOVE_CURSOR_KBN.UNDER_SURYO_TANKA)
            {
                underRtFlg = true;
            }
            // 行全てから数量、単価の列のみで取得
            IEnumerable<Column> cols = null;
            // Only the UCHIWAKE and MEISAI layouts produce cells; the switch has no default
            // branch.
            switch (DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    // Columns match when their Name contains a key anywhere in it, not only when
                    // it equals the key. ToArray fixes the set once so the filter is not rerun for
                    // every row.
                    cols = currentSpread.Columns
                        .Where(A => A.Name.Contains(E010_MitsumoriCommon.KEY_UCHIWAKE_TANKA)
                            || A.Name.Contains(E010_MitsumoriCommon.KEY_UCHIWAKE_SU)
                            || (underRtFlg && A.Name.Contains(E010_MitsumoriCommon.KEY_UCHIWAKE_TN_RT))
                            || (underRtFlg && A.Name.Contains(E010_MitsumoriCommon.KEY_UCHIWAKE_SU_RT)))
                        .OrderBy(A => A.Index).ToArray();

                    // Rows are dropped in this order: type "T", then edaban 0 depending on view
                    // type and option, then by move direction; only the rows that survive reach
                    // the per-column checks.
                    foreach (Row row in currentSpread.Rows)
                    {
                        // 内訳のスプレッド一行
                        var rowData = row.Tag as VmUchiwakeView;
                        if (rowData.KanriRowType == "T")
                        {
                            // 管理行がTなら、対象外
                            continue;
                        }

                        #region 単価以降を移動するか判定し、関係ない行は次の行へ
                        // 単価以降を移動するか判定
                        if (this.ViewModel.ViewType == (int)E010_MitsumoriCommon.VIEW_TYPE.SHUSEI)
                        {
                            // 修正の場合
                            if (rowData.KanriRowEdaban == 0)
                            {
                                // 枝番0行（＝管理情報）の場合は、処理対象外
                                continue;
                            }
                        }
                        else if (this.ViewModel.ViewType == (int)E010_MitsumoriCommon.VIEW_TYPE.SHINKI_DOSA)
                        {
                            // 新規登録画面（明細追加）の場合
                            if (App.Current.OptionCode != ClientConstant.OPT_CODE.E010_RALDEVIA)
                            {
                                // 対象オプション以外
                                if (UpperMototeiKbn == null && rowData.KanriRowEdaban == 0)
                                {
                                    // 上位モデル関連ではなく、枝番0行（＝管理情報）の場合は、処理対象外
                                    continue;
                                }
                            }
                        }

                        #endregion 単価以降を移動するか判定し、関係ない行は次の行へ


                        // 上げ、下げで枝番チェック
                        switch (kbn)
                        {
                            // An upper move drops edaban 1 rows. In the SHUSEI view edaban 0 is
                            // already gone, so for example only rows with edaban 2 or above
                            // remain.
                            case E010_MitsumoriCommon.MOVE_CURSOR_KBN.UPPER_SURYO_TANKA:
                                // 上で枝番1は除外
                                if (rowData.KanriRowEdaban == 1) { continue; }
                                break;
                            // An under move drops edaban 0 in every view type, including the
                            // SHINKI_DOSA case where the earlier rule would have kept it. The
                            // other move kinds get no edaban filter here.
                            case E010_MitsumoriCommon.MOVE_CURSOR_KBN.UNDER_SURYO_TANKA:

                                // 下で枝番0
                                if (rowData.KanriRowEdaban == 0) { continue; }

                                break;
                        }

                        //歩掛計算経由の見積按分判定用
                        //改訂行だった場合
                        bool hasKaiUchiwake = false;
                        // Any KanriRowState other than "N" triggers the lookup; it runs once per
                        // row, so the result applies to every column of that row.
                        if (rowData.KanriRowState != "N")
                        {
                            //改訂行はその管理番号の改訂行のみに見積按分歩掛が存在するかチェックする
                            hasKaiUchiwake = MitsumoriCalc.HasKaiUchiwake(rowData.KanriNo);
                        }

                        // 内訳データのプロパティから、行取得
                        foreach (Column col in cols)
                        {
                            // MototeiKbn from the column header is the index into
                            // rowData.UchiwakeDetail. For example, a column whose header gives
                            // MototeiKbn 1 is checked against UchiwakeDetail[1].
                            DObjMitsumoriColumnHeader item = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);
                            int mototeikbn = (int)item.MototeiKbn;

                            // isOkParameter filters by move kind, item name and the detail's
                            // values; the price-lock exclusion below is applied only after it
                            // passes.
                            if (isOkParameter(kbn, rowData.UchiwakeDetail[mototeikbn], col))
                            {
                                // 見積按分歩掛の場合、単価はロックされるので、ここで外す
                                if (!(item.ItemName == "UCHIWAKE_TN" && hasKaiUchiwake))
                                {
                                    // RowNo and ColumnNo are the grid's own indices at the moment
                                    // of the call.
                                    returnValue.Add(new DObjPosition()
                                    {
                                        RowNo = row.Index,
                                        ColumnNo = col.Index
                                    });
                                }
                            }
                        }
                    }
                    break;
                // Same steps as the uchiwake branch, but with the meisai column keys, VmMeisaiView
                // rows, MeisaiDetail, HasKaiMeisai and the "MEISAI_TN" item name.
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    cols = currentSpread.Columns
                        .Where(A =>
                            A.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_TANKA)
                            || A.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_SU)
                            || (underRtFlg && A.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_TN_RT))
                            || (underRtFlg && A.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_SU_RT))
                            ).OrderBy(A => A.Index).ToArray();

                    foreach (Row row in currentSpread.Rows)
                    {

                        // 明細のスプレッド一行
                        var rowData = row.Tag as VmMeisaiView;
                        // Rows are filtered in the same order as in the uchiwake branch: type "T",
                        // then edaban 0 by view type and option, then move direction.
                        if (rowData.KanriRowType == "T")
                        {
                            // 管理行がTなら、対象外
                            continue;
                        }
                        #region 単価以降を移動するか判定し、関係ない行は次の行へ
                        // 単価以降を移動するか判定
                        if (this.ViewModel.ViewType == (int)E010_MitsumoriCommon.VIEW_TYPE.SHUSEI)
                        {
                            // 修正の場合
                            if (rowData.KanriRowEdaban == 0)
                            {
                                // 枝番0行（＝管理情報）の場合は、処理対象外
                                continue;
                            }
                        }
                        else if (this.ViewModel.ViewType == (int)E010_MitsumoriCommon.VIEW_TYPE.SHINKI_DOSA)
                        {
                            // 新規登録画面（明細追加）の場合
                            if (App.Current.OptionCode != ClientConstant.OPT_CODE.E010_RALDEVIA)
                            {
                                // 対象オプション以外
                                if (UpperMototeiKbn == null && rowData.KanriRowEdaban == 0)
                                {
                                    // 上位モデル関連ではなく、枝番0行（＝管理情報）の場合は、処理対象外
                                    continue;
                                }
                            }
                        }

                        #endregion 単価以降を移動するか判定し、関係ない行は次の行へ

                        // 上げ、下げで枝番チェック
                        switch (kbn)
                        {
                            case E010_MitsumoriCommon.MOVE_CURSOR_KBN.UPPER_SURYO_TANKA:

                                // 上で枝番1は除外
                                if (rowData.KanriRowEdaban == 1) { continue; }

                                break;
                            case E010_MitsumoriCommon.MOVE_CURSOR_KBN.UNDER_SURYO_TANKA:

                                // 下で枝番0
                                if (rowData.KanriRowEdaban == 0) { continue; }
                                
                                break;
                        }
                        //歩掛計算経由の見積按分判定用
                        //改訂行だった場合
                        bool hasKaiMeisai = false;
                        // The lookup runs once per row, for any state other than "N", and applies
                        // to all its columns.
                        if (rowData.KanriRowState != "N")
                        {
                            //改訂行はその管理番号の改訂行のみに見積按分歩掛が存在するかチェックする
                            hasKaiMeisai = MitsumoriCalc.HasKaiMeisai(rowData.KanriNo);
                        }

                        // 明細データのプロパティから、行取得
                        foreach (Column col in cols)
                        {
                            // MototeiKbn from the header selects which MeisaiDetail entry this
                            // column is checked against.
                            DObjMitsumoriColumnHeader item = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);
                            int mototeikbn = (int)item.MototeiKbn;

                            if (isOkParameter(kbn, rowData.MeisaiDetail[mototeikbn], col))
                            {
                                // 見積按分歩掛の場合、単価はロックされるので、ここで外す
                                if (!(item.ItemName == "MEISAI_TN" && hasKaiMeisai))
                                {
                                    // Only cells that pass isOkParameter and are not a locked
                                    // MEISAI_TN price are added, in row then column order.
                                    returnValue.Add(new DObjPosition()
                                    {
                                        RowNo = row.Index,
                                        ColumnNo = col.Index
                                    });
                                }
                            }
                        }
                    }
                    break;
            }
            #endregion セル情報の元になるデータから、数量、単価の列名一覧を取得

            // When the spread has no rows, or no columns match the keys, the returned list is
            // empty.
            return returnValue;
        }

        /// <summary> 内訳の単価、数量の行一覧を取得</summary>
        /// <param name="kbn"></param>
        private IEnumerable<KeyValuePair<int, VmUchiwakeView>> getTankaSuryoUchiwakeRowList(E010_MitsumoriCommon.MOVE_CURSOR_KBN kbn)
        {
            // 明細行（親行も＊書いてる）からインデックスの一覧を取得
            var rows = getTankaSuryoRowList(kbn);

            // キャストして返す
            var castRows = rows.Select(A => new KeyValuePair<int, VmUchiwakeView>(A.Key, A.Value as VmUchiwakeView)).ToArray();

            // The row index keys are kept as they are; a value whose runtime type is not
            // VmUchiwakeView becomes null through the as cast. ToArray materialises the result
            // once.
            return castRows;
        }

        /// <summary>明細の単価、数量の行一覧を取得</summary>
        /// <param name="kbn"></param>
        private IEnumerable<KeyValuePair<int, VmMeisaiView>> getTankaSuryoMeisaiRowList(E010_MitsumoriCommon.MOVE_CURSOR_KBN kbn)
        {
            // 明細行（親行も＊書いてる）からインデックスの一覧を取得
            var rows = getTankaSuryoRowList(kbn);

            // キャストして返す
            var castRows = rows.Select(A => new KeyValuePair<int, VmMeisaiView>(A.Key, A.Value as VmMeisaiView)).ToArray();

            // Same as the uchiwake wrapper: keys are unchanged, and values that are not
            // VmMeisaiView become null.
            return castRows;
        }

        /// <summary> VM行リストを取得 </summary>
        /// <param name="kbn"></param>
        /// <returns></returns>
        private IEnumerable<KeyValuePair<int, VmSpreadViewBase>> getTankaSuryoRowList(E010_MitsumoriCommon.MOVE_CURSOR_KBN kbn)
        {
            // 明細行（親行も＊書いてる）からインデックスの一覧を取得
            var currentSpread = this.spread;
            // AllRowFlg stays true on every path. UpperDatasetRowFlg starts false and is set to
            // true only by the branches below that want upper dataset rows.
            var AllRowFlg = true;
            var UpperDatasetRowFlg = false;
            IEnumerable<KeyValuePair<int, VmSpreadViewBase>> Rows = null;
            // Only the E010_RALDEVIA option, in the add-detail mode, picks rows by move direction;
            // every other mode under that option takes all rows without the upper dataset.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.E010_RALDEVIA)
            {
                // Any view type other than SHINKI_DOSA under this option takes the plain row set,
                // whatever kbn is.
                if (ViewModel.ViewType == (int)E010_MitsumoriCommon.VIEW_TYPE.SHINKI_DOSA)
                {
                    // 追加ボタンから呼ばれた場合の対応
                    switch (kbn)
                    {
                        // Both upper move kinds take the set that includes the upper dataset, then
                        // keep only edaban 0 (management) rows, sorted by row index.
                        case E010_MitsumoriCommon.MOVE_CURSOR_KBN.UPPER_SURYO_TANKA:
                        case E010_MitsumoriCommon.MOVE_CURSOR_KBN.UPPER_ALL:
                            // 上位データセットの管理行から編集
                            UpperDatasetRowFlg = true;
                            var allRows = DataControl.GetBaseMainViewAll(currentSpread, AllRowFlg, UpperDatasetRowFlg);
                            // Filtering to edaban 0 and ordering by Key means the upper cursor
                            // walks management rows top to bottom.
                            Rows = allRows.Where(A => A.Value.KanriRowEdaban == 0).OrderBy(A => A.Key).ToArray();
                            break;
                        // An under move leaves UpperDatasetRowFlg false, so upper dataset rows are
                        // left out and no edaban filter is applied.
                        case E010_MitsumoriCommon.MOVE_CURSOR_KBN.UNDER_SURYO_TANKA:
                            Rows = DataControl.GetBaseMainViewAll(currentSpread, AllRowFlg, UpperDatasetRowFlg);
                            break;

                        // Any other move kind includes the upper dataset but keeps every row, with
                        // no edaban filter and no sorting.
                        default:
                            UpperDatasetRowFlg = true;
                            Rows = DataControl.GetBaseMainViewAll(currentSpread, AllRowFlg, UpperDatasetRowFlg);
                            break;

                    }
                }
                else
                {
                    Rows = DataControl.GetBaseMainViewAll(currentSpread, AllRowFlg, UpperDatasetRowFlg);
                }
            }
            else
            {
                // Under other options, kbn plays no part. The upper dataset is included only in
                // SHINKI_DOSA when UpperMototeiKbn is set.
                if (ViewModel.ViewType == (int)E010_MitsumoriCommon.VIEW_TYPE.SHINKI_DOSA)
                {
                    // 明細追加ボタンから呼ばれた場合の対応
                    if (UpperMototeiKbn != null)
                    {
                        UpperDatasetRowFlg = true;
                    }
                }
                Rows = DataControl.GetBaseMainViewAll(currentSpread, AllRowFlg, UpperDatasetRowFlg);
            }
            // Every branch assigns Rows from GetBaseMainViewAll, so the result always comes from
            // that call with the flags chosen above.
            return Rows;
        }

        /// <summary>オブジェクトから、パラメータを判定</summary>
        /// <param name="kbn">カーソルの移動方向</param>
        /// <param name="detail">行の詳細データ</param>
        /// <param name="col">スプレッドの列</param>
        /// <returns></returns>
        private bool isOkParameter(E010_MitsumoriCommon.MOVE_CURSOR_KBN kbn, object detail, Column col)
        {
            // returnValue is set only by the second switch; any early return false skips it.
            var returnValue = false;
            UdtIOUchiwakeDetail uchiwakeDetail = null;
            UdtIOMeisaiDetail meisaiDetail = null;

            // audit追加
            if (detail is UdtIOUchiwakeDetail)
            {
                // Any detail that is not a UdtIOUchiwakeDetail is cast to UdtIOMeisaiDetail, so
                // one of the two locals is set for the value checks that follow.
                uchiwakeDetail = (UdtIOUchiwakeDetail)detail;
            }
            else
            {
                meisaiDetail = (UdtIOMeisaiDetail)detail;
            }

            // The item name from the column header drives both switches: the first rejects columns
            // not allowed for this move kind, the second applies per-item value rules.
            DObjMitsumoriColumnHeader colItem = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);

            // 上げ下げは、詳細編集は行わない
            switch (kbn)
            {
                // Plain and upper quantity/price moves accept only the four base price and
                // quantity items; every other item returns false at once.
                case E010_MitsumoriCommon.MOVE_CURSOR_KBN.SURYO_TANKA:
                case E010_MitsumoriCommon.MOVE_CURSOR_KBN.UPPER_SURYO_TANKA:
                    switch (colItem.ItemName)
                    {
                        case "UCHIWAKE_TN":
                        case "UCHIWAKE_SU":
                        case "MEISAI_TN":
                        case "MEISAI_SU":
                            break;

                        default:
                            return false;
                    }
                    break;
                // An under move also accepts the rate items, so rate columns added by underRtFlg
                // in getTankaSuryoCellList can pass.
                case E010_MitsumoriCommon.MOVE_CURSOR_KBN.UNDER_SURYO_TANKA:
                    switch (colItem.ItemName)
                    {
                        case "UCHIWAKE_TN":
                        case "UCHIWAKE_SU":
                        case "MEISAI_TN":
                        case "MEISAI_SU":
                        case "UCHIWAKE_TN_RT":
                        case "UCHIWAKE_SU_RT":
                        case "TNKA_KAKE_RT":
                        case "MEISAI_SU_RT":
                            break;

                        default:
                            return false;
                    }
                    break;
                // A price-only move accepts just the two price items and rejects quantity columns.
                case E010_MitsumoriCommon.MOVE_CURSOR_KBN.TANKA:
                    switch (colItem.ItemName)
                    {
                        case "UCHIWAKE_TN":
                        case "MEISAI_TN":
                            break;

                        default:
                            return false;
                    }
                    break;
                // A non-input price move accepts a price cell only when its value is null or 0.
                // For example, UCHIWAKE_TN 0 falls through to the next switch, while 1500 returns
                // false.
                case E010_MitsumoriCommon.MOVE_CURSOR_KBN.NON_INPUT_TANKA:
                    switch (colItem.ItemName)
                    {
                        case "UCHIWAKE_TN":
                            if (uchiwakeDetail.UCHIWAKE_TN == null)
                            {
                                break;
                            }
                            if (uchiwakeDetail.UCHIWAKE_TN == 0)
                            {
                                break;
                            }
                            return false;
                        case "MEISAI_TN":
                            if (meisaiDetail.MEISAI_TN == null)
                            {
                                break;
                            }
                            if (meisaiDetail.MEISAI_TN == 0)
                            {
                                break;
                            }
                            return false;
                        default:
                            return false;
                    }
                    break;
                // Any other move kind, for example UPPER_ALL, yields no cells.
                default:
                    return false;
            }

            // After passing the gate, a price item still needs a non-empty TANI_NM on its detail
            // when MoveAllTankaCell is off; every other accepted item returns true.
            switch (colItem.ItemName)
            {
                case "UCHIWAKE_TN":
                    // 内訳歩掛単価の場合、全行が移動対象？でチェック
                    if (ViewModel.MoveAllTankaCell == false)
                    {
                        if (!string.IsNullOrEmpty(uchiwakeDetail.TANI_NM))
                        {
                            returnValue = true;
                        }
                    }
                    else
                    {
                        // With MoveAllTankaCell on, a price cell qualifies even when TANI_NM is
                        // empty.
                        returnValue = true;
                    }
                    break;
                case "MEISAI_TN":
                    if (ViewModel.MoveAllTankaCell == false)
                    {
                        // Reads meisaiDetail, which is the local set when the detail was not a
                        // UdtIOUchiwakeDetail.
                        if (!string.IsNullOrEmpty(meisaiDetail.TANI_NM))
                        {
                            returnValue = true;
                        }
                    }
                    else
                    {
                        returnValue = true;
                    }
                    break;
                default:
                    // Quantity and rate items that passed the first switch need no further value
                    // check.
                    returnValue = true;
                    break;
            }


            // true means the caller adds this row and column to the cursor cell list.
            return returnValue;
        }
    }
}
