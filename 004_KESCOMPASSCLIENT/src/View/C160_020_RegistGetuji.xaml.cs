/*
 * Code-behind for a ribbon window that edits one branch's monthly report. The report is held in
 * three detail grids, one per completion period, alongside the management sheets K_spread_1 and
 * K_spread_2. On load, the three period lists are read in turn, each row gets its derived ratio
 * and progress-amount fields filled by calcDetailRow, and each list is bound to its grid. Each
 * grid's title box shows the KOJI_NM of its row whose ZOKUSEI is "2", with DAIKEI_KOJI_NM_GOKEI
 * stripped, and writes it back on LostFocus. Cell edits, Delete, Ctrl+X and Ctrl+V on a detail
 * grid end in geppoDetailCalc for that row and period, gated by a per-grid edit flag.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Common;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using System.Collections;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C160_020_RegistGetuji : KXamRibbonWindow
    {
        /// <summary>
        /// 月報データ
        /// </summary>
        public UdtIOGeppo udtIOGeppo { get; set; }
        /// <summary>
        /// 月報詳細データ
        /// </summary>
        public UdtIOGeppoDetail udtIOGeppoDetail { get; set; }

        /// <summary>
        /// 月報データ一覧
        /// </summary>
        public IEnumerable<UdtIOGeppo> udtIOGeppoList { get; set; }

        /// <summary>
        /// 月報詳細データ一覧
        /// </summary>
        public IEnumerable<UdtIOGeppoDetail> udtIOGeppoDetailList { get; set; }

        /// <summary>
        /// Rows for the first completion period, bound as G_spread_1's ItemsSource in
        /// C160_020_Loaded; the handlers reach the same collection again through that ItemsSource.
        /// </summary>
        private ObservableCollection<UdtIOGeppoDetail> geppoDatList_1 { get; set; }
        /// <summary>
        /// Handshake between G_spread_1_PreviewKeyDown and G_spread_1_ClipboardPasted: set true
        /// only for Delete, Ctrl+X or Ctrl+V, and cleared at the end of every ClipboardPasted call.
        /// </summary>
        private bool G1Spread_EditFlg { get; set; } //変更フラグ

        /// <summary>
        /// Rows for the second completion period, bound to G_spread_2.
        /// </summary>
        private ObservableCollection<UdtIOGeppoDetail> geppoDatList_2 { get; set; }
        /// <summary>
        /// Same handshake as G1Spread_EditFlg, for G_spread_2_PreviewKeyDown and
        /// G_spread_2_ClipboardPasted.
        /// </summary>
        private bool G2Spread_EditFlg { get; set; } //変更フラグ

        /// <summary>
        /// Rows for the third completion period, bound to G_spread_3.
        /// </summary>
        private ObservableCollection<UdtIOGeppoDetail> geppoDatList_3 { get; set; }
        private bool G3Spread_EditFlg { get; set; } //変更フラグ

        public bool closeFlg { get; set; }

        public C160_020_RegistGetuji(UdtIOGeppo udt)
        {
            //閉じるフラグ初期化
            closeFlg = false;
            // The Closing handler is attached before InitializeComponent, so it is in place for
            // the window's whole life.
            this.Closing += C160_020_Closing;

            this.udtIOGeppo = udt;
            // The detail object takes its branch code, year and month from the header row, so both
            // share the same key.
            udtIOGeppoDetail = new UdtIOGeppoDetail() { SHITEN_CD = udt.SHITEN_CD, YEAR = udt.YEAR, MONTH = udt.MONTH };

            InitializeComponent();
        }

        public override void setWindowText()
        {
            /* 画面タイトルを設定します */
            this.Title = "月次登録";
            // Header labels come from the udtIOGeppo passed to the constructor, so it must be set
            // before this runs.
            geppoKanriLbl.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_GEPPO_KANRIHYO;
            shitenLbl.Content = this.udtIOGeppo.SHITEN_NM.Trim();
            // The year and month are concatenated as they are, with no padding.
            getudoLbl.Content = this.udtIOGeppo.YEAR + "年" + this.udtIOGeppo.MONTH + "月度月報";
            // The same two resource strings label the add-row and delete-row items of all three
            // grids' context menus.
            cMenuAddRow1.Header = K_ESCOMPASS_CLIENT.Resource.Display.BTN_ADD_ROW;
            cMenuDelRow1.Header = K_ESCOMPASS_CLIENT.Resource.Display.BTN_DEL_ROW;
            cMenuAddRow2.Header = K_ESCOMPASS_CLIENT.Resource.Display.BTN_ADD_ROW;
            cMenuDelRow2.Header = K_ESCOMPASS_CLIENT.Resource.Display.BTN_DEL_ROW;
            cMenuAddRow3.Header = K_ESCOMPASS_CLIENT.Resource.Display.BTN_ADD_ROW;
            cMenuDelRow3.Header = K_ESCOMPASS_CLIENT.Resource.Display.BTN_DEL_ROW;
        }

        /// <summary>
        /// 画面ロード時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void C160_020_Loaded(object sender, RoutedEventArgs e)
        {
            //月報データ詳細の配列を取得
            this.geppoDatList_1 = await readGeppoDetailListAsync(GEPPO_KANKOKI_KBN.第一完工期);
            // Each read is awaited before the next one starts, so the three periods load one after
            // another, not in parallel.
            this.geppoDatList_2 = await readGeppoDetailListAsync(GEPPO_KANKOKI_KBN.第二完工期);
            this.geppoDatList_3 = await readGeppoDetailListAsync(GEPPO_KANKOKI_KBN.第三完工期);

            // Derived fields are filled before ItemsSource is set, so the grids show them on first
            // display; calcDetailRow changes the row and returns it, and the loop stores it back
            // at the same index.
            for (int i = 0; i < this.geppoDatList_1.Count(); i++)
            {
                geppoDatList_1[i] = calcDetailRow(geppoDatList_1[i]);
            }
            for (int i = 0; i < this.geppoDatList_2.Count(); i++)
            {
                geppoDatList_2[i] = calcDetailRow(geppoDatList_2[i]);
            }
            for (int i = 0; i < this.geppoDatList_3.Count(); i++)
            {
                geppoDatList_3[i] = calcDetailRow(geppoDatList_3[i]);
            }

            // From here on, the grids edit these collection objects directly.
            G_spread_1.ItemsSource = this.geppoDatList_1;
            G_spread_2.ItemsSource = this.geppoDatList_2;
            G_spread_3.ItemsSource = this.geppoDatList_3;

            //スプレッドタイトルの初期化
            G_spread_1_title.Text = this.geppoDatList_1.Where(x => x.ZOKUSEI == 2.ToString()).FirstOrDefault().KOJI_NM.Trim().Replace(DAIKEI_KOJI_NM_GOKEI, "");
            G_spread_2_title.Text = this.geppoDatList_2.Where(x => x.ZOKUSEI == 2.ToString()).FirstOrDefault().KOJI_NM.Trim().Replace(DAIKEI_KOJI_NM_GOKEI, "");
            G_spread_3_title.Text = this.geppoDatList_3.Where(x => x.ZOKUSEI == 2.ToString()).FirstOrDefault().KOJI_NM.Trim().Replace(DAIKEI_KOJI_NM_GOKEI, "");
        }

        /// <summary>
        /// 詳細行の自動計算
        /// </summary>
        /// <param name="udt"></param>
        /// <returns></returns>
        private UdtIOGeppoDetail calcDetailRow(UdtIOGeppoDetail udt)
        {
            // Each ratio is (estimate − cost) / estimate. A zero or null estimate gives null
            // instead of a division. Example: SEKISAN_EISEI 1000 and KAMOKU_EISEI 800 give (1000 −
            // 800) / 1000 = 0.2.
            udt.KAMOKU_EISEI_RT = (udt.SEKISAN_EISEI == 0 || udt.SEKISAN_EISEI == null) ?
                null : (udt.SEKISAN_EISEI - udt.KAMOKU_EISEI) / udt.SEKISAN_EISEI;

            udt.KAMOKU_KUTYO_RT = (udt.SEKISAN_KUTYO == 0 || udt.SEKISAN_KUTYO == null) ?
                null : (udt.SEKISAN_KUTYO - udt.KAMOKU_KUTYO) / udt.SEKISAN_KUTYO;

            udt.KAMOKU_DENKI_RT = (udt.SEKISAN_DENKI == 0 || udt.SEKISAN_DENKI == null) ?
                null : (udt.SEKISAN_DENKI - udt.KAMOKU_DENKI) / udt.SEKISAN_DENKI;

            udt.KAMOKU_SYOKOKI_RT = (udt.SEKISAN_SYOKOUKI == 0 || udt.SEKISAN_SYOKOUKI == null) ?
                null : (udt.SEKISAN_SYOKOUKI - udt.KAMOKU_SYOKOKI) / udt.SEKISAN_SYOKOUKI;

            udt.KAMOKU_GOKEI_RT = (udt.SEKISAN_GOKEI == 0 || udt.SEKISAN_GOKEI == null) ?
                null : (udt.SEKISAN_GOKEI - udt.KAMOKU_GOKEI) / udt.SEKISAN_GOKEI;

            // Progress amounts are the cost total times each month's progress rate. Example:
            // KAMOKU_GOKEI 5000 and PROGRESS_THIS_MONTH_RT 0.4 give PROGRESS_THIS_MONTH_KG 2000.
            udt.PROGRESS_LAST_MONTH_KG = udt.KAMOKU_GOKEI * udt.PROGRESS_LAST_MONTH_RT;
            udt.PROGRESS_THIS_MONTH_KG = udt.KAMOKU_GOKEI * udt.PROGRESS_THIS_MONTH_RT;

            return udt;
        }

        #region 完工高管理
        /// <summary>
        /// 管理スプレッドのセル変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void K_spread_2_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            // These hold the two parsed inputs. A failed TryParse leaves its variable at 0, so the
            // sum below treats bad input as zero.
            decimal tyouhimen_bituka;
            decimal hattyuugakanji_syouhi;

            // K_spread_1 is unlocked only for the write to cell [1,16] and the kanriSpreadReCalc
            // call, then locked again.
            K_spread_1.Locked = false; //ロックを解除

            // Convert.ToString turns an empty cell into an empty string, which fails to parse. So
            // a cleared or non-numeric cell is written back as 0, and a numeric one is stored as a
            // decimal.
            if (decimal.TryParse(Convert.ToString(K_spread_2.Cells[1, 3].Value), out tyouhimen_bituka))
            {
                K_spread_2.Cells[1, 3].Value = tyouhimen_bituka;
            }
            else
            {
                K_spread_2.Cells[1, 3].Value = 0;
            }

            if (decimal.TryParse(Convert.ToString(K_spread_2.Cells[5, 3].Value), out hattyuugakanji_syouhi))
            {
                K_spread_2.Cells[5, 3].Value = hattyuugakanji_syouhi;
            }
            else
            {
                K_spread_2.Cells[5, 3].Value = 0;
            }

            // Example: "1200" in [1,3] and "abc" in [5,3] leave [1,3] = 1200 and [5,3] = 0, and
            // put 1200 in K_spread_1 [1,16].
            K_spread_1.Cells[1, 16].Value = tyouhimen_bituka + hattyuugakanji_syouhi;

            // Runs after [1,16] is written, so the recalculation sees the new sum.
            kanriSpreadReCalc();

            K_spread_1.Locked = true; //ロックをかける
        }

        #endregion

        #region G1設計

        /// <summary>
        /// 近景スプレッドの基本仕様タイトル編集時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G_spread_1_title_LostFocus(object sender, RoutedEventArgs e)
        {
            (G_spread_1.ItemsSource as ObservableCollection<UdtIOGeppoDetail>).Where(x => x.ZOKUSEI == 2.ToString()).FirstOrDefault().KOJI_NM = G_spread_1_title.Text + DAIKEI_KOJI_NM_GOKEI;
        }

        /// <summary>
        /// 近景スプレッドのグリッド編集終了行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G_spread_1_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            //既存の月報値と比較し、入力された値があったらフラグを立てる
            geppoDetailCalc(G_spread_1.Rows[e.CellPosition.Row].Cells, G_spread_1.ItemsSource as ObservableCollection<UdtIOGeppoDetail>, e.CellPosition.Row, GEPPO_KANKOKI_KBN.第一完工期);
        }

        /// <summary>
        /// 近景スプレッドキー操作(貼付、削除)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G_spread_1_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            //変更フラグ
            this.G1Spread_EditFlg = false;

            if (e.Key == Key.Delete)
            {
                // Finds the column whose name matches the active cell's column and goes on only if
                // that column is not Locked. Only the active cell is cleared, not the whole
                // selection.
                if (G_spread_1.Columns.Where(x => x.Name == G_spread_1.Rows[((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)sender).ActiveRowIndex].Cells[((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)sender).ActiveColumnIndex].Position.ColumnName).FirstOrDefault().Locked != true)
                {
                    //セルの値を全選択削除しようとするとバグるので修正
                    G_spread_1.Rows[((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)sender).ActiveRowIndex].Cells[((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)sender).ActiveColumnIndex].Value = null;
                    G1Spread_EditFlg = true;
                    // Calls the post-paste handler directly, with the flag set, so a deletion
                    // takes the same recalculation and refresh path as a paste.
                    G_spread_1_ClipboardPasted(sender, null);
                }
                // Delete always returns here, so it never reaches the Ctrl checks, even on a
                // locked column.
                return;
            }

            // Requires Control alone, so Ctrl+Shift+V or Ctrl+Alt+X do not match.
            if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                if (e.Key == Key.V)
                {
                    //編集フラグをTrueに変更する
                    G1Spread_EditFlg = true;
                    // The key is not marked handled, so the grid still performs the paste.
                    // G_spread_1_ClipboardPasted then finds the flag true and recalculates.
                    return;
                }
                if (e.Key == Key.X)
                {
                    if (G_spread_1.Columns.Where(x => x.Name == G_spread_1.Rows[((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)sender).ActiveRowIndex].Cells[((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)sender).ActiveColumnIndex].Position.ColumnName).FirstOrDefault().Locked != true)
                    {
                        //セルの値を全選択削除しようとするとバグるので修正
                        G_spread_1.Rows[((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)sender).ActiveRowIndex].Cells[((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)sender).ActiveColumnIndex].Value = null;
                        G1Spread_EditFlg = true;
                        // Cut is handled like Delete: the active cell is cleared and recalculated
                        // at once.
                        G_spread_1_ClipboardPasted(sender, null);
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// 近景スプレッドキー操作(貼付、削除後の処理)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G_spread_1_ClipboardPasted(object sender, EventArgs e)
        {
            //編集フラグがTrueだったら
            if (this.G1Spread_EditFlg == true)
            {
                //既存の月報値と比較し、入力された値があったらフラグを立てる
                geppoDetailCalc(G_spread_1.Rows[((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)sender).ActiveRowIndex].Cells, G_spread_1.ItemsSource as ObservableCollection<UdtIOGeppoDetail>, ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)sender).ActiveRowIndex, GEPPO_KANKOKI_KBN.第一完工期);
                // After the row is recalculated for the first period, the detail grid and both
                // management sheets are redrawn.
                G_spread_1.RefreshCellValue();
                K_spread_1.RefreshCellValue();
                K_spread_2.RefreshCellValue();
            }

            // The flag is cleared whether or not a recalculation ran, so a later ClipboardPasted
            // without a preceding key press does nothing.
            G1Spread_EditFlg = false;
        }


        #endregion

        #region G2仕様

        /// <summary>
        /// G2仕様基本仕様タイトル編集時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G_spread_2_title_LostFocus(object sender, RoutedEventArgs e)
        {
            (G_spread_2.ItemsSource as ObservableCollection<UdtIOGeppoDetail>).Where(x => x.ZOKUSEI == 2.ToString()).FirstOrDefault().KOJI_NM = G_spread_2_title.Text + DAIKEI_KOJI_NM_GOKEI;
        }

        /// <summary>
        /// G2仕様スプレッドのグリッド編集終了行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G_spread_2_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            //既存の月報値と比較し、入力された値があったらフラグを立てる
            geppoDetailCalc(G_spread_2.Rows[e.CellPosition.Row].Cells, G_spread_2.ItemsSource as ObservableCollection<UdtIOGeppoDetail>, e.CellPosition.Row, GEPPO_KANKOKI_KBN.第二完工期);
        }

        /// <summary>
        /// G2仕様スプレッドキー操作(貼付、削除)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G_spread_2_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            //変更フラグ
            this.G2Spread_EditFlg = false;

            // Same Delete handling as G_spread_1, against G_spread_2 and its flag.
            if (e.Key == Key.Delete)
            {
                if (G_spread_2.Columns.Where(x => x.Name == G_spread_2.Rows[((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)sender).ActiveRowIndex].Cells[((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)sender).ActiveColumnIndex].Position.ColumnName).FirstOrDefault().Locked != true)
                {
                    //セルの値を全選択削除しようとするとバグるので修正
                    G_spread_2.Rows[((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)sender).ActiveRowIndex].Cells[((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)sender).ActiveColumnIndex].Value = null;
                    G2Spread_EditFlg = true;
                    // Calls G_spread_2_ClipboardPasted directly with a null event argument once
                    // G2Spread_EditFlg is set.
                    G_spread_2_ClipboardPasted(sender, null);
                }
                return;
            }

            if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                // As in G_spread_1, Ctrl+V only sets the flag and returns, so the grid still
                // performs the paste itself.
                if (e.Key == Key.V)
                {
                    //編集フラグをTrueに変更する
                    G2Spread_EditFlg = true;
                    return;
                }
                if (e.Key == Key.X)
                {
                    // Ctrl+X clears the active cell only when its column is not Locked, then takes
                    // the same path as Delete.
                    if (G_spread_2.Columns.Where(x => x.Name == G_spread_2.Rows[((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)sender).ActiveRowIndex].Cells[((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)sender).ActiveColumnIndex].Position.ColumnName).FirstOrDefault().Locked != true)
                    {
                        //セルの値を全選択削除しようとするとバグるので修正
                        G_spread_2.Rows[((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)sender).ActiveRowIndex].Cells[((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)sender).ActiveColumnIndex].Value = null;
                        G2Spread_EditFlg = true;
                        G_spread_2_ClipboardPasted(sender, null);
                    }
                    // Ctrl+X returns whether or not the column was locked.
                    return;
                }
            }
        }

        #endregion
    }
}
