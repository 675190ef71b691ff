/*
 * Recolours the rows of the estimate entry grid `spread` after their data changes.
 * `RowColorRefresh` finds the grid rows whose `ViewList` entry carries a given management number
 * and passes each row index to `SetRowColor`. `SetRowColor` does nothing while
 * `ViewModel.AutoAdjust` is false; otherwise it picks a per-layout routine from `DataKbn` (内訳 or
 * 明細) and `ViewModel.ViewType`. Each routine gets the row's view from `DataControl`, paints it
 * through shared helpers such as `setUchiwakeMainRowColor` and `setUchiwakeMototeiColor`, and most
 * main-row paths end with a per-column pass through `setColorColumnHeaderToColumn`. The
 * conventional and two-line 内訳 layouts also paint the row directly above `rowIdx`, so the grid's
 * row pairing must match the views `DataControl` returns.
 */
using BRATEFEN.Common;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// 見積入力画面が操作するSpreadGridに対する動作を集めたファイル
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl {


        /// <summary>
        /// 指定された管理番号に属する行の色を更新する
        /// </summary>
        /// <param name="no">管理番号</param>
        /// <param name="kariNo">管理番号が無い場合に使用する番号</param>
        public void RowColorRefresh(long? no, long? kariNo) {

            // A non-null `no` wins and `kariNo` is used only when `no` is null, so (null, 17)
            // searches for 17 and (5, 17) for 5. The query below passes each `ViewList` position
            // straight on as a grid row number, in ascending order, so `ViewList` must stay in
            // step with the rows of `spread`.
            long? kanriNo = no != null ? no : kariNo;
            
            //色操作対象のViewを抽出する
            var updRow = ViewList.Select((n, index) => new { index, n }).ToDictionary(p => p.index, p => p.n)
                .Where(A => A.Value.KanriNo == kanriNo)
                .OrderBy(A => A.Key)
                .Select(A => A.Key)
                .ToList();

            //色操作対象の管理レコードに属するViewの行を編集する
            foreach (int rowIdx in updRow) {

                //Viewの行に対して色操作を行う
                SetRowColor(rowIdx);
            }
        }


        /// <summary>
        /// 見積入力画面側で操作が必要な行の色を選択行の状況や画面種別区分に応じて操作する
        /// </summary>
        /// <param name="rowIdx">行番号</param>
        public void SetRowColor(int rowIdx) {

            // This check comes before any lookup, so with `AutoAdjust` off neither the row nor a
            // paired row above it is touched, and a whole `RowColorRefresh` colours nothing.
            if (ViewModel.AutoAdjust == false) {
                //自動調整の設定が無効化されていたら、何もしない。
                return;
            }

            // A `DataKbn` other than `UCHIWAKE` or `MEISAI` matches neither case and leaves the
            // row as it is.
            switch (DataKbn) {
                //内訳情報表示の場合
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:

                    // `ViewType` is held as an int, so each layout enum is cast for the
                    // comparison; a value that matches none of the four layouts colours nothing.
                    switch (ViewModel.ViewType) {
                        //単独表欄付
                        case (int)E010_MitsumoriCommon.VIEW_TYPE.INDIVIDUAL_FOR_1RECORD:

                            setRowColorUchiwakeBySingle(rowIdx);

                            break;

                        //摘要行付
                        case (int)E010_MitsumoriCommon.VIEW_TYPE.INDIVIDUAL_FOR_TEKIYO:

                            setRowColorUchiwakeByTekiyo(rowIdx);

                            break;

                        //従来
                        case (int)E010_MitsumoriCommon.VIEW_TYPE.INDIVIDUAL_FOR_MULTIRECORD:

                            setRowColorUchiwakeByMulti(rowIdx);

                            break;

                        //2行
                        case (int)E010_MitsumoriCommon.VIEW_TYPE.INDIVIDUAL_FOR_2RECORD:

                            setRowColorUchiwakeByTwoRec(rowIdx);

                            break;
                    }

                    break;

                //明細情報表示の場合
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:

                    // Same four-way layout dispatch as the 内訳 branch, routed to the 明細 routines.
                    switch (ViewModel.ViewType) {
                        //単独表欄付
                        case (int)E010_MitsumoriCommon.VIEW_TYPE.INDIVIDUAL_FOR_1RECORD:

                            setRowColorMeisaiBySingle(rowIdx);
                            break;
                        //摘要行付
                        case (int)E010_MitsumoriCommon.VIEW_TYPE.INDIVIDUAL_FOR_TEKIYO:

                            setRowColorMeisaiByTekiyo(rowIdx);
                            break;
                        //従来
                        case (int)E010_MitsumoriCommon.VIEW_TYPE.INDIVIDUAL_FOR_MULTIRECORD:
                            setRowColorMeisaiByMulti(rowIdx);
                            break;
                        //2行
                        case (int)E010_MitsumoriCommon.VIEW_TYPE.INDIVIDUAL_FOR_2RECORD:
                            setRowColorMeisaiByTwoRec(rowIdx);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// 単独レイアウトの内訳情報の場合のセルの色付け
        /// </summary>
        /// <param name="rowIdx"></param>
        private void setRowColorUchiwakeBySingle(int rowIdx) {

            var spread = this.spread;

            //行に対応するViewを取得
            var view = DataControl.GetUchiwakeViewByRowNo(rowIdx);

            //メイン・明細背景色の更新
            setUchiwakeMainRowColor(rowIdx, view);

            //表示モード：原低別の場合の色付け
            setUchiwakeMototeiColor(rowIdx, view);

            //入力可能不可のつかないカラムの色付け
            for (int col = 0; col < spread.ColumnHeader.Columns.Count; col++) {
                // This pass runs last, so each cell is handed the row background that the two
                // calls above have just settled, together with the column's cell in header row 0.
                // The cast requires that background to be a `SolidColorBrush` at this point.
                setColorColumnHeaderToColumn(
                    (SolidColorBrush)spread.Rows[rowIdx].Background,
                    spread.ColumnHeader[0, col],
                    spread.Rows[rowIdx].Cells[col]
                );
            }
        }

        /// <summary>
        /// 摘要行付単独レイアウトの内訳情報の場合のセルの色付け
        /// </summary>
        /// <param name="rowIdx"></param>
        private void setRowColorUchiwakeByTekiyo(int rowIdx) {

            GcSpreadGrid spread = this.spread;

            //行に対応するViewを取得
            var view = DataControl.GetUchiwakeViewByRowNo(rowIdx);

            //行別の対応
            switch (view.KanriRowType) {

                //メイン行の場合
                case "M":

                    //行の色付け
                    setUchiwakeMainRowColor(rowIdx, view);


                    //表示モード：原低別の場合の色付け
                    setUchiwakeMototeiColor(rowIdx, view);

                    //着色が未実施のカラムの色付け
                    for (int col = 0; col < spread.ColumnHeader.Columns.Count; col++) {
                        // Same final per-column pass as the single layout, applied here only to
                        // main rows; tekiyo rows get no such pass.
                        setColorColumnHeaderToColumn(
                            (SolidColorBrush)spread.Rows[rowIdx].Background,
                            spread.ColumnHeader[0, col],
                            spread.Rows[rowIdx].Cells[col]
                        );
                    }
                    break;

                //摘要行の場合
                case "T":

                    //基本的に背景色は使用不可の色で塗る。
                    ((SpreadBand)spread.Rows[rowIdx]).Background = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.UNENABLE_COLOR));

                    //メインのビューを取得する。
                    var viewMain = DataControl.GetUchiwakeViewMainRow(rowIdx, true);

                    //対象となるメインの行を取得する。
                    var tekioKarisakiRow = DataControl.GetUchiwakeMainRowNo(rowIdx);

                    // `viewMain` and `tekioKarisakiRow` are both resolved from `rowIdx` and give
                    // the view and grid index of the main row that this tekiyo row belongs to.
                    // Only cells whose column name contains this marker get a cell-level colour in
                    // this branch; every other cell is left as it is, under the `UNENABLE_COLOR`
                    // row background.
                    string keyTekioKarisaki = "__TEKIYO_NM__";

                    // These brushes are built once per call and shared by all marker cells of the
                    // row.
                    SolidColorBrush kankeigiriColor = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.KANKEIGIRI_COLOR));

                    SolidColorBrush haijoColor = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.HAIJO_COLOR));

                    //すべてのセルを対象に、背景色を設定する。
                    foreach (var Cell in spread.Rows[rowIdx].Cells) {
                        // Each marker cell gets one of three colours. If `HAIJO_FLG` is true it
                        // gets `haijoColor`. Otherwise, if `UCHIWAKE_KIN_UCHI_KBN` equals
                        // `KANKEI_KIRI`, it gets `kankeigiriColor`. Otherwise it takes the main
                        // row's background as it stands now, which matches that row's final colour
                        // only if the main row was coloured before this one.
                        if (Cell.Position.ColumnName.Contains(keyTekioKarisaki)) {

                            // `columnInf.MototeiKbn` is cast to int to index
                            // `viewMain.UchiwakeDetail`, choosing the detail entry for the 原低
                            // column this cell sits under.
                            var columnInf = E010_MitsumoriCommon.GetColumnHeaderInfo(Cell.Position.ColumnName);

                            //配置されている仮先の欄にある原低が、関係切りもしくは、配置対象外の場合
                            if (viewMain.UchiwakeDetail[(int)columnInf.MototeiKbn].HAIJO_FLG == true) {

                                // Because `HAIJO_FLG` is tested first, a column that is both
                                // excluded and `KANKEI_KIRI` shows `haijoColor`.
                                Cell.Background = haijoColor;

                            } else if (viewMain.UchiwakeDetail[(int)columnInf.MototeiKbn].UCHIWAKE_KIN_UCHI_KBN == (int)SYMETEC_COMMON_LIB.Constant.CommonConstant.UCHIWAKE_KIN_UCHI_KBN.KANKEI_KIRI) {

                                Cell.Background = kankeigiriColor;

                            } else {
                                //内訳ビューの仮先の部分にあたる直接工事費行にあわせて背景色を設定する。
                                Cell.Background = spread.Rows[tekioKarisakiRow].Background;
                            }
                        }
                    }


                    // Rows whose `KanriRowType` is neither M nor T leave the switch uncoloured.
                    break;
            }


        }

        /// <summary>
        /// 従来レイアウトの内訳情報の場合のセルの色付け
        /// </summary>
        /// <param name="rowIdx"></param>
        private void setRowColorUchiwakeByMulti(int rowIdx) {

            // For a `ONE_EDA` main row this routine colours two grid rows: the row at `rowIdx` and
            // the row directly above it, whose cells are coloured by item name. So `rowIdx` must
            // be at least 1 for such rows.
            var spread = this.spread;

            //行に対応するViewを取得
            var view = DataControl.GetUchiwakeViewByRowNo(rowIdx);

            //原低向けのセルブラシ
            Dictionary<int?, System.Windows.Media.Brush> dicMototeiBrush = null;

            //メイン行のセルブラシ
            Brush mainRowBrush = null;

            //行別の対応
            switch (view.KanriRowType) {

                //メイン行の場合
                case "M":

                    //枝番毎の色種別
                    switch (view.KanriRowEdaban) {

                        //0枝番（込み／単価のみ／…） ※サブ行
                        case CommonConstant.UCHIWAKE_EDABAN_KBN.ZERO_EDA:
                            //基本的に背景色は使用不可の色で塗る。
                            ((SpreadBand)spread.Rows[rowIdx]).Background = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.UNENABLE_COLOR));
                            // `ZERO_EDA` sub rows get only the `UNENABLE_COLOR` row background and
                            // skip the per-column pass. An edaban other than `ZERO_EDA` or
                            // `ONE_EDA` leaves the row untouched.
                            break;

                        //1枝番（予算 or 内訳） ※メイン行
                        case CommonConstant.UCHIWAKE_EDABAN_KBN.ONE_EDA:

                            //行の色付け
                            setUchiwakeMainRowColor(rowIdx, view);

                            //表示モード：原低別の場合の色付け
                            setUchiwakeMototeiColor(rowIdx, view);

                            //メイン行の背景色を取得する。
                            mainRowBrush = ((SpreadBand)spread.Rows[rowIdx]).Background;

                            //原低に対する色付きDicを作成する。
                            dicMototeiBrush = makeDicMototeiBrush(view, mainRowBrush);

                            //着色が未実施のカラムの色付け
                            for (int col = 0; col < spread.ColumnHeader.Columns.Count; col++) {
                                // `mainRowBrush` and `dicMototeiBrush` are captured before this
                                // pass, from the background the two setters above left on the row.
                                setColorColumnHeaderToColumn(
                                    (SolidColorBrush)spread.Rows[rowIdx].Background,
                                    spread.ColumnHeader[0, col],
                                    spread.Rows[rowIdx].Cells[col]
                                );
                            }

                            //摘要備考行背景色変更
                            foreach (var cell in spread.Rows[rowIdx - 1].Cells) {

                                // The column name of each upper-row cell yields an item name and a
                                // 原低 division. Items not listed below keep their colour until the
                                // header pass that follows.
                                var columnInf = E010_MitsumoriCommon.GetColumnHeaderInfo(
                                    cell.Position.ColumnName
                                );

                                switch (columnInf.ItemName) {

                                    //摘要見積先が入る仮先のコメント行
                                    case "UCHIWAKE_NM":
                                    case "UCHIWAKE_BIKO":
                                    case "TEKIYO_NM":
                                        //原低区分マスタに原低が無い場合は終了
                                        if (dicMototeiBrush.ContainsKey(columnInf.MototeiKbn) == false)
                                            break;

                                        // The break in the check above exits only the switch, so a
                                        // missing 原低 moves on to the next cell. For example, with
                                        // brushes for divisions 1 and 3, a `TEKIYO_NM` cell under
                                        // division 3 gets `dicMototeiBrush[3]`, while one under
                                        // division 2 keeps its colour.
                                        cell.Background = dicMototeiBrush[(int)columnInf.MototeiKbn];
                                        break;


                                    //コメント行 1 
                                    case "UCHIWAKE_COMMENT":

                                        // The two comment columns use separate stored colours,
                                        // `UCHIWAKE_COMMENT_COLOR` and `UCHIWAKE_COMMENT_COLOR_2`,
                                        // each resolved by `getCommentBrush` against
                                        // `mainRowBrush`.
                                        cell.Background = getCommentBrush(view.UchiwakeKihon.UCHIWAKE_COMMENT_COLOR, mainRowBrush);

                                        break;

                                    //コメント行 2 
                                    case "UCHIWAKE_COMMENT_2":

                                        cell.Background = getCommentBrush(view.UchiwakeKihon.UCHIWAKE_COMMENT_COLOR_2, mainRowBrush);

                                        break;

                                    //原価摘要行数
                                    case "SEKISAN_BIKO":

                                        // `SEKISAN_BIKO` ignores the 原低 division and gets a new
                                        // brush built with `Int2Color` from the int colour that
                                        // `getUchiwakeMainRowColor` returns for this view.
                                        int colorKnk = this.getUchiwakeMainRowColor(view);

                                        var koumokuTekiyoBrush = new System.Windows.Media.SolidColorBrush(CommonUtility.Int2Color(colorKnk));

                                        cell.Background = koumokuTekiyoBrush;

                                        break;

                                }
                            }

                            //メイン（現在の行）の背景色に着色が未実施のカラムの色付け
                            for (int col = 0; col < spread.ColumnHeader.Columns.Count; col++) {
                                // This second pass runs after the item-name loop and uses the
                                // upper row's own background rather than `mainRowBrush`.
                                setColorColumnHeaderToColumn(
                                    (SolidColorBrush)spread.Rows[rowIdx - 1].Background,
                                    spread.ColumnHeader[0, col],
                                    spread.Rows[rowIdx - 1].Cells[col]
                                );
                            }

                            break;
                    }

                    break;

                //摘要行の場合
                case "T":

                    // Tekiyo rows in this layout are handed to `setTekiyoRowColorUchiwake` rather
                    // than using the inline logic of the tekiyo-line layout.
                    setTekiyoRowColorUchiwake(spread, rowIdx);

                    break;
            }

        }

        /// <summary>
        /// 2行レイアウトの内訳情報の場合のセルの色付け
        /// </summary>
        /// <param name="rowIdx"></param>
        private void setRowColorUchiwakeByTwoRec(int rowIdx) {

            // As in the conventional layout, the `ONE_EDA` branch also colours the row at `rowIdx
            // - 1`, the upper line of the two-line record, so `rowIdx` must be at least 1 there.
            var spread = this.spread;

            //行に対応するViewを取得
            var view = DataControl.GetUchiwakeViewByRowNo(rowIdx);

            //原低向けのセルブラシ
            Dictionary<int?, System.Windows.Media.Brush> dicMototeiBrush = null;

            //メイン行のセルブラシ
            Brush mainRowBrush = null;

            //行別の対応
            switch (view.KanriRowType) {

                //メイン行の場合
                case "M":

                    //枝番毎の色種別
                    switch (view.KanriRowEdaban) {

                        //0枝番（込み／単価のみ／…） ※サブ行
                        case CommonConstant.UCHIWAKE_EDABAN_KBN.ZERO_EDA:

                            //基本的に背景色は使用不可の色で塗る。
                            ((SpreadBand)spread.Rows[rowIdx]).Background = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.UNENABLE_COLOR));

                            break;

                        //1枝番（予算 or 内訳） ※メイン行 
                        case CommonConstant.UCHIWAKE_EDABAN_KBN.ONE_EDA:

                            //行の色付け
                            setUchiwakeMainRowColor(rowIdx, view);

                            //表示モード：原低別の場合の色付け
                            setUchiwakeMototeiColor(rowIdx, view);

                            //着色が未実施のカラムの色付け
                            for (int col = 0; col < spread.ColumnHeader.Columns.Count; col++) {
                                // Unlike the conventional layout, `mainRowBrush` and the 原低
                                // dictionary are taken after this per-column pass, not before it.
                                setColorColumnHeaderToColumn(
                                    (SolidColorBrush)spread.Rows[rowIdx].Background,
                                    spread.ColumnHeader[0, col],
                                    spread.Rows[rowIdx].Cells[col]
                                );
                            }

                            //メイン行の背景色を取得する。
                            mainRowBrush = ((SpreadBand)spread.Rows[rowIdx]).Background;

                            //原低に対する色付きDicを作成する。
                            dicMototeiBrush = makeDicMototeiBrush(view, mainRowBrush);

                            // With `OptionCode` `K2`, both lines are painted by the two helpers,
                            // and the break leaves the edaban switch. That skips the item-name
                            // loop and the upper-row header pass below.
                            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.K2) {

                                //上段の原低は、摘要行付単独と同様に民間経費の色で表示する
                                System.Windows.Media.Brush upperBrush = mainRowBrush;

                                // `upperBrush` is taken from the `UnderMototeiKbn` entry and
                                // `underBrush` from the `UpperMototeiKbn` entry. Each falls back
                                // to `mainRowBrush` when the key is null, absent, or mapped to
                                // null. For example, with Under=4 mapped and Upper=7 absent,
                                // `upperBrush` is `dic[4]` and `underBrush` is `mainRowBrush`.
                                if (UnderMototeiKbn != null && dicMototeiBrush.ContainsKey(UnderMototeiKbn) && dicMototeiBrush[UnderMototeiKbn] != null) {
                                    upperBrush = dicMototeiBrush[UnderMototeiKbn];
                                }

                                System.Windows.Media.Brush underBrush = mainRowBrush;
                                if (UpperMototeiKbn != null && dicMototeiBrush.ContainsKey((int)UpperMototeiKbn) && dicMototeiBrush[(int)UpperMototeiKbn] != null) {
                                    underBrush = dicMototeiBrush[(int)UpperMototeiKbn];
                                }

                                //コメント背景色
                                var block = getCommentBrush(view.UchiwakeKihon.UCHIWAKE_COMMENT_COLOR, mainRowBrush);
                                // Both comment brushes are resolved once and passed unchanged to
                                // both helpers.
                                var block2 = getCommentBrush(view.UchiwakeKihon.UCHIWAKE_COMMENT_COLOR_2, mainRowBrush);

                                // The upper helper receives row `rowIdx - 1` and the under helper
                                // the row at `rowIdx`; both get the same four brushes.
                                this.setUpperRowColorForTwoRecWork(spread, spread.Rows[rowIdx - 1], upperBrush, underBrush, block, block2);
                                this.setUnderRowColorForTwoRecWork(spread, spread.Rows[rowIdx], upperBrush, underBrush, block, block2);

                                break;
                            }

                            //上段行の原低別の色付け
                            foreach (var cell in spread.Rows[rowIdx - 1].Cells) {

                                var columnInf = E010_MitsumoriCommon.GetColumnHeaderInfo(
                                    cell.Position.ColumnName
                                );

                                // Outside `K2`, the four columns listed first take the
                                // `UpperMototeiKbn` brush, and every other column falls to the
                                // default branch.
                                switch (columnInf.ItemName) {

                                    //上段原低の色で塗るカラム
                                    case "UCHIWAKE_SU":
                                    case "TANI_NM":
                                    case "UCHIWAKE_TN":
                                    case "UCHIWAKE_KG":

                                        //原低区分マスタに原低が無い場合は終了
                                        if (UpperMototeiKbn == null || !dicMototeiBrush.ContainsKey(UpperMototeiKbn))
                                            break;

                                        // For example, with Upper=2 and Under=5 both in the
                                        // dictionary, an `UCHIWAKE_SU` cell gets `dic[2]` and an
                                        // `UCHIWAKE_NM` cell gets `dic[5]`. If 2 were missing, the
                                        // `UCHIWAKE_SU` cell would keep its colour.
                                        cell.Background = dicMototeiBrush[(int)UpperMototeiKbn];
                                        break;

                                    default:
                                        // Every column not listed above takes the brush of
                                        // UnderMototeiKbn; with none, the cell keeps its colour.
                                        if (UnderMototeiKbn != null && dicMototeiBrush.ContainsKey(UnderMototeiKbn))
                                            cell.Background = dicMototeiBrush[UnderMototeiKbn];
                                        break;
                                }
                            }

                            //着色が未実施のカラムの色付け
                            for (int col = 0; col < spread.ColumnHeader.Columns.Count; col++) {
                                // Final pass for the upper line, using that row's own background;
                                // the main row already had its pass before the dictionary was
                                // built.
                                setColorColumnHeaderToColumn(
                                    (SolidColorBrush)spread.Rows[rowIdx - 1].Background,
                                    spread.ColumnHeader[0, col],
                                    spread.Rows[rowIdx - 1].Cells[col]
                                );
                            }

                            break;
                    }

                    break;

                //摘要行の場合
                case "T":

                    // Same tekiyo handling as the conventional layout.
                    setTekiyoRowColorUchiwake(spread, rowIdx);

                    break;
            }

        }

        /// <summary>
        /// 単独レイアウトの明細情報の場合のセルの色付け
        /// </summary>
        /// <param name="rowIdx"></param>
        private void setRowColorMeisaiBySingle(int rowIdx) {
            var spread = this.spread;
            // 明細 rows are resolved through `GetMeisaiViewByRowNo`, and the steps below run for
            // every row with no row-type or edaban branching.
            var view = DataControl.GetMeisaiViewByRowNo(rowIdx);
            // メイン・明細背景色の更新
            setMeisaiMainRowColor(rowIdx, view);

            // 表示モード：原低別の場合の色付け
            setMeisaiMototeiColor(rowIdx, view);

            // 数値列に対して不要のセルを修正する
            setCellBlankSetting(spread, rowIdx, view);

            // 情報による色付け
            setMeisaiInfColor(rowIdx, view);

            // 入力可能不可のつかないカラムの色付け
            for (int col = 0; col < spread.ColumnHeader.Columns.Count; col++) {
                // This pass runs after `setCellBlankSetting` and `setMeisaiInfColor`, so it is
                // handed the row background those steps and the two setters above have left.
                setColorColumnHeaderToColumn(
                    (SolidColorBrush)spread.Rows[rowIdx].Background,
                    spread.ColumnHeader[0, col],
                    spread.Rows[rowIdx].Cells[col]
                );
            }
        }
    }
}
