/*
 * Keeps the tekiyo master rows, keyed by generation, category code, subject code and tekiyo code,
 * in an editable grid beside a category/subject tree. settingSpreadField lays out a seven-column
 * grid bound to UdtMstKenTekiyo and the tree's item template. setTreeViewItem fills the tree from
 * shumokuKamokuTreeData and marks the node matching shumokuCd and kamokuCd as selected. The
 * remaining helpers work on the shared mstKenTekiyoEdit and selectList collections: they count and
 * find invalid or duplicate rows, renumber DISP_NO, and gather the rows flagged for deletion or
 * change.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using GrapeCity.Windows.SpreadGrid;
using System.Linq.Expressions;
using System;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E046_010_TekiyoMasterMaintenance : E0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// Builds the tree recursively. A root with a null KAISO_NO gets the level-1 rows, a
        /// level-1 node gets the level-2 rows with its SHUMOKU_CD, and any other node ends the
        /// recursion, so the tree never goes deeper than two levels below the root. Each level is
        /// sorted by DISP_NO.
        /// </summary>
        private void setTreeViewItem(VmTree<UdtShumokuKamokuSaimokuTree> root)
        {
            IEnumerable<UdtShumokuKamokuSaimokuTree> child = null;
            if (root.Tree.KAISO_NO == null)
            {
                child = shumokuKamokuTreeData.Where(row => row.KAISO_NO == 1 && row.KAISO_NO != null).OrderBy(row => row.DISP_NO).ToArray();
            }
            else if (root.Tree.KAISO_NO == 1)
            {
                child = shumokuKamokuTreeData.Where(row => row.KAISO_NO == 2 && row.KAISO_NO != null && row.SHUMOKU_CD == root.Tree.SHUMOKU_CD)
                                             .OrderBy(row => row.DISP_NO).ToArray();
            }
            else
            {
                // Level-2 nodes are leaves, so their Children are left as they are.
                return;
            }
            ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>> VmChild = new ObservableCollection<VmTree<UdtShumokuKamokuSaimokuTree>>();
            foreach (UdtShumokuKamokuSaimokuTree row in child)
            {
                VmTree<UdtShumokuKamokuSaimokuTree> item = new VmTree<UdtShumokuKamokuSaimokuTree>(row);
                // Selection is skipped when shumokuCd is null. If several nodes match, each keeps
                // IsSelected, and selectedTree holds the last one visited in depth-first order.
                if (shumokuCd != null && item.Tree.SHUMOKU_CD == shumokuCd && item.Tree.KAMOKU_CD == kamokuCd)
                {
                    item.IsSelected = true;
                    selectedTree = item;
                }
                VmChild.Add(item);
                // Recursing here builds the whole subtree of each child before the next sibling is
                // handled.
                setTreeViewItem(item);
            }
            // Assigning a new collection replaces any children the node had before.
            root.Children = VmChild;
        }

        /// <summary>
        /// Columns 0 and 1 are combo cells that show names but store codes. Columns 2 and 3 hold
        /// the tekiyo code and name. The hidden columns 4 to 6 carry DISP_NO, UPDATE_CD and
        /// SEDAI_NO so these values stay bound to each row. Property paths come from lambdas
        /// through GetPropertyName, and the local model, shumoku and kamoku instances serve only as
        /// targets for those expressions.
        /// </summary>
        public override void settingSpreadField()
        {
            UdtMstKenTekiyo model = new UdtMstKenTekiyo();
            UdtMstShumoku shumoku = new UdtMstShumoku();
            UdtMstKamoku kamoku = new UdtMstKamoku();

            // The count must cover every column index from 0 to 6 used below.
            masterSpread.ColumnCount = 7;

            shumokuCombo = new ComboBoxCellType()
            {
                ContentPath = CommonUtility.GetPropertyName<string>(() => shumoku.SHUMOKU_NM),
                SelectedValuePath = CommonUtility.GetPropertyName<string>(() => shumoku.SHUMOKU_CD),
            };
            masterSpread.Columns[0].CellType = shumokuCombo;
            // With SelectedValue, the cell value is the SHUMOKU_CD string taken from
            // SelectedValuePath, which matches the bound SHUMOKU_CD property.
            shumokuCombo.ValueType = ComboBoxValueType.SelectedValue;
            Binding bindingShumoku = new Binding()
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => model.SHUMOKU_CD))
            };
            masterSpread.Columns[0].DataField = new BindingDataField() { Binding = bindingShumoku };
            masterSpread.Columns[0].Header = Display.TXT_SHUMOKU + MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[0].Width = 120d;
            masterSpread.Columns[0].Locked = false;

            kamokuCombo = new ComboBoxCellType()
            {
                ContentPath = CommonUtility.GetPropertyName<string>(() => kamoku.KAMOKU_NM),
                SelectedValuePath = CommonUtility.GetPropertyName<string>(() => kamoku.KAMOKU_CD),
            };
            masterSpread.Columns[1].CellType = kamokuCombo;
            kamokuCombo.ValueType = ComboBoxValueType.SelectedValue;
            Binding bindingKamoku = new Binding()
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => model.KAMOKU_CD))
            };
            masterSpread.Columns[1].DataField = new BindingDataField() { Binding = bindingKamoku };
            masterSpread.Columns[1].Header = Display.TXT_KAMOKU + MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[1].Width = 120d;
            masterSpread.Columns[1].Locked = false;

            Binding bindingTekiyoCd = new Binding()
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => model.TEKIYO_CD))
            };
            masterSpread.Columns[2].DataField = new BindingDataField() { Binding = bindingTekiyoCd };
            masterSpread.Columns[2].Header = MstDisplay.TXT_TEKIYO_CD + MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[2].Width = 120d;
            // The code is limited to 36 bytes, so multi-byte characters use up the limit faster
            // than single-byte ones.
            masterSpread.Columns[2].CellType = new TextCellType()
            {
                MaxLength = 36,
                MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                IsInputMethodEnabled = true,
                Format = "9Aa",
            };

            Binding bindingTekiyoNm = new Binding()
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => model.TEKIYO_NM))
            };
            masterSpread.Columns[3].DataField = new BindingDataField() { Binding = bindingTekiyoNm };
            masterSpread.Columns[3].Header = MstDisplay.TXT_TEKIYO_NM;
            masterSpread.Columns[3].Width = 140d;
            // Unlike the code column, the name is limited by EDIT_WIDTH in characters.
            masterSpread.Columns[3].CellType = new TextCellType() { MaxLength = EDIT_WIDTH, MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Char };

            // Reference mode shifts the width from the code column to the name column: 26 plus 215
            // instead of 120 plus 140.
            if (myMode == WindowMode.REFERENCE)
            {
                masterSpread.Columns[2].Width = 26d;
                masterSpread.Columns[3].Width = 215d;
            }

            Binding bindingDispNo = new Binding()
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => model.DISP_NO))
            };
            masterSpread.Columns[4].DataField = new BindingDataField() { Binding = bindingDispNo };
            masterSpread.Columns[4].IsVisible = false;

            Binding bindingUpdateCd = new Binding()
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => model.UPDATE_CD))
            };
            masterSpread.Columns[5].DataField = new BindingDataField() { Binding = bindingUpdateCd };
            masterSpread.Columns[5].IsVisible = false;

            Binding bindingSedaiNo = new Binding()
            {
                Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => model.SEDAI_NO))
            };
            masterSpread.Columns[6].DataField = new BindingDataField() { Binding = bindingSedaiNo };
            masterSpread.Columns[6].IsVisible = false;

            // This instance exists only so that GetPropertyName can resolve the Children property
            // name.
            VmTree<UdtShumokuKamokuSaimokuTree> vmTree = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            HierarchicalDataTemplate dataTemplate = new HierarchicalDataTemplate()
            {
                ItemsSource = new Binding()
                {
                    Path = new PropertyPath(CommonUtility.GetPropertyName(() => vmTree.Children)),
                }
            };
            FrameworkElementFactory textBlock = new FrameworkElementFactory(typeof(TextBlock));
            // This path is a string literal, so unlike the lambda-based paths it does not follow a
            // rename of Tree or KOMOKU_NM.
            textBlock.SetBinding(TextBlock.TextProperty, new Binding("Tree.KOMOKU_NM"));
            dataTemplate.VisualTree = textBlock;
            masterTree.ItemTemplate = dataTemplate;
        }

        /// <summary>検索処理。</summary>
        public override void SearchMasterData()
        {
            searchSpread(masterSpread);
        }


        /// <summary>
        /// Groups rows by SEDAI_NO, SHUMOKU_CD, KAMOKU_CD and TEKIYO_CD and returns a new object
        /// holding only the key of the first group with more than one row. For example, two rows
        /// with the same generation 1 and codes A/B/C return {1, A, B, C}. Null codes compare
        /// equal, so two rows with null codes and the same other values also count as duplicates.
        /// An empty or fully unique list returns null.
        /// </summary>
        private UdtMstKenTekiyo primaryCheck(IEnumerable<UdtMstKenTekiyo> list)
        {
            var primaryCheck = list.GroupBy(aa => new
            {
                aa.SEDAI_NO,
                aa.SHUMOKU_CD,
                aa.KAMOKU_CD,
                aa.TEKIYO_CD
            }).Select(item => new { Key = item.Key, Num = item.Count() });
            foreach (var chk in primaryCheck)
            {
                if (chk.Num > 1)
                {
                    return new UdtMstKenTekiyo()
                    {
                        SEDAI_NO = chk.Key.SEDAI_NO,
                        SHUMOKU_CD = chk.Key.SHUMOKU_CD,
                        KAMOKU_CD = chk.Key.KAMOKU_CD,
                        TEKIYO_CD = chk.Key.TEKIYO_CD
                    };
                }
            }
            return null;
        }

        /// <summary>
        /// This counts live grid rows missing the code, the name, the category code or the subject
        /// code. Any count above zero blocks the save.
        /// </summary>
        private int checkKeyKomoku()
        {
            // 絞込入力必須項目入力チェック
            return this.mstKenTekiyoEdit
                       .Where(mstData => string.IsNullOrEmpty(mstData.TEKIYO_CD) ||
                                         string.IsNullOrEmpty(mstData.TEKIYO_NM) ||
                                         string.IsNullOrEmpty(mstData.SHUMOKU_CD) ||
                                         string.IsNullOrEmpty(mstData.KAMOKU_CD))
                       .Count();
        }

        /// <summary>
        /// Renumbers DISP_NO as 1, 2, 3 and so on in the order the caller enumerates the rows, so
        /// the caller's ordering decides the result. For example, rows with 5, 2, 9 become 1, 2, 3,
        /// and the second row is not written because it already matches.
        /// </summary>
        private void setDispNo(IEnumerable<UdtMstKenTekiyo> mstData)
        {
            int? num = 1;
            foreach (UdtMstKenTekiyo row in mstData)
            {
                if (row.DISP_NO != num || row.DISP_NO != num)
                {
                    row.DISP_NO = num;
                }
                // num starts at 1 and is never null, so it rises by one on each row.
                num = num + 1 ?? default(int?);
            }
        }

        /// <summary>
        /// Pairs every selectList row with every edit row. A selected row is kept when some edit
        /// row with the same TEKIYO_CD is not marked "I". Every other selected row is marked "D"
        /// and returned sorted by DISP_NO. For example, with selected codes X and Y, where the edit
        /// row X is unchanged and the edit row Y is "I", only Y is marked "D". The match uses
        /// TEKIYO_CD alone, not the category or subject code.
        /// </summary>
        private IEnumerable<UdtMstKenTekiyo> deleteMstDataShiborikomi()
        {
            var defData = selectList
                .SelectMany(mstData => this.mstKenTekiyoEdit, (mstData, mstDataEdit) => new { mstData, mstDataEdit })
                .Where(a => a.mstData.TEKIYO_CD == a.mstDataEdit.TEKIYO_CD && a.mstDataEdit.UPDATE_CD != "I")
                .Select(a => a.mstData).ToArray();

            IEnumerable<UdtMstKenTekiyo> selDel = this.selectList
                .Where(delData => !defData.Contains(delData))
                .OrderBy(delData => delData.DISP_NO).ToArray();

            foreach (UdtMstKenTekiyo row in selDel)
            {
                // This changes the selectList objects themselves, not copies.
                row.UPDATE_CD = "D";
            }
            return selDel;
        }

        /// <summary>
        /// Returns the edit rows that carry any UPDATE_CD, ordered by DISP_NO, followed by the
        /// deletion rows passed in. Union drops rows that are equal to ones already taken.
        /// </summary>
        private IEnumerable<UdtMstKenTekiyo> updateMstDataShiborikomi(IEnumerable<UdtMstKenTekiyo> enumerable)
        {
            IEnumerable<UdtMstKenTekiyo> updateDataTemp = mstKenTekiyoEdit
                .Where(mstData => !string.IsNullOrEmpty(mstData.UPDATE_CD))
                .OrderBy(mstData => mstData.DISP_NO)
                .ToArray();
            if (enumerable.Count() > 0)
            {
                // Union is evaluated lazily, so the combined sequence is only produced when the
                // caller enumerates it.
                return updateDataTemp.Union(enumerable);
            }
            return updateDataTemp;
        }
    }
}
