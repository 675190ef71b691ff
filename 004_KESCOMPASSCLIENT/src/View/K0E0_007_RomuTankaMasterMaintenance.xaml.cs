/*
 * Edits the labour unit-price master of one generation, one subject at a time, where the subject
 * is chosen in a type/subject tree. GetMasterData fetches all rows of the selected generation into
 * mstList, rebuilding the tree when ComboChengeFlg is set. shiborikomiMstData deep-copies the
 * selected subject's rows into mstListEdit, the spread's source. Saving checks the required
 * columns and duplicate 工数種別 codes, then updateMstDataShiborikomi compares the edit list with the
 * loaded rows by key and sends only "I", "U" and "D" rows. Undo and redo swap whole edit
 * collections. Import replaces every row of the generation from a sheet, and export writes
 * mstList.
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
    /// 労務単価マスタメンテナンス画面（左の種目・科目ツリーで選んだ科目の行を編集する）
    /// </summary>
    public partial class K0E0_007_RomuTankaMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// 労務単価マスタリスト（取得時の値、全件）
        /// </summary>
        private List<UdtMstRomuTanka> mstList = new List<UdtMstRomuTanka>();

        /// <summary>
        /// 画面表示用労務単価マスタリスト（選択中の科目の行）
        /// </summary>
        private ObservableCollection<UdtMstRomuTanka> mstListEdit = new ObservableCollection<UdtMstRomuTanka>();

        /// <summary>
        /// 種目・科目ツリーのデータ
        /// </summary>
        private IEnumerable<UdtShumokuKamokuSaimokuTree> shumokuKamokuTreeData = Enumerable.Empty<UdtShumokuKamokuSaimokuTree>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode">ウィンドウモード</param>
        public K0E0_007_RomuTankaMasterMaintenance(WindowMode _mode) : base(5, _mode, false)
        {
            this.Title = Resource.MstDisplay.WIN_K0E0_007;
            // Sets the default file name of the save dialog used for export.
            savediag.FileName = Resource.MstFiles.FILE_MST_ROMU_TANKA;
            //-- セルの値が変わったら（編集・貼付け・切取り・削除）マスタ更新フラグを立てる（保存の対象にする）
            this.masterSpread.CellValueChanged += (sender, e) => this.updateMasterFlg = true;
        }

        /// <summary>
        /// ツリーで選択中の科目（ノード変更時の保存では変更前のノード、科目以外は null）
        /// </summary>
        private UdtShumokuKamokuSaimokuTree selectedKamoku
        {
            get
            {
                // A non-null OldValue always wins over the tree's current selection. During the
                // save that a node change triggers, this means the rows of the subject being left
                // are used.
                UdtShumokuKamokuSaimokuTree tree = ((this.SelectedTreeObj?.OldValue ?? this.masterTree.SelectedItem) as VmTree<UdtShumokuKamokuSaimokuTree>)?.Tree;
                // Nodes without KAMOKU_CD, which are the root and the type-level nodes, give null;
                // every caller treats null as nothing editable.
                return tree?.KAMOKU_CD == null ? null : tree;
            }
        }

        /// <summary>
        /// 労務単価マスタ取得（世代を変えたときはツリーも作り直す）
        /// </summary>
        public override async void GetMasterData()
        {
            masterSpread.Focus();
            // Both histories are cleared because the edit list is about to be rebuilt from fresh
            // data.
            this.UndoList.Clear();
            this.RedoList.Clear();
            //-- 世代一覧を先に設定する（取得は選択中の世代で行う）
            if (this.sedaiList.ItemsSource == null)
            {
                // The generation combo is filled only on the first call. It must be filled before
                // getMstData, which sends the selected generation.
                await this.settingSedaiCombo();
            }
            IEnumerable<UdtMstRomuTanka> list = await this.getMstData();
            // Because of short-circuiting, the tree is fetched only when the data fetch succeeded
            // and ComboChengeFlg is set. Either failure shows an error and closes the window.
            if (list == null || (this.ComboChengeFlg && !await this.getMasterMainteTree()))
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return;
            }
            //-- ツリーは選択中の世代のもの
            this.ComboChengeFlg = false;
            // mstList is replaced as a whole and becomes the new baseline for the diff made on
            // save.
            this.mstList = list.ToList();
            this.shiborikomiMstData();
        }

        /// <summary>
        /// 労務単価マスタ取得サービスの呼び出し（異常時は null）
        /// </summary>
        private async Task<IEnumerable<UdtMstRomuTanka>> getMstData()
        {
            // The selected generation is sent as the request parameter, so SelectedValue must hold
            // an int here.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0E0_MST_ROMU_TANKA_GET_MST_ROMU_TANKA_LIST, (int?)(int)this.sedaiList.SelectedValue);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // Any status other than SUCCESS, including an empty one, reaches the caller as null.
            if (string.IsNullOrEmpty(status) || (K0E0_MST_ROMU_TANKA)Enum.Parse(typeof(K0E0_MST_ROMU_TANKA), status) != K0E0_MST_ROMU_TANKA.SUCCESS)
            {
                return null;
            }
            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtMstRomuTanka>>(response);
        }

        /// <summary>
        /// 種目・科目ツリーのデータ取得
        /// </summary>
        public override async Task<bool> getTreeData()
        {
            // The key carries the generation and one empty parameter object.
            WsMstShumokuKamokuSaimokuKey key = new WsMstShumokuKamokuSaimokuKey()
            {
                SEDAI_NO = (int?)this.sedaiList.SelectedValue,
                ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { new UdtShumokuKamokuSaimokuPrm() }
            };
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0E0_MST_ROMU_TANKA_GET_SHUKASAIMOKU_TREE, key);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // The body is read before the status is checked; a null tree is treated as a failure
            // just like a bad status.
            IEnumerable<UdtShumokuKamokuSaimokuTree> tree = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtShumokuKamokuSaimokuTree>>(response);
            if (string.IsNullOrEmpty(status) || (K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE)Enum.Parse(typeof(K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE), status) != K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.SUCCESS || tree == null)
            {
                return false;
            }
            // The tree data is replaced only on success; otherwise the previous data stays.
            this.shumokuKamokuTreeData = tree;
            return true;
        }

        /// <summary>
        /// ツリー作成（全て ＞ 種目（階層1） ＞ 科目（階層2））
        /// </summary>
        public override void maikingTree()
        {
            // The root has only a label and no codes, so selectedKamoku returns null for it.
            VmTree<UdtShumokuKamokuSaimokuTree> root = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree() { KOMOKU_NM = Resource.Display.TXT_ALL });
            // Level-1 rows, sorted by DISP_NO, become type nodes, and each gets the level-2 rows
            // with the same SHUMOKU_CD as children. Example: rows (1, A), (2, A, K1) and (2, B,
            // K2) give A > K1; K2 is shown only if a level-1 row B exists.
            root.Children = new ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>(
                this.shumokuKamokuTreeData.Where(m => m.KAISO_NO == 1).OrderBy(m => m.DISP_NO).Select(shumoku => new VmTree<UdtShumokuKamokuSaimokuTree>(shumoku)
                {
                    Children = new ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>(
                        this.shumokuKamokuTreeData.Where(t => t.KAISO_NO == 2 && t.SHUMOKU_CD == shumoku.SHUMOKU_CD).OrderBy(t => t.DISP_NO).Select(t => new VmTree<UdtShumokuKamokuSaimokuTree>(t)))
                }));
            // Selecting the root makes the screen start on an empty, locked list.
            root.IsSelected = true;
            this.masterTree.ItemsSource = new ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>() { root };
        }

        /// <summary>
        /// 選択中の科目の行を表示する（科目以外を選択中は空でロック）
        /// </summary>
        public override void shiborikomiMstData()
        {
            UdtShumokuKamokuSaimokuTree kamoku = this.selectedKamoku;
            // DeepCopy keeps edits away from mstList, which updateMstDataShiborikomi uses as the
            // baseline.
            this.setEditList(kamoku == null ? new ObservableCollection<UdtMstRomuTanka>()
                : CommonUtility.DeepCopy<ObservableCollection<UdtMstRomuTanka>>(new ObservableCollection<UdtMstRomuTanka>(this.mstList.Where(m => inKamoku(m, kamoku)))));
            // Editing is possible only when a subject is selected and the window is in WRITE mode.
            this.masterSpread.Locked = kamoku == null || this.myMode != WindowMode.WRITE;
        }

        /// <summary>
        /// 行が科目に属するか
        /// </summary>
        private static bool inKamoku(UdtMstRomuTanka mstData, UdtShumokuKamokuSaimokuTree kamoku)
        {
            // Both codes are compared as text through Convert.ToString, whatever type they have on
            // the row.
            return Convert.ToString(mstData.SHUMOKU_CD) == kamoku.SHUMOKU_CD && Convert.ToString(mstData.KAMOKU_CD) == kamoku.KAMOKU_CD;
        }

        /// <summary>
        /// 画面表示用リストをスプレッドに格納する
        /// </summary>
        private void setEditList(ObservableCollection<UdtMstRomuTanka> list)
        {
            this.mstListEdit = list;
            // Rows are not subscribed to here: the CellValueChanged handler set up in the
            // constructor only raises updateMasterFlg, and I/U/D is worked out at save time.
            CellPosition position = masterSpread.ActiveCellPosition;
            this.masterSpread.ItemsSource = this.mstListEdit;
            // The active cell is kept if its row still exists in the new list; otherwise it moves
            // to (0, 0).
            this.masterSpread.ActiveCellPosition = this.masterSpread.RowCount > position.Row ? position : new CellPosition(0, 0);
        }

        /// <summary>
        /// マスター用スプレッド設定（各列と非表示のデータ変更フラグ）
        /// </summary>
        public override void settingSpreadField()
        {
            //-- ツリーの表示（各ノードの Tree.KOMOKU_NM と子ノード Children、K0E0_016 と同じ）
            FrameworkElementFactory nodeText = new FrameworkElementFactory(typeof(System.Windows.Controls.TextBlock));
            // Each tree node shows Tree.KOMOKU_NM, and its children come from Children.
            nodeText.SetBinding(System.Windows.Controls.TextBlock.TextProperty, new Binding("Tree.KOMOKU_NM"));
            this.masterTree.ItemTemplate = new HierarchicalDataTemplate() { ItemsSource = new Binding("Children"), VisualTree = nodeText };
            UdtMstRomuTanka udt = new UdtMstRomuTanka();
            // Five columns are used: four visible ones and a hidden one for UPDATE_CD.
            masterSpread.ColumnCount = 5;
            masterSpread.Columns[0].Header = Resource.MstDisplay.TXT_KOSU_SHUBETSU_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[0].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KOSU_SHUBETSU_CD)) } };
            // IME input is switched off for this code column; the same cell type is used for the
            // two code columns below.
            masterSpread.Columns[0].CellType = new TextCellType() { Format = "9Aa", ImeState = System.Windows.Input.InputMethodState.Off };
            masterSpread.Columns[0].Width = 120;

            masterSpread.Columns[1].Header = Resource.MstDisplay.TXT_HASEISAKI_MEISHO_CD;
            masterSpread.Columns[1].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.HASEISAKI_MEISHO_CD)) } };
            masterSpread.Columns[1].CellType = new TextCellType() { Format = "9Aa", ImeState = System.Windows.Input.InputMethodState.Off };
            masterSpread.Columns[1].Width = 120;

            masterSpread.Columns[2].Header = Resource.MstDisplay.TXT_HASEISAKI_TEKIYO_CD;
            masterSpread.Columns[2].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.HASEISAKI_TEKIYO_CD)) } };
            masterSpread.Columns[2].CellType = new TextCellType() { Format = "9Aa", ImeState = System.Windows.Input.InputMethodState.Off };
            masterSpread.Columns[2].Width = 120;

            masterSpread.Columns[3].Header = Resource.MstDisplay.TXT_MOTO_ROMU_TN + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[3].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MOTO_ROMU_TN)) } };
            // 元労務単価 is entered in a number cell.
            masterSpread.Columns[3].CellType = new NumberCellType();
            masterSpread.Columns[3].Width = 120;

            masterSpread.Columns[4].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) } };
            // The UPDATE_CD column is bound but never shown.
            masterSpread.Columns[4].IsVisible = false;
        }

        /// <summary>
        /// 画面検索処理
        /// </summary>
        public override void SearchMasterData()
        {
            searchSpread(masterSpread);
        }

        /// <summary>
        /// マスタデータの更新処理（選択中の科目の行）
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            // With no subject selected there is nothing to save, and success is returned so the
            // caller can go on.
            UdtShumokuKamokuSaimokuTree kamoku = this.selectedKamoku;
            if (kamoku == null)
            {
                return true;
            }

            //-- 入力チェック
            if (this.mstListEdit.Any(mstData => string.IsNullOrEmpty(Convert.ToString(mstData.KOSU_SHUBETSU_CD)) || string.IsNullOrEmpty(Convert.ToString(mstData.MOTO_ROMU_TN))))
            {
                // A single row with an empty 工数種別 or 元労務単価 blocks the whole save.
                MessageBox.Show(Resource.MstMessage.EK000_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            //-- Primary重複チェック
            string key = primaryCheck(this.mstListEdit);
            // Duplicates are checked only among the selected subject's rows, using trimmed keys.
            // Example: "01" and "01 " collide.
            if (!string.IsNullOrEmpty(key))
            {
                MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_KOSU_SHUBETSU_CD), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // The first row with the duplicate key is selected so the user can see it.
                this.masterSpread.SelectedItem = this.mstListEdit.FirstOrDefault(ii => keyOf(ii) == key);
                return false;
            }

            // Only the rows returned by the diff are sent; rows that did not change are never
            // written.
            if (!await this.writeMstData(this.updateMstDataShiborikomi(kamoku)))
            {
                MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 行のキー値
        /// </summary>
        private static string keyOf(UdtMstRomuTanka mstData)
        {
            // The trimmed text of KOSU_SHUBETSU_CD is both the duplicate-check key and the key
            // that matches edited rows to loaded ones.
            return Convert.ToString(mstData.KOSU_SHUBETSU_CD).Trim();
        }

        /// <summary>
        /// Primaryキーの重複チェック
        /// </summary>
        /// <returns>重複したキー値（なければ空文字）</returns>
        private static string primaryCheck(IEnumerable<UdtMstRomuTanka> checkDataList)
        {
            // Only the first duplicate key is returned; an empty string means none was found.
            return checkDataList.GroupBy(p => keyOf(p)).Where(g => g.Count() > 1).Select(g => g.Key).FirstOrDefault() ?? string.Empty;
        }

        /// <summary>
        /// 取得時の科目の行と比べて、登録（I）・更新（U）・削除（D）の対象を選り込む
        /// </summary>
        private IEnumerable<UdtMstRomuTanka> updateMstDataShiborikomi(UdtShumokuKamokuSaimokuTree kamoku)
        {
            // The baseline is the subject's rows as loaded in mstList, not the deep copy being
            // edited.
            List<UdtMstRomuTanka> orgList = this.mstList.Where(m => inKamoku(m, kamoku)).ToList();
            List<UdtMstRomuTanka> updateList = new List<UdtMstRomuTanka>();
            foreach (UdtMstRomuTanka edit in this.mstListEdit)
            {
                // Rows are matched by key. Example: original 01 has 元単価 1000 and is edited to
                // 1200, so it is sent as "U". A new key 02 becomes "I". An original 03 deleted
                // from the grid becomes "D". Changing a row's key gives an "I" for the new key and
                // a "D" for the old one.
                UdtMstRomuTanka org = orgList.FirstOrDefault(m => keyOf(m) == keyOf(edit));
                if (org == null)
                {
                    edit.UPDATE_CD = "I";
                    updateList.Add(edit);
                }
                else if (Convert.ToString(org.HASEISAKI_MEISHO_CD) != Convert.ToString(edit.HASEISAKI_MEISHO_CD) || Convert.ToString(org.HASEISAKI_TEKIYO_CD) != Convert.ToString(edit.HASEISAKI_TEKIYO_CD) || Convert.ToString(org.MOTO_ROMU_TN) != Convert.ToString(edit.MOTO_ROMU_TN))
                {
                    // Only the three value columns are compared; a matched row with equal values
                    // gets no flag and is not sent.
                    edit.UPDATE_CD = "U";
                    updateList.Add(edit);
                }
            }
            // Loaded rows whose key is missing from the edit list are deleted. The object from
            // mstList itself is flagged and sent.
            foreach (UdtMstRomuTanka org in orgList.Where(m => !this.mstListEdit.Any(e => keyOf(e) == keyOf(m))))
            {
                org.UPDATE_CD = "D";
                updateList.Add(org);
            }
            return updateList;
        }

        /// <summary>
        /// マスタデータ変更サービスの呼出し
        /// </summary>
        private async Task<bool> writeMstData(IEnumerable<UdtMstRomuTanka> updateMstDataList)
        {
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0E0_MST_ROMU_TANKA_WRITE_MST_ROMU_TANKA, updateMstDataList);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // Only a SUCCESS status counts as a successful write; an empty status gives false.
            return !string.IsNullOrEmpty(status) && (K0E0_MST_ROMU_TANKA)Enum.Parse(typeof(K0E0_MST_ROMU_TANKA), status) == K0E0_MST_ROMU_TANKA.SUCCESS;
        }

        /// <summary>
        /// 新規行追加時のイベント（選択中の科目の行にする）
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {
            // The snapshot is taken before the new row is filled, so undo removes it.
            this.MakingUndoList();
            this.initNewRow((UdtMstRomuTanka)e.NewItem);
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// 新規行の初期化
        /// </summary>
        private UdtMstRomuTanka initNewRow(UdtMstRomuTanka newRow)
        {
            newRow.UPDATE_CD = "I";
            // The row takes the current generation and the selected subject's codes. When no
            // subject is selected, the spread is locked.
            newRow.SEDAI_NO = (int)this.sedaiList.SelectedValue;
            newRow.SHUMOKU_CD = this.selectedKamoku?.SHUMOKU_CD;
            newRow.KAMOKU_CD = this.selectedKamoku?.KAMOKU_CD;
            return newRow;
        }

        /// <summary>
        /// 行追加時の処理（選択行の位置、新規入力行なら末尾に選択行数分追加）
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // The undo snapshot is taken even when insertNewRows adds nothing because no subject
            // is selected.
            this.MakingUndoList();
            this.insertNewRows(this.masterSpread.SelectedRanges.Sum(r => r.RowCount));
        }

        /// <summary>
        /// 貼り付け（挿入）時処理：コピー行数分の空行を挿入し、アクティブセルを挿入前の位置（挿入した空行の先頭）に戻す
        /// </summary>
        public override void PasteInsertMasterData()
        {
            if (range != null)
            {
                CellPosition position = this.masterSpread.ActiveCellPosition;
                // Here the count of blank rows comes from the copied range, not from the
                // selection.
                this.insertNewRows(range.Sum(r => r.RowCount));
                this.masterSpread.ActiveCellPosition = position;
            }
        }

        /// <summary>
        /// 空行を選択行の位置（新規入力行なら末尾）に挿入する
        /// </summary>
        private void insertNewRows(int count)
        {
            if (this.selectedKamoku == null)
            {
                // No rows are added without a selected subject, because new rows would have no
                // type or subject codes.
                return;
            }
            // -1 means append. This happens when the active row is the new-input row, or when the
            // selected item is not in the edit list.
            int index = this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex ? -1 : this.mstListEdit.IndexOf(this.masterSpread.SelectedItem as UdtMstRomuTanka);
            for (int i = 0; i < count; i++)
            {
                UdtMstRomuTanka newRow = this.initNewRow(new UdtMstRomuTanka());
                if (index < 0)
                {
                    this.mstListEdit.Add(newRow);
                }
                else
                {
                    // Each insert uses the same index, so the selected row and those below it move
                    // down by count.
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
            this.MyUndoPush(this.mstListEdit);
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        public override void UndoMasterData()
        {
            if (this.UndoList.Count > 0)
            {
                this.MyRedoPush(this.mstListEdit);
                // The popped snapshot becomes the displayed list; the current one was saved to
                // redo first.
                this.setEditList(this.MyUndoPop() as ObservableCollection<UdtMstRomuTanka>);
                if (this.UndoList.Count == 0)
                {
                    this.quickUndo.IsEnabled = false;
                    this.undo.IsEnabled = false;
                    // When the undo stack becomes empty, the update flag is cleared only if
                    // undoFlg is not set.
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
                // The current list goes onto the undo stack so that the redo can be undone.
                this.MakingUndoList();
                this.setEditList(this.MyRedoPop() as ObservableCollection<UdtMstRomuTanka>);
                if (this.RedoList.Count == 0)
                {
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// マスタデータインポート処理：Excel の2行目以降（1列目は行番号、種目・科目コードの後に各列）を読み、既存データを置き換える
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_ROMU_TANKA);
            List<UdtMstRomuTanka> importList = new List<UdtMstRomuTanka>();
            File.Copy(opendiag.FileName, excelForPrint.FullName);
            excelCreator.OpenBook(excelForPrint.FullName, string.Empty);
            excelCreator.SheetNo = 0;
            System.Drawing.Point maxArea = excelCreator.GetMaxArea();
            // Sheet row 0 is the header; data rows 1 through maxArea.Y inclusive are read.
            for (int i = 1; i <= maxArea.Y; i++)
            {
                // Every imported row is an insert into the generation selected in the combo.
                UdtMstRomuTanka mstData = new UdtMstRomuTanka() { UPDATE_CD = "I", SEDAI_NO = (int)this.sedaiList.SelectedValue };
                mstData.SHUMOKU_CD = excelCreator.Pos(1, i).Str;
                mstData.KAMOKU_CD = excelCreator.Pos(2, i).Str;
                mstData.KOSU_SHUBETSU_CD = excelCreator.Pos(3, i).Str;
                mstData.HASEISAKI_MEISHO_CD = excelCreator.Pos(4, i).Str;
                mstData.HASEISAKI_TEKIYO_CD = excelCreator.Pos(5, i).Str;
                // A price that cannot be parsed as a decimal becomes null, and the check below
                // then rejects the row. Example: "abc" stops the import.
                mstData.MOTO_ROMU_TN = decimal.TryParse(excelCreator.Pos(6, i).Str, out decimal moto_romu_tn) ? moto_romu_tn : (decimal?)null;
                // Type, subject, 工数種別 and price are required; the two 配賦先 columns may be empty.
                if (string.IsNullOrEmpty(Convert.ToString(mstData.SHUMOKU_CD)) || string.IsNullOrEmpty(Convert.ToString(mstData.KAMOKU_CD)) || string.IsNullOrEmpty(Convert.ToString(mstData.KOSU_SHUBETSU_CD)) || string.IsNullOrEmpty(Convert.ToString(mstData.MOTO_ROMU_TN)))
                {
                    // The row index i in the message equals the row number written in column 0 on
                    // export.
                    MessageBox.Show(string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_KOSU_SHUBETSU_CD), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                importList.Add(mstData);
            }

            // The key joins type, subject and trimmed 工数種別, so the same 工数種別 under different
            // subjects is allowed. The message appends the key, for example "A,K1,01".
            string key = importList.GroupBy(p => p.SHUMOKU_CD + "," + p.KAMOKU_CD + "," + keyOf(p)).Where(g => g.Count() > 1).Select(g => g.Key).FirstOrDefault();
            if (!string.IsNullOrEmpty(key))
            {
                MessageBox.Show(Resource.MstMessage.EK000_006 + Resource.MstDisplay.TXT_KOSU_SHUBETSU_CD + Resource.Display.TXT_SPACE + key, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            //-- 既存マスタに削除フラグを立てて差し込む
            foreach (UdtMstRomuTanka mstData in this.mstList)
            {
                // All loaded rows of the generation are marked "D", so the import replaces the
                // whole generation and not only the selected subject.
                mstData.UPDATE_CD = "D";
            }
            // The deletes and the inserts go to the service in one write; on failure false is
            // returned without a message here.
            return await this.writeMstData(this.mstList.Union(importList).ToList());
        }

        /// <summary>
        /// マスタデータエクスポート処理（取得時の値を全件出力）
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_ROMU_TANKA);
            // A new book with one sheet is created at the working file path.
            excelCreator.CreateBook(this.excelForPrint.FullName, 1, JalvoRia.ExcelCreator.xlsxVersion.ver2007);
            excelCreator.SheetName = Resource.MstFiles.SHEET_MST_ROMU_TANKA;
            excelCreator.Pos(0, 0).Str = Resource.MstDisplay.TXT_NO;
            excelCreator.Pos(1, 0).Str = Resource.MstDisplay.TXT_SHUMOKU_CD;
            excelCreator.Pos(2, 0).Str = Resource.MstDisplay.TXT_KAMOKU_CD;
            excelCreator.Pos(3, 0).Str = Resource.MstDisplay.TXT_KOSU_SHUBETSU_CD;
            excelCreator.Pos(4, 0).Str = Resource.MstDisplay.TXT_HASEISAKI_MEISHO_CD;
            excelCreator.Pos(5, 0).Str = Resource.MstDisplay.TXT_HASEISAKI_TEKIYO_CD;
            excelCreator.Pos(6, 0).Str = Resource.MstDisplay.TXT_MOTO_ROMU_TN;
            int row = 1;
            // The export writes mstList, which holds every subject's rows as loaded; edits that
            // have not been saved are not included.
            foreach (UdtMstRomuTanka mstData in this.mstList)
            {
                // Column 0 gets the 1-based data row number, and the columns follow the order that
                // ImportMasterDataMain reads.
                excelCreator.Pos(0, row).Str = row.ToString();
                excelCreator.Pos(1, row).Str = Convert.ToString(mstData.SHUMOKU_CD);
                excelCreator.Pos(2, row).Str = Convert.ToString(mstData.KAMOKU_CD);
                excelCreator.Pos(3, row).Str = Convert.ToString(mstData.KOSU_SHUBETSU_CD);
                excelCreator.Pos(4, row).Str = Convert.ToString(mstData.HASEISAKI_MEISHO_CD);
                excelCreator.Pos(5, row).Str = Convert.ToString(mstData.HASEISAKI_TEKIYO_CD);
                excelCreator.Pos(6, row).Str = Convert.ToString(mstData.MOTO_ROMU_TN);
                row++;
            }
            return true;
        }
    }
}
