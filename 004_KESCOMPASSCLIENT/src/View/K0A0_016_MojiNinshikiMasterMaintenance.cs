/*
 * Sets up the 28 columns of the inherited masterSpread grid and binds each one to a property of
 * UdtMstMojiNinshiki, picking one of three layouts from base.myMode. READ and REFERENCE build the
 * same display-only layout, in which every visible column is locked and no input limits are set.
 * WRITE leaves columns 1, 2, 9 and 10 to 26 without a Locked assignment and gives them length
 * limits, and for columns 1, 2 and 9 also input-method and format settings. In all three layouts,
 * columns 3 to 8 are locked and shaded with a brush made from LOCK_COL_COLOR, columns 0 and 27 are
 * hidden, and column 16 gets a thick black right border that divides the OK_ columns from the NG_
 * columns. A mode that none of the three cases matches leaves the grid exactly as it was.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Resource;
using SYMETEC_COMMON_LIB.Utility;
using System.Windows.Data;
using System.Windows.Media;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 文字認識テーブルマスターメンテナンスの列設定を行います
    /// </summary>
    public partial class K0A0_016_MojiNinshikiMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {
        /// <summary>
        /// 列設定を行います
        /// </summary>
        public override void settingSpreadField()
        {


                    // This instance is used only inside the lambdas handed to
                    // CommonUtility.GetPropertyName, and what that call returns becomes each
                    // column's binding path. Nothing in this method reads or writes the object's
                    // values. Because the paths come from property expressions rather than typed
                    // strings, a property renamed in UdtMstMojiNinshiki either carries through to
                    // these bindings or stops compiling here.
                    UdtMstMojiNinshiki udt = new UdtMstMojiNinshiki();
                    // One local is reused for every column, but each block assigns a newly
                    // constructed Binding before using it. So no two columns share a Binding
                    // object, and changing one column's binding cannot affect another.
                    Binding binding;

            // The switch has no default section, so a mode other than READ, WRITE or REFERENCE
            // leaves the column count and every column setting unchanged. All case sections share
            // a single variable scope in C#. That is why WRITE can assign textCellType and
            // dateCellType without declaring them, and why the brush and cell-type locals in WRITE
            // and REFERENCE need names that differ from those declared in READ.
            switch (base.myMode)
            {
                // The display-only layout: every column that has a header is locked, and no cell
                // type gets MaxLength, input-method or format settings, so what shows is whatever
                // the bound properties hold.
                case WindowMode.READ:
                    // The blocks below index columns up to 27, so the count has to be set first
                    // and has to stay at least 28. Adding a column means raising this number in
                    // all three cases, because each case sets its own count.
                    masterSpread.ColumnCount = 28;

                    // This first instance is replaced before any column uses it. Each block below
                    // assigns a new TextCellType before setting CellType, so in this case every
                    // column owns a separate cell type object.
                    TextCellType textCellType = new TextCellType();
                    DateTimeCellType dateCellType = new DateTimeCellType();

                    // ColorConverter parses the inherited LOCK_COL_COLOR value and the result is
                    // cast to Color. If the converter cannot parse the value, the call throws
                    // here, after ColumnCount has been set but before any column is configured, so
                    // the grid is left with 28 unconfigured columns.
                    var lockedColor = ((Color)new ColorConverter().ConvertFrom(LOCK_COL_COLOR));
                    // One brush is shared by every shaded column in this case: 3, 4, 5, 6, 7 and
                    // 8. In READ, columns 1, 2, 9 and 10 to 26 are locked too but are not shaded,
                    // so here the shading marks a group of columns rather than the lock itself.
                    System.Windows.Media.SolidColorBrush lockColor = new SolidColorBrush(lockedColor);

                            // Column 0 is bound but hidden, so each row carries
                            // MOJI_TOROKU_KAISHA_NO without showing it. That is why no header,
                            // width or cell type is set for it.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.MOJI_TOROKU_KAISHA_NO)) };
                            masterSpread.Columns[0].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[0].IsVisible = false;

                            // Column 1 is the first visible column. Its header joins two
                            // MstDisplay texts: the column caption followed by TXT_REQUIRED_ITEM.
                            // The same suffix appears only on columns 1, 2 and 9, in every mode.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.MEISHO_CD)) };
                            masterSpread.Columns[1].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[1].Header = MstDisplay.TXT_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                            masterSpread.Columns[1].Width = 90;
                            textCellType = new TextCellType();
                            masterSpread.Columns[1].CellType = textCellType;
                            // Locked without shading. In WRITE this same column has no Locked
                            // assignment, which is the main difference between the two layouts for
                            // the code columns.
                            masterSpread.Columns[1].Locked = true;

                            // Column 2 follows the same pattern as column 1, with the
                            // required-item suffix on its header. Its width of 100 matches most
                            // other text columns; column 1 is the only one at 90.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD)) };
                            masterSpread.Columns[2].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[2].Header = MstDisplay.TXT_TEKIYO_CODE + MstDisplay.TXT_REQUIRED_ITEM;
                            masterSpread.Columns[2].Width = 100;
                            textCellType = new TextCellType();
                            masterSpread.Columns[2].CellType = textCellType;
                            masterSpread.Columns[2].Locked = true;

                            // The blocks do not run in column order. Columns 5 and 6 are set
                            // before 3 and 4, and 7 and 8 come last. Only the index inside
                            // Columns[...] decides where a column appears. Statements can be moved
                            // freely, but changing an index moves a column and can leave another
                            // index unconfigured.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_NM)) };
                            masterSpread.Columns[5].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[5].Header = MstDisplay.TXT_NM;
                            masterSpread.Columns[5].Width = 100;
                            textCellType = new TextCellType();
                            masterSpread.Columns[5].CellType = textCellType;
                            masterSpread.Columns[5].Locked = true;
                            // Column 5 is the first member of the shaded group. Its background
                            // brush is the one built above from LOCK_COL_COLOR.
                            masterSpread.Columns[5].Background = lockColor;

                            // The header text comes from MstDisplay.TXT_KIKAKU rather than a
                            // constant named after TEI_TEKIYO_NM. The caption and the bound
                            // property are chosen independently, so renaming one does not change
                            // the other.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_TEKIYO_NM)) };
                            masterSpread.Columns[6].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[6].Header = MstDisplay.TXT_KIKAKU;
                            masterSpread.Columns[6].Width = 100;
                            textCellType = new TextCellType();
                            masterSpread.Columns[6].CellType = textCellType;
                            masterSpread.Columns[6].Locked = true;
                            masterSpread.Columns[6].Background = lockColor;

                            // Column 9 carries the third required-item header. Like columns 1 and
                            // 2, it is locked here but left without a Locked assignment in WRITE.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.YUSEN_NO)) };
                            masterSpread.Columns[9].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[9].Header = MstDisplay.TXT_YUSEN_NO + MstDisplay.TXT_REQUIRED_ITEM;
                            masterSpread.Columns[9].Width = 70;
                            textCellType = new TextCellType();
                            masterSpread.Columns[9].CellType = textCellType;
                            masterSpread.Columns[9].Locked = true;

                            // The headers of columns 3 and 4 are not taken directly from
                            // MstDisplay. They come from
                            // Utility.CaptionChangeUtility.CaptionChange, which receives the
                            // MstDisplay text as its third argument. The two calls differ only in
                            // their second argument, 1 for column 3 and 2 for column 4.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_KAKERITSU_CD)) };
                            masterSpread.Columns[3].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[3].Header = Utility.CaptionChangeUtility.CaptionChange(8650, 1, MstDisplay.TXT_TEI_KAKERITSU_CD);
                            masterSpread.Columns[3].Width = 70;
                            textCellType = new TextCellType();
                            masterSpread.Columns[3].CellType = textCellType;
                            masterSpread.Columns[3].Locked = true;
                            // Columns 3 and 4 are 70 wide, like column 9, and both are shaded with
                            // the shared lock brush.
                            masterSpread.Columns[3].Background = lockColor;

                            // Column 4 sits next to column 3 in the grid even though its block
                            // comes after column 9's. Its header uses the same CaptionChange call
                            // with 2 as the second argument.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_KAKERITSU_NM)) };
                            masterSpread.Columns[4].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[4].Header = Utility.CaptionChangeUtility.CaptionChange(8650, 2, MstDisplay.TXT_TEI_KAKERITSU_NM);
                            masterSpread.Columns[4].Width = 70;
                            textCellType = new TextCellType();
                            masterSpread.Columns[4].CellType = textCellType;
                            masterSpread.Columns[4].Locked = true;
                            masterSpread.Columns[4].Background = lockColor;
                            
                            // Columns 10 to 16 hold the OK_ properties: one OK_1_MEISAI_NM, then
                            // OK_1 to OK_5 _TEKIYO_NM in columns 11 to 15, then OK_1_TANI_NM. The
                            // NG_ group that follows has five MEISAI_NM columns instead of one and
                            // no TANI_NM column.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.OK_1_MEISAI_NM)) };
                            masterSpread.Columns[10].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[10].Header = MstDisplay.TXT_OK_WORD_NM;
                            masterSpread.Columns[10].Width = 100;
                            textCellType = new TextCellType();
                            masterSpread.Columns[10].CellType = textCellType;
                            masterSpread.Columns[10].Locked = true;

                            // Columns 11 to 15 map OK_n_TEKIYO_NM to TXT_OK_WORD_TEKI_n for n from
                            // 1 to 5. A new OK column would need an index beyond 16, which would
                            // push the NG group along.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.OK_1_TEKIYO_NM)) };
                            masterSpread.Columns[11].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[11].Header = MstDisplay.TXT_OK_WORD_TEKI_1;
                            masterSpread.Columns[11].Width = 100;
                            textCellType = new TextCellType();
                            masterSpread.Columns[11].CellType = textCellType;
                            masterSpread.Columns[11].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.OK_2_TEKIYO_NM)) };
                            masterSpread.Columns[12].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[12].Header = MstDisplay.TXT_OK_WORD_TEKI_2;
                            masterSpread.Columns[12].Width = 100;
                            textCellType = new TextCellType();
                            masterSpread.Columns[12].CellType = textCellType;
                            masterSpread.Columns[12].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.OK_3_TEKIYO_NM)) };
                            masterSpread.Columns[13].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[13].Header = MstDisplay.TXT_OK_WORD_TEKI_3;
                            masterSpread.Columns[13].Width = 100;
                            textCellType = new TextCellType();
                            masterSpread.Columns[13].CellType = textCellType;
                            masterSpread.Columns[13].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.OK_4_TEKIYO_NM)) };
                            masterSpread.Columns[14].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[14].Header = MstDisplay.TXT_OK_WORD_TEKI_4;
                            masterSpread.Columns[14].Width = 100;
                            textCellType = new TextCellType();
                            masterSpread.Columns[14].CellType = textCellType;
                            masterSpread.Columns[14].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.OK_5_TEKIYO_NM)) };
                            masterSpread.Columns[15].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[15].Header = MstDisplay.TXT_OK_WORD_TEKI_5;
                            masterSpread.Columns[15].Width = 100;
                            textCellType = new TextCellType();
                            masterSpread.Columns[15].CellType = textCellType;
                            masterSpread.Columns[15].Locked = true;

                            // Column 16 is the last OK_ column and the only one bound to a TANI_NM
                            // property inside that group. The separate TANI_NM binding sits in
                            // column 7.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.OK_1_TANI_NM)) };
                            masterSpread.Columns[16].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[16].Header = MstDisplay.TXT_OK_WORD_TANI;
                            masterSpread.Columns[16].Width = 100;
                            textCellType = new TextCellType();
                            masterSpread.Columns[16].CellType = textCellType;
                            masterSpread.Columns[16].Locked = true;
                            // The thick black right border on column 16 draws the divide between
                            // the OK_ columns and the NG_ columns that start at 17. The same
                            // border is set in all three modes.
                            masterSpread.Columns[16].BorderRight = new GrapeCity.Windows.SpreadGrid.BorderLine(System.Windows.Media.Colors.Black, GrapeCity.Windows.SpreadGrid.BorderLineStyle.Thick);

                            // Columns 17 to 21 bind NG_1 to NG_5 _MEISAI_NM to headers
                            // TXT_NG_WORD_NM_1 to _5. Columns 22 to 26 then bind NG_1 to NG_5
                            // _TEKIYO_NM. Each numbered property lands exactly five columns apart:
                            // for example, NG_3_MEISAI_NM is in 19 and NG_3_TEKIYO_NM is in 24.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_1_MEISAI_NM)) };
                            masterSpread.Columns[17].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[17].Header = MstDisplay.TXT_NG_WORD_NM_1;
                            masterSpread.Columns[17].Width = 100;
                            textCellType = new TextCellType();
                            masterSpread.Columns[17].CellType = textCellType;
                            masterSpread.Columns[17].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_2_MEISAI_NM)) };
                            masterSpread.Columns[18].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[18].Header = MstDisplay.TXT_NG_WORD_NM_2;
                            masterSpread.Columns[18].Width = 100;
                            textCellType = new TextCellType();
                            masterSpread.Columns[18].CellType = textCellType;
                            masterSpread.Columns[18].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_3_MEISAI_NM)) };
                            masterSpread.Columns[19].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[19].Header = MstDisplay.TXT_NG_WORD_NM_3;
                            masterSpread.Columns[19].Width = 100;
                            textCellType = new TextCellType();
                            masterSpread.Columns[19].CellType = textCellType;
                            masterSpread.Columns[19].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_4_MEISAI_NM)) };
                            masterSpread.Columns[20].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[20].Header = MstDisplay.TXT_NG_WORD_NM_4;
                            masterSpread.Columns[20].Width = 100;
                            textCellType = new TextCellType();
                            masterSpread.Columns[20].CellType = textCellType;
                            masterSpread.Columns[20].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_5_MEISAI_NM)) };
                            masterSpread.Columns[21].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[21].Header = MstDisplay.TXT_NG_WORD_NM_5;
                            masterSpread.Columns[21].Width = 100;
                            textCellType = new TextCellType();
                            masterSpread.Columns[21].CellType = textCellType;
                            masterSpread.Columns[21].Locked = true;

                            // The second NG block starts here, in column 22, and runs to 26. That
                            // makes 26 the highest visible index, and only the hidden column 27
                            // follows it.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_1_TEKIYO_NM)) };
                            masterSpread.Columns[22].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[22].Header = MstDisplay.TXT_NG_WORD_TEKI_1;
                            masterSpread.Columns[22].Width = 100;
                            textCellType = new TextCellType();
                            masterSpread.Columns[22].CellType = textCellType;
                            masterSpread.Columns[22].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_2_TEKIYO_NM)) };
                            masterSpread.Columns[23].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[23].Header = MstDisplay.TXT_NG_WORD_TEKI_2;
                            masterSpread.Columns[23].Width = 100;
                            textCellType = new TextCellType();
                            masterSpread.Columns[23].CellType = textCellType;
                            masterSpread.Columns[23].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_3_TEKIYO_NM)) };
                            masterSpread.Columns[24].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[24].Header = MstDisplay.TXT_NG_WORD_TEKI_3;
                            masterSpread.Columns[24].Width = 100;
                            textCellType = new TextCellType();
                            masterSpread.Columns[24].CellType = textCellType;
                            masterSpread.Columns[24].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_4_TEKIYO_NM)) };
                            masterSpread.Columns[25].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[25].Header = MstDisplay.TXT_NG_WORD_TEKI_4;
                            masterSpread.Columns[25].Width = 100;
                            textCellType = new TextCellType();
                            masterSpread.Columns[25].CellType = textCellType;
                            masterSpread.Columns[25].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_5_TEKIYO_NM)) };
                            masterSpread.Columns[26].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[26].Header = MstDisplay.TXT_NG_WORD_TEKI_5;
                            masterSpread.Columns[26].Width = 100;
                            textCellType = new TextCellType();
                            masterSpread.Columns[26].CellType = textCellType;
                            masterSpread.Columns[26].Locked = true;

                            // Column 8 is the narrowest visible column at 50. It is set near the
                            // end but sits between column 7 and column 9 in the grid, and it
                            // belongs to the shaded locked group.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.UWAGAKI_KBN)) };
                            masterSpread.Columns[8].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[8].Header = MstDisplay.TXT_UWAGAKI;
                            masterSpread.Columns[8].Width = 50;
                            textCellType = new TextCellType();
                            masterSpread.Columns[8].CellType = textCellType;
                            masterSpread.Columns[8].Locked = true;
                            masterSpread.Columns[8].Background = lockColor;

                            // Column 27 is the last index that ColumnCount 28 allows. Like column
                            // 0, it is bound but hidden, so UPDATE_CD travels with each row
                            // without being shown.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) };
                            masterSpread.Columns[27].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[27].IsVisible = false;

                            // Column 7 is the last block in this case. It completes the shaded run
                            // 3 to 8, and its header comes from TXT_TANI.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.TANI_NM)) };
                            masterSpread.Columns[7].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[7].Header = MstDisplay.TXT_TANI;
                            masterSpread.Columns[7].Width = 100;
                            textCellType = new TextCellType();
                            masterSpread.Columns[7].CellType = textCellType;
                            masterSpread.Columns[7].Locked = true;
                            masterSpread.Columns[7].Background = lockColor;
                    // Leaving here skips the WRITE and REFERENCE sections. Their own ColumnCount
                    // and column settings never run in READ.
                    break;

                // The editing layout: columns 1, 2, 9 and 10 to 26 get no Locked assignment, and
                // their cell types carry length limits. The shaded group 3 to 8 stays locked as in
                // READ.
                case WindowMode.WRITE:
                    // The count is set again because this section does not run READ's statements.
                    // Every index used below still has to stay under it.
                    masterSpread.ColumnCount = 28;
                    // There is no declaration here because textCellType and dateCellType were
                    // declared in the READ section, which shares its scope with this one. This
                    // first TextCellType is replaced before column 1 uses it.
                    textCellType = new TextCellType();
                    dateCellType = new DateTimeCellType();

                    // These locals are named lckedColor and lckColor because lockedColor and
                    // lockColor already exist in the shared switch scope, so reusing those names
                    // would not compile. The parse of LOCK_COL_COLOR can throw here just as it can
                    // in READ.
                    var lckedColor = ((Color)new ColorConverter().ConvertFrom(LOCK_COL_COLOR));
                    System.Windows.Media.SolidColorBrush lckColor = new SolidColorBrush(lckedColor);


                            // The hidden column 0 is set up exactly as in READ. Only the visible
                            // columns differ between the layouts.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.MOJI_TOROKU_KAISHA_NO)) };
                            masterSpread.Columns[0].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[0].IsVisible = false;

                            // Column 1 gets no Locked assignment in this case, unlike READ. Its
                            // cell type is also the first one here that restricts input.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.MEISHO_CD)) };
                            masterSpread.Columns[1].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[1].Header = MstDisplay.TXT_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                            masterSpread.Columns[1].Width = 90;
                            textCellType = new TextCellType();
                            // The limit is 11 in LengthUnit.NativeUnits. Column 2 uses 36 in the
                            // same unit. Columns 1, 2 and 9 are the only ones in this case that
                            // set IsInputMethodEnabled and Format, and all three use the same
                            // Format string.
                            textCellType.MaxLength = 11;
                            textCellType.MaxLengthUnit = LengthUnit.NativeUnits;
                            textCellType.IsInputMethodEnabled = true;
                            textCellType.Format = "9";
                            masterSpread.Columns[1].CellType = textCellType;

                            // Column 2 follows column 1's settings apart from a longer limit:
                            // MaxLength 36 instead of 11, still in NativeUnits.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD)) };
                            masterSpread.Columns[2].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[2].Header = MstDisplay.TXT_TEKIYO_CODE + MstDisplay.TXT_REQUIRED_ITEM;
                            masterSpread.Columns[2].Width = 100;
                            textCellType = new TextCellType();
                            textCellType.MaxLength = 36;
                            textCellType.MaxLengthUnit = LengthUnit.NativeUnits;
                            textCellType.IsInputMethodEnabled = true;
                            textCellType.Format = "9";
                            masterSpread.Columns[2].CellType = textCellType;

                            // Columns 5 and 6 get a 1024 NativeUnits limit, but they are also
                            // locked. The limit only matters if the lock is ever lifted.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_NM)) };
                            masterSpread.Columns[5].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[5].Header = MstDisplay.TXT_NM;
                            masterSpread.Columns[5].Width = 100;
                            textCellType = new TextCellType();
                            textCellType.MaxLength = 1024;
                            textCellType.MaxLengthUnit = LengthUnit.NativeUnits;
                            masterSpread.Columns[5].CellType = textCellType;
                            masterSpread.Columns[5].Locked = true;
                            masterSpread.Columns[5].Background = lckColor;

                            // Column 6 mirrors column 5 in this case: a 1024 limit, locked, and
                            // shaded with lckColor.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_TEKIYO_NM)) };
                            masterSpread.Columns[6].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[6].Header = MstDisplay.TXT_KIKAKU;
                            masterSpread.Columns[6].Width = 100;
                            textCellType = new TextCellType();
                            textCellType.MaxLength = 1024;
                            textCellType.MaxLengthUnit = LengthUnit.NativeUnits;
                            masterSpread.Columns[6].CellType = textCellType;
                            masterSpread.Columns[6].Locked = true;
                            masterSpread.Columns[6].Background = lckColor;

                            // Column 9 has no Locked assignment here, and its text cell is set up
                            // like columns 1 and 2, with input-method and Format settings.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.YUSEN_NO)) };
                            masterSpread.Columns[9].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[9].Header = MstDisplay.TXT_YUSEN_NO + MstDisplay.TXT_REQUIRED_ITEM;
                            masterSpread.Columns[9].Width = 70;
                            textCellType = new TextCellType();
                            textCellType.MaxLength = 1024;
                            // This is the only cell type in this case measured in
                            // LengthUnit.Characters. Every other limit uses NativeUnits, so the
                            // same 1024 can allow a different amount of text depending on which
                            // unit the column uses.
                            textCellType.MaxLengthUnit = LengthUnit.Characters;
                            textCellType.IsInputMethodEnabled = true;
                            textCellType.Format = "9";
                            masterSpread.Columns[9].CellType = textCellType;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_KAKERITSU_CD)) };
                            masterSpread.Columns[3].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[3].Header = Utility.CaptionChangeUtility.CaptionChange(8650, 1, MstDisplay.TXT_TEI_KAKERITSU_CD);
                            masterSpread.Columns[3].Width = 70;
                            // No new TextCellType is created for column 3. It receives the same
                            // instance configured for column 9 just above, along with that
                            // instance's MaxLength 1024 in Characters, input-method and Format
                            // settings. Any change to that object's properties affects both
                            // columns. Column 3 is locked and shaded, so those settings do not
                            // come into play while the lock stands.
                            masterSpread.Columns[3].CellType = textCellType;
                            masterSpread.Columns[3].Locked = true;
                            masterSpread.Columns[3].Background = lckColor;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_KAKERITSU_NM)) };
                            masterSpread.Columns[4].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[4].Header = Utility.CaptionChangeUtility.CaptionChange(8650, 2, MstDisplay.TXT_TEI_KAKERITSU_NM);
                            masterSpread.Columns[4].Width = 70;
                            // Column 4 gets its own default TextCellType with no limits. It is
                            // locked and shaded like column 3.
                            textCellType = new TextCellType();
                            masterSpread.Columns[4].CellType = textCellType;
                            masterSpread.Columns[4].Locked = true;
                            masterSpread.Columns[4].Background = lckColor;

                            // From here through column 26, every column gets its own TextCellType
                            // with MaxLength 1024 in NativeUnits and no Locked assignment. These
                            // blocks differ only in index, bound property and header.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.OK_1_MEISAI_NM)) };
                            masterSpread.Columns[10].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[10].Header = MstDisplay.TXT_OK_WORD_NM;
                            masterSpread.Columns[10].Width = 100;
                            textCellType = new TextCellType();
                            textCellType.MaxLength = 1024;
                            textCellType.MaxLengthUnit = LengthUnit.NativeUnits;
                            masterSpread.Columns[10].CellType = textCellType;

                            // Columns 11 to 15 repeat the pattern for OK_1 to OK_5 _TEKIYO_NM,
                            // each with a separate 1024-unit cell type.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.OK_1_TEKIYO_NM)) };
                            masterSpread.Columns[11].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[11].Header = MstDisplay.TXT_OK_WORD_TEKI_1;
                            masterSpread.Columns[11].Width = 100;
                            textCellType = new TextCellType();
                            textCellType.MaxLength = 1024;
                            textCellType.MaxLengthUnit = LengthUnit.NativeUnits;
                            masterSpread.Columns[11].CellType = textCellType;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.OK_2_TEKIYO_NM)) };
                            masterSpread.Columns[12].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[12].Header = MstDisplay.TXT_OK_WORD_TEKI_2;
                            masterSpread.Columns[12].Width = 100;
                            textCellType = new TextCellType();
                            textCellType.MaxLength = 1024;
                            textCellType.MaxLengthUnit = LengthUnit.NativeUnits;
                            masterSpread.Columns[12].CellType = textCellType;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.OK_3_TEKIYO_NM)) };
                            masterSpread.Columns[13].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[13].Header = MstDisplay.TXT_OK_WORD_TEKI_3;
                            masterSpread.Columns[13].Width = 100;
                            textCellType = new TextCellType();
                            textCellType.MaxLength = 1024;
                            textCellType.MaxLengthUnit = LengthUnit.NativeUnits;
                            masterSpread.Columns[13].CellType = textCellType;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.OK_4_TEKIYO_NM)) };
                            masterSpread.Columns[14].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[14].Header = MstDisplay.TXT_OK_WORD_TEKI_4;
                            masterSpread.Columns[14].Width = 100;
                            textCellType = new TextCellType();
                            textCellType.MaxLength = 1024;
                            textCellType.MaxLengthUnit = LengthUnit.NativeUnits;
                            masterSpread.Columns[14].CellType = textCellType;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.OK_5_TEKIYO_NM)) };
                            masterSpread.Columns[15].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[15].Header = MstDisplay.TXT_OK_WORD_TEKI_5;
                            masterSpread.Columns[15].Width = 100;
                            textCellType = new TextCellType();
                            textCellType.MaxLength = 1024;
                            textCellType.MaxLengthUnit = LengthUnit.NativeUnits;
                            masterSpread.Columns[15].CellType = textCellType;

                            // Column 16 gets the same 1024 limit as the other OK_ columns, plus
                            // the group divider set on the next statements.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.OK_1_TANI_NM)) };
                            masterSpread.Columns[16].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[16].Header = MstDisplay.TXT_OK_WORD_TANI;
                            masterSpread.Columns[16].Width = 100;
                            textCellType = new TextCellType();
                            textCellType.MaxLength = 1024;
                            textCellType.MaxLengthUnit = LengthUnit.NativeUnits;
                            masterSpread.Columns[16].CellType = textCellType;
                            // This is the same thick right border as in READ, so the split between
                            // the OK_ and NG_ groups looks the same in every mode.
                            masterSpread.Columns[16].BorderRight = new GrapeCity.Windows.SpreadGrid.BorderLine(System.Windows.Media.Colors.Black, GrapeCity.Windows.SpreadGrid.BorderLineStyle.Thick);

                            // The NG_ group begins here. Columns 17 to 21 hold the five MEISAI_NM
                            // properties and columns 22 to 26 the five TEKIYO_NM properties, all
                            // with separate 1024 NativeUnits cell types and no lock.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_1_MEISAI_NM)) };
                            masterSpread.Columns[17].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[17].Header = MstDisplay.TXT_NG_WORD_NM_1;
                            masterSpread.Columns[17].Width = 100;
                            textCellType = new TextCellType();
                            textCellType.MaxLength = 1024;
                            textCellType.MaxLengthUnit = LengthUnit.NativeUnits;
                            masterSpread.Columns[17].CellType = textCellType;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_2_MEISAI_NM)) };
                            masterSpread.Columns[18].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[18].Header = MstDisplay.TXT_NG_WORD_NM_2;
                            masterSpread.Columns[18].Width = 100;
                            textCellType = new TextCellType();
                            textCellType.MaxLength = 1024;
                            textCellType.MaxLengthUnit = LengthUnit.NativeUnits;
                            masterSpread.Columns[18].CellType = textCellType;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_3_MEISAI_NM)) };
                            masterSpread.Columns[19].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[19].Header = MstDisplay.TXT_NG_WORD_NM_3;
                            masterSpread.Columns[19].Width = 100;
                            textCellType = new TextCellType();
                            textCellType.MaxLength = 1024;
                            textCellType.MaxLengthUnit = LengthUnit.NativeUnits;
                            masterSpread.Columns[19].CellType = textCellType;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_4_MEISAI_NM)) };
                            masterSpread.Columns[20].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[20].Header = MstDisplay.TXT_NG_WORD_NM_4;
                            masterSpread.Columns[20].Width = 100;
                            textCellType = new TextCellType();
                            textCellType.MaxLength = 1024;
                            textCellType.MaxLengthUnit = LengthUnit.NativeUnits;
                            masterSpread.Columns[20].CellType = textCellType;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_5_MEISAI_NM)) };
                            masterSpread.Columns[21].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[21].Header = MstDisplay.TXT_NG_WORD_NM_5;
                            masterSpread.Columns[21].Width = 100;
                            textCellType = new TextCellType();
                            textCellType.MaxLength = 1024;
                            textCellType.MaxLengthUnit = LengthUnit.NativeUnits;
                            masterSpread.Columns[21].CellType = textCellType;

                            // Column 22 starts the NG_ TEKIYO_NM run. Its number suffix matches
                            // the MEISAI_NM column five places to its left, for example NG_1 in 17
                            // and 22.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_1_TEKIYO_NM)) };
                            masterSpread.Columns[22].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[22].Header = MstDisplay.TXT_NG_WORD_TEKI_1;
                            masterSpread.Columns[22].Width = 100;
                            textCellType = new TextCellType();
                            textCellType.MaxLength = 1024;
                            textCellType.MaxLengthUnit = LengthUnit.NativeUnits;
                            masterSpread.Columns[22].CellType = textCellType;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_2_TEKIYO_NM)) };
                            masterSpread.Columns[23].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[23].Header = MstDisplay.TXT_NG_WORD_TEKI_2;
                            masterSpread.Columns[23].Width = 100;
                            textCellType = new TextCellType();
                            textCellType.MaxLength = 1024;
                            textCellType.MaxLengthUnit = LengthUnit.NativeUnits;
                            masterSpread.Columns[23].CellType = textCellType;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_3_TEKIYO_NM)) };
                            masterSpread.Columns[24].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[24].Header = MstDisplay.TXT_NG_WORD_TEKI_3;
                            masterSpread.Columns[24].Width = 100;
                            textCellType = new TextCellType();
                            textCellType.MaxLength = 1024;
                            textCellType.MaxLengthUnit = LengthUnit.NativeUnits;
                            masterSpread.Columns[24].CellType = textCellType;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_4_TEKIYO_NM)) };
                            masterSpread.Columns[25].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[25].Header = MstDisplay.TXT_NG_WORD_TEKI_4;
                            masterSpread.Columns[25].Width = 100;
                            textCellType = new TextCellType();
                            textCellType.MaxLength = 1024;
                            textCellType.MaxLengthUnit = LengthUnit.NativeUnits;
                            masterSpread.Columns[25].CellType = textCellType;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_5_TEKIYO_NM)) };
                            masterSpread.Columns[26].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[26].Header = MstDisplay.TXT_NG_WORD_TEKI_5;
                            masterSpread.Columns[26].Width = 100;
                            textCellType = new TextCellType();
                            textCellType.MaxLength = 1024;
                            textCellType.MaxLengthUnit = LengthUnit.NativeUnits;
                            masterSpread.Columns[26].CellType = textCellType;

                            // Column 8's cell type has a 1024 limit, but the column is locked and
                            // shaded, so in this case the limit has no effect while the lock
                            // stands.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.UWAGAKI_KBN)) };
                            masterSpread.Columns[8].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[8].Header = MstDisplay.TXT_UWAGAKI;
                            masterSpread.Columns[8].Width = 50;
                            textCellType = new TextCellType();
                            textCellType.MaxLength = 1024;
                            textCellType.MaxLengthUnit = LengthUnit.NativeUnits;
                            masterSpread.Columns[8].CellType = textCellType;
                            masterSpread.Columns[8].Locked = true;
                            masterSpread.Columns[8].Background = lckColor;

                            // The hidden column 27 keeps UPDATE_CD in each row here too. No cell
                            // type is set for it in any mode.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) };
                            masterSpread.Columns[27].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[27].IsVisible = false;

                            // Column 7 is the only locked column in this case whose cell type has
                            // no MaxLength at all. It closes the shaded group 3 to 8.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.TANI_NM)) };
                            masterSpread.Columns[7].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[7].Header = MstDisplay.TXT_TANI;
                            masterSpread.Columns[7].Width = 100;
                            textCellType = new TextCellType();
                            masterSpread.Columns[7].CellType = textCellType;
                            masterSpread.Columns[7].Locked = true;
                            masterSpread.Columns[7].Background = lckColor;

                    // This ends the WRITE layout. The REFERENCE section below rebuilds the
                    // display-only layout independently of READ.
                    break;

                // REFERENCE sets the same indexes, bindings, headers, widths, locks, shading and
                // border as READ. The differences are the local names and the fact that two
                // columns here reuse the previous column's cell type instance instead of getting a
                // new one.
                case WindowMode.REFERENCE:
                    // The count is set again for the same reason as in WRITE: this section does
                    // not run any earlier section's statements.
                    masterSpread.ColumnCount = 28;

                    // This is a new name, TedxtCellType, because textCellType is already declared
                    // in the shared switch scope. The same applies to TedateCellType, ckedColor
                    // and ckColor below.
                    TextCellType TedxtCellType = new TextCellType();
                    DateTimeCellType TedateCellType = new DateTimeCellType();

                    // This is the third parse of LOCK_COL_COLOR, with the same failure point as in
                    // the other two cases, before any column of this layout is configured.
                    var ckedColor = ((Color)new ColorConverter().ConvertFrom(LOCK_COL_COLOR));
                    System.Windows.Media.SolidColorBrush ckColor = new SolidColorBrush(ckedColor);


                            // The hidden column 0 is bound to MOJI_TOROKU_KAISHA_NO exactly as in
                            // the other modes.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.MOJI_TOROKU_KAISHA_NO)) };
                            masterSpread.Columns[0].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[0].IsVisible = false;

                            // Columns 1 and 2 are locked without shading, as in READ, and keep
                            // their required-item headers.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.MEISHO_CD)) };
                            masterSpread.Columns[1].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[1].Header = MstDisplay.TXT_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                            masterSpread.Columns[1].Width = 90;
                            TedxtCellType = new TextCellType();
                            masterSpread.Columns[1].CellType = TedxtCellType;
                            masterSpread.Columns[1].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD)) };
                            masterSpread.Columns[2].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[2].Header = MstDisplay.TXT_TEKIYO_CODE + MstDisplay.TXT_REQUIRED_ITEM;
                            masterSpread.Columns[2].Width = 100;
                            TedxtCellType = new TextCellType();
                            masterSpread.Columns[2].CellType = TedxtCellType;
                            masterSpread.Columns[2].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_NM)) };
                            masterSpread.Columns[5].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[5].Header = MstDisplay.TXT_NM;
                            masterSpread.Columns[5].Width = 100;
                            TedxtCellType = new TextCellType();
                            masterSpread.Columns[5].CellType = TedxtCellType;
                            masterSpread.Columns[5].Locked = true;
                            masterSpread.Columns[5].Background = ckColor;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_TEKIYO_NM)) };
                            masterSpread.Columns[6].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[6].Header = MstDisplay.TXT_KIKAKU;
                            masterSpread.Columns[6].Width = 100;
                            TedxtCellType = new TextCellType();
                            masterSpread.Columns[6].CellType = TedxtCellType;
                            masterSpread.Columns[6].Locked = true;
                            masterSpread.Columns[6].Background = ckColor;

                            // Column 9 is again locked and unshaded. The TextCellType created here
                            // is the one column 3 picks up next.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.YUSEN_NO)) };
                            masterSpread.Columns[9].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[9].Header = MstDisplay.TXT_YUSEN_NO + MstDisplay.TXT_REQUIRED_ITEM;
                            masterSpread.Columns[9].Width = 70;
                            TedxtCellType = new TextCellType();
                            masterSpread.Columns[9].CellType = TedxtCellType;
                            masterSpread.Columns[9].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_KAKERITSU_CD)) };
                            masterSpread.Columns[3].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[3].Header = Utility.CaptionChangeUtility.CaptionChange(8650, 1, MstDisplay.TXT_TEI_KAKERITSU_CD);
                            masterSpread.Columns[3].Width = 70;
                            // Column 3 takes the instance just assigned to column 9 rather than a
                            // new one. Both are plain default TextCellType objects here, so the
                            // grid shows the same result as READ, where column 3 gets its own
                            // instance.
                            masterSpread.Columns[3].CellType = TedxtCellType;
                            masterSpread.Columns[3].Locked = true;
                            masterSpread.Columns[3].Background = ckColor;

                            // Column 4 gets a fresh default instance, locked and shaded, with the
                            // same CaptionChange header call as in the other modes.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_KAKERITSU_NM)) };
                            masterSpread.Columns[4].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[4].Header = Utility.CaptionChangeUtility.CaptionChange(8650, 2, MstDisplay.TXT_TEI_KAKERITSU_NM);
                            masterSpread.Columns[4].Width = 70;
                            TedxtCellType = new TextCellType();
                            masterSpread.Columns[4].CellType = TedxtCellType;
                            masterSpread.Columns[4].Locked = true;
                            masterSpread.Columns[4].Background = ckColor;

                            // The OK_ group 10 to 16 is locked here, matching READ. In WRITE these
                            // columns have no Locked assignment.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.OK_1_MEISAI_NM)) };
                            masterSpread.Columns[10].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[10].Header = MstDisplay.TXT_OK_WORD_NM;
                            masterSpread.Columns[10].Width = 100;
                            TedxtCellType = new TextCellType();
                            masterSpread.Columns[10].CellType = TedxtCellType;
                            masterSpread.Columns[10].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.OK_1_TEKIYO_NM)) };
                            masterSpread.Columns[11].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[11].Header = MstDisplay.TXT_OK_WORD_TEKI_1;
                            masterSpread.Columns[11].Width = 100;
                            TedxtCellType = new TextCellType();
                            masterSpread.Columns[11].CellType = TedxtCellType;
                            masterSpread.Columns[11].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.OK_2_TEKIYO_NM)) };
                            masterSpread.Columns[12].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[12].Header = MstDisplay.TXT_OK_WORD_TEKI_2;
                            masterSpread.Columns[12].Width = 100;
                            TedxtCellType = new TextCellType();
                            masterSpread.Columns[12].CellType = TedxtCellType;
                            masterSpread.Columns[12].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.OK_3_TEKIYO_NM)) };
                            masterSpread.Columns[13].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[13].Header = MstDisplay.TXT_OK_WORD_TEKI_3;
                            masterSpread.Columns[13].Width = 100;
                            TedxtCellType = new TextCellType();
                            masterSpread.Columns[13].CellType = TedxtCellType;
                            masterSpread.Columns[13].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.OK_4_TEKIYO_NM)) };
                            masterSpread.Columns[14].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[14].Header = MstDisplay.TXT_OK_WORD_TEKI_4;
                            masterSpread.Columns[14].Width = 100;
                            // Column 14 reuses the instance created for column 13, since no new
                            // TextCellType is assigned between them. Both are unconfigured default
                            // objects, so the displayed result matches READ.
                            masterSpread.Columns[14].CellType = TedxtCellType;
                            masterSpread.Columns[14].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.OK_5_TEKIYO_NM)) };
                            masterSpread.Columns[15].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[15].Header = MstDisplay.TXT_OK_WORD_TEKI_5;
                            masterSpread.Columns[15].Width = 100;
                            TedxtCellType = new TextCellType();
                            masterSpread.Columns[15].CellType = TedxtCellType;
                            masterSpread.Columns[15].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.OK_1_TANI_NM)) };
                            masterSpread.Columns[16].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[16].Header = MstDisplay.TXT_OK_WORD_TANI;
                            masterSpread.Columns[16].Width = 100;
                            TedxtCellType = new TextCellType();
                            masterSpread.Columns[16].CellType = TedxtCellType;
                            masterSpread.Columns[16].Locked = true;
                            // This is the same thick right border on column 16 as in the other
                            // modes, separating the OK_ group from the NG_ group.
                            masterSpread.Columns[16].BorderRight = new GrapeCity.Windows.SpreadGrid.BorderLine(System.Windows.Media.Colors.Black, GrapeCity.Windows.SpreadGrid.BorderLineStyle.Thick);

                            // The NG_ group 17 to 26 follows the same index-to-property pattern as
                            // READ and WRITE, with every column locked here.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_1_MEISAI_NM)) };
                            masterSpread.Columns[17].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[17].Header = MstDisplay.TXT_NG_WORD_NM_1;
                            masterSpread.Columns[17].Width = 100;
                            TedxtCellType = new TextCellType();
                            masterSpread.Columns[17].CellType = TedxtCellType;
                            masterSpread.Columns[17].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_2_MEISAI_NM)) };
                            masterSpread.Columns[18].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[18].Header = MstDisplay.TXT_NG_WORD_NM_2;
                            masterSpread.Columns[18].Width = 100;
                            TedxtCellType = new TextCellType();
                            masterSpread.Columns[18].CellType = TedxtCellType;
                            masterSpread.Columns[18].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_3_MEISAI_NM)) };
                            masterSpread.Columns[19].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[19].Header = MstDisplay.TXT_NG_WORD_NM_3;
                            masterSpread.Columns[19].Width = 100;
                            TedxtCellType = new TextCellType();
                            masterSpread.Columns[19].CellType = TedxtCellType;
                            masterSpread.Columns[19].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_4_MEISAI_NM)) };
                            masterSpread.Columns[20].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[20].Header = MstDisplay.TXT_NG_WORD_NM_4;
                            masterSpread.Columns[20].Width = 100;
                            TedxtCellType = new TextCellType();
                            masterSpread.Columns[20].CellType = TedxtCellType;
                            masterSpread.Columns[20].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_5_MEISAI_NM)) };
                            masterSpread.Columns[21].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[21].Header = MstDisplay.TXT_NG_WORD_NM_5;
                            masterSpread.Columns[21].Width = 100;
                            TedxtCellType = new TextCellType();
                            masterSpread.Columns[21].CellType = TedxtCellType;
                            masterSpread.Columns[21].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_1_TEKIYO_NM)) };
                            masterSpread.Columns[22].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[22].Header = MstDisplay.TXT_NG_WORD_TEKI_1;
                            masterSpread.Columns[22].Width = 100;
                            TedxtCellType = new TextCellType();
                            masterSpread.Columns[22].CellType = TedxtCellType;
                            masterSpread.Columns[22].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_2_TEKIYO_NM)) };
                            masterSpread.Columns[23].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[23].Header = MstDisplay.TXT_NG_WORD_TEKI_2;
                            masterSpread.Columns[23].Width = 100;
                            TedxtCellType = new TextCellType();
                            masterSpread.Columns[23].CellType = TedxtCellType;
                            masterSpread.Columns[23].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_3_TEKIYO_NM)) };
                            masterSpread.Columns[24].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[24].Header = MstDisplay.TXT_NG_WORD_TEKI_3;
                            masterSpread.Columns[24].Width = 100;
                            TedxtCellType = new TextCellType();
                            masterSpread.Columns[24].CellType = TedxtCellType;
                            masterSpread.Columns[24].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_4_TEKIYO_NM)) };
                            masterSpread.Columns[25].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[25].Header = MstDisplay.TXT_NG_WORD_TEKI_4;
                            masterSpread.Columns[25].Width = 100;
                            TedxtCellType = new TextCellType();
                            masterSpread.Columns[25].CellType = TedxtCellType;
                            masterSpread.Columns[25].Locked = true;

                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.NG_5_TEKIYO_NM)) };
                            masterSpread.Columns[26].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[26].Header = MstDisplay.TXT_NG_WORD_TEKI_5;
                            masterSpread.Columns[26].Width = 100;
                            TedxtCellType = new TextCellType();
                            masterSpread.Columns[26].CellType = TedxtCellType;
                            masterSpread.Columns[26].Locked = true;

                            // Column 8 stays shaded and locked at width 50, the same as in every
                            // mode.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.UWAGAKI_KBN)) };
                            masterSpread.Columns[8].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[8].Header = MstDisplay.TXT_UWAGAKI;
                            masterSpread.Columns[8].Width = 50;
                            TedxtCellType = new TextCellType();
                            masterSpread.Columns[8].CellType = TedxtCellType;
                            masterSpread.Columns[8].Locked = true;
                            masterSpread.Columns[8].Background = ckColor;

                            // Column 27 hidden and bound to UPDATE_CD, as in the other two cases.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) };
                            masterSpread.Columns[27].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[27].IsVisible = false;

                            // Column 7 closes the shaded group and is the final column set in this
                            // case.
                            binding = new Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udt.TANI_NM)) };
                            masterSpread.Columns[7].DataField = new BindingDataField() { Binding = binding };
                            masterSpread.Columns[7].Header = MstDisplay.TXT_TANI;
                            masterSpread.Columns[7].Width = 100;
                            TedxtCellType = new TextCellType();
                            masterSpread.Columns[7].CellType = TedxtCellType;
                            masterSpread.Columns[7].Locked = true;
                            masterSpread.Columns[7].Background = ckColor;
                    // Nothing follows the switch, so the method ends once the selected layout is
                    // built.
                    break;
            }


        }
    }
}
