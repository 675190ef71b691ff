/*
 * Sets up the ten columns of the masterSpread grid and the item template of the masterTree
 * control, choosing the column layout by myMode. READ and REFERENCE bind the same UdtMstKeihi
 * properties as WRITE but lock columns 0 to 7. WRITE leaves those columns open and adds input
 * limits to the code and number columns. Every mode binds the same property to the same column
 * index and hides columns 8 and 9, so positions must stay aligned across the three cases. The tree
 * template is set after the switch, so it is applied whatever myMode holds, including values no
 * case matches.
 */
#region Using 

using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;

using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_CLIENT.Common.Converter;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 経費データマスタメンテ画面
    /// </summary>
    public partial class K0E0_010_KeihiMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// スプレッド表示の設定
        /// </summary>
        public override void settingSpreadField()
        {
            // These four instances are never read for data. They appear only inside lambdas given
            // to CommonUtility.GetPropertyName, whose string results become the binding paths and
            // combo paths below, so those names follow the real properties rather than hand-typed
            // text.
            UdtMstKeihi udt = new UdtMstKeihi();
            // Supplies the SHUMOKU_NM and SHUMOKU_CD names used by the first combo column for
            // display text and stored value.
            UdtMstShumoku shumoku = new UdtMstShumoku();
            // Supplies the KAMOKU_NM and KAMOKU_CD names used by the second combo column.
            UdtMstKamoku kamoku = new UdtMstKamoku();
            // Supplies the SAIMOKU_NM and SAIMOKU_CD names used by the third combo column.
            UdtMstSaimoku saimoku = new UdtMstSaimoku();

            // READ and REFERENCE yield the same locked layout and differ only in column 5: READ
            // gives its NumberCellType an explicit NumberFieldSet, while REFERENCE leaves the
            // field set at its default. Any other mode value reaches default, and the grid's
            // column count and columns are left as they were.
            switch (myMode)
            {
                // 参照
                case K000_BaseMasterMaintenance.WindowMode.READ:
                {

                ((GcSpreadGrid)masterSpread).ColumnCount = 10;

                    // 種目
                    shumokuCombo = new ComboBoxCellType();
                    // shumokuCombo is a field, not a local, so each call replaces the instance
                    // that other members of the class see through it. Its item list is not
                    // assigned in this method. The drop-down shows each item's SHUMOKU_NM.
                    shumokuCombo.ContentPath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_NM);
                    // The cell works with the item's SHUMOKU_CD, and that code is what meets the
                    // row's SHUMOKU_CD through the column's DataField binding.
                    shumokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_CD);
                    ((GcSpreadGrid)masterSpread).Columns[0].CellType = shumokuCombo;
                    // With SelectedValue, the cell value is the SHUMOKU_CD named by
                    // SelectedValuePath, not the item or its text. A row therefore shows a name
                    // only when its SHUMOKU_CD equals some item's SHUMOKU_CD.
                    shumokuCombo.ValueType = ComboBoxValueType.SelectedValue;
                    ((GcSpreadGrid)masterSpread).Columns[0].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SHUMOKU_CD)) } };
                    ((GcSpreadGrid)masterSpread).Columns[0].Header = Resource.Display.TXT_SHUMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)masterSpread).Columns[0].Width = 120;
                    ((GcSpreadGrid)masterSpread).Columns[0].Locked = true;

                    // 科目
                    kamokuCombo = new ComboBoxCellType();
                    // kamokuCombo is also a field that each call replaces. Its items display
                    // KAMOKU_NM.
                    kamokuCombo.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    // KAMOKU_CD is the value the cell matches against the row's KAMOKU_CD.
                    kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                    ((GcSpreadGrid)masterSpread).Columns[1].CellType = kamokuCombo;
                    // As with column 0, the cell holds the code, so the row value and the item
                    // codes must match for the name to appear.
                    kamokuCombo.ValueType = ComboBoxValueType.SelectedValue;
                    ((GcSpreadGrid)masterSpread).Columns[1].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KAMOKU_CD)) } };
                    ((GcSpreadGrid)masterSpread).Columns[1].Header = Resource.Display.TXT_KAMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)masterSpread).Columns[1].Width = 120;
                    ((GcSpreadGrid)masterSpread).Columns[1].Locked = true;

                    // 細目
                    saimokuCombo = new ComboBoxCellType();
                    // saimokuCombo follows the same pattern as the other two combos: it is a
                    // field, it is replaced on each call, and it displays SAIMOKU_NM.
                    saimokuCombo.ContentPath = CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_NM);
                    // SAIMOKU_CD is the value the cell matches against the row's SAIMOKU_CD.
                    saimokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_CD);
                    ((GcSpreadGrid)masterSpread).Columns[2].CellType = saimokuCombo;
                    // The row's SAIMOKU_CD is shown as the matching item's name, and a code with
                    // no match in the items has no name to show.
                    saimokuCombo.ValueType = ComboBoxValueType.SelectedValue;
                    ((GcSpreadGrid)masterSpread).Columns[2].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SAIMOKU_CD)) } };
                    ((GcSpreadGrid)masterSpread).Columns[2].Header = Resource.Display.TXT_SAIMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)masterSpread).Columns[2].Width = 120;
                    ((GcSpreadGrid)masterSpread).Columns[2].Locked = true;

                    // 名称コード
                    ((GcSpreadGrid)masterSpread).Columns[3].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MEISHO_CD)) } };
                    ((GcSpreadGrid)masterSpread).Columns[3].Header = Resource.MstDisplay.TXT_MEISHO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)masterSpread).Columns[3].Width = 120;
                    ((GcSpreadGrid)masterSpread).Columns[3].CellType = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    ((GcSpreadGrid)masterSpread).Columns[3].Locked = true;

                    // 摘要コード
                    ((GcSpreadGrid)masterSpread).Columns[4].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD)) } };
                    ((GcSpreadGrid)masterSpread).Columns[4].Header = Resource.MstDisplay.TXT_TEKIYO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)masterSpread).Columns[4].Width = 120;
                    ((GcSpreadGrid)masterSpread).Columns[4].CellType = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    ((GcSpreadGrid)masterSpread).Columns[4].Locked = true;

                    // 一括処理No
                    ((GcSpreadGrid)masterSpread).Columns[5].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.IKATSU_SHORI_NO)) } };
                    ((GcSpreadGrid)masterSpread).Columns[5].Header = Resource.MstDisplay.TXT_IKATSU_SHORI_NO + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)masterSpread).Columns[5].Width = 120;
                    ((GcSpreadGrid)masterSpread).Columns[5].CellType = new GrapeCity.Windows.SpreadGrid.NumberCellType() { FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(), SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.NotShown };
                    ((GcSpreadGrid)masterSpread).Columns[5].Locked = true;

                    // 元請負回収基準掛率
                    ((GcSpreadGrid)masterSpread).Columns[6].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MOTO_ISHIKI_KAKE_RT)), Converter = new PercentConverter() } };
                    ((GcSpreadGrid)masterSpread).Columns[6].Header = Resource.MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)masterSpread).Columns[6].Width = 120;

                    // Columns 6 and 7 each get their own NumberCellType with identical settings.
                    // Changing the range or format therefore means editing both instances, in
                    // every one of the three cases.
                    GrapeCity.Windows.SpreadGrid.NumberCellType PercentFormat1 = new GrapeCity.Windows.SpreadGrid.NumberCellType();
                    // The upper limit applies to the cell value. That value is what
                    // PercentConverter produces from MOTO_ISHIKI_KAKE_RT, not necessarily the
                    // stored property value itself.
                    PercentFormat1.MaxValue = 9999.99M;
                    // The lower limit mirrors the upper one, so negative rates down to -9999.99
                    // fall inside the allowed range.
                    PercentFormat1.MinValue = -9999.99M;
                    // The same format string is given to the edit FieldSet and to the
                    // DisplayFieldSet below, so a rate is formatted alike while it is being typed
                    // and while it is only shown.
                    PercentFormat1.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet() { FormatString = "#,##0.00,,,-," };
                    PercentFormat1.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                    // Spin buttons are hidden, so the rate cannot be stepped with buttons in the
                    // cell. This matches the other number cells in the method.
                    PercentFormat1.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.NotShown;
                    ((GcSpreadGrid)masterSpread).Columns[6].CellType = PercentFormat1;

                    ((GcSpreadGrid)masterSpread).Columns[6].Locked = true;

                    // 手間有1次下請負着手金掛率
                    ((GcSpreadGrid)masterSpread).Columns[7].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_ISHIKI_KAKE_RT)), Converter = new PercentConverter() } };
                    ((GcSpreadGrid)masterSpread).Columns[7].Header = Resource.MstDisplay.TXT_TEI_ISHIKI_KAKE_RT + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)masterSpread).Columns[7].Width = 120;

                    // This is a second instance for column 7 (TEI_ISHIKI_KAKE_RT), built field by
                    // field in the same way as PercentFormat1.
                    GrapeCity.Windows.SpreadGrid.NumberCellType PercentFormat2 = new GrapeCity.Windows.SpreadGrid.NumberCellType();
                    // The same 9999.99 ceiling as column 6 applies to the converted value of
                    // TEI_ISHIKI_KAKE_RT.
                    PercentFormat2.MaxValue = 9999.99M;
                    // The same -9999.99 floor as column 6.
                    PercentFormat2.MinValue = -9999.99M;
                    // The format string is identical to column 6, so the two rate columns line up
                    // visually.
                    PercentFormat2.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet() { FormatString = "#,##0.00,,,-," };
                    PercentFormat2.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                    // Spin buttons are hidden, as on column 6.
                    PercentFormat2.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.NotShown;
                    ((GcSpreadGrid)masterSpread).Columns[7].CellType = PercentFormat2;

                    ((GcSpreadGrid)masterSpread).Columns[7].Locked = true;

                    // 更新者コード
                    ((GcSpreadGrid)masterSpread).Columns[8].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) } };
                    ((GcSpreadGrid)masterSpread).Columns[8].Width = 100;
                    ((GcSpreadGrid)masterSpread).Columns[8].IsVisible = false;

                    // 世代番号
                    ((GcSpreadGrid)masterSpread).Columns[9].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SEDAI_NO)) } };
                    ((GcSpreadGrid)masterSpread).Columns[9].Width = 100;
                    ((GcSpreadGrid)masterSpread).Columns[9].IsVisible = false;
                    // Ends the READ layout. Control continues to the tree template setup after the
                    // switch.
                    break;
                }

                // 新規登録
                case K000_BaseMasterMaintenance.WindowMode.WRITE:
                {

                    ((GcSpreadGrid)masterSpread).ColumnCount = 10;

                    // 種目
                    shumokuCombo = new ComboBoxCellType();
                    // In WRITE, columns 0 to 7 are left unlocked. Columns 3 and 4 get text cells
                    // limited to 11 and 36 bytes, with Format "9Aa" and the IME switched off.
                    // Column 5 gets a text cell with Format "9" instead of the number cell used by
                    // the other modes. The combo itself displays SHUMOKU_NM, as in READ.
                    shumokuCombo.ContentPath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_NM);
                    // The selectable value is SHUMOKU_CD, so a user's choice puts a code, not a
                    // name, into the cell bound to the row's SHUMOKU_CD.
                    shumokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_CD);
                    ((GcSpreadGrid)masterSpread).Columns[0].CellType = shumokuCombo;
                    // SelectedValue makes the chosen item's SHUMOKU_CD the cell value that meets
                    // the binding.
                    shumokuCombo.ValueType = ComboBoxValueType.SelectedValue;
                    ((GcSpreadGrid)masterSpread).Columns[0].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SHUMOKU_CD)) } };
                    ((GcSpreadGrid)masterSpread).Columns[0].Header = Resource.Display.TXT_SHUMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)masterSpread).Columns[0].Width = 120;

                    // 科目
                    kamokuCombo = new ComboBoxCellType();
                    // This is an editable kamoku combo. Its text is KAMOKU_NM, and the field is
                    // replaced here just as in the other modes.
                    kamokuCombo.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    // Choosing an item yields its KAMOKU_CD as the cell value for the row's
                    // KAMOKU_CD.
                    kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                    ((GcSpreadGrid)masterSpread).Columns[1].CellType = kamokuCombo;
                    // The cell value is the code, the same as in the locked modes, so the bindings
                    // behave alike across modes.
                    kamokuCombo.ValueType = ComboBoxValueType.SelectedValue;
                    ((GcSpreadGrid)masterSpread).Columns[1].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KAMOKU_CD)) } };
                    ((GcSpreadGrid)masterSpread).Columns[1].Header = Resource.Display.TXT_KAMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)masterSpread).Columns[1].Width = 120;

                    // 細目
                    saimokuCombo = new ComboBoxCellType();
                    // This is an editable saimoku combo that shows SAIMOKU_NM. Only the field's
                    // latest instance is reachable after this call.
                    saimokuCombo.ContentPath = CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_NM);
                    // A choice yields SAIMOKU_CD as the cell value bound to the row's SAIMOKU_CD.
                    saimokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_CD);
                    ((GcSpreadGrid)masterSpread).Columns[2].CellType = saimokuCombo;
                    // SelectedValue keeps the cell value as the code, matching columns 0 and 1.
                    saimokuCombo.ValueType = ComboBoxValueType.SelectedValue;
                    ((GcSpreadGrid)masterSpread).Columns[2].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SAIMOKU_CD)) } };
                    ((GcSpreadGrid)masterSpread).Columns[2].Header = Resource.Display.TXT_SAIMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)masterSpread).Columns[2].Width = 120;

                    // 名称コード
                    ((GcSpreadGrid)masterSpread).Columns[3].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MEISHO_CD)) } };
                    ((GcSpreadGrid)masterSpread).Columns[3].Header = Resource.MstDisplay.TXT_MEISHO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)masterSpread).Columns[3].Width = 120;
                    ((GcSpreadGrid)masterSpread).Columns[3].CellType = new GrapeCity.Windows.SpreadGrid.TextCellType()
                    {
                        MaxLength = 11,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                        ImeState = InputMethodState.Off
                    };

                    // 摘要コード
                    ((GcSpreadGrid)masterSpread).Columns[4].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD)) } };
                    ((GcSpreadGrid)masterSpread).Columns[4].Header = Resource.MstDisplay.TXT_TEKIYO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)masterSpread).Columns[4].Width = 120;
                    ((GcSpreadGrid)masterSpread).Columns[4].CellType = new GrapeCity.Windows.SpreadGrid.TextCellType()
                    {
                        MaxLength = 36,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                        ImeState = InputMethodState.Off
                    };

                    // 一括処理No
                    ((GcSpreadGrid)masterSpread).Columns[5].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.IKATSU_SHORI_NO)) } };
                    ((GcSpreadGrid)masterSpread).Columns[5].Header = Resource.MstDisplay.TXT_IKATSU_SHORI_NO + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)masterSpread).Columns[5].Width = 120;
                    ((GcSpreadGrid)masterSpread).Columns[5].CellType = new GrapeCity.Windows.SpreadGrid.TextCellType { Format = "9" };

                    // 元請負回収基準掛率
                    ((GcSpreadGrid)masterSpread).Columns[6].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MOTO_ISHIKI_KAKE_RT)), Converter = new PercentConverter() } };
                    ((GcSpreadGrid)masterSpread).Columns[6].Header = Resource.MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)masterSpread).Columns[6].Width = 120;

                    // In WRITE, the rate columns receive the same number settings as in READ but
                    // stay unlocked. Typed values are therefore held to the range below.
                    GrapeCity.Windows.SpreadGrid.NumberCellType PercentFormat1 = new GrapeCity.Windows.SpreadGrid.NumberCellType();
                    // Typed rates above 9999.99 exceed the cell's maximum.
                    PercentFormat1.MaxValue = 9999.99M;
                    // Typed rates below -9999.99 exceed the cell's minimum, so negative entries
                    // are allowed within that bound.
                    PercentFormat1.MinValue = -9999.99M;
                    PercentFormat1.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet() { FormatString = "#,##0.00,,,-," };
                    // The display format matches edit mode, so a committed value is laid out the
                    // same way it was typed.
                    PercentFormat1.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                    // Without spin buttons, entry into this unlocked cell is by typing only.
                    PercentFormat1.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.NotShown;
                    ((GcSpreadGrid)masterSpread).Columns[6].CellType = PercentFormat1;

                    // 手間有1次下請負着手金掛率
                    ((GcSpreadGrid)masterSpread).Columns[7].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_ISHIKI_KAKE_RT)), Converter = new PercentConverter() } };
                    ((GcSpreadGrid)masterSpread).Columns[7].Header = Resource.MstDisplay.TXT_TEI_ISHIKI_KAKE_RT + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)masterSpread).Columns[7].Width = 120;

                    // This is a separate instance for column 7 in WRITE, with the same limits and
                    // formats as PercentFormat1.
                    GrapeCity.Windows.SpreadGrid.NumberCellType PercentFormat2 = new GrapeCity.Windows.SpreadGrid.NumberCellType();
                    // The ceiling is 9999.99, equal to column 6.
                    PercentFormat2.MaxValue = 9999.99M;
                    // The floor is -9999.99, equal to column 6.
                    PercentFormat2.MinValue = -9999.99M;
                    // The trailing comma inside the initializer is legal C# and changes nothing.
                    // The format string itself equals that of column 6.
                    PercentFormat2.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet() { FormatString = "#,##0.00,,,-,", };
                    PercentFormat2.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                    // Spin buttons are hidden, as in every rate cell in this method.
                    PercentFormat2.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.NotShown;
                    ((GcSpreadGrid)masterSpread).Columns[7].CellType = PercentFormat2;

                    // 更新者コード
                    ((GcSpreadGrid)masterSpread).Columns[8].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) } };
                    ((GcSpreadGrid)masterSpread).Columns[8].Width = 100;
                    ((GcSpreadGrid)masterSpread).Columns[8].IsVisible = false;

                    // 世代番号
                    ((GcSpreadGrid)masterSpread).Columns[9].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SEDAI_NO)) } };
                    ((GcSpreadGrid)masterSpread).Columns[9].Width = 100;
                    ((GcSpreadGrid)masterSpread).Columns[9].IsVisible = false;
                    // Ends the WRITE layout. The tree template after the switch is still set.
                    break;
                }

                // 参照
                case K000_BaseMasterMaintenance.WindowMode.REFERENCE:
                {

                ((GcSpreadGrid)masterSpread).ColumnCount = 10;

                    // 種目
                    shumokuCombo = new ComboBoxCellType();
                    // REFERENCE repeats the READ setup for columns 0 to 2, locked. This combo
                    // shows SHUMOKU_NM and replaces the field's instance.
                    shumokuCombo.ContentPath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_NM);
                    // SHUMOKU_CD is matched against the row's SHUMOKU_CD to pick the name to show.
                    shumokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_CD);
                    ((GcSpreadGrid)masterSpread).Columns[0].CellType = shumokuCombo;
                    // SelectedValue keeps the cell value as the code, as in the other two modes.
                    shumokuCombo.ValueType = ComboBoxValueType.SelectedValue;
                    ((GcSpreadGrid)masterSpread).Columns[0].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SHUMOKU_CD)) } };
                    ((GcSpreadGrid)masterSpread).Columns[0].Header = Resource.Display.TXT_SHUMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)masterSpread).Columns[0].Width = 120;
                    ((GcSpreadGrid)masterSpread).Columns[0].Locked = true;

                    // 科目
                    kamokuCombo = new ComboBoxCellType();
                    // This is a locked kamoku combo showing KAMOKU_NM. The field is replaced on
                    // this path too.
                    kamokuCombo.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    // KAMOKU_CD is the value matched against the row.
                    kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                    ((GcSpreadGrid)masterSpread).Columns[1].CellType = kamokuCombo;
                    // The cell holds the code, so rows whose KAMOKU_CD matches no item show no
                    // name.
                    kamokuCombo.ValueType = ComboBoxValueType.SelectedValue;
                    ((GcSpreadGrid)masterSpread).Columns[1].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KAMOKU_CD)) } };
                    ((GcSpreadGrid)masterSpread).Columns[1].Header = Resource.Display.TXT_KAMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)masterSpread).Columns[1].Width = 120;
                    ((GcSpreadGrid)masterSpread).Columns[1].Locked = true;

                    // 細目
                    saimokuCombo = new ComboBoxCellType();
                    // This is a locked saimoku combo showing SAIMOKU_NM, built the same way as in
                    // READ.
                    saimokuCombo.ContentPath = CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_NM);
                    // SAIMOKU_CD is the value matched against the row's SAIMOKU_CD.
                    saimokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_CD);
                    ((GcSpreadGrid)masterSpread).Columns[2].CellType = saimokuCombo;
                    // The cell value is the code, consistent with columns 0 and 1.
                    saimokuCombo.ValueType = ComboBoxValueType.SelectedValue;
                    ((GcSpreadGrid)masterSpread).Columns[2].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SAIMOKU_CD)) } };
                    ((GcSpreadGrid)masterSpread).Columns[2].Header = Resource.Display.TXT_SAIMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)masterSpread).Columns[2].Width = 120;
                    ((GcSpreadGrid)masterSpread).Columns[2].Locked = true;

                    // 名称コード
                    ((GcSpreadGrid)masterSpread).Columns[3].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MEISHO_CD)) } };
                    ((GcSpreadGrid)masterSpread).Columns[3].Header = Resource.MstDisplay.TXT_MEISHO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)masterSpread).Columns[3].Width = 120;
                    ((GcSpreadGrid)masterSpread).Columns[3].CellType = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    ((GcSpreadGrid)masterSpread).Columns[3].Locked = true;

                    // 摘要コード
                    ((GcSpreadGrid)masterSpread).Columns[4].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD)) } };
                    ((GcSpreadGrid)masterSpread).Columns[4].Header = Resource.MstDisplay.TXT_TEKIYO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)masterSpread).Columns[4].Width = 120;
                    ((GcSpreadGrid)masterSpread).Columns[4].CellType = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    ((GcSpreadGrid)masterSpread).Columns[4].Locked = true;

                    // 一括処理No
                    ((GcSpreadGrid)masterSpread).Columns[5].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.IKATSU_SHORI_NO)) } };
                    ((GcSpreadGrid)masterSpread).Columns[5].Header = Resource.MstDisplay.TXT_IKATSU_SHORI_NO + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)masterSpread).Columns[5].Width = 120;
                    ((GcSpreadGrid)masterSpread).Columns[5].CellType = new GrapeCity.Windows.SpreadGrid.NumberCellType() { SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.NotShown };
                    ((GcSpreadGrid)masterSpread).Columns[5].Locked = true;

                    // 元請負回収基準掛率
                    ((GcSpreadGrid)masterSpread).Columns[6].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MOTO_ISHIKI_KAKE_RT)), Converter = new PercentConverter() } };
                    ((GcSpreadGrid)masterSpread).Columns[6].Header = Resource.MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)masterSpread).Columns[6].Width = 120;

                    // Locked rate cells in REFERENCE still get the full number format, so stored
                    // rates display the same way as in READ and WRITE.
                    GrapeCity.Windows.SpreadGrid.NumberCellType PercentFormat1 = new GrapeCity.Windows.SpreadGrid.NumberCellType();
                    // The maximum of 9999.99 matches the other modes, although the cell is locked
                    // below.
                    PercentFormat1.MaxValue = 9999.99M;
                    // The minimum of -9999.99 matches the other modes.
                    PercentFormat1.MinValue = -9999.99M;
                    // The edit format string is the same as in the other two cases.
                    PercentFormat1.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet() { FormatString = "#,##0.00,,,-," };
                    // The display format is the one that actually shows here, since the column is
                    // locked.
                    PercentFormat1.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                    // Spin buttons are hidden, consistent with every rate cell in this method.
                    PercentFormat1.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.NotShown;
                    ((GcSpreadGrid)masterSpread).Columns[6].CellType = PercentFormat1;

                    ((GcSpreadGrid)masterSpread).Columns[6].Locked = true;

                    // 手間有1次下請負着手金掛率
                    ((GcSpreadGrid)masterSpread).Columns[7].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_ISHIKI_KAKE_RT)), Converter = new PercentConverter() } };
                    ((GcSpreadGrid)masterSpread).Columns[7].Header = Resource.MstDisplay.TXT_TEI_ISHIKI_KAKE_RT + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)masterSpread).Columns[7].Width = 120;

                    // This is a separate instance for column 7 in REFERENCE, with settings
                    // identical to PercentFormat1.
                    GrapeCity.Windows.SpreadGrid.NumberCellType PercentFormat2 = new GrapeCity.Windows.SpreadGrid.NumberCellType();
                    // The ceiling is the same as column 6.
                    PercentFormat2.MaxValue = 9999.99M;
                    // The floor is the same as column 6.
                    PercentFormat2.MinValue = -9999.99M;
                    // The harmless trailing comma in the initializer is repeated from WRITE. The
                    // format string is unchanged.
                    PercentFormat2.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet() { FormatString = "#,##0.00,,,-,", };
                    PercentFormat2.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                    // Spin buttons are hidden on this locked rate cell.
                    PercentFormat2.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.NotShown;
                    ((GcSpreadGrid)masterSpread).Columns[7].CellType = PercentFormat2;

                    ((GcSpreadGrid)masterSpread).Columns[7].Locked = true;

                    // 更新者コード
                    ((GcSpreadGrid)masterSpread).Columns[8].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) } };
                    ((GcSpreadGrid)masterSpread).Columns[8].Width = 100;
                    ((GcSpreadGrid)masterSpread).Columns[8].IsVisible = false;

                    // 世代番号
                    ((GcSpreadGrid)masterSpread).Columns[9].DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SEDAI_NO)) } };
                    ((GcSpreadGrid)masterSpread).Columns[9].Width = 100;
                    ((GcSpreadGrid)masterSpread).Columns[9].IsVisible = false;
                    // Ends the REFERENCE layout before the tree setup runs.
                    break;
                }

                // Any other myMode value skips all column setup, leaving masterSpread's columns as
                // they were before the call.
                default:
                    // Falls through to the tree template, which is configured no matter which
                    // branch ran.
                    break;
            }

            // ツリー構造
            VmTree<UdtShumokuKamokuSaimokuTree> vmTree = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            // vmTree only supplies the Children property name below. HierarchicalDataTemplate
            // reuses itself for every node, so nodes nest as deep as their Children collections
            // go.
            HierarchicalDataTemplate template = new HierarchicalDataTemplate();

            // Tree
            template.ItemsSource =
               new Binding()
               {
                   Path = new PropertyPath(CommonUtility.GetPropertyName(() => vmTree.Children))     // 再帰要素
               };

            // The factory makes one TextBlock per tree item from this template, so each node shows
            // a single line of text.
            FrameworkElementFactory tb = new FrameworkElementFactory(typeof(System.Windows.Controls.TextBlock));
            // Unlike the grid paths, "Tree.KOMOKU_NM" is a literal string. Renaming Tree or
            // KOMOKU_NM will not update it, and WPF reports a failed binding path without an
            // exception, leaving the node text empty.
            tb.SetBinding(System.Windows.Controls.TextBlock.TextProperty, new Binding("Tree.KOMOKU_NM"));
            // The TextBlock becomes the template's visual tree before the template is handed to
            // masterTree. The cast to ItemsControl throws InvalidCastException if masterTree holds
            // some other kind of object.
            template.VisualTree = tb;
            ((System.Windows.Controls.ItemsControl)masterTree).ItemTemplate = template;
        }
    }
}
