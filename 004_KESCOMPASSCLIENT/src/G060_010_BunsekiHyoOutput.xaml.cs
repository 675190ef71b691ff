/*
 * Loads the UdtBunsekihyo records for one Buken_no from the G060_BunsekiHyo service and shows them
 * in two spread grids. spread is bound to spreadDenki and spread2 to spreadEisei, and each record
 * goes to one of them by the first four characters of its KAMOKU_CD. SetData rebuilds both
 * collections, puts a locked, colored group row with UPDATE_CD "X" before each run of
 * BUNSEKI_SHUKEI_CD, and resets the row counters that saveShori later compares. Inserts, deletes,
 * merges (gassan) and cell edits are tracked through UPDATE_CD on each record, deep copies marked
 * "D" in two delete lists, and the isEdited flag. saveShori renumbers DISP_NO, checks
 * BUNSEKIHYO_NO for gaps and duplicates, and posts the changed rows together with the delete
 * copies in one request; the compare, clear and closing paths read isEdited before they write or
 * drop data.
 */
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using IG_CLIENT_CUSTOM;
using Infragistics.Windows.DockManager;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Common;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;

namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// G060_010_BunsekiHyoOutput.xaml の相互作用ロジック
    /// </summary>
    public partial class G060_010_BunsekiHyoOutput : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// Column layout shared by both grids. SetColumn adds exactly fifteen columns, one per
        /// member, and every grid access casts a member to int, so the member order is the column
        /// index. SetColumnTemplate also addresses columns by raw index (col[8], col[10], col[11],
        /// col[12]), so inserting or reordering members shifts those header cells too.
        /// </summary>
        private enum spreadCol
        {
            BUNSEKIHYO_CD,
            KIKI_MEISHO,
            SETSUBI_GAIYO,
            TEIKA,
            KAITO,
            KAKERITSU,
            MAKER,
            DAIRITEN,
            KAISHA_NM,
            BLANK01,
            KAISU,
            BLANK02,
            BLANK03,
            BUNSEKISHUKEI_NO,
            UPDATE_CD,
        };

        /// <summary>
        /// Key sent to the service when loading, stamped on every new row, and passed to the
        /// compare window; escBukkenSelect_Click replaces it before reloading.
        /// </summary>
        int Buken_no = 0;
        /// <summary>
        /// Row counts of spreadDenki and spreadEisei as last recorded by this class.
        /// spread_RowCollectionChanged treats the collection as having one user-appended row only
        /// when Count equals the stored value plus one, so every method that inserts or removes
        /// rows refreshes these afterward.
        /// </summary>
        int denkiRowCnt = 0;
        int eiseiRowCnt = 0;
        /// <summary>
        /// Row counts taken right after SetData; saveShori compares them with the current counts to
        /// decide whether every row must be renumbered.
        /// </summary>
        int origDenkiRowCnt = 0;
        int origEiseiRowCnt = 0;
        /// <summary>
        /// The list fetched by the most recent service load in SetData, kept as the baseline that
        /// escClear_Click compares the cleared list against to find rows that disappeared.
        /// </summary>
        IEnumerable<UdtBunsekihyo> getBunsekiHyoListData {get;set;}
        /// <summary>
        /// Collections bound to the two grids. SetData replaces them with new instances on every
        /// load that returns data, so callers must not hold on to an older instance.
        /// </summary>
        ObservableCollection<UdtBunsekihyo> spreadDenki = new ObservableCollection<UdtBunsekihyo>();
        ObservableCollection<UdtBunsekihyo> spreadEisei = new ObservableCollection<UdtBunsekihyo>();
        /// <summary>
        /// Point at the same collection instances as spreadDenki and spreadEisei after SetData, so
        /// the Excel export sees group rows and any unsaved inserts or deletes made since the load.
        /// </summary>
        IEnumerable<UdtBunsekihyo> denkiList { get; set; }
        IEnumerable<UdtBunsekihyo> eiseiList { get; set; }

        /// <summary>
        /// Deep copies, marked "D", of rows taken out by delete, merge or clear; they are sent with
        /// the next save and replaced with empty lists after each reload. Copies made by a merge
        /// carry NEW_BUNSEKIHYO_NO naming the row that absorbed them.
        /// </summary>
        List<UdtBunsekihyo> spreadDenkiDeleteList = new List<UdtBunsekihyo>();
        List<UdtBunsekihyo> spreadEiseiDeleteList = new List<UdtBunsekihyo>();

        /// <summary>
        /// Codes compared with the first four characters of KAMOKU_CD to route records into a grid,
        /// and written into KAMOKU_CD of new rows; the constructor may overwrite them, which
        /// readonly fields allow there.
        /// </summary>
        readonly string kamoku_denki_cd = "0400";
        readonly string kamoku_eisei_cd = "0500";
        readonly string kamoku_kucho_cd = "0600";
        /// <summary>
        /// Selection recorded by spread_ClipboardPasting and restored by spread_ClipboardPasted;
        /// null means leave the selection alone.
        /// </summary>
        CellRange curCr = null;
        /// <summary>
        /// Set by any row change, insert, delete, merge or clear, and cleared only by a load or a
        /// save that runs to the end; the compare and closing handlers read it after awaiting a
        /// save to tell whether the save went through.
        /// </summary>
        bool isEdited = false;

        /// <summary>
        /// Only stores the key and picks the code set; columns and data are built later in
        /// KWindow_Loaded.
        /// </summary>
        public G060_010_BunsekiHyoOutput(int buken_no) 
        {
            InitializeComponent();
            // 物件No
            this.Buken_no = buken_no;

            ClientConstant.OPT_CODE optCode = ((K_ESCOMPASS_CLIENT.App)Application.Current).OptionCode;

            // With this option code the three routing codes are replaced, so isDenki, isKucho,
            // escClear_Click and new rows all use the alternate set.
            if (optCode == ClientConstant.OPT_CODE.中圏)
            {
                kamoku_denki_cd = "0040";
                kamoku_eisei_cd = "0050";
                kamoku_kucho_cd = "0060";
            }
        }
        #region  - 共通コールバック -

        /// <summary>
        /// ウィンドウテキスト
        /// </summary>
        public override void setWindowText()
        {
            this.Title = K_ESCOMPASS_CLIENT.Resource.Display.WIN_G060;
            this.escMenuTab.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_MENU;
            this.escSave.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_SAVE;
            this.escClear.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CLEAR;
            this.escExcelOutput.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_EXCEL_OUTPUT;
            this.escBunsekiCmp.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_BUNSEKI_CMP;
            // The caption is a format string filled with the text from CaptionChangeUtility.
            this.escBukkenSelect.Caption = string.Format(K_ESCOMPASS_CLIENT.Resource.Display.BTN_BUKEN_SELECT, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.escGassan.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_TOTAL;
            this.baseBukenPane.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_DENKI;
            this.baseBukenPane2.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_EISEI_KUCHO;
            this.appMenu.Caption = K_ESCOMPASS_CLIENT.Resource.Display.MENU_HOME;
            this.appClose.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CLOSE;

        }
        #endregion

        #region  - イベントハンドラ -

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void KWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The order matters: SetColumn clears the grid and creates the columns,
            // SetColumnTemplate reads their names, SetData binds ItemsSource, and SetSpreadBorder
            // draws cell borders from the row count, so it must follow the data. The finally block
            // restores the cursor and buttons even when SetData returns early on a service error.
            try
            {
                // Cleared before and after the load so that nothing done while the grids are
                // filled counts as a user edit.
                this.isEdited = false;
                this.Cursor = Cursors.Wait;

                this.lockButtons(false);

                SetColumn(this.spread);
                SetColumnTemplate(this.spread);

                SetColumn(this.spread2);
                SetColumnTemplate(this.spread2);

                // Without alternating row colors, the only row coloring is the PaleGreen that
                // SetData gives group rows.
                this.spread.AlternatingRows.Clear();
                this.spread2.AlternatingRows.Clear();

                await SetData(0);
                SetSpreadBorder(this.spread);
                SetSpreadBorder(this.spread2);
            }
            finally
            {
                this.isEdited = false;
                this.Cursor = null;
                this.lockButtons(true);
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void escSave_Click(object sender, RoutedEventArgs e)
        {
            // Passes false so the grids are reloaded from the service after a successful save.
            await saveShori(false);
        }

        /// <summary>
        /// 保存処理
        /// </summary>
        /// <param name="fcloseflg">false: 保存のみ、true：保存して閉じる</param>
        private async Task saveShori(bool fcloseflg)
        {
            // The window stays disabled for the whole save; each early return below re-enables it
            // itself because this is not done in a finally block.
            this.IsEnabled = false;
            this.Cursor = Cursors.Wait;

            try
            {
                // One set per grid, so the same BUNSEKIHYO_NO may appear once in each grid but not
                // twice in one.
                var denki_unique = new HashSet<int>();
                var eisei_unique = new HashSet<int>();

                // 追加行のみデータベースに追加するデータにします。
                // 表示順をセットします。
                int num = 1;

                // Renumbering runs only when the row count changed, a new "I" row exists, or
                // deletes are pending. For example, after loading 10 rows and editing one cell,
                // none of these holds, the loop is skipped, and only the edited row, already "U"
                // through UdtBunsekihyo_PropertyChanged, is sent with its old DISP_NO.
                var denkiInsert = this.spreadDenki.Where(i => i.UPDATE_CD == "I");
                if (this.origDenkiRowCnt != this.denkiRowCnt || denkiInsert.Count() > 0 || this.spreadDenkiDeleteList.Count > 0)
                {
                    // Every non-group row not marked "I" is forced to "U" so that it is sent with
                    // its new DISP_NO. DISP_NO counts only non-group rows from 1: rows [X, a, b,
                    // X, c] give a=1, b=2, c=3.
                    foreach(UdtBunsekihyo bunsekihyo in this.spreadDenki)
                    {
                        // 行削除はスキップ
                        if (bunsekihyo.UPDATE_CD == "X")
                        {
                            continue;
                        }
                        if (bunsekihyo.UPDATE_CD != "I")
                        {
                            bunsekihyo.UPDATE_CD = "U";
                        }
                        else
                        {
                            // A new row cannot be saved without a number. The save stops with
                            // EG060_001 before anything is sent, but rows already switched to "U"
                            // above keep that mark.
                            if (bunsekihyo.BUNSEKIHYO_NO == null)
                            {
                                // エラー
                                MessageBox.Show(Resource.Message.EG060_001, Resource.Display.DLG_GET_MASTER_ERROR,
                                                   MessageBoxButton.OK, MessageBoxImage.Hand);
                                this.IsEnabled = true;
                                this.Cursor = null;
                                return;
                            }
                        }

                        // HashSet.Add returns false for a number already seen in this grid, so the
                        // second row with, say, 12 stops the save with EG060_002.
                        if (!denki_unique.Add(bunsekihyo.BUNSEKIHYO_NO.Value))
                        {
                            // エラー
                            MessageBox.Show(Resource.Message.EG060_002, Resource.Display.DLG_GET_MASTER_ERROR,
                                               MessageBoxButton.OK, MessageBoxImage.Hand);
                            this.IsEnabled = true;
                            this.Cursor = null;
                            return;
                        }

                        // 表示順をセットします
                        bunsekihyo.DISP_NO = num;
                        ++num;
                    }
                }

                // Same rules for the second grid, with the DISP_NO counter restarting at 1.
                num = 1;
                var eiseiInsert = this.spreadEisei.Where(i => i.UPDATE_CD == "I");
                if (this.origEiseiRowCnt != this.eiseiRowCnt || eiseiInsert.Count() > 0 || this.spreadEiseiDeleteList.Count > 0)
                {
                    foreach (UdtBunsekihyo bunsekihyo in this.spreadEisei)
                    {
                        // 行削除はスキップ
                        if (bunsekihyo.UPDATE_CD == "X")
                        {
                            continue;
                        }
                        if (bunsekihyo.UPDATE_CD != "I")
                        {
                            bunsekihyo.UPDATE_CD = "U";
                        }
                        else
                        {
                            if (bunsekihyo.BUNSEKIHYO_NO == null)
                            {
                                // エラー
                                MessageBox.Show(Resource.Message.EG060_001, Resource.Display.DLG_GET_MASTER_ERROR,
                                                   MessageBoxButton.OK, MessageBoxImage.Hand);
                                this.IsEnabled = true;
                                this.Cursor = null;
                                return;
                            }
                        }

                        if (!eisei_unique.Add(bunsekihyo.BUNSEKIHYO_NO.Value))
                        {
                            // エラー
                            MessageBox.Show(Resource.Message.EG060_002, Resource.Display.DLG_GET_MASTER_ERROR,
                                               MessageBoxButton.OK, MessageBoxImage.Hand);
                            this.IsEnabled = true;
                            this.Cursor = null;
                            return;
                        }

                        // 表示順をセットします
                        bunsekihyo.DISP_NO = num;
                        ++num;
                    }
                }

                // The payload is every "U" or "I" row of both grids plus all delete copies; group
                // rows and rows left untouched since the load are not sent. The LINQ chain is lazy
                // and is evaluated by Count() and again when the request is built.
                var udtList_update = this.spreadDenki.Where(i => i.UPDATE_CD == "U" || i.UPDATE_CD == "I");
                var udtList_update2 = this.spreadEisei.Where(i => i.UPDATE_CD == "U" || i.UPDATE_CD == "I");
                var tmpdatas = udtList_update.Concat(udtList_update2);

                if (this.spreadDenkiDeleteList.Count > 0)
                {
                    tmpdatas = tmpdatas.Concat(this.spreadDenkiDeleteList);
                }
                if (this.spreadEiseiDeleteList.Count > 0)
                {
                    tmpdatas = tmpdatas.Concat(this.spreadEiseiDeleteList);
                }

                // When there is nothing to send, no request is made, but isEdited is still cleared
                // below.
                if (tmpdatas.Count() > 0)
                {
                    // On an error, the service helper has already shown a message, and nothing is
                    // reloaded or cleared.
                    if (!await setBunsekiHyoList(tmpdatas))
                    {
                        this.IsEnabled = true;
                        this.Cursor = null;
                        return;
                    }
                    // When the window is about to close there is no reload. Otherwise the reload
                    // creates new collections and counters, and the delete lists are emptied so
                    // the same deletions are not sent twice.
                    if (fcloseflg == false)
                    {
                        await SetData(0);
                        SetSpreadBorder(this.spread);
                        SetSpreadBorder(this.spread2);
                        this.spreadDenkiDeleteList = new List<UdtBunsekihyo>();
                        this.spreadEiseiDeleteList = new List<UdtBunsekihyo>();
                    }
                }

                // Reached only when validation and the request both succeeded or nothing needed
                // sending; every early return above leaves isEdited as it was.
                this.isEdited = false;
            }
            catch(Exception)
            {
                // Any exception during the save shows the generic error; isEdited is left
                // unchanged, so callers see the save as not done.
                MessageBox.Show(Resource.MstMessage.EK0A0_005, Resource.Display.DLG_GET_MASTER_ERROR,
                                   MessageBoxButton.OK, MessageBoxImage.Hand);

            }

            // カーソル Defaultに変更
            this.IsEnabled = true;
            this.Cursor = null;
        }


        /// <summary>
        /// クリア
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void escClear_Click(object sender, RoutedEventArgs e)
        {
            // Only a Yes answer does anything; No leaves the grids and delete lists unchanged.
            MessageBoxResult ans = MessageBox.Show(Resource.Message.IG060_001, Resource.Display.DLG_INFORMATION
                                         , MessageBoxButton.YesNo, MessageBoxImage.Question);

            switch (ans)
            {
                case MessageBoxResult.Yes:

                    // Fetches with flag 1 (sent as inMotoTeiKbn); a null result means
                    // getBunsekiHyoList has already shown an error, so nothing changes.
                    IEnumerable<UdtBunsekihyo> bunseki_list = await this.getBunsekiHyoList(this.Buken_no, 1);
                    if (bunseki_list == null)
                    {
                        return;
                    }

                    // Any pending deletes or merges are dropped and replaced by the differences
                    // worked out below.
                    this.spreadDenkiDeleteList = new List<UdtBunsekihyo>();
                    this.spreadEiseiDeleteList = new List<UdtBunsekihyo>();

                    // Compares the baseline from the last load with the cleared list by BUKEN_NO
                    // and BUNSEKIHYO_NO. For a baseline {5, 6, 7} and a cleared list {5, 7},
                    // number 6 becomes a "D" copy, while 5 and 7 are marked "U" in the cleared
                    // list so that the next save sends them.
                    foreach(UdtBunsekihyo data in this.getBunsekiHyoListData)
                    {
                        var hansei = bunseki_list.Where(i => i.BUKEN_NO == data.BUKEN_NO && i.BUNSEKIHYO_NO == data.BUNSEKIHYO_NO);

                        if (hansei.Count() == 0)
                        {
                            UdtBunsekihyo tmpUdt = new UdtBunsekihyo();
                            tmpUdt = data.DeepCopy();
                            tmpUdt.UPDATE_CD = "D";
                            
                            // Anything not matching the first code goes to the second delete list,
                            // which covers both codes routed to spread2.
                            if (data.KAMOKU_CD.Substring(0, 4) == this.kamoku_denki_cd)
                            {
                                this.spreadDenkiDeleteList.Add(tmpUdt);
                            }
                            else
                            {
                                this.spreadEiseiDeleteList.Add(tmpUdt);
                            }
                        }
                        else
                        {
                            // When the cleared list holds more than one match, only the first is
                            // marked.
                            hansei.FirstOrDefault().UPDATE_CD = "U";
                        }
                    }

                    // SetData with flag 1 and a list shows the list without a fetch and without
                    // replacing the baseline. Its DeepCopy carries the "U" marks into the grid
                    // rows, and it resets the original counts to the new ones.
                    await this.SetData(1, bunseki_list);

                    this.SetSpreadBorder(this.spread);
                    this.SetSpreadBorder(this.spread2);

                    // Marks the cleared state as unsaved so that comparing or closing asks first.
                    this.isEdited = true;
                    break;
            }
        }

        /// <summary>
        /// Hands the rows of one grid to G060_011_BunsekiHyoKaisha. The rows are the live grid
        /// collection, so group rows and unsaved changes are included.
        /// </summary>
        private void escExcelOutput_Click(object sender, RoutedEventArgs e)
        {
            List<UdtBunsekihyo> expList = new List<UdtBunsekihyo>();

            if (this.baseBukenPane.IsVisible == true)
            {
                expList = this.denkiList.ToList();
            }
            else if (this.baseBukenPane2.IsVisible == true)
            {
                expList = this.eiseiList.ToList();
            }

            // When neither pane is visible, expList remains the empty list created above and the
            // method returns here.
            if (expList.Count < 1 || expList == null)
            {
                return;
            }

            G060_011_BunsekiHyoKaisha g060011 = null;

            // Tells the export window which grid the rows came from: 1 when the first pane is the
            // active document, 2 otherwise.
            if (this.docHost.ActiveDocument == this.baseBukenPane)
            {
                g060011 = new G060_011_BunsekiHyoKaisha(expList, 1);
            }
            else
            {
                g060011 = new G060_011_BunsekiHyoKaisha(expList, 2);
            }

            g060011.ShowDialog();
        }

        /// <summary>
        /// 分析表と比較
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void escBunsekiCmp_Click(object sender, RoutedEventArgs e)
        {
            // Defaults to No so that an unedited screen goes straight to the compare window.
            MessageBoxResult ans = MessageBoxResult.No;

            if (isEdited == true)
            {
                // Cancel aborts. Yes saves and stops if the save left isEdited set. No discards
                // the edits by reloading both grids and emptying the delete lists.
                ans = MessageBox.Show(this, MstMessage.QK000_001
                                    , Resource.Display.DLG_CLOSE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);

                if (ans == MessageBoxResult.Cancel)
                {
                    return;
                }
                else if (ans == MessageBoxResult.Yes)
                {
                    await saveShori(false);
                    if (this.isEdited == true)
                    {
                        return;
                    }
                }
                else if (ans == MessageBoxResult.No)
                {
                    await this.SetData(0);
                    this.SetSpreadBorder(this.spread);
                    this.SetSpreadBorder(this.spread2);
                    this.spreadDenkiDeleteList = new List<UdtBunsekihyo>();
                    this.spreadEiseiDeleteList = new List<UdtBunsekihyo>();
                }
            }

            this.isEdited = false;

            // Checks the project selected at application level, not this window's Buken_no,
            // although the compare window is opened with Buken_no.
            if (((K_ESCOMPASS_CLIENT.App)Application.Current).bukenInfo.BUKEN_NO == null)
            {
                MessageBox.Show(string.Format(Resource.Message.WB010_001, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken), Resource.Display.DLG_WARNING,
                                MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            KXamRibbonWindow wnd = new G070_010_BunsekiHikakuhyo(Buken_no);
            wnd.Owner = this;
            wnd.ShowDialog();
        }

        /// <summary>
        /// 物件選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void escBukkenSelect_Click(object sender, RoutedEventArgs e)
        {
            // 物件選択
            C010_010_ProjectBuken wnd = new C010_010_ProjectBuken(C010_010_ProjectBuken.EDIT_FLG.UPDATE, false);
            wnd.Owner = this;
            wnd.ShowDialog();
            // レコードを選択してOKの場合のみ再描画
            if (wnd.DialogResult == true)
            {
                // Replaces the key before the reload; the reload discards any unsaved edits in
                // both grids and the delete lists.
                Buken_no = (int)wnd.BukenInf.BUKEN_NO;

                await SetData(0);
                this.SetSpreadBorder(this.spread);
                this.SetSpreadBorder(this.spread2);
                this.spreadDenkiDeleteList = new List<UdtBunsekihyo>();
                this.spreadEiseiDeleteList = new List<UdtBunsekihyo>();
            }
        }

        /// <summary>
        /// 合算ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void escGassan_Click(object sender, RoutedEventArgs e)
        {
            // Merges rows only in the grid of the active document; with neither pane active
            // nothing happens.
            if (this.docHost.ActiveDocument == this.baseBukenPane)
            {
                gassanShori(this.spread, this.spreadDenki, this.spreadDenkiDeleteList);
            }
            else
            {
                if (this.docHost.ActiveDocument == this.baseBukenPane2)
                {
                    gassanShori(this.spread2, this.spreadEisei, this.spreadEiseiDeleteList);
                }
            }
        }

        /// <summary>
        /// 合算実行
        /// </summary>
        /// <param name="kSpread">画面に表示されているグリッド</param>
        /// <param name="spdList">グリッドのItemsSource</param>
        /// <param name="delList">削除データを保持しておくリスト</param>
        private async void gassanShori(KSpreadGrid kSpread, ObservableCollection<UdtBunsekihyo> spdList, List<UdtBunsekihyo> delList)
        {
            // Collects the selected row indices. A range with RowCount below 1 counts as every
            // grid row and a negative Row as starting at 0. The HashSet removes overlaps between
            // ranges.
            var selectRow = new HashSet<int>();
            int tmpRowCount = 0;
            int tmpSelectRow = 0;

            foreach (CellRange cr in kSpread.SelectedRanges)
            {
                if (cr.RowCount < 1)
                {
                    tmpRowCount = kSpread.RowCount;
                }
                else
                {
                    tmpRowCount = cr.RowCount;
                }
                if (cr.Row < 0)
                {
                    tmpSelectRow = 0;
                }
                else
                {
                    tmpSelectRow = cr.Row;
                }
                // Group rows are locked and so skipped, and indices at or past the end of the
                // collection (the grid's trailing row) are ignored; for rows 3 to 5 with row 4
                // locked this gives {3, 5}.
                for (int i = 0; i < tmpRowCount; i++)
                {
                    // 編集禁止行以外
                    if (i + tmpSelectRow < spdList.Count && !(kSpread.Rows[i + tmpSelectRow].Locked == true))
                    {
                        selectRow.Add(i + tmpSelectRow);
                    }
                }
            }

            // At least two rows are needed. The smallest selected index survives and its
            // BUNSEKIHYO_NO becomes the target of the merge, despite the name maxIndex. For {3, 5,
            // 8} the descending order is [8, 5, 3], so row 3 survives.
            if (selectRow.Count > 1)
            {
                var orderRows = selectRow.OrderByDescending(i => i);
                int? maxIndex = spdList.ElementAt(orderRows.ElementAt(selectRow.Count - 1)).BUNSEKIHYO_NO;

                List<int?> deldata = new List<int?>();

                // Removes all rows but the survivor, highest index first so that lower indices
                // stay valid: for [8, 5, 3], row 8 then row 5 are deep-copied, marked "D", pointed
                // at row 3's number, and moved to the delete list.
                for (int i = 0; i < selectRow.Count - 1; i++)
                {
                    var tmpudt = new UdtBunsekihyo();
                    tmpudt = spdList.ElementAt(orderRows.ElementAt(i)).DeepCopy();
                    tmpudt.NEW_BUNSEKIHYO_NO = maxIndex;
                    tmpudt.UPDATE_CD = "D";
                    spdList.RemoveAt(orderRows.ElementAt(i));
                    delList.Add(tmpudt);
                    deldata.Add(tmpudt.BUNSEKIHYO_NO);
                }

                // Collapses chains: delete copies that pointed at a row merged away just now are
                // redirected to the new survivor. If 7 had been merged into 6 earlier and 6 is now
                // merged into 4, the copy of 7 ends up pointing at 4.
                foreach (var item in deldata)
                {
                    foreach (var tmpsprdata in delList.Where(x => x.NEW_BUNSEKIHYO_NO == item))
                    {
                        tmpsprdata.NEW_BUNSEKIHYO_NO = maxIndex;
                    }
                }

                // The counters follow the shrunken collections so that spread_RowCollectionChanged
                // still detects the next appended row.
                this.isEdited = true;
                denkiRowCnt = this.spreadDenki.Count;
                eiseiRowCnt = this.spreadEisei.Count;
            }
        }

        /// <summary>
        /// 各グリッドのクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spread_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Opens G060_012_MeisaiKakunin for a double-click on the BUNSEKIHYO_CD column of an
            // unlocked data row.
            KSpreadGrid kSpread = (KSpreadGrid)sender;
            HitTestInfo hTest = kSpread.HitTest(e.GetPosition(kSpread));

            if (hTest is CellHitTestInfo)
            {
                CellHitTestInfo cHitTest = (CellHitTestInfo)hTest;
                if (cHitTest.Area != SpreadArea.Cells)
                {
                    return;
                }

                // The last grid row is ignored, as in spreadLineInsert_Click.
                if (cHitTest.RowIndex >= kSpread.Rows.Count() - 1)
                {
                    return;
                }

                // The locked check uses the active row, so group rows do not open anything.
                if (kSpread.ActiveRow.Locked != true)
                {
                    if (cHitTest.ColumnIndex == (int)spreadCol.BUNSEKIHYO_CD)
                    {
                        // The list passed on holds the clicked row's number plus one entry per
                        // delete copy merged into it, each with only BUKEN_NO and BUNSEKIHYO_NO
                        // set. If row 4 absorbed 7 and 9, the list is {4, 7, 9}.
                        IEnumerable<UdtBunsekihyo> udtList = new List<UdtBunsekihyo>();

                        DObjBunsekiHyoKey key = new DObjBunsekiHyoKey();
                        int? bunNo = null;

                        if (kSpread == this.spread)
                        {
                            int? tmpbun = this.spreadDenki.ElementAt(cHitTest.RowIndex).BUNSEKIHYO_NO;
                            // A new row whose number is still empty opens nothing.
                            if (tmpbun != null)
                            {
                                bunNo = this.spreadDenki.ElementAt(cHitTest.RowIndex).BUNSEKIHYO_NO;

                                // 編集対象の分析表CDを取得
                                key.bunsekiHyoCd = (int)this.spreadDenki.ElementAt(cHitTest.RowIndex).BUNSEKIHYO_NO;
                                key.kikiNm = this.spreadDenki.ElementAt(cHitTest.RowIndex).KIKI_NM;
                                key.setsubiGaiyo = this.spreadDenki.ElementAt(cHitTest.RowIndex).SETSUBI_GAIYO;

                                UdtBunsekihyo udt = new UdtBunsekihyo();

                                udt.BUKEN_NO = Buken_no;
                                udt.BUNSEKIHYO_NO = bunNo;
                                udtList = udtList.Concat(new UdtBunsekihyo[] { udt });
                                // Only direct NEW_BUNSEKIHYO_NO matches are looked up; gassanShori
                                // redirects chained merges to the latest survivor, so they are
                                // found here as well.
                                foreach (UdtBunsekihyo bunData in this.spreadDenkiDeleteList.Where(x => x.NEW_BUNSEKIHYO_NO == bunNo))
                                {
                                    UdtBunsekihyo udt2 = new UdtBunsekihyo();

                                    udt2.BUKEN_NO = Buken_no;
                                    udt2.BUNSEKIHYO_NO = bunData.BUNSEKIHYO_NO;

                                    udtList = udtList.Concat(new UdtBunsekihyo[] { udt2 });
                                }

                                G060_012_MeisaiKakunin wnd = new G060_012_MeisaiKakunin(udtList, key);

                                wnd.ShowDialog();
                            }
                        }
                        else
                        {
                            // Same steps for the second grid, using its own collection and delete
                            // list.
                            int? tmpbun = this.spreadEisei.ElementAt(cHitTest.RowIndex).BUNSEKIHYO_NO;
                            if (tmpbun != null)
                            {
                                bunNo = this.spreadEisei.ElementAt(cHitTest.RowIndex).BUNSEKIHYO_NO;

                                // 編集対象の分析表CDを取得
                                key.bunsekiHyoCd = (int)this.spreadEisei.ElementAt(cHitTest.RowIndex).BUNSEKIHYO_NO;
                                key.kikiNm = this.spreadEisei.ElementAt(cHitTest.RowIndex).KIKI_NM;
                                key.setsubiGaiyo = this.spreadEisei.ElementAt(cHitTest.RowIndex).SETSUBI_GAIYO;

                                UdtBunsekihyo udt = new UdtBunsekihyo();

                                udt.BUKEN_NO = Buken_no;
                                udt.BUNSEKIHYO_NO = bunNo;
                                udtList = udtList.Concat(new UdtBunsekihyo[] { udt });
                                foreach (UdtBunsekihyo bunData in this.spreadEiseiDeleteList.Where(x => x.NEW_BUNSEKIHYO_NO == bunNo))
                                {
                                    UdtBunsekihyo udt2 = new UdtBunsekihyo();

                                    udt2.BUKEN_NO = Buken_no;
                                    udt2.BUNSEKIHYO_NO = bunData.BUNSEKIHYO_NO;

                                    udtList = udtList.Concat(new UdtBunsekihyo[] { udt2 });
                                }

                                G060_012_MeisaiKakunin wnd = new G060_012_MeisaiKakunin(udtList, key);

                                wnd.ShowDialog();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 閉じている時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void appClose_Click(object sender, RoutedEventArgs e)
        {
            // Closing runs G060_010_Closing, which asks about unsaved edits.
            this.Close();
        }

        /// <summary>
        /// 行追加処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spreadLineInsert_Click(object sender, RoutedEventArgs e)
        {
            // Inserts blank rows into the grid of the active pane. Rows added to the second grid
            // always get the eisei code, even when they sit in a group loaded under the kucho
            // code.
            KSpreadGrid kSpread = null;
            ObservableCollection<UdtBunsekihyo> spdList = null;

            string tmpKamoku = "";

            if (this.docManager.ActivePane == baseBukenPane)
            {
                kSpread = spread;
                spdList = spreadDenki;

                tmpKamoku = kamoku_denki_cd;
            }
            else
            {
                kSpread = spread2;
                spdList = spreadEisei;

                tmpKamoku = kamoku_eisei_cd;
            }

            // 行選択されている場合のみ追加処理を実行する。
            if (kSpread.ActiveRowIndex >= 0)
            {
                // Only the first selected range is handled because of the break at the end of the
                // loop body.
                foreach (CellRange cr in kSpread.SelectedRanges)
                {
                    int selectIndex = 0;
                    int rowCount = 0;

                    selectIndex = cr.Row;
                    rowCount = cr.RowCount;

                    int tmpBunNo = 0;
                    string tmpBun = "";
                    string tmpTypeCd = string.Empty;

                    // Walks upward to choose the group for the new rows: it takes the first group
                    // number found and stops when it sees that number again, but switches when a
                    // different number appears first. With rows 0 X g10, 1 a g10, 2 b g10, 3 X
                    // g20, 4 c g20, selecting row 4 gives g20, while selecting row 3 gives g10,
                    // which matches the rows being inserted above g20's group row.
                    for (int i = selectIndex; i >= 0; i--)
                    {
                        // The last grid row is passed over during the walk.
                        if (i == kSpread.Rows.Count() - 1)
                        {
                            // フッター行はチェックしない

                        }
                        else
                        {
                            if (tmpBunNo == 0)
                            {
                                if (spdList.ElementAt(i).BUNSEKISHUKEI_NO != null)
                                {
                                    tmpBunNo = (int)spdList.ElementAt(i).BUNSEKISHUKEI_NO;
                                    tmpTypeCd = (string)spdList.ElementAt(i).BUNSEKI_SHUKEI_CD;
                                    tmpBun = spdList.ElementAt(i).BUNSEKI_SHUKEI_NM;
                                    continue;
                                }
                            }
                            if (spdList.ElementAt(i).BUNSEKISHUKEI_NO != null)
                            {
                                if (tmpBunNo == (int)spdList.ElementAt(i).BUNSEKISHUKEI_NO)
                                {
                                    break;
                                }
                                else
                                {
                                    tmpBunNo = (int)spdList.ElementAt(i).BUNSEKISHUKEI_NO;
                                    tmpTypeCd = (string)spdList.ElementAt(i).BUNSEKI_SHUKEI_CD;
                                    tmpBun = spdList.ElementAt(i).BUNSEKI_SHUKEI_NM;
                                }

                            }
                        }
                    }

                    // Inserts RowCount new rows at the range's first index, pushing the selected
                    // rows down; selecting rows 5 and 6 inserts two blanks at 5 and 6. Each row is
                    // marked "I", takes KAISHA_NO -1 and the group found above.
                    for (int i = 0; i < rowCount; i++)
                    {
                        UdtBunsekihyo udt = new UdtBunsekihyo();
                        udt.UPDATE_CD = "I";
                        udt.BUNSEKI_SHUKEI_CD = tmpTypeCd;
                        udt.BUNSEKI_SHUKEI_NM = tmpBun;
                        udt.BUNSEKISHUKEI_NO = tmpBunNo;
                        udt.BUKEN_NO = Buken_no;
                        udt.KAISHA_NO = -1;
                        udt.KAMOKU_CD = tmpKamoku;

                        // The handler marks the window as edited when the row changes, and leaves
                        // "I" in place because it only rewrites other codes.
                        udt.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(UdtBunsekihyo_PropertyChanged);

                        spdList.Insert(i + selectIndex, udt);
                    }

                    // 追加行を編集可に設定する。
                    for (int i = 0; i < rowCount; i++)
                    {
                        // BUNSEKIHYO_CD is locked for the whole column, so only the new cells are
                        // opened for typing the number that saveShori requires.
                        kSpread.Cells[i + selectIndex, 0].Locked = false;
                    }

                    // Redraws the body borders as SetSpreadBorder does, because the new rows shift
                    // the existing lines; columns 2 and 7 get the thicker left line.
                    int rowLength = kSpread.Rows.Count;
                    int colLength = kSpread.Columns.Count;

                    CellRange cr2 = new CellRange(0, 0, rowLength, colLength);
                    BorderLine thin = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
                    BorderLine thick = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Medium);

                    // セルへの縦線再表示
                    if (rowLength > 0 && colLength > 0)
                    {
                        kSpread.SetBorder(cr2, thin, SetBorderOptions.InsideVertical);
                        kSpread.SetBorder(cr2, thin, SetBorderOptions.InsideHorizontal);

                        cr2 = new CellRange(0, 2, rowLength, 1);
                        kSpread.SetBorder(cr2, thick, SetBorderOptions.Left);
                        cr2 = new CellRange(0, 7, rowLength, 1);
                        kSpread.SetBorder(cr2, thick, SetBorderOptions.Left);
                    }

                    // Brings the counters in line with the collections after the inserts.
                    denkiRowCnt = this.spreadDenki.Count;
                    eiseiRowCnt = this.spreadEisei.Count;
                    break;
                }
            }
        }

        /// <summary>
        /// 行削除処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spreadLineDelete_Click(object sender, RoutedEventArgs e)
        {
            // Moves selected rows of the active pane's grid into that grid's delete list as "D"
            // copies.
            KSpreadGrid kSpread = null;
            ObservableCollection<UdtBunsekihyo> spdList = null;
            bool denki_fg = true;

            if (this.docManager.ActivePane == baseBukenPane)
            {
                kSpread = spread;
                spdList = spreadDenki;
                denki_fg = true;
}
            else
            {
                kSpread = spread2;
                spdList = spreadEisei;
                denki_fg = false;
            }

            // 行選択されている場合のみ削除処理を実行する。
            if (kSpread.ActiveRowIndex >= 0)
            {
                foreach (CellRange cr in kSpread.SelectedRanges)
                {
                    int selectIndex = 0;
                    int rowCount = 0;

                    selectIndex = cr.Row;
                    rowCount = cr.RowCount;
                    int delData = 0;

                    // Walks the range at a fixed index, because RemoveAt shifts later rows up, and
                    // steps over group rows with delData. Selecting rows 2 to 4 with a group row
                    // at 3 removes old row 2, skips the group row, then removes old row 4.
                    for (int i = 0; i < rowCount; i++)
                    {
                        // Stops at the end of the collection, so a range reaching the trailing
                        // grid row removes nothing more.
                        if (selectIndex + delData >= spdList.Count)
                            break;

                        if (spdList.ElementAt(selectIndex + delData).UPDATE_CD != "X")
                        {
                            UdtBunsekihyo udt = new UdtBunsekihyo();
                            // Group rows never reach this point, so they can be neither deleted
                            // nor sent.
                            udt = spdList.ElementAt(selectIndex + delData).DeepCopy();
                            udt.UPDATE_CD = "D";
                            this.isEdited = true;

                            if (denki_fg == true)
                            {
                                this.spreadDenkiDeleteList.Add(udt);
                            }
                            else
                            {
                                this.spreadEiseiDeleteList.Add(udt);
                            }

                            spdList.RemoveAt(selectIndex + delData);
                        }
                        else
                        {
                            delData += 1;
                        }
                    }
                    // Refreshes the counters and, as in insert, handles only the first range.
                    denkiRowCnt = this.spreadDenki.Count;
                    eiseiRowCnt = this.spreadEisei.Count;
                    break;
                }
            }
        }

        #endregion

        #region  - 共通処理 -
        /// <summary>
        /// Rebuilds a grid's columns from nothing: it unbinds the data, adds one column per
        /// spreadCol member, and binds each visible column by property name, taken from a throwaway
        /// UdtBunsekihyo through GetPropertyName. It then locks the computed columns, hides
        /// BUNSEKISHUKEI_NO and UPDATE_CD, and assigns cell types. It must run before
        /// SetColumnTemplate, which reads the column names.
        /// </summary>
        private void SetColumn(KSpreadGrid spread)
        {
            spread.ItemsSource = null;  // 下記Operation実行エラー回避
            spread.RowCount = 0;
            spread.LayoutMode = LayoutMode.Normal;
            spread.Columns.Clear();
            // Fifteen matches the member count of spreadCol.
            spread.Columns.Add(15);
            spread.Columns[(int)spreadCol.BUNSEKIHYO_CD].Header = Resource.Display.BTN_BUNSEKIHYO + "\r\n" + Resource.Display.TXT_CODE;
            spread.Columns[(int)spreadCol.KIKI_MEISHO].Header = Resource.Display.TXT_KIKI + "\r\n" + Resource.Display.TXT_MEISHO;
            spread.Columns[(int)spreadCol.SETSUBI_GAIYO].Header = Resource.Display.TXT_SETSUBI + "\r\n" + Resource.Display.TXT_GAIYO;
            spread.Columns[(int)spreadCol.TEIKA].Header = Resource.Display.TXT_TEIKA_KG;
            spread.Columns[(int)spreadCol.KAITO].Header = Resource.Display.TXT_KAITOU_KG;
            spread.Columns[(int)spreadCol.KAKERITSU].Header = Resource.Display.TXT_KAKERITSU;
            spread.Columns[(int)spreadCol.MAKER].Header = Resource.Display.TXT_MAKER_L;
            spread.Columns[(int)spreadCol.DAIRITEN].Header = Resource.Display.TXT_DAIRITEN;

            spread.Columns[(int)spreadCol.KAISHA_NM].Header = string.Empty;
            spread.Columns[(int)spreadCol.KAISU].Header = string.Empty;
            spread.Columns[(int)spreadCol.BLANK03].Header = string.Empty;
                  
            // Locks these columns for every row; new rows open their BUNSEKIHYO_CD cell one at a
            // time in spreadLineInsert_Click and spread_RowCollectionChanged.
            spread.Columns[(int)spreadCol.BUNSEKIHYO_CD].Locked = true;
            spread.Columns[(int)spreadCol.TEIKA].Locked = true;
            spread.Columns[(int)spreadCol.KAITO].Locked = true;
            spread.Columns[(int)spreadCol.KAKERITSU].Locked = true;

            spread.Columns[(int)spreadCol.BUNSEKIHYO_CD].HorizontalAlignment = CellHorizontalAlignment.Right;

            // Binding
            UdtBunsekihyo udt = new UdtBunsekihyo();
            System.Windows.Data.Binding bind = new System.Windows.Data.Binding(
                SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.BUNSEKIHYO_NO));
            spread.Columns[(int)spreadCol.BUNSEKIHYO_CD].DataField = new BindingDataField() { Binding = bind };

            bind = new System.Windows.Data.Binding(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.KIKI_NM));
            spread.Columns[(int)spreadCol.KIKI_MEISHO].DataField = new BindingDataField() { Binding = bind };

            bind = new System.Windows.Data.Binding(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.SETSUBI_GAIYO));
            spread.Columns[(int)spreadCol.SETSUBI_GAIYO].DataField = new BindingDataField() { Binding = bind };

            bind = new System.Windows.Data.Binding(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.TEIKA_KG));
            spread.Columns[(int)spreadCol.TEIKA].DataField = new BindingDataField() { Binding = bind };

            bind = new System.Windows.Data.Binding(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.KAITOU_KG));
            spread.Columns[(int)spreadCol.KAITO].DataField = new BindingDataField() { Binding = bind };

            bind = new System.Windows.Data.Binding(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.TEIKA_RT));
            spread.Columns[(int)spreadCol.KAKERITSU].DataField = new BindingDataField() { Binding = bind };

            bind = new System.Windows.Data.Binding(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.MAKER_NM));
            spread.Columns[(int)spreadCol.MAKER].DataField = new BindingDataField() { Binding = bind };

            bind = new System.Windows.Data.Binding(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.DAIRITEN_NM));
            spread.Columns[(int)spreadCol.DAIRITEN].DataField = new BindingDataField() { Binding = bind };

            bind = new System.Windows.Data.Binding(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.BUNSEKISHUKEI_NO));
            spread.Columns[(int)spreadCol.BUNSEKISHUKEI_NO].DataField = new BindingDataField() { Binding = bind };
            // Hidden but bound, so each row's group number and status travel with the grid without
            // being shown.
            spread.Columns[(int)spreadCol.BUNSEKISHUKEI_NO].IsVisible = false;

            bind = new System.Windows.Data.Binding(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.UPDATE_CD));
            spread.Columns[(int)spreadCol.UPDATE_CD].DataField = new BindingDataField() { Binding = bind };
            spread.Columns[(int)spreadCol.UPDATE_CD].IsVisible = false;

            // Text cells allow at most 100 characters; TEIKA and KAITO share the integer display
            // type and KAKERITSU gets the decimal one, all without spin buttons.
            var textType = new TextCellType();
            textType.MaxLength = 100;
            textType.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Char;
            var intType = new NumberCellType();
            intType.DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0,,,-,");
            intType.AllowSpin = false;
            intType.SpinButtonVisibility = CellButtonVisibility.NotShown;
            var fType = new NumberCellType();
            fType.DisplayFieldSet = new NumberDisplayFieldSet("#0.0000,,,-,");
            fType.AllowSpin = false;
            fType.SpinButtonVisibility = CellButtonVisibility.NotShown;

            spread.Columns[(int)spreadCol.BUNSEKIHYO_CD].CellType = textType;
            spread.Columns[(int)spreadCol.KIKI_MEISHO].CellType = textType;
            spread.Columns[(int)spreadCol.SETSUBI_GAIYO].CellType = textType;
            spread.Columns[(int)spreadCol.TEIKA].CellType = intType;
            spread.Columns[(int)spreadCol.KAITO].CellType = intType;
            spread.Columns[(int)spreadCol.KAKERITSU].CellType = fType;
            spread.Columns[(int)spreadCol.MAKER].CellType = textType;
            spread.Columns[(int)spreadCol.DAIRITEN].CellType = textType;
        }

        /// <summary>
        /// Lays the first eight columns out side by side in one 20-pixel data row, under a two-row
        /// header. Columns 0 to 2 span both header rows, while columns 3 to 7 show their titles in
        /// the second header row under filler cells taken from columns 8, 10, 11 and 12. Columns 9,
        /// 13 and 14 are given no cell, so they do not appear.
        /// </summary>
        private void SetColumnTemplate(KSpreadGrid kSpread)
        {
            var col = kSpread.Columns;

            LayoutTemplate layout = new LayoutTemplate();
            // 列幅
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition { Width = 70 });      // 分析表CD
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition { Width = 200 });      // 機器・比名称
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition { Width = 200 });     // 設計仕様
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition { Width = 70 });       // 定価
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition { Width = 70 });       // 回答
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition { Width = 70 });        // 掛率
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition { Width = 70 });       // ﾒｰｶｰ
            layout.ColumnDefinitions.Add(new TemplateColumnDefinition { Width = 70 });      // 代理店
            // Each data cell is tied to a column by its Name, so the template follows the column
            // order made in SetColumn.
            layout.RowTemplate = new RowTemplate();
            layout.RowTemplate.RowDefinitions.Add(new TemplateRowDefinition { Height = 20 });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 0, DataColumnName = col[0].Name });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 1, DataColumnName = col[1].Name });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 2, DataColumnName = col[2].Name });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 3, DataColumnName = col[3].Name });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 4, DataColumnName = col[4].Name });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 5, DataColumnName = col[5].Name });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 6, DataColumnName = col[6].Name });
            layout.RowTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 7, DataColumnName = col[7].Name });

            // The first header row holds the filler cells for columns 3 to 7; the second holds
            // their titles.
            layout.ColumnHeaderTemplate = new RowTemplate();
            layout.ColumnHeaderTemplate.RowDefinitions.Add(new TemplateRowDefinition { Height = 20 });
            layout.ColumnHeaderTemplate.RowDefinitions.Add(new TemplateRowDefinition { Height = 20 });

            layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 0, DataColumnName = col[0].Name, RowSpan = 2 });       // 分析表CD
            layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 1, DataColumnName = col[1].Name, RowSpan = 2 });       // 機器・比名称
            layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 2, DataColumnName = col[2].Name, RowSpan = 2 });       // 設計仕様
            layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate { RowIndex = 1, ColumnIndex = 3, DataColumnName = col[3].Name });       // 定価
            layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate { RowIndex = 1, ColumnIndex = 4, DataColumnName = col[4].Name });       // 回答
            layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate { RowIndex = 1, ColumnIndex = 5, DataColumnName = col[5].Name });       // 掛率
            layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate { RowIndex = 1, ColumnIndex = 6, DataColumnName = col[6].Name });       // ﾒｰｶｰ
            layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate { RowIndex = 1, ColumnIndex = 7, DataColumnName = col[7].Name });       // 代理店
            layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 3, DataColumnName = col[8].Name, ColumnSpan = 2 });      // 空白(項目追加してLAYOUT枠ずれるため追加)
            layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 5, DataColumnName = col[10].Name });        // 回数
            layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 6, DataColumnName = col[11].Name });       // 空白(項目追加してLAYOUT枠ずれるため追加)
            layout.ColumnHeaderTemplate.Cells.Add(new CellTemplate { RowIndex = 0, ColumnIndex = 7, DataColumnName = col[12].Name });        // 空白(項目追加してLAYOUT枠ずれるため追加)

            // Template mode is switched on only after the template is assigned; SetColumn leaves
            // the grid in Normal mode.
            kSpread.LayoutTemplate = layout;
            kSpread.LayoutMode = LayoutMode.Template;
        }
        /// <summary>
        /// Draws header borders and body borders. The body part depends on Rows.Count, so callers
        /// run it again after every SetData. The thicker lines sit left of columns 2 and 7 both in
        /// the header and in the body.
        /// </summary>
        private void SetSpreadBorder(KSpreadGrid kSpread)
        {
            CellRange cr = kSpread.Columns[(int)spreadCol.BUNSEKIHYO_CD].ToCellRange();
            kSpread.ColumnHeader.SetBorder(cr, new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Left);
            cr = kSpread.Columns[(int)spreadCol.KIKI_MEISHO].ToCellRange();
            kSpread.ColumnHeader.SetBorder(cr, new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Left);
            cr = kSpread.Columns[(int)spreadCol.SETSUBI_GAIYO].ToCellRange();
            kSpread.ColumnHeader.SetBorder(cr, new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Medium), SetBorderOptions.Left);
            cr = kSpread.Columns[(int)spreadCol.TEIKA].ToCellRange();
            kSpread.ColumnHeader.SetBorder(cr, new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Left);
            cr = kSpread.Columns[(int)spreadCol.KAITO].ToCellRange();
            kSpread.ColumnHeader.SetBorder(cr, new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Left);
            cr = kSpread.Columns[(int)spreadCol.KAKERITSU].ToCellRange();
            kSpread.ColumnHeader.SetBorder(cr, new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Left);
            cr = kSpread.Columns[(int)spreadCol.MAKER].ToCellRange();
            kSpread.ColumnHeader.SetBorder(cr, new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Left);
            cr = kSpread.Columns[(int)spreadCol.DAIRITEN].ToCellRange();
            kSpread.ColumnHeader.SetBorder(cr, new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Medium), SetBorderOptions.Left);

            //// 上部結合列の上線設定
            cr = new CellRange(-1, 3, -1, 5);
            kSpread.ColumnHeader.SetBorder(cr, new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Top);


            // With no rows or columns the body borders are skipped.
            int rowLength = kSpread.Rows.Count;
            int colLength = kSpread.Columns.Count;

            CellRange cr2 = new CellRange(0, 0, rowLength, colLength);
            BorderLine thin = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Thin);
            BorderLine thick = new BorderLine(System.Windows.Media.Colors.Black, BorderLineStyle.Medium);

            // セルへの縦線再表示
            if (rowLength > 0 && colLength > 0)
            {
                kSpread.SetBorder(cr2, thin, SetBorderOptions.InsideVertical);
                kSpread.SetBorder(cr2, thin, SetBorderOptions.InsideHorizontal);

                cr2 = new CellRange(0, 2, rowLength, 1);
                kSpread.SetBorder(cr2, thick, SetBorderOptions.Left);
                cr2 = new CellRange(0, 7, rowLength, 1);
                kSpread.SetBorder(cr2, thick, SetBorderOptions.Left);
            }
        }

        /// <summary>
        /// データをセットします
        /// </summary>
        /// <param name="clear_Flg">0: 残す / 1: AR消去</param>
        /// <param name="clearlist">leaer_Flg=1の場合、AR消去後の分析表</param>
        private async Task SetData(int clear_Flg, IEnumerable<UdtBunsekihyo> clearlist = null)
        {

            // Fills both grids. Flag 0, or flag 1 without a list, fetches from the service with
            // that flag and stores the result as the clear baseline; flag 1 with a list only
            // displays that list. A failed fetch returns before anything changes.
            IEnumerable<UdtBunsekihyo> list = null;

            if (clear_Flg == 0 || clearlist == null)
            {
                IEnumerable<UdtBunsekihyo> bunsekihyList = await this.getBunsekiHyoList(this.Buken_no, clear_Flg);
                if (bunsekihyList == null)
                {
                    return;
                }
                list = bunsekihyList;
                // Only a fetched list becomes the baseline; a list passed in by escClear_Click
                // does not replace it.
                this.getBunsekiHyoListData = bunsekihyList;
            }
            else
            {
                // AR消去後
                list = clearlist;
            }

            // New instances on every load; the old rows, and the handlers attached to them, are no
            // longer bound to any grid.
            spreadDenki = new ObservableCollection<UdtBunsekihyo>();
            spreadEisei = new ObservableCollection<UdtBunsekihyo>();

            // 電気リスト抽出
            IEnumerable<UdtBunsekihyo> dList = list.Where(this.isDenki);
            // Rows are sorted by DISP_NO, then BUNSEKIHYO_NO, then BUNSEKI_SHUKEI_CD. A group row
            // is added whenever the code differs from the previous row's, so codes sorted as A, A,
            // B, A produce three group rows: before the first A, before B, and before the last A.
            var dList_ord1 = dList.OrderBy(i => i.DISP_NO);
            var dList_ord2 = dList_ord1.ThenBy(i => i.BUNSEKIHYO_NO);
            var dList_ord3 = dList_ord2.ThenBy(i => i.BUNSEKI_SHUKEI_CD);

            // 衛生・空調リスト抽出
            IEnumerable<UdtBunsekihyo> eList = list.Where(this.isKucho);
            var eList_ord1 = eList.OrderBy(i => i.DISP_NO);
            var eList_ord2 = eList_ord1.ThenBy(i => i.BUNSEKIHYO_NO);
            var eList_ord3 = eList_ord2.ThenBy(i => i.BUNSEKI_SHUKEI_CD);

            string tmpShukeiCd = string.Empty;

            // 追加比較用
            int tmpSyukeiNo = 0;
            // Position in the new collection, counting group and data rows alike, used to record
            // where each group row lands.
            int tmpDispNo = 0;
            // Indices of group rows in each grid, colored and locked once ItemsSource is set.
            List<int> tmpSyukeiList = new List<int>();
            List<int> tmpKuchoList = new List<int>();

            foreach (UdtBunsekihyo udt in dList_ord3)
            {
                if (udt.BUNSEKI_SHUKEI_CD != tmpShukeiCd)
                {
                    tmpShukeiCd = udt.BUNSEKI_SHUKEI_CD;
                    UdtBunsekihyo delUdt = new UdtBunsekihyo();
                    // When the code parses as an int, the group row shows it as its BUNSEKIHYO_NO.
                    // If it does not parse, TryParse leaves tmpSyukeiNo at 0, the group row keeps
                    // no number, and the data rows of that group get 0 as their group number.
                    if (int.TryParse(udt.BUNSEKI_SHUKEI_CD, out tmpSyukeiNo))
                    {
                        delUdt.BUNSEKIHYO_NO = tmpSyukeiNo;
                        delUdt.BUNSEKISHUKEI_NO = tmpSyukeiNo;
                    }

                    // The group name is shown in the KIKI_NM column of the group row.
                    delUdt.BUNSEKI_SHUKEI_NM = udt.BUNSEKI_SHUKEI_NM;
                    delUdt.KIKI_NM = udt.BUNSEKI_SHUKEI_NM;
                    delUdt.UPDATE_CD = "X";

                    this.spreadDenki.Add(delUdt);
                    tmpSyukeiList.Add(tmpDispNo);
                    tmpDispNo += 1;
                }

                // Data rows are copies carrying the group number, and only they get the change
                // handler; group rows are locked and marked "X".
                UdtBunsekihyo newUdt2 = new UdtBunsekihyo();
                newUdt2 = udt.DeepCopy();
                newUdt2.BUNSEKISHUKEI_NO = tmpSyukeiNo;
                newUdt2.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.UdtBunsekihyo_PropertyChanged);

                this.spreadDenki.Add(newUdt2);
                tmpDispNo += 1;
            }
            this.denkiList = this.spreadDenki;

            // Restarts the group tracking for the second grid; tmpSyukeiNo is set again by the
            // first TryParse there.
            tmpShukeiCd = string.Empty;
            tmpDispNo = 0;

            foreach (UdtBunsekihyo udt in eList_ord3)
            {
                if (udt.BUNSEKI_SHUKEI_CD != tmpShukeiCd)
                {
                    tmpShukeiCd = udt.BUNSEKI_SHUKEI_CD;
                    UdtBunsekihyo delUdt = new UdtBunsekihyo();
                    if (int.TryParse(udt.BUNSEKI_SHUKEI_CD, out tmpSyukeiNo))
                    {
                        delUdt.BUNSEKIHYO_NO = tmpSyukeiNo;
                        delUdt.BUNSEKISHUKEI_NO = tmpSyukeiNo;
                    }
                    delUdt.BUNSEKI_SHUKEI_NM = udt.BUNSEKI_SHUKEI_NM;
                    delUdt.KIKI_NM = udt.BUNSEKI_SHUKEI_NM;
                    delUdt.UPDATE_CD = "X";

                    this.spreadEisei.Add(delUdt);
                    tmpKuchoList.Add(tmpDispNo);
                    tmpDispNo += 1;
                }

                UdtBunsekihyo newUdt2 = new UdtBunsekihyo();
                newUdt2 = udt.DeepCopy();
                newUdt2.BUNSEKISHUKEI_NO = tmpSyukeiNo;
                newUdt2.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.UdtBunsekihyo_PropertyChanged);

                this.spreadEisei.Add(newUdt2);
                tmpDispNo += 1;
            }

            this.eiseiList = this.spreadEisei;

            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)this.spread).ItemsSource = this.spreadDenki;
            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)this.spread2).ItemsSource = this.spreadEisei;

            // Current and original counts start equal, so saveShori sees no count change until
            // rows are added or removed.
            this.denkiRowCnt = this.spreadDenki.Count;
            this.eiseiRowCnt = this.spreadEisei.Count;
            this.origDenkiRowCnt = this.denkiRowCnt;
            this.origEiseiRowCnt = this.eiseiRowCnt;

            if (this.spreadDenki.Count >= 0)
            {
                // Rows the user appends at the bottom of either grid are filled in by
                // spread_RowCollectionChanged.
                this.spread.CanUserAddRows = true;
            }
            if (this.spreadEisei.Count >= 0)
            {
                this.spread2.CanUserAddRows = true;
            }

            // 大項目行は編集禁止・色を変える
            foreach (int tmpIndex in tmpSyukeiList)
            {
                // Group rows are locked, which makes merge and double-click skip them, while their
                // "X" mark keeps save and delete away from them.
                this.spread.Rows[tmpIndex].Background = System.Windows.Media.Brushes.PaleGreen;
                this.spread.Rows[tmpIndex].Locked = true;
            }

            foreach (int tmpIndex in tmpKuchoList)
            {
                this.spread2.Rows[tmpIndex].Background = System.Windows.Media.Brushes.PaleGreen;
                this.spread2.Rows[tmpIndex].Locked = true;
            }
        }

        /// <summary>
        /// 蘭リストの値が変動したらステータスを変更する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UdtBunsekihyo_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Any property change on a loaded row marks it for update, while a new row keeps "I"
            // so that it is still sent as a new row.
            UdtBunsekihyo udt = (UdtBunsekihyo)sender;
            if (udt.UPDATE_CD != "I")
            {
                udt.UPDATE_CD = "U";
            }
            this.isEdited = true;
        }

        /// <summary>
        /// グリッド変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spread_RowCollectionChanged(object sender, SpreadCollectionChangedEventArgs e)
        {
            // Detects a row the user appended at the bottom of a grid: exactly one more item than
            // the stored counter. For a counter of 12 and a collection of 13, the last item, if it
            // has no number yet, is set up as a new row as in spreadLineInsert_Click and its code
            // cell is unlocked; the counter then becomes 13.
            KSpreadGrid spd = (KSpreadGrid)sender;

            if (spd == spread)
            {
                if (denkiRowCnt + 1 == spreadDenki.Count)
                {
                    if (spreadDenki.ElementAt(spreadDenki.Count - 1).BUNSEKIHYO_NO == null)
                    {
                        spreadDenki.ElementAt(spreadDenki.Count - 1).UPDATE_CD = "I";
                        spreadDenki.ElementAt(spreadDenki.Count - 1).KAISHA_NO = -1;
                        spreadDenki.ElementAt(spreadDenki.Count - 1).BUKEN_NO = Buken_no;
                        spreadDenki.ElementAt(spreadDenki.Count - 1).KAMOKU_CD = kamoku_denki_cd;
                        // The code column is locked for the whole grid, so only this cell is
                        // opened.
                        spread[spreadDenki.Count - 1, 0].Locked = false;
                    }
                    denkiRowCnt = this.spreadDenki.Count;

                }
            }
            else
            {
                // Same handling for the second grid, which stamps the eisei code.
                if (eiseiRowCnt + 1 == spreadEisei.Count)
                {
                    if (spreadEisei.ElementAt(spreadEisei.Count - 1).BUNSEKIHYO_NO == null)
                    {
                        spreadEisei.ElementAt(spreadEisei.Count - 1).UPDATE_CD = "I";
                        spreadEisei.ElementAt(spreadEisei.Count - 1).KAISHA_NO = -1;
                        spreadEisei.ElementAt(spreadEisei.Count - 1).BUKEN_NO = Buken_no;
                        spreadEisei.ElementAt(spreadEisei.Count - 1).KAMOKU_CD = kamoku_eisei_cd;
                        spread2[spreadEisei.Count - 1, 0].Locked = false;
                    }
                    eiseiRowCnt = this.spreadEisei.Count;
                }
            }
        }

        /// <summary>
        /// KAMOKU_CD must be non-null and at least four characters long, or Substring throws.
        /// </summary>
        private bool isDenki(UdtBunsekihyo i)
        {
            return i.KAMOKU_CD.Substring(0, 4) == kamoku_denki_cd;
        }

        /// <summary>
        /// Both the eisei and the kucho code go to the second grid; records matching none of the
        /// three codes appear in neither grid.
        /// </summary>
        private bool isKucho(UdtBunsekihyo i)
        {
            return i.KAMOKU_CD.Substring(0, 4) == kamoku_eisei_cd || i.KAMOKU_CD.Substring(0, 4) == kamoku_kucho_cd;
        }

        /// <summary>
        /// 分析表を取得
        /// </summary>
        /// <param name="buken_no"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtBunsekihyo>> getBunsekiHyoList(int buken_no, int clear_Flg)
        {
            // Posts the Buken_no and the flag to GetBunsekiHyo and returns the records. On an
            // E_ERROR status or a missing body it shows the error and returns null, which SetData
            // and escClear_Click take as a reason to change nothing.
            IEnumerable<UdtBunsekihyo> bunsekihyoList = null;

            var http = EsHttpClient.Instance;

            // 分析表リスト取得
            var prm = new WsMeisaiDetailYukoListKey();
            prm.bukenNo = buken_no;
            prm.inMotoTeiKbn = clear_Flg;

            var response = await http.SendRequestAsync(this, "G060_BunsekiHyo.svc/GetBunsekiHyo", prm);

            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

            // The status string must name a member of G060_GET_BUNSEKIHYO_LIST, or Enum.Parse
            // throws.
            if ((G060_GET_BUNSEKIHYO_LIST)Enum.Parse(typeof(G060_GET_BUNSEKIHYO_LIST), status) == G060_GET_BUNSEKIHYO_LIST.E_ERROR ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtBunsekihyo>>(response) == null)
            {
                // エラー
                MessageBox.Show(Resource.MstMessage.EK0A0_005, Resource.Display.DLG_GET_MASTER_ERROR,
                                   MessageBoxButton.OK, MessageBoxImage.Hand);
                bunsekihyoList = null;
            }
            else
            {
                bunsekihyoList = ServiceUtility.GetResponseObject<IEnumerable<UdtBunsekihyo>>(response);
            }

            return bunsekihyoList;
        }

        /// <summary>
        /// 分析表を更新
        /// </summary>
        /// <returns></returns>
        private async Task<bool> setBunsekiHyoList(IEnumerable<UdtBunsekihyo> prm)
        {
            // Posts all changed and deleted rows in one call; only an E_ERROR status counts as
            // failure, and the response body is not read.
            bool ans = true;

            var http = EsHttpClient.Instance;
            var response = await http.SendRequestAsync(this, "G060_BunsekiHyo.svc/writeBunsekihyo", prm);

            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

            if ((G060_SET_BUNSEKIHYO_LIST)Enum.Parse(typeof(G060_SET_BUNSEKIHYO_LIST), status) == G060_SET_BUNSEKIHYO_LIST.E_ERROR)
            {
                // エラー
                MessageBox.Show(Resource.MstMessage.EK0A0_005, Resource.Display.DLG_GET_MASTER_ERROR,
                                   MessageBoxButton.OK, MessageBoxImage.Hand);

                ans = false;
            }

            return ans;
        }

        /// <summary>
        /// 合算の計算値を更新する
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        private async Task<bool> gassanUpdate(IEnumerable<UdtBunsekihyo> prm)
        {
            // Posts to updateGassan and, like setBunsekiHyoList, shows the error and returns false
            // only on an E_ERROR status.
            bool ans = true;

            var http = EsHttpClient.Instance;
            var response = await http.SendRequestAsync(this, "G060_BunsekiHyo.svc/updateGassan", prm);

            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            if ((G060_GET_GASSAN_UPDATE)Enum.Parse(typeof(G060_GET_GASSAN_UPDATE), status) == G060_GET_GASSAN_UPDATE.E_ERROR)
            {
                // エラー
                MessageBox.Show(Resource.MstMessage.EK0A0_005, Resource.Display.DLG_GET_MASTER_ERROR,
                                   MessageBoxButton.OK, MessageBoxImage.Hand);

                ans = false;
            }

            return ans;
        }

        /// <summary>
        /// スプレッドグリッド貼り付け
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spread_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
        {
            // When the clipboard holds a single value (no tab in its first line, no line break),
            // pastes that value into every cell of each selected range. The handlers are detached
            // while this runs because it fires the grid's Paste command itself, which would
            // re-enter them, and they are attached again at the end.
            var gSpr = (KSpreadGrid)sender;

            // 一時的にクリップボードイベントを削除する
            gSpr.ClipboardPasting -= new EventHandler<ClipboardPastingEventArgs>(spread_ClipboardPasting);
            gSpr.ClipboardPasted -= new EventHandler(spread_ClipboardPasted);

            int selCnt = 0;
            int curRow = 0;
            int curCol = 0;
            int rowCnt = 0;
            int colCnt = 0;

            // Top-left cell of the first range that was filled, used to build the selection to
            // restore.
            int firRow = -1;
            int firCol = -1;

            foreach (CellRange cr in gSpr.SelectedRanges)
            {
                rowCnt = 0;
                colCnt = 0;
                curRow = 0;
                curCol = 0;

                // Counts line breaks in the whole text and tabs in its first line: "abc" gives 0
                // and 0 and is filled, while "a\tb" has a tab and is left to the grid.
                string str = System.Windows.Clipboard.GetText();
                string rs = "\r\n";
                string cs = "\t";

                int rnt = 0;
                int rlnt = Regex.Matches(str, rs).Count;
                string[] tmpSplit = str.Split(new string[] { rs }, StringSplitOptions.None);

                rnt = Regex.Matches(tmpSplit[0], cs).Count;

                if (rnt == 0 && rlnt == 0)
                {
                    // A negative Row or Column means the whole row or column is selected, so the
                    // fill covers every grid row or every column.
                    if (cr.Row < 0)
                    {
                        curRow = 0;
                        rowCnt = gSpr.RowCount;
                    }
                    else
                    {
                        curRow = cr.Row;
                        rowCnt = cr.RowCount;
                    }

                    if (firRow < 0)
                    {
                        firRow = curRow;
                    }

                    if (cr.Column < 0)
                    {
                        curCol = 0;
                        colCnt = gSpr.ColumnCount;
                    }
                    else
                    {
                        curCol = cr.Column;
                        colCnt = cr.ColumnCount;
                    }

                    if (firCol < 0)
                    {
                        firCol = curCol;
                    }

                    // Each cell is selected and pasted on its own so that the single value lands
                    // in all of them; a two-by-three range runs Paste six times.
                    for (int r = 0; r < rowCnt; r++)
                    {
                        for (int c = 0; c < colCnt; c++)
                        {
                            var tmpCR = new CellRange(r + curRow, c + curCol, 1, 1);
                            gSpr.Select(tmpCR);
                            gSpr.EditCommands.Paste.Execute(null);
                        }

                    }
                    // Puts the range's selection back after the per-cell selects.
                    var tmpCR2 = new CellRange(curRow, curCol, rowCnt, colCnt);
                    gSpr.Select(tmpCR2);

                    curCr = cr;

                }
                else
                {
                    // For multi-cell text nothing is restored afterward.
                    curCr = null;
                }

                selCnt += 1;

            }
            // With several ranges where the last was filled, the restored range starts at the
            // first range's top-left, is as tall as the last range and as wide as the number of
            // ranges; two ranges give a width of 2.
            if (selCnt > 1)
            {
                if (curCr != null)
                {
                    CellRange cr = new CellRange(firRow, firCol, rowCnt, selCnt);
                    curCr = cr;
                }
            }
            gSpr.ClipboardPasting += new EventHandler<ClipboardPastingEventArgs>(spread_ClipboardPasting);
            gSpr.ClipboardPasted += new EventHandler(spread_ClipboardPasted);
        }

        /// <summary>
        /// スプレッドグリッド貼り付け後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spread_ClipboardPasted(object sender, EventArgs e)
        {
            // Reselects the range recorded during pasting, if any.
            KSpreadGrid gSpr = (KSpreadGrid)sender;

            if (curCr != null)
            {
                gSpr.Select(curCr);
            }
        }

        /// <summary>
        /// クローズ時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void G060_010_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Defaults to No so that an unedited window closes without a prompt.
            MessageBoxResult ans = MessageBoxResult.No;

            if (isEdited == true)
            {
                ans = MessageBox.Show(this, MstMessage.QK000_001
                                    , Resource.Display.DLG_CLOSE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);

                // Cancel keeps the window open.
                if (ans == MessageBoxResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                else if (ans == MessageBoxResult.Yes)
                {
                    // Closing is held back while the save runs. The window is closed again only
                    // when the save has cleared isEdited, after this Closing event has ended.
                    e.Cancel = true;

                    // With fcloseflg true the save does not reload the grids. If it stops at a
                    // check or a service error, isEdited stays set and the window stays open.
                    await saveShori(true);
                    if (this.isEdited == false)
                    {
                        // When Close runs again, Closing finds isEdited false and takes the last
                        // branch.
                        this.Dispatcher.BeginInvoke(new Action(this.Close));
                    }
                }
                else if (ans == MessageBoxResult.No)
                {
                    // Discards the edits and lets the window close.
                    this.isEdited = false;
                    this.DialogResult = true;
                }
            }
            else
            {
                // Setting DialogResult tells the caller of ShowDialog that the window closed
                // normally.
                this.isEdited = false;
                this.DialogResult = true;
            }
        }

        /// <summary>
        /// ボタンロック
        /// </summary>
        /// <param name="mode"></param>
        private void lockButtons(bool mode)
        {
            // Disables (false) or enables (true) every ribbon button; only KWindow_Loaded calls
            // it, around the first load.
            this.appClose.IsEnabled = mode;
            this.escSave.IsEnabled = mode;            // 保存ボタン
            this.escClear.IsEnabled = mode;            // クリアボタン
            this.escExcelOutput.IsEnabled = mode;      // Excel出力ボタン
            this.escBunsekiCmp.IsEnabled = mode;       // 分析表比較ボタン
            this.escBukkenSelect.IsEnabled = mode;     // 物件選択ボタン
            this.escGassan.IsEnabled = mode;           // 合算ボタン
        }
        #endregion
    }
}
