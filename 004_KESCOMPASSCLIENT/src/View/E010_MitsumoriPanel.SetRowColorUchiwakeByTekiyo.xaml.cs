#region using

//システム
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using K_ESCOMPASS_CLIENT.Properties;

//データオブジェクト
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

//IGCレポート

//WPF
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;
//コモン
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.Utility;

//クライアント
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT.Model;

//KCollection

//IGCクライアント
using IG_CLIENT_CUSTOM;

using System.Collections.Concurrent;
using Newtonsoft.Json;
#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    #region class E010_MitsumoriPanel

    /// <summary>
    /// E010_MitsumoriPanel
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {

        #region private

        /// <summary>
        /// 変更内訳反映対象元定行の積上区分リスト取得
        /// </summary>
        /// <returns></returns>
        private IEnumerable<int?> getListKikakuMototei()
        {
            // Yields the MototeiKbn from the header info of each column whose name contains
            // KEY_TEKIYO_NAME, in grid column order. Nulls and repeated values pass through
            // unchanged, and ToArray fixes the result at call time.
            return spread.Columns.Where(A => A.Name.Contains(Model.E010_MitsumoriCommon.KEY_TEKIYO_NAME))
                .Select(A => { return Model.E010_MitsumoriCommon.GetColumnHeaderInfo(A.Name).MototeiKbn; })
                .ToArray();
        }

        /// <summary>
        /// 画面の保存できる項目一覧取得
        /// </summary>
        /// <returns></returns>
        private IEnumerable<GrapeCity.Windows.SpreadGrid.Column> getColListUpper()
        {
            // Only the UCHIWAKE and MEISAI data kinds produce a column list; any other DataKbn
            // falls to the default branch.
            switch (DataKbn)
            {
                case Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    // A column counts when its name contains the name, biko or tekiyo key, or ends
                    // with one of the comment or DALRIVO-biko keys. It must also pass CanInputColumn
                    // for its item name.
                    return spread.Columns.Where(A =>
                            (A.Name.Contains(Model.E010_MitsumoriCommon.KEY_UCHIWAKE_NAME)
                                || A.Name.Contains(Model.E010_MitsumoriCommon.KEY_UCHIWAKE_BIKO)
                                || A.Name.Contains(Model.E010_MitsumoriCommon.KEY_TEKIYO_NAME)
                                || A.Name.EndsWith(Model.E010_MitsumoriCommon.KEY_UCHIWAKE_COMMENT)
                                || A.Name.EndsWith(Model.E010_MitsumoriCommon.KEY_UCHIWAKE_COMMENT_2)
                                || A.Name.EndsWith(Model.E010_MitsumoriCommon.KEY_UCHIWAKE_DALRIVO_BIKO)) &&
                            CanInputColumn(Model.E010_MitsumoriCommon.GetColumnHeaderInfo(A.Name).ItemName)
                        ).ToArray();
                // Uses the same filter as the UCHIWAKE branch, with the MEISAI keys in place of
                // the UCHIWAKE keys. KEY_TEKIYO_NAME is shared by both branches, so tekiyo columns
                // count for either data kind.
                case Model.E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    // The name and biko keys match anywhere in the column name, while the comment
                    // and DALRIVO-biko keys match only as a suffix.
                    return spread.Columns.Where(A =>
                            (A.Name.Contains(Model.E010_MitsumoriCommon.KEY_MEISAI_NAME)
                                || A.Name.Contains(Model.E010_MitsumoriCommon.KEY_MEISAI_BIKO)
                                || A.Name.Contains(Model.E010_MitsumoriCommon.KEY_TEKIYO_NAME)
                                || A.Name.EndsWith(Model.E010_MitsumoriCommon.KEY_MEISAI_COMMENT)
                                || A.Name.EndsWith(Model.E010_MitsumoriCommon.KEY_MEISAI_COMMENT_2)
                                || A.Name.EndsWith(Model.E010_MitsumoriCommon.KEY_MEISAI_DALRIVO_BIKO)) &&
                            CanInputColumn(Model.E010_MitsumoriCommon.GetColumnHeaderInfo(A.Name).ItemName)
                        ).ToArray();
                // Returns null rather than an empty list, so callers must check for null before
                // enumerating.
                default:
                    return null;
            }
        }

        /// <summary>
        /// 確定の項目一覧取得
        /// </summary>
        /// <returns></returns>
        private IEnumerable<GrapeCity.Windows.SpreadGrid.Column> getColListKakutei()
        {
            // Evaluates isKakutei once per column and copies the matches into an array, so later
            // changes to the columns do not change this result.
            return spread.Columns.Where(column => isKakutei(column)).ToArray();
        }

        /// <summary>
        /// 元積の表示・編集可能項目のみ一覧取得
        /// </summary>
        /// <returns></returns>
        private IEnumerable<GrapeCity.Windows.SpreadGrid.Column> getColListMotozumori()
        {
            // Same snapshot pattern as getColListKakutei, filtered by isMotozumori instead.
            return spread.Columns.Where(column => isMotozumori(column)).ToArray();
        }

        /// <summary>
        /// 行リストから列の色付け実施
        /// </summary>
        /// <param name="rowList"></param>
        /// <param name="mainBrush"></param>
        /// <param name="dicMototeiBrush"></param>
        private void setSpreadStyleByRowList( //
            IEnumerable<KeyValuePair<int, VmUchiwakeView>> rowList //
            , SolidColorBrush mainBrush, Dictionary<int?, Brush> dicMototeiBrush)
        {
            // Picks one row-coloring routine from ViewModel.ViewType. Every routine receives the
            // same row list and brushes. A view type not listed here leaves the rows uncolored.
            switch (ViewModel.ViewType)
            {
                case (int)Model.E010_MitsumoriCommon.VIEW_TYPE.UCHIWAKE_SINGLE:
                    setRowColorUchiwakeBySingle(rowList, mainBrush, dicMototeiBrush);
                    break;
                case (int)Model.E010_MitsumoriCommon.VIEW_TYPE.UCHIWAKE_TEKIYO:
                    setRowColorUchiwakeByTekiyo(rowList, mainBrush, dicMototeiBrush);
                    break;
                case (int)Model.E010_MitsumoriCommon.VIEW_TYPE.UCHIWAKE_MULTI:
                    setRowColorUchiwakeByMulti(rowList, mainBrush, dicMototeiBrush);
                    break;
                case (int)Model.E010_MitsumoriCommon.VIEW_TYPE.MEISAI_DOUBLE:
                    setRowColorUchiwakeByTwoRec(rowList, mainBrush, dicMototeiBrush);
                    break;
            }
        }

        /// <summary>
        /// スプレッド内行スタイル設定(内訳品種)
        /// </summary>
        /// <param name="rowList"></param>
        /// <param name="mainBrush"></param>
        /// <param name="dicMototeiBrush"></param>
        private void setRowColorUchiwakeBySingle( //
            IEnumerable<KeyValuePair<int, VmUchiwakeView>> rowList //
            , SolidColorBrush mainBrush, Dictionary<int?, Brush> dicMototeiBrush)
        {
            // Cells are painted in layers: the whole-row main brush, then per-column MototeiKbn
            // brushes, then comment colors, then the header-derived pass, then the norrovik lock.
            // Each later layer can overwrite an earlier one.
            var grid = this.spread;

            GrapeCity.Windows.SpreadGrid.Row row = null;
            DObjMitsumoriColumnHeader info = null;
            // Built once per call from the UNENABLE_COLOR setting and reused for every row that
            // needs it.
            SolidColorBrush unenableColor = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.UNENABLE_COLOR));
            // The comment column lists are selected once, before the row loop, so they are not
            // searched again for each row.
            var uCommentColList = selUchiwakeCommentColList(grid);
            var uComment2ColList = selUchiwakeComment2ColList(grid);
            VmUchiwakeView uchiwake = null;

            // Each key is an index into grid.Rows. Each value is the view model whose
            // UchiwakeKihon supplies the per-row colors and flags.
            foreach (var rowKvp in rowList)
            {
                row = grid.Rows[rowKvp.Key];
                uchiwake = rowKvp.Value;

                //全体見出し色設定(コメントは除く)
                row.Background = mainBrush;

                //列単位色設定
                foreach (var col in grid.Columns)
                {
                    // Header info is parsed from the column name. Its MototeiKbn selects the
                    // brush, and its ColumnName is used for the KEISAN_KEIHI_RT check.
                    info = Model.E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);
                    // OPTION_CODE:8
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.fenlevia)
                    {
                        // 計算経費区分
                        int? KeisanKeihiKbn = uchiwake.UchiwakeKihon.KEISAN_KEIHI_KBN;
                        // When the row's KEISAN_KEIHI_KBN equals KEISYOU, only KEISAN_KEIHI_RT
                        // columns are painted here. The else-if skips the MototeiKbn brushes for
                        // every column of that row. With any other value, including null, the row
                        // falls through to the dictionary lookup.
                        if (KeisanKeihiKbn == (int)Model.E010_MitsumoriCommon.CALC_KEIHI_KBN.KEISYOU  && KeisanKeihiKbn != null)
                        {
                            // 「経費率」欄
                            if (info.ColumnName.Contains("KEISAN_KEIHI_RT"))
                            {
                                // A new brush is created from SHOKEIHI_COLOR_OPCD_8 for each
                                // matching cell.
                                SolidColorBrush brush = new SolidColorBrush(CommonUtility.Int2Color(SHOKEIHI_COLOR_OPCD_8));
                                row.Cells[col.Index].Background = brush;
                                // Locks the rate cell only when the column's MototeiKbn is exactly
                                // 0. Columns with other values stay colored but editable.
                                if (info.MototeiKbn == 0 && info.MototeiKbn != null)
                                {
                                    // 積上区分＝「直」の行のみ、上記セルは編集不可
                                    row.Cells[col.Index].Locked = true;
                                }
                            }
                        }
                        else if (dicMototeiBrush.ContainsKey(info.MototeiKbn))
                        {
                            // Columns whose MototeiKbn has no entry in dicMototeiBrush keep the
                            // row's main brush.
                            row.Cells[col.Index].Background = dicMototeiBrush[info.MototeiKbn];
                        }
                    }
                    else
                    {
                        // Without the fenlevia option, every column goes through the plain
                        // MototeiKbn lookup and no cell is locked.
                        if (dicMototeiBrush.ContainsKey(info.MototeiKbn))
                        {
                            row.Cells[col.Index].Background = dicMototeiBrush[info.MototeiKbn];
                        }
                    }
                }

                // Runs after the column pass, so a non-null UCHIWAKE_COMMENT_COLOR overrides any
                // MototeiKbn brush on these columns. A null color leaves whatever brush was set
                // before.
                foreach (var col in uCommentColList)
                {
                    //コメント列色設定
                    if (uchiwake.UchiwakeKihon.UCHIWAKE_COMMENT_COLOR != null)
                    {
                        row.Cells[col.Index].Background = new SolidColorBrush(CommonUtility.Int2Color(uchiwake.UchiwakeKihon.UCHIWAKE_COMMENT_COLOR.Value));
                    }
                }

                // Same override as the first comment list, driven by UCHIWAKE_COMMENT_COLOR_2.
                foreach (var col in uComment2ColList)
                {
                    //コメント列色設定
                    if (uchiwake.UchiwakeKihon.UCHIWAKE_COMMENT_COLOR_2 != null)
                    {
                        row.Cells[col.Index].Background = new SolidColorBrush(CommonUtility.Int2Color(uchiwake.UchiwakeKihon.UCHIWAKE_COMMENT_COLOR_2.Value));
                    }
                }

                //見出し色設定
                for (var index = 0; index < grid.ColumnHeader.Columns.Count; index++)
                {
                    // Pairs header cell (0, index) with the row cell at the same index. The loop
                    // bound comes from the header's column count, so the header and the row must
                    // have the same number of columns.
                    setColorColumnHeaderToColumn(mainBrush, grid.ColumnHeader[0, index], row.Cells[index]);
                }
                // OPT_CODE 26の場合
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.norrovik)
                {
                    // Looks up the column by its exact name on every row. When the column is
                    // absent, FirstOrDefault gives null and the lock step is skipped.
                    var colUserCode2Txt = grid.Columns.Where(A => A.Name == Model.E010_MitsumoriCommon.KEY_UCHI_USER_CODE2_TXT).FirstOrDefault();

                    // GC_USER_CODE2_TXT列と　GC_YOBI_2=1の場合
                    if (colUserCode2Txt != null && !string.IsNullOrEmpty(uchiwake.UchiwakeKihon?.YOBI_2) && uchiwake.UchiwakeKihon.YOBI_2 == "1")
                    {
                        // GC_USER_CODE2_TXTをグレーにする
                        row.Cells[colUserCode2Txt.Index].Background = unenableColor;
                        // 編集不可
                        row.Cells[colUserCode2Txt.Index].Locked = true;
                    }
                }
                
            }
        }
        /// <summary>
        /// 行リストから明細テキストスタイル設定(内訳摘要)
        /// </summary>
        /// <param name="rowList"></param>
        /// <param name="mainBrush"></param>
        /// <param name="dicMototeiBrush"></param>
        private void setRowColorUchiwakeByTekiyo( //
            IEnumerable<KeyValuePair<int, VmUchiwakeView>> rowList //
            , SolidColorBrush mainBrush, Dictionary<int?, Brush> dicMototeiBrush)
        {
            // Works like setRowColorUchiwakeBySingle, but branches on each row's KanriRowType,
            // which selects a full layered coloring or a reduced tekiyo-only coloring.
            var grid = this.spread;

            // tColList is used only for "T" rows. The two comment lists are used only for null and
            // "M" rows.
            var tColList = selTekiyoColList(grid);
            var UCommentColList = selUchiwakeCommentColList(grid);
            var UComment2ColList = selUchiwakeComment2ColList(grid);

            GrapeCity.Windows.SpreadGrid.Row row = null;
            VmUchiwakeView uchiwake = null;
            DObjMitsumoriColumnHeader info = null;
            // Serves as the base background of "T" rows and as the color of the locked user-code
            // cell.
            SolidColorBrush unenableColor = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.UNENABLE_COLOR));

            foreach (var rowKvp in rowList)
            {
                // Row and view model are read from the pair. The switch below then decides how
                // much of the row is repainted.
                row = grid.Rows[rowKvp.Key];
                uchiwake = rowKvp.Value;

                // A KanriRowType of null and one of "M" get identical treatment. A value other
                // than null, "M" or "T" matches no case, so that row gets no coloring from this
                // switch.
                switch (uchiwake.KanriRowType)
                {
                    case null:
                    case "M":

                        //全体見出し色設定(コメントは除く)
                        row.Background = mainBrush;

                        //列単位色設定
                        foreach (var col in grid.Columns)
                        {
                            // Same per-column logic as the single view: the KEISYOU check under
                            // fenlevia, otherwise the MototeiKbn brush lookup.
                            info = Model.E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);
                            // OPTION_CODE:8
                            if (App.Current.OptionCode == ClientConstant.OPT_CODE.fenlevia)
                            {
                                // 計算経費区分
                                int? KeisanKeihiKbn = uchiwake.UchiwakeKihon.KEISAN_KEIHI_KBN;
                                // When KEISAN_KEIHI_KBN matches, only KEISAN_KEIHI_RT cells are
                                // recolored, and the MototeiKbn brushes are skipped for the rest
                                // of the row.
                                if (KeisanKeihiKbn == (int)Model.E010_MitsumoriCommon.CALC_KEIHI_KBN.KEISYOU && KeisanKeihiKbn != null)
                                {
                                    // 「経費率」欄
                                    if (info.ColumnName.Contains("KEISAN_KEIHI_RT"))
                                    {
                                        SolidColorBrush brush = new SolidColorBrush(CommonUtility.Int2Color(SHOKEIHI_COLOR_OPCD_8));
                                        row.Cells[col.Index].Background = brush;
                                        // The lock is limited to columns whose MototeiKbn is 0.
                                        if (info.MototeiKbn == 0 && info.MototeiKbn != null)
                                        {
                                            // 積上区分＝「直」の行のみ、上記セルは編集不可
                                            row.Cells[col.Index].Locked = true;
                                        }
                                    }
                                }
                                else if (dicMototeiBrush.ContainsKey(info.MototeiKbn))
                                {
                                    row.Cells[col.Index].Background = dicMototeiBrush[info.MototeiKbn];
                                }
                            }
                            else
                            {
                                // Columns without a dictionary entry keep mainBrush from the
                                // row-level assignment.
                                if (dicMototeiBrush.ContainsKey(info.MototeiKbn))
                                {
                                    row.Cells[col.Index].Background = dicMototeiBrush[info.MototeiKbn];
                                }
                            }
                        }

                        // Applied after the MototeiKbn pass, so a stored comment color takes
                        // precedence on these columns.
                        foreach (var col in UCommentColList)
                        {
                            //コメント列色設定
                            if (uchiwake.UchiwakeKihon.UCHIWAKE_COMMENT_COLOR != null)
                            {
                                row.Cells[col.Index].Background = new SolidColorBrush(CommonUtility.Int2Color(uchiwake.UchiwakeKihon.UCHIWAKE_COMMENT_COLOR.Value));
                            }
                        }

                        // A null UCHIWAKE_COMMENT_COLOR_2 leaves the earlier brush in place.
                        foreach (var col in UComment2ColList)
                        {
                            //コメント2列色設定
                            if (uchiwake.UchiwakeKihon.UCHIWAKE_COMMENT_COLOR_2 != null)
                            {
                                row.Cells[col.Index].Background = new SolidColorBrush(CommonUtility.Int2Color(uchiwake.UchiwakeKihon.UCHIWAKE_COMMENT_COLOR_2.Value));
                            }
                        }

                        //見出し色設定
                        for (var index = 0; index < grid.ColumnHeader.Columns.Count; index++)
                        {
                            // The header-derived pass runs last within the "M" case. It assumes
                            // the header column count matches the row's cell count.
                            setColorColumnHeaderToColumn(mainBrush, grid.ColumnHeader[0, index], row.Cells[index]);
                        }

                        // Ends the "M" case, so "T" rows never receive mainBrush, comment colors
                        // or the header pass.
                        break;

                    // "T" rows get the disabled color as a base. Only the tekiyo columns are then
                    // recolored by their MototeiKbn.
                    case "T":

                        //積上区分色設定
                        row.Background = unenableColor;
                        // Columns outside tColList keep the disabled color. Tekiyo columns whose
                        // MototeiKbn has no dictionary entry keep it too.
                        foreach (var col in tColList)
                        {
                            info = Model.E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);

                            if (dicMototeiBrush.ContainsKey(info.MototeiKbn))
                            {
                                row.Cells[col.Index].Background = dicMototeiBrush[info.MototeiKbn];
                            }
                        }


                        // Ends the "T" case. The option check below still runs for rows of every
                        // KanriRowType.
                        break;
                }

                // OPT_CODE 26の場合
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.norrovik)
                {
                    // Runs after the switch, so for any row type a YOBI_2 of "1" overrides the
                    // earlier color on this column and locks it.
                    var colUserCode2Txt = grid.Columns.Where(A => A.Name == Model.E010_MitsumoriCommon.KEY_UCHI_USER_CODE2_TXT).FirstOrDefault();

                    // GC_USER_CODE2_TXT列と　GC_YOBI_2=1の場合
                    if (colUserCode2Txt != null && !string.IsNullOrEmpty(uchiwake.UchiwakeKihon?.YOBI_2) && uchiwake.UchiwakeKihon.YOBI_2 == "1")
                    {
                        // GC_USER_CODE2_TXTをグレーにする
                        row.Cells[colUserCode2Txt.Index].Background = unenableColor;
                        // 編集不可
                        row.Cells[colUserCode2Txt.Index].Locked = true;
                    }
                }
            }
        }
        #endregion
    }
    #endregion
}
