/*
 * Sets up the master grid's columns and the tree's node template for this maintenance screen, with
 * column behavior chosen by the current window mode. The switch on myMode gives each of its three
 * branches the same fourteen-column layout, the same bindings to the row properties and the same
 * number ranges. READ and REFERENCE also lock columns 0 to 11, while WRITE locks none and puts
 * length, format and IME limits on the two code text columns. Columns 12 and 13 are bound but
 * hidden in every branch. After the switch, whatever the mode, a hierarchical template is given to
 * masterTree so each node shows one name and lists its Children.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Converter;
using K_ESCOMPASS_CLIENT.Resource;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_014_歩危岩種別掛率マスタ保守.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_014_SizeIshikiKakeRtMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// SpreadGridにフィールド設定
        /// </summary>
        public override void settingSpreadField()
        {
            //各検索結果構造体
            UdtMstSizeIshikiKakeRt udt = new UdtMstSizeIshikiKakeRt();
            //まとめ名称構造体
            UdtMstBuzaiMeisho meisho = new UdtMstBuzaiMeisho();
            //摘要情報構造体
            UdtMstBuzaiTekiyoInf tekiyoInfo = new UdtMstBuzaiTekiyoInf();

            // The switch has no default branch, so a mode other than READ, WRITE or REFERENCE
            // leaves the grid columns as they were and only the tree template below is applied.
            // The READ and REFERENCE branches hold the same settings line for line, so a change
            // meant for both read-only modes has to be made in both places, and usually in WRITE
            // as well.
            switch (myMode)
            {
                // READ branch: every visible column gets the same binding, header, width and
                // number range as in WRITE, then Locked is set on it. The two code text columns
                // get a plain TextCellType with no length or format limits.
                case WindowMode.READ:
                    //カラム設定
                    masterSpread.ColumnCount = 14;
                    //まとめ名称
                    meishoCombo = new ComboBoxCellType();
                    // ContentPath names the property shown as each item's text (MOTO_NM), and
                    // SelectedValuePath names the property taken as the item's value (MEISHO_CD).
                    // The meisho instance is used only inside these lambdas to name the
                    // properties, and its values are never read.
                    meishoCombo.ContentPath = CommonUtility.GetPropertyName(() => meisho.MOTO_NM);
                    meishoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => meisho.MEISHO_CD);
                    //まとめ名称
                    masterSpread.Columns[0].CellType = meishoCombo;
                    // ValueType is set after the cell type has already been given to column 0. It
                    // still takes effect, because the column holds the same object that
                    // meishoCombo refers to. With SelectedValue, the cell's value is the chosen
                    // item's MEISHO_CD rather than the item itself. That is what lets the column
                    // bind to udt.MEISHO_CD below while the user sees MOTO_NM.
                    meishoCombo.ValueType = ComboBoxValueType.SelectedValue;
                    // The binding path is the name produced from udt.MEISHO_CD, so the row objects
                    // behind the grid need a property of that name. The udt instance is never
                    // bound to anything; like meisho, it only serves to name properties in the
                    // lambdas.
                    masterSpread.Columns[0].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.MEISHO_CD))
                    };
                    // Each header joins an item label from MstDisplay with the required-item
                    // marker. This method appends that marker to every visible header, columns 2
                    // to 11 included.
                    masterSpread.Columns[0].Header = MstDisplay.TXT_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM; //まとめ名称コード(必須)
                    masterSpread.Columns[0].Width = 120;
                    // Locking column 0 keeps the combo from being changed in this mode.
                    // meishoCombo is a class field rather than a local, so other members of the
                    // class can reach the same cell type object this column uses.
                    masterSpread.Columns[0].Locked = true;

                    //摘要情報
                    tekiyoInfoCombo = new ComboBoxCellType();
                    // The second combo mirrors the first. It shows MOTO_TEKIYO_NM as text and
                    // yields TEKIYO_CD as its value, and both names are taken through the
                    // tekiyoInfo instance, which is used for nothing else.
                    tekiyoInfoCombo.ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM);
                    tekiyoInfoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD);
                    //摘要情報
                    masterSpread.Columns[1].CellType = tekiyoInfoCombo;
                    // As with column 0, ValueType is changed on the object already attached to
                    // column 1. The cell therefore stores a TEKIYO_CD, which matches the
                    // udt.TEKIYO_CD binding that follows.
                    tekiyoInfoCombo.ValueType = ComboBoxValueType.SelectedValue;
                    masterSpread.Columns[1].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD))
                    };
                    masterSpread.Columns[1].Header = MstDisplay.TXT_TEKIYO_CD + MstDisplay.TXT_REQUIRED_ITEM; //摘要情報コード(必須)
                    masterSpread.Columns[1].Width = 120;
                    // Column 1 is locked like column 0, so neither combo can be changed while the
                    // screen is in READ mode.
                    masterSpread.Columns[1].Locked = true;

                    //寸法1
                    masterSpread.Columns[2].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.SUNPO_1))
                    };
                    masterSpread.Columns[2].Header = MstDisplay.TXT_SUNPO_1 + MstDisplay.TXT_REQUIRED_ITEM; //寸法1
                    masterSpread.Columns[2].Width = 120;
                    // The whole-number columns (2, 3, 4, 6 and 7) share one setup. Each has a
                    // range of -999999 to 999999 and no spin buttons. Each also uses the same
                    // pattern string for the edit field and the display field, so a value looks
                    // the same while being edited and at rest. For example, 1000000 lies beyond
                    // MaxValue 999999.
                    masterSpread.Columns[2].CellType = new NumberCellType()
                    {
                        MaxValue = 999999, //指定できる最大値
                        MinValue = -999999, //指定できる最小値
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,"), //スタンバイモード
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,"), //表示モード
                        SpinButtonVisibility = CellButtonVisibility.Hidden //スピンボタン非表示
                    };
                    // In READ, every visible column sets Locked last, once its binding, header,
                    // width and cell type are in place.
                    masterSpread.Columns[2].Locked = true; //読み取り

                    //寸法2
                    masterSpread.Columns[3].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.SUNPO_2))
                    };
                    // Column 3 repeats column 2's numeric setup for SUNPO_2. A range change for
                    // one dimension column has to be copied to each of its three copies, one per
                    // mode.
                    masterSpread.Columns[3].Header = MstDisplay.TXT_SUNPO_2 + MstDisplay.TXT_REQUIRED_ITEM; //寸法2
                    masterSpread.Columns[3].Width = 120;
                    masterSpread.Columns[3].CellType = new NumberCellType()
                    {
                        MaxValue = 999999, //指定できる最大値
                        MinValue = -999999, //指定できる最小値
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,"), //スタンバイモード
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,"), //表示モード
                        SpinButtonVisibility = CellButtonVisibility.Hidden //スピンボタン非表示
                    };
                    masterSpread.Columns[3].Locked = true; //読み取り

                    //寸法3
                    masterSpread.Columns[4].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.SUNPO_3))
                    };
                    // Column 4 gives SUNPO_3 the same limits as the other two dimension columns.
                    masterSpread.Columns[4].Header = MstDisplay.TXT_SUNPO_3 + MstDisplay.TXT_REQUIRED_ITEM; //寸法3
                    masterSpread.Columns[4].Width = 120;
                    masterSpread.Columns[4].CellType = new NumberCellType()
                    {
                        MaxValue = 999999, //指定できる最大値
                        MinValue = -999999, //指定できる最小値
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,"), //スタンバイモード
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,"), //表示モード
                        SpinButtonVisibility = CellButtonVisibility.Hidden //スピンボタン非表示
                    };
                    masterSpread.Columns[4].Locked = true; //読み取り

                    //重量
                    masterSpread.Columns[5].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.JURYO))
                    };
                    masterSpread.Columns[5].Header = MstDisplay.TXT_JURYO + MstDisplay.TXT_REQUIRED_ITEM; //重量
                    masterSpread.Columns[5].Width = 120;
                    // JURYO is the only column with three decimal places. Its range is ±999999.999
                    // and its pattern has three fixed decimals, so 999999.999 is the largest value
                    // allowed, while 1000000 is outside the range.
                    masterSpread.Columns[5].CellType = new NumberCellType()
                    {
                        MaxValue = 999999.999M, //指定できる最大値(３桁繰り上がる)
                        MinValue = -999999.999M, //指定できる最小値(３桁繰り下がる)
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0.000,,,-,"), //スタンバイモード
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0.000,,,-,"), //表示モード
                        SpinButtonVisibility = CellButtonVisibility.Hidden //スピンボタン非表示
                    };
                    masterSpread.Columns[5].Locked = true; //読み取り

                    //工経
                    masterSpread.Columns[6].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.KOKEI))
                    };
                    // KOKEI uses the same whole-number range and pattern as the dimension columns.
                    masterSpread.Columns[6].Header = MstDisplay.TXT_KOKEI + MstDisplay.TXT_REQUIRED_ITEM; //工経
                    masterSpread.Columns[6].Width = 120;
                    masterSpread.Columns[6].CellType = new NumberCellType()
                    {
                        MaxValue = 999999, //指定できる最大値
                        MinValue = -999999, //指定できる最小値
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,"), //スタンバイモード
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,"), //表示モード
                        SpinButtonVisibility = CellButtonVisibility.Hidden //スピンボタン非表示
                    };
                    masterSpread.Columns[6].Locked = true; //読み取り

                    //出張
                    masterSpread.Columns[7].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.SHUCHO))
                    };
                    // SHUCHO uses the same whole-number range and pattern as well.
                    masterSpread.Columns[7].Header = MstDisplay.TXT_SHUCHO + MstDisplay.TXT_REQUIRED_ITEM; //出張
                    masterSpread.Columns[7].Width = 120;
                    masterSpread.Columns[7].CellType = new NumberCellType()
                    {
                        MaxValue = 999999, //指定できる最大値
                        MinValue = -999999, //指定できる最小値
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,"), //スタンバイモード
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,"), //表示モード
                        SpinButtonVisibility = CellButtonVisibility.Hidden //スピンボタン非表示
                    };
                    masterSpread.Columns[7].Locked = true; //読み取り

                    //鋳型名称コード
                    masterSpread.Columns[8].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.ISHIKI_MEISHO_CD))
                    };
                    masterSpread.Columns[8].Header = MstDisplay.TXT_ISHIKI_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM; //鋳型名称コード
                    masterSpread.Columns[8].Width = 120;
                    // Column 8 shows ISHIKI_MEISHO_CD through a plain text cell. Unlike in WRITE,
                    // it has no MaxLength or Format, and only Locked keeps the value from being
                    // changed.
                    masterSpread.Columns[8].CellType = new TextCellType();
                    masterSpread.Columns[8].Locked = true; //読み取り

                    //鋳型摘要コード
                    masterSpread.Columns[9].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.ISHIKI_TEKIYO_CD))
                    };
                    masterSpread.Columns[9].Header = MstDisplay.TXT_ISHIKI_TEKIYO_CD + MstDisplay.TXT_REQUIRED_ITEM; //鋳型摘要コード
                    masterSpread.Columns[9].Width = 120;
                    // Column 9 is set up like column 8, but for ISHIKI_TEKIYO_CD.
                    masterSpread.Columns[9].CellType = new TextCellType();
                    masterSpread.Columns[9].Locked = true; //読み取り

                    //元鋳型掛率
                    masterSpread.Columns[10].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.MOTO_ISHIKI_KAKE_RT)) { Converter = new PercentConverter() } //100を掛けて表示
                    };
                    // Column 10's binding carries a PercentConverter, so the number cell formats
                    // whatever the converter returns rather than the raw MOTO_ISHIKI_KAKE_RT.
                    // Going by the note that it multiplies by 100, a stored 0.125 would show as
                    // 12.50 under the two-decimal pattern.
                    masterSpread.Columns[10].Header = MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT + MstDisplay.TXT_REQUIRED_ITEM; //元鋳型掛率
                    masterSpread.Columns[10].Width = 120;
                    //数値フォーマット設定
                    masterSpread.Columns[10].CellType = new NumberCellType()
                    {
                        MaxValue = 9999.99M, //指定できる最大値(2桁繰り上がる)
                        MinValue = -9999.99M, //指定できる最小値(2桁繰り下がる)
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,"), //スタンバイモード
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,"), //表示モード
                        SpinButtonVisibility = CellButtonVisibility.Hidden //スピンボタン非表示
                    };
                    // The ±9999.99 range and the two-decimal pattern both apply to the converted
                    // figure the cell holds, not to the stored rate.
                    masterSpread.Columns[10].Locked = true; //読み取り

                    //定掛率
                    masterSpread.Columns[11].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.TEI_ISHIKI_KAKE_RT)) { Converter = new PercentConverter() } //100を掛けて表示
                    };
                    // Column 11 repeats column 10's converter, range and pattern for
                    // TEI_ISHIKI_KAKE_RT. Both rate columns must stay in step with
                    // PercentConverter, because the cell only receives values after conversion.
                    masterSpread.Columns[11].Header = MstDisplay.TXT_TEI_ISHIKI_KAKE_RT + MstDisplay.TXT_REQUIRED_ITEM; //定数掛率
                    masterSpread.Columns[11].Width = 120;
                    //数値フォーマット設定
                    masterSpread.Columns[11].CellType = new NumberCellType()
                    {
                        MaxValue = 9999.99M, //指定できる最大値(2桁繰り上がる)
                        MinValue = -9999.99M, //指定できる最小値(2桁繰り下がる)
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,"), //スタンバイモード
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,"), //表示モード
                        SpinButtonVisibility = CellButtonVisibility.Hidden //スピンボタン非表示
                    };
                    masterSpread.Columns[11].Locked = true; //読み取り

                    //更新者コード
                    masterSpread.Columns[12].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.UPDATE_CD))
                    };
                    masterSpread.Columns[12].Width = 100;
                    // Columns 12 and 13 have a binding and a width but no header or cell type, and
                    // they are hidden. UPDATE_CD and SEDAI_NO thus stay tied to each row's grid
                    // columns without being shown to the user.
                    masterSpread.Columns[12].IsVisible = false; //ユーザに表示しない

                    //世代
                    masterSpread.Columns[13].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.SEDAI_NO))
                    };
                    // Index 13 is the last index that ColumnCount 14 allows. A new column needs
                    // ColumnCount raised in every branch before Columns[14] can be used.
                    masterSpread.Columns[13].Width = 100;
                    masterSpread.Columns[13].IsVisible = false; //ユーザに表示しない

                    // C# does not allow one case to fall through into the next, so each mode
                    // branch sets up all fourteen columns on its own.
                    break;
                // WRITE branch: the same columns, bindings, headers and ranges as READ. No Locked
                // line appears anywhere in this branch, and the two code text columns receive
                // input limits.
                case WindowMode.WRITE:
                    //カラム設定
                    masterSpread.ColumnCount = 14;
                    //まとめ名称
                    meishoCombo = new ComboBoxCellType();
                    // New combo instances are created again here and replace whatever the fields
                    // held before. Each call of this method therefore builds fresh cell types for
                    // columns 0 and 1.
                    meishoCombo.ContentPath = CommonUtility.GetPropertyName(() => meisho.MOTO_NM);
                    meishoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => meisho.MEISHO_CD);
                    //まとめ名称
                    masterSpread.Columns[0].CellType = meishoCombo;
                    // As in READ, ValueType is set after the combo is attached to the column, and
                    // it still applies to that same object.
                    meishoCombo.ValueType = ComboBoxValueType.SelectedValue;
                    masterSpread.Columns[0].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.MEISHO_CD))
                    };
                    masterSpread.Columns[0].Header = MstDisplay.TXT_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM; //まとめ名称コード(必須)
                    // Column 0 gets no Locked setting in this branch, unlike in READ and
                    // REFERENCE.
                    masterSpread.Columns[0].Width = 120;

                    //摘要情報
                    tekiyoInfoCombo = new ComboBoxCellType();
                    tekiyoInfoCombo.ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM);
                    tekiyoInfoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD);
                    //摘要情報
                    masterSpread.Columns[1].CellType = tekiyoInfoCombo;
                    tekiyoInfoCombo.ValueType = ComboBoxValueType.SelectedValue;
                    masterSpread.Columns[1].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD))
                    };
                    masterSpread.Columns[1].Header = MstDisplay.TXT_TEKIYO_CD + MstDisplay.TXT_REQUIRED_ITEM; //摘要情報コード(必須)
                    // Column 1 likewise gets no Locked setting, so both combos are left unlocked
                    // by this method.
                    masterSpread.Columns[1].Width = 120;

                    //寸法1
                    masterSpread.Columns[2].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.SUNPO_1))
                    };
                    masterSpread.Columns[2].Header = MstDisplay.TXT_SUNPO_1 + MstDisplay.TXT_REQUIRED_ITEM; //寸法1
                    // In this branch the number range is what bounds the user's input, because the
                    // column is not locked here. Typing 1000000 goes past MaxValue 999999.
                    masterSpread.Columns[2].Width = 120;
                    //数値フォーマット設定
                    masterSpread.Columns[2].CellType = new NumberCellType()
                    {
                        MaxValue = 999999, //指定できる最大値
                        MinValue = -999999, //指定できる最小値
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,"), //スタンバイモード
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,"), //表示モード
                        SpinButtonVisibility = CellButtonVisibility.Hidden //スピンボタン非表示
                    };

                    //寸法2
                    masterSpread.Columns[3].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.SUNPO_2))
                    };
                    masterSpread.Columns[3].Header = MstDisplay.TXT_SUNPO_2 + MstDisplay.TXT_REQUIRED_ITEM; //寸法2
                    // SUNPO_2 gets the same editable whole-number limits as column 2.
                    masterSpread.Columns[3].Width = 120;
                    //数値フォーマット設定
                    masterSpread.Columns[3].CellType = new NumberCellType()
                    {
                        MaxValue = 999999, //指定できる最大値
                        MinValue = -999999, //指定できる最小値
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,"), //スタンバイモード
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,"), //表示モード
                        SpinButtonVisibility = CellButtonVisibility.Hidden //スピンボタン非表示
                    };

                    //寸法3
                    masterSpread.Columns[4].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.SUNPO_3))
                    };
                    masterSpread.Columns[4].Header = MstDisplay.TXT_SUNPO_3 + MstDisplay.TXT_REQUIRED_ITEM; //寸法3
                    // SUNPO_3 gets the same editable whole-number limits as well.
                    masterSpread.Columns[4].Width = 120;
                    //数値フォーマット設定
                    masterSpread.Columns[4].CellType = new NumberCellType()
                    {
                        MaxValue = 999999, //指定できる最大値
                        MinValue = -999999, //指定できる最小値
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,"), //スタンバイモード
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,"), //表示モード
                        SpinButtonVisibility = CellButtonVisibility.Hidden //スピンボタン非表示
                    };

                    //重量
                    masterSpread.Columns[5].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.JURYO))
                    };
                    masterSpread.Columns[5].Header = MstDisplay.TXT_JURYO + MstDisplay.TXT_REQUIRED_ITEM; //重量
                    masterSpread.Columns[5].Width = 120;
                    // JURYO keeps the same ±999999.999 three-decimal range here as in the
                    // read-only branches, now on an editable column.
                    masterSpread.Columns[5].CellType = new NumberCellType()
                    {
                        MaxValue = 999999.999M, //指定できる最大値
                        MinValue = -999999.999M, //指定できる最小値
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0.000,,,-,"), //スタンバイモード
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0.000,,,-,"), //表示モード
                        SpinButtonVisibility = CellButtonVisibility.Hidden //スピンボタン非表示
                    };

                    //工経
                    masterSpread.Columns[6].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.KOKEI))
                    };
                    masterSpread.Columns[6].Header = MstDisplay.TXT_KOKEI + MstDisplay.TXT_REQUIRED_ITEM; //工経
                    // KOKEI has the same whole-number range as the dimension columns.
                    masterSpread.Columns[6].Width = 120;
                    //数値フォーマット設定
                    masterSpread.Columns[6].CellType = new NumberCellType()
                    {
                        MaxValue = 999999, //指定できる最大値
                        MinValue = -999999, //指定できる最小値
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,"), //スタンバイモード
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,"), //表示モード
                        SpinButtonVisibility = CellButtonVisibility.Hidden //スピンボタン非表示
                    };

                    //出張
                    masterSpread.Columns[7].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.SHUCHO))
                    };
                    masterSpread.Columns[7].Header = MstDisplay.TXT_SHUCHO + MstDisplay.TXT_REQUIRED_ITEM; //出張
                    // SHUCHO has the same whole-number range as well.
                    masterSpread.Columns[7].Width = 120;
                    //数値フォーマット設定
                    masterSpread.Columns[7].CellType = new NumberCellType()
                    {
                        MaxValue = 999999, //指定できる最大値
                        MinValue = -999999, //指定できる最小値
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,"), //スタンバイモード
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,"), //表示モード
                        SpinButtonVisibility = CellButtonVisibility.Hidden //スピンボタン非表示
                    };

                    //鋳型名称コード
                    masterSpread.Columns[8].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.ISHIKI_MEISHO_CD))
                    };
                    masterSpread.Columns[8].Header = MstDisplay.TXT_ISHIKI_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM; //鋳型名称コード
                    masterSpread.Columns[8].Width = 120;
                    // MaxLength counts characters rather than bytes because of
                    // LengthUnit.Character. An 11-character code fits, and a twelfth character is
                    // beyond the limit. This cell type object exists only in WRITE; the read-only
                    // branches use an empty TextCellType for this column.
                    masterSpread.Columns[8].CellType = new TextCellType()
                    {
                        MaxLength = 11, //最大桁数
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Character, //文字単位
                        IsInputMethodEnabled = true, //全角/半角入力
                        Format = "9Aa", //英数字全角OK/全角英字OK/数値入力OK
                        ImeState = InputMethodState.Off //入力モードをオフにする
                    };

                    //鋳型摘要コード
                    masterSpread.Columns[9].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.ISHIKI_TEKIYO_CD))
                    };
                    masterSpread.Columns[9].Header = MstDisplay.TXT_ISHIKI_TEKIYO_CD + MstDisplay.TXT_REQUIRED_ITEM; //鋳型摘要コード
                    masterSpread.Columns[9].Width = 120;
                    // Column 9 allows 36 characters, more than the 11 of column 8, and uses the
                    // same format string and IME settings.
                    masterSpread.Columns[9].CellType = new TextCellType()
                    {
                        MaxLength = 36, //最大桁数
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Character, //文字単位
                        IsInputMethodEnabled = true, //全角/半角入力
                        Format = "9Aa", //英数字全角OK/全角英字OK/数値入力OK
                        ImeState = InputMethodState.Off //入力モードをオフにする
                    };

                    //元鋳型掛率
                    masterSpread.Columns[10].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.MOTO_ISHIKI_KAKE_RT)) { Converter = new PercentConverter() } //100を掛けて表示
                    };
                    // The rate columns keep the PercentConverter binding and the ±9999.99
                    // two-decimal range in this branch too, now without Locked.
                    masterSpread.Columns[10].Header = MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT + MstDisplay.TXT_REQUIRED_ITEM; //元鋳型掛率
                    masterSpread.Columns[10].Width = 120;
                    //数値フォーマット設定
                    masterSpread.Columns[10].CellType = new NumberCellType()
                    {
                        MaxValue = 9999.99M, //指定できる最大値(2桁繰り上がる)
                        MinValue = -9999.99M, //指定できる最小値(2桁繰り下がる)
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,"), //スタンバイモード
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,"), //表示モード
                        SpinButtonVisibility = CellButtonVisibility.Hidden //スピンボタン非表示
                    };

                    //定掛率
                    masterSpread.Columns[11].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.TEI_ISHIKI_KAKE_RT)) { Converter = new PercentConverter() } //100を掛けて表示
                    };
                    // TEI_ISHIKI_KAKE_RT has the same converter and range as column 10.
                    masterSpread.Columns[11].Header = MstDisplay.TXT_TEI_ISHIKI_KAKE_RT + MstDisplay.TXT_REQUIRED_ITEM; //定掛率
                    masterSpread.Columns[11].Width = 120;
                    //数値フォーマット設定
                    masterSpread.Columns[11].CellType = new NumberCellType()
                    {
                        MaxValue = 9999.99M, //指定できる最大値(2桁繰り上がる)
                        MinValue = -9999.99M, //指定できる最小値(2桁繰り下がる)
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,"), //スタンバイモード
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,"), //表示モード
                        SpinButtonVisibility = CellButtonVisibility.Hidden //スピンボタン非表示
                    };

                    //更新者コード
                    masterSpread.Columns[12].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.UPDATE_CD))
                    };
                    masterSpread.Columns[12].Width = 100;
                    // The hidden UPDATE_CD and SEDAI_NO columns are present in WRITE as well, so
                    // every mode binds all fourteen columns.
                    masterSpread.Columns[12].IsVisible = false; //ユーザに表示しない

                    //世代
                    masterSpread.Columns[13].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.SEDAI_NO))
                    };
                    masterSpread.Columns[13].Width = 100;
                    masterSpread.Columns[13].IsVisible = false; //ユーザに表示しない

                    // End of WRITE.
                    break;
                // REFERENCE branch: line for line the same as READ. Every visible column is
                // locked, columns 8 and 9 use plain text cells, and columns 12 and 13 are hidden.
                case WindowMode.REFERENCE:
                    //カラム設定
                    masterSpread.ColumnCount = 14;
                    //まとめ名称
                    meishoCombo = new ComboBoxCellType();
                    meishoCombo.ContentPath = CommonUtility.GetPropertyName(() => meisho.MOTO_NM);
                    meishoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => meisho.MEISHO_CD);
                    //まとめ名称
                    masterSpread.Columns[0].CellType = meishoCombo;
                    // ValueType is set on the combo after it is attached, as in the other
                    // branches.
                    meishoCombo.ValueType = ComboBoxValueType.SelectedValue;
                    masterSpread.Columns[0].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.MEISHO_CD))
                    };
                    masterSpread.Columns[0].Header = MstDisplay.TXT_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM; //まとめ名称コード(必須)
                    masterSpread.Columns[0].Width = 120;
                    // Locked comes right after Width for the combos, while the numeric columns set
                    // it after the cell type. Either order gives the same result.
                    masterSpread.Columns[0].Locked = true;

                    //摘要情報
                    tekiyoInfoCombo = new ComboBoxCellType();
                    tekiyoInfoCombo.ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM);
                    tekiyoInfoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD);
                    //摘要情報
                    masterSpread.Columns[1].CellType = tekiyoInfoCombo;
                    tekiyoInfoCombo.ValueType = ComboBoxValueType.SelectedValue;
                    masterSpread.Columns[1].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD))
                    };
                    masterSpread.Columns[1].Header = MstDisplay.TXT_TEKIYO_CD + MstDisplay.TXT_REQUIRED_ITEM; //摘要情報コード(必須)
                    masterSpread.Columns[1].Width = 120;
                    // Column 1 is locked as well, so neither combo can be changed in this mode.
                    masterSpread.Columns[1].Locked = true;

                    //寸法1
                    masterSpread.Columns[2].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.SUNPO_1))
                    };
                    masterSpread.Columns[2].Header = MstDisplay.TXT_SUNPO_1 + MstDisplay.TXT_REQUIRED_ITEM; //寸法1
                    masterSpread.Columns[2].Width = 120;
                    masterSpread.Columns[2].CellType = new NumberCellType()
                    {
                        MaxValue = 999999, //指定できる最大値
                        MinValue = -999999, //指定できる最小値
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,"), //スタンバイモード
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,"), //表示モード
                        SpinButtonVisibility = CellButtonVisibility.Hidden //スピンボタン非表示
                    };
                    // SUNPO_1 is locked with the whole-number range, as in READ.
                    masterSpread.Columns[2].Locked = true; //読み取り

                    //寸法2
                    masterSpread.Columns[3].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.SUNPO_2))
                    };
                    masterSpread.Columns[3].Header = MstDisplay.TXT_SUNPO_2 + MstDisplay.TXT_REQUIRED_ITEM; //寸法2
                    masterSpread.Columns[3].Width = 120;
                    masterSpread.Columns[3].CellType = new NumberCellType()
                    {
                        MaxValue = 999999, //指定できる最大値
                        MinValue = -999999, //指定できる最小値
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,"), //スタンバイモード
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,"), //表示モード
                        SpinButtonVisibility = CellButtonVisibility.Hidden //スピンボタン非表示
                    };
                    masterSpread.Columns[3].Locked = true; //読み取り

                    //寸法3
                    masterSpread.Columns[4].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.SUNPO_3))
                    };
                    masterSpread.Columns[4].Header = MstDisplay.TXT_SUNPO_3 + MstDisplay.TXT_REQUIRED_ITEM; //寸法3
                    masterSpread.Columns[4].Width = 120;
                    masterSpread.Columns[4].CellType = new NumberCellType()
                    {
                        MaxValue = 999999, //指定できる最大値
                        MinValue = -999999, //指定できる最小値
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,"), //スタンバイモード
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,"), //表示モード
                        SpinButtonVisibility = CellButtonVisibility.Hidden //スピンボタン非表示
                    };
                    masterSpread.Columns[4].Locked = true; //読み取り

                    //重量
                    masterSpread.Columns[5].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.JURYO))
                    };
                    masterSpread.Columns[5].Header = MstDisplay.TXT_JURYO + MstDisplay.TXT_REQUIRED_ITEM; //重量
                    masterSpread.Columns[5].Width = 120;
                    // JURYO keeps its three-decimal range even though the column is locked and
                    // only shows data.
                    masterSpread.Columns[5].CellType = new NumberCellType()
                    {
                        MaxValue = 999999.999M, //指定できる最大値
                        MinValue = -999999.999M, //指定できる最小値
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0.000,,,-,"), //スタンバイモード
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0.000,,,-,"), //表示モード
                        SpinButtonVisibility = CellButtonVisibility.Hidden //スピンボタン非表示
                    };
                    masterSpread.Columns[5].Locked = true; //読み取り

                    //工経
                    masterSpread.Columns[6].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.KOKEI))
                    };
                    masterSpread.Columns[6].Header = MstDisplay.TXT_KOKEI + MstDisplay.TXT_REQUIRED_ITEM; //工経
                    masterSpread.Columns[6].Width = 120;
                    masterSpread.Columns[6].CellType = new NumberCellType()
                    {
                        MaxValue = 999999, //指定できる最大値
                        MinValue = -999999, //指定できる最小値
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,"), //スタンバイモード
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,"), //表示モード
                        SpinButtonVisibility = CellButtonVisibility.Hidden //スピンボタン非表示
                    };
                    masterSpread.Columns[6].Locked = true; //読み取り

                    //出張
                    masterSpread.Columns[7].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.SHUCHO))
                    };
                    masterSpread.Columns[7].Header = MstDisplay.TXT_SHUCHO + MstDisplay.TXT_REQUIRED_ITEM; //出張
                    masterSpread.Columns[7].Width = 120;
                    masterSpread.Columns[7].CellType = new NumberCellType()
                    {
                        MaxValue = 999999, //指定できる最大値
                        MinValue = -999999, //指定できる最小値
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,"), //スタンバイモード
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,"), //表示モード
                        SpinButtonVisibility = CellButtonVisibility.Hidden //スピンボタン非表示
                    };
                    // SHUCHO closes the run of whole-number columns, all of them locked.
                    masterSpread.Columns[7].Locked = true; //読み取り

                    //鋳型名称コード
                    masterSpread.Columns[8].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.ISHIKI_MEISHO_CD))
                    };
                    masterSpread.Columns[8].Header = MstDisplay.TXT_ISHIKI_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM; //鋳型名称コード
                    masterSpread.Columns[8].Width = 120;
                    // The code columns here use plain text cells, like READ, with no length limit.
                    masterSpread.Columns[8].CellType = new TextCellType();
                    masterSpread.Columns[8].Locked = true; //読み取り

                    //鋳型摘要コード
                    masterSpread.Columns[9].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.ISHIKI_TEKIYO_CD))
                    };
                    masterSpread.Columns[9].Header = MstDisplay.TXT_ISHIKI_TEKIYO_CD + MstDisplay.TXT_REQUIRED_ITEM; //鋳型摘要コード
                    masterSpread.Columns[9].Width = 120;
                    masterSpread.Columns[9].CellType = new TextCellType();
                    masterSpread.Columns[9].Locked = true; //読み取り

                    //元鋳型掛率
                    masterSpread.Columns[10].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.MOTO_ISHIKI_KAKE_RT)) { Converter = new PercentConverter() } //100を掛けて表示
                    };
                    // The converter on the rate binding is kept in this mode, so rates are shown
                    // in the same converted form as in the other modes.
                    masterSpread.Columns[10].Header = MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT + MstDisplay.TXT_REQUIRED_ITEM; //元鋳型掛率
                    masterSpread.Columns[10].Width = 120;
                    //数値フォーマット設定
                    masterSpread.Columns[10].CellType = new NumberCellType()
                    {
                        MaxValue = 9999.99M, //指定できる最大値(2桁繰り上がる)
                        MinValue = -9999.99M, //指定できる最小値(2桁繰り下がる)
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,"), //スタンバイモード
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,"), //表示モード
                        SpinButtonVisibility = CellButtonVisibility.Hidden //スピンボタン非表示
                    };
                    masterSpread.Columns[10].Locked = true; //読み取り

                    //定掛率
                    masterSpread.Columns[11].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.TEI_ISHIKI_KAKE_RT)) { Converter = new PercentConverter() } //100を掛けて表示
                    };
                    masterSpread.Columns[11].Header = MstDisplay.TXT_TEI_ISHIKI_KAKE_RT + MstDisplay.TXT_REQUIRED_ITEM; //定掛率
                    masterSpread.Columns[11].Width = 120;
                    //数値フォーマット設定
                    masterSpread.Columns[11].CellType = new NumberCellType()
                    {
                        MaxValue = 9999.99M, //指定できる最大値(2桁繰り上がる)
                        MinValue = -9999.99M, //指定できる最小値(2桁繰り下がる)
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,"), //スタンバイモード
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,"), //表示モード
                        SpinButtonVisibility = CellButtonVisibility.Hidden //スピンボタン非表示
                    };
                    // The last visible column is locked; after it, only the hidden columns remain.
                    masterSpread.Columns[11].Locked = true; //読み取り

                    //更新者コード
                    masterSpread.Columns[12].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.UPDATE_CD))
                    };
                    masterSpread.Columns[12].Width = 100;
                    // UPDATE_CD is hidden as in the other modes.
                    masterSpread.Columns[12].IsVisible = false; //ユーザに表示しない

                    //世代
                    masterSpread.Columns[13].DataField = new BindingDataField()
                    {
                        Binding = new System.Windows.Data.Binding(CommonUtility.GetPropertyName(() => udt.SEDAI_NO))
                    };
                    masterSpread.Columns[13].Width = 100;
                    // SEDAI_NO is hidden as in the other modes.
                    masterSpread.Columns[13].IsVisible = false; //ユーザに表示しない

                    // End of REFERENCE; the tree setup below runs after any of the three branches,
                    // or after none of them.
                    break;
            }

            /***ツリー設定処理***/
            VmTree<UdtMeishoTekiyoTree> rootTree = new VmTree<UdtMeishoTekiyoTree>(new UdtMeishoTekiyoTree());
            // A HierarchicalDataTemplate lets each tree node describe both its own look and where
            // its child nodes come from.
            var template = new HierarchicalDataTemplate();
            // rootTree is built only so the lambda can name its Children property. It is not given
            // to masterTree here, so the items the tree shows need a property of that name for
            // their children to appear.
            template.ItemsSource = new Binding(CommonUtility.GetPropertyName(() => rootTree.Children));
            // The factory describes one TextBlock, which is created for each node the template
            // renders.
            var label = new FrameworkElementFactory(typeof(TextBlock));
            // The literal path "Tree.KOMOKU_NM" goes from each node item to its Tree property and
            // then to KOMOKU_NM. Unlike the other paths it is a fixed string, so renaming either
            // property means editing this text by hand.
            label.SetBinding(TextBlock.TextProperty, new Binding("Tree.KOMOKU_NM"));
            // Setting VisualTree makes the TextBlock the whole look of each node, showing only the
            // name.
            template.VisualTree = label;
            // The template is built anew and assigned on each call, so the most recent call
            // decides how masterTree renders its nodes.
            masterTree.ItemTemplate = template;
        }
    }
}
