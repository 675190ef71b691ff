/*
 * Sets up the spread grid columns and the tree item template for a master maintenance screen whose
 * rows are UdtMstRomuTankaB records. settingSpreadField overrides the base screen's method and
 * picks one of three column layouts from the myMode field. In READ and REFERENCE the seven visible
 * columns are locked, while WRITE leaves them editable and adds input limits to the
 * KOSU_SHUBETSU_CD column. Every layout binds nine columns to UdtMstRomuTankaB properties, shows
 * SHUMOKU_CD and KAMOKU_CD through combo cells kept in the shumokuCombo and kamokuCombo fields,
 * and hides UPDATE_CD and BUKEN_NO. After the column setup, masterTree gets a recursive template
 * that walks each node's Children and shows its Tree.KOMOKU_NM.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Utility;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_016_RomuTankaBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region メソッド

        /// <summary>
        /// <summary>
        /// スプレッドの列の設定を行う
        /// </summary>
        /// </summary>
        override public void settingSpreadField()
        {
            //マスター更新テーブル項目クラスのインスタンス化
            UdtMstRomuTankaB udt = new UdtMstRomuTankaB();

            // These instances, like udt above, only serve as lambda targets so that
            // CommonUtility.GetPropertyName can turn a property access into its name string. No
            // data is read from them, so renaming a property on these types updates the bindings
            // at compile time instead of breaking a hard-coded path.
            UdtMstShumoku shumoku = new UdtMstShumoku();
            UdtMstKamoku kamoku = new UdtMstKamoku();

            // Exactly one layout is built per call. If myMode matches none of the three cases, the
            // spread columns are left as they were, and only the tree template below is applied.
            switch (myMode)
            {
                // READ layout: the same nine columns as WRITE, but every visible column has Locked
                // = true, so cells show data without accepting edits.
                case WindowMode.READ:
                    //---セルの固定
                    masterSpread.ColumnCount = 9;
                    //コンボボックスの設定
                    this.shumokuCombo = new ComboBoxCellType();
                    // The combo displays SHUMOKU_NM text for each item and uses SHUMOKU_CD as its
                    // value. This lets the cell show a readable name while the bound row keeps the
                    // code.
                    this.shumokuCombo.ContentPath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_NM);
                    // The value path must name the same code property that column 0 binds to
                    // (SHUMOKU_CD). Otherwise the stored value and the selected item would not
                    // match, and the cell would show no name.
                    this.shumokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_CD);
                    // The cell type is assigned to the column itself, so every row in column 0
                    // shares this one ComboBoxCellType. Its stored reference in the shumokuCombo
                    // field is the same object the grid uses.
                    masterSpread.Columns[0].CellType = this.shumokuCombo;
                    // ValueType Code makes the cell read and write the SelectedValuePath value
                    // (the code) rather than the displayed name or the item object. That is what
                    // lets the SHUMOKU_CD binding round-trip correctly.
                    shumokuCombo.ValueType = ComboBoxValueType.Code;
                    //列の設定(種目)
                    Binding column1Binding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SHUMOKU_CD)) };
                    // A BindingDataField ties the column to the row object's property, so each
                    // row's SHUMOKU_CD fills column 0.
                    masterSpread.Columns[0].DataField = new BindingDataField { Binding = column1Binding };
                    // Each visible header is built from the field label plus
                    // MstDisplay.TXT_REQUIRED_ITEM. All seven visible columns carry this suffix in
                    // every layout.
                    masterSpread.Columns[0].Header = Display.TXT_SHUMOKU + MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[0].Width = 120;
                    // Locking column 0 in READ keeps the combo from opening for edits.
                    masterSpread.Columns[0].Locked = true;
                    //コンボボックスの設定(科目)
                    this.kamokuCombo = new ComboBoxCellType();
                    // This mirrors the SHUMOKU combo, showing KAMOKU_NM and storing KAMOKU_CD in
                    // column 1.
                    this.kamokuCombo.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    this.kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                    // Column 1 shares this one kamokuCombo instance across all of its rows, in the
                    // same way as column 0.
                    masterSpread.Columns[1].CellType = this.kamokuCombo;
                    kamokuCombo.ValueType = ComboBoxValueType.Code;
                    //列の設定(科目)
                    Binding column2Binding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KAMOKU_CD)) };
                    // Column 1 binds to KAMOKU_CD, which must stay the same property as the
                    // kamokuCombo SelectedValuePath.
                    masterSpread.Columns[1].DataField = new BindingDataField { Binding = column2Binding };
                    masterSpread.Columns[1].Header = Display.TXT_KAMOKU + MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[1].Width = 120;
                    masterSpread.Columns[1].Locked = true;
                    //列の設定(工数種別)
                    Binding numBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KOSU_SHUBETSU_CD)) };
                    // Column 2 binds KOSU_SHUBETSU_CD. In READ it gets a plain TextCellType with
                    // no length or format limits, because the column is locked anyway.
                    masterSpread.Columns[2].DataField = new BindingDataField { Binding = numBinding };
                    masterSpread.Columns[2].Header = MstDisplay.TXT_KOSU_SHUBETSU_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[2].Width = 120;
                    TextCellType kosuShubetsuTCT = new TextCellType();
                    masterSpread.Columns[2].CellType = kosuShubetsuTCT;
                    masterSpread.Columns[2].Locked = true;
                    //列の設定
                    Binding wareBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MOTO_ROMU_TN)) };
                    // Column 3 binds MOTO_ROMU_TN as a number cell.
                    masterSpread.Columns[3].DataField = new BindingDataField { Binding = wareBinding };
                    masterSpread.Columns[3].Header = MstDisplay.TXT_MOTO_ROMU_TN + MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[3].Width = 120;
                    NumberCellType motoRomuTnncl = new NumberCellType();
                    // The range allows up to twelve digits either way, from -999,999,999,999 to
                    // 999,999,999,999. A typed value outside it is outside what the cell type
                    // permits.
                    motoRomuTnncl.MaxValue = 999999999999m;
                    motoRomuTnncl.MinValue = -999999999999m;
                    // The same pattern is used for editing (FieldSet) and display
                    // (DisplayFieldSet). Its digit part groups thousands, so 1234567 appears as
                    // 1,234,567, and the trailing 0 keeps a zero value shown as 0.
                    motoRomuTnncl.FieldSet = new NumberFieldSet("###,###,###,##0,,,-,");
                    motoRomuTnncl.DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0,,,-,");
                    // Spin buttons are hidden, so values are typed in rather than stepped.
                    motoRomuTnncl.SpinButtonVisibility = CellButtonVisibility.Collapsed;
                    masterSpread.Columns[3].CellType = motoRomuTnncl;
                    masterSpread.Columns[3].Locked = true;
                    //列の設定
                    Binding outBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_ROMU_TN)) };
                    // Column 4 binds TEI_ROMU_TN with a separate NumberCellType that has the same
                    // range and pattern as column 3.
                    masterSpread.Columns[4].DataField = new BindingDataField { Binding = outBinding };
                    masterSpread.Columns[4].Header = MstDisplay.TXT_TEI_ROMU_TN + MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[4].Width = 120;
                    NumberCellType teiRomuTnncl = new NumberCellType();
                    teiRomuTnncl.MaxValue = 999999999999m;
                    teiRomuTnncl.MinValue = -999999999999m;
                    teiRomuTnncl.FieldSet = new NumberFieldSet("###,###,###,##0,,,-,");
                    teiRomuTnncl.DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0,,,-,");
                    teiRomuTnncl.SpinButtonVisibility = CellButtonVisibility.Collapsed;
                    masterSpread.Columns[4].CellType = teiRomuTnncl;
                    masterSpread.Columns[4].Locked = true;
                    //列の設定
                    Binding haseiMeishoBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.HASEISAKI_MEISHO_CD)) };
                    // Column 5 binds HASEISAKI_MEISHO_CD as free text.
                    masterSpread.Columns[5].DataField = new BindingDataField { Binding = haseiMeishoBinding };
                    masterSpread.Columns[5].Header = Display.TXT_HASEISAKI_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[5].Width = 120;
                    TextCellType haseiMeishonTCT = new TextCellType();
                    masterSpread.Columns[5].CellType = haseiMeishonTCT;
                    masterSpread.Columns[5].Locked = true;


                    //列の設定
                    Binding hasTekyoBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.HASEISAKI_TEKIYO_CD)) };
                    // Column 6 binds HASEISAKI_TEKIYO_CD. Its width of 240 is twice the 120 used
                    // by the other visible columns.
                    masterSpread.Columns[6].DataField = new BindingDataField { Binding = hasTekyoBinding };
                    masterSpread.Columns[6].Header = Display.TXT_HASEISAKI_TEKIYO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[6].Width = 240;
                    TextCellType haseiTekiyonTCT = new TextCellType();
                    masterSpread.Columns[6].CellType = haseiTekiyonTCT;
                    masterSpread.Columns[6].Locked = true;

                    //列の設定(更新者CD)
                    Binding upEmpCdBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) };
                    // Column 7 is bound to UPDATE_CD but IsVisible is false. The field is part of
                    // the column layout without being shown or given a header.
                    masterSpread.Columns[7].DataField = new BindingDataField { Binding = upEmpCdBinding };
                    masterSpread.Columns[7].Width = 100;
                    masterSpread.Columns[7].IsVisible = false;

                    //列の設定(BUKEN_NO)
                    Binding nendoBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.BUKEN_NO)) };
                    // Column 8 is bound to BUKEN_NO and hidden in the same way. Its local is named
                    // nendoBinding even though the path is BUKEN_NO.
                    masterSpread.Columns[8].DataField = new BindingDataField { Binding = nendoBinding };
                    masterSpread.Columns[8].Width = 100;
                    masterSpread.Columns[8].IsVisible = false;

                    // Without this break, control would not be allowed to fall through into the
                    // WRITE section, which C# rejects for non-empty cases.
                    break;
                // WRITE layout: no visible column sets Locked, so all seven columns accept input.
                // Only column 2 gets extra input rules.
                case WindowMode.WRITE:
                    //---セルの固定
                    masterSpread.ColumnCount = 9;
                    //コンボボックスの設定
                    this.shumokuCombo = new ComboBoxCellType();
                    // A fresh ComboBoxCellType replaces whatever shumokuCombo held before, so the
                    // field always refers to the instance on the current column 0.
                    this.shumokuCombo.ContentPath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_NM);
                    this.shumokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_CD);
                    masterSpread.Columns[0].CellType = this.shumokuCombo;
                    shumokuCombo.ValueType = ComboBoxValueType.Code;
                    //列の設定(種目)
                    column1Binding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SHUMOKU_CD)) };
                    masterSpread.Columns[0].DataField = new BindingDataField { Binding = column1Binding };
                    masterSpread.Columns[0].Header = Display.TXT_SHUMOKU + MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[0].Width = 120;
                    //コンボボックスの設定(科目)
                    this.kamokuCombo = new ComboBoxCellType();
                    // KAMOKU combo setup matches the READ version, but the column is left
                    // unlocked.
                    this.kamokuCombo.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    this.kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                    masterSpread.Columns[1].CellType = this.kamokuCombo;
                    kamokuCombo.ValueType = ComboBoxValueType.Code;
                    //列の設定(科目)
                    column2Binding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KAMOKU_CD)) };
                    masterSpread.Columns[1].DataField = new BindingDataField { Binding = column2Binding };
                    masterSpread.Columns[1].Header = Display.TXT_KAMOKU + MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[1].Width = 120;

                    //列の設定(工数種別)
                    numBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KOSU_SHUBETSU_CD)) };
                    // Column 2 binds KOSU_SHUBETSU_CD, and here it is the only column whose text
                    // entry is restricted.
                    masterSpread.Columns[2].DataField = new BindingDataField { Binding = numBinding };
                    masterSpread.Columns[2].Header = MstDisplay.TXT_KOSU_SHUBETSU_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[2].Width = 120;
                    TextCellType kosuShubetsuTXT = new TextCellType();
                    // MaxLength counts in bytes because of the next line, so the cell accepts at
                    // most two bytes, for example "A1", and a third character is refused.
                    kosuShubetsuTXT.MaxLength = 2;
                    kosuShubetsuTXT.MaxLengthUnit = LengthUnit.Byte;
                    // Enabling the input method while setting ImeState to Off lets the cell accept
                    // input from the IME, but it starts with the IME turned off. This suits the
                    // alphanumeric Format below.
                    kosuShubetsuTXT.IsInputMethodEnabled = true;
                    kosuShubetsuTXT.Format = "9Aa";//このセルの入力スタイルを決めて。9+英字大+英子小
                    kosuShubetsuTXT.ImeState = InputMethodState.Off;
                    // The restricted text type exists only in WRITE. READ and REFERENCE use an
                    // unrestricted TextCellType for column 2.
                    masterSpread.Columns[2].CellType = kosuShubetsuTXT;
                    //列の設定
                    wareBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MOTO_ROMU_TN)) };
                    // Column 3 gets a new NumberCellType with the same ±999,999,999,999 range,
                    // grouping pattern and hidden spin buttons as in READ.
                    masterSpread.Columns[3].DataField = new BindingDataField { Binding = wareBinding };
                    masterSpread.Columns[3].Header = MstDisplay.TXT_MOTO_ROMU_TN + MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[3].Width = 120;
                    motoRomuTnncl = new NumberCellType();
                    motoRomuTnncl.MaxValue = 999999999999m;
                    motoRomuTnncl.MinValue = -999999999999m;
                    motoRomuTnncl.FieldSet = new NumberFieldSet("###,###,###,##0,,,-,");
                    motoRomuTnncl.DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0,,,-,");
                    motoRomuTnncl.SpinButtonVisibility = CellButtonVisibility.Collapsed;
                    masterSpread.Columns[3].CellType = motoRomuTnncl;
                    //列の設定
                    outBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_ROMU_TN)) };
                    // Column 4 binds TEI_ROMU_TN. The settings that follow go to the motoRomuTnncl
                    // object, which is then assigned to this column as well.
                    masterSpread.Columns[4].DataField = new BindingDataField { Binding = outBinding };
                    masterSpread.Columns[4].Header = MstDisplay.TXT_TEI_ROMU_TN + MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[4].Width = 120;
                    motoRomuTnncl.MaxValue = 999999999999m;
                    motoRomuTnncl.MinValue = -999999999999m;
                    motoRomuTnncl.FieldSet = new NumberFieldSet("###,###,###,##0,,,-,");
                    motoRomuTnncl.DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0,,,-,");
                    motoRomuTnncl.SpinButtonVisibility = CellButtonVisibility.Collapsed;
                    masterSpread.Columns[4].CellType = motoRomuTnncl;

                    //列の設定
                    haseiMeishoBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.HASEISAKI_MEISHO_CD)) };
                    // Columns 5 and 6 use plain TextCellType with no length or format limit in
                    // WRITE.
                    masterSpread.Columns[5].DataField = new BindingDataField { Binding = haseiMeishoBinding };
                    masterSpread.Columns[5].Header = Display.TXT_HASEISAKI_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[5].Width = 120;
                    TextCellType haseiMeishocl = new TextCellType();
                    masterSpread.Columns[5].CellType = haseiMeishocl;

                    //列の設定
                    hasTekyoBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.HASEISAKI_TEKIYO_CD)) };
                    masterSpread.Columns[6].DataField = new BindingDataField { Binding = hasTekyoBinding };
                    masterSpread.Columns[6].Header = Display.TXT_HASEISAKI_TEKIYO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[6].Width = 240;
                    TextCellType haseiTekiyocl = new TextCellType();
                    masterSpread.Columns[6].CellType = haseiTekiyocl;

                    //列の設定(更新者CD)
                    upEmpCdBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) };
                    // Hidden columns 7 and 8 have the same bindings as in READ, so all three
                    // layouts present the same nine fields in the same order.
                    masterSpread.Columns[7].DataField = new BindingDataField { Binding = upEmpCdBinding };
                    masterSpread.Columns[7].Width = 100;
                    masterSpread.Columns[7].IsVisible = false;

                    //列の設定(BUKEN_NO)
                    nendoBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.BUKEN_NO)) };
                    masterSpread.Columns[8].DataField = new BindingDataField { Binding = nendoBinding };
                    masterSpread.Columns[8].Width = 100;
                    masterSpread.Columns[8].IsVisible = false;
                    break;
                // REFERENCE layout: it is the same as READ column for column. Every visible column
                // is locked, and the locals declared in the earlier sections are reassigned.
                case WindowMode.REFERENCE:
                    //---セルの固定
                    masterSpread.ColumnCount = 9;
                    //コンボボックスの設定
                    this.shumokuCombo = new ComboBoxCellType();
                    // The combo is built again rather than reusing the READ instance, so this call
                    // leaves shumokuCombo pointing at the cell type on the current column 0.
                    this.shumokuCombo.ContentPath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_NM);
                    this.shumokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_CD);
                    masterSpread.Columns[0].CellType = this.shumokuCombo;
                    shumokuCombo.ValueType = ComboBoxValueType.Code;
                    //列の設定(種目)
                    column1Binding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SHUMOKU_CD)) };
                    masterSpread.Columns[0].DataField = new BindingDataField { Binding = column1Binding };
                    masterSpread.Columns[0].Header = Display.TXT_SHUMOKU + MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[0].Width = 120;
                    masterSpread.Columns[0].Locked = true;
                    //コンボボックスの設定(科目)
                    this.kamokuCombo = new ComboBoxCellType();
                    this.kamokuCombo.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    this.kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                    masterSpread.Columns[1].CellType = this.kamokuCombo;
                    kamokuCombo.ValueType = ComboBoxValueType.Code;
                    //列の設定(科目)
                    column2Binding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KAMOKU_CD)) };
                    masterSpread.Columns[1].DataField = new BindingDataField { Binding = column2Binding };
                    masterSpread.Columns[1].Header = Display.TXT_KAMOKU + MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[1].Width = 120;
                    masterSpread.Columns[1].Locked = true;
                    //列の設定(工数種別)
                    numBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KOSU_SHUBETSU_CD)) };
                    // Column 2 reuses the kosuShubetsuTCT local from the READ section with a new
                    // plain TextCellType and no input limits.
                    masterSpread.Columns[2].DataField = new BindingDataField { Binding = numBinding };
                    masterSpread.Columns[2].Header = MstDisplay.TXT_KOSU_SHUBETSU_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[2].Width = 120;
                    kosuShubetsuTCT = new TextCellType();
                    masterSpread.Columns[2].CellType = kosuShubetsuTCT;
                    masterSpread.Columns[2].Locked = true;
                    //列の設定
                    wareBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MOTO_ROMU_TN)) };
                    masterSpread.Columns[3].DataField = new BindingDataField { Binding = wareBinding };
                    masterSpread.Columns[3].Header = MstDisplay.TXT_MOTO_ROMU_TN + MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[3].Width = 120;
                    // Column 3 gets its own NumberCellType here, and column 4 gets another via
                    // teiRomuTnncl below.
                    motoRomuTnncl = new NumberCellType();
                    motoRomuTnncl.MaxValue = 999999999999m;
                    motoRomuTnncl.MinValue = -999999999999m;
                    motoRomuTnncl.FieldSet = new NumberFieldSet("###,###,###,##0,,,-,");
                    motoRomuTnncl.DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0,,,-,");
                    motoRomuTnncl.SpinButtonVisibility = CellButtonVisibility.Collapsed;
                    masterSpread.Columns[3].CellType = motoRomuTnncl;
                    masterSpread.Columns[3].Locked = true;
                    //列の設定
                    outBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_ROMU_TN)) };
                    masterSpread.Columns[4].DataField = new BindingDataField { Binding = outBinding };
                    masterSpread.Columns[4].Header = MstDisplay.TXT_TEI_ROMU_TN + MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[4].Width = 120;
                    teiRomuTnncl = new NumberCellType();
                    teiRomuTnncl.MaxValue = 999999999999m;
                    teiRomuTnncl.MinValue = -999999999999m;
                    teiRomuTnncl.FieldSet = new NumberFieldSet("###,###,###,##0,,,-,");
                    teiRomuTnncl.DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0,,,-,");
                    teiRomuTnncl.SpinButtonVisibility = CellButtonVisibility.Collapsed;
                    masterSpread.Columns[4].CellType = teiRomuTnncl;
                    masterSpread.Columns[4].Locked = true;
                    //列の設定
                    haseiMeishoBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.HASEISAKI_MEISHO_CD)) };
                    // Column 5 reuses the haseiMeishocl local declared in the WRITE section, again
                    // assigned a fresh TextCellType.
                    masterSpread.Columns[5].DataField = new BindingDataField { Binding = haseiMeishoBinding };
                    masterSpread.Columns[5].Header = Display.TXT_HASEISAKI_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[5].Width = 120;
                    haseiMeishocl = new TextCellType();
                    masterSpread.Columns[5].CellType = haseiMeishocl;
                    masterSpread.Columns[5].Locked = true;
                    //列の設定
                    hasTekyoBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.HASEISAKI_TEKIYO_CD)) };
                    masterSpread.Columns[6].DataField = new BindingDataField { Binding = hasTekyoBinding };
                    masterSpread.Columns[6].Header = Display.TXT_HASEISAKI_TEKIYO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[6].Width = 240;
                    haseiTekiyocl = new TextCellType();
                    masterSpread.Columns[6].CellType = haseiTekiyocl;
                    masterSpread.Columns[6].Locked = true;



                    //列の設定(更新者CD)
                    upEmpCdBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) };
                    // The hidden UPDATE_CD and BUKEN_NO columns match the other two layouts.
                    masterSpread.Columns[7].DataField = new BindingDataField { Binding = upEmpCdBinding };
                    masterSpread.Columns[7].Width = 100;
                    masterSpread.Columns[7].IsVisible = false;

                    //列の設定(BUKEN_NO)
                    nendoBinding = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.BUKEN_NO)) };
                    masterSpread.Columns[8].DataField = new BindingDataField { Binding = nendoBinding };
                    masterSpread.Columns[8].Width = 100;
                    masterSpread.Columns[8].IsVisible = false;
                    break;
            }

            //ツリーの表示設定
            VmTree<UdtShumokuKamokuSaimokuTree> t = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            {
                // A HierarchicalDataTemplate applies itself again to the items returned by
                // ItemsSource. One template therefore renders every level of the tree, whatever
                // its depth.
                HierarchicalDataTemplate xl = new HierarchicalDataTemplate();
                {
                    // The VmTree instance t only supplies the property name Children via
                    // GetPropertyName. The binding has no Source, so each tree item resolves
                    // Children on its own data context.
                    Binding xx = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => t.Children)) };
                    xl.ItemsSource = xx;
                    {
                        // Each node is drawn as a single TextBlock built through
                        // FrameworkElementFactory, the code form of a template's visual tree.
                        FrameworkElementFactory add = new FrameworkElementFactory(typeof(TextBlock));
                        // The path is a plain string, so unlike the bindings above it is not
                        // checked at compile time. Each node's data context must expose Tree with
                        // a KOMOKU_NM property, or the text stays empty.
                        add.SetBinding(TextBlock.TextProperty, new Binding("Tree.KOMOKU_NM"));
                        xl.VisualTree = add;
                        // The template is assigned only after ItemsSource and VisualTree are set,
                        // so masterTree receives it fully built. This runs on every call, whatever
                        // myMode is.
                        this.masterTree.ItemTemplate = xl;
                    }
                }
            }
        }
        #endregion
    }
}
