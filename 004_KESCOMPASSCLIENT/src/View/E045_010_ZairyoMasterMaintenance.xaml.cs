/*
 * Code for a master-maintenance screen that edits rows keyed by SHUMOKU_CD, KAMOKU_CD and
 * MEISHO_CD in a grid, next to a two-level tree built from flat data in shumokuKamokuTreeData.
 * settingSpreadField sets up the grid columns and the tree template, and setTreeViewItem fills the
 * tree, marking the node that matches shumokuCd and kamokuCd. The check helpers run over
 * mstKenMeishoEdit, the rows as edited: one finds a repeated key and one counts rows with required
 * fields left empty. For saving, the rows loaded into selectList are compared with the edited rows
 * to build the delete set. That result is then passed to updateMstDataShiborikomi, which merges it
 * with the changed rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Shapes;
using Infragistics.Windows.Controls;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.Utility;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 材料Master
    /// </summary>
    public partial class E045_010_ZairyoMasterMaintenance : E0E0_000_BaseE_MasterMaintenance
    {
        #region メソッド
        #region 科細目ツリー情報セット
        /// <summary>
        /// 科細目ツリー情報セット
        /// </summary>
        /// <param name="root">ツリー情報オブジェクト</param>
        private void setTreeViewItem(VmTree<UdtShumokuKamokuSaimokuTree> root)
        {
            // Stays null only on the early return, so the loop below always gets a sequence.
            IEnumerable<UdtShumokuKamokuSaimokuTree> children = null;

            // The depth is read from the node itself: a root with no KAISO_NO gets the level-1
            // rows, a level-1 node gets the level-2 rows sharing its SHUMOKU_CD, and deeper nodes
            // stop here.
            if (!root.Tree.KAISO_NO.HasValue)
            {
                // 種目階層
                children = this.shumokuKamokuTreeData.Where(row => 1 == row.KAISO_NO)
                                    .OrderBy(row => row.DISP_NO).ToArray();
            }
            else if (1 == root.Tree.KAISO_NO)
            {
                // 科目階層
                children = this.shumokuKamokuTreeData.Where(row => 2 == row.KAISO_NO &&
                                                                row.SHUMOKU_CD == root.Tree.SHUMOKU_CD)
                                    .OrderBy(row => row.DISP_NO).ToArray();
            }
            else
            {
                // Level-2 nodes end the recursion here, so their Children stays unassigned.
                return;
            }

            ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>> childrenCollection = new ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>();

            // Each child is ordered by DISP_NO and then expanded recursively. Calling this with an
            // empty root builds the whole two-level tree in one pass.
            foreach (var child in children)
            {
                var childNode = new VmTree<UdtShumokuKamokuSaimokuTree>(child);

                // 選択状態にする
                if (this.shumokuCd != null &&
                    childNode.Tree.SHUMOKU_CD == this.shumokuCd &&
                    childNode.Tree.KAMOKU_CD == this.kamokuCd)
                {
                    // If more than one node matches, selectedTree keeps the last one visited. A
                    // match needs both codes equal, so a level-1 row matches only when its
                    // KAMOKU_CD equals kamokuCd.
                    childNode.IsSelected = true;
                    this.selectedTree = childNode;
                }

                childrenCollection.Add(childNode);
                setTreeViewItem(childNode);
            }

            // The collection is assigned only after it is full, so bindings see the finished child
            // list in one change.
            root.Children = childrenCollection;
        }
        #endregion
        #region 各部共通初期セット

        /// <summary>
        /// 各部共通初期セット
        /// </summary>
        public override void settingSpreadField()
        {
            // These three instances are used only inside GetPropertyName lambdas to get property
            // names for bindings and paths. Their values are never read.
            UdtMstKenMeisho mstItem = new UdtMstKenMeisho();

            UdtMstShumoku mstShumoku = new UdtMstShumoku();

            UdtMstKamoku mstKamoku = new UdtMstKamoku();

            // カラム数
            this.masterSpread.ColumnCount = 7;

            // 種目
            this.shumokuCombo = new ComboBoxCellType();
            // The combo shows SHUMOKU_NM but stores SHUMOKU_CD in the row, because ValueType is
            // set to Value below.
            this.shumokuCombo.ContentPath = CommonUtility.GetPropertyName(() => mstShumoku.SHUMOKU_NM);

            this.shumokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => mstShumoku.SHUMOKU_CD);

            this.masterSpread.Columns[0].CellType = this.shumokuCombo;

            this.shumokuCombo.ValueType = ComboBoxValueType.Value;

            var shumokuBind = new System.Windows.Data.Binding
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstItem.SHUMOKU_CD))
            };
            // Column 0 is bound to the row's SHUMOKU_CD, the same code the combo's
            // SelectedValuePath yields.
            this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = shumokuBind };
            this.masterSpread.Columns[0].Header = Resource.Display.TXT_SHUMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            this.masterSpread.Columns[0].Width = 120;
            this.masterSpread.Columns[0].Locked = false;




            // 科目
            this.kamokuCombo = new ComboBoxCellType();
            // Same pattern as column 0: KAMOKU_NM is displayed and KAMOKU_CD is stored in the row.
            this.kamokuCombo.ContentPath = CommonUtility.GetPropertyName(() => mstKamoku.KAMOKU_NM);

            this.kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => mstKamoku.KAMOKU_CD);

            this.masterSpread.Columns[1].CellType = this.kamokuCombo;

            this.kamokuCombo.ValueType = ComboBoxValueType.Value;

            var kamokuBind = new System.Windows.Data.Binding
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstItem.KAMOKU_CD))
            };
            this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = kamokuBind };
            this.masterSpread.Columns[1].Header = Resource.Display.TXT_KAMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            this.masterSpread.Columns[1].Width = 120;
            this.masterSpread.Columns[1].Locked = false;


            // 名称コード
            var meishoBind = new System.Windows.Data.Binding
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstItem.MEISHO_CD))
            };
            // Name-code column. The header adds the required-item marker, matching the empty check
            // in checkKeyKomoku.
            this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = meishoBind };
            this.masterSpread.Columns[2].Header = Resource.MstDisplay.TXT_MEISHO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            this.masterSpread.Columns[2].Width = 120;
            TextCellType meishoCellType = new TextCellType();
            // The limit counts bytes, not characters, so multibyte input reaches it sooner.
            meishoCellType.MaxLength = 11;
            meishoCellType.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
            meishoCellType.IsInputMethodEnabled = true;
            meishoCellType.Format = "9Aa";
            this.masterSpread.Columns[2].CellType = meishoCellType;

            // 明細名称
            var meisaiBind = new System.Windows.Data.Binding
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstItem.MEISAI_NM))
            };
            this.masterSpread.Columns[3].DataField = new BindingDataField() { Binding = meisaiBind };
            this.masterSpread.Columns[3].Header = Resource.MstDisplay.TXT_MEISAI_NM;
            this.masterSpread.Columns[3].Width = 140;
            TextCellType meisaiNMCellType = new TextCellType();
            // Here the limit is in characters, unlike the byte limit on the name-code column.
            meisaiNMCellType.MaxLength = EDIT_WIDTH;
            meisaiNMCellType.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Char;
            this.masterSpread.Columns[3].CellType = meisaiNMCellType;

            // In REFERENCE mode the widths set above are overridden: column 2 is narrowed to 26
            // and column 3 widened to 215. Every other mode keeps the 120/140 widths.
            switch (this.myMode)
            {
                case WindowMode.REFERENCE:

                    this.masterSpread.Columns[2].Width = 26;

                    this.masterSpread.Columns[3].Width = 215;

                    break;
            }

            // 表示順序
            var dispNoBind = new System.Windows.Data.Binding
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstItem.DISP_NO))
            };
            // Columns 4 to 6 are hidden but still bound, so DISP_NO, UPDATE_CD and SEDAI_NO stay
            // on each row for the renumbering and save logic.
            this.masterSpread.Columns[4].DataField = new BindingDataField() { Binding = dispNoBind };
            this.masterSpread.Columns[4].IsVisible = false;

            // 更新コード
            var updateCdBind = new System.Windows.Data.Binding
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstItem.UPDATE_CD))
            };
            this.masterSpread.Columns[5].DataField = new BindingDataField() { Binding = updateCdBind };
            this.masterSpread.Columns[5].IsVisible = false;

            // 世代管理番号
            var seidaiBind = new System.Windows.Data.Binding
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName(() => mstItem.SEDAI_NO))
            };
            this.masterSpread.Columns[6].DataField = new BindingDataField() { Binding = seidaiBind };
            this.masterSpread.Columns[6].IsVisible = false;

            // 科目樹形図
            VmTree<UdtShumokuKamokuSaimokuTree> mstTree = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            // The throwaway node only supplies the Children name for the ItemsSource path. Each
            // level of the tree binds to the node's own Children and shows Tree.KOMOKU_NM.
            HierarchicalDataTemplate hierarchicalDataTemplate = new HierarchicalDataTemplate();
            Binding binding = new Binding
            {
                Path = new PropertyPath(
                            CommonUtility.GetPropertyName(() => mstTree.Children))
            };
            hierarchicalDataTemplate.ItemsSource = binding;

            FrameworkElementFactory factory = new FrameworkElementFactory(typeof(TextBlock));
            factory.SetBinding(TextBlock.TextProperty, new Binding("Tree.KOMOKU_NM"));
            hierarchicalDataTemplate.VisualTree = factory;
            this.masterTree.ItemTemplate = hierarchicalDataTemplate;
        }

        #endregion

        #region 各部共通検索

        /// <summary>
        /// 各部共通検索
        /// </summary>
        public override void SearchMasterData()
        {
            // データ検索
            this.searchSpread(this.masterSpread);
        }

        #endregion

        #region 主キーチェック
        /// <summary>
        /// 主キーチェック
        /// </summary>
        /// <param name="list">スプレッド情報</param>
        /// <returns>重複行</returns>
        private UdtMstKenMeisho primaryCheck(IEnumerable<UdtMstKenMeisho> list)
        {
            // Rows are grouped on the full key, including SEDAI_NO. Two rows with equal codes but
            // different SEDAI_NO do not count as duplicates.
            var result = from aa in list
                         group aa by new { aa.SEDAI_NO, aa.SHUMOKU_CD, aa.KAMOKU_CD, aa.MEISHO_CD } into item
                         select new { item.Key, Num = item.Count() };

            // LINQ to Objects groups come out in the order each key first appears, so the first
            // repeated key in list order is reported.
            foreach (var item in result)
            {
                if (item.Num > 1)
                {
                    // A new object carries only the four key fields of the repeated key. It is not
                    // one of the grid rows.
                    return new UdtMstKenMeisho()
                    {
                        SEDAI_NO = item.Key.SEDAI_NO,
                        SHUMOKU_CD = item.Key.SHUMOKU_CD,
                        KAMOKU_CD = item.Key.KAMOKU_CD,
                        MEISHO_CD = item.Key.MEISHO_CD
                    };
                }
            }

            // A null result means no key appears more than once, and an empty list also gives
            // null.
            return null;
        }
        #endregion

        #region 項目チェック(キー項目)

        /// <summary>
        /// 項目チェック(キー項目)
        /// </summary>
        /// <returns>チェック結果</returns>
        private int checkKeyKomoku()
        {
            // Counts rows missing a name code, a detail name, a category code or a subcategory
            // code. Zero means the required-field check passed.
            return this.mstKenMeishoEdit.Where(mstData => string.IsNullOrEmpty(mstData.MEISHO_CD) ||
                                                          string.IsNullOrEmpty(mstData.MEISAI_NM) ||
                                                          string.IsNullOrEmpty(mstData.SHUMOKU_CD) ||
                                                          string.IsNullOrEmpty(mstData.KAMOKU_CD)).Count();
        }

        #endregion

        #region 表示順再設定

        /// <summary>
        /// 表示順再設定
        /// </summary>
        /// <param name="mstData">マスタセット情報</param>
        private void setDispNo(IEnumerable<UdtMstKenMeisho> mstData)
        {
            // Numbering restarts at 1 and follows the order of the sequence passed in. For
            // example, rows with DISP_NO 3, 5 and null become 1, 2 and 3.
            int? serchNo = 1;

            foreach (var item in mstData)
            {
                // A value is written only when it differs, so rows already numbered correctly are
                // left unchanged.
                if (item.DISP_NO != serchNo)
                {
                    item.DISP_NO = serchNo;
                }

                serchNo++;
            }
        }
        #endregion

        #region 更新対象(削除)のSELECT処理

        /// <summary>
        /// 更新対象(削除)のSELECT処理
        /// </summary>
        /// <returns>処理結果</returns>
        private IEnumerable<UdtMstKenMeisho> deleteMstDataShiborikomi()
        {
            // This keeps each loaded row whose MEISHO_CD still appears on an edited row not
            // flagged "I". Only MEISHO_CD is compared, not SHUMOKU_CD or KAMOKU_CD.
            var defdata = selectList.SelectMany(
                                        mstData => this.mstKenMeishoEdit,
                                        (mstData, mstDataEdit) => new { mstData, mstDataEdit })
                                    .Where(a => a.mstData.MEISHO_CD == a.mstDataEdit.MEISHO_CD &&
                                                a.mstDataEdit.UPDATE_CD != "I")
                                    .Select(a => a.mstData)
                                    .ToArray();

            // Loaded rows without such a match are the ones to delete, ordered by their current
            // DISP_NO.
            var result = this.selectList.Where(delData => !defdata.Contains(delData)).OrderBy(delData => delData.DISP_NO).ToArray();

            foreach (var item in result)
            {
                // This sets the flag on the selectList row itself, so the row also carries "D"
                // outside this method.
                item.UPDATE_CD = "D";
            }

            return result;
        }
        #endregion

        #region 更新対象(更新)のSELECT処理

        /// <summary>
        /// 更新対象(更新)のSELECT処理
        /// </summary>
        /// <param name="enumerable">更新対象(削除)の抽出結果</param>
        /// <returns>既存データを含めた更新結果</returns>
        private IEnumerable<UdtMstKenMeisho> updateMstDataShiborikomi(IEnumerable<UdtMstKenMeisho> enumerable)
        {
            // Only edited rows with a non-empty UPDATE_CD are sent, ordered by DISP_NO. Rows with
            // no flag are left out.
            var result = this.mstKenMeishoEdit.Where(mstData => !string.IsNullOrEmpty(mstData.UPDATE_CD))
                .OrderBy(mstData => mstData.DISP_NO).ToArray();

            // Count() enumerates the argument once before Union enumerates it again.
            if (enumerable.Count() > 0)
            {
                // Union appends the delete rows after the changed rows and drops any item already
                // yielded under the type's equality. The result is deferred and runs when
                // enumerated.
                return result.Union(enumerable);
            }

            return result;
        }

        #endregion
        #endregion
    }
}
