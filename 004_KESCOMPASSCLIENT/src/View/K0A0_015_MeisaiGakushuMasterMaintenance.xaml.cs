/*
 * Maintains MeisaiGakushu records and their ordered tekiyo names for one registering company at a
 * time. They are shown in a spreadsheet grid and joined to the buzai master by MEISHO_CD and
 * TEKIYO_CD. GetMasterData loads hanyo names, companies, records, tekiyo rows and buzai rows
 * through web services, then setViewData picks a company and setSpreadData builds the grid rows
 * from those cached arrays. The same cached objects are shared by display, export, import and
 * saving, and records are marked for writing by setting UPDATE_CD on them: "D" for removal, "I"
 * for imported rows. Company changes and the add-company button first pass through
 * executeSaveProcess, which can save, discard or cancel pending edits.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Threading.Tasks;
using System.Net.Http;
using JalvoRia.ExcelCreator;

using GrapeCity.Windows.SpreadGrid;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;

using K_ESCOMPASS_COMMON_LIB.Constant;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0A0_015_MeisaiGakushuMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0A0_015_MeisaiGakushuMasterMaintenance : K000_BaseMasterMaintenance
    {

        #region constant
        /// <summary>
        /// 編集対象のシート数
        /// </summary>
        private const int SHEET_COUNT = 2;

        /// <summary>
        /// シートのインデックス
        /// </summary>
        private enum SHEET_INDEX { MEISAI_GAKUSHU, BUZAI_MST};

        /// <summary>
        /// 出力のカラムインデックス
        /// </summary>
        private const int COLUMN_INDEX_NO = 0;

        /// <summary>
        /// 明細学修の編集対象のセル位置
        /// </summary>
        private enum COLUMN_INDEX { TORIKOMI_MEISAI_NM = 1, TORIKOMI_TEKIYO_NM = 2, TORIKOMI_TANI_NM = 3, MEISHO_CD = 9, TEKIYO_CD = 10 };

        /// <summary>
        /// 部材マスタシートのカラム順
        /// </summary>
        private enum colMstBuzai
        {
            /// <summary>
            /// Member order 0 to 7 matches the header cells that exportBuzai writes by literal
            /// column index on the second sheet.
            /// </summary>
            名称コード, 摘要コード, 名称, 摘要, 単位, 提出掛率コード, 提出掛率名称, 上書き区分
        }

        /// <summary>
        /// Selects which field getBuzaiDetailProperty reads from a matched buzai row; the grid
        /// builder asks for each of these separately.
        /// </summary>
        private enum BUZAI_PROPERTY_KBN { TEI_KAKERITSU_CD, TEI_KAKERITSU_NM, UWAGAKI_KBN, MASTER_MEISHO, MASTER_TEKIYO, MASTER_TANI }

        #endregion

        #region property

        /// <summary>
        /// Buzai master rows used to fill the reference columns; a record matches a row when both
        /// MEISHO_CD and TEKIYO_CD are equal, and the first match wins. getBuzai leaves it null on
        /// failure, and GetMasterData then stops before anything reads it.
        /// </summary>
        private IEnumerable<UdtMstMojiNinshiki> mstMojiBuzaiList { get; set; }

        private K0A0_015_MeisaiGakushuPanel panel { get; set; }

        /// <summary>
        /// Not read or written by any code in this class.
        /// </summary>
        private ReadOnlyCollection<CellRange> range { get; set; }

        /// <summary>
        /// View model bound as the panel's DataContext; GakushuList is the grid's ItemsSource and
        /// is the snapshot that undo and redo swap in and out.
        /// </summary>
        private VmMstMeisaiGakushu vmMstMeisaiGakushu { get; set; }

        /// <summary>
        /// Records for every company, materialized with ToArray so the same instances are seen on
        /// every pass; the "D" marks set during import and save stay on these objects.
        /// </summary>
        private IEnumerable<UdtMstMeisaiGakushu> allMeisaiGakushuList { get; set; }

        /// <summary>
        /// Tekiyo rows for every company, linked to records by TOROKU_KAISHA_NO plus
        /// MEISAI_GAKUSHU_NO and ordered by DISP_NO.
        /// </summary>
        private IEnumerable<UdtMstMeisaiGakushuTekiyo> allMeisaiGakushuTekiyoList { get; set; }

        private IEnumerable<UdtMstMeisaiGakushuKaisha> allMeisaiGakushuKaishaList { get; set; }

        /// <summary>
        /// Company number that import, export and the deletion writes filter on; it is assigned in
        /// torokuSaki_SelectionChanged and clickExec rather than read back from the combo box.
        /// </summary>
        private int? torokuSaki { get; set; }

        /// <summary>
        /// 外部見出し対象名称配列
        /// </summary>
        public IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet> GaibuHanyoNm { get; set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public K0A0_015_MeisaiGakushuMasterMaintenance(WindowMode _mode)
            : base(_mode)
        {
            // Must run before the panel and footer controls used below are touched.
            InitializeComponent();

            Title = Resource.Display.WIN_K0A0_015;

            //修正用コントロールを作成
            panel = new K0A0_015_MeisaiGakushuPanel();
            // The panel carries the grid, the company selector and the context menu that setEvent
            // wires up.
            this.contentArea.Content = panel;

            vmMstMeisaiGakushu = new VmMstMeisaiGakushu();

            // Button states are set before the mode switch, so reference mode further hides
            // footers on top of these defaults.
            this.setButtonVisible();
            this.setEvent();

            // Only REFERENCE mode changes the layout here; other modes keep the footers and the
            // grid context menu.
            switch (_mode)
            {
                case WindowMode.REFERENCE:
                    this.exportFooter.Visibility = Visibility.Hidden;
                    this.importFooter.Visibility = Visibility.Hidden;
                    this.saveFooter.Visibility = Visibility.Hidden;

                    // Removing the context menu takes away the delete, export and import menu
                    // items that setEvent attaches.
                    panel.gakushuList.ContextMenu = null;
                    break;
            }

            // Loads hanyo names as soon as the window is shown; GetMasterData loads them again on
            // each refresh.
            this.Loaded += K0A0_015_MeisaiGakushuMasterMaintenance_Loaded;
        }

        /// <summary>
        /// 画面のロード後処理
        /// </summary>
        private async void K0A0_015_MeisaiGakushuMasterMaintenance_Loaded(object sender, RoutedEventArgs e)
        {
            await getHanyoNameListAsync();
        }

        /// <summary>
        /// 削除イベント
        /// </summary>
        public void gakushuList_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Delete key acts; other keys pass through to the grid.
            switch (e.Key)
            {
                case Key.Delete:
                    // The snapshot is pushed before rows are removed, so one undo restores the
                    // deleted rows.
                    this.MakingUndoList();
                    this.DeleteRowMasterSpread();
                    updateMasterFlg = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 画面を閉じる前処理
        /// </summary>
        protected override void K000_BaseMasterMaintenance_Closing(object sender, CancelEventArgs e)
        {
            // Pending cell and row edits are committed first so the base closing logic sees the
            // grid's final values.
            panel.gakushuList.CommitCellEdit(true);
            panel.gakushuList.CommitRowEdit(true);

            base.K000_BaseMasterMaintenance_Closing(sender, e);
        }

        /// <summary>
        /// 登録先会社が変更された際の処理
        /// </summary>
        private async void torokuSaki_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // If the user cancels or the save fails, the combo box is put back to the previously
            // selected item and torokuSaki is set from the view model, so the grid keeps showing
            // the old company.
            if (!(await this.executeSaveProcess()))
            {
                panel.torokuSaki.SelectedCancelItem(e.RemovedItems[0]);
                torokuSaki = vmMstMeisaiGakushu.SelectGakushuKaishaNo;
                return;
            }

            // On success the grid is rebuilt from the cached arrays for the new company and the
            // edit flags are reset.
            torokuSaki = vmMstMeisaiGakushu.SelectGakushuKaishaNo;
            setSpreadData();
            refreshMasterFlg();
        }

        /// <summary>
        /// R/O
        /// </summary>
        public override void PrivateReadOnly()
        {
            panel.gakushuList.Locked = true;
        }

        /// <summary>
        /// 参照
        /// </summary>
        public override void PrivateReference()
        {
            panel.gakushuList.Locked = true;
        }

        /// <summary>
        /// マスタデータ取得
        /// </summary>
        public async override void GetMasterData()
        {
            // Each loader shows its own error message and returns false, so the chain stops at the
            // first failure and setViewData only runs when companies, records, tekiyo rows and
            // buzai rows have all loaded.
            await getHanyoNameListAsync();

            if (!await getMeisaiGakushuKaishaList())
            {
                return;
            }

            if (!await getMeisaiGakushuList())
            {
                return;
            }

            if (!await getMeisaiGakushuTekiyoList())
            {
                return;
            }

            // Buzai rows are loaded last because setSpreadData needs them to fill the reference
            // columns.
            mstMojiBuzaiList = await getBuzai();
            if (mstMojiBuzaiList == null)
            {
                return;
            }

            setViewData();
        }

        /// <summary>
        /// ソート機能実装
        /// </summary>
        public override void SortMasterData()
        {
            // Only an explicit checked state turns sorting on; unchecked or indeterminate turns it
            // off and resets existing sort descriptions.
            if (sort.IsChecked == true && sort.IsChecked != null)
            {
                panel.gakushuList.CanUserSortColumns = true;
                sort.Caption = Resource.Display.BTN_SORT_ON;
            }
            else
            {
                panel.gakushuList.CanUserSortColumns = false;
                panel.gakushuList.SortDescriptions.Reset();
                sort.Caption = Resource.Display.BTN_SORT_OFF;
            }
        }

        /// <summary>
        /// フィルター機能実装
        /// </summary>
        public override void FilterMasterData()
        {
            // 編集中の行をCommitしておかないとデータがおかしくなる
            panel.gakushuList.CommitRowEdit(true);

            // Only an explicit checked state turns filtering on; any other state turns it off and
            // clears existing filters.
            if (filter.IsChecked == true && filter.IsChecked != null)
            {
                panel.gakushuList.CanUserFilterColumns = true;
                filter.Caption = Resource.Display.BTN_FILTER_ON;
            }
            else
            {
                panel.gakushuList.CanUserFilterColumns = false;
                panel.gakushuList.FilterDescriptions.Clear();
                filter.Caption = Resource.Display.BTN_FILTER_OFF;
            }
        }

        /// <summary>
        /// マスタスプレッドの行削除
        /// </summary>
        public override void DeleteRowMasterSpread()
        {
            // Row indexes are gathered from every selected range before anything is removed,
            // because removing rows while reading ranges would shift the positions.
            List<int> deleteRows = new List<int>();
            foreach (CellRange range in panel.gakushuList.SelectedRanges)
            {
                int rowIndex;
                int rowCount;

                // Whole-column and whole-sheet selections cover every row, starting at row 0.
                switch (range.RangeType)
                {
                    case CellRangeType.Columns:
                    case CellRangeType.All:
                        rowIndex = 0;
                        rowCount = panel.gakushuList.RowCount;
                        break;
                    default:
                        rowIndex = range.Row;
                        rowCount = range.RowCount;
                        break;
                }

                for (int i = 0; i < rowCount; i++)
                {
                    deleteRows.Add(rowIndex + i);
                }

            }

            // Duplicates from overlapping ranges are dropped and rows are removed from the bottom
            // up so earlier indexes stay valid; for selections of rows 2 to 4 and 3 to 5 the
            // removals are 5, 4, 3, 2.
            foreach (int row in deleteRows.Distinct().OrderByDescending(x => x))
            {
                //新規行の削除不可
                if (row != panel.gakushuList.NewRowIndex)
                {
                    panel.gakushuList.Rows.Remove(row, 1);
                }
            }

            updateMasterFlg = true;
        }

        /// <summary>
        /// スプレッドの情報を確定させます
        /// </summary>
        protected override void CommitMstData()
        {
            // Commits the active cell and then its row so the view model holds the latest values
            // before the caller reads it.
            panel.gakushuList.CommitCellEdit(true);
            panel.gakushuList.CommitRowEdit(true);

        }

        #region データのやり取りの呼び出し

        /// <summary>
        /// 明細学修データ更新
        /// </summary>
        /// <returns>true：成功 false：失敗</returns>
        public async override Task<bool> UpdateMasterData()
        {
            // Record deletions are written before tekiyo deletions; if the first write fails, the
            // second is not attempted.
            if (!await this.writeMeisaiGakushuList())
            {
                System.Windows.MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            if (!await this.writeMeisaiGakushuTekiyoList())
            {
                System.Windows.MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// マスタ用Undo押下
        /// </summary>
        public override void UndoMasterData()
        {
            // With an empty undo stack nothing happens.
            if (UndoList.Count > 0)
            {
                // 現状のセット
                MyRedoPush<ObservableCollection<VmMstMeisaiGakushuList>>(
                    vmMstMeisaiGakushu.GakushuList);

                vmMstMeisaiGakushu.GakushuList = (ObservableCollection<VmMstMeisaiGakushuList>)MyUndoPop();

                // The active cell is captured before ItemsSource is swapped so it can be restored
                // afterwards.
                CellPosition activeCell = panel.gakushuList.ActiveCellPosition;

                panel.gakushuList.ItemsSource = vmMstMeisaiGakushu.GakushuList;

                // The old position is kept only if that row still exists; for example, active row
                // 7 with a restored list of 5 rows moves to cell (0, 0).
                if (panel.gakushuList.RowCount > activeCell.Row)
                {
                    panel.gakushuList.ActiveCellPosition = activeCell;
                }
                else
                {
                    panel.gakushuList.ActiveCellPosition = new CellPosition(0, 0);
                }

                // UndoListが0ならUndoボタンを使用不可
                if (UndoList.Count == 0)
                {
                    this.quickUndo.IsEnabled = false;
                    this.undo.IsEnabled = false;

                    // When undoFlg is not set, undoing back to the first snapshot also clears the
                    // unsaved-changes flag.
                    if (!undoFlg)
                    {
                        updateMasterFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// マスタ用Redo押下
        /// </summary>
        public override void RedoMasterData()
        {
            if (RedoList.Count > 0)
            {

                // Pushing the current list onto the undo stack before popping redo lets undo
                // reverse this redo.
                MakingUndoList();
                vmMstMeisaiGakushu.GakushuList = (ObservableCollection<VmMstMeisaiGakushuList>)MyRedoPop();

                CellPosition activeCell = panel.gakushuList.ActiveCellPosition;

                panel.gakushuList.ItemsSource = vmMstMeisaiGakushu.GakushuList;

                // Same rule as undo: keep the active cell if its row still exists, otherwise go to
                // (0, 0).
                if (panel.gakushuList.RowCount > activeCell.Row)
                {
                    panel.gakushuList.ActiveCellPosition = activeCell;
                }
                else
                {
                    panel.gakushuList.ActiveCellPosition = new CellPosition(0, 0);
                }

                // RedoListが0ならRedoボタンを使用不可
                if (RedoList.Count == 0)
                {
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }

                // A redo always counts as an unsaved change.
                updateMasterFlg = true;

            }
        }

        /// <summary>
        /// マスタスプレッドをundoスタックに書き込む
        /// </summary>
        protected override void MakingUndoList()
        {
            // Push
            MyUndoPush<ObservableCollection<VmMstMeisaiGakushuList>>(vmMstMeisaiGakushu.GakushuList);
        }

        /// <summary>
        /// マスタデータ検索
        /// </summary>
        public override void SearchMasterData()
        {
            searchSpread(this.panel.gakushuList);
        }


        /// <summary>
        /// マスタ取込
        /// </summary>
        public async override Task<bool> ImportMasterDataMain()
        {
            // Called before the workbook is opened; the import is read from the file at
            // excelForPrint's path, not from the chosen file.
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_BUZAI);

            IEnumerable<UdtMstMeisaiGakushu> importMeisaiList = null;
            IEnumerable<UdtMstMeisaiGakushuTekiyo> importTekiyoList = null;
            Tuple<IEnumerable<UdtMstMeisaiGakushu>, IEnumerable<UdtMstMeisaiGakushuTekiyo>> importData = null;

            using (Stream stream = opendiag.OpenFile())
            {
                // The chosen file is copied to excelForPrint's path, and OpenBook then reads that
                // copy into memory.
                File.Copy(opendiag.FileName, excelForPrint.FullName);

                excelCreator.StreamMode = StreamMode.Memory;
                excelCreator.OpenBook(excelForPrint.FullName, string.Empty);

                // The workbook needs at least SHEET_COUNT sheets; the first holds the records to
                // import.
                if (excelCreator.SheetCount < SHEET_COUNT)
                {
                    System.Windows.MessageBox.Show(string.Format(Resource.MstMessage.EK0E0_001, SHEET_COUNT), Resource.Display.DLG_IMPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }

                // A null result means a row failed validation and a message has already been
                // shown, so nothing is written.
                importData = importMeisaiGakushuList();
                if (importData == null)
                {
                    return false;
                }

                importMeisaiList = importData.Item1;
                importTekiyoList = importData.Item2;
            }

            // 登録先の既存データを削除対象にする
            allMeisaiGakushuList.Where(x => x.TOROKU_KAISHA_NO == torokuSaki).Select(x => x.UPDATE_CD = "D").ToArray();
            allMeisaiGakushuTekiyoList.Where(x => x.TOROKU_KAISHA_NO == torokuSaki).Select(x => x.UPDATE_CD = "D").ToArray();

            // Rows without an update code are dropped, so the write holds this company's "D" rows
            // plus the imported "I" rows, along with any other cached rows that already carry a
            // code.
            importMeisaiList = allMeisaiGakushuList.Concat(importMeisaiList).Where(x => x.UPDATE_CD != null).ToArray();
            importTekiyoList = allMeisaiGakushuTekiyoList.Concat(importTekiyoList).Where(x => x.UPDATE_CD != null).ToArray();

            // Both lists go to the server in one request; a failure returns false without a
            // message here.
            if (!await this.writeMeisaiGakushu(importMeisaiList, importTekiyoList))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 取込ファイルから明細学修データを読み込む
        /// </summary>
        private Tuple<IEnumerable<UdtMstMeisaiGakushu>, IEnumerable<UdtMstMeisaiGakushuTekiyo>> importMeisaiGakushuList()
        {
            List<UdtMstMeisaiGakushu> meisaiList = new List<UdtMstMeisaiGakushu>();
            List<UdtMstMeisaiGakushuTekiyo> tekiyoList = new List<UdtMstMeisaiGakushuTekiyo>();

            // Reads the first sheet, which has the column layout that exportMeisaiGakushu writes.
            excelCreator.SheetNo = (int)SHEET_INDEX.MEISAI_GAKUSHU;

            // Row 0 is the header; reading stops at the first row whose number column (0) is
            // empty, so a blank row ends the import even if rows follow it.
            for (int rowIndex = 1; !string.IsNullOrEmpty(excelCreator.Pos(COLUMN_INDEX_NO, rowIndex).Str); rowIndex++)
            {
                UdtMstMeisaiGakushu meisai = new UdtMstMeisaiGakushu();
                // Template for this row's tekiyo entries; each tekiyo name gets a deep copy so the
                // entries don't share one object.
                UdtMstMeisaiGakushuTekiyo tekiyoBase = new UdtMstMeisaiGakushuTekiyo();

                tekiyoBase.UPDATE_CD = "I";
                meisai.TOROKU_KAISHA_NO = torokuSaki;
                tekiyoBase.TOROKU_KAISHA_NO = torokuSaki;
                // Record numbers come from the sheet row, not from the No column, so the first
                // data row becomes number 1 and later numbers follow in order.
                meisai.MEISAI_GAKUSHU_NO = rowIndex;
                tekiyoBase.MEISAI_GAKUSHU_NO = rowIndex;

                // Only columns 1, 2, 3, 9 and 10 are read; the gray columns 4 to 8 and column 11
                // come from the buzai master and are ignored on import.
                meisai.TORIKOMIJI_MEISAI_NM = excelCreator.Pos((int)COLUMN_INDEX.TORIKOMI_MEISAI_NM, rowIndex).Str;
                // An empty required cell stops the whole import with a message naming the row and
                // the field, and no partial data is returned.
                if (string.IsNullOrEmpty(meisai.TORIKOMIJI_MEISAI_NM))
                {
                    System.Windows.MessageBox.Show(string.Format(Resource.MstMessage.EK000_003, rowIndex, Resource.Display.TXT_TORIKOMIJI_MEISAI_NM));
                    return null;
                }

                // 摘要は改行区切りで複数登録する
                string tekiyoText = excelCreator.Pos((int)COLUMN_INDEX.TORIKOMI_TEKIYO_NM, rowIndex).Str;
                if (!string.IsNullOrWhiteSpace(tekiyoText))
                {
                    // A lone "\n" is first turned into "\r\n", then the text is split on both
                    // characters with empty pieces removed. "A\nB" gives A and B, and "A\r\nB"
                    // becomes "A\r\r\nB", which still gives only A and B.
                    string[] tekiyoNames = tekiyoText.Replace("\n", "\r\n").Split("\r\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    // DISP_NO starts at 1 for each record and follows line order; export joins
                    // them back in this order.
                    int dispNo = 1;
                    foreach (string tekiyoName in tekiyoNames)
                    {
                        UdtMstMeisaiGakushuTekiyo tekiyo = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy<UdtMstMeisaiGakushuTekiyo>(tekiyoBase);
                        tekiyo.TORIKOMIJI_TEKIYO_NM = tekiyoName;
                        tekiyo.DISP_NO = dispNo++;
                        // Tekiyo entries are added before the remaining checks, but a later
                        // failure returns null, so they are discarded with the rest.
                        tekiyoList.Add(tekiyo);
                    }
                }

                // Unit name is required even when the tekiyo cell is empty.
                meisai.TORIKOMIJI_TANI_NM = excelCreator.Pos((int)COLUMN_INDEX.TORIKOMI_TANI_NM, rowIndex).Str;
                if (string.IsNullOrEmpty(meisai.TORIKOMIJI_TANI_NM))
                {
                    System.Windows.MessageBox.Show(string.Format(Resource.MstMessage.EK000_003, rowIndex, Resource.Display.TXT_TORIKOMIJI_TANI_NM));
                    return null;
                }

                meisai.MEISHO_CD = excelCreator.Pos((int)COLUMN_INDEX.MEISHO_CD, rowIndex).Str;
                if (string.IsNullOrEmpty(meisai.MEISHO_CD))
                {
                    System.Windows.MessageBox.Show(string.Format(Resource.MstMessage.EK000_003, rowIndex, Resource.Display.TXT_MEISHO_CD));
                    return null;
                }

                meisai.TEKIYO_CD = excelCreator.Pos((int)COLUMN_INDEX.TEKIYO_CD, rowIndex).Str;
                if (string.IsNullOrEmpty(meisai.TEKIYO_CD))
                {
                    System.Windows.MessageBox.Show(string.Format(Resource.MstMessage.EK000_003, rowIndex, Resource.Display.CIN_1211_TEKIYO_CD));
                    return null;
                }

                // Every imported record is marked "I", like the tekiyo template above.
                meisai.UPDATE_CD = "I";
                meisaiList.Add(meisai);
            }

            return new Tuple<IEnumerable<UdtMstMeisaiGakushu>, IEnumerable<UdtMstMeisaiGakushuTekiyo>>(meisaiList, tekiyoList);
        }

        /// <summary>
        /// マスタ出力
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            // The workbook has SHEET_COUNT sheets: records go to sheet 0 and buzai reference rows
            // to sheet 1.
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_MEISAI_GAKUSHU);

            excelCreator.StreamMode = StreamMode.Memory;
            excelCreator.CreateBook(excelForPrint.FullName, SHEET_COUNT, xlsxVersion.Excel2007);

            exportMeisaiGakushu();

            exportBuzai();

            // Always reports success; the two writers show no errors of their own.
            return true;

        }

        /// <summary>
        /// Writes the second sheet as a reference list: a header row at 0, then one row per buzai
        /// master row in the order getBuzai returned them.
        /// </summary>
        private void exportBuzai()
        {
            int rowIndex = 0;

            excelCreator.SheetNo = 1;
            excelCreator.SheetName = Resource.MstFiles.SHEET_MST_BUZAI_REF;

            excelCreator.Pos(0, rowIndex).Str = Resource.MstDisplay.TXT_MEISHO_CD;
            excelCreator.Pos(1, rowIndex).Str = Resource.MstDisplay.TXT_TEKIYO_CODE;
            excelCreator.Pos(2, rowIndex).Str = Resource.MstDisplay.TXT_NM;
            excelCreator.Pos(3, rowIndex).Str = Resource.MstDisplay.TXT_KIKAKU;
            excelCreator.Pos(4, rowIndex).Str = Resource.MstDisplay.TXT_TANI;
            // Header captions for columns 5 and 6 are passed through CaptionChangeUtility with the
            // given arguments.
            excelCreator.Pos(5, rowIndex).Str = CaptionChangeUtility.CaptionChange(8650, 1, Resource.MstDisplay.TXT_TEI_KAKERITSU_CD);
            excelCreator.Pos(6, rowIndex).Str = CaptionChangeUtility.CaptionChange(8650, 2, Resource.MstDisplay.TXT_TEI_KAKERITSU_NM);
            excelCreator.Pos(7, rowIndex).Str = Resource.MstDisplay.TXT_UWAGAKI;
            rowIndex++;
            foreach (var row in mstMojiBuzaiList)
            {
                excelCreator.Pos(0, rowIndex).Str = row.MEISHO_CD;
                excelCreator.Pos(1, rowIndex).Str = row.TEKIYO_CD;
                excelCreator.Pos(2, rowIndex).Str = row.OK_1_MEISAI_NM;
                excelCreator.Pos(3, rowIndex).Str = row.OK_1_TEKIYO_NM;
                excelCreator.Pos(4, rowIndex).Str = row.OK_1_TANI_NM;
                excelCreator.Pos(5, rowIndex).Str = row.TEI_KAKERITSU_CD;
                excelCreator.Pos(6, rowIndex).Str = row.TEI_KAKERITSU_NM;
                // UWAGAKI_KBN goes through Value rather than Str, unlike the other cells.
                excelCreator.Pos(7, rowIndex).Value = row.UWAGAKI_KBN;
                rowIndex++;
            }
        }

        /// <summary>
        /// Writes sheet 0 with a header row and one row per record of the selected company, with
        /// the tekiyo names joined by line breaks so importMeisaiGakushuList can split them again.
        /// </summary>
        private void exportMeisaiGakushu()
        {
            excelCreator.SheetNo = 0;
            excelCreator.SheetName = Resource.MstFiles.SHEET_MST_MEISAI_GAKUSHU;

            UdtMstMeisaiGakushu[] meisaiArray = allMeisaiGakushuList.Where(x => x.TOROKU_KAISHA_NO == torokuSaki).ToArray();
            UdtMstMeisaiGakushuTekiyo[] tekiyoArray = allMeisaiGakushuTekiyoList.Where(x => x.TOROKU_KAISHA_NO == torokuSaki).ToArray();

            int rowIndex = 0;
            int colIndex = 0;
            excelCreator.Pos(colIndex++, rowIndex).Str = Resource.MstDisplay.TXT_NO;
            
            // 有りの場合、外部呼出名称を設定 
            string gaibuNm = string.Empty;
            // The header captions take the name of the first hanyo entry with HANYO_MEISHO_KBN 90;
            // without one, an empty string is put into the caption format.
            var gaibu = GaibuHanyoNm.FirstOrDefault(x => x.HANYO_MEISHO_KBN == 90);
            if (gaibu != null)
            {
                gaibuNm = gaibu.HANYO_NM;
            }
            excelCreator.Pos(colIndex++, rowIndex).Str = String.Format(Resource.Display.TXT_GAKUSHU_MEISHO_GAIBU, gaibuNm);
            excelCreator.Pos(colIndex++, rowIndex).Str = String.Format(Resource.Display.TXT_GAKUSHU_TEKIYO_GAIBU, gaibuNm);
            excelCreator.Pos(colIndex++, rowIndex).Str = String.Format(Resource.Display.TXT_GAKUSHU_TANI_GAIBU, gaibuNm);

            excelCreator.Pos(colIndex++, rowIndex).Str = CaptionChangeUtility.CaptionChange(8650, 1, Resource.Display.TXT_SUBMIT_RATIO_CODE);
            excelCreator.Pos(colIndex++, rowIndex).Str = CaptionChangeUtility.CaptionChange(8650, 2, Resource.MstDisplay.TXT_TEI_KAKERITSU_NM);
            excelCreator.Pos(colIndex++, rowIndex).Str = Resource.Display.TXT_GAKUSHU_MEISHO_BUZAI;
            excelCreator.Pos(colIndex++, rowIndex).Str = Resource.Display.TXT_GAKUSHU_TEKIYO_BUZAI;
            excelCreator.Pos(colIndex++, rowIndex).Str = Resource.Display.TXT_GAKUSHU_TANI_BUZAI;
            excelCreator.Pos(colIndex++, rowIndex).Str = Resource.Display.TXT_MEISHO_CD;
            excelCreator.Pos(colIndex++, rowIndex).Str = Resource.Display.CIN_1211_TEKIYO_CD;

            // Column 11 shows the buzai master's UWAGAKI_KBN, and setColumnBackColor shades it
            // with columns 4 to 8.
            excelCreator.Pos(colIndex++, rowIndex).Str = Resource.MstDisplay.TXT_UWAGAKI_KBN + "（部材マスタ）";
            setColumnBackColor(rowIndex);

            rowIndex++;

            foreach (var item in meisaiArray)
            {
                // Tekiyo names for this record, in DISP_NO order and joined by
                // Environment.NewLine; a record with no tekiyo rows gets an empty string.
                string tekiyo = string.Join(Environment.NewLine, tekiyoArray.Where(x => x.TOROKU_KAISHA_NO == item.TOROKU_KAISHA_NO
                                                                                    && x.MEISAI_GAKUSHU_NO == item.MEISAI_GAKUSHU_NO)
                                                                            .OrderBy(x => x.DISP_NO)
                                                                            .Select(x => x.TORIKOMIJI_TEKIYO_NM));
                outputRow(rowIndex, item, tekiyo);
                setColumnBackColor(rowIndex);

                rowIndex++;

            }
        }

        /// <summary>
        /// Writes columns 0 to 11 in the header's order: the No cell holds the sheet row index (1
        /// for the first record), columns 4 to 8 and 11 come from the matched buzai row, and the
        /// rest from the record.
        /// </summary>
        private void outputRow(int rowIndex, UdtMstMeisaiGakushu meisai, string tekiyo)
        {
            int colIndex = 0;
            // With no matching buzai row, every buzai column is written as null.
            var buzai = meisai == null ? null : mstMojiBuzaiList.FirstOrDefault(x => x.MEISHO_CD == meisai.MEISHO_CD && x.TEKIYO_CD == meisai.TEKIYO_CD);

            outPutCell(colIndex++, rowIndex, rowIndex);

            outPutCell(colIndex++, rowIndex, meisai?.TORIKOMIJI_MEISAI_NM);
            outPutCell(colIndex++, rowIndex, tekiyo);
            outPutCell(colIndex++, rowIndex, meisai?.TORIKOMIJI_TANI_NM);

            outPutCell(colIndex++, rowIndex, buzai?.TEI_KAKERITSU_CD);
            outPutCell(colIndex++, rowIndex, buzai?.TEI_KAKERITSU_NM);
            outPutCell(colIndex++, rowIndex, buzai?.OK_1_MEISAI_NM);
            outPutCell(colIndex++, rowIndex, buzai?.OK_1_TEKIYO_NM);
            outPutCell(colIndex++, rowIndex, buzai?.OK_1_TANI_NM);
            outPutCell(colIndex++, rowIndex, meisai?.MEISHO_CD);
            outPutCell(colIndex++, rowIndex, meisai?.TEKIYO_CD);
            outPutCell(colIndex++, rowIndex, buzai?.UWAGAKI_KBN);
        }

        private void outPutCell(int colIndex, int rowIndex, object val)
        {
            // Null values are written as a null string, not the text "null".
            excelCreator.Pos(colIndex, rowIndex).Str = val?.ToString();
        }

        #region マスター読込

        /// <summary>
        /// マスター情報を取得する
        /// </summary>
        private async Task<bool> getMeisaiGakushuList()
        {
            var esHttpClient = EsHttpClient.Instance;
            // Every loader follows the same pattern: send the request, read the status, and fail
            // if it is ABNORMAL_END or the payload is null.
            var response = await esHttpClient.SendRequestAsync(this, "K0A0_MstMeisaiGakushu.svc/GetMeisaiGakushuList");
            var status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.K0A0_GET_MEISAI_GAKUSHU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0A0_GET_MEISAI_GAKUSHU_LIST), status)
                    == ServiceStatusConstant.K0A0_GET_MEISAI_GAKUSHU_LIST.ABNORMAL_END
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstMeisaiGakushu>>(response) == null)
            {
                System.Windows.MessageBox.Show(Resource.MstMessage.EK0A0_003,
                    Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // ToArray keeps one set of instances, so marks set later on these objects are what
            // later reads and writes see.
            this.allMeisaiGakushuList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstMeisaiGakushu>>(response).ToArray();
            return true;
        }

        /// <summary>
        /// マスター情報を取得する
        /// </summary>
        private async Task<bool> getMeisaiGakushuTekiyoList()
        {
            var esHttpClient = EsHttpClient.Instance;
            var response = await esHttpClient.SendRequestAsync(this, "K0A0_MstMeisaiGakushu.svc/GetMeisaiGakushuTekiyoList");
            var status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.K0A0_GET_MEISAI_GAKUSHU_TEKIYO_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0A0_GET_MEISAI_GAKUSHU_TEKIYO_LIST), status)
                    == ServiceStatusConstant.K0A0_GET_MEISAI_GAKUSHU_TEKIYO_LIST.ABNORMAL_END
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstMeisaiGakushuTekiyo>>(response) == null)
            {
                System.Windows.MessageBox.Show(Resource.MstMessage.EK0A0_004,
                    Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            this.allMeisaiGakushuTekiyoList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstMeisaiGakushuTekiyo>>(response).ToArray();
            return true;
        }

        /// <summary>
        /// マスター情報を取得する
        /// </summary>
        private async Task<bool> getMeisaiGakushuKaishaList()
        {
            var esHttpClient = EsHttpClient.Instance;
            var response = await esHttpClient.SendRequestAsync(this, "K0A0_MstMeisaiGakushu.svc/GetMeisaiGakushuKaishaList");
            var status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.K0A0_GET_MEISAI_GAKUSHU_KAISHA_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0A0_GET_MEISAI_GAKUSHU_KAISHA_LIST), status)
                    == ServiceStatusConstant.K0A0_GET_MEISAI_GAKUSHU_KAISHA_LIST.ABNORMAL_END
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstMeisaiGakushuKaisha>>(response) == null)
            {
                System.Windows.MessageBox.Show(Resource.MstMessage.EK0A0_005,
                    Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // Companies for the selector; setViewData uses the first one when the previous
            // selection has gone.
            this.allMeisaiGakushuKaishaList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstMeisaiGakushuKaisha>>(response).ToArray();
            return true;
        }

        /// <summary>
        /// 明細学修と摘要を書き込む
        /// </summary>
        private async Task<bool> writeMeisaiGakushu(
            IEnumerable<UdtMstMeisaiGakushu> writeMeisaiList
            , IEnumerable<UdtMstMeisaiGakushuTekiyo> writeTekiyoList)
        {
            var esHttpClient = EsHttpClient.Instance;

            // One request carries both lists; UpdateMasterData passes null for the tekiyo list,
            // and import passes both.
            var writeData = new WsMeisaiGakushu();
            writeData.MeisaiGakushuList = writeMeisaiList;
            writeData.MeisaiGakushuTekiyoList = writeTekiyoList;

            var response = await esHttpClient.SendRequestAsync(this, "K0A0_MstMeisaiGakushu.svc/WriteMeisaiGakushuList", writeData);
            var status = ServiceUtility.GetStatus(response);

            // The write counts as failed on ABNORMAL_END or an empty status; neither case shows a
            // message here.
            if ((ServiceStatusConstant.K0A0_WRITE_MEISAI_GAKUSHU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0A0_WRITE_MEISAI_GAKUSHU_LIST), status)
                    == ServiceStatusConstant.K0A0_WRITE_MEISAI_GAKUSHU_LIST.ABNORMAL_END)
            {
                return false;
            }
            if (string.IsNullOrEmpty(status))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 明細学修の摘要を書き込む
        /// </summary>
        private async Task<bool> writeMeisaiGakushuTekiyo(
            IEnumerable<UdtMstMeisaiGakushuTekiyo> writeList)
        {
            var esHttpClient = EsHttpClient.Instance;
            // Sends the tekiyo list alone, without the wrapper used by writeMeisaiGakushu.
            var response = await esHttpClient.SendRequestAsync(this, "K0A0_MstMeisaiGakushu.svc/WriteMeisaiGakushuTekiyoList", writeList);
            var status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.K0A0_WRITE_MEISAI_GAKUSHU_TEKIYO_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0A0_WRITE_MEISAI_GAKUSHU_TEKIYO_LIST), status)
                    == ServiceStatusConstant.K0A0_WRITE_MEISAI_GAKUSHU_TEKIYO_LIST.ABNORMAL_END)
            {
                return false;
            }
            if (string.IsNullOrEmpty(status))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 部材情報を取得する
        /// </summary>
        private async Task<IEnumerable<UdtMstMojiNinshiki>> getBuzai()
        {
            var esHttpClient = EsHttpClient.Instance;
            var response = await esHttpClient.SendRequestAsync(this, "K0A0_MstMojiNinshiki.svc/GetMstMainteMojiBuzaiList");
            var status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.K0A0_MST_MOJININSHIKI)Enum.Parse(typeof(ServiceStatusConstant.K0A0_MST_MOJININSHIKI), status)
                    == ServiceStatusConstant.K0A0_MST_MOJININSHIKI.ABNORMAL_END
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstMojiNinshiki>>(response) == null)
            {
                System.Windows.MessageBox.Show(Resource.MstMessage.EK0E0_002,
                    Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // On failure this returns null, and GetMasterData then stops before setViewData.
                return null;
            }

            // Materialized so exports and grid builds see the same rows.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstMojiNinshiki>>(response).ToArray();
        }

        #endregion

        /// <summary>
        /// ボタンの表示制御
        /// </summary>
        private void setButtonVisible()
        {
            // These commands have empty handlers at the end of this class, so they are disabled
            // and the insert footer is hidden.
            this.sedaiArea.Visibility = Visibility.Collapsed;
            pasteInsert.IsEnabled = false;
            pasteUpdate.IsEnabled = false;
            copy.IsEnabled = false;
            cut.IsEnabled = false;
            insert.IsEnabled = false;
            insertFooter.IsEnabled = false;
            insertFooter.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// イベント処理
        /// </summary>
        private void setEvent()
        {
            // PreviewKeyDown lets the Delete key be handled before the grid processes it.
            panel.gakushuList.PreviewKeyDown += gakushuList_KeyDown;
            panel.torokuSaki.SelectionChanged += torokuSaki_SelectionChanged;
            // The context menu items reuse the base window's delete, export and import handlers.
            panel.menuDelete.Click += this.delete_Click;
            panel.menuExport.Click += this.export_Click;
            panel.menuImport.Click += this.import_Click;
            panel.registCompany.Click += KButton_Click;
        }

        /// <summary>
        /// 登録先会社追加ボタン押下時の処理
        /// </summary>
        private async void KButton_Click(object sender, RoutedEventArgs e)
        {
            await clickExec();
        }

        private async Task<bool> clickExec()
        {
            // Pending edits are settled first; if the user cancels or the save fails, the company
            // dialog is not opened.
            if (!(await this.executeSaveProcess()))
            {
                return false;
            }

            refreshMasterFlg();

            // Modal dialog; NewKaishaNo is read after it closes.
            var selectKaisha = new E120_010_GakushuMasterTorokuSelectKaisha(null,
                E120_010_GakushuMasterTorokuSelectKaisha.DISPLAY_MODE.MASTER_MAINTENANCE);
            selectKaisha.ShowDialog();

            torokuSaki = selectKaisha.NewKaishaNo;
            // GetMasterData returns at its first await, so the selection on the next line is set
            // while the reload runs; setViewData later keeps that company if it appears in the
            // refreshed list.
            this.GetMasterData();
            vmMstMeisaiGakushu.SelectGakushuKaishaNo = selectKaisha.NewKaishaNo;
            return true;
        }

        /// <summary>
        /// 取得したマスター情報を表示する
        /// </summary>
        private void setViewData()
        {
            // With companies present, the previous selection is kept if it still exists, otherwise
            // the first company is selected; with none, the list is emptied and the selection left
            // unchanged.
            if (allMeisaiGakushuKaishaList.Any())
            {
                var oldSelectKaishaNo = vmMstMeisaiGakushu.SelectGakushuKaishaNo;
                vmMstMeisaiGakushu.GakushuKaishaList = new ObservableCollection<UdtMstMeisaiGakushuKaisha>(allMeisaiGakushuKaishaList);

                if (oldSelectKaishaNo != null
                    && allMeisaiGakushuKaishaList.Any(x => x.TOROKU_KAISHA_NO == oldSelectKaishaNo))
                {
                    vmMstMeisaiGakushu.SelectGakushuKaishaNo = oldSelectKaishaNo;
                    panel.torokuSaki.SelectedValue = oldSelectKaishaNo;
                }
                else
                {
                    vmMstMeisaiGakushu.SelectGakushuKaishaNo = vmMstMeisaiGakushu.GakushuKaishaList.First().TOROKU_KAISHA_NO;
                    panel.torokuSaki.SelectedValue = vmMstMeisaiGakushu.SelectGakushuKaishaNo;
                }
            }
            else
            {
                vmMstMeisaiGakushu.GakushuKaishaList = new ObservableCollection<UdtMstMeisaiGakushuKaisha>();
            }

            // The grid is rebuilt even when no company exists, and then filters on whatever
            // SelectGakushuKaishaNo holds.
            setSpreadData();
        }

        /// <summary>
        /// Builds one grid row per record of the selected company, filling the reference columns
        /// from the first buzai row with the same MEISHO_CD and TEKIYO_CD.
        /// </summary>
        private void setSpreadData()
        {
            // 明細データ情報を作成
            vmMstMeisaiGakushu.GakushuList = new ObservableCollection<VmMstMeisaiGakushuList>(allMeisaiGakushuList
                .Where(x=> x.TOROKU_KAISHA_NO == vmMstMeisaiGakushu.SelectGakushuKaishaNo)
                .Select((item) => {
                    var targetBuzai = mstMojiBuzaiList.FirstOrDefault(x => x.MEISHO_CD == item.MEISHO_CD && x.TEKIYO_CD == item.TEKIYO_CD);
                    return new VmMstMeisaiGakushuList()
                    {
                        TOROKU_KAISHA_NO = item.TOROKU_KAISHA_NO,
                        MEISAI_GAKUSHU_NO = item.MEISAI_GAKUSHU_NO,
                        MEISAI_NM = item.TORIKOMIJI_MEISAI_NM,
                        TEKIYO_NM = string.Join(""
                                        , allMeisaiGakushuTekiyoList
                                            .Where(x=> x.TOROKU_KAISHA_NO == item.TOROKU_KAISHA_NO
                                                    && x.MEISAI_GAKUSHU_NO == item.MEISAI_GAKUSHU_NO)
                                            .OrderBy(x => x.DISP_NO)
                                            .Select(x => x.TORIKOMIJI_TEKIYO_NM)),
                        TANI_NM = item.TORIKOMIJI_TANI_NM,
                        TEI_KAKERITSU_CD = getBuzaiDetailProperty(targetBuzai, BUZAI_PROPERTY_KBN.TEI_KAKERITSU_CD) as string,
                        TEI_KAKERITSU_NAME = getBuzaiDetailProperty(targetBuzai, BUZAI_PROPERTY_KBN.TEI_KAKERITSU_NM) as string,
                        MASTER_NAME = getBuzaiDetailProperty(targetBuzai, BUZAI_PROPERTY_KBN.MASTER_MEISHO) as string,
                        MASTER_KIKAKU = getBuzaiDetailProperty(targetBuzai, BUZAI_PROPERTY_KBN.MASTER_TEKIYO) as string,
                        MASTER_TANI_NAME = getBuzaiDetailProperty(targetBuzai, BUZAI_PROPERTY_KBN.MASTER_TANI) as string,
                        MEISHO_CD = item.MEISHO_CD,
                        TEKIYO_CD = item.TEKIYO_CD,
                        UWAGAKI_KBN = getBuzaiDetailProperty(targetBuzai, BUZAI_PROPERTY_KBN.UWAGAKI_KBN) as int?
                    };
                }));

            // ItemsSource is set directly as well, so the grid follows the new collection even
            // where a binding might not.
            this.panel.DataContext = vmMstMeisaiGakushu;
            panel.gakushuList.ItemsSource = vmMstMeisaiGakushu.GakushuList;
        }

        /// <summary>
        /// Returns the field chosen by kbn, or null when no buzai row matched; callers cast the
        /// result to string or int?.
        /// </summary>
        private object getBuzaiDetailProperty(UdtMstMojiNinshiki obj, BUZAI_PROPERTY_KBN kbn)
        {
            if (obj == null)
            {
                return null;
            }

            if (obj != null)
            {
                switch (kbn)
                {
                    case BUZAI_PROPERTY_KBN.TEI_KAKERITSU_CD:
                        return obj.TEI_KAKERITSU_CD;
                    case BUZAI_PROPERTY_KBN.TEI_KAKERITSU_NM:
                        return obj.TEI_KAKERITSU_NM;
                    case BUZAI_PROPERTY_KBN.UWAGAKI_KBN:
                        return obj.UWAGAKI_KBN;
                    case BUZAI_PROPERTY_KBN.MASTER_MEISHO:
                        return obj.OK_1_MEISAI_NM;
                    case BUZAI_PROPERTY_KBN.MASTER_TEKIYO:
                        return obj.OK_1_TEKIYO_NM;
                    case BUZAI_PROPERTY_KBN.MASTER_TANI:
                        return obj.OK_1_TANI_NM;
                }

            }
            return null;
        }

        /// <summary>
        /// Returns true when there were no unsaved edits, the user chose No (edits discarded), or
        /// the save succeeded; returns false on Cancel or a failed save, and callers then stop.
        /// </summary>
        private async Task<bool> executeSaveProcess()
        {
            if (updateMasterFlg)
            {
                System.Windows.MessageBoxResult result = System.Windows.MessageBox.Show(Resource.MstMessage.QK000_001, Resource.Display.DLG_SAVE_CHECK, MessageBoxButton.YesNoCancel,
                    MessageBoxImage.Question);

                // キャンセルの場合
                if (result == MessageBoxResult.Cancel)
                {
                    // nop.
                    return false;
                }
                // いいえの場合
                else if (result == MessageBoxResult.No)
                {
                    // 編集フラグを戻して先に進める
                    refreshMasterFlg();
                }
                else
                {
                    // はいの場合は更新処理
                    bool updateResult = await UpdateMasterData();
                    if (!updateResult)
                    {
                        // 更新エラー時
                        System.Windows.MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    else
                    {
                        // 更新成功メッセージ
                        System.Windows.MessageBox.Show(Resource.MstMessage.IK000_005, Resource.Display.DLG_UPDATE_RESULT, MessageBoxButton.OK, MessageBoxImage.Information);
                        //更新完了のためデータの再取得を行う
                        this.GetMasterData();
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 画面上で削除された明細学修を削除する
        /// </summary>
        private async Task<bool> writeMeisaiGakushuList()
        {
            // Deferred query over this company's cached records; nothing runs until the write
            // enumerates it.
            IEnumerable<UdtMstMeisaiGakushu> writeList
                = allMeisaiGakushuList
                    .Where(x => x.TOROKU_KAISHA_NO == torokuSaki);

            // Records whose MEISAI_GAKUSHU_NO still appears in the grid are removed from the list,
            // so only records deleted on screen are sent. The Select sets "D" on the cached
            // objects themselves as the list is enumerated.
            var deleteList = writeList.Except(writeList.Where(x => vmMstMeisaiGakushu.GakushuList.FirstOrDefault(y => x.MEISAI_GAKUSHU_NO == y.MEISAI_GAKUSHU_NO) != null))
                                .Select(x => { x.UPDATE_CD = "D"; return x; });

            return await this.writeMeisaiGakushu(deleteList, null);
        }

        /// <summary>
        /// 画面上で削除された明細学修の摘要を削除する
        /// </summary>
        private async Task<bool> writeMeisaiGakushuTekiyoList()
        {
            // Same rule for tekiyo rows: those whose parent number no longer appears in the grid
            // are sent with "D".
            IEnumerable<UdtMstMeisaiGakushuTekiyo> writeList
                = allMeisaiGakushuTekiyoList
                    .Where(x => x.TOROKU_KAISHA_NO == torokuSaki);

            var deleteList = writeList.Except(writeList.Where(x => vmMstMeisaiGakushu.GakushuList.FirstOrDefault(y => x.MEISAI_GAKUSHU_NO == y.MEISAI_GAKUSHU_NO) != null))
                                .Select(x => { x.UPDATE_CD = "D"; return x; });

            return await this.writeMeisaiGakushuTekiyo(deleteList);
        }

        private string convertToString(int? intNum)
        {
            if (intNum != null)
            {
                return intNum.ToString();
            }
            else
            {
                // メソッドの呼び出し側で"null"を返すと"null"として出力されるので明示的にnullを返す
                return null;
            }
        }

        private string convertToString(long? longNum)
        {
            if (longNum != null)
            {
                return longNum.ToString();
            }
            else
            {
                // メソッドの呼び出し側で"null"を返すと"null"として出力されるので明示的にnullを返す
                return null;
            }
        }
        
        /// <summary>
        /// 外部見出し対象名称取得
        /// </summary>
        /// <returns>Task</returns>
        private async Task getHanyoNameListAsync()
        {
            // 汎用名称取得用パラメータの作成
            var hanyoPrmList = new List<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm>();
            // A single request parameter built with the argument 2.
            hanyoPrmList.Add(new SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm(2));

            var wsParam = new WsHanyoMeisho();
            wsParam.HanyoMeishoList = hanyoPrmList;
            wsParam.OptionCd = KengenUtility.GetOptionCode();

            var esHttpClient = EsHttpClient.Instance;
            var response = await esHttpClient.SendRequestAsync(this,
                                                "Z010_HanyoName.svc/GetHanyoNameList", wsParam);
            // On ABNORMAL_END, GaibuHanyoNm keeps its previous value, which may still be null.
            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

            // サービス呼出し成功の場合、取得結果を設定する
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(
                typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status)
                != ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ABNORMAL_END)
            {
                GaibuHanyoNm = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet>>(response);
            }

            // The panel receives the names even after a failed call.
            panel.SetGaibuHeaderNm(GaibuHanyoNm);
        }

        /// <summary>
        /// 背景色設定
        /// </summary>
        /// <param name="rowIndex">行位置</param>
        private void setColumnBackColor(int rowIndex)
        {
            // Shades columns 4 to 8 (the buzai reference columns from outputRow) and column 11,
            // for both the header and data rows, telling apart the cells that import ignores.
            for (int colIndex = 4; colIndex <= 8; colIndex++)
            {
                // The WPF color's ARGB parts are copied into a System.Drawing color for the Excel
                // attribute.
                excelCreator.Pos(colIndex, rowIndex).Attr.BackColor = System.Drawing.Color.FromArgb(
                    System.Windows.Media.Colors.DarkGray.A,
                    System.Windows.Media.Colors.DarkGray.R,
                    System.Windows.Media.Colors.DarkGray.G,
                    System.Windows.Media.Colors.DarkGray.B);
            }
            // 上書き区分（部材マスタ）
            excelCreator.Pos(11, rowIndex).Attr.BackColor = System.Drawing.Color.FromArgb(
                    System.Windows.Media.Colors.DarkGray.A,
                    System.Windows.Media.Colors.DarkGray.R,
                    System.Windows.Media.Colors.DarkGray.G,
                    System.Windows.Media.Colors.DarkGray.B);
        }

        #region 編集ボタン押下

        /// <summary>
        /// コピーボタン押下時の処理
        /// </summary>
        protected override void copy_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 切り取りボタン押下時の処理
        /// </summary>
        protected override void cut_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 貼付（更新）ボタン押下時の処理
        /// </summary>
        protected override void pasteUpdate_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 貼付（追加）ボタン押下時の処理
        /// </summary>
        protected override void pasteInsert_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 貼付（追加）
        /// </summary>
        public override void PasteInsertMasterData()
        {
        }

        /// <summary>
        /// 行挿入
        /// </summary>
        public override void AddRowMasterSpread()
        {
        }

        #endregion
    }
}
