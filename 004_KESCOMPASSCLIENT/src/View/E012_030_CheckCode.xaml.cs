/*
 * Shows code-check results in a grid: each UdtIshikiDuplicateRow becomes one grid row with a
 * colored check label, the ratio code and name, duplicate count, name, use, and three hidden key
 * columns. Both the window's Loaded handler and the recheck button redraw through display_do and
 * setspreaddata, and recheck first replaces the rows with a new result from
 * mitPanel.Win.checkCodeMain. Double-clicking a row reads its hidden keys and asks the estimate
 * panel to navigate to that item. E012_030_CheckCodeList must supply the panel before the window
 * loads, because both the fill and the jump dereference mitPanel. The fillGeneration counter lets
 * a newer fill make an older one, paused at an await, stop adding rows.
 */
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN;
using IG_CLIENT_CUSTOM;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using K_ESCOMPASS_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E012_030_CheckCode.xaml の相互作用ロジック
    /// </summary>
    public partial class E012_030_CheckCode : KXamRibbonWindow
    {
        #region 定数
        /// <summary>
        /// 列ヘッダ（1/2）
        /// </summary>
        private enum COL_GEN : int
        {
            /// <summary>チェック列</summary>
            COL_CHECK,
            /// <summary>内訳番号列</summary>
            COL_UCHIWAKE_NO,
            /// <summary>見積掛率コード列</summary>
            COL_TEI_KAKERITSU_CD,
            /// <summary>見積掛率名称列</summary>
            COL_TEI_KAKERITSU_NM,
            /// <summary>重複数列</summary>
            COL_SUM,
            /// <summary>名称列</summary>
            COL_MEISHO_NM,
            /// <summary>用途列</summary>
            COL_YOTO_NM,
            /// <summary>項列</summary>
            COL_UCHI_NO,
            /// <summary>明細番号列</summary>
            COL_MEISAI_NO,
            /// <summary>親明細番号列</summary>
            COL_OYA_MEISAI_NO
        }
        #endregion

        #region プロパティ
        /// <summary>物件情報</summary>
        private UdtBukenInf bukenInfo { get; set; }
        /// <summary>コードチェック処理対象行（直接設定）</summary>
        private IEnumerable<UdtIshikiDuplicateRow> IshikiRow { get; set; }
        /// <summary>内訳階層情報</summary>
        private IEnumerable<UdtReadUchiwakeTreeRet> uchiwakeHani { get; set; }
        /// <summary>見積Panel</summary>
        private E010_MitsumoriPanel mitPanel { get; set; }
        /// <summary>一覧表示の世代番号</summary>
        private int fillGeneration;
        #endregion

        #region 初期表示、ウィンドウを閉じる時
        /// <summary>
        /// 初期表示、ウィンドウを閉じる時
        /// </summary>
        /// <param name="rows"></param>
        public E012_030_CheckCode(IEnumerable<UdtIshikiDuplicateRow> rows)
        {
            InitializeComponent();

            // The sequence is only stored here; setspreaddata enumerates it again on every fill,
            // so a lazily evaluated sequence is re-evaluated each time the list is redrawn.
            this.IshikiRow = rows;
        }
        #endregion
        /// <summary>
        /// コードチェック一覧    
        /// </summary>
        public void E012_030_CheckCodeList(E010_MitsumoriPanel Panel)
        {
            // The panel supplies the BUKEN_NO used when the grid is filled and receives the
            // navigation requests from jump, so it has to be set before Loaded fires.
            mitPanel = Panel;
        }

        /// <summary>
        /// 固定文言（ボタン、ウィンドウタイトル）設定
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_E012_030;
            this.recheck.Content = Resource.Display.BTN_RECHECK;
            this.close.Content = Resource.Display.BTN_CLOSE;
        }
        #region <画面ロード>

        /// <summary>
        /// 画面ロード 
        /// </summary>
        private async void E012_030_Loaded(object sender, RoutedEventArgs e)
        {
            // Taken from the application object when the window loads rather than in the
            // constructor, so it reflects the application's value at load time.
            bukenInfo = ((App)Application.Current).bukenInfo;

            await display_do();
        }
        #endregion

        #region <画面終了イベント>

        /// <summary>
        /// 画面終了イベント 
        /// </summary>
        private async void E012_030_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        #endregion

        #region <画面KeyDownイベント>
        /// <summary>
        /// 画面KeyDownイベント 
        /// </summary>
        private void E012_030_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }
        #endregion

        #region  <再取込イベント
        /// <summary>
        /// 再取込イベント 
        /// </summary>
        private async void recheck_Click(object sender, RoutedEventArgs e)
        {
            // The rows passed to the constructor are discarded and replaced by a fresh check
            // result before the grid is redrawn.
            IshikiRow = await mitPanel.Win.checkCodeMain();
            await display_do();
        }
        #endregion

        #region  <閉じるイベント
        /// <summary>
        /// 閉じるイベント 
        /// </summary>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion

        #region <表示処理>

        /// <summary>
        /// 表示処理
        /// </summary>
        private async Task display_do()
        {
            await setspreaddata();
        }

        /// <summary>
        /// DataGrid設定 
        /// </summary>
        private async Task setspreaddata()
        {
            // Each fill takes a new generation number. Example: the first load sets 1; if recheck
            // starts while fill 1 is waiting on the tree lookup, fill 2 sets 2 and clears the
            // grid, and when fill 1 resumes it sees 1 != 2 and stops.
            int generation = ++fillGeneration;
            // Clearing first makes every fill rebuild the list from an empty grid instead of
            // appending to the previous result.
            this.datacheckSpread.RowCount = 0;
            //列ヘッダ
            datacheckSpread.Columns[(int)COL_GEN.COL_CHECK].Header = "チェック";                                                                    //[0]
            datacheckSpread.Columns[(int)COL_GEN.COL_CHECK].Width = 100;
            datacheckSpread.Columns[(int)COL_GEN.COL_CHECK].Locked = true;
            datacheckSpread.Columns[(int)COL_GEN.COL_UCHIWAKE_NO].Header = "内訳";                                                                   //[1]
            datacheckSpread.Columns[(int)COL_GEN.COL_UCHIWAKE_NO].Width = 260;
            datacheckSpread.Columns[(int)COL_GEN.COL_UCHIWAKE_NO].Locked = true;
            // Unlike the fixed Japanese headers, the ratio code and name headers get their text
            // through CaptionChangeUtility, passing a resource string.
            datacheckSpread.Columns[(int)COL_GEN.COL_TEI_KAKERITSU_CD].Header = CaptionChangeUtility.CaptionChange(8650, 1, Resource.Display.TXT_SUBMIT_RATIO_CODE);             //[2]見積掛率コード（出力率コード）
            datacheckSpread.Columns[(int)COL_GEN.COL_TEI_KAKERITSU_CD].Width = 40;
            datacheckSpread.Columns[(int)COL_GEN.COL_TEI_KAKERITSU_CD].Locked = true;
            datacheckSpread.Columns[(int)COL_GEN.COL_TEI_KAKERITSU_NM].Header = CaptionChangeUtility.CaptionChange(8650, 0, Resource.Display.TXT_SUBMIT_RATIO);                       //[3]見積掛率名称（出力率）
            datacheckSpread.Columns[(int)COL_GEN.COL_TEI_KAKERITSU_NM].Width = 150;
            datacheckSpread.Columns[(int)COL_GEN.COL_TEI_KAKERITSU_NM].Locked = true;
            datacheckSpread.Columns[(int)COL_GEN.COL_SUM].Header = "重複数";                                                                          //[4]
            datacheckSpread.Columns[(int)COL_GEN.COL_SUM].Width = 30;
            datacheckSpread.Columns[(int)COL_GEN.COL_SUM].Locked = true;
            datacheckSpread.Columns[(int)COL_GEN.COL_MEISHO_NM].Header = "名称";                                                                    //[5]
            datacheckSpread.Columns[(int)COL_GEN.COL_MEISHO_NM].Width = 150;
            datacheckSpread.Columns[(int)COL_GEN.COL_MEISHO_NM].Locked = true;
            datacheckSpread.Columns[(int)COL_GEN.COL_YOTO_NM].Header = "用途";
            datacheckSpread.Columns[(int)COL_GEN.COL_YOTO_NM].Width = 50;
            datacheckSpread.Columns[(int)COL_GEN.COL_YOTO_NM].Locked = true;
            // The key columns get zero width and are hidden, but their cell values are still set
            // per row because jump reads them back from the active row.
            datacheckSpread.Columns[(int)COL_GEN.COL_UCHI_NO].Width = 0;//内訳番号
            datacheckSpread.Columns[(int)COL_GEN.COL_UCHI_NO].IsVisible = false;
            datacheckSpread.Columns[(int)COL_GEN.COL_MEISAI_NO].Width = 0;//明細番号
            datacheckSpread.Columns[(int)COL_GEN.COL_MEISAI_NO].IsVisible = false;
            datacheckSpread.Columns[(int)COL_GEN.COL_OYA_MEISAI_NO].Width = 0;//親明細番号
            datacheckSpread.Columns[(int)COL_GEN.COL_OYA_MEISAI_NO].IsVisible = false;

            //ヘッダーの色
            datacheckSpread.ColumnHeader.Rows[0].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            datacheckSpread.ColumnHeader.Rows[0].Foreground = System.Windows.Media.Brushes.Black;
            datacheckSpread.Columns[(int)COL_GEN.COL_UCHIWAKE_NO].Background = System.Windows.Media.Brushes.LightCyan;
            datacheckSpread.Columns[(int)COL_GEN.COL_MEISHO_NM].Background = System.Windows.Media.Brushes.LightCyan;
            datacheckSpread.Columns[(int)COL_GEN.COL_SUM].Background = System.Windows.Media.Brushes.LightCyan;
            datacheckSpread.Columns[(int)COL_GEN.COL_TEI_KAKERITSU_CD].Background = System.Windows.Media.Brushes.LightCyan;
            datacheckSpread.Columns[(int)COL_GEN.COL_TEI_KAKERITSU_NM].Background = System.Windows.Media.Brushes.LightCyan;
            datacheckSpread.Columns[(int)COL_GEN.COL_YOTO_NM].Background = System.Windows.Media.Brushes.LightCyan;

            // The tree helper receives a project object holding only the panel's BUKEN_NO, plus
            // the tree result kept from the previous fill (null on the first fill).
            var iop = new UdtIOProjectBukenInf() { BUKEN_NO = mitPanel.BukenInfo.BUKEN_NO };

            //変数の初期化
            var exportItemTree = new Z020_010_ExportItemTree(iop, uchiwakeHani);

            // One grid row per result row, in sequence order; an empty sequence leaves the grid
            // with headers only.
            foreach (UdtIshikiDuplicateRow row in IshikiRow)
            {
                // AddNew appends at the end, so every cell write below targets the new row through
                // Rows.Count - 1.
                this.datacheckSpread.Rows.AddNew();

                // The tree is fetched per row, and this await is where a recheck can start a newer
                // fill; the generation check right after it catches that.
                var treeRet = await exportItemTree.setUchiwakeTreeRetForCodeCheck(row.UCHIWAKE_NO);
                if (generation != fillGeneration)
                {
                    // The stale fill stops before writing any cell, so the row it just added stays
                    // empty; the newer fill's clear has already run.
                    return;
                }
                // The latest tree result is kept in uchiwakeHani, which the next fill passes to
                // the tree helper's constructor.
                this.uchiwakeHani = treeRet;

                // Every element writes to the same cell, so the path of the last element is what
                // remains visible; an empty result leaves the cell blank.
                foreach (UdtReadUchiwakeTreeRet rantreeRow in uchiwakeHani)
                {
                    //内訳
                    this.datacheckSpread[this.datacheckSpread.Rows.Count - 1, (int)COL_GEN.COL_UCHIWAKE_NO].Value = rantreeRow.UCHIWAKE_NM_PATH;
                }

                //チェック内容
                switch (row.CODECHECK_KBN)
                {
                    // Codes 1 to 3 mark the check cell red and code 4 marks it yellow, each with
                    // its own resource label; any other value leaves the check cell empty with its
                    // default background.
                    case 1: //識別重複
                        this.datacheckSpread[this.datacheckSpread.Rows.Count - 1, (int)COL_GEN.COL_CHECK].Background = System.Windows.Media.Brushes.Red;
                        this.datacheckSpread[this.datacheckSpread.Rows.Count - 1, (int)COL_GEN.COL_CHECK].Value = Resource.Display.TXT_NON_AGGREGATE_ISHIKI;
                        break;

                    case 2: //識別重複（重複数が１以上）
                        this.datacheckSpread[this.datacheckSpread.Rows.Count - 1, (int)COL_GEN.COL_CHECK].Background = System.Windows.Media.Brushes.Red;
                        this.datacheckSpread[this.datacheckSpread.Rows.Count - 1, (int)COL_GEN.COL_CHECK].Value = Resource.Display.TXT_OVERLAPPING_ISHIKI;
                        break;

                    case 3: //コード未入力
                        this.datacheckSpread[this.datacheckSpread.Rows.Count - 1, (int)COL_GEN.COL_CHECK].Background = System.Windows.Media.Brushes.Red;
                        this.datacheckSpread[this.datacheckSpread.Rows.Count - 1, (int)COL_GEN.COL_CHECK].Value = Resource.Display.TXT_CODE_NOT_INPUT;
                        break;

                    case 4: //新規
                        this.datacheckSpread[this.datacheckSpread.Rows.Count - 1, (int)COL_GEN.COL_CHECK].Background = System.Windows.Media.Brushes.Yellow;
                        this.datacheckSpread[this.datacheckSpread.Rows.Count - 1, (int)COL_GEN.COL_CHECK].Value = Resource.Display.TXT_ADDED_ISHIKI;
                        break;

                    default:
                        break;
                }


                //見積掛率コード
                this.datacheckSpread[this.datacheckSpread.Rows.Count - 1, (int)COL_GEN.COL_TEI_KAKERITSU_CD].Value = row.TEI_KAKERITSU_CD;

                //見積掛率名称
                this.datacheckSpread[this.datacheckSpread.Rows.Count - 1, (int)COL_GEN.COL_TEI_KAKERITSU_NM].Value = row.TEI_KAKERITSU_NM;

                //重複数
                this.datacheckSpread[this.datacheckSpread.Rows.Count - 1, (int)COL_GEN.COL_SUM].Value = row.SUM;

                //名称
                this.datacheckSpread[this.datacheckSpread.Rows.Count - 1, (int)COL_GEN.COL_MEISHO_NM].Value = row.MEISHO_NM;

                //用途 
                this.datacheckSpread[this.datacheckSpread.Rows.Count - 1, (int)COL_GEN.COL_YOTO_NM].Value = row.YOTO_NM;

                //非表示列設定値
                this.datacheckSpread[this.datacheckSpread.Rows.Count - 1, (int)COL_GEN.COL_UCHI_NO].Value = row.UCHIWAKE_NO;            //内訳番号
                // The detail and parent detail numbers are stored next to the breakdown number so
                // a double click can identify the exact item.
                this.datacheckSpread[this.datacheckSpread.Rows.Count - 1, (int)COL_GEN.COL_MEISAI_NO].Value = row.MEISAI_NO;            //明細番号
                this.datacheckSpread[this.datacheckSpread.Rows.Count - 1, (int)COL_GEN.COL_OYA_MEISAI_NO].Value = row.OYA_MEISAI_NO;      //親明細番号


            }
        }

        #endregion

        #region DataGrid/スプレッド ダブルクリックイベント
        /// <summary>
        /// DataGrid/スプレッド ダブルクリックイベント
        /// </summary>
        private async void datacheckSpread_PreviewMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Double clicks that SpreadUtility.checkSpreadArea rejects for this grid and event are
            // ignored, so no jump is attempted.
            if (!SpreadUtility.checkSpreadArea((GC_CLIENT_CUSTOM.KSpreadGrid)sender, e))
            {
                return;
            }

            //検索結果をダブルクリックして
            await jump();
        }
        #endregion

        #region <画面表示＞

        /// <summary>
        ///  一致しない項へのジャンプ処理
        /// </summary>
        private async Task<bool> jump()
        {
            // The search key is built from the active row's hidden cells, cast to long?, together
            // with the panel's current BUKEN_NO.
            var rows = new UdtMeisaiSearchRet()
            {
                BUKEN_NO = this.mitPanel.BukenInfo.BUKEN_NO,
                UCHIWAKE_NO = (long?)this.datacheckSpread[this.datacheckSpread.ActiveRowIndex, (int)COL_GEN.COL_UCHI_NO].Value,
                MEISAI_NO = (long?)this.datacheckSpread[this.datacheckSpread.ActiveRowIndex, (int)COL_GEN.COL_MEISAI_NO].Value,
                OYA_MEISAI_NO = (long?)this.datacheckSpread[this.datacheckSpread.ActiveRowIndex, (int)COL_GEN.COL_OYA_MEISAI_NO].Value

            };

            // The panel is asked to move in one of two ways, depending on whether it is currently
            // in the detail-list mode.
            if (!mitPanel.IsMeisaiIchiran)
            {
                // In the non-list path, the move flag and the pending target are stored on the
                // panel before ShowSearchCodeCheck is awaited.
                mitPanel.CanMoveMeisaiForCodeCheck = true;
                mitPanel.MoveMeisaiCodeCheck = rows;
                await mitPanel.ShowSearchCodeCheck(rows);
            }
            else
            {
                // The detail-list path passes the same key, but the move flag and pending target
                // on the panel are left unchanged.
                await mitPanel.ShowSearchCodeCheckAllMeisai(rows);
            }

            // The result is true on every path, and the double-click handler does not use it.
            return true;
        }
        #endregion
    }
}
