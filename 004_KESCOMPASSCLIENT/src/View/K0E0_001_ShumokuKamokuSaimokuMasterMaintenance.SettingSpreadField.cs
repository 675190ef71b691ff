/*
 * Builds the column layout of the master-maintenance grid `masterSpread` for one of three master
 * levels, chosen by `spreadMode`, and trims or extends it by the window mode `myMode`. The method
 * first fixes the column count and then fills columns in order through a single running index.
 * Each level's own key, name and flag columns come first, then a block of columns shared by all
 * levels, then bookkeeping columns only in READ and WRITE mode. Headers come from the resource
 * classes. Combo boxes draw their choices from the lists `mstTaniList`, `uchiwakeShubetsuList`,
 * `uchiwakeSuUchiwakeKbnList` and `kenchikuSetsubiKbnList`, which must be filled before this runs.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Windows;
using System.Windows.Data;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 種目・科目・細目マスタメンテナンス画面
    /// </summary>
    internal partial class K0E0_001_ShumokuKamokuSaimokuMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region method
        /// <summary>
        /// スプレッド項目設定
        /// </summary>
        public override void settingSpreadField()
        {
            // `i` is the running column index: every filled column advances it by one, so the
            // order of the blocks below is the left-to-right order of the grid.
            int i = 0;
            // One shared text cell type, limited in bytes rather than characters to `LENGTH_TEXT`,
            // is reused by the name and print-symbol columns. The code columns get their own
            // tighter limits.
            var TextType = new TextCellType { MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte, MaxLength = LENGTH_TEXT };
            var CheckType = new CheckBoxCellType();

            // A blank general-name record exists only to read its property names. `HANYO_NM`
            // becomes the text shown in a combo box and `HANYO_MEISHO_KBN` the value stored, for
            // all three general-name combo columns.
            var hanyo = new UdtHanyoNameRet();
            var hanyoNmPropertyName = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => hanyo.HANYO_NM);
            var hanyoMeishoKbnPropertyName = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => hanyo.HANYO_MEISHO_KBN);

            // These blank master records only supply property names for binding paths. The
            // bindings themselves resolve by name against whatever row objects the grid holds.
            UdtMstShumoku shumoku = new UdtMstShumoku();
            UdtMstKamoku kamoku = new UdtMstKamoku();
            UdtMstSaimoku saimoku = new UdtMstSaimoku();
            // Resetting to zero drops any columns left from an earlier layout before the new count
            // is applied.
            masterSpread.ColumnCount = 0;
            // Each count must equal the number of columns the code below fills for that level and
            // mode. For example, the top level in REFERENCE mode fills code and name (2), six
            // shared columns (8) and the building/equipment column (9). READ and WRITE add display
            // number, update code and generation number (12).
            switch (this.spreadMode)
            {
                case SPREAD_MODE.SHUMOKU:
                    switch (this.myMode)
                    {
                        case WindowMode.READ:
                        case WindowMode.WRITE:
                            masterSpread.ColumnCount = 12;
                            break;
                        case WindowMode.REFERENCE:
                            masterSpread.ColumnCount = 9;
                            break;
                    }
                    break;
                case SPREAD_MODE.KAMOKU:
                    switch (this.myMode)
                    {
                        case WindowMode.READ:
                        case WindowMode.WRITE:
                            masterSpread.ColumnCount = 12;
                            break;
                        case WindowMode.REFERENCE:
                            masterSpread.ColumnCount = 9;
                            break;
                    }
                    break;
                case SPREAD_MODE.SAIMOKU:
                    switch (this.myMode)
                    {
                        case WindowMode.READ:
                        case WindowMode.WRITE:
                            // The lowest level fills six columns of its own before the shared
                            // block: 6 + 6 = 12 in REFERENCE, plus 3 = 15 in READ and WRITE.
                            masterSpread.ColumnCount = 15;
                            break;
                        case WindowMode.REFERENCE:
                            masterSpread.ColumnCount = 12;
                            break;
                    }
                    break;
            }

            switch (spreadMode)
            {
                case SPREAD_MODE.SHUMOKU:
                    // The top-level code column accepts at most 2 bytes. Its header carries the
                    // required-item mark appended to the label.
                    masterSpread.Columns[i].Header = Resource.MstDisplay.TXT_SHUMOKU_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[i].CellType = new TextCellType { MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte, MaxLength = 2 };
                    masterSpread.Columns[i].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_CD)) } };
                    masterSpread.Columns[i].Width = 120;
                    i++;
                    masterSpread.Columns[i].Header = Resource.MstDisplay.TXT_SHUMOKU_NM;
                    masterSpread.Columns[i].CellType = TextType;
                    masterSpread.Columns[i].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_NM)) } };
                    masterSpread.Columns[i].Width = 100;
                    i++;
                    break;
                case SPREAD_MODE.KAMOKU:
                    masterSpread.Columns[i].Header = Resource.MstDisplay.TXT_KAMOKU_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[i].CellType = new TextCellType { MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte, MaxLength = 4 };
                    masterSpread.Columns[i].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD)) } };
                    masterSpread.Columns[i].Width = 120;
                    i++;
                    // The middle level keeps the parent code in a hidden column, so the value
                    // travels with each row without being shown.
                    masterSpread.Columns[i].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => kamoku.SHUMOKU_CD)) } };
                    masterSpread.Columns[i].IsVisible = false;
                    i++;
                    masterSpread.Columns[i].Header = Resource.Display.TXT_KAMOKU_NAME;
                    masterSpread.Columns[i].CellType = TextType;
                    masterSpread.Columns[i].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM)) } };
                    masterSpread.Columns[i].Width = 100;
                    i++;
                    break;
                case SPREAD_MODE.SAIMOKU:
                    masterSpread.Columns[i].Header = Resource.MstDisplay.TXT_SAIMOKU_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[i].CellType = new TextCellType { MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte, MaxLength = 4 };
                    masterSpread.Columns[i].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_CD)) } };
                    masterSpread.Columns[i].Width = 120;
                    i++;
                    // The lowest level keeps both parent codes, top and middle, in hidden columns,
                    // bringing its key columns to four.
                    masterSpread.Columns[i].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => saimoku.SHUMOKU_CD)) } };
                    masterSpread.Columns[i].IsVisible = false;
                    i++;
                    masterSpread.Columns[i].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => saimoku.KAMOKU_CD)) } };
                    masterSpread.Columns[i].IsVisible = false;
                    i++;
                    masterSpread.Columns[i].Header = Resource.Display.TXT_SAIMOKU_NAME;
                    masterSpread.Columns[i].CellType = TextType;
                    masterSpread.Columns[i].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_NM)) } };
                    masterSpread.Columns[i].Width = 100;
                    i++;
                    // Two required check-box flag columns, centred, exist only at the lowest
                    // level.
                    masterSpread.Columns[i].Header = Resource.MstDisplay.TXT_GAICHU_FLG + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[i].CellType = CheckType;
                    masterSpread.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
                    masterSpread.Columns[i].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => saimoku.GAICHU_FLG)) } };
                    masterSpread.Columns[i].Width = 120;
                    i++;
                    masterSpread.Columns[i].Header = Resource.MstDisplay.TXT_SLEEVE_UMU_FLG + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[i].CellType = CheckType;
                    masterSpread.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
                    masterSpread.Columns[i].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => saimoku.SLEEVE_UMU_FLG)) } };
                    masterSpread.Columns[i].Width = 120;
                    i++;
                    break;
            }
            // From here the columns are shared by all three levels. They bind by the property
            // names of the top-level record, so the middle and lowest row types must expose
            // properties with the same names.
            masterSpread.Columns[i].Header = Resource.MstDisplay.TXT_KUBUN_FLG;
            masterSpread.Columns[i].CellType = CheckType;
            masterSpread.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
            masterSpread.Columns[i].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => shumoku.KUBUN_FLG)) } };
            masterSpread.Columns[i].Width = 100;
            // Below the top level, the class flag is marked required, and its width grows from 100
            // to 120 to fit the longer header.
            if (spreadMode != SPREAD_MODE.SHUMOKU)
            {
                masterSpread.Columns[i].Header += Resource.MstDisplay.TXT_REQUIRED_ITEM;
                masterSpread.Columns[i].Width += 20;
            }
            i++;
            masterSpread.Columns[i].Header = Resource.MstDisplay.TXT_TANI;
            var mTani = new UdtMstTani();
            // The unit combo shows `TANI_NM` from `mstTaniList` but writes `TANI_CD` into the
            // row's `TANI_CD` property.
            masterSpread.Columns[i].CellType = new ComboBoxCellType
            {
                ContentPath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => mTani.TANI_NM),
                SelectedValuePath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => mTani.TANI_CD),
                ItemsSource = mstTaniList
            };
            masterSpread.Columns[i].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => shumoku.TANI_CD)) } };
            masterSpread.Columns[i].Width = 100;
            i++;
            masterSpread.Columns[i].Header = Resource.Display.TXT_UCHIWAKE_SHUBETSU_KBN;
            {
                // The breakdown-type combo stores the general-name `HANYO_MEISHO_KBN` value into
                // `UCHIWAKE_SHUBETSU_KBN` while showing `HANYO_NM`.
                masterSpread.Columns[i].CellType = new ComboBoxCellType
                {
                    ContentPath = hanyoNmPropertyName,
                    SelectedValuePath = hanyoMeishoKbnPropertyName,
                    ItemsSource = uchiwakeShubetsuList
                };
                masterSpread.Columns[i].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => shumoku.UCHIWAKE_SHUBETSU_KBN)) } };
                masterSpread.Columns[i].Width = 100;
                i++;
                masterSpread.Columns[i].Header = Resource.Display.TXT_UCHIWAKE_SU_KBN;
                {

                    // The next combo uses the same general-name paths but a different list, and
                    // binds to `UCHIWAKE_SU_UCHI_KBN`.
                    masterSpread.Columns[i].CellType = new ComboBoxCellType
                    {
                        ContentPath = hanyoNmPropertyName,
                        SelectedValuePath = hanyoMeishoKbnPropertyName,
                        ItemsSource = uchiwakeSuUchiwakeKbnList
                    }; masterSpread.Columns[i].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => shumoku.UCHIWAKE_SU_UCHI_KBN)) } };
                    masterSpread.Columns[i].Width = 100;
                    i++;
                    // Two free-text print page symbol columns follow, both under the shared byte
                    // limit.
                    masterSpread.Columns[i].Header = Resource.MstDisplay.TXT_PRT_PAGE_KIGO;
                    masterSpread.Columns[i].CellType = TextType;
                    masterSpread.Columns[i].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => shumoku.PRT_PAGE_KIGO)) } };
                    masterSpread.Columns[i].Width = 100;
                    i++;
                    masterSpread.Columns[i].Header = Resource.MstDisplay.TXT_PRT_PAGE_KIGO_2;
                    masterSpread.Columns[i].CellType = TextType;
                    masterSpread.Columns[i].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => shumoku.PRT_PAGE_KIGO_2)) } };
                    masterSpread.Columns[i].Width = 100;
                    i++;
                    // Only the top level gets the required building/equipment class combo. This is
                    // why its column counts match the middle level's even though it has one fewer
                    // key column.
                    if (spreadMode == SPREAD_MODE.SHUMOKU)
                    {
                        masterSpread.Columns[i].Header = Resource.MstDisplay.TXT_KENCHIKU_SETSUBI_KBN + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                        masterSpread.Columns[i].CellType = TextType;
                        // This combo cell type replaces the text cell type set on the previous
                        // line, so the column edits through the list `kenchikuSetsubiKbnList`.
                        masterSpread.Columns[i].CellType = new ComboBoxCellType
                        {
                            ContentPath = hanyoNmPropertyName,
                            SelectedValuePath = hanyoMeishoKbnPropertyName,
                            ItemsSource = kenchikuSetsubiKbnList
                        };
                        masterSpread.Columns[i].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => shumoku.KENCHIKU_SETSUBI_KBN)) } };
                        masterSpread.Columns[i].Width = 120;
                        i++;
                    }
                    // REFERENCE mode stops here. READ and WRITE add the required display-order
                    // column and two hidden columns, which account for the extra 3 in the counts
                    // above.
                    switch (myMode)
                    {
                        case WindowMode.READ:
                        case WindowMode.WRITE:
                            masterSpread.Columns[i].Header = Resource.MstDisplay.TXT_DISP_NO + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                            masterSpread.Columns[i].CellType = TextType;
                            masterSpread.Columns[i].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => shumoku.DISP_NO)) } };
                            masterSpread.Columns[i].Width = 120;
                            i++;
                            // The update code is bound but hidden, so each row carries it through
                            // editing without showing it.
                            masterSpread.Columns[i].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => shumoku.UPDATE_CD)) } };
                            masterSpread.Columns[i].IsVisible = false;
                            i++;
                            // The generation number is the last column. No increment follows it,
                            // so `i` ends at the count minus one.
                            masterSpread.Columns[i].DataField = new BindingDataField() { Binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => shumoku.SEDAI_NO)) } };
                            masterSpread.Columns[i].IsVisible = false;
                            break;
                    }
                }
            }
        }
        #endregion
    }
}
