/*
 * Sets up the columns of the master grid `masterSpread` and the item template of the tree
 * `masterTree`, according to the window mode held in `myMode`. `settingSpreadField` overrides a
 * member of `K0E0_000_BaseE_MasterMaintenance`. It first sets the grid's column count from
 * `K0E0_009_MstData.SPREAD_FIELD_COUNT`. It then uses the index constants of that class to bind
 * each column to a property of `UdtMstIshiki` and to give it a header, a width and a cell type.
 * `READ` and `REFERENCE` lock every visible column and use plain display cell types. `WRITE` sets
 * no `Locked` flag and adds length, character-format and numeric-range limits. Whatever the mode,
 * the method ends by giving `masterTree` a hierarchical template that follows `Children` and shows
 * `Tree.KOMOKU_NM`.
 */
namespace K_ESCOMPASS_CLIENT.View {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using GrapeCity.Windows.SpreadGrid;
    using K_ESCOMPASS_CLIENT.Common.Converter;
    using K_ESCOMPASS_CLIENT.Properties;
    using K_ESCOMPASS_CLIENT.Resource;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using SYMETEC_COMMON_LIB.DataObject.ViewModel;
    using SYMETEC_COMMON_LIB.Utility;

    /// <summary>
    /// K0E0_009_IshikiMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_009_IshikiMasterMaintenance : K0E0_000_BaseE_MasterMaintenance {

        /// <summary>
        /// SPREAD項目設定
        /// </summary>
        public override void settingSpreadField() {

            // These three instances appear only inside the lambdas passed to
            // `CommonUtility.GetPropertyName`, and nothing in this method reads their values. The
            // strings obtained through them become binding paths for the grid columns and the
            // content and value paths of the combo cells.
            UdtMstIshiki udt = new UdtMstIshiki();
            // `meisho` supplies the member names for the combo cell of the `MEISHO` column:
            // `MOTO_NM` for the shown text and `MEISHO_CD` for the selected value.
            UdtMstBuzaiMeisho meisho = new UdtMstBuzaiMeisho();
            // `tekiyoInfo` plays the same part for the `TEKIYO_INFO` combo, with `MOTO_TEKIYO_NM`
            // as shown text and `TEKIYO_CD` as value.
            UdtMstBuzaiTekiyoInf tekiyoInfo = new UdtMstBuzaiTekiyoInf();

            // Three modes are handled, and each configures the same columns in the same order. A
            // `myMode` value with no case skips all column setup, but the tree template after the
            // switch is still applied. When a column is added or changed, all three cases need the
            // edit, or one mode leaves that column without its binding, header or cell type.
            switch (this.myMode) {

                //**********************************************
                // 参照モード
                //**********************************************
                case WindowMode.READ:

                    // `ColumnCount` is set before any `Columns[...]` index is used, so the index
                    // constants from `K0E0_009_MstData` refer to columns that exist. The type
                    // check guards only this assignment; every following line casts `masterSpread`
                    // to `GcSpreadGrid` directly, so the method relies on the grid being one.
                    if (this.masterSpread is GcSpreadGrid) {
                        ((GcSpreadGrid)this.masterSpread).ColumnCount = K0E0_009_MstData.SPREAD_FIELD_COUNT;
                    }

                    // 名称コード
                    this.meishoCombo = new ComboBoxCellType();
                    // The combo shows the `MOTO_NM` value of each item in its list. The items
                    // themselves are not assigned in this method.
                    this.meishoCombo.ContentPath = CommonUtility.GetPropertyName(() => meisho.MOTO_NM);
                    // The selected item's `MEISHO_CD` is the value the cell holds. Through the
                    // `DataField` binding on `udt.MEISHO_CD`, that value is tied to the row's own
                    // `MEISHO_CD`, so list items and rows are matched by code.
                    this.meishoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => meisho.MEISHO_CD);
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MEISHO].CellType = this.meishoCombo;
                    // The combo value is handled as a string. `meishoCombo` is a field, not a
                    // local, so this instance stays reachable from the rest of the class after the
                    // method returns, and a later call replaces it.
                    this.meishoCombo.ValueType = ComboBoxValueType.String;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MEISHO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.MEISHO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MEISHO].Header = MstDisplay.TXT_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MEISHO].Width = 120;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MEISHO].Locked = true;

                    // 適用情報コード
                    this.tekiyoInfoCombo = new ComboBoxCellType();
                    // The `TEKIYO_INFO` combo follows the same pattern as the `MEISHO` combo,
                    // showing each item's `MOTO_TEKIYO_NM`.
                    this.tekiyoInfoCombo.ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM);
                    // The selected item's `TEKIYO_CD` is bound to the row's `TEKIYO_CD` through
                    // the column's `DataField`.
                    this.tekiyoInfoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD);
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEKIYO_INFO].CellType = this.tekiyoInfoCombo;
                    // This value is also handled as a string. The instance is kept in the field
                    // `tekiyoInfoCombo`, which each call to this method overwrites with a new
                    // object.
                    this.tekiyoInfoCombo.ValueType = ComboBoxValueType.String;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEKIYO_INFO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEKIYO_INFO].Header = MstDisplay.TXT_TEKIYO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEKIYO_INFO].Width = 120;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEKIYO_INFO].Locked = true;

                    // 用途コード
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.YOTO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.YOTO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.YOTO].Header = MstDisplay.TXT_YOTO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.YOTO].Width = 120;
                    // In this mode the code columns get plain `TextCellType` cells with no length
                    // or format limits, and each column is also `Locked`. The limits seen in
                    // `WRITE` are therefore absent here.
                    TextCellType ctYoto = new TextCellType();
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.YOTO].CellType = ctYoto;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.YOTO].Locked = true;

                    // 施工コード
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.SEKO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.SEKO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.SEKO].Header = MstDisplay.TXT_SEKO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.SEKO].Width = 120;
                    // A new `TextCellType` is created for `SEKO`. The `ctYoto` variable is reused,
                    // but the `YOTO` column keeps its own separate object.
                    ctYoto = new TextCellType();
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.SEKO].CellType = ctYoto;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.SEKO].Locked = true;

                    // 意匠名称コード
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_MEISHO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.ISHIKI_MEISHO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_MEISHO].Header = MstDisplay.TXT_ISHIKI_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_MEISHO].Width = 120;
                    // A separate plain text cell is used for `ISHIKI_MEISHO`, locked like the
                    // other columns in this mode.
                    ctYoto = new TextCellType();
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_MEISHO].CellType = ctYoto;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_MEISHO].Locked = true;

                    // 意匠適用コード
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_TEKIYO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.ISHIKI_TEKIYO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_TEKIYO].Header = MstDisplay.TXT_ISHIKI_TEKIYO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_TEKIYO].Width = 120;
                    // A separate plain text cell is used for `ISHIKI_TEKIYO`, also locked.
                    ctYoto = new TextCellType();
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_TEKIYO].CellType = ctYoto;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_TEKIYO].Locked = true;

                    // 一括処理No.
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.IKATSU_SHORI_NO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.IKATSU_SHORI_NO)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.IKATSU_SHORI_NO].Header = MstDisplay.TXT_IKATSU_SHORI_NO + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.IKATSU_SHORI_NO].Width = 120;
                    // `IKATSU_SHORI_NO` is shown as a locked number cell with a default
                    // `NumberFieldSet` and no spin button. The `REFERENCE` case builds this cell
                    // without setting `FieldSet`, which is the only difference between the column
                    // setups of the two locked modes. `WRITE` uses a text cell for this column
                    // instead.
                    NumberCellType ctIntYoto = new NumberCellType() {
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(),
                        SpinButtonVisibility = CellButtonVisibility.Never,
                    };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.IKATSU_SHORI_NO].CellType = ctIntYoto;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.IKATSU_SHORI_NO].Locked = true;

                    // 元意匠掛け率
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_ISHIKI_KAKE_RT].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.MOTO_ISHIKI_KAKE_RT)) { Converter = new PercentConverter() } };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_ISHIKI_KAKE_RT].Header = MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_ISHIKI_KAKE_RT].Width = 120;
                    // The rate column goes through `PercentConverter`, so the range of ±9999.99
                    // applies to the value after conversion, not to the stored
                    // `MOTO_ISHIKI_KAKE_RT`. The leading `#,##0.00` of the pattern gives digit
                    // grouping and two decimals; for example, 1234.5 is shown as 1,234.50. The
                    // same pattern is used for both editing (`FieldSet`) and display
                    // (`DisplayFieldSet`).
                    NumberCellType ctMotoIshikiKakeRT = new NumberCellType() {
                        MaxValue = 9999.99M,
                        MinValue = -9999.99M,
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,"),
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,"),
                        SpinButtonVisibility = CellButtonVisibility.Never,
                    };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_ISHIKI_KAKE_RT].CellType = ctMotoIshikiKakeRT;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_ISHIKI_KAKE_RT].Locked = true;

                    // 定_意匠掛け率
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEI_ISHIKI_KAKE_RT].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.TEI_ISHIKI_KAKE_RT)) { Converter = new PercentConverter() } };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEI_ISHIKI_KAKE_RT].Header = MstDisplay.TXT_TEI_ISHIKI_KAKE_RT + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEI_ISHIKI_KAKE_RT].Width = 120;
                    // `TEI_ISHIKI_KAKE_RT` gets an identical but separate `NumberCellType`, with
                    // the same ±9999.99 bounds, pattern and converter as the column before it.
                    ctMotoIshikiKakeRT = new NumberCellType() {
                        MaxValue = 9999.99M,
                        MinValue = -9999.99M,
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,"),
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,"),
                        SpinButtonVisibility = CellButtonVisibility.Never,
                    };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEI_ISHIKI_KAKE_RT].CellType = ctMotoIshikiKakeRT;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEI_ISHIKI_KAKE_RT].Locked = true;

                    // 元名称コード
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_MEISHO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.MOTO_MEISHO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_MEISHO].Header = MstDisplay.TXT_MOTO_MEISHO_CD;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_MEISHO].Width = 100;
                    // From `MOTO_MEISHO` onward, headers carry no `TXT_REQUIRED_ITEM` suffix and
                    // widths are 100 instead of 120. This sets these two code columns apart from
                    // the ten columns before them.
                    ctYoto = new TextCellType();
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_MEISHO].CellType = ctYoto;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_MEISHO].Locked = true;

                    // 元適用情報コード
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_TEKIYO_CD].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.MOTO_TEKIYO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_TEKIYO_CD].Header = MstDisplay.TXT_MOTO_TEKIYO_CD;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_TEKIYO_CD].Width = 100;
                    // `MOTO_TEKIYO_CD` is a plain locked text cell with the same unmarked header
                    // and width of 100 as `MOTO_MEISHO`.
                    ctYoto = new TextCellType();
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_TEKIYO_CD].CellType = ctYoto;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_TEKIYO_CD].Locked = true;

                    // 更新者
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.UPDCD].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.UPDCD].Width = 100;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.UPDCD].IsVisible = false;

                    // 世代No.
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.SEDAINO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.SEDAI_NO)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.SEDAINO].Width = 100;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.SEDAINO].IsVisible = false;

                    // `UPDCD` and `SEDAINO` are still bound, to `UPDATE_CD` and `SEDAI_NO`, but
                    // hidden and not locked. Their values stay in the grid rows without being
                    // shown.
                    break;

                //**********************************************
                // 更新モード
                //**********************************************
                case WindowMode.WRITE:

                    // In `WRITE` the column bindings, headers and widths match `READ`, but no
                    // `Locked` flag is set, and most cell types carry input limits. The grid's
                    // column count is set the same way first.
                    if (this.masterSpread is GcSpreadGrid) {
                        ((GcSpreadGrid)this.masterSpread).ColumnCount = K0E0_009_MstData.SPREAD_FIELD_COUNT;
                    }

                    // 名称コード
                    this.meishoCombo = new ComboBoxCellType();
                    // This builds the same `MEISHO` combo as in the locked modes: `MOTO_NM` is
                    // shown and `MEISHO_CD` is the value.
                    this.meishoCombo.ContentPath = CommonUtility.GetPropertyName(() => meisho.MOTO_NM);
                    // The selected item's `MEISHO_CD` is the value, bound to the row's `MEISHO_CD`
                    // through the `DataField`.
                    this.meishoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => meisho.MEISHO_CD);
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MEISHO].CellType = this.meishoCombo;
                    // The value is handled as a string. Unlike `READ` and `REFERENCE`, this column
                    // is left without `Locked`.
                    this.meishoCombo.ValueType = ComboBoxValueType.String;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MEISHO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.MEISHO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MEISHO].Header = MstDisplay.TXT_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MEISHO].Width = 120;

                    // 適用情報コード
                    this.tekiyoInfoCombo = new ComboBoxCellType();
                    // This builds the same `TEKIYO_INFO` combo, showing `MOTO_TEKIYO_NM`.
                    this.tekiyoInfoCombo.ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM);
                    // The selected item's `TEKIYO_CD` is the value, bound to the row's
                    // `TEKIYO_CD`.
                    this.tekiyoInfoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD);
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEKIYO_INFO].CellType = this.tekiyoInfoCombo;
                    // After this combo, the text columns get `MaxLength` counted in characters.
                    // `YOTO` and `SEKO` allow 3, `ISHIKI_MEISHO` and `MOTO_MEISHO` allow 11, and
                    // `ISHIKI_TEKIYO` and `MOTO_TEKIYO_CD` allow 36. Each of these uses `Format`
                    // "9Aa" and keeps the input method enabled, but starts it in the Off state.
                    this.tekiyoInfoCombo.ValueType = ComboBoxValueType.String;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEKIYO_INFO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEKIYO_INFO].Header = MstDisplay.TXT_TEKIYO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEKIYO_INFO].Width = 120;

                    // 用途コード
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.YOTO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.YOTO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.YOTO].Header = MstDisplay.TXT_YOTO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.YOTO].Width = 120;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.YOTO].CellType = new TextCellType() {
                        MaxLength = 3,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Character,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                        ImeState = System.Windows.Input.InputMethodState.Off,
                    };

                    // 施工コード
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.SEKO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.SEKO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.SEKO].Header = MstDisplay.TXT_SEKO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.SEKO].Width = 120;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.SEKO].CellType = new TextCellType() {
                        MaxLength = 3,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Character,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                        ImeState = System.Windows.Input.InputMethodState.Off,
                    };

                    // 意匠名称コード
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_MEISHO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.ISHIKI_MEISHO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_MEISHO].Header = MstDisplay.TXT_ISHIKI_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_MEISHO].Width = 120;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_MEISHO].CellType = new TextCellType() {
                        MaxLength = 11,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Character,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                        ImeState = System.Windows.Input.InputMethodState.Off,
                    };

                    // 意匠適用コード
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_TEKIYO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.ISHIKI_TEKIYO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_TEKIYO].Header = MstDisplay.TXT_ISHIKI_TEKIYO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_TEKIYO].Width = 120;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_TEKIYO].CellType = new TextCellType() {
                        MaxLength = 36,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Character,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                        ImeState = System.Windows.Input.InputMethodState.Off,
                    };

                    // 一括処理No.
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.IKATSU_SHORI_NO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.IKATSU_SHORI_NO)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.IKATSU_SHORI_NO].Header = MstDisplay.TXT_IKATSU_SHORI_NO + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.IKATSU_SHORI_NO].Width = 120;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.IKATSU_SHORI_NO].CellType = new TextCellType() { Format = "9" };

                    // 元意匠掛け率
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_ISHIKI_KAKE_RT].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.MOTO_ISHIKI_KAKE_RT)) { Converter = new PercentConverter() } };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_ISHIKI_KAKE_RT].Header = MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_ISHIKI_KAKE_RT].Width = 120;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_ISHIKI_KAKE_RT].CellType = new NumberCellType() {
                        MaxValue = 9999.99M,
                        MinValue = -9999.99M,
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,"),
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,"),
                        SpinButtonVisibility = CellButtonVisibility.Never,
                    };

                    // 定_意匠掛け率
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEI_ISHIKI_KAKE_RT].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.TEI_ISHIKI_KAKE_RT)) { Converter = new PercentConverter() } };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEI_ISHIKI_KAKE_RT].Header = MstDisplay.TXT_TEI_ISHIKI_KAKE_RT + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEI_ISHIKI_KAKE_RT].Width = 120;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEI_ISHIKI_KAKE_RT].CellType = new NumberCellType() {
                        MaxValue = 9999.99M,
                        MinValue = -9999.99M,
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,"),
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,"),
                        SpinButtonVisibility = CellButtonVisibility.Never,
                    };

                    // 元名称コード
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_MEISHO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.MOTO_MEISHO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_MEISHO].Header = MstDisplay.TXT_MOTO_MEISHO_CD;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_MEISHO].Width = 100;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_MEISHO].CellType = new TextCellType() {
                        MaxLength = 11,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Character,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                        ImeState = System.Windows.Input.InputMethodState.Off,
                    };

                    // 元適用情報コード
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_TEKIYO_CD].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.MOTO_TEKIYO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_TEKIYO_CD].Header = MstDisplay.TXT_MOTO_TEKIYO_CD;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_TEKIYO_CD].Width = 100;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_TEKIYO_CD].CellType = new TextCellType() {
                        MaxLength = 36,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Character,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                        ImeState = System.Windows.Input.InputMethodState.Off,
                    };

                    // 更新者
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.UPDCD].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.UPDCD].Width = 100;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.UPDCD].IsVisible = false;

                    // 世代No.
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.SEDAINO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.SEDAI_NO)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.SEDAINO].Width = 100;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.SEDAINO].IsVisible = false;

                    // In this mode `IKATSU_SHORI_NO` is a text cell with `Format` "9" rather than
                    // a number cell, so it takes a narrower character set than the "9Aa" code
                    // columns. The two rate columns use the same ±9999.99 `NumberCellType` as
                    // `READ`. `UPDCD` and `SEDAINO` are bound but hidden.
                    break;

                //**********************************************
                // 参照モード(モーダル専用)
                //**********************************************
                case WindowMode.REFERENCE:

                    // `REFERENCE` repeats the `READ` setup column for column: every visible column
                    // is locked and uses plain cell types. The one difference is in the
                    // `IKATSU_SHORI_NO` number cell.
                    if (this.masterSpread is GcSpreadGrid) {
                        ((GcSpreadGrid)this.masterSpread).ColumnCount = K0E0_009_MstData.SPREAD_FIELD_COUNT;
                    }

                    // 名称コード
                    this.meishoCombo = new ComboBoxCellType();
                    // This is the same `MEISHO` combo as in the other modes, showing `MOTO_NM`.
                    this.meishoCombo.ContentPath = CommonUtility.GetPropertyName(() => meisho.MOTO_NM);
                    // The selected item's `MEISHO_CD` is bound to the row's `MEISHO_CD`.
                    this.meishoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => meisho.MEISHO_CD);
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MEISHO].CellType = this.meishoCombo;
                    // The value is handled as a string, and the column is locked below, as in
                    // `READ`.
                    this.meishoCombo.ValueType = ComboBoxValueType.String;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MEISHO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.MEISHO_CD))};
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MEISHO].Header = MstDisplay.TXT_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MEISHO].Width = 120;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MEISHO].Locked = true;

                    // 適用情報コード
                    this.tekiyoInfoCombo = new ComboBoxCellType();
                    // This is the same `TEKIYO_INFO` combo, showing `MOTO_TEKIYO_NM`.
                    this.tekiyoInfoCombo.ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM);
                    // The selected item's `TEKIYO_CD` is bound to the row's `TEKIYO_CD`.
                    this.tekiyoInfoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD);
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEKIYO_INFO].CellType = this.tekiyoInfoCombo;
                    // The value is handled as a string, and the column is locked, as in `READ`.
                    this.tekiyoInfoCombo.ValueType = ComboBoxValueType.String;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEKIYO_INFO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEKIYO_INFO].Header = MstDisplay.TXT_TEKIYO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEKIYO_INFO].Width = 120;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEKIYO_INFO].Locked = true;

                    // 用途コード
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.YOTO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.YOTO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.YOTO].Header = MstDisplay.TXT_YOTO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.YOTO].Width = 120;
                    // `ctYoto` is declared in the `READ` case and assigned again here. C# switch
                    // sections share one scope, so the variable is visible in this case even
                    // though `READ` did not run. A fresh instance is still created for each
                    // column.
                    ctYoto = new TextCellType();
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.YOTO].CellType = ctYoto;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.YOTO].Locked = true;

                    // 施工コード
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.SEKO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.SEKO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.SEKO].Header = MstDisplay.TXT_SEKO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.SEKO].Width = 120;
                    // This is a separate plain text cell for `SEKO`, locked.
                    ctYoto = new TextCellType();
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.SEKO].CellType = ctYoto;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.SEKO].Locked = true;

                    // 意匠名称コード
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_MEISHO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.ISHIKI_MEISHO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_MEISHO].Header = MstDisplay.TXT_ISHIKI_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_MEISHO].Width = 120;
                    // This is a separate plain text cell for `ISHIKI_MEISHO`, locked.
                    ctYoto = new TextCellType();
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_MEISHO].CellType = ctYoto;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_MEISHO].Locked = true;

                    // 意匠適用コード
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_TEKIYO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.ISHIKI_TEKIYO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_TEKIYO].Header = MstDisplay.TXT_ISHIKI_TEKIYO_CD + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_TEKIYO].Width = 120;
                    // This is a separate plain text cell for `ISHIKI_TEKIYO`, locked.
                    ctYoto = new TextCellType();
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_TEKIYO].CellType = ctYoto;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.ISHIKI_TEKIYO].Locked = true;

                    // 一括処理No.
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.IKATSU_SHORI_NO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.IKATSU_SHORI_NO)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.IKATSU_SHORI_NO].Header = MstDisplay.TXT_IKATSU_SHORI_NO + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.IKATSU_SHORI_NO].Width = 120;
                    // Unlike the `READ` case, this `NumberCellType` sets no `FieldSet`, so
                    // `IKATSU_SHORI_NO` keeps the cell type's own default field setting. This is
                    // the only difference from the `READ` column setup.
                    ctIntYoto = new NumberCellType() {
                        SpinButtonVisibility = CellButtonVisibility.Never,
                    };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.IKATSU_SHORI_NO].CellType = ctIntYoto;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.IKATSU_SHORI_NO].Locked = true;

                    // 元意匠掛け率
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_ISHIKI_KAKE_RT].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.MOTO_ISHIKI_KAKE_RT)) { Converter = new PercentConverter() } };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_ISHIKI_KAKE_RT].Header = MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_ISHIKI_KAKE_RT].Width = 120;
                    // The rate column uses the same bounds and pattern as the other modes, and the
                    // range applies after `PercentConverter`. `ctMotoIshikiKakeRT` is the variable
                    // declared in the `READ` case, reused through the shared switch scope.
                    ctMotoIshikiKakeRT = new NumberCellType() {
                        MaxValue = 9999.99M,
                        MinValue = -9999.99M,
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,"),
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,"),
                        SpinButtonVisibility = CellButtonVisibility.Never,
                    };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_ISHIKI_KAKE_RT].CellType = ctMotoIshikiKakeRT;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_ISHIKI_KAKE_RT].Locked = true;

                    // 定_意匠掛け率
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEI_ISHIKI_KAKE_RT].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.TEI_ISHIKI_KAKE_RT)) { Converter = new PercentConverter() } };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEI_ISHIKI_KAKE_RT].Header = MstDisplay.TXT_TEI_ISHIKI_KAKE_RT + MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEI_ISHIKI_KAKE_RT].Width = 120;
                    // `TEI_ISHIKI_KAKE_RT` gets its own `NumberCellType` with the same bounds and
                    // pattern as `MOTO_ISHIKI_KAKE_RT`.
                    ctMotoIshikiKakeRT = new NumberCellType() {
                        MaxValue = 9999.99M,
                        MinValue = -9999.99M,
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,"),
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,"),
                        SpinButtonVisibility = CellButtonVisibility.Never,
                    };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEI_ISHIKI_KAKE_RT].CellType = ctMotoIshikiKakeRT;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.TEI_ISHIKI_KAKE_RT].Locked = true;

                    // 元名称コード
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_MEISHO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.MOTO_MEISHO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_MEISHO].Header = MstDisplay.TXT_MOTO_MEISHO_CD;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_MEISHO].Width = 100;
                    // `MOTO_MEISHO` is a locked plain text cell, with no required-item mark in its
                    // header.
                    ctYoto = new TextCellType();
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_MEISHO].CellType = ctYoto;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_MEISHO].Locked = true;

                    // 元適用情報コード
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_TEKIYO_CD].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.MOTO_TEKIYO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_TEKIYO_CD].Header = MstDisplay.TXT_MOTO_TEKIYO_CD;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_TEKIYO_CD].Width = 100;
                    // `MOTO_TEKIYO_CD` is a locked plain text cell, with no required-item mark in
                    // its header.
                    ctYoto = new TextCellType();
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_TEKIYO_CD].CellType = ctYoto;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.MOTO_TEKIYO_CD].Locked = true;

                    // 更新者
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.UPDCD].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.UPDATE_CD))};
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.UPDCD].Width = 100;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.UPDCD].IsVisible = false;

                    // 世代No.
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.SEDAINO].DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => udt.SEDAI_NO)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.SEDAINO].Width = 100;
                    ((GcSpreadGrid)this.masterSpread).Columns[K0E0_009_MstData.SEDAINO].IsVisible = false;

                    // As in the other modes, `UPDCD` and `SEDAINO` are bound and hidden. Control
                    // then goes on to the tree template, which is set whatever the mode.
                    break;
            }
			
			// `vmDataTree` is used only as the target of the lambda that yields the name of the
			// `Children` property; its contents are not read.
			VmTree<UdtMeishoTekiyoTree> vmDataTree = new VmTree<UdtMeishoTekiyoTree>(new UdtMeishoTekiyoTree());
			// Each tree node takes its child items from its own `Children` property, the binding
			// path built from `vmDataTree.Children`.
			HierarchicalDataTemplate hierarchicalDataTemplate = new HierarchicalDataTemplate {
				ItemsSource = new Binding(CommonUtility.GetPropertyName(() => vmDataTree.Children))
			};

			// A `TextBlock` factory becomes the visual tree of the template, so each node is drawn
			// as a single text line.
			FrameworkElementFactory day = new FrameworkElementFactory(typeof(TextBlock
				));
			// The path "Tree.KOMOKU_NM" is a string literal, unlike the paths obtained through
			// `GetPropertyName`. The compiler therefore does not check it. It resolves against
			// each node's data item: the item's `Tree` property, then `KOMOKU_NM` on that.
			day.SetBinding(TextBlock.TextProperty, new Binding("Tree.KOMOKU_NM"));
			// The `TextBlock` factory is attached as the whole visual tree of the hierarchical
			// template.
			hierarchicalDataTemplate.VisualTree = day;
			// Assigning the template to `masterTree` after the grid setup means the tree's look is
			// the same in all modes, including a `myMode` with no case above.
			this.masterTree.ItemTemplate = hierarchicalDataTemplate;
        }
    }
}
