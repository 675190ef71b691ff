/*
 * Colors the rows of the estimate grid when each detail item is laid out as two grid rows. The
 * method walks pairs of grid row index and row view model, picks a background by row type and, for
 * detail rows, by which half of the pair the row is; column-specific brushes come from the
 * dictionary keyed by each column header's MototeiKbn. The values UpperMototeiKbn and
 * UnderMototeiKbn, read from the enclosing class, choose the brushes for the two halves. Under
 * option CUSTOM_300001_004, detail rows are handed to the two-record work methods and comment
 * backgrounds are applied once after the loop. Under option CUSTOM_300001_026, the user code 2
 * column is greyed and locked on every row.
 */
using System;
using System.CodeDom;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Remoting.Lifetime;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using MessageBox = System.Windows.MessageBox;
using UserControl = System.Windows.Controls.UserControl;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {

        /// <summary>
        /// スプレッドの行のBackgroudを変更する処理
        /// </summary>
        /// <param name="rowList"></param>
        /// <param name="mainBrush"></param>
        private void setRowColorMeisaiByTwoRec(IEnumerable<KeyValuePair<int, VmMeisaiView>> rowList, SolidColorBrush mainBrush, Dictionary<int?, Brush> dicMototeiBrush)
        {
            var spread = this.spread;

            // 不要な行と摘要列
            var terkiyoColumns = spread.Columns.Where(A =>
                A.Name.Contains(E010_MitsumoriCommon.KEY_TEKIYO_NAME) || A.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_NAME) ||
                A.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_BIKO) || A.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_DALRIVO_BIKO))
                .ToArray();

            // 摘要列　
            var tekiyoColumn = spread.Columns.Where(A =>
                A.Name.Contains(E010_MitsumoriCommon.KEY_TEKIYO_NAME) || A.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_BIKO) ||
                A.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_DALRIVO_BIKO))
                .ToArray();

            // These locals are reused on every iteration, so nothing in them should be relied on
            // across rows except where noted below.
            Row row = null;
            VmMeisaiView rowView = null;
            DObjMitsumoriColumnHeader colInfo = null;
            // 不要行
            var colBrush = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.UNENABLE_COLOR));
            // The three comment dictionaries are rebuilt for each row, so only the last row's
            // contents reach setCommentBackground after the loop.
            var commentMeiMeiColor = new Dictionary<int, Brush>();
            var commentMeiTekiyoColor = new Dictionary<int, Brush>();
            var commentMeiSuryoColor = new Dictionary<int, Brush>();

            // commentColor, upperRow, upBrush and dowBrush keep their last assigned values across
            // iterations. upBrush and dowBrush are only assigned under option CUSTOM_300001_004,
            // and otherwise stay null.
            Brush commentColor = null;
            var upperRow = 0;
            Brush upBrush = null;
            Brush dowBrush = null;

            var dowMainBrush = mainBrush;
            // Like the upper check below, a null UnderMototeiKbn is excluded here; if no
            // brush is found the main brush stays in use.
            if (UnderMototeiKbn != null && dicMototeiBrush.ContainsKey(UnderMototeiKbn) && dicMototeiBrush[UnderMototeiKbn] != null)
            {
                dowMainBrush = (SolidColorBrush)dicMototeiBrush[UnderMototeiKbn];
            }
            // Same lookup for the upper half: with UpperMototeiKbn null or unmapped, the upper
            // rows use mainBrush.
            var upMainbrush = mainBrush;
            if (UpperMototeiKbn != null && dicMototeiBrush.ContainsKey(UpperMototeiKbn) && dicMototeiBrush[UpperMototeiKbn] != null)
            {
                upMainbrush = (SolidColorBrush)dicMototeiBrush[UpperMototeiKbn];
            }

            //更新するカラー用色
            foreach (var obj in rowList)
            {
                // The pair's key is the grid row index. The value is the view model whose row type
                // and edaban drive the coloring.
                row = spread.Rows[obj.Key];
                rowView = obj.Value;

                // Row types other than Mei and Txt get no background change here, but still go
                // through the comment-color and user-code steps below.
                switch (rowView.KanriRowType)
                {
                    case UnderRowKbn.Mei: //摘要行以外は一行おきに色付け

                        //行の経番(1で下側展開、0で上側展開)
                        switch (rowView.KanriRowEdaban)
                        {
                            // 下側展開
                            case 1:
                                // Remembers the grid index of the latest lower-side row. With
                                // several such rows in rowList, only the last one is passed to
                                // setCommentBackground.
                                upperRow = obj.Key;

                                //摘要用カラー変更
                                row.Background = mainBrush;
                                // The option path passes the row's two comment colors to
                                // getCommentBrush together with mainBrush. The break leaves the
                                // inner switch, so the per-column brushes, setCellBlankSetting and
                                // the header copy below are all skipped for this option.
                                if (App.Current.OptionCode == ClientConstant.OPT_CODE.CUSTOM_300001_004)
                                {
                                    upBrush = getCommentBrush(rowView.MeisaiKihon.MEISAI_COMMENT_COLOR, mainBrush);
                                    dowBrush = getCommentBrush(rowView.MeisaiKihon.MEISAI_COMMENT_COLOR_2, mainBrush);
                                    setUnderRowColorForTwoRecWork(spread, row, dowMainBrush, upMainbrush, upBrush, dowBrush);
                                    break;
                                }
                                // Every column whose header maps to a known MototeiKbn gets that
                                // brush on its cell, overriding the row background set just above.
                                // Columns with no entry keep mainBrush.
                                for (var i = 0; i < spread.Columns.Count; i++)
                                {
                                    var col = spread.Columns[i];
                                    colInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);
                                    if (dicMototeiBrush.ContainsKey(colInfo.MototeiKbn))
                                    {
                                        row.Cells[col.Index].Background = dicMototeiBrush[colInfo.MototeiKbn];
                                    }
                                }

                                // 項目の色周りを設定する
                                setCellBlankSetting(spread, row.Index, rowView);

                                //列ヘッダー用カラー変更
                                for (int i = 0; i < spread.ColumnHeader.Columns.Count; i++)
                                {
                                    // Pairs header column i (header row 0) with cell i of this
                                    // row. This assumes the grid has at least as many cells per
                                    // row as header columns.
                                    setColorColumnHeaderToColumn(mainBrush, spread.ColumnHeader[0, i], row.Cells[i]);
                                }

                                break;

                            // 上側展開　
                            case 0:
                                // With no upper kind, the upper row is greyed with the disabled
                                // color from settings. Only the tekiyo, meisai name and biko
                                // columns are re-colored by their MototeiKbn brush.
                                if (UpperMototeiKbn == null)
                                {
                                    //上側がない場合は普通に色をつける
                                    row.Background = colBrush;
                                    foreach (var col in terkiyoColumns)
                                    {
                                        colInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);
                                        if (dicMototeiBrush.ContainsKey(colInfo.MototeiKbn))
                                        {
                                            row.Cells[col.Index].Background = dicMototeiBrush[colInfo.MototeiKbn];
                                        }
                                    }

                                    //列ヘッダー用カラー変更
                                    for (int i = 0; i < spread.ColumnHeader.Columns.Count; i++)
                                    {
                                        setColorColumnHeaderToColumn(colBrush, spread.ColumnHeader[0, i], row.Cells[i]);
                                    }
                                    break;
                                }

                                // Under the option, the upper row is colored by the work method
                                // without comment brushes, since the comment colors are only read
                                // on the lower-side row.
                                if (App.Current.OptionCode == ClientConstant.OPT_CODE.CUSTOM_300001_004)//上下の行で異なる色を設定。
                                {
                                    setUpperRowColorForTwoRecWork(spread, row, dowMainBrush, upMainbrush, null, null);
                                    break;
                                }

                                //上側のある場合は上側に合わせる
                                row.Background = upMainbrush;
                                // Same column subset as the no-upper case, but the row base color
                                // is the upper kind's brush rather than the disabled color.
                                foreach (var col in terkiyoColumns)
                                {
                                    colInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);
                                    if (dicMototeiBrush.ContainsKey(colInfo.MototeiKbn))
                                    {
                                        row.Cells[col.Index].Background = dicMototeiBrush[colInfo.MototeiKbn];
                                    }
                                }

                                //列ヘッダー用カラー変更
                                for (var i = 0; i < spread.ColumnHeader.Columns.Count; i++)
                                {
                                    // row.Background was just set to upMainbrush, which is a
                                    // SolidColorBrush, so this cast holds.
                                    setColorColumnHeaderToColumn(
                                        (SolidColorBrush)row.Background, spread.ColumnHeader[0, i], row.Cells[i]);
                                }

                                break;
                        }

                        break;

                    case UnderRowKbn.Txt: //摘要行の場合は特定の行のみ色を変える
                        // Text rows are greyed. Unlike the detail rows, the meisai name column is
                        // not in this subset, so it stays grey.
                        row.Background = colBrush;

                        foreach (var col in tekiyoColumn)
                        {
                            colInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);
                            if (dicMototeiBrush.ContainsKey(colInfo.MototeiKbn))
                            {
                                row.Cells[col.Index].Background = dicMototeiBrush[colInfo.MototeiKbn];
                            }
                        }
                        break;
                }


                // 見積明細のコメント色を取得する
                commentColor = getCommentBrush(rowView.MeisaiKihon?.MEI_TEIKA_COLOR, mainBrush);

                // Only MeisaiDetail entries with key 1 or below are kept; keys 0 and 1 give two
                // entries, and a key of 2 is dropped. The same filter is used for the name, tekiyo
                // and quantity color maps.
                commentMeiMeiColor = rowView.MeisaiDetail.Where(x => x.Key <= 1).ToDictionary(x => x.Key, x => getCommentBrush(x.Value.MEI_MEISHO_COLOR, mainBrush));
                commentMeiTekiyoColor = rowView.MeisaiDetail.Where(x => x.Key <= 1).ToDictionary(x => x.Key, x => getCommentBrush(x.Value.MEI_TEKIYO_COLOR, mainBrush));
                commentMeiSuryoColor = rowView.MeisaiDetail.Where(x => x.Key <= 1).ToDictionary(x => x.Key, x => getCommentBrush(x.Value.MEI_SURYO_COLOR, mainBrush));

                // This runs after the row and cell coloring, so the grey background and lock on
                // the user code 2 column override whatever was set above, for every row type.
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.CUSTOM_300001_026)
                {
                    // Matches the column name exactly, unlike the Contains checks used for the
                    // tekiyo columns. If no column has that name, the row is left unchanged.
                    var kscCol = spread.Columns.Where(A => A.Name == E010_MitsumoriCommon.KEY_MEI_USER_CODE2_TXT).FirstOrDefault();
                    if (kscCol != null)
                    {
                        // ユーザーコード2列は入力不可
                        row.Cells[kscCol.Index].Background = colBrush;
                        row.Cells[kscCol.Index].Locked = true;
                    }
                }


            }

            // オプション専用対応
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.CUSTOM_300001_004)
            {
                //摘要コメントをいれる
                setCommentBackground(spread, rowList, upperRow, upBrush, dowBrush, commentColor, commentMeiMeiColor, commentMeiTekiyoColor, commentMeiSuryoColor);
            }
        }
    }
}
