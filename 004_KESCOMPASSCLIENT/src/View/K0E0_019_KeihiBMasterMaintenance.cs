/*
 * Configures the master-maintenance grid and tree for one screen, a subclass of
 * K0E0_000_BaseE_MasterMaintenance, by overriding settingSpreadField. The current value of myMode
 * picks one of three column layouts for masterSpread (READ, WRITE or REFERENCE). Each layout binds
 * ten columns to properties of UdtMstKeihiB. Binding paths come from CommonUtility.GetPropertyName
 * over lambda expressions, and three combo-box cell types are kept in instance fields. After the
 * column setup, and in every mode, a hierarchical item template is assigned to masterTree so its
 * nodes show the KOMOKU_NM of each item and expand through its Children.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows.Input;
using System.IO;

using SYMETEC_KBL_LIB;
using BRATEFEN;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;

using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Converter;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// @brief 経費Bマスタメンテナンス画面クラス
    public partial class K0E0_019_KeihiBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// Builds all column definitions of masterSpread from scratch on each call, choosing the
        /// layout from myMode. READ and REFERENCE lock every visible column. WRITE leaves columns
        /// editable and adds input limits to the text cells. If myMode matches none of the three
        /// cases, the switch changes nothing: the grid keeps whatever columns it had. The tree
        /// template at the end is still applied in that case.
        /// </summary>
        public override void settingSpreadField()
        {
            // These four instances are only referenced inside the lambdas passed to
            // CommonUtility.GetPropertyName, whose result becomes a binding or combo path. None of
            // their property values is read anywhere in this method.
            UdtMstKeihiB keihiB = new UdtMstKeihiB();
            UdtMstShumoku shumoku = new UdtMstShumoku();
            UdtMstKamoku kamoku = new UdtMstKamoku();
            UdtMstSaimoku saimokuComboUdt = new UdtMstSaimoku();

            // Every case sets ColumnCount to 10 before touching Columns[0] to Columns[9]. A layout
            // that indexes a higher column must raise the count first, or the index is out of
            // range.
            switch (this.myMode)
            {
                // 照会時
                case K000_BaseMasterMaintenance.WindowMode.READ:
                {
                    // 項目数
                    this.masterSpread.ColumnCount = 10;

                    #region　種目コード
                    // The combo cell type is stored in the shumokuCombo field rather than a local,
                    // so it stays reachable after this method returns. No items source is assigned
                    // to it here. Each call replaces the previous instance.
                    this.shumokuCombo = new ComboBoxCellType();
                    // Each drop-down entry shows the SHUMOKU_NM of a UdtMstShumoku item and yields
                    // its SHUMOKU_CD as the selected value. The combo therefore displays a name
                    // while the cell holds a code.
                    this.shumokuCombo.ContentPath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_NM);
                    this.shumokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_CD);
                    this.masterSpread.Columns[0].CellType = this.shumokuCombo;
                    // With ValueType set to SelectedValue, the cell value is the SelectedValuePath
                    // member (the code), not the item object or the displayed text. That is what
                    // lets the column bind directly to the code property of the row.
                    this.shumokuCombo.ValueType = ComboBoxValueType.SelectedValue;
                    
                    // The row-side path is SHUMOKU_CD of UdtMstKeihiB. A selected code is written
                    // to, and read from, that property of the bound row object.
                    Binding bindingShumokuCD = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.SHUMOKU_CD))
                    };
                    this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = bindingShumokuCD };
                    // The required-item marker text from MstDisplay is appended to the caption.
                    // Columns 0 through 7 all carry it; the two hidden columns 8 and 9 get no
                    // header.
                    this.masterSpread.Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SHUMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[0].Width = 120;
                    // Locking makes the cell read-only in this mode. The same column is left
                    // unlocked in the WRITE case.
                    this.masterSpread.Columns[0].Locked = true;
                    #endregion

                    #region 科目コード
                    // Same pattern as column 0, using KAMOKU_NM for display and KAMOKU_CD as the
                    // value bound to the row's KAMOKU_CD.
                    this.kamokuCombo = new ComboBoxCellType();
                    this.kamokuCombo.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    this.kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                    this.masterSpread.Columns[1].CellType = kamokuCombo;
                    this.kamokuCombo.ValueType = ComboBoxValueType.SelectedValue;

                    Binding bindingKamokuCD = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.KAMOKU_CD))
                    };
                    this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = bindingKamokuCD };
                    this.masterSpread.Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[1].Width = 120;
                    this.masterSpread.Columns[1].Locked = true;
                    #endregion

                    #region 細目コード
                    // Same pattern again for SAIMOKU. The local is named saimokuComboUdt so it
                    // does not clash with the saimokuCombo field.
                    this.saimokuCombo = new ComboBoxCellType();
                    this.saimokuCombo.ContentPath = CommonUtility.GetPropertyName(() => saimokuComboUdt.SAIMOKU_NM);
                    this.saimokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => saimokuComboUdt.SAIMOKU_CD);
                    this.masterSpread.Columns[2].CellType = saimokuCombo;
                    this.saimokuCombo.ValueType = ComboBoxValueType.SelectedValue;

                    Binding bindingSaimokuCD = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.SAIMOKU_CD))
                    };
                    this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = bindingSaimokuCD };
                    this.masterSpread.Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[2].Width = 120;
                    this.masterSpread.Columns[2].Locked = true;
                    #endregion

                    #region　名称CD
                    // Column 3 binds MEISHO_CD as plain text. In this mode the TextCellType below
                    // keeps its defaults, with no length or format limits, since the column is
                    // locked anyway.
                    Binding bindingMeishoCD = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.MEISHO_CD))
                    };
                    this.masterSpread.Columns[3].DataField = new BindingDataField() { Binding = bindingMeishoCD };
                    this.masterSpread.Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MEISHO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[3].Width = 120;
                    TextCellType textType = new TextCellType();
                    this.masterSpread.Columns[3].CellType = textType;
                    this.masterSpread.Columns[3].Locked = true;
                    #endregion

                    #region　摘要CD
                    Binding bindingTekiyoCD = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.TEKIYO_CD))
                    };
                    this.masterSpread.Columns[4].DataField = new BindingDataField() { Binding = bindingTekiyoCD };
                    this.masterSpread.Columns[4].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEKIYO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[4].Width = 120;
                    // A separate TextCellType instance is created for column 4 instead of reusing
                    // the one from column 3. Giving two columns the same cell-type object would
                    // make a later setting on it affect both columns.
                    textType = new TextCellType();
                    this.masterSpread.Columns[4].CellType = textType;
                    this.masterSpread.Columns[4].Locked = true;
                    #endregion

                    #region　一括処理NO
                    // The local name reads IkatsuShoin while the bound property is
                    // IKATSU_SHORI_NO; only the property path matters to the binding.
                    Binding bindingIkatsuShoinNo = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.IKATSU_SHORI_NO))
                    };
                    this.masterSpread.Columns[5].DataField = new BindingDataField() { Binding = bindingIkatsuShoinNo };
                    this.masterSpread.Columns[5].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_IKATSU_SHORI_NO + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[5].Width = 120;
                    // In READ mode this column uses a number cell with a default NumberFieldSet
                    // and no spin buttons. The WRITE case uses a text cell limited to the "9"
                    // format for the same column. The REFERENCE case uses a number cell without
                    // assigning a FieldSet.
                    NumberCellType numType = new NumberCellType();
                    numType.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet();
                    numType.SpinButtonVisibility = CellButtonVisibility.Never;
                    this.masterSpread.Columns[5].CellType = numType;
                    this.masterSpread.Columns[5].Locked = true;
                    #endregion

                    #region　元石掛率
                    // The binding passes values through PercentConverter. The grid therefore works
                    // with the converted value, and the range and format set on this cell apply to
                    // that value, not directly to MOTO_ISHIKI_KAKE_RT.
                    Binding bindingMotoIshikiKakeRt = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.MOTO_ISHIKI_KAKE_RT)),
                        Converter = new PercentConverter()
                    };
                    
                    this.masterSpread.Columns[6].DataField = new BindingDataField() { Binding = bindingMotoIshikiKakeRt };
                    this.masterSpread.Columns[6].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[6].Width = 120;
                    numType = new NumberCellType();

                    // The cell accepts values from -9999.99 to 9999.99 inclusive; the same bounds
                    // are used for both rate columns in all three modes.
                    numType.MaxValue = 9999.99m;
                    numType.MinValue = -9999.99m;

                    // The same pattern string is given to the edit field set and the display field
                    // set, so a value looks the same while being edited as when it is only shown.
                    numType.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,");
                    numType.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                    // Spin buttons are hidden so the value can only be typed, not stepped.
                    numType.SpinButtonVisibility = CellButtonVisibility.Never;

                    this.masterSpread.Columns[6].CellType = numType;
                    this.masterSpread.Columns[6].Locked = true;
                    #endregion

                    #region　諸掛率
                    // Column 7 repeats column 6 for TEI_ISHIKI_KAKE_RT, including the
                    // PercentConverter, bounds and pattern. It gets its own NumberCellType
                    // instance.
                    Binding bindingTeiIshikiKakeRt = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.TEI_ISHIKI_KAKE_RT)),
                        Converter = new PercentConverter()
                    };
                    
                    this.masterSpread.Columns[7].DataField = new BindingDataField() { Binding = bindingTeiIshikiKakeRt };
                    this.masterSpread.Columns[7].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_ISHIKI_KAKE_RT + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[7].Width = 120;
                    numType = new NumberCellType();

                    numType.MaxValue = 9999.99m;
                    numType.MinValue = -9999.99m;

                    numType.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,");
                    numType.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                    numType.SpinButtonVisibility = CellButtonVisibility.Never;

                    this.masterSpread.Columns[7].CellType = numType;
                    this.masterSpread.Columns[7].Locked = true;
                    #endregion

                    #region　更新コード
                    // UPDATE_CD and BUKEN_NO are bound in every mode but hidden. Their values stay
                    // attached to each row without being shown. They are never set Locked; being
                    // invisible, they cannot be reached for editing through the grid.
                    Binding bindingUpdateCode = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.UPDATE_CD))
                    };
                    this.masterSpread.Columns[8].DataField = new BindingDataField() { Binding = bindingUpdateCode };
                    this.masterSpread.Columns[8].Width = 100;
                    this.masterSpread.Columns[8].IsVisible = false;
                    #endregion

                    #region　物件番号
                    Binding bindingBukenNo = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.BUKEN_NO))
                    };
                    this.masterSpread.Columns[9].DataField = new BindingDataField() { Binding = bindingBukenNo };
                    // A width is still assigned to the hidden columns; it only takes effect if
                    // IsVisible is later set to true.
                    this.masterSpread.Columns[9].Width = 100;                    
                    this.masterSpread.Columns[9].IsVisible = false;
                    #endregion
                    // Ends the READ layout; control continues to the tree template setup after the
                    // switch.
                    break;
                }
                // 入力時
                case K000_BaseMasterMaintenance.WindowMode.WRITE:
                {
                    // 項目数
                    this.masterSpread.ColumnCount = 10;

                    #region　種目コード
                    // The WRITE layout rebuilds the same three combo columns as READ but omits
                    // Locked, so the code columns can be chosen from their drop-downs.
                    this.shumokuCombo = new ComboBoxCellType();
                    this.shumokuCombo.ContentPath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_NM);
                    this.shumokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_CD);
                    this.masterSpread.Columns[0].CellType = this.shumokuCombo;
                    this.shumokuCombo.ValueType = ComboBoxValueType.SelectedValue;

                    Binding bindingShumokuCD = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.SHUMOKU_CD))
                    };
                    this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = bindingShumokuCD };
                    this.masterSpread.Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SHUMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[0].Width = 120;
                    #endregion

                    #region 科目コード
                    this.kamokuCombo = new ComboBoxCellType();
                    this.kamokuCombo.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    this.kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                    this.masterSpread.Columns[1].CellType = kamokuCombo;
                    this.kamokuCombo.ValueType = ComboBoxValueType.SelectedValue;

                    Binding bindingKamokuCD = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.KAMOKU_CD))
                    };
                    this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = bindingKamokuCD };
                    this.masterSpread.Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[1].Width = 120;
                    #endregion

                    #region 細目コード
                    this.saimokuCombo = new ComboBoxCellType();
                    this.saimokuCombo.ContentPath = CommonUtility.GetPropertyName(() => saimokuComboUdt.SAIMOKU_NM);
                    this.saimokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => saimokuComboUdt.SAIMOKU_CD);
                    this.masterSpread.Columns[2].CellType = saimokuCombo;
                    this.saimokuCombo.ValueType = ComboBoxValueType.SelectedValue;

                    Binding bindingSaimokuCD = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.SAIMOKU_CD))
                    };
                    this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = bindingSaimokuCD };
                    this.masterSpread.Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[2].Width = 120;
                    #endregion

                    #region　名称CD
                    // From here the WRITE layout differs from READ mainly in the input limits put
                    // on the text columns and in column 5.
                    Binding bindingMeishoCD = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.MEISHO_CD))
                    };
                    this.masterSpread.Columns[3].DataField = new BindingDataField() { Binding = bindingMeishoCD };
                    this.masterSpread.Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MEISHO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[3].Width = 120;
                    // In WRITE mode the MEISHO_CD text cell gets length, format and IME settings,
                    // which the read-only layouts leave at defaults.
                    TextCellType textType = new TextCellType();

                    // The limit of 11 is counted in the unit set on the next line.
                    textType.MaxLength = 11;
                    // Length is measured in bytes rather than characters. A character that encodes
                    // to more than one byte uses more of the limit than one that encodes to one
                    // byte.
                    textType.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                    // The input method is enabled for the editor but starts in the Off state, so
                    // typing begins without IME conversion.
                    textType.IsInputMethodEnabled = true;
                    // The Format string limits which characters the cell accepts while typing.
                    // Column 4 uses the same string; column 5 uses only "9", a narrower set.
                    textType.Format = "9Aa";
                    textType.ImeState = InputMethodState.Off;

                    this.masterSpread.Columns[3].CellType = textType;
                    #endregion

                    #region　摘要CD
                    Binding bindingTekiyoCD = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.TEKIYO_CD))
                    };
                    this.masterSpread.Columns[4].DataField = new BindingDataField() { Binding = bindingTekiyoCD };
                    this.masterSpread.Columns[4].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEKIYO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[4].Width = 120;
                    textType = new TextCellType();

                    // TEKIYO_CD gets the same settings as MEISHO_CD except for a larger byte limit
                    // of 36.
                    textType.MaxLength = 36;
                    textType.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                    textType.IsInputMethodEnabled = true;
                    textType.Format = "9Aa";
                    textType.ImeState = InputMethodState.Off;

                    this.masterSpread.Columns[4].CellType = textType;
                    #endregion

                    #region　一括処理NO
                    Binding bindingIkatsuShoinNo = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.IKATSU_SHORI_NO))
                    };
                    this.masterSpread.Columns[5].DataField = new BindingDataField() { Binding = bindingIkatsuShoinNo };
                    this.masterSpread.Columns[5].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_IKATSU_SHORI_NO + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[5].Width = 120;
                    // For data entry, IKATSU_SHORI_NO is edited as text rather than as a number
                    // cell as in the other two modes. Its format limits typing to the "9"
                    // character class, and it has no length limit.
                    textType = new TextCellType();
                    textType.Format = "9";
                    this.masterSpread.Columns[5].CellType = textType;
                    #endregion

                    #region　元石掛率
                    Binding bindingMotoIshikiKakeRt = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.MOTO_ISHIKI_KAKE_RT)),
                        Converter = new PercentConverter()
                    };
                    
                    // The rate columns in WRITE mode use the same converter, bounds and patterns
                    // as in READ but stay unlocked, so the limits on the number cell are what
                    // constrain typed values.
                    this.masterSpread.Columns[6].DataField = new BindingDataField() { Binding = bindingMotoIshikiKakeRt };
                    this.masterSpread.Columns[6].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[6].Width = 120;
                    NumberCellType numType = new NumberCellType();

                    numType.MaxValue = 9999.99m;
                    numType.MinValue = -9999.99m;

                    numType.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,");
                    numType.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                    numType.SpinButtonVisibility = CellButtonVisibility.Never;

                    this.masterSpread.Columns[6].CellType = numType;
                    #endregion

                    #region　諸掛率
                    Binding bindingTeiIshikiKakeRt = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.TEI_ISHIKI_KAKE_RT)),
                        Converter = new PercentConverter()
                    };
                    
                    this.masterSpread.Columns[7].DataField = new BindingDataField() { Binding = bindingTeiIshikiKakeRt };
                    this.masterSpread.Columns[7].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_ISHIKI_KAKE_RT + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[7].Width = 120;
                    // A fresh NumberCellType again, so column 7's settings are independent of
                    // column 6's.
                    numType = new NumberCellType();

                    numType.MaxValue = 9999.99m;
                    numType.MinValue = -9999.99m;

                    numType.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,");
                    numType.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                    numType.SpinButtonVisibility = CellButtonVisibility.Never;

                    this.masterSpread.Columns[7].CellType = numType;
                    #endregion

                    #region　更新コード
                    Binding bindingUpdateCode = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.UPDATE_CD))
                    };
                    // The hidden UPDATE_CD and BUKEN_NO columns are identical in all three modes.
                    this.masterSpread.Columns[8].DataField = new BindingDataField() { Binding = bindingUpdateCode };
                    this.masterSpread.Columns[8].Width = 100;
                    this.masterSpread.Columns[8].IsVisible = false;
                    #endregion

                    #region　物件NO
                    Binding bindingBukenNo = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.BUKEN_NO))
                    };
                    this.masterSpread.Columns[9].DataField = new BindingDataField() { Binding = bindingBukenNo };
                    this.masterSpread.Columns[9].Width = 100;                    
                    this.masterSpread.Columns[9].IsVisible = false;
                    #endregion
                    // Ends the WRITE layout.
                    break;
                }
                // 参照時
                case K000_BaseMasterMaintenance.WindowMode.REFERENCE:
                {
                    // 項目数 
                    this.masterSpread.ColumnCount = 10;

                    #region　種目コード
                    // REFERENCE rebuilds the READ layout: all combo and text columns are locked.
                    this.shumokuCombo = new ComboBoxCellType();
                    this.shumokuCombo.ContentPath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_NM);
                    this.shumokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_CD);
                    this.masterSpread.Columns[0].CellType = this.shumokuCombo;
                    this.shumokuCombo.ValueType = ComboBoxValueType.SelectedValue;

                    Binding bindingShumokuCD = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.SHUMOKU_CD))
                    };
                    this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = bindingShumokuCD };
                    this.masterSpread.Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SHUMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[0].Width = 120;
                    this.masterSpread.Columns[0].Locked = true;
                    #endregion

                    #region 科目コード
                    this.kamokuCombo = new ComboBoxCellType();
                    this.kamokuCombo.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    this.kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                    this.masterSpread.Columns[1].CellType = kamokuCombo;
                    this.kamokuCombo.ValueType = ComboBoxValueType.SelectedValue;

                    Binding bindingKamokuCD = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.KAMOKU_CD))
                    };
                    this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = bindingKamokuCD };
                    this.masterSpread.Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[1].Width = 120;
                    this.masterSpread.Columns[1].Locked = true;
                    #endregion

                    #region 細目コード
                    this.saimokuCombo = new ComboBoxCellType();
                    this.saimokuCombo.ContentPath = CommonUtility.GetPropertyName(() => saimokuComboUdt.SAIMOKU_NM);
                    this.saimokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => saimokuComboUdt.SAIMOKU_CD);
                    this.masterSpread.Columns[2].CellType = saimokuCombo;
                    this.saimokuCombo.ValueType = ComboBoxValueType.SelectedValue;

                    Binding bindingSaimokuCD = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.SAIMOKU_CD))
                    };
                    this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = bindingSaimokuCD };
                    this.masterSpread.Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[2].Width = 120;
                    this.masterSpread.Columns[2].Locked = true;
                    #endregion

                    #region　名称CD
                    Binding bindingMeishoCD = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.MEISHO_CD))
                    };
                    this.masterSpread.Columns[3].DataField = new BindingDataField() { Binding = bindingMeishoCD };
                    this.masterSpread.Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MEISHO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[3].Width = 120;
                    // A default TextCellType with no limits, as in READ, since the column is
                    // locked.
                    TextCellType textType = new TextCellType();
                    this.masterSpread.Columns[3].CellType = textType;
                    this.masterSpread.Columns[3].Locked = true;
                    #endregion

                    #region　摘要CD
                    Binding bindingTekiyoCD = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.TEKIYO_CD))
                    };
                    this.masterSpread.Columns[4].DataField = new BindingDataField() { Binding = bindingTekiyoCD };
                    this.masterSpread.Columns[4].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEKIYO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[4].Width = 120;
                    textType = new TextCellType();
                    this.masterSpread.Columns[4].CellType = textType;
                    this.masterSpread.Columns[4].Locked = true;
                    #endregion

                    #region　一括処理NO
                    Binding bindingIkatsuShoinNo = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.IKATSU_SHORI_NO))
                    };
                    this.masterSpread.Columns[5].DataField = new BindingDataField() { Binding = bindingIkatsuShoinNo };
                    this.masterSpread.Columns[5].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_IKATSU_SHORI_NO + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[5].Width = 120;
                    // Unlike READ, no FieldSet is assigned here, so this number cell keeps the
                    // NumberCellType default field settings; only the spin buttons are hidden.
                    NumberCellType numType = new NumberCellType();
                    numType.SpinButtonVisibility = CellButtonVisibility.Never;
                    this.masterSpread.Columns[5].CellType = numType;
                    this.masterSpread.Columns[5].Locked = true;
                    #endregion

                    #region　元石掛率
                    Binding bindingMotoIshikiKakeRt = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.MOTO_ISHIKI_KAKE_RT)),
                        Converter = new PercentConverter()
                    };
                    
                    this.masterSpread.Columns[6].DataField = new BindingDataField() { Binding = bindingMotoIshikiKakeRt };
                    this.masterSpread.Columns[6].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[6].Width = 120;
                    // The rate columns in REFERENCE mode match READ exactly: converter, bounds,
                    // patterns and lock.
                    numType = new NumberCellType();

                    numType.MaxValue = 9999.99m;
                    numType.MinValue = -9999.99m;

                    numType.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,");
                    numType.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                    numType.SpinButtonVisibility = CellButtonVisibility.Never;

                    this.masterSpread.Columns[6].CellType = numType;
                    this.masterSpread.Columns[6].Locked = true;
                    #endregion

                    #region　諸掛率
                    Binding bindingTeiIshikiKakeRt = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.TEI_ISHIKI_KAKE_RT)),
                        Converter = new PercentConverter()
                    };
                    
                    this.masterSpread.Columns[7].DataField = new BindingDataField() { Binding = bindingTeiIshikiKakeRt };
                    this.masterSpread.Columns[7].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_ISHIKI_KAKE_RT + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[7].Width = 120;
                    numType = new NumberCellType();

                    numType.MaxValue = 9999.99m;
                    numType.MinValue = -9999.99m;

                    numType.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,");
                    numType.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                    numType.SpinButtonVisibility = CellButtonVisibility.Never;

                    this.masterSpread.Columns[7].CellType = numType;
                    this.masterSpread.Columns[7].Locked = true;
                    #endregion

                    #region　更新コード
                    // The hidden-column setup is the same as in the other two modes.
                    Binding bindingUpdateCode = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.UPDATE_CD))
                    };
                    this.masterSpread.Columns[8].DataField = new BindingDataField() { Binding = bindingUpdateCode };
                    this.masterSpread.Columns[8].Width = 100;
                    this.masterSpread.Columns[8].IsVisible = false;
                    #endregion

                    #region　物件番号
                    Binding bindingBukenNo = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => keihiB.BUKEN_NO))
                    };
                    this.masterSpread.Columns[9].DataField = new BindingDataField() { Binding = bindingBukenNo };
                    this.masterSpread.Columns[9].Width = 100;                    
                    this.masterSpread.Columns[9].IsVisible = false;
                    #endregion

                    // Ends the REFERENCE layout. Any other mode value falls through the switch
                    // without changing masterSpread.
                    break;
                }
            }

            // The vmTree instance is only used inside the lambda that yields the Children path for
            // the template. Its content is never shown.
            VmTree<UdtShumokuKamokuSaimokuTree> vmTree = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            // The HierarchicalDataTemplate takes each node's child items from its Children
            // property. The same template is applied at every level, so the tree expands
            // recursively as deep as Children goes.
            HierarchicalDataTemplate dataTemplate = new HierarchicalDataTemplate()
            {
                ItemsSource = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => vmTree.Children)) }
            };
            // FrameworkElementFactory describes the visual for one item. WPF creates a new
            // TextBlock from it for every node the tree displays.
            FrameworkElementFactory textBlock = new FrameworkElementFactory(typeof(TextBlock));
            // The text path "Tree.KOMOKU_NM" is written as a literal string. Unlike the other
            // paths in this method, it does not come from GetPropertyName, so it must be edited by
            // hand if the bound member names change.
            textBlock.SetBinding(TextBlock.TextProperty, new Binding("Tree.KOMOKU_NM"));
            dataTemplate.VisualTree = textBlock;

            // The item template is assigned after the switch, so masterTree gets the same node
            // layout in every mode, including a mode that matched no case.
            this.masterTree.ItemTemplate = dataTemplate;
        }
    }
}
