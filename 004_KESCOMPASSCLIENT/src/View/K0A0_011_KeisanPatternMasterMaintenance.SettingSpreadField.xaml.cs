/*
 * Builds the calculation pattern master grid's 31 columns for the current myMode, with one switch
 * section per mode. Each section sets the column count, then gives every index the same
 * UdtMstKeisanPattern property, a header, a width and a cell type, and hides index 30, which
 * carries UPDATE_CD. READ and REFERENCE lock the visible columns and show codes in spin-less
 * number cells. WRITE leaves every column unlocked and uses text cells that accept either digits
 * only or a single letter or digit.
 */
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Windows;
using System.Windows.Data;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0A0_011_KeisanPatternMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0A0_011_KeisanPatternMasterMaintenance : K0A0_000_BaseA_MasterMaintenance
    {
        /// <summary>
        /// Builds the 31 grid columns for the current window mode. Each mode sets every column from
        /// scratch, so the same index must bind the same property in all three branches. Any other
        /// mode falls through to default and leaves the grid's columns unchanged.
        /// </summary>
        public override void settingSpreadField()
        {
            #region UDTレイアウト設定

            // This instance is never filled. It only lets GetPropertyName read property names from
            // lambdas, so renaming a property in the data type also renames the binding path.
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKeisanPattern udtMstKeisanPattern = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKeisanPattern();

            #endregion UDTレイアウト設定

            #region 列内容設定

            // READ and REFERENCE build identical, fully locked layouts. WRITE binds the same
            // properties but leaves every column editable and swaps in input-restricted text
            // cells.
            switch (this.myMode)
            {
                #region 参照モード

                // In view mode every visible column is locked, and numeric codes use
                // NumberCellType without spin buttons, so values display as numbers and cannot be
                // stepped.
                case K000_BaseMasterMaintenance.WindowMode.READ:

                    // マスタ列数設定
                    this.masterSpread.ColumnCount = 31;

                    // 列ヘッダー部分定義
                    Binding bdKeisanPatternNo = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_PATTERN_NO));
                    // Column order is 0 number, 1 name, 2 and 3 codes, then three groups of seven
                    // columns. Each group holds five symbols and two source codes: 4-10, 11-17 and
                    // 18-24. The fourth group, 25-29, has symbols only, and 30 is the hidden
                    // update code, giving 31 columns in all.
                    this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = bdKeisanPatternNo };
                    // The required-item marker is appended only to columns 0, 2 and 3, and those
                    // three columns are 120 wide instead of 100.
                    this.masterSpread.Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_PATTERN_NO + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[0].Width = 120;
                    this.masterSpread.Columns[0].CellType = new NumberCellType()
                    {
                        SpinButtonVisibility = CellButtonVisibility.NotShown
                    };
                    this.masterSpread.Columns[0].Locked = true;

                    // new Binding(path) sets the same Path that the PropertyPath form would, so
                    // each column binds its property by name. Column 1 binds KEISAN_PATTERN_NM, a
                    // plain text cell here and limited only in WRITE.
                    Binding bdKeisanPatternNm = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_PATTERN_NM));
                    this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = bdKeisanPatternNm };
                    this.masterSpread.Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_PATTERN_NM;
                    this.masterSpread.Columns[1].Width = 100;
                    this.masterSpread.Columns[1].CellType = new TextCellType();
                    this.masterSpread.Columns[1].Locked = true;

                    // UCHI_MEI_KBN at 2 and KEKKA_HYOJI_KBN at 3 are the other two required codes;
                    // WRITE and REFERENCE bind the same names at the same indices.
                    Binding bdUchiMeiKbn = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.UCHI_MEI_KBN));
                    this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = bdUchiMeiKbn };
                    this.masterSpread.Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UCHI_MEI_KBN + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[2].Width = 120;
                    this.masterSpread.Columns[2].CellType = new NumberCellType()
                    {
                        SpinButtonVisibility = CellButtonVisibility.NotShown
                    };
                    this.masterSpread.Columns[2].Locked = true;

                    Binding bdKekkaHyojiKbn = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEKKA_HYOJI_KBN));
                    this.masterSpread.Columns[3].DataField = new BindingDataField() { Binding = bdKekkaHyojiKbn };
                    this.masterSpread.Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEKKA_HYOJI_KBN + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[3].Width = 120;
                    this.masterSpread.Columns[3].CellType = new NumberCellType()
                    {
                        SpinButtonVisibility = CellButtonVisibility.NotShown
                    };
                    this.masterSpread.Columns[3].Locked = true;

                    // Symbol k of group g sits at 4 + 7×(g−1) + (k−1) for groups 1 to 3. Here g =
                    // 1 and k = 1 give 4; KEISAN_KIGO_3_2 later gives 4 + 14 + 1 = 19.
                    Binding bdKeisanKigo1_1 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_1_1));
                    this.masterSpread.Columns[4].DataField = new BindingDataField() { Binding = bdKeisanKigo1_1 };
                    this.masterSpread.Columns[4].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_1_1;
                    this.masterSpread.Columns[4].Width = 100;
                    // The column is locked, so a plain text cell with no length or character limit
                    // is enough to show the symbol.
                    this.masterSpread.Columns[4].CellType = new TextCellType();
                    this.masterSpread.Columns[4].Locked = true;

                    // k = 2 in group 1 gives 4 + 1 = 5.
                    Binding bdKeisanKigo1_2 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_1_2));
                    this.masterSpread.Columns[5].DataField = new BindingDataField() { Binding = bdKeisanKigo1_2 };
                    this.masterSpread.Columns[5].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_1_2;
                    this.masterSpread.Columns[5].Width = 100;
                    this.masterSpread.Columns[5].CellType = new TextCellType();
                    this.masterSpread.Columns[5].Locked = true;

                    Binding bdKeisanKigo1_3 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_1_3));
                    this.masterSpread.Columns[6].DataField = new BindingDataField() { Binding = bdKeisanKigo1_3 };
                    this.masterSpread.Columns[6].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_1_3;
                    this.masterSpread.Columns[6].Width = 100;
                    this.masterSpread.Columns[6].CellType = new TextCellType();
                    this.masterSpread.Columns[6].Locked = true;

                    Binding bdKeisanKigo1_4 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_1_4));
                    this.masterSpread.Columns[7].DataField = new BindingDataField() { Binding = bdKeisanKigo1_4 };
                    this.masterSpread.Columns[7].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_1_4;
                    this.masterSpread.Columns[7].Width = 100;
                    this.masterSpread.Columns[7].CellType = new TextCellType();
                    this.masterSpread.Columns[7].Locked = true;

                    // The fifth symbol closes group 1 at 4 + 4 = 8, so the group's source codes
                    // follow at 9 and 10.
                    Binding bdKeisanKigo1_5 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_1_5));
                    this.masterSpread.Columns[8].DataField = new BindingDataField() { Binding = bdKeisanKigo1_5 };
                    this.masterSpread.Columns[8].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_1_5;
                    this.masterSpread.Columns[8].Width = 100;
                    this.masterSpread.Columns[8].CellType = new TextCellType();
                    this.masterSpread.Columns[8].Locked = true;

                    // Columns 9 and 10 are the source codes for symbol group 1. The same pair
                    // repeats at 16-17 for group 2 and at 23-24 for group 3, but group 4 has no
                    // such pair.
                    Binding bdKeisanmotoMotoTeiKbn1 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISANMOTO_MOTO_TEI_KBN_1));
                    // The first code of a source pair sits at 9 + 7×(g−1), which is 9 for group 1.
                    this.masterSpread.Columns[9].DataField = new BindingDataField() { Binding = bdKeisanmotoMotoTeiKbn1 };
                    this.masterSpread.Columns[9].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISANMOTO_MOTO_TEI_KBN_1;
                    this.masterSpread.Columns[9].Width = 100;
                    // Source codes are numeric like the key codes, so they use the same spin-less
                    // number cell.
                    this.masterSpread.Columns[9].CellType = new NumberCellType()
                    {
                        SpinButtonVisibility = CellButtonVisibility.NotShown
                    };
                    this.masterSpread.Columns[9].Locked = true;

                    // The second code of the pair sits at 10 + 7×(g−1), which is 10 for group 1.
                    Binding bdKeisanmotoColumnKbn1 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISANMOTO_COLUMN_KBN_1));
                    this.masterSpread.Columns[10].DataField = new BindingDataField() { Binding = bdKeisanmotoColumnKbn1 };
                    this.masterSpread.Columns[10].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISANMOTO_COLUMN_KBN_1;
                    this.masterSpread.Columns[10].Width = 100;
                    this.masterSpread.Columns[10].CellType = new NumberCellType()
                    {
                        SpinButtonVisibility = CellButtonVisibility.NotShown
                    };
                    this.masterSpread.Columns[10].Locked = true;

                    // Declaration and DataField assignment share one line here and in the other
                    // symbol columns of groups 2-4. The binding is still set before the header and
                    // cell type, just as in the other columns.
                    Binding bdKeisanKigo2_1 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_2_1)); this.masterSpread.Columns[11].DataField = new BindingDataField() { Binding = bdKeisanKigo2_1 };
                    this.masterSpread.Columns[11].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_2_1;
                    this.masterSpread.Columns[11].Width = 100;
                    this.masterSpread.Columns[11].CellType = new TextCellType();
                    this.masterSpread.Columns[11].Locked = true;

                    // Group 2 spans 11 to 17, with symbol k at 11 + (k−1), so KEISAN_KIGO_2_2
                    // lands on 12.
                    Binding bdKeisanKigo2_2 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_2_2)); this.masterSpread.Columns[12].DataField = new BindingDataField() { Binding = bdKeisanKigo2_2 };
                    this.masterSpread.Columns[12].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_2_2;
                    this.masterSpread.Columns[12].Width = 100;
                    this.masterSpread.Columns[12].CellType = new TextCellType();
                    this.masterSpread.Columns[12].Locked = true;

                    Binding bdKeisanKigo2_3 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_2_3)); this.masterSpread.Columns[13].DataField = new BindingDataField() { Binding = bdKeisanKigo2_3 };
                    this.masterSpread.Columns[13].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_2_3;
                    this.masterSpread.Columns[13].Width = 100;
                    this.masterSpread.Columns[13].CellType = new TextCellType();
                    this.masterSpread.Columns[13].Locked = true;

                    Binding bdKeisanKigo2_4 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_2_4)); this.masterSpread.Columns[14].DataField = new BindingDataField() { Binding = bdKeisanKigo2_4 };
                    this.masterSpread.Columns[14].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_2_4;
                    this.masterSpread.Columns[14].Width = 100;
                    this.masterSpread.Columns[14].CellType = new TextCellType();
                    this.masterSpread.Columns[14].Locked = true;

                    Binding bdKeisanKigo2_5 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_2_5)); this.masterSpread.Columns[15].DataField = new BindingDataField() { Binding = bdKeisanKigo2_5 };
                    this.masterSpread.Columns[15].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_2_5;
                    this.masterSpread.Columns[15].Width = 100;
                    this.masterSpread.Columns[15].CellType = new TextCellType();
                    this.masterSpread.Columns[15].Locked = true;

                    // Group 2's pair sits at 9 + 7 = 16 and 10 + 7 = 17.
                    Binding bdKeisanmotoMotoTeiKbn2 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISANMOTO_MOTO_TEI_KBN_2));
                    this.masterSpread.Columns[16].DataField = new BindingDataField() { Binding = bdKeisanmotoMotoTeiKbn2 };
                    this.masterSpread.Columns[16].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISANMOTO_MOTO_TEI_KBN_2;
                    this.masterSpread.Columns[16].Width = 100;
                    this.masterSpread.Columns[16].CellType = new NumberCellType()
                    {
                        SpinButtonVisibility = CellButtonVisibility.NotShown
                    };
                    this.masterSpread.Columns[16].Locked = true;

                    Binding bdKeisanmotoColumnKbn2 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISANMOTO_COLUMN_KBN_2));
                    this.masterSpread.Columns[17].DataField = new BindingDataField() { Binding = bdKeisanmotoColumnKbn2 };
                    this.masterSpread.Columns[17].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISANMOTO_COLUMN_KBN_2;
                    this.masterSpread.Columns[17].Width = 100;
                    this.masterSpread.Columns[17].CellType = new NumberCellType()
                    {
                        SpinButtonVisibility = CellButtonVisibility.NotShown
                    };
                    this.masterSpread.Columns[17].Locked = true;

                    // Group 3 starts at 4 + 14 = 18, right after group 2's pair at 17.
                    Binding bdKeisanKigo3_1 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_3_1)); this.masterSpread.Columns[18].DataField = new BindingDataField() { Binding = bdKeisanKigo3_1 };
                    this.masterSpread.Columns[18].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_3_1;
                    this.masterSpread.Columns[18].Width = 100;
                    this.masterSpread.Columns[18].CellType = new TextCellType();
                    this.masterSpread.Columns[18].Locked = true;

                    Binding bdKeisanKigo3_2 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_3_2)); this.masterSpread.Columns[19].DataField = new BindingDataField() { Binding = bdKeisanKigo3_2 };
                    this.masterSpread.Columns[19].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_3_2;
                    this.masterSpread.Columns[19].Width = 100;
                    this.masterSpread.Columns[19].CellType = new TextCellType();
                    this.masterSpread.Columns[19].Locked = true;

                    Binding bdKeisanKigo3_3 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_3_3)); this.masterSpread.Columns[20].DataField = new BindingDataField() { Binding = bdKeisanKigo3_3 };
                    this.masterSpread.Columns[20].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_3_3;
                    this.masterSpread.Columns[20].Width = 100;
                    this.masterSpread.Columns[20].CellType = new TextCellType();
                    this.masterSpread.Columns[20].Locked = true;

                    Binding bdKeisanKigo3_4 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_3_4)); this.masterSpread.Columns[21].DataField = new BindingDataField() { Binding = bdKeisanKigo3_4 };
                    this.masterSpread.Columns[21].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_3_4;
                    this.masterSpread.Columns[21].Width = 100;
                    this.masterSpread.Columns[21].CellType = new TextCellType();
                    this.masterSpread.Columns[21].Locked = true;

                    Binding bdKeisanKigo3_5 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_3_5)); this.masterSpread.Columns[22].DataField = new BindingDataField() { Binding = bdKeisanKigo3_5 };
                    this.masterSpread.Columns[22].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_3_5;
                    this.masterSpread.Columns[22].Width = 100;
                    this.masterSpread.Columns[22].CellType = new TextCellType();
                    this.masterSpread.Columns[22].Locked = true;

                    // Group 3's pair sits at 9 + 14 = 23 and 10 + 14 = 24.
                    Binding bdKeisanmotoMotoTeiKbn3 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISANMOTO_MOTO_TEI_KBN_3));
                    this.masterSpread.Columns[23].DataField = new BindingDataField() { Binding = bdKeisanmotoMotoTeiKbn3 };
                    this.masterSpread.Columns[23].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISANMOTO_MOTO_TEI_KBN_3;
                    this.masterSpread.Columns[23].Width = 100;
                    this.masterSpread.Columns[23].CellType = new NumberCellType()
                    {
                        SpinButtonVisibility = CellButtonVisibility.NotShown
                    };
                    this.masterSpread.Columns[23].Locked = true;

                    Binding bdKeisanmotoColumnKbn3 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISANMOTO_COLUMN_KBN_3));
                    this.masterSpread.Columns[24].DataField = new BindingDataField() { Binding = bdKeisanmotoColumnKbn3 };
                    this.masterSpread.Columns[24].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISANMOTO_COLUMN_KBN_3;
                    this.masterSpread.Columns[24].Width = 100;
                    this.masterSpread.Columns[24].CellType = new NumberCellType()
                    {
                        SpinButtonVisibility = CellButtonVisibility.NotShown
                    };
                    this.masterSpread.Columns[24].Locked = true;

                    // Group 4 starts at 25 and holds five symbols only, ending at 29, so the
                    // formula with a 7-column stride no longer applies here.
                    Binding bdKeisanKigo4_1 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_4_1)); this.masterSpread.Columns[25].DataField = new BindingDataField() { Binding = bdKeisanKigo4_1 };
                    this.masterSpread.Columns[25].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_4_1;
                    this.masterSpread.Columns[25].Width = 100;
                    this.masterSpread.Columns[25].CellType = new TextCellType();
                    this.masterSpread.Columns[25].Locked = true;

                    Binding bdKeisanKigo4_2 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_4_2)); this.masterSpread.Columns[26].DataField = new BindingDataField() { Binding = bdKeisanKigo4_2 };
                    this.masterSpread.Columns[26].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_4_2;
                    this.masterSpread.Columns[26].Width = 100;
                    this.masterSpread.Columns[26].CellType = new TextCellType();
                    this.masterSpread.Columns[26].Locked = true;

                    Binding bdKeisanKigo4_3 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_4_3)); this.masterSpread.Columns[27].DataField = new BindingDataField() { Binding = bdKeisanKigo4_3 };
                    this.masterSpread.Columns[27].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_4_3;
                    this.masterSpread.Columns[27].Width = 100;
                    this.masterSpread.Columns[27].CellType = new TextCellType();
                    this.masterSpread.Columns[27].Locked = true;

                    Binding bdKeisanKigo4_4 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_4_4)); this.masterSpread.Columns[28].DataField = new BindingDataField() { Binding = bdKeisanKigo4_4 };
                    this.masterSpread.Columns[28].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_4_4;
                    this.masterSpread.Columns[28].Width = 100;
                    this.masterSpread.Columns[28].CellType = new TextCellType();
                    this.masterSpread.Columns[28].Locked = true;

                    Binding bdKeisanKigo4_5 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_4_5)); this.masterSpread.Columns[29].DataField = new BindingDataField() { Binding = bdKeisanKigo4_5 };
                    this.masterSpread.Columns[29].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_4_5;
                    this.masterSpread.Columns[29].Width = 100;
                    this.masterSpread.Columns[29].CellType = new TextCellType();
                    this.masterSpread.Columns[29].Locked = true;

                    // UPDATE_CD is bound but hidden. The row keeps its value while the user never
                    // sees it. Column 30 is left unlocked, unlike the visible view-mode columns.
                    Binding bdUpdateCd = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.UPDATE_CD));
                    this.masterSpread.Columns[30].DataField = new BindingDataField() { Binding = bdUpdateCd };

                    // Hidden rather than omitted, so the column count stays 31 and the value stays
                    // bound to the row.
                    this.masterSpread.Columns[30].IsVisible = false;

                    // C# requires a break at the end of a non-empty section, so READ cannot run on
                    // into the WRITE setup.
                    break;

                #endregion 参照モード

                #region 登録モード

                // In edit mode no column sets Locked, so every visible cell can be typed into.
                // Input is limited by the cell types instead.
                case K000_BaseMasterMaintenance.WindowMode.WRITE:
                    // マスタ列数設定
                    this.masterSpread.ColumnCount = 31;

                    // 列ヘッダー部分定義
                    Binding bdWriteKeisanPatternNo = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_PATTERN_NO));
                    // All switch sections share one declaration space in C#, so these locals take
                    // a Write prefix; reusing a READ name such as bdKeisanPatternNo here would not
                    // compile.
                    this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = bdWriteKeisanPatternNo };
                    this.masterSpread.Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_PATTERN_NO + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // Column 0 keeps the view modes' width and required marker, but no Locked line
                    // follows, so the key can be edited.
                    this.masterSpread.Columns[0].Width = 120;

                    // In edit mode the numeric codes use a TextCellType with Format "9", limiting
                    // entry to digits, rather than a NumberCellType. The bound value therefore
                    // arrives as text that the grid converts through the binding. No MaxLength is
                    // set here, so only the format restricts the entry, not its length.
                    TextCellType textKeisanPatternNo = new TextCellType()
                    {
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9",
                    };

                    // This digit-only text cell takes the place of the NumberCellType that READ
                    // and REFERENCE use for the same column.
                    this.masterSpread.Columns[0].CellType = textKeisanPatternNo;
                    // The name stays at column 1, matching the view modes, and here it gets the
                    // only free-text cell.
                    Binding bdWriteKeisanPatternNm = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_PATTERN_NM));
                    this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = bdWriteKeisanPatternNm };
                    this.masterSpread.Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_PATTERN_NM;
                    this.masterSpread.Columns[1].Width = 100;
                    // The name is the only free-text field: up to 1024 characters, counted as
                    // characters rather than bytes.
                    this.masterSpread.Columns[1].CellType = new TextCellType()
                    {
                        MaxLength = 1024,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Character,
                    };

                    // The required codes at 2 and 3 repeat column 0's width, marker and digit-only
                    // cell.
                    Binding bdWriteUchiMeiKbn = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.UCHI_MEI_KBN));
                    this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = bdWriteUchiMeiKbn };
                    this.masterSpread.Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UCHI_MEI_KBN + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[2].Width = 120;

                    // Same digit-only text cell as column 0. Each column gets its own instance
                    // rather than sharing one.
                    TextCellType textUchiMeiKbn = new TextCellType()
                    {
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9",
                    };

                    this.masterSpread.Columns[2].CellType = textUchiMeiKbn;
                    Binding bdWriteKekkaHyojiKbn = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEKKA_HYOJI_KBN));
                    this.masterSpread.Columns[3].DataField = new BindingDataField() { Binding = bdWriteKekkaHyojiKbn };
                    this.masterSpread.Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEKKA_HYOJI_KBN + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[3].Width = 120;

                    TextCellType textKekkaHyojiKbn = new TextCellType()
                    {
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9",
                    };

                    this.masterSpread.Columns[3].CellType = textKekkaHyojiKbn;
                    // Columns 4 to 8 get identical one-character cells; only the bound property
                    // and the header differ from one to the next.
                    Binding bdWriteKeisanKigo1_1 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_1_1));
                    this.masterSpread.Columns[4].DataField = new BindingDataField() { Binding = bdWriteKeisanKigo1_1 };
                    this.masterSpread.Columns[4].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_1_1;
                    this.masterSpread.Columns[4].Width = 100;
                    // Each calculation symbol is a single byte. Format "9Aa" allows digits,
                    // uppercase and lowercase letters. With the byte unit, a double-byte character
                    // would not fit the limit of 1.
                    this.masterSpread.Columns[4].CellType = new TextCellType()
                    {
                        MaxLength = 1,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                    };

                    // KEISAN_KIGO_1_2 goes to 5, the same index READ and REFERENCE use.
                    Binding bdWriteKeisanKigo1_2 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_1_2));
                    this.masterSpread.Columns[5].DataField = new BindingDataField() { Binding = bdWriteKeisanKigo1_2 };
                    this.masterSpread.Columns[5].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_1_2;
                    this.masterSpread.Columns[5].Width = 100;
                    this.masterSpread.Columns[5].CellType = new TextCellType()
                    {
                        MaxLength = 1,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                    };

                    Binding bdWriteKeisanKigo1_3 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_1_3));
                    this.masterSpread.Columns[6].DataField = new BindingDataField() { Binding = bdWriteKeisanKigo1_3 };
                    this.masterSpread.Columns[6].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_1_3;
                    this.masterSpread.Columns[6].Width = 100;
                    this.masterSpread.Columns[6].CellType = new TextCellType()
                    {
                        MaxLength = 1,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                    };

                    Binding bdWriteKeisanKigo1_4 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_1_4));
                    this.masterSpread.Columns[7].DataField = new BindingDataField() { Binding = bdWriteKeisanKigo1_4 };
                    this.masterSpread.Columns[7].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_1_4;
                    this.masterSpread.Columns[7].Width = 100;
                    this.masterSpread.Columns[7].CellType = new TextCellType()
                    {
                        MaxLength = 1,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                    };

                    Binding bdWriteKeisanKigo1_5 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_1_5));
                    this.masterSpread.Columns[8].DataField = new BindingDataField() { Binding = bdWriteKeisanKigo1_5 };
                    this.masterSpread.Columns[8].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_1_5;
                    this.masterSpread.Columns[8].Width = 100;
                    this.masterSpread.Columns[8].CellType = new TextCellType()
                    {
                        MaxLength = 1,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                    };

                    // Group 1's source pair goes back to the digit-only cell at 9 and 10: a letter
                    // such as "A" is accepted in a symbol column but rejected here.
                    Binding bdWriteKeisanmotoMotoTeiKbn1 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISANMOTO_MOTO_TEI_KBN_1));
                    this.masterSpread.Columns[9].DataField = new BindingDataField() { Binding = bdWriteKeisanmotoMotoTeiKbn1 };
                    this.masterSpread.Columns[9].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISANMOTO_MOTO_TEI_KBN_1;
                    this.masterSpread.Columns[9].Width = 100;

                    // The group's source codes use the same digit-only, unbounded-length text cell
                    // as the key codes at columns 0, 2 and 3.
                    TextCellType textKeisanmotoMotoTeiKbn1 = new TextCellType()
                    {
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9",
                    };

                    this.masterSpread.Columns[9].CellType = textKeisanmotoMotoTeiKbn1;
                    Binding bdWriteKeisanmotoColumnKbn1 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISANMOTO_COLUMN_KBN_1));
                    this.masterSpread.Columns[10].DataField = new BindingDataField() { Binding = bdWriteKeisanmotoColumnKbn1 };
                    this.masterSpread.Columns[10].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISANMOTO_COLUMN_KBN_1;
                    this.masterSpread.Columns[10].Width = 100;

                    TextCellType textKeisanmotoColumnKbn1 = new TextCellType()
                    {
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9",
                    };

                    this.masterSpread.Columns[10].CellType = textKeisanmotoColumnKbn1;
                    // In group 2, symbols 11 to 15 each take one letter or digit, and the pair at
                    // 16 and 17 takes digits only.
                    Binding bdWriteKeisanKigo2_1 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_2_1)); this.masterSpread.Columns[11].DataField = new BindingDataField() { Binding = bdWriteKeisanKigo2_1 };
                    this.masterSpread.Columns[11].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_2_1;
                    this.masterSpread.Columns[11].Width = 100;
                    this.masterSpread.Columns[11].CellType = new TextCellType()
                    {
                        MaxLength = 1,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                    };

                    Binding bdWriteKeisanKigo2_2 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_2_2)); this.masterSpread.Columns[12].DataField = new BindingDataField() { Binding = bdWriteKeisanKigo2_2 };
                    this.masterSpread.Columns[12].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_2_2;
                    this.masterSpread.Columns[12].Width = 100;
                    this.masterSpread.Columns[12].CellType = new TextCellType()
                    {
                        MaxLength = 1,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                    };

                    Binding bdWriteKeisanKigo2_3 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_2_3)); this.masterSpread.Columns[13].DataField = new BindingDataField() { Binding = bdWriteKeisanKigo2_3 };
                    this.masterSpread.Columns[13].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_2_3;
                    this.masterSpread.Columns[13].Width = 100;
                    this.masterSpread.Columns[13].CellType = new TextCellType()
                    {
                        MaxLength = 1,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                    };

                    Binding bdWriteKeisanKigo2_4 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_2_4)); this.masterSpread.Columns[14].DataField = new BindingDataField() { Binding = bdWriteKeisanKigo2_4 };
                    this.masterSpread.Columns[14].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_2_4;
                    this.masterSpread.Columns[14].Width = 100;
                    this.masterSpread.Columns[14].CellType = new TextCellType()
                    {
                        MaxLength = 1,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                    };

                    Binding bdWriteKeisanKigo2_5 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_2_5)); this.masterSpread.Columns[15].DataField = new BindingDataField() { Binding = bdWriteKeisanKigo2_5 };
                    this.masterSpread.Columns[15].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_2_5;
                    this.masterSpread.Columns[15].Width = 100;
                    this.masterSpread.Columns[15].CellType = new TextCellType()
                    {
                        MaxLength = 1,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                    };

                    // Group 2's first source code at 16 gets the same digit-only cell as group 1's
                    // at 9.
                    Binding bdWriteKeisanmotoMotoTeiKbn2 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISANMOTO_MOTO_TEI_KBN_2));
                    this.masterSpread.Columns[16].DataField = new BindingDataField() { Binding = bdWriteKeisanmotoMotoTeiKbn2 };
                    this.masterSpread.Columns[16].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISANMOTO_MOTO_TEI_KBN_2;
                    this.masterSpread.Columns[16].Width = 100;

                    TextCellType textKeisanmotoMotoTeiKbn2 = new TextCellType()
                    {
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9",
                    };

                    this.masterSpread.Columns[16].CellType = textKeisanmotoMotoTeiKbn2;
                    // The second code at 17 closes group 2, so the next index starts group 3.
                    Binding bdWriteKeisanmotoColumnKbn2 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISANMOTO_COLUMN_KBN_2));
                    this.masterSpread.Columns[17].DataField = new BindingDataField() { Binding = bdWriteKeisanmotoColumnKbn2 };
                    this.masterSpread.Columns[17].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISANMOTO_COLUMN_KBN_2;
                    this.masterSpread.Columns[17].Width = 100;

                    TextCellType textKeisanmotoColumnKbn2 = new TextCellType()
                    {
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9",
                    };

                    this.masterSpread.Columns[17].CellType = textKeisanmotoColumnKbn2;
                    // Group 3's symbols run from 18 to 22, with the same one-character limit.
                    Binding bdWriteKeisanKigo3_1 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_3_1)); this.masterSpread.Columns[18].DataField = new BindingDataField() { Binding = bdWriteKeisanKigo3_1 };
                    this.masterSpread.Columns[18].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_3_1;
                    this.masterSpread.Columns[18].Width = 100;
                    this.masterSpread.Columns[18].CellType = new TextCellType()
                    {
                        MaxLength = 1,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                    };

                    Binding bdWriteKeisanKigo3_2 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_3_2)); this.masterSpread.Columns[19].DataField = new BindingDataField() { Binding = bdWriteKeisanKigo3_2 };
                    this.masterSpread.Columns[19].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_3_2;
                    this.masterSpread.Columns[19].Width = 100;
                    this.masterSpread.Columns[19].CellType = new TextCellType()
                    {
                        MaxLength = 1,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                    };

                    Binding bdWriteKeisanKigo3_3 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_3_3)); this.masterSpread.Columns[20].DataField = new BindingDataField() { Binding = bdWriteKeisanKigo3_3 };
                    this.masterSpread.Columns[20].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_3_3;
                    this.masterSpread.Columns[20].Width = 100;
                    this.masterSpread.Columns[20].CellType = new TextCellType()
                    {
                        MaxLength = 1,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                    };

                    Binding bdWriteKeisanKigo3_4 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_3_4)); this.masterSpread.Columns[21].DataField = new BindingDataField() { Binding = bdWriteKeisanKigo3_4 };
                    this.masterSpread.Columns[21].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_3_4;
                    this.masterSpread.Columns[21].Width = 100;
                    this.masterSpread.Columns[21].CellType = new TextCellType()
                    {
                        MaxLength = 1,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                    };

                    Binding bdWriteKeisanKigo3_5 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_3_5)); this.masterSpread.Columns[22].DataField = new BindingDataField() { Binding = bdWriteKeisanKigo3_5 };
                    this.masterSpread.Columns[22].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_3_5;
                    this.masterSpread.Columns[22].Width = 100;
                    this.masterSpread.Columns[22].CellType = new TextCellType()
                    {
                        MaxLength = 1,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                    };

                    // Group 3's pair at 23 and 24 keeps the digit-only rule.
                    Binding bdWriteKeisanmotoMotoTeiKbn3 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISANMOTO_MOTO_TEI_KBN_3));
                    this.masterSpread.Columns[23].DataField = new BindingDataField() { Binding = bdWriteKeisanmotoMotoTeiKbn3 };
                    this.masterSpread.Columns[23].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISANMOTO_MOTO_TEI_KBN_3;
                    this.masterSpread.Columns[23].Width = 100;

                    TextCellType textKeisanmotoMotoTeiKbn3 = new TextCellType()
                    {
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9",
                    };

                    this.masterSpread.Columns[23].CellType = textKeisanmotoMotoTeiKbn3;
                    Binding bdWriteKeisanmotoColumnKbn3 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISANMOTO_COLUMN_KBN_3));
                    this.masterSpread.Columns[24].DataField = new BindingDataField() { Binding = bdWriteKeisanmotoColumnKbn3 };
                    this.masterSpread.Columns[24].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISANMOTO_COLUMN_KBN_3;
                    this.masterSpread.Columns[24].Width = 100;

                    TextCellType textKeisanmotoColumnKbn3 = new TextCellType()
                    {
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9",
                    };
                    this.masterSpread.Columns[24].CellType = textKeisanmotoColumnKbn3;
                    // Group 4 fills 25 to 29; with no pair after it, the next index is the hidden
                    // column 30.
                    Binding bdWriteKeisanKigo4_1 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_4_1)); this.masterSpread.Columns[25].DataField = new BindingDataField() { Binding = bdWriteKeisanKigo4_1 };
                    this.masterSpread.Columns[25].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_4_1;
                    this.masterSpread.Columns[25].Width = 100;
                    this.masterSpread.Columns[25].CellType = new TextCellType()
                    {
                        MaxLength = 1,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                    };

                    Binding bdWriteKeisanKigo4_2 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_4_2)); this.masterSpread.Columns[26].DataField = new BindingDataField() { Binding = bdWriteKeisanKigo4_2 };
                    this.masterSpread.Columns[26].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_4_2;
                    this.masterSpread.Columns[26].Width = 100;
                    this.masterSpread.Columns[26].CellType = new TextCellType()
                    {
                        MaxLength = 1,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                    };

                    Binding bdWriteKeisanKigo4_3 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_4_3)); this.masterSpread.Columns[27].DataField = new BindingDataField() { Binding = bdWriteKeisanKigo4_3 };
                    this.masterSpread.Columns[27].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_4_3;
                    this.masterSpread.Columns[27].Width = 100;
                    this.masterSpread.Columns[27].CellType = new TextCellType()
                    {
                        MaxLength = 1,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                    };

                    Binding bdWriteKeisanKigo4_4 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_4_4)); this.masterSpread.Columns[28].DataField = new BindingDataField() { Binding = bdWriteKeisanKigo4_4 };
                    this.masterSpread.Columns[28].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_4_4;
                    this.masterSpread.Columns[28].Width = 100;
                    this.masterSpread.Columns[28].CellType = new TextCellType()
                    {
                        MaxLength = 1,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                    };

                    Binding bdWriteKeisanKigo4_5 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_4_5)); this.masterSpread.Columns[29].DataField = new BindingDataField() { Binding = bdWriteKeisanKigo4_5 };
                    this.masterSpread.Columns[29].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_4_5;
                    this.masterSpread.Columns[29].Width = 100;
                    this.masterSpread.Columns[29].CellType = new TextCellType()
                    {
                        MaxLength = 1,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                    };

                    // As in the view modes, the update code stays bound and hidden so edits carry
                    // it along with the row.
                    Binding bdWriteUpdateCd = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.UPDATE_CD));
                    this.masterSpread.Columns[30].DataField = new BindingDataField() { Binding = bdWriteUpdateCd };

                    this.masterSpread.Columns[30].IsVisible = false;

                    // Changes to an editable column belong in this section only; the view-mode
                    // sections set their columns independently.
                    break;

                #endregion 登録モード

                #region 照会モード

                // Reference mode repeats the READ layout column for column. A change to one branch
                // needs the same change in the other.
                case K000_BaseMasterMaintenance.WindowMode.REFERENCE:

                    // マスタ列数設定
                    this.masterSpread.ColumnCount = 31;

                    // 列ヘッダー部分定義
                    Binding bdRefKeisanPatternNo = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_PATTERN_NO));
                    // The Ref prefix follows the same shared-scope rule; each binding matches the
                    // READ section index for index.
                    this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = bdRefKeisanPatternNo };
                    this.masterSpread.Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_PATTERN_NO + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[0].Width = 120;
                    // The spin-less number cell matches READ, so the key looks the same in both
                    // view modes.
                    this.masterSpread.Columns[0].CellType = new NumberCellType()
                    {
                        SpinButtonVisibility = CellButtonVisibility.NotShown
                    };
                    this.masterSpread.Columns[0].Locked = true;

                    Binding bdRefKeisanPatternNm = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_PATTERN_NM));
                    this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = bdRefKeisanPatternNm };
                    this.masterSpread.Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_PATTERN_NM;
                    this.masterSpread.Columns[1].Width = 100;
                    this.masterSpread.Columns[1].CellType = new TextCellType();
                    this.masterSpread.Columns[1].Locked = true;

                    Binding bdRefUchiMeiKbn = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.UCHI_MEI_KBN));
                    this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = bdRefUchiMeiKbn };
                    this.masterSpread.Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UCHI_MEI_KBN + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[2].Width = 120;
                    this.masterSpread.Columns[2].CellType = new NumberCellType()
                    {
                        SpinButtonVisibility = CellButtonVisibility.NotShown
                    };
                    this.masterSpread.Columns[2].Locked = true;

                    Binding bdRefKekkaHyojiKbn = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEKKA_HYOJI_KBN));
                    this.masterSpread.Columns[3].DataField = new BindingDataField() { Binding = bdRefKekkaHyojiKbn };
                    this.masterSpread.Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEKKA_HYOJI_KBN + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[3].Width = 120;
                    this.masterSpread.Columns[3].CellType = new NumberCellType()
                    {
                        SpinButtonVisibility = CellButtonVisibility.NotShown
                    };
                    this.masterSpread.Columns[3].Locked = true;

                    // Group 1's symbols go to 4 to 8 here too, each in a locked plain text cell.
                    Binding bdRefKeisanKigo1_1 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_1_1));
                    this.masterSpread.Columns[4].DataField = new BindingDataField() { Binding = bdRefKeisanKigo1_1 };
                    this.masterSpread.Columns[4].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_1_1;
                    this.masterSpread.Columns[4].Width = 100;
                    this.masterSpread.Columns[4].CellType = new TextCellType();
                    this.masterSpread.Columns[4].Locked = true;

                    Binding bdRefKeisanKigo1_2 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_1_2));
                    this.masterSpread.Columns[5].DataField = new BindingDataField() { Binding = bdRefKeisanKigo1_2 };
                    this.masterSpread.Columns[5].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_1_2;
                    this.masterSpread.Columns[5].Width = 100;
                    this.masterSpread.Columns[5].CellType = new TextCellType();
                    this.masterSpread.Columns[5].Locked = true;

                    Binding bdRefKeisanKigo1_3 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_1_3));
                    this.masterSpread.Columns[6].DataField = new BindingDataField() { Binding = bdRefKeisanKigo1_3 };
                    this.masterSpread.Columns[6].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_1_3;
                    this.masterSpread.Columns[6].Width = 100;
                    this.masterSpread.Columns[6].CellType = new TextCellType();
                    this.masterSpread.Columns[6].Locked = true;

                    Binding bdRefKeisanKigo1_4 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_1_4));
                    this.masterSpread.Columns[7].DataField = new BindingDataField() { Binding = bdRefKeisanKigo1_4 };
                    this.masterSpread.Columns[7].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_1_4;
                    this.masterSpread.Columns[7].Width = 100;
                    this.masterSpread.Columns[7].CellType = new TextCellType();
                    this.masterSpread.Columns[7].Locked = true;

                    Binding bdRefKeisanKigo1_5 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_1_5));
                    this.masterSpread.Columns[8].DataField = new BindingDataField() { Binding = bdRefKeisanKigo1_5 };
                    this.masterSpread.Columns[8].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_1_5;
                    this.masterSpread.Columns[8].Width = 100;
                    this.masterSpread.Columns[8].CellType = new TextCellType();
                    this.masterSpread.Columns[8].Locked = true;

                    // Group 1's pair at 9 and 10 uses number cells, as in READ.
                    Binding bdRefKeisanmotoMotoTeiKbn1 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISANMOTO_MOTO_TEI_KBN_1));
                    this.masterSpread.Columns[9].DataField = new BindingDataField() { Binding = bdRefKeisanmotoMotoTeiKbn1 };
                    this.masterSpread.Columns[9].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISANMOTO_MOTO_TEI_KBN_1;
                    this.masterSpread.Columns[9].Width = 100;
                    this.masterSpread.Columns[9].CellType = new NumberCellType()
                    {
                        SpinButtonVisibility = CellButtonVisibility.NotShown
                    };
                    this.masterSpread.Columns[9].Locked = true;

                    Binding bdRefKeisanmotoColumnKbn1 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISANMOTO_COLUMN_KBN_1));
                    this.masterSpread.Columns[10].DataField = new BindingDataField() { Binding = bdRefKeisanmotoColumnKbn1 };
                    this.masterSpread.Columns[10].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISANMOTO_COLUMN_KBN_1;
                    this.masterSpread.Columns[10].Width = 100;
                    this.masterSpread.Columns[10].CellType = new NumberCellType()
                    {
                        SpinButtonVisibility = CellButtonVisibility.NotShown
                    };
                    this.masterSpread.Columns[10].Locked = true;

                    // Unlike READ, the declaration and the data field assignment sit on separate
                    // lines here; the binding is the same.
                    Binding bdRefKeisanKigo2_1 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_2_1));
                    this.masterSpread.Columns[11].DataField = new BindingDataField() { Binding = bdRefKeisanKigo2_1 };
                    this.masterSpread.Columns[11].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_2_1;
                    this.masterSpread.Columns[11].Width = 100;
                    this.masterSpread.Columns[11].CellType = new TextCellType();
                    this.masterSpread.Columns[11].Locked = true;

                    Binding bdRefKeisanKigo2_2 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_2_2));
                    this.masterSpread.Columns[12].DataField = new BindingDataField() { Binding = bdRefKeisanKigo2_2 };
                    this.masterSpread.Columns[12].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_2_2;
                    this.masterSpread.Columns[12].Width = 100;
                    this.masterSpread.Columns[12].CellType = new TextCellType();
                    this.masterSpread.Columns[12].Locked = true;

                    Binding bdRefKeisanKigo2_3 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_2_3));
                    this.masterSpread.Columns[13].DataField = new BindingDataField() { Binding = bdRefKeisanKigo2_3 };
                    this.masterSpread.Columns[13].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_2_3;
                    this.masterSpread.Columns[13].Width = 100;
                    this.masterSpread.Columns[13].CellType = new TextCellType();
                    this.masterSpread.Columns[13].Locked = true;

                    Binding bdRefKeisanKigo2_4 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_2_4));
                    this.masterSpread.Columns[14].DataField = new BindingDataField() { Binding = bdRefKeisanKigo2_4 };
                    this.masterSpread.Columns[14].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_2_4;
                    this.masterSpread.Columns[14].Width = 100;
                    this.masterSpread.Columns[14].CellType = new TextCellType();
                    this.masterSpread.Columns[14].Locked = true;

                    Binding bdRefKeisanKigo2_5 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_2_5));
                    this.masterSpread.Columns[15].DataField = new BindingDataField() { Binding = bdRefKeisanKigo2_5 };
                    this.masterSpread.Columns[15].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_2_5;
                    this.masterSpread.Columns[15].Width = 100;
                    this.masterSpread.Columns[15].CellType = new TextCellType();
                    this.masterSpread.Columns[15].Locked = true;

                    // Group 2's pair at 16 and 17 keeps the number cell of the other view mode.
                    Binding bdRefKeisanmotoMotoTeiKbn2 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISANMOTO_MOTO_TEI_KBN_2));
                    this.masterSpread.Columns[16].DataField = new BindingDataField() { Binding = bdRefKeisanmotoMotoTeiKbn2 };
                    this.masterSpread.Columns[16].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISANMOTO_MOTO_TEI_KBN_2;
                    this.masterSpread.Columns[16].Width = 100;
                    this.masterSpread.Columns[16].CellType = new NumberCellType()
                    {
                        SpinButtonVisibility = CellButtonVisibility.NotShown
                    };
                    this.masterSpread.Columns[16].Locked = true;

                    Binding bdRefKeisanmotoColumnKbn2 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISANMOTO_COLUMN_KBN_2));
                    this.masterSpread.Columns[17].DataField = new BindingDataField() { Binding = bdRefKeisanmotoColumnKbn2 };
                    this.masterSpread.Columns[17].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISANMOTO_COLUMN_KBN_2;
                    this.masterSpread.Columns[17].Width = 100;
                    this.masterSpread.Columns[17].CellType = new NumberCellType()
                    {
                        SpinButtonVisibility = CellButtonVisibility.NotShown
                    };
                    this.masterSpread.Columns[17].Locked = true;

                    // Group 3 starts at 18, matching READ and WRITE.
                    Binding bdRefKeisanKigo3_1 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_3_1));
                    this.masterSpread.Columns[18].DataField = new BindingDataField() { Binding = bdRefKeisanKigo3_1 };
                    this.masterSpread.Columns[18].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_3_1;
                    this.masterSpread.Columns[18].Width = 100;
                    this.masterSpread.Columns[18].CellType = new TextCellType();
                    this.masterSpread.Columns[18].Locked = true;

                    Binding bdRefKeisanKigo3_2 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_3_2));
                    this.masterSpread.Columns[19].DataField = new BindingDataField() { Binding = bdRefKeisanKigo3_2 };
                    this.masterSpread.Columns[19].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_3_2;
                    this.masterSpread.Columns[19].Width = 100;
                    this.masterSpread.Columns[19].CellType = new TextCellType();
                    this.masterSpread.Columns[19].Locked = true;

                    Binding bdRefKeisanKigo3_3 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_3_3));
                    this.masterSpread.Columns[20].DataField = new BindingDataField() { Binding = bdRefKeisanKigo3_3 };
                    this.masterSpread.Columns[20].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_3_3;
                    this.masterSpread.Columns[20].Width = 100;
                    this.masterSpread.Columns[20].CellType = new TextCellType();
                    this.masterSpread.Columns[20].Locked = true;

                    Binding bdRefKeisanKigo3_4 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_3_4));
                    this.masterSpread.Columns[21].DataField = new BindingDataField() { Binding = bdRefKeisanKigo3_4 };
                    this.masterSpread.Columns[21].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_3_4;
                    this.masterSpread.Columns[21].Width = 100;
                    this.masterSpread.Columns[21].CellType = new TextCellType();
                    this.masterSpread.Columns[21].Locked = true;

                    Binding bdRefKeisanKigo3_5 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_3_5));
                    this.masterSpread.Columns[22].DataField = new BindingDataField() { Binding = bdRefKeisanKigo3_5 };
                    this.masterSpread.Columns[22].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_3_5;
                    this.masterSpread.Columns[22].Width = 100;
                    this.masterSpread.Columns[22].CellType = new TextCellType();
                    this.masterSpread.Columns[22].Locked = true;

                    // Group 3's pair at 23 and 24 stays numeric and locked.
                    Binding bdRefKeisanmotoMotoTeiKbn3 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISANMOTO_MOTO_TEI_KBN_3));
                    this.masterSpread.Columns[23].DataField = new BindingDataField() { Binding = bdRefKeisanmotoMotoTeiKbn3 };
                    this.masterSpread.Columns[23].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISANMOTO_MOTO_TEI_KBN_3;
                    this.masterSpread.Columns[23].Width = 100;
                    this.masterSpread.Columns[23].CellType = new NumberCellType()
                    {
                        SpinButtonVisibility = CellButtonVisibility.NotShown
                    };
                    this.masterSpread.Columns[23].Locked = true;

                    Binding bdRefKeisanmotoColumnKbn3 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISANMOTO_COLUMN_KBN_3));
                    this.masterSpread.Columns[24].DataField = new BindingDataField() { Binding = bdRefKeisanmotoColumnKbn3 };
                    this.masterSpread.Columns[24].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISANMOTO_COLUMN_KBN_3;
                    this.masterSpread.Columns[24].Width = 100;
                    this.masterSpread.Columns[24].CellType = new NumberCellType()
                    {
                        SpinButtonVisibility = CellButtonVisibility.NotShown
                    };
                    this.masterSpread.Columns[24].Locked = true;

                    // Group 4 fills 25 to 29 with locked symbol cells and ends the visible
                    // columns.
                    Binding bdRefKeisanKigo4_1 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_4_1));
                    this.masterSpread.Columns[25].DataField = new BindingDataField() { Binding = bdRefKeisanKigo4_1 };
                    this.masterSpread.Columns[25].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_4_1;
                    this.masterSpread.Columns[25].Width = 100;
                    this.masterSpread.Columns[25].CellType = new TextCellType();
                    this.masterSpread.Columns[25].Locked = true;

                    Binding bdRefKeisanKigo4_2 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_4_2));
                    this.masterSpread.Columns[26].DataField = new BindingDataField() { Binding = bdRefKeisanKigo4_2 };
                    this.masterSpread.Columns[26].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_4_2;
                    this.masterSpread.Columns[26].Width = 100;
                    this.masterSpread.Columns[26].CellType = new TextCellType();
                    this.masterSpread.Columns[26].Locked = true;

                    Binding bdRefKeisanKigo4_3 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_4_3));
                    this.masterSpread.Columns[27].DataField = new BindingDataField() { Binding = bdRefKeisanKigo4_3 };
                    this.masterSpread.Columns[27].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_4_3;
                    this.masterSpread.Columns[27].Width = 100;
                    this.masterSpread.Columns[27].CellType = new TextCellType();
                    this.masterSpread.Columns[27].Locked = true;

                    Binding bdRefKeisanKigo4_4 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_4_4));
                    this.masterSpread.Columns[28].DataField = new BindingDataField() { Binding = bdRefKeisanKigo4_4 };
                    this.masterSpread.Columns[28].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_4_4;
                    this.masterSpread.Columns[28].Width = 100;
                    this.masterSpread.Columns[28].CellType = new TextCellType();
                    this.masterSpread.Columns[28].Locked = true;

                    Binding bdRefKeisanKigo4_5 = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.KEISAN_KIGO_4_5));
                    this.masterSpread.Columns[29].DataField = new BindingDataField() { Binding = bdRefKeisanKigo4_5 };
                    this.masterSpread.Columns[29].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEISAN_KIGO_4_5;
                    this.masterSpread.Columns[29].Width = 100;
                    this.masterSpread.Columns[29].CellType = new TextCellType();
                    this.masterSpread.Columns[29].Locked = true;

                    // UPDATE_CD goes to the hidden index 30 here as well, so every mode reports 31
                    // columns.
                    Binding bdRefUpdateCd = new Binding(CommonUtility.GetPropertyName(() => udtMstKeisanPattern.UPDATE_CD));
                    this.masterSpread.Columns[30].DataField = new BindingDataField() { Binding = bdRefUpdateCd };

                    this.masterSpread.Columns[30].IsVisible = false;

                    break;

                #endregion 照会モード

                // Unhandled modes configure nothing, so the grid keeps whatever columns it already
                // had.
                default:
                    // No ColumnCount is set on this path, so any columns the grid already has stay
                    // as they were.
                    break;
            }

            #endregion 列内容設定
        }
    }
}
