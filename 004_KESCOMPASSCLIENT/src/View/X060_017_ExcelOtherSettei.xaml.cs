/*
 * Acts as a hub window that sends the cells selected on the main window's sheet (Win.excelkakou)
 * to one of several editing dialogs and writes their results back. Each button copies the first
 * selected range into spreadData, opens its dialog owned by the main window, hides this window,
 * and subscribes an OK handler plus a Closing handler that shows this window again. Each OK
 * handler re-reads the selection to refresh rowIdx and colIdx, writes the dialog's rows into the
 * sheet from that top-left cell downward, and records every changed or removed cell through
 * Win.addSonotaCellIndex under one group number from Win.getSonotaRenban. chk_overbyte_flg and
 * set_overbytecolor then refill the byte-count cells in the name and spec count columns. The
 * handlers share rowIdx, colIdx and spreadData, so getSelectedSpreadData must run before any of
 * them reads those fields.
 */
using System;
using System.Linq;
using System.Windows;
using System.Collections.Generic;
using System.ComponentModel;

using K_ESCOMPASS_CLIENT.Resource;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Utility;
using JalvoRia.ExcelCreator;
using K_ESCOMPASS_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// X060_017_ExcelOtherSettei.xaml の相互作用ロジック
    /// </summary>
    public partial class X060_017_ExcelOtherSettei : KXamRibbonWindow
    {
        #region プロパティ
        private K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtExcelKakoInfo fileINF { get; set; }  // 加工費見積データフォーマット情報
        private X060_011_ExcelKakoShoriNew Win { get; set; }    //メイン画面

        /// <summary>
        /// Set to true by the OK handlers once they have written at least one row back to the
        /// sheet.
        /// </summary>
        public bool isEdit { get; set; }    // 編集中かどうか
        /// <summary>
        /// Top-left of the first selected range, clamped to 0 or more by getSelectedSpreadData;
        /// kuchoChikan_okClick and haikanChikan_okClick also move rowIdx forward block by block
        /// while writing.
        /// </summary>
        private int rowIdx { get; set; }    // スプレットシートのｘ座標取得用
        private int colIdx { get; set; }    // スプレットシートのy座標取得用
        /// <summary>
        /// Size of the first selected range, clamped to at least 1 so a single cell is always read.
        /// </summary>
        private int rowCnt { get; set; }    //選択中のシートの行数取得用
        private int colCnt { get; set; }    //選択中のシートの列数取得用
        /// <summary>
        /// Each flag is set to true when the matching dialog's confirm checkbox is checked at the
        /// time its OK is handled.
        /// </summary>
        private bool winKuchoCheck { get; set; }
        private bool winHaikanCheck { get; set; }
        private bool winKetsugoCheck { get; set; }
        private bool? winKetsugoHankakuCheck { get; set; }
        /// <summary>
        /// Column offsets of the estimate sheet layout; MEISHO is 5, KIKAKU 6, MEISHO_SU 17 and
        /// KIKAKU_SU 18, and the two _SU columns receive the byte counts written by
        /// set_overbytecolor.
        /// </summary>
        private enum COL
        {
            RENBAN = 0,
            TEI_KAKE = 1,
            KOSU_SHUBETSU,
            BUGAKARI,
            KAISO,
            MEISHO,
            KIKAKU,
            SURYO,
            TANI,
            TANKA,
            KINGAKU,
            TEIKA,
            BIKO,
            BIKO2,
            BIKO3,
            KEISAN_KINGAKU,
            SAGAKU,
            MEISHO_SU,
            KIKAKU_SU
        }
        /// <summary>
        /// Outer list is one entry per selected row and inner list is the cell text of each
        /// selected column, in sheet order; it is replaced on each read.
        /// </summary>
        private List<List<string>> spreadData = new List<List<string>>();   //スプレットシートの値を取得する為のList
        /// <summary>
        /// 口調整、配廻し、列分解等の各画面用の変数
        /// </summary>
        private X060_017_01_ExcelOtherKucho kuchokitikan;
        /// <summary>
        /// The same dialog class serves the pipe-swap and column-join features through its HAIKAN
        /// and KETSUGO modes.
        /// </summary>
        private X060_017_01_ExcelOtherKucho haikantikan;
        private X060_017_03_ExcelOtherBunkai retsubunkai;
        private X060_017_01_ExcelOtherKucho retuketugou;
        private X060_017_02_ExcelOtherKigo tokuteikigo;
        private X060_017_04_ExcelOtherSetsumei hanrei;
        /// <summary>
        /// キャンセル、OK判定用フラグ 1:OK 2:キャンセル
        /// </summary>
        public int cancel_OK_Flg { get; set; }

        #endregion

        #region コンストラクタ        
        /// <summary>
        /// Keeps the main window so the dialogs can be owned by it and the handlers can write into
        /// its sheet.
        /// </summary>
        public X060_017_ExcelOtherSettei(X060_011_ExcelKakoShoriNew win)
        {
            InitializeComponent();
            Win = win;
            // 0 means neither OK nor Cancel has been pressed yet.
            cancel_OK_Flg = 0;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// テキスト表示設定
        /// </summary>
        public override void setWindowText()
        {
            // Button and title captions come from the Display resources so the window follows the
            // resource language.
            Title = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SONOTA;
            bKuchoChikan.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_KUCHOU_CHIKAN;
            bHaikanChikan.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_HAIKAN_CHIKAN;
            bRetsuBunseki.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_RETSU_BUNKAI;
            bRetsuKetsugo.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_RETSU_KETSUGO;
            bTokuteiKigo.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_TOKUTEI_KIGO;
            bSetsumei.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_SETSUMEI;
            end.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_OK;
            cancel.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CANCEL;
        }
        /// <summary>
        /// ok
        /// </summary>
        private void end_Click(object sender, RoutedEventArgs e)
        {
            // 1 tells the caller that OK ended this window.
            cancel_OK_Flg = 1;
            this.Close();
        }
        /// <summary>
        /// 口調整
        /// <para>スプレッドから値取り→口調整画面へ遷移→口調整画面からOKボタンを押した時に発火。</para>
        /// </summary>
        private void bKuchoChikan_Click(object sender, RoutedEventArgs e)
        {
            // The selection must be read first so the dialog receives the cells the user currently
            // has selected.
            getSelectedSpreadData();
            kuchokitikan = new X060_017_01_ExcelOtherKucho(X060_017_01_ExcelOtherKucho.MODE.KUCHO, spreadData, Win);
            // The dialog is owned by the main window, not this one, because this window is hidden
            // while the dialog is open.
            kuchokitikan.Owner = Win;
            this.Hide();
            // Removing before adding keeps exactly one OK handler on the dialog, so its values are
            // written once per OK press.
            kuchokitikan.OK.Click -= this.kuchoChikan_okClick;
            kuchokitikan.OK.Click += this.kuchoChikan_okClick;
            // When the dialog closes, excelOtherKucho_Closing shows this window again.
            kuchokitikan.Closing -= this.excelOtherKucho_Closing;
            kuchokitikan.Closing += this.excelOtherKucho_Closing;
            kuchokitikan.Show();
        }
        /// <summary>
        /// 配廻し
        /// <para>スプレッドから値取り→配廻し画面へ遷移→配廻し画面からOKボタンを押した時に発火。</para>
        /// </summary>
        private void bHaikanChikan_Click(object sender, RoutedEventArgs e)
        {
            getSelectedSpreadData();
            haikantikan = new X060_017_01_ExcelOtherKucho(X060_017_01_ExcelOtherKucho.MODE.HAIKAN, spreadData, Win);
            haikantikan.Owner = Win;
            this.Hide();
            haikantikan.OK.Click -= this.haikanChikan_okClick;
            haikantikan.OK.Click += this.haikanChikan_okClick;
            haikantikan.Closing -= this.excelOtherKucho_Closing;
            haikantikan.Closing += this.excelOtherKucho_Closing;
            haikantikan.Show();
        }
        /// <summary>
        /// 列分解
        /// <para>スプレッドから値取り→列分解画面へ遷移→列分解画面からOKボタンを押した時に発火。</para>
        /// </summary>
        private void bRetsuBunseki_Click(object sender, RoutedEventArgs e)
        {
            getSelectedSpreadData();
            // The column-split dialog gets only the data and main window; it has no mode.
            retsubunkai = new X060_017_03_ExcelOtherBunkai(spreadData, Win);
            retsubunkai.Owner = Win;
            this.Hide();
            retsubunkai.OK.Click -= this.retsubunkai_okClick;
            retsubunkai.OK.Click += this.retsubunkai_okClick;
            retsubunkai.Closing -= this.excelOtherKucho_Closing;
            retsubunkai.Closing += this.excelOtherKucho_Closing;
            retsubunkai.Show();
        }
        /// <summary>
        /// 列結合
        /// <para>スプレッドから値取り→列結合画面へ遷移→列結合画面からOKボタンを押した時に発火。</para>
        /// </summary>
        private void bRetsuKetsugo_Click(object sender, RoutedEventArgs e)
        {
            getSelectedSpreadData();
            // KETSUGO mode of the shared dialog; its OK result is written by retuketugou_okClick.
            retuketugou = new X060_017_01_ExcelOtherKucho(X060_017_01_ExcelOtherKucho.MODE.KETSUGO, spreadData, Win);
            retuketugou.Owner = Win;
            this.Hide();
            retuketugou.OK.Click -= this.retuketugou_okClick;
            retuketugou.OK.Click += this.retuketugou_okClick;
            retuketugou.Closing -= this.excelOtherKucho_Closing;
            retuketugou.Closing += this.excelOtherKucho_Closing;
            retuketugou.Show();
        }
        /// <summary>
        /// 特定語句
        /// <para>スプレッドから値取り→特定語句画面へ遷移→特定語句画面からOKボタンを押した時に発火。</para>
        /// </summary>
        private void bTokuteiKigo_Click(object sender, RoutedEventArgs e)
        {
            getSelectedSpreadData();
            // The specific-term dialog works the same way, with its results read from
            // tokuteikigo.finallist.
            tokuteikigo = new X060_017_02_ExcelOtherKigo(spreadData, Win);
            tokuteikigo.Owner = Win;
            this.Hide();
            tokuteikigo.OK.Click -= this.tokuteikigo_okClick;
            tokuteikigo.OK.Click += this.tokuteikigo_okClick;
            tokuteikigo.Closing -= this.excelOtherKucho_Closing;
            tokuteikigo.Closing += this.excelOtherKucho_Closing;
            tokuteikigo.Show();
        }
        /// <summary>
        /// 凡例(簡易説明)
        /// <para>凡例画面へ遷移</para>
        /// </summary>
        private void bSetsumei_Click(object sender, RoutedEventArgs e)
        {
            // The legend window needs no selection and no handlers; this window stays visible
            // while it is open.
            hanrei = new X060_017_04_ExcelOtherSetsumei();
            hanrei.Owner = Win;
            hanrei.Show();
        }
        /// <summary>
        /// スプレットシートから値を取得
        /// </summary>
        private void getSelectedSpreadData()
        {
            // With nothing selected, spreadData and the index fields keep their previous values.
            if (Win.excelkakou.SelectedRanges.Count > 0)
            {
                var sh = Win.excelkakou;
                // Only the first selected range is used even when several ranges are selected.
                var range = sh.SelectedRanges.ElementAt(0);
                // Counts below 1 are raised to 1 and negative start indexes to 0, so the loop
                // below reads at least one cell from a valid position.
                if(range.ColumnCount < 1)
                {
                    colCnt = 1;
                }
                else
                {
                    colCnt = range.ColumnCount;
                }
                if (range.RowCount < 1)
                {
                    rowCnt = 1;
                }
                else
                {
                    rowCnt = range.RowCount;
                }
                if (range.Column < 0)
                {
                    colIdx = 0;
                }
                else
                {
                    colIdx = range.Column;
                }
                if (range.Row < 0)
                {
                    rowIdx = 0;
                }
                else
                {
                    rowIdx = range.Row;

                }

                // Example: a 2-row by 3-column selection starting at row 4, column 5 yields two
                // lists of three texts, read from cells (4,5) to (5,7).
                spreadData = new List<List<string>>();
                for (int i = 0; i < rowCnt; i++)
                {
                    var dataR = new List<string>();
                    for (int j = 0; j < colCnt; j++)
                    {
                        // Text is the displayed cell text, so every entry is a string even when
                        // the cell holds a number.
                        dataR.Add(sh.Cells[i + rowIdx, j + colIdx].Text);
                    }
                    spreadData.Add(dataR);
                }
            }
        }
        /// <summary>
        /// サブ画面のクローズ時にこの画面を再表示する
        /// </summary>
        private void excelOtherKucho_Closing(object sender, CancelEventArgs e)
        {
            // Shared by all editing dialogs so that closing any of them brings this window back.
            this.Show();
        }
        /// <summary>
        /// スプレッドへ値の反映を行う
        /// </summary>
        private void kuchoChikan_okClick(object sender, RoutedEventArgs e)
        {
            // Re-reading the selection refreshes rowIdx and colIdx so writing starts at the range
            // currently selected on the main sheet.
            getSelectedSpreadData();
            int addct = 0;
            int rmvct = 0;
            List<List<X060_017_01_ExcelOtherKucho.spreadContent>> finalsrc = new List<List<X060_017_01_ExcelOtherKucho.spreadContent>>();
            List<X060_017_01_ExcelOtherKucho.spreadContent> linesrc = new List<X060_017_01_ExcelOtherKucho.spreadContent>();
            List<List<X060_017_01_ExcelOtherKucho.spreadContent>> finalsrc2 = new List<List<X060_017_01_ExcelOtherKucho.spreadContent>>();
            List<X060_017_01_ExcelOtherKucho.spreadContent> linesrc2 = new List<X060_017_01_ExcelOtherKucho.spreadContent>();

            // Splits the dialog's rows before editing (datasrcmae) into blocks: a row with a
            // non-blank suryo starts a new block and following blank-suryo rows join it; rows
            // before the first such row form an opening block.
            foreach (X060_017_01_ExcelOtherKucho.spreadContent c in kuchokitikan.datasrcmae)
            {
                if (!string.IsNullOrWhiteSpace(c.suryo))  // ブロック開始行
                {
                    if (linesrc2.Any())                  // 最初の行出ないとき
                    {
                        finalsrc2.Add(linesrc2);
                    }
                    linesrc2 = new List<X060_017_01_ExcelOtherKucho.spreadContent>();
                    linesrc2.Add(c);
                }
                else
                {
                    linesrc2.Add(c);           // ブロック継続行
                }
            }
            // The last block is added even when empty; an empty source therefore gives one empty
            // block, which the write loop skips.
            finalsrc2.Add(linesrc2);
            // The edited rows (datasrc) are grouped by the same rule, so finalsrc[j] and
            // finalsrc2[j] describe the same block after and before editing.
            foreach (X060_017_01_ExcelOtherKucho.spreadContent c in kuchokitikan.datasrc)
            {
                if (!string.IsNullOrWhiteSpace(c.suryo))  // ブロック開始行
                {
                    if (linesrc.Any())                   // 最初の行出ないとき
                    {
                        finalsrc.Add(linesrc);
                    }
                    linesrc = new List<X060_017_01_ExcelOtherKucho.spreadContent>();
                    linesrc.Add(c);

                }
                else
                {
                    linesrc.Add(c);      // ブロック継続行
                }
            }
            finalsrc.Add(linesrc);

            // j keeps the block index in step with finalsrc2, and is also advanced for skipped
            // empty blocks.
            int j = 0;
            foreach (List<X060_017_01_ExcelOtherKucho.spreadContent> x in finalsrc)
            {
                if (x.Count == 0)
                {
                    j++;
                    continue;
                }
                int ngyoGroupNo;
                int kasanPGyo;
                int kasanGkGyo;
                bool singleb, singlek;

                // Each block gets its own group number, so its cell records in the main window can
                // be told apart from other blocks.
                ngyoGroupNo = Win.getSonotaRenban();

                // 99999 stays as the limit when chk_overbyte_flg stops before parsing the limit
                // cell.
                kasanPGyo = 99999;
                kasanGkGyo = 99999;
                singleb = chk_overbyte_flg((int)COL.MEISHO_SU, ref kasanPGyo);    // 出力数値の列位置を取得できているかのチェック 出力数値の桁が指定位置を超えているかチェック
                singlek = chk_overbyte_flg((int)COL.KIKAKU_SU, ref kasanGkGyo);

                // Moves the start row past the block written on the previous pass; for the first
                // block addct is 0, so writing starts at the selected row.
                rowIdx = rowIdx + addct;

                addct = 0;
                foreach (X060_017_01_ExcelOtherKucho.spreadContent c in x)     // スプレッドの値反映
                {
                    // The name cell of every row in the block is cleared; only the block's first
                    // row gets a name again after the loop.
                    Win.excelkakou.Cells[rowIdx + addct, colIdx].Value = string.Empty; // 名称
                    // colIdx + KIKAKU - 5 is colIdx + 1, the cell right of the selected column,
                    // where the spec text goes.
                    Win.excelkakou.Cells[rowIdx + addct, colIdx + (int)COL.KIKAKU - 5].Value = c.kikaku; // 規格
                    Win.excelkakou.Cells[rowIdx + addct, colIdx].Foreground = Win.spkako_Edit_color;
                    Win.excelkakou.Cells[rowIdx + addct, colIdx + (int)COL.KIKAKU - 5].Foreground = Win.spkako_Edit_color;

                    // Records the cell with its new value so the main window can later reproduce
                    // the edit; the booleans are passed the same way as for every other written
                    // cell.
                    Win.addSonotaCellIndex(ngyoGroupNo, rowIdx + addct, colIdx, false, false, Win.xlkako_Edit_color, xlColor.xlBlack, true, Win.excelkakou.Cells[rowIdx + addct, colIdx].Value);
                    Win.addSonotaCellIndex(ngyoGroupNo, rowIdx + addct, colIdx + (int)COL.KIKAKU - 5, false, false, Win.xlkako_Edit_color, xlColor.xlBlack, true, Win.excelkakou.Cells[rowIdx + addct, colIdx + (int)COL.KIKAKU - 5].Value);

                    // The byte-count cells are rewritten for each row, since name and spec text
                    // changed.
                    set_overbytecolor(rowIdx + addct, (int)COL.MEISHO, (int)COL.MEISHO_SU, kasanPGyo, singleb, ngyoGroupNo);
                    set_overbytecolor(rowIdx + addct, (int)COL.KIKAKU, (int)COL.KIKAKU_SU, kasanGkGyo, singlek, ngyoGroupNo);

                    addct++;
                }
                // Example: a block of rows 10 to 12 whose first item has the name of the whole
                // block ends with that name in row 10 and empty names in rows 11 and 12.
                Win.excelkakou.Cells[rowIdx, colIdx].Value = x[0].hinmei;     //口調整先頭行にブロック全体の品名を反映する 名称
                Win.addSonotaCellIndex(ngyoGroupNo, rowIdx, colIdx, false, false, Win.xlkako_Edit_color, xlColor.xlBlack, true, Win.excelkakou.Cells[rowIdx, colIdx].Value);
                set_overbytecolor(rowIdx, (int)COL.MEISHO, (int)COL.MEISHO_SU, kasanPGyo, singleb, ngyoGroupNo);
                set_overbytecolor(rowIdx, (int)COL.KIKAKU, (int)COL.KIKAKU_SU, kasanGkGyo, singlek, ngyoGroupNo);

                // When the matching block before editing had more than one row, one row directly
                // after the written block is removed.
                if (finalsrc2.Count > j && finalsrc2[j].Count > 1)
                {
                    kuchokitikan.ok_clickflg = false;     //1行削除の実行
                    // Removing shifts later rows up; with a two-row block at row 10, row 12 is
                    // removed and the next block then starts at row 12, the old row 13.
                    Win.excelkakou.Rows.Remove(rowIdx + addct, 1);  // 後ろの１行を削除する
                    Win.addSonotaCellIndex(ngyoGroupNo, rowIdx + addct, colIdx, true, false, xlColor.xlBlack, xlColor.xlBlack, false, null);       //1行削除
                    rmvct++;
                }
                isEdit = true;
                j++;
            }
            // The confirm checkbox is read only after all writing so the flag reflects the dialog
            // state at the time of this OK.
            if (kuchokitikan.cConfirm.IsChecked == true)
            {
                winKuchoCheck = true;
            }
            Win.isEdited = true;
        }

        /// <summary>
        /// スプレッドへ値の反映を行う
        /// </summary>
        private void haikanChikan_okClick(object sender, RoutedEventArgs e)
        {
            getSelectedSpreadData();
            int addct = 0;
            // The flag is cleared on the dialog before any row is removed.
            haikantikan.ok_clickflg = false;    //1行削除の実行
            List<List<X060_017_01_ExcelOtherKucho.spreadContent>> finalsrc = new List<List<X060_017_01_ExcelOtherKucho.spreadContent>>();
            List<X060_017_01_ExcelOtherKucho.spreadContent> linesrc = new List<X060_017_01_ExcelOtherKucho.spreadContent>();
            foreach (X060_017_01_ExcelOtherKucho.spreadContent c in haikantikan.datasrc)
            {   
                // Here a block starts at a row flagged isBlobkStart or at a row with blank suryo,
                // so each blank-suryo row begins its own block.
                if (c.isBlobkStart || string.IsNullOrWhiteSpace(c.suryo))  // ブロック開始行
                {
                    if (linesrc.Any())                   // 最初の行出ないとき
                    {
                        finalsrc.Add(linesrc);
                    }
                    linesrc = new List<X060_017_01_ExcelOtherKucho.spreadContent>();
                    linesrc.Add(c);                 
                }
                else
                {
                    linesrc.Add(c);      // ブロック継続行
                }
            }
            finalsrc.Add(linesrc);

            foreach (List<X060_017_01_ExcelOtherKucho.spreadContent> x in finalsrc)
            {
                int ngyoGroupNo;
                int kasanPGyo;
                int kasanGkGyo;
                bool singleb, singlek;

                ngyoGroupNo = Win.getSonotaRenban();

                
                // With no edited rows nothing is written; the outer loop still takes a group
                // number per block.
                if (haikantikan.datasrc.Count > 0)
                {

                    kasanPGyo = 99999;
                    kasanGkGyo = 99999;

                    singleb = chk_overbyte_flg((int)COL.MEISHO_SU, ref kasanPGyo);    // 出力数値の列位置を取得できているかのチェック
                    singlek = chk_overbyte_flg((int)COL.KIKAKU_SU, ref kasanGkGyo);

                    rowIdx = rowIdx + addct;
                    addct = 0;
                    // A block of several rows, or a single row with a quantity, first removes the
                    // row at rowIdx and records that removal; a single blank-quantity row is only
                    // recorded.
                    if (x.Count > 1 || !string.IsNullOrWhiteSpace(x[0].suryo))
                    {
                        Win.excelkakou.Rows.Remove(rowIdx, 1);
                        Win.addSonotaCellIndex(ngyoGroupNo, rowIdx, colIdx, true, false, xlColor.xlBlack, xlColor.xlBlack, false, null);
                    }
                    else
                    {
                        Win.addSonotaCellIndex(ngyoGroupNo, rowIdx, colIdx, false, false, xlColor.xlBlack, xlColor.xlBlack, false, null);
                    }
                    // Unlike the mouth-adjust handler, every row here gets its own name and spec
                    // written.
                    foreach (X060_017_01_ExcelOtherKucho.spreadContent c in x)     // スプレッドの値反映
                    {
                        Win.excelkakou.Cells[rowIdx + addct, colIdx].Value = c.hinmei; // 名称
                        Win.excelkakou.Cells[rowIdx + addct, colIdx + (int)COL.KIKAKU - 5].Value = c.kikaku; // 規格      
                        Win.excelkakou.Cells[rowIdx + addct, colIdx].Foreground = Win.spkako_Edit_color;
                        Win.excelkakou.Cells[rowIdx + addct, colIdx + (int)COL.KIKAKU - 5].Foreground = Win.spkako_Edit_color;

                        Win.addSonotaCellIndex(ngyoGroupNo, rowIdx + addct, colIdx, false, false, Win.xlkako_Edit_color, xlColor.xlBlack, true, Win.excelkakou.Cells[rowIdx + addct, colIdx].Value);
                        Win.addSonotaCellIndex(ngyoGroupNo, rowIdx + addct, colIdx + (int)COL.KIKAKU - 5, false, false, Win.xlkako_Edit_color, xlColor.xlBlack, true, Win.excelkakou.Cells[rowIdx + addct, colIdx + (int)COL.KIKAKU - 5].Value);

                        set_overbytecolor(rowIdx + addct, (int)COL.MEISHO, (int)COL.MEISHO_SU, kasanPGyo, singleb, ngyoGroupNo);
                        set_overbytecolor(rowIdx + addct, (int)COL.KIKAKU, (int)COL.KIKAKU_SU, kasanGkGyo, singlek, ngyoGroupNo);

                        addct++;
                    }
                    isEdit = true;
                }
            }

            if (haikantikan.cConfirm.IsChecked == true)
            {
                winHaikanCheck = true;
            }
            // Selecting the current first range again with Replace resets the main sheet's
            // selection after the row changes.
            var rng = Win.excelkakou.SelectedRanges[0];
            Win.excelkakou.Select(rng, SelectionType.Replace);
            Win.isEdited = true;
        }
        /// <summary>
        /// スプレッドへ値の反映を行う
        /// <para>値反映</para>  
        /// </summary>
        private void retuketugou_okClick(object sender, RoutedEventArgs e)
        {
            getSelectedSpreadData();
            // One group number covers every cell written by this join.
            int ngyoGroupNo = Win.getSonotaRenban();
            string teigian = Win.sentakuInfo.SELECT_SHEET_LIST.First();    // 選択中のシート
            int addct = 0;
            if (retuketugou.datasrc.Count > 0)
            {
                int kasanKGyo = 99999;
                int kasanPGyo = 99999;
                bool singleb = chk_overbyte_flg((int)COL.MEISHO_SU, ref kasanKGyo);    // 出力数値の列位置を取得できているかのチェック
                bool singlek = chk_overbyte_flg((int)COL.KIKAKU_SU, ref kasanPGyo);

                foreach (X060_017_01_ExcelOtherKucho.spreadContent c in retuketugou.datasrc)
                {
                    Win.excelkakou.Cells[rowIdx + addct, colIdx].Value = c.kikaku; //左端
                    Win.excelkakou.Cells[rowIdx + addct, colIdx].Foreground = Win.spkako_Edit_color;
                    Win.addSonotaCellIndex(ngyoGroupNo, rowIdx + addct, colIdx, false, false, Win.xlkako_Edit_color, xlColor.xlBlack, true, Win.excelkakou.Cells[rowIdx + addct, colIdx].Value);
                    // The loop runs from TEI_KAKE (1) to below KOSU_SHUBETSU (2), so only the
                    // single cell at colIdx + 1 is cleared per row.
                    for (int i = (int)COL.TEI_KAKE; i < (int)COL.KOSU_SHUBETSU; i++)
                    {
                        Win.excelkakou.Cells[rowIdx + addct, colIdx + i].Value = string.Empty;
                        Win.addSonotaCellIndex(ngyoGroupNo, rowIdx + addct, colIdx + i, false, false, Win.xlkako_Edit_color, xlColor.xlBlack, true, Win.excelkakou.Cells[rowIdx + addct, colIdx + i].Value);
                    }

                    set_overbytecolor(rowIdx + addct, (int)COL.MEISHO, (int)COL.MEISHO_SU, kasanKGyo, singleb, ngyoGroupNo);
                    set_overbytecolor(rowIdx + addct, (int)COL.KIKAKU, (int)COL.KIKAKU_SU, kasanPGyo, singlek, ngyoGroupNo);
                    addct++;
                }
                isEdit = true;
            }
            if (retuketugou.cConfirm.IsChecked == true)
            {
                winKetsugoCheck = true;
            }
            Win.isEdited = true;
        }

        /// <summary>
        /// スプレッドへ値の反映を行う
        /// <para>値反映中</para>  
        /// </summary>
        private void retsubunkai_okClick(object sender, RoutedEventArgs e)
        {
            getSelectedSpreadData();
            int addct = 0;
            string column = string.Empty;
            System.Drawing.Point point = new System.Drawing.Point();
            int ngyoGroupNo = Win.getSonotaRenban(); // 以降出力操作を行う目印として必ず必要
            if (retsubunkai.finallist.Count > 0)
            {
                int kasanKGyo = 99999;
                int kasanGkGyo = 99999;
                bool singleb = chk_overbyte_flg((int)COL.MEISHO_SU, ref kasanKGyo);    // 出力数値の列位置を取得できているかのチェック
                bool singlek = chk_overbyte_flg((int)COL.KIKAKU_SU, ref kasanGkGyo);

                // Example: a list value of C becomes C1, which Alphabet2Point turns into a point
                // whose X is used as the target column index.
                column = retsubunkai.columnList.SelectedValue.ToString() + "1"; // 列部分(A..Z)に行番号を付けてセル位置にする
                point = ExcelUtility.Alphabet2Point(column);

                foreach (X060_017_03_ExcelOtherBunkai.spreadContent c in retsubunkai.finallist)
                {
                    // The first part stays in the selected column and the second part goes to the
                    // column picked in the dialog, row by row from rowIdx.
                    Win.excelkakou.Cells[rowIdx + addct, colIdx].Value = c.kikaku1;     // ブロック開始行
                    Win.excelkakou.Cells[rowIdx + addct, point.X].Value = c.kikaku2;    //　入力列
                    Win.excelkakou.Cells[rowIdx + addct, colIdx].Foreground = Win.spkako_Edit_color;
                    Win.excelkakou.Cells[rowIdx + addct, point.X].Foreground = Win.spkako_Edit_color;

                    Win.addSonotaCellIndex(ngyoGroupNo, rowIdx + addct, colIdx, false, false, Win.xlkako_Edit_color, xlColor.xlBlack, true, Win.excelkakou.Cells[rowIdx + addct, colIdx].Value);
                    Win.addSonotaCellIndex(ngyoGroupNo, rowIdx + addct, point.X, false, false, Win.xlkako_Edit_color, xlColor.xlBlack, true, Win.excelkakou.Cells[rowIdx + addct, point.X].Value);

                    set_overbytecolor(rowIdx + addct, (int)COL.MEISHO, (int)COL.MEISHO_SU, kasanKGyo, singleb, ngyoGroupNo);
                    set_overbytecolor(rowIdx + addct, (int)COL.KIKAKU, (int)COL.KIKAKU_SU, kasanGkGyo, singlek, ngyoGroupNo);
                    addct++;
                }
                isEdit = true;
                Win.isEdited = true;
            }
        }

        /// <summary>
        /// スプレッドへ値の反映を行う
        /// <para>値反映中</para>  
        /// </summary>
        private void tokuteikigo_okClick(object sender, RoutedEventArgs e)
        {
            getSelectedSpreadData();
            int ngyoGroupNo = Win.getSonotaRenban();
            string teigian = Win.sentakuInfo.SELECT_SHEET_LIST.First();    // 選択中のシート
            int addct = 0;

            if (tokuteikigo.finallist.Count > 0)
            {
                int kasanGGyo = 99999;
                int kasanKGyo = 99999;

                bool singleg = chk_overbyte_flg((int)COL.MEISHO_SU, ref kasanGGyo);    // 出力数値の列位置を取得できているかのチェック
                bool singlek = chk_overbyte_flg((int)COL.KIKAKU_SU, ref kasanKGyo);

                foreach (X060_017_02_ExcelOtherKigo.spreadContent c in tokuteikigo.finallist)
                {
                    // Each result row overwrites the selected column only, one row per entry in
                    // finallist starting at rowIdx.
                    Win.excelkakou.Cells[rowIdx + addct, colIdx].Value = c.kikaku;
                    Win.excelkakou.Cells[rowIdx + addct, colIdx].Foreground = Win.spkako_Edit_color;
                    Win.addSonotaCellIndex(ngyoGroupNo, rowIdx + addct, colIdx, false, false, Win.xlkako_Edit_color, xlColor.xlBlack, true, Win.excelkakou.Cells[rowIdx + addct, colIdx].Value);

                    set_overbytecolor(rowIdx + addct, (int)COL.MEISHO, (int)COL.MEISHO_SU, kasanGGyo, singleg, ngyoGroupNo);
                    set_overbytecolor(rowIdx + addct, (int)COL.KIKAKU, (int)COL.KIKAKU_SU, kasanKGyo, singlek, ngyoGroupNo);
                    addct++;
                }
                isEdit = true;
                Win.isEdited = true;
            }
        }


        /// <summary>
        /// 出力桁数チェック
        /// </summary>
        private bool chk_overbyte_flg(int targetcol, ref int d)
        {
            // Decides whether byte counts can be written for a count column: row 1 of that column
            // must parse as an integer, which becomes the limit in d, and row 2 must hold the
            // expected header text; any other column returns false.
            bool blnRet = false;
            string targettmpstr;
            int targetcolcnt;
            if (targetcol == (int)COL.MEISHO_SU)
            {
                targettmpstr = Resource.Display.TXT_MEISHO;
                // The sheet must have at least targetcol + 1 columns, 18 for MEISHO_SU and 19 for
                // KIKAKU_SU, before the column is read.
                targetcolcnt = (int)COL.KIKAKU_SU;
            }
            else if (targetcol == (int)COL.KIKAKU_SU)
            {
                targettmpstr = Resource.Display.TXT_TEKIYO;
                targetcolcnt = (int)COL.KIKAKU_SU + 1;
            }
            else
            {
                return false;
            }
            // Conditions short-circuit: d stays at the caller's value if the column count or null
            // test fails, while a failed TryParse sets d to 0.
            if (Win.excelkakou.ColumnCount >= targetcolcnt && Win.excelkakou.Cells[1, targetcol].Value != null && int.TryParse(Win.excelkakou.Cells[1, targetcol].Value.ToString(), out d))
            {
                // Only a matching header label in row 2 makes the column count as a byte-count
                // column.
                if (Win.excelkakou.Cells[2, targetcol].Value.ToString() == targettmpstr)
                {
                    blnRet = true;
                }
            }
            return blnRet;
        }
        /// <summary>
        /// Writes the Shift_JIS byte length of the text in column col into bytecol of the same row
        /// and colours that cell by comparing it with the limit d, recording it in the main window
        /// under group renban.
        /// </summary>
        private void set_overbytecolor(int row, int col, int bytecol, int d, bool byteoverflg, int renban)
        {

            // Rows 0 to 2 are skipped because rows 1 and 2 hold the limit and header that
            // chk_overbyte_flg reads.
            if (byteoverflg && row >= 3) // 位置指定と桁数チェック
            {
                object bufstrc = Win.excelkakou.Cells[row, col].Value;
                // Shift_JIS counts full-width characters as two bytes and ASCII as one, so a name
                // of two kanji and three digits counts 7; an empty cell counts 0.
                double cnt = bufstrc == null ? 0 : System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(bufstrc.ToString()); // 0サイズ
                Win.excelkakou.Cells[row, bytecol].Value = cnt;
                // Example: with a limit of 20 in row 1, a count of 21 gets the over-limit colour
                // and 20 gets the normal colour.
                if (cnt > d)
                {
                    Win.excelkakou.Cells[row, bytecol].Background = Win.spkako_overbyte_color;
                    Win.addSonotaCellIndex(renban, row, bytecol, false, false, xlColor.xlBlack, Win.xlkako_overbyte_color, false, Win.excelkakou.Cells[row, col].Value, true);
                }
                else
                {
                    Win.excelkakou.Cells[row, bytecol].Background = Win.spkako_noedit_color;
                    Win.addSonotaCellIndex(renban, row, bytecol, false, false, xlColor.xlBlack, Win.xlkako_noedit_color, false, Win.excelkakou.Cells[row, col].Value, true);
                }

            }
        }
        /// <summary>
        /// キャンセル
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // 2 tells the caller that Cancel was pressed.
            cancel_OK_Flg = 2;
        }

        #endregion

    }
}
