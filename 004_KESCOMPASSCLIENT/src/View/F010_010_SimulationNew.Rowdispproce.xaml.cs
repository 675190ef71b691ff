/*
 * These are two display helpers of the simulation window that work on the SpreadGrid
 * `simulationSpread`. `rowdispproce` sets visibility, background and lock for one row. It decides
 * from `rouAllDispFlg`, column 28, the `groupNo` list, `hasShokeiData` and the tax kind in column
 * 35. `groupkeisum` walks the rows and adds up the column 13 weights of consecutive rows with the
 * same column 25 group number. It writes each total into `spreadTable` at the index held in column
 * 31 and into column 26, and merges columns 26 and 27 over the run. Both methods read and change
 * the same grid cells and the window's fields, and `rowdispproce` colors the columns 26 and 27
 * that `groupkeisum` fills.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {
        /// <summary>
        ///     Row番号を元に指示書明細表示内容用のデータ行をセットする          
        /// </summary>                        
        private void rowdispproce(int rownum)
        {            
            //指示書明細表示区分用データ行取得
            var movRowNo = simulationSpread.Cells[rownum, 0].Text.TrimEnd();

            //消費税区分取得
            var syouhizei_kbn = (int?)simulationSpread.Cells[rownum, 35].Value;

            //明細区分取得
            var meisai_kbn = (int?)simulationSpread.Cells[rownum, 32].Value;

            //ブラシコンバーターを宣言する
            var brushoConv = new System.Windows.Media.BrushConverter();

            //背景色のブラシ生成
            SolidColorBrush dcolor = (SolidColorBrush)brushoConv.ConvertFromString("#DBBFF6"); 

            // 【★指示書削除モードならば常に表示】
            if (rouAllDispFlg == false) {

               
                // In normal mode only rows whose column 28 holds zero are handled. A null or
                // non-zero value skips the whole block, so such a row keeps its current
                // visibility, color and lock.
                if (simulationSpread.Cells[rownum, 28].Value != null &&
                   (int)simulationSpread.Cells[rownum, 28].Value == 0)
                {
                    
                    // Every entry of `groupNo` is visited unless a `break` is hit, and later
                    // entries override earlier ones. With `groupNo` {3,1} and `meisai_kbn` 1, the
                    // first pass hides the row and colors it LightCyan. The second pass can then
                    // show it in the purple brush.
                    if (groupNo.Count > 0)
                    {
                        //データグリッドのグループ番号が一緒の場合
                        foreach (var i in groupNo)
                        {
                            // A matching row is shown only when subtotal data exists and the tax
                            // kind is one of the four listed kinds. Without subtotal data a match
                            // only hides the row and the loop goes on, so later non-matching
                            // entries still color and lock it.
                            if (i == meisai_kbn)
                            {
                                //小計データがある場合
                                if (hasShokeiData)
                                {
                                    //消費税区分が「外税」、「内税」、「非課税」、「不課税」のいずれかの場合
                                    if (syouhizei_kbn == shokehi_shubetsu_kubun_2 || syouhizei_kbn == shokehi_shubetsu_kubun_3 || syouhizei_kbn == shokehi_shubetsu_kubun_5 || syouhizei_kbn == shokehi_shubetsu_kubun_6)
                                    {
                                        //背景色を設定する
                                        simulationSpread.Rows[rownum].Background = dcolor;
                                        simulationSpread.Cells[rownum, 1].Background = dcolor;

                                        // Columns 29, 26 and 27 get their own LightCyan background
                                        // on top of the purple row color. Columns 26 and 27 are
                                        // the ones `groupkeisum` fills with the group total and
                                        // merges.
                                        simulationSpread.Cells[rownum, 29].Background = System.Windows.Media.Brushes.LightCyan;
                                        simulationSpread.Cells[rownum, 26].Background = System.Windows.Media.Brushes.LightCyan;
                                        simulationSpread.Cells[rownum, 27].Background = System.Windows.Media.Brushes.LightCyan;

                                        //行をロックして表示する
                                        simulationSpread.Rows[rownum].Locked = true;
                                        // The `break` that follows keeps any later `groupNo` entry
                                        // from hiding this row again.
                                        simulationSpread.Rows[rownum].IsVisible = true;

                                        //セルをロックする
                                        simulationSpread.Cells[rownum, 1].Locked = true;

                                        break;
                                    }

                                    //消費先行を非表示にセットする
                                    simulationSpread.Rows[rownum].IsVisible = false;
                                    // This `break` leaves the row hidden, so no later entry can
                                    // recolor it.
                                    break;
                                }

                                //消費先行を非表示にセットする
                                simulationSpread.Rows[rownum].IsVisible = false;
                               

                            }
                            else
                            {
                                //背景色を設定する
                                simulationSpread.Rows[rownum].Background = System.Windows.Media.Brushes.LightCyan;

                                //行をロックする
                                simulationSpread.Rows[rownum].Locked = true;

                                //消費先行を非表示にセットする
                                simulationSpread.Rows[rownum].IsVisible = false;
                            }

                        }
                    }
                    else
                    {
                        //背景色を設定する
                        simulationSpread.Rows[rownum].Background = System.Windows.Media.Brushes.LightCyan;

                        //行をロックする
                        simulationSpread.Rows[rownum].Locked = true;

                        //消費先行を非表示にセットする
                        simulationSpread.Rows[rownum].IsVisible = false;
                    }
                    return;
                }



            } else {
                //指示書削除モードなら常に表示

                //消費先行を表示にセットする
                simulationSpread.Rows[rownum].IsVisible = true;


                // In delete mode every row is made visible first. When column 0 has no value, that
                // is the only change made.
                if (simulationSpread.Cells[rownum, 0].Value != null) {

                    // Rows whose trimmed column 0 text is "*" or "(未設定)", or whose column 28 is
                    // not zero, skip the lock block. They still reach the tax check below.
                    if ((simulationSpread.Cells[rownum, 0].Text.TrimEnd()
                         != "*" &&
                         simulationSpread.Cells[rownum, 0].Text.TrimEnd()
                         != "(未設定)" &&
                         simulationSpread.Cells[rownum, 28].Value != null &&
                         (int)simulationSpread.Cells[rownum, 28].Value == 0)) {

                        //背景色を設定する
                        simulationSpread.Rows[rownum].Background = System.Windows.Media.Brushes.LightCyan;

                        //行をロックする
                        simulationSpread.Rows[rownum].Locked = true;
                        // The row is locked but cell 1 is unlocked and turned white, so it stays
                        // editable. `setCellColor` runs after these row-wide settings, so whatever
                        // it sets on this row is applied on top of them.
                        simulationSpread.Cells[rownum, 1].Locked = false;
                        simulationSpread.Cells[rownum, 1].Background = System.Windows.Media.Brushes.White;

                        setCellColor(rownum);
                    }


                     //消費税区分に [ 外税 ] 、[ 内税 ] 、[ 非課税 ] 、[ 不課税 ] が含む場合
                    if (syouhizei_kbn != null) {
                        // This check runs after the block above, so for these four kinds the row
                        // background turns purple over the LightCyan. The lock and white color set
                        // on cell 1 above are not reset here.
                        if (syouhizei_kbn == shokehi_shubetsu_kubun_2 || syouhizei_kbn == shokehi_shubetsu_kubun_3
                            || syouhizei_kbn == shokehi_shubetsu_kubun_5 || syouhizei_kbn == shokehi_shubetsu_kubun_6) {

                            //背景色を設定する
                            simulationSpread.Rows[rownum].Background = dcolor;

                            // In delete mode it is cell 12, not cell 1 as in normal mode, that
                            // gets the purple brush.
                            simulationSpread.Cells[rownum, 12].Background = dcolor;

                            simulationSpread.Cells[rownum, 29].Background = System.Windows.Media.Brushes.LightCyan;
                            simulationSpread.Cells[rownum, 26].Background = System.Windows.Media.Brushes.LightCyan;
                            simulationSpread.Cells[rownum, 27].Background = System.Windows.Media.Brushes.LightCyan;

                            //行をロックする
                            simulationSpread.Rows[rownum].Locked = true;

                        } else {
                            //それ以外の場合

                            if (syouhizei_kbn == shokehi_shubetsu_kubun_4) {
                                // Kind 4 leaves the row color and row lock as they are and only
                                // colors and locks cell 12.
                                simulationSpread.Cells[rownum, 12].Background = System.Windows.Media.Brushes.LightCyan;
                                simulationSpread.Cells[rownum, 12].Locked = true;
                            }
                        }
                    }

                }
            }
            
        }
           

        /// <summary>
        /// グループ番号(項目名：greupkg_no)が同じ行を探し、キロ数列(項目名：kg)の値を足し込んで列(項目名：group_kg)に設定する
        /// 引数で渡したgroup_noが同じ行だけ計算する
        /// </summary>
        private void groupkeisum(int? row_No = null)
        {
            //初期化処理
            //件数(まとめる対象の行数)
            int goukei_row = 1;

            //値(まとめる行の合計を足していく)
            decimal? keikaku_kg = null;

            //start(グループ番号が同じである開始行)
            int goukei_start = 1;

            //brfグループ番号(不確定、グループ番号が同じであるか比較する対象) 
            int? now_group_no = null;

            //一致フラグ
            bool is_match_flg = false;

            //結合対象把握リスト
            var grouprowlist = new List<spanInf>();

            //引数で指定がある場合はその行のグループ番号を取得してセットする
            int? chck_group_no = null;

            //トライ
            bool tryFlg = false;
            
            // With a row number, only the run holding that row's group is recalculated. A null
            // group number in that row returns before anything is written.
            if (row_No != null)
            {
                // The cast needs the cell value to be a boxed int or null; any other boxed type
                // throws `InvalidCastException`.
                chck_group_no = (int?)simulationSpread.Cells[(int)row_No, 25].Value;
                if (chck_group_no == null)
                {
                    return;

                }
            }
            
            //実行
            for (int i = 1; i <= simulationSpread.RowCount; i++)
            {
                //1行目
                if (i == 1)
                {
                    // Row 0 is never read, because the scan starts at 1.
                    goukei_row = 1;
                    // Row 1 seeds the first run; a null weight here leaves the running total
                    // null.
                    keikaku_kg = (decimal?)simulationSpread.Cells[i, 13].Value;
                    goukei_start = i;
                    now_group_no = (int?)simulationSpread.Cells[i, 25].Value;
                }
                else
                {
                    //最終行の場合
                    if (i == simulationSpread.RowCount)
                    {
                        // `i` reaches `RowCount`, one past the last row index, only to flush the
                        // run still open. The cell at that index is never read.
                        var spanInfo = new spanInf();
                        spanInfo.startrow = goukei_start;
                        spanInfo.rowcnt = goukei_row;
                        spanInfo.groupKg = keikaku_kg;
                        grouprowlist.Add(spanInfo);

                        break;
                    }

                    //引数ありで渡されている場合
                    if (row_No != null)
                    {
                        if (row_No == i)
                        {
                            // From the target row on, the first row that breaks a run of the
                            // target's group records it and stops the scan, so at most one span is
                            // written.
                            tryFlg = true;
                        }

                        // Runs of other groups fall through to the reset below and are dropped
                        // without being recorded. So do runs of the target group that end before
                        // the target row.
                        if (now_group_no == (int?)simulationSpread.Cells[i, 25].Value && chck_group_no == now_group_no)
                        {
                            //前行とグループ番号が同じ場合
                            goukei_row += 1;
                            // A null weight or a null running total gives a null total, since
                            // lifted decimal addition yields null.
                            keikaku_kg = keikaku_kg + (decimal?)simulationSpread.Cells[i, 13].Value;
                        }
                        else if (tryFlg == true && now_group_no == chck_group_no)
                        {
                            
                            //前行までを結合対象把握リストへ登録
                            var spanInfo = new spanInf();
                            spanInfo.startrow = goukei_start;
                            spanInfo.rowcnt = goukei_row;
                            spanInfo.groupKg = keikaku_kg;
                            grouprowlist.Add(spanInfo);

                            //引数で指定した行に達した場合はループを抜ける
                            break;
                        }
                        else
                        {
                            //行カウント、キロ数の値を初期化してからgroup_noセット
                            goukei_row = 1;
                            // When the target row itself starts a new run, it lands here too,
                            // since the open run belongs to another group. The new run is then the
                            // target group's.
                            keikaku_kg = (decimal?)simulationSpread.Cells[i, 13].Value;
                            goukei_start = i;
                            now_group_no = (int?)simulationSpread.Cells[i, 25].Value;
                        }
                    }
                    else
                    {
                        //group_no(title:指示情報ID)がnullならば判定対象外
                        if (((int?)simulationSpread.Cells[i, 25].Value) == null)
                        {
                            // A row with a null group number never joins the open run, even when
                            // the previous row's group was also null. Each such row becomes its
                            // own one-row span, which is still written out if its column 31 is
                            // set.
                            is_match_flg = false;
                        }
                        //グループ番号が同じ行を探す
                        else if (now_group_no == (int?)simulationSpread.Cells[i, 25].Value)
                        {
                            is_match_flg = true;
                        }
                        else
                        {
                            //もし対象条件に合わないならば、一致フラグをfalseへ
                            is_match_flg = false;
                        }

                        // Example: groups 5, 5, 7, null in rows 1 to 4 with `RowCount` 5. Row 2
                        // extends the run to 2 rows. Row 3 records {1, 2, kg1+kg2}, row 4 records
                        // {3, 1, kg3}, and `i` = 5 flushes {4, 1, kg4}.
                        if (is_match_flg)
                        {
                            //前行とグループ番号が同じ場合
                            goukei_row += 1;
                            keikaku_kg = keikaku_kg + (decimal?)simulationSpread.Cells[i, 13].Value;

                        }
                        else
                        {
                            //結合対象が把握リストへ登録
                            var spanInfo = new spanInf();
                            spanInfo.startrow = goukei_start;
                            spanInfo.rowcnt = goukei_row;
                            spanInfo.groupKg = keikaku_kg;
                            grouprowlist.Add(spanInfo);

                            //行カウント、キロ数の値を初期化してから再セット
                            goukei_row = 1;
                            keikaku_kg = (decimal?)simulationSpread.Cells[i, 13].Value;
                            goukei_start = i;
                            now_group_no = (int?)simulationSpread.Cells[i, 25].Value;

                        }
                    }
                   
                }
            }

            //結合対象把握リストのテーブル行数ぶん繰り返し
            foreach (var jockey in grouprowlist)
            {

                //対象が見つかったら計画kgを変更する（JOIN直前の行にある計画kgを変更する）
                if (simulationSpread.Cells[jockey.startrow, 31].Value != null)
                {
                    // Column 31 of the run's first row holds the row index into `spreadTable`. A
                    // run whose first row has no index is skipped: no total is written and no
                    // merge is made.
                    int index = (int)simulationSpread.Cells[jockey.startrow, 31].Value;
                    spreadTable.Rows[index][DT_OUT_GROUP_KG] = jockey.groupKg;
                    simulationSpread.Cells[jockey.startrow, 26].Value = jockey.groupKg;
                    // The merge covers `rowcnt` rows from `startrow`, so {1, 2} merges rows 1 and
                    // 2 under one total. Only the first row's column 26 gets the value; the other
                    // rows in the run are not cleared here.
                    simulationSpread.Cells[jockey.startrow, 26].RowSpan = jockey.rowcnt;
                    simulationSpread.Cells[jockey.startrow, 27].RowSpan = jockey.rowcnt;
                    
                }
            }
        }
    }


}
