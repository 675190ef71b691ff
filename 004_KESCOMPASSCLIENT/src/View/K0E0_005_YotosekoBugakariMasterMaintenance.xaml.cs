/*
 * Edits one generation's rows of a master keyed by MEISHO_CD, TEKIYO_CD, YOTO_CD and SEKO_CD, with
 * the grid showing only the rows of the TEKIYO node picked in the tree. GetMasterData fetches
 * every row into mstList, which stays as the fetched baseline, and shiborikomiMstData deep-copies
 * the node's rows into mstListEdit for editing. Saving compares mstListEdit with the node's
 * baseline rows and sends only inserted, changed and removed rows, marked I, U or D in UPDATE_CD.
 * Undo and redo swap whole mstListEdit snapshots. Excel import replaces every fetched row in one
 * write, and export writes the baseline.
 */
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using GrapeCity.Windows.SpreadGrid;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 用途施工別歩掛マスタメンテナンス画面（左の名称・摘要ツリーで選んだ摘要の行を編集する）
    /// </summary>
    public partial class K0E0_005_YotosekoBugakariMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// 用途施工別歩掛マスタリスト（取得時の値、全件）
        /// </summary>
        private List<UdtMstYotosekoBugakari> mstList = new List<UdtMstYotosekoBugakari>();

        /// <summary>
        /// 画面表示用用途施工別歩掛マスタリスト（選択中の摘要の行）
        /// </summary>
        private ObservableCollection<UdtMstYotosekoBugakari> mstListEdit = new ObservableCollection<UdtMstYotosekoBugakari>();

        /// <summary>
        /// 名称・摘要ツリーのデータ
        /// </summary>
        private IEnumerable<UdtMeishoTekiyoTree> meishoTekiyoTreeData = Enumerable.Empty<UdtMeishoTekiyoTree>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode">ウィンドウモード</param>
        public K0E0_005_YotosekoBugakariMasterMaintenance(WindowMode _mode) : base(2, _mode, false)
        {
            this.Title = Resource.MstDisplay.WIN_K0E0_005;
            // The default file name offered by the save dialog.
            savediag.FileName = Resource.MstFiles.FILE_MST_YOTOSEKO_BUGAKARI;
            //-- セルの値が変わったら（編集・貼付け・切取り・削除）マスタ更新フラグを立てる（保存の対象にする）
            this.masterSpread.CellValueChanged += (sender, e) => this.updateMasterFlg = true;
        }

        /// <summary>
        /// ツリーで選択中の摘要（ノード変更時の保存では変更前のノード、摘要以外は null）
        /// </summary>
        private UdtMeishoTekiyoTree selectedTekiyo
        {
            get
            {
                // While the save prompt is open OldValue wins, so a save triggered by leaving a
                // node works on that node's rows, not on the one just clicked.
                UdtMeishoTekiyoTree tree = ((this.SelectedTreeObj?.OldValue ?? this.masterTree.SelectedItem) as VmTree<UdtMeishoTekiyoTree>)?.Tree;
                // Any node whose TEKIYO_CD is null, such as the root built in maikingTree, counts
                // as no selection.
                return tree?.TEKIYO_CD == null ? null : tree;
            }
        }

        /// <summary>
        /// 用途施工別歩掛マスタ取得（初回はツリーも作る）
        /// </summary>
        public override async void GetMasterData()
        {
            masterSpread.Focus();
            // Snapshots taken before a re-fetch would restore rows from the old data, so both
            // histories are emptied.
            this.UndoList.Clear();
            this.RedoList.Clear();
            //-- 世代一覧を先に設定する（取得は選択中の世代で行う）
            if (this.sedaiList.ItemsSource == null)
            {
                await this.settingSedaiCombo();
            }
            // getMstData reads the generation selected in sedaiList, which is why the combo is
            // filled first.
            IEnumerable<UdtMstYotosekoBugakari> list = await this.getMstData();
            // The tree is fetched only on the first load. A failed row fetch skips the tree fetch,
            // and a failed tree fetch after good rows also closes the window.
            if (list == null || (this.masterTree.ItemsSource == null && !await this.getMasterMainteTree()))
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return;
            }
            // mstList is replaced before filtering so the deep copy and the later diff use the new
            // baseline.
            this.mstList = list.ToList();
            this.shiborikomiMstData();
        }

        /// <summary>
        /// 用途施工別歩掛マスタ取得サービスの呼び出し（異常時は null）
        /// </summary>
        private async Task<IEnumerable<UdtMstYotosekoBugakari>> getMstData()
        {
            // SelectedValue must hold a boxed int; the double cast fails on anything else.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0E0_MST_YOTOSEKO_BUGAKARI_GET_MST_YOTOSEKO_BUGAKARI_LIST, (int?)(int)this.sedaiList.SelectedValue);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            if (string.IsNullOrEmpty(status) || (K0E0_MST_YOTOSEKO_BUGAKARI)Enum.Parse(typeof(K0E0_MST_YOTOSEKO_BUGAKARI), status) != K0E0_MST_YOTOSEKO_BUGAKARI.SUCCESS)
            {
                return null;
            }
            // A missing body gives null here, which GetMasterData treats as a failed fetch.
            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtMstYotosekoBugakari>>(response);
        }

        /// <summary>
        /// 名称・摘要ツリーのデータ取得
        /// </summary>
        public override async Task<bool> getTreeData()
        {
            // A single default-constructed parameter entry is sent as the key.
            WsMstMeishoTekiyoKey key = new WsMstMeishoTekiyoKey() { MeishoTekiyoPrm = new List<UdtMeishoTekiyoPrm>() { new UdtMeishoTekiyoPrm() } };
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0E0_MST_YOTOSEKO_BUGAKARI_GET_MEISHO_TEKIYO_TREE, key);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // The body is read before the status check, so a SUCCESS status with a null tree still
            // answers false.
            IEnumerable<UdtMeishoTekiyoTree> tree = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtMeishoTekiyoTree>>(response);
            if (string.IsNullOrEmpty(status) || (K0E0_GET_MEISHO_TEKIYO_TREE)Enum.Parse(typeof(K0E0_GET_MEISHO_TEKIYO_TREE), status) != K0E0_GET_MEISHO_TEKIYO_TREE.SUCCESS || tree == null)
            {
                return false;
            }
            this.meishoTekiyoTreeData = tree;
            return true;
        }

        /// <summary>
        /// ツリー作成（全て ＞ 名称（階層1） ＞ 摘要（階層2））
        /// </summary>
        public override void maikingTree()
        {
            // The root exists only as a label. It has no codes, so selecting it leaves the grid
            // empty and locked.
            VmTree<UdtMeishoTekiyoTree> root = new VmTree<UdtMeishoTekiyoTree>(new UdtMeishoTekiyoTree() { KOMOKU_NM = Resource.Display.TXT_ALL });
            // Example: a level-1 row with MEISHO_CD A and level-2 rows A/02 and A/01 give root > A
            // > 01, 02. A level-2 row whose MEISHO_CD has no level-1 row never appears.
            root.Children = new ObservableCollection<VmTree<UdtMeishoTekiyoTree>>(
                this.meishoTekiyoTreeData.Where(m => m.KAISO_NO == 1).OrderBy(m => m.MEISHO_CD).Select(meisho => new VmTree<UdtMeishoTekiyoTree>(meisho)
                {
                    Children = new ObservableCollection<VmTree<UdtMeishoTekiyoTree>>(
                        this.meishoTekiyoTreeData.Where(t => t.KAISO_NO == 2 && t.MEISHO_CD == meisho.MEISHO_CD).OrderBy(t => t.TEKIYO_CD).Select(t => new VmTree<UdtMeishoTekiyoTree>(t)))
                }));
            // Selecting the root through the bound IsSelected makes it the first selection;
            // getMasterMainteTree ignores the event this raises.
            root.IsSelected = true;
            // A non-null ItemsSource is what GetMasterData checks to skip later tree fetches.
            this.masterTree.ItemsSource = new ObservableCollection<VmTree<UdtMeishoTekiyoTree>>() { root };
        }

        /// <summary>
        /// 選択中の摘要の行を表示する（摘要以外を選択中は空でロック）
        /// </summary>
        public override void shiborikomiMstData()
        {
            UdtMeishoTekiyoTree tekiyo = this.selectedTekiyo;
            // The deep copy keeps grid edits out of mstList, which updateMstDataShiborikomi needs
            // untouched as the baseline.
            this.setEditList(tekiyo == null ? new ObservableCollection<UdtMstYotosekoBugakari>()
                : CommonUtility.DeepCopy<ObservableCollection<UdtMstYotosekoBugakari>>(new ObservableCollection<UdtMstYotosekoBugakari>(this.mstList.Where(m => inTekiyo(m, tekiyo)))));
            // Rows are editable only while a TEKIYO node is selected and the window is in WRITE
            // mode.
            this.masterSpread.Locked = tekiyo == null || this.myMode != WindowMode.WRITE;
        }

        /// <summary>
        /// 行が摘要に属するか
        /// </summary>
        private static bool inTekiyo(UdtMstYotosekoBugakari mstData, UdtMeishoTekiyoTree tekiyo)
        {
            return mstData.MEISHO_CD == tekiyo.MEISHO_CD && mstData.TEKIYO_CD == tekiyo.TEKIYO_CD;
        }

        /// <summary>
        /// 画面表示用リストをスプレッドに格納する
        /// </summary>
        private void setEditList(ObservableCollection<UdtMstYotosekoBugakari> list)
        {
            this.mstListEdit = list;
            // The active cell is read before ItemsSource changes so it can be put back afterwards.
            CellPosition position = masterSpread.ActiveCellPosition;
            this.masterSpread.ItemsSource = this.mstListEdit;
            // Example: with active row 5 and a new list of 3 rows, the cell moves to (0, 0); with
            // active row 1 it keeps its position.
            this.masterSpread.ActiveCellPosition = this.masterSpread.RowCount > position.Row ? position : new CellPosition(0, 0);
        }

        /// <summary>
        /// マスター用スプレッド設定（各列と非表示のデータ変更フラグ）
        /// </summary>
        public override void settingSpreadField()
        {
            //-- ツリーの表示（各ノードの Tree.KOMOKU_NM と子ノード Children、K0E0_016 と同じ）
            FrameworkElementFactory nodeText = new FrameworkElementFactory(typeof(System.Windows.Controls.TextBlock));
            // Each node shows Tree.KOMOKU_NM and lists its Children beneath it.
            nodeText.SetBinding(System.Windows.Controls.TextBlock.TextProperty, new Binding("Tree.KOMOKU_NM"));
            this.masterTree.ItemTemplate = new HierarchicalDataTemplate() { ItemsSource = new Binding("Children"), VisualTree = nodeText };
            UdtMstYotosekoBugakari udt = new UdtMstYotosekoBugakari();
            // Three edited columns plus the hidden UPDATE_CD column.
            masterSpread.ColumnCount = 4;
            masterSpread.Columns[0].Header = Resource.MstDisplay.TXT_YOTO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[0].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.YOTO_CD)) } };
            // IME input is turned off for the code columns.
            masterSpread.Columns[0].CellType = new TextCellType() { Format = "9Aa", ImeState = System.Windows.Input.InputMethodState.Off };
            masterSpread.Columns[0].Width = 100;

            masterSpread.Columns[1].Header = Resource.MstDisplay.TXT_SEKO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[1].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SEKO_CD)) } };
            masterSpread.Columns[1].CellType = new TextCellType() { Format = "9Aa", ImeState = System.Windows.Input.InputMethodState.Off };
            masterSpread.Columns[1].Width = 100;

            masterSpread.Columns[2].Header = Resource.MstDisplay.TXT_MOTO_BUGAKARI + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[2].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MOTO_BUGAKARI)) } };
            masterSpread.Columns[2].CellType = new NumberCellType();
            masterSpread.Columns[2].Width = 120;

            // UPDATE_CD is bound but hidden, so rows carry their I/U/D mark without showing it.
            masterSpread.Columns[3].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) } };
            masterSpread.Columns[3].IsVisible = false;
        }

        /// <summary>
        /// 画面検索処理
        /// </summary>
        public override void SearchMasterData()
        {
            searchSpread(masterSpread);
        }

        /// <summary>
        /// マスタデータの更新処理（選択中の摘要の行）
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            UdtMeishoTekiyoTree tekiyo = this.selectedTekiyo;
            // With no TEKIYO node there is nothing on screen to save, so this answers true and the
            // tree change goes ahead.
            if (tekiyo == null)
            {
                return true;
            }

            //-- 入力チェック
            if (this.mstListEdit.Any(mstData => string.IsNullOrEmpty(mstData.YOTO_CD) || string.IsNullOrEmpty(mstData.SEKO_CD) || mstData.MOTO_BUGAKARI == null))
            {
                // This runs before the duplicate check, so keyOf only ever sees filled codes; one
                // blank YOTO_CD or SEKO_CD, or a null MOTO_BUGAKARI, in any row stops the save.
                MessageBox.Show(Resource.MstMessage.EK000_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            //-- Primary重複チェック
            string key = primaryCheck(this.mstListEdit);
            // Duplicates are looked for only among the node's rows, comparing keys after Trim.
            if (!string.IsNullOrEmpty(key))
            {
                MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_YOTO_CD), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // Selects the first row that holds the duplicated key so the user can find it.
                this.masterSpread.SelectedItem = this.mstListEdit.FirstOrDefault(ii => keyOf(ii) == key);
                return false;
            }

            // Only the diff for the node being saved is sent.
            if (!await this.writeMstData(this.updateMstDataShiborikomi(tekiyo)))
            {
                MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 行のキー値
        /// </summary>
        private static string keyOf(UdtMstYotosekoBugakari mstData)
        {
            // Example: YOTO_CD " 01" and SEKO_CD "A " give "01,A", so values that differ only by
            // outer spaces count as the same key.
            return string.Join(",", Convert.ToString(mstData.YOTO_CD).Trim(), Convert.ToString(mstData.SEKO_CD).Trim());
        }

        /// <summary>
        /// Primaryキーの重複チェック
        /// </summary>
        /// <returns>重複したキー値（なければ空文字）</returns>
        private static string primaryCheck(IEnumerable<UdtMstYotosekoBugakari> checkDataList)
        {
            // Returns the first key, in order of first appearance, that is shared by two or more
            // rows; an empty list gives an empty string.
            return checkDataList.GroupBy(p => keyOf(p)).Where(g => g.Count() > 1).Select(g => g.Key).FirstOrDefault() ?? string.Empty;
        }

        /// <summary>
        /// 取得時の摘要の行と比べて、登録（I）・更新（U）・削除（D）の対象を選り込む
        /// </summary>
        private IEnumerable<UdtMstYotosekoBugakari> updateMstDataShiborikomi(UdtMeishoTekiyoTree tekiyo)
        {
            // The baseline is this node's rows taken from mstList, not from the edited copy.
            List<UdtMstYotosekoBugakari> orgList = this.mstList.Where(m => inTekiyo(m, tekiyo)).ToList();
            List<UdtMstYotosekoBugakari> updateList = new List<UdtMstYotosekoBugakari>();
            foreach (UdtMstYotosekoBugakari edit in this.mstListEdit)
            {
                UdtMstYotosekoBugakari org = orgList.FirstOrDefault(m => keyOf(m) == keyOf(edit));
                if (org == null)
                {
                    edit.UPDATE_CD = "I";
                    updateList.Add(edit);
                }
                else if (org.MOTO_BUGAKARI != edit.MOTO_BUGAKARI)
                {
                    // Only MOTO_BUGAKARI is compared because the other columns form the key;
                    // unchanged rows are not sent.
                    edit.UPDATE_CD = "U";
                    updateList.Add(edit);
                }
            }
            foreach (UdtMstYotosekoBugakari org in orgList.Where(m => !this.mstListEdit.Any(e => keyOf(e) == keyOf(m))))
            {
                // The D mark is set on the baseline object inside mstList itself.
                org.UPDATE_CD = "D";
                updateList.Add(org);
            }
            return updateList;
        }

        /// <summary>
        /// マスタデータ変更サービスの呼出し
        /// </summary>
        private async Task<bool> writeMstData(IEnumerable<UdtMstYotosekoBugakari> updateMstDataList)
        {
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0E0_MST_YOTOSEKO_BUGAKARI_WRITE_MST_YOTOSEKO_BUGAKARI, updateMstDataList);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // Answers true only for a non-empty SUCCESS status.
            return !string.IsNullOrEmpty(status) && (K0E0_MST_YOTOSEKO_BUGAKARI)Enum.Parse(typeof(K0E0_MST_YOTOSEKO_BUGAKARI), status) == K0E0_MST_YOTOSEKO_BUGAKARI.SUCCESS;
        }

        /// <summary>
        /// 新規行追加時のイベント（選択中の摘要の行にする）
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {
            // The snapshot is taken before the row is added, so undo returns to the list without
            // it.
            this.MakingUndoList();
            this.initNewRow((UdtMstYotosekoBugakari)e.NewItem);
            // Adding a row counts as an unsaved change.
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// 新規行の初期化
        /// </summary>
        private UdtMstYotosekoBugakari initNewRow(UdtMstYotosekoBugakari newRow)
        {
            // New rows get the selected generation and node codes, so they belong to the node
            // being shown.
            newRow.UPDATE_CD = "I";
            newRow.SEDAI_NO = (int)this.sedaiList.SelectedValue;
            newRow.MEISHO_CD = this.selectedTekiyo?.MEISHO_CD;
            newRow.TEKIYO_CD = this.selectedTekiyo?.TEKIYO_CD;
            return newRow;
        }

        /// <summary>
        /// 行追加時の処理（選択行の位置、新規入力行なら末尾に選択行数分追加）
        /// </summary>
        public override void AddRowMasterSpread()
        {
            this.MakingUndoList();
            // The count is the total of rows across all selected ranges; ranges of 2 and 3 rows
            // add 5 blank rows.
            this.insertNewRows(this.masterSpread.SelectedRanges.Sum(r => r.RowCount));
        }

        /// <summary>
        /// 貼り付け（挿入）時処理：コピー行数分の空行を挿入し、アクティブセルを挿入前の位置（挿入した空行の先頭）に戻す
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // Nothing is inserted unless there are copied ranges.
            if (range != null)
            {
                CellPosition position = this.masterSpread.ActiveCellPosition;
                this.insertNewRows(range.Sum(r => r.RowCount));
                this.masterSpread.ActiveCellPosition = position;
            }
        }

        /// <summary>
        /// 空行を選択行の位置（新規入力行なら末尾）に挿入する
        /// </summary>
        private void insertNewRows(int count)
        {
            // No rows are added while no TEKIYO node is selected.
            if (this.selectedTekiyo == null)
            {
                return;
            }
            // An index of -1 means append; this covers the new-row line and a SelectedItem not
            // found in mstListEdit. Otherwise each blank row is inserted at the same index, so all
            // of them end up above the selected row.
            int index = this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex ? -1 : this.mstListEdit.IndexOf(this.masterSpread.SelectedItem as UdtMstYotosekoBugakari);
            for (int i = 0; i < count; i++)
            {
                UdtMstYotosekoBugakari newRow = this.initNewRow(new UdtMstYotosekoBugakari());
                if (index < 0)
                {
                    this.mstListEdit.Add(newRow);
                }
                else
                {
                    this.mstListEdit.Insert(index, newRow);
                }
            }
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// 元に戻すリストにデータを格納する
        /// </summary>
        protected override void MakingUndoList()
        {
            // Called before each change so the history holds the state to return to.
            this.MyUndoPush(this.mstListEdit);
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        public override void UndoMasterData()
        {
            if (this.UndoList.Count > 0)
            {
                // The current list goes to redo first so that redo can return to it.
                this.MyRedoPush(this.mstListEdit);
                this.setEditList(this.MyUndoPop() as ObservableCollection<UdtMstYotosekoBugakari>);
                if (this.UndoList.Count == 0)
                {
                    this.quickUndo.IsEnabled = false;
                    this.undo.IsEnabled = false;
                    // When the last undo is used and undoFlg is not set, the screen counts as
                    // unchanged and leaving the node will not prompt to save.
                    if (!undoFlg)
                    {
                        this.updateMasterFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// やり直し
        /// </summary>
        public override void RedoMasterData()
        {
            if (this.RedoList.Count > 0)
            {
                // The current list is pushed to undo so the redo itself can be undone.
                this.MakingUndoList();
                this.setEditList(this.MyRedoPop() as ObservableCollection<UdtMstYotosekoBugakari>);
                if (this.RedoList.Count == 0)
                {
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }
                // A redo always counts as an unsaved change.
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// マスタデータインポート処理：Excel の2行目以降（1列目は行番号、名称・摘要コードの後に各列）を読み、既存データを置き換える
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_YOTOSEKO_BUGAKARI);
            List<UdtMstYotosekoBugakari> importList = new List<UdtMstYotosekoBugakari>();
            // The chosen file is copied to the work path and read from there.
            File.Copy(opendiag.FileName, excelForPrint.FullName);
            excelCreator.OpenBook(excelForPrint.FullName, string.Empty);
            excelCreator.SheetNo = 0;
            System.Drawing.Point maxArea = excelCreator.GetMaxArea();
            // Row 0 is the header that export writes, so data starts at row 1. Column 0 holds the
            // row number and is not read.
            for (int i = 1; i <= maxArea.Y; i++)
            {
                UdtMstYotosekoBugakari mstData = new UdtMstYotosekoBugakari() { UPDATE_CD = "I", SEDAI_NO = (int)this.sedaiList.SelectedValue };
                mstData.MEISHO_CD = excelCreator.Pos(1, i).Str;
                mstData.TEKIYO_CD = excelCreator.Pos(2, i).Str;
                mstData.YOTO_CD = excelCreator.Pos(3, i).Str;
                mstData.SEKO_CD = excelCreator.Pos(4, i).Str;
                // A blank or non-numeric MOTO_BUGAKARI becomes null and fails the check below.
                mstData.MOTO_BUGAKARI = decimal.TryParse(excelCreator.Pos(5, i).Str, out decimal moto_bugakari) ? moto_bugakari : (decimal?)null;
                if (string.IsNullOrEmpty(mstData.MEISHO_CD) || string.IsNullOrEmpty(mstData.TEKIYO_CD) || string.IsNullOrEmpty(mstData.YOTO_CD) || string.IsNullOrEmpty(mstData.SEKO_CD) || mstData.MOTO_BUGAKARI == null)
                {
                    // The first bad row stops the import and reports its sheet row index i;
                    // nothing is written.
                    MessageBox.Show(string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_YOTO_CD), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                importList.Add(mstData);
            }

            // Unlike primaryCheck, this key also includes MEISHO_CD and TEKIYO_CD, because the
            // sheet holds the rows of every node.
            string key = importList.GroupBy(p => p.MEISHO_CD + "," + p.TEKIYO_CD + "," + keyOf(p)).Where(g => g.Count() > 1).Select(g => g.Key).FirstOrDefault();
            if (!string.IsNullOrEmpty(key))
            {
                MessageBox.Show(Resource.MstMessage.EK000_006 + Resource.MstDisplay.TXT_YOTO_CD + Resource.Display.TXT_SPACE + key, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            //-- 既存マスタに削除フラグを立てて差し込む
            foreach (UdtMstYotosekoBugakari mstData in this.mstList)
            {
                mstData.UPDATE_CD = "D";
            }
            // Every fetched row of the generation goes out marked D, alongside the imported rows
            // marked I, in a single request.
            return await this.writeMstData(this.mstList.Union(importList).ToList());
        }

        /// <summary>
        /// マスタデータエクスポート処理（取得時の値を全件出力）
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_YOTOSEKO_BUGAKARI);
            // Writes mstList, the fetched values for every node of the generation, not any unsaved
            // grid edits.
            excelCreator.CreateBook(this.excelForPrint.FullName, 1, JalvoRia.ExcelCreator.xlsxVersion.ver2007);
            excelCreator.SheetName = Resource.MstFiles.SHEET_MST_YOTOSEKO_BUGAKARI;
            excelCreator.Pos(0, 0).Str = Resource.MstDisplay.TXT_NO;
            excelCreator.Pos(1, 0).Str = Resource.MstDisplay.TXT_MEISHO_CD;
            excelCreator.Pos(2, 0).Str = Resource.MstDisplay.TXT_TEKIYO_CD;
            excelCreator.Pos(3, 0).Str = Resource.MstDisplay.TXT_YOTO_CD;
            excelCreator.Pos(4, 0).Str = Resource.MstDisplay.TXT_SEKO_CD;
            excelCreator.Pos(5, 0).Str = Resource.MstDisplay.TXT_MOTO_BUGAKARI;
            // The row counter also serves as the number in column 0, starting at 1 below the
            // header; this is the layout import reads back.
            int row = 1;
            foreach (UdtMstYotosekoBugakari mstData in this.mstList)
            {
                excelCreator.Pos(0, row).Str = row.ToString();
                excelCreator.Pos(1, row).Str = mstData.MEISHO_CD;
                excelCreator.Pos(2, row).Str = mstData.TEKIYO_CD;
                excelCreator.Pos(3, row).Str = Convert.ToString(mstData.YOTO_CD);
                excelCreator.Pos(4, row).Str = Convert.ToString(mstData.SEKO_CD);
                excelCreator.Pos(5, row).Str = Convert.ToString(mstData.MOTO_BUGAKARI);
                row++;
            }
            // Always answers true once the sheet is filled.
            return true;
        }
    }
}
