/*
 * Builds the column layout of masterSpread as a 14-column GcSpreadGrid bound to
 * UdtMstSizeIshikiKakeRtB rows, then gives masterTree a hierarchical item template. myMode selects
 * one of three near-identical layouts. READ and REFERENCE bind the same twelve visible columns and
 * lock each of them. WRITE binds them without locking and adds length, format and IME settings to
 * the two text code columns. Binding paths come from GetPropertyName lambdas over instances that
 * are read only inside those lambdas, while the tree text uses a fixed string path.
 */
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using System.Windows.Markup;
using SYMETEC_COMMON_LIB.DataObject;
using BRATEFEN;
using SYMETEC_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using System.Transactions;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System.Windows.Interactivity;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Converter;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Infragistics.Windows;
using Infragistics.Windows.Ribbon;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 號位式掛率B
    /// </summary>
    public partial class K0E0_023_SizeIshikiKakeRtBMasterMaintenance
        : K0E0_000_BaseE_MasterMaintenance
    {
        #region Spread設定

        /// <summary>
        /// Spreadのフィールド属性を設定する
        /// </summary>
        public override void settingSpreadField()
        {
            //号位式掛率Ｂ（登録用）
            var maxValue = new decimal { };
            // Both bounds start at zero from the empty initializer, and every numeric column
            // shares them. Each column block reassigns both just before copying them into its cell
            // type. A column block moved or copied without its two assignment lines would take the
            // previous block's range instead. For example, column 10 would get ±999999 from the
            // SHUCHO block rather than ±9999.99.
            var minValue = new decimal { };
            //Spread2入力時のバインディングパス
            Binding bind = new Binding();
            //埋めるデータ
            UdtMstSizeIshikiKakeRtB udt = new UdtMstSizeIshikiKakeRtB();

            //目処名CD「元NM」を取得時のバインディングパス
            UdtMstBuzaiMeisho meisho = new UdtMstBuzaiMeisho();
            //適用情報CD「元適用NM」を表示
            UdtMstBuzaiTekiyoInf tekiyoInfo = new UdtMstBuzaiTekiyoInf();

            #region 更新モード(データ取得あり）
            // Each case configures all fourteen columns by itself. A myMode value that matches
            // none of the three cases leaves the grid's columns untouched, and the method still
            // sets the tree template below. Locals declared in the READ section, such as spread
            // and the numberSpreadCellType_* and textSpreadCellType_* variables, share the switch
            // block's scope. The WRITE and REFERENCE sections assign those same variables without
            // declaring them, so deleting the READ section or moving it below the others stops the
            // later sections from compiling.
            switch (myMode)
            {
                // 参照モード
                case WindowMode.READ:
                    // Spreadに表示するデータの設定
                    var spread = (GcSpreadGrid)masterSpread;
                    // 列数
                    spread.ColumnCount = 14;
                    // 目処名（ｺﾝﾎﾞﾎﾞｯｸｽ）
                    meishoCombo = new ComboBoxCellType();
                    //元NMのセット
                    meishoCombo.ContentPath = CommonUtility.GetPropertyName(() => meisho.MOTO_NM);//表示コラム
                    // ContentPath names the item property shown as text (MOTO_NM), and
                    // SelectedValuePath names the property used as the item's value (MEISHO_CD).
                    // Together with ComboBoxValueType.SelectedValue, the cell holds the code
                    // rather than the displayed name. The combo is stored in the class field
                    // meishoCombo, not a local, so other members of the class can reach the
                    // instance this column uses.
                    meishoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => meisho.MEISHO_CD);//表示コラム
                    // スプレッドのセルに対してこのクラスのコントロールをセット
                    spread.Columns[0].CellType = meishoCombo;
                    // 値の格納先の値
                    meishoCombo.ValueType = ComboBoxValueType.SelectedValue;
                    // The path is whatever GetPropertyName yields for udt.MEISHO_CD. udt is read
                    // only inside the lambda, so renaming the property carries through to this
                    // path, unlike the "Tree.KOMOKU_NM" string literal used for the tree template
                    // at the end.
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.MEISHO_CD));
                    // The BindingDataField ties column 0 to each row's MEISHO_CD. Columns 0 to 11
                    // all get a header built by appending TXT_REQUIRED_ITEM to the column's own
                    // caption resource.
                    spread.Columns[0].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MEISHO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[0].Width = 120;
                    // Locked marks the column as not editable in READ mode. Every visible column
                    // in this case gets the same flag, while the two hidden columns use IsVisible
                    // instead.
                    spread.Columns[0].Locked = true;

                    // 適用情報CD（ｺﾝﾎﾞﾎﾞｯｸｽ）
                    tekiyoInfoCombo = new ComboBoxCellType();
                    //元適用NMのセット
                    tekiyoInfoCombo.ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM);
                    // Same text/value split as the name combo: MOTO_TEKIYO_NM is shown and
                    // TEKIYO_CD is the item value. The instance goes into the second class-level
                    // combo field, tekiyoInfoCombo.
                    tekiyoInfoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD);
                    // スプレッドのセルに対してこのクラスのコントロールをセット
                    spread.Columns[1].CellType = tekiyoInfoCombo;
                    // 値の格納先の値
                    tekiyoInfoCombo.ValueType = ComboBoxValueType.SelectedValue;
                    // Column 1 binds the row's TEKIYO_CD, so the code taken from the selected
                    // item's TEKIYO_CD is the value this column carries.
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD));
                    spread.Columns[1].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEKIYO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[1].Width = 120;
                    // Columns 0 and 1 are the only combo columns; from column 2 on, each column
                    // pairs a binding with a numeric or text cell type.
                    spread.Columns[1].Locked = true;
                    // 寸法１
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.SUNPO_1));
                    // Columns 2 to 7 follow one pattern: bind a numeric row property, set a header
                    // and width, then attach a fresh NumberCellType whose limits come from
                    // maxValue and minValue. Only the range and the number pattern differ between
                    // them.
                    spread.Columns[2].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_1 + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[2].Width = 120;
                    // Each numeric column gets its own NumberCellType instance, so it can carry
                    // its own range and format. SUNPO_1 takes whole numbers from -999999 to
                    // 999999.
                    NumberCellType numberSpreadCellType_SUNPO_1 = new NumberCellType();
                    maxValue = 999999m;
                    minValue = -999999m;
                    // 3桁カンマだけつける
                    numberSpreadCellType_SUNPO_1.MaxValue = maxValue;
                    numberSpreadCellType_SUNPO_1.MinValue = minValue;
                    // The edit pattern and the display pattern are the same string, so a value
                    // looks the same while being edited as when it is shown. The integer part is
                    // comma-grouped with no decimal places. For example, 123456 shows as 123,456,
                    // and 1234567 is above MaxValue.
                    numberSpreadCellType_SUNPO_1.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    numberSpreadCellType_SUNPO_1.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    // With the spin buttons hidden, typing is the only way to change the value.
                    // Every numeric column in all three modes uses this setting.
                    numberSpreadCellType_SUNPO_1.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hidden;
                    spread.Columns[2].CellType = numberSpreadCellType_SUNPO_1;
                    // Column 2 is locked like the other visible READ columns; the number limits
                    // above still decide how a value is shown.
                    spread.Columns[2].Locked = true;

                    // 寸法２
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.SUNPO_2));
                    // SUNPO_2 binds to column 3; the column index and the bound property must stay
                    // paired in all three sections.
                    spread.Columns[3].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_2 + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[3].Width = 120;
                    // SUNPO_2 repeats SUNPO_1's ±999999 range and patterns exactly. A change to
                    // one dimension column's limits has to be copied to the other two, and to the
                    // same columns in the WRITE and REFERENCE sections.
                    NumberCellType numberSpreadCellType_SUNPO_2 = new NumberCellType();
                    maxValue = 999999m;
                    minValue = -999999m;
                    // 3桁カンマだけつける
                    numberSpreadCellType_SUNPO_2.MaxValue = maxValue;
                    numberSpreadCellType_SUNPO_2.MinValue = minValue;
                    numberSpreadCellType_SUNPO_2.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    numberSpreadCellType_SUNPO_2.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    numberSpreadCellType_SUNPO_2.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hidden;
                    spread.Columns[3].CellType = numberSpreadCellType_SUNPO_2;
                    spread.Columns[3].Locked = true;

                    // 寸法３
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.SUNPO_3));
                    // SUNPO_3 fills column 4 with the same binding-plus-number-cell recipe as the
                    // other dimension columns.
                    spread.Columns[4].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[4].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_3 + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[4].Width = 120;
                    // Same ±999999 whole-number range as SUNPO_1 and SUNPO_2; for example, -999999
                    // is the lowest value the cell's limits accept.
                    NumberCellType numberSpreadCellType_SUNPO_3 = new NumberCellType();
                    maxValue = 999999m;
                    minValue = -999999m;
                    // 3桁カンマだけつける
                    numberSpreadCellType_SUNPO_3.MaxValue = maxValue;
                    numberSpreadCellType_SUNPO_3.MinValue = minValue;
                    numberSpreadCellType_SUNPO_3.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    numberSpreadCellType_SUNPO_3.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    numberSpreadCellType_SUNPO_3.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hidden;
                    spread.Columns[4].CellType = numberSpreadCellType_SUNPO_3;
                    spread.Columns[4].Locked = true;

                    // 重量
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.JURYO));
                    // JURYO binds to column 5, the one numeric column in the grid that carries
                    // three decimal places.
                    spread.Columns[5].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[5].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_JURYO + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[5].Width = 120;
                    // JURYO's range is ±999999.999, wider than the whole-number columns only by
                    // its fraction. With three fractional digits in the pattern, 1234.5 is shown
                    // as 1,234.500.
                    NumberCellType numberSpreadCellType_JURYO = new NumberCellType();
                    maxValue = 999999.999m;
                    minValue = -999999.999m;
                    //桁数指定
                    numberSpreadCellType_JURYO.MaxValue = maxValue;
                    numberSpreadCellType_JURYO.MinValue = minValue;
                    //数値ﾌｨｰﾙﾄﾞを指定      
                    numberSpreadCellType_JURYO.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0.000,,,-,");
                    //入力モード「新念無し」非入力モード「新念有り」
                    numberSpreadCellType_JURYO.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0.000,,,-,");
                    //上下のﾎﾞﾀﾝ //	スピンボタンを表示しない                    
                    numberSpreadCellType_JURYO.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hidden;
                    // The cell type is assigned only after all its properties are set. The same
                    // order holds for every numeric column.
                    spread.Columns[5].CellType = numberSpreadCellType_JURYO;
                    spread.Columns[5].Locked = true;

                    // 原計
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.KOKEI));
                    // KOKEI binds to column 6 and goes back to whole numbers.
                    spread.Columns[6].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[6].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KOKEI + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[6].Width = 120;
                    // KOKEI uses the same ±999999 whole-number range and patterns as the dimension
                    // columns.
                    NumberCellType numberSpreadCellType_KOKEI = new NumberCellType();
                    maxValue = 999999m;
                    minValue = -999999m;
                    // 3桁カンマだけつける
                    numberSpreadCellType_KOKEI.MaxValue = maxValue;
                    numberSpreadCellType_KOKEI.MinValue = minValue;
                    numberSpreadCellType_KOKEI.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    numberSpreadCellType_KOKEI.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    numberSpreadCellType_KOKEI.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hidden;
                    spread.Columns[6].CellType = numberSpreadCellType_KOKEI;
                    spread.Columns[6].Locked = true;

                    // 集中
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.SHUCHO));
                    // SHUCHO binds to column 7, the last numeric column before the two text code
                    // columns.
                    spread.Columns[7].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[7].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SHUCHO + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[7].Width = 120;
                    // SHUCHO uses the same ±999999 whole-number settings. Its bounds are the last
                    // ones assigned before the rate columns, which reassign their own.
                    NumberCellType numberSpreadCellType_SHUCHO = new NumberCellType();
                    maxValue = 999999m;
                    minValue = -999999m;
                    // 3桁カンマだけつける
                    numberSpreadCellType_SHUCHO.MaxValue = maxValue;
                    numberSpreadCellType_SHUCHO.MinValue = minValue;
                    numberSpreadCellType_SHUCHO.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    numberSpreadCellType_SHUCHO.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    numberSpreadCellType_SHUCHO.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hidden;
                    spread.Columns[7].CellType = numberSpreadCellType_SHUCHO;
                    spread.Columns[7].Locked = true;

                    // 意匠目処CD
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.ISHIKI_MEISHO_CD));
                    // ISHIKI_MEISHO_CD goes to column 8 as a text cell rather than a combo, so the
                    // raw code is shown with no name lookup.
                    spread.Columns[8].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[8].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_ISHIKI_MEISHO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[8].Width = 120;
                    // This declaration is the one the WRITE and REFERENCE sections reuse, which is
                    // why they assign textSpreadCellType_ISHIKI_MEISHO_CD without a type name. In
                    // this mode no MaxLength, Format or IME setting is given, since the column is
                    // locked.
                    TextCellType textSpreadCellType_ISHIKI_MEISHO_CD = new TextCellType();
                    spread.Columns[8].CellType = textSpreadCellType_ISHIKI_MEISHO_CD;
                    spread.Columns[8].Locked = true;

                    // 意匠適用CD
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.ISHIKI_TEKIYO_CD));
                    // ISHIKI_TEKIYO_CD goes to column 9, the second plain text code column.
                    spread.Columns[9].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[9].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_ISHIKI_TEKIYO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[9].Width = 120;
                    // Like column 8, this declaration is shared with the later sections. No input
                    // rules are set here because the column is locked.
                    TextCellType textSpreadCellType_ISHIKI_TEKIYO_CD = new TextCellType();
                    spread.Columns[9].CellType = textSpreadCellType_ISHIKI_TEKIYO_CD;
                    spread.Columns[9].Locked = true;

                    // 元意匠掛率
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.MOTO_ISHIKI_KAKE_RT));
                    // PercentConverter sits between MOTO_ISHIKI_KAKE_RT and the cell, so the range
                    // and pattern set below apply to the converted value the cell holds, not to
                    // the stored rate. A change in what the converter returns changes which stored
                    // rates fit inside ±9999.99.
                    bind.Converter = new PercentConverter();
                    spread.Columns[10].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[10].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[10].Width = 120;
                    // The rate columns take two decimal places and a narrower range of ±9999.99.
                    // For example, 1234.5 is shown as 1,234.50, and 10000 is above MaxValue.
                    NumberCellType numberSpreadCellType_MOTO_ISHIKI_KAKE_RT = new NumberCellType();
                    maxValue = 9999.99m;
                    minValue = -9999.99m;
                    // 3桁カンマだけつける
                    numberSpreadCellType_MOTO_ISHIKI_KAKE_RT.MaxValue = maxValue;
                    numberSpreadCellType_MOTO_ISHIKI_KAKE_RT.MinValue = minValue;
                    numberSpreadCellType_MOTO_ISHIKI_KAKE_RT.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,"); ;
                    numberSpreadCellType_MOTO_ISHIKI_KAKE_RT.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,"); ;
                    numberSpreadCellType_MOTO_ISHIKI_KAKE_RT.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hidden;
                    spread.Columns[10].CellType = numberSpreadCellType_MOTO_ISHIKI_KAKE_RT;
                    spread.Columns[10].Locked = true;

                    // 定意匠掛率
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.TEI_ISHIKI_KAKE_RT));
                    // TEI_ISHIKI_KAKE_RT gets its own PercentConverter instance, paired with the
                    // same two-decimal ±9999.99 cell settings as column 10.
                    bind.Converter = new PercentConverter();
                    spread.Columns[11].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[11].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_ISHIKI_KAKE_RT + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[11].Width = 120;
                    // Column 11's bounds are reassigned here even though they equal column 10's,
                    // which keeps each block self-contained if the columns are reordered.
                    NumberCellType numberSpreadCellType_TEI_ISHIKI_KAKE_RT = new NumberCellType();
                    maxValue = 9999.99m;
                    minValue = -9999.99m;
                    // 3桁カンマだけつける
                    numberSpreadCellType_TEI_ISHIKI_KAKE_RT.MaxValue = maxValue;
                    numberSpreadCellType_TEI_ISHIKI_KAKE_RT.MinValue = minValue;
                    numberSpreadCellType_TEI_ISHIKI_KAKE_RT.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,"); ;
                    numberSpreadCellType_TEI_ISHIKI_KAKE_RT.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,"); ;
                    numberSpreadCellType_TEI_ISHIKI_KAKE_RT.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hidden;
                    spread.Columns[11].CellType = numberSpreadCellType_TEI_ISHIKI_KAKE_RT;
                    spread.Columns[11].Locked = true;

                    // 更新コード列
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.UPDATE_CD));
                    // UPDATE_CD is bound so that each row keeps it in the grid, but the column
                    // gets no header.
                    spread.Columns[12].DataField = new BindingDataField { Binding = bind };
                    // 列幅
                    spread.Columns[12].Width = 100;
                    // The column is hidden rather than locked, so its binding remains while users
                    // never see it. The width of 100 matters only if it is made visible.
                    spread.Columns[12].IsVisible = false;

                    // 物件No（HIDDEN）
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.BUKEN_NO));
                    // BUKEN_NO is carried the same way, in the last column index, 13. ColumnCount
                    // must stay at least 14 for this index to exist.
                    spread.Columns[13].DataField = new BindingDataField { Binding = bind };
                    // 列幅
                    spread.Columns[13].Width = 100;
                    // Hidden like column 12, with no header and no cell type set.
                    spread.Columns[13].IsVisible = false;
                    // After READ the grid has twelve locked visible columns and two hidden carrier
                    // columns.
                    break;
                // 登録・変更モード
                case WindowMode.WRITE:
                    // Spreadに表示するデータの設定
                    spread = (GcSpreadGrid)masterSpread;
                    // 列数
                    spread.ColumnCount = 14;
                    // 目処名（ｺﾝﾎﾞﾎﾞｯｸｽ）
                    meishoCombo = new ComboBoxCellType();
                    //元NMのセット
                    meishoCombo.ContentPath = CommonUtility.GetPropertyName(() => meisho.MOTO_NM);//表示コラム
                    // WRITE creates fresh combo instances that replace whatever meishoCombo and
                    // tekiyoInfoCombo held. It never sets Locked on any column, so unlike the
                    // other two cases this method locks nothing in this mode.
                    meishoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => meisho.MEISHO_CD);//表示コラム
                    // スプレッドのセルに対してこのクラスのコントロールをセット
                    spread.Columns[0].CellType = meishoCombo;
                    // 値の格納先の値
                    meishoCombo.ValueType = ComboBoxValueType.SelectedValue;
                    // Same MEISHO_CD binding as READ, so a code picked in the combo is held in the
                    // row's MEISHO_CD.
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.MEISHO_CD));
                    spread.Columns[0].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MEISHO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[0].Width = 120;

                    // 適用情報CD（ｺﾝﾎﾞﾎﾞｯｸｽ）
                    tekiyoInfoCombo = new ComboBoxCellType();
                    //元NMのセット
                    tekiyoInfoCombo.ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM);
                    // The tekiyo combo keeps the READ text/value split, MOTO_TEKIYO_NM shown and
                    // TEKIYO_CD as the value.
                    tekiyoInfoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD);
                    // スプレッドのセルに対してこのクラスのコントロールをセット
                    spread.Columns[1].CellType = tekiyoInfoCombo;
                    // 値の格納先の値
                    tekiyoInfoCombo.ValueType = ComboBoxValueType.SelectedValue;
                    // Column 1 binds TEKIYO_CD here as well; the header pairing on the next lines
                    // matches the other modes.
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD));
                    spread.Columns[1].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEKIYO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[1].Width = 120;

                    // 寸法１
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.SUNPO_1));
                    // The column-to-property mapping in WRITE must match READ and REFERENCE index
                    // for index, or the same data would land in different columns per mode.
                    spread.Columns[2].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_1 + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[2].Width = 120;
                    // WRITE names its number cell types by column index, numberSpreadCellType_2 to
                    // _11, instead of by property. They carry the same ranges and patterns as
                    // READ.
                    NumberCellType numberSpreadCellType_2 = new NumberCellType();
                    maxValue = 999999m;
                    minValue = -999999m;
                    // 3桁カンマだけつける
                    numberSpreadCellType_2.MaxValue = maxValue;
                    numberSpreadCellType_2.MinValue = minValue;
                    numberSpreadCellType_2.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    numberSpreadCellType_2.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    numberSpreadCellType_2.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hidden;
                    // With no Locked line after it, the cell type's ±999999 whole-number range is
                    // the only input limit this method attaches to SUNPO_1 here.
                    spread.Columns[2].CellType = numberSpreadCellType_2;

                    // 寸法２
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.SUNPO_2));
                    spread.Columns[3].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_2 + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[3].Width = 120;
                    // SUNPO_2 in WRITE: same ±999999 bounds and the same comma-grouped
                    // whole-number pattern.
                    NumberCellType numberSpreadCellType_3 = new NumberCellType();
                    maxValue = 999999m;
                    minValue = -999999m;
                    // 3桁カンマだけつける
                    numberSpreadCellType_3.MaxValue = maxValue;
                    numberSpreadCellType_3.MinValue = minValue;
                    numberSpreadCellType_3.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    numberSpreadCellType_3.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    numberSpreadCellType_3.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hidden;
                    // Column 3 is left without Locked, matching every other WRITE column.
                    spread.Columns[3].CellType = numberSpreadCellType_3;

                    // 寸法３
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.SUNPO_3));
                    spread.Columns[4].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[4].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_3 + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[4].Width = 120;
                    // SUNPO_3 in WRITE, again ±999999 with whole numbers only.
                    NumberCellType numberSpreadCellType_4 = new NumberCellType();
                    maxValue = 999999m;
                    minValue = -999999m;
                    // 3桁カンマだけつける
                    numberSpreadCellType_4.MaxValue = maxValue;
                    numberSpreadCellType_4.MinValue = minValue;
                    numberSpreadCellType_4.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    numberSpreadCellType_4.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    numberSpreadCellType_4.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hidden;
                    spread.Columns[4].CellType = numberSpreadCellType_4;

                    // 重量
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.JURYO));
                    spread.Columns[5].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[5].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_JURYO + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[5].Width = 120;
                    // JURYO in WRITE keeps ±999999.999 and three decimals. MaxValue and MinValue
                    // are the only checks this method puts on the weight value.
                    NumberCellType numberSpreadCellType_5 = new NumberCellType();
                    maxValue = 999999.999m;
                    minValue = -999999.999m;
                    //桁数指定
                    numberSpreadCellType_5.MaxValue = maxValue;
                    numberSpreadCellType_5.MinValue = minValue;
                    //数値ﾌｨｰﾙﾄﾞを指定      
                    numberSpreadCellType_5.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0.000,,,-,");
                    //入力モード「新念無し」非入力モード「新念有り」
                    numberSpreadCellType_5.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0.000,,,-,");
                    //上下のﾎﾞﾀﾝ //	スピンボタンを表示しない                    
                    numberSpreadCellType_5.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hidden;
                    // Unlike the READ block, no Locked follows the cell type assignment.
                    spread.Columns[5].CellType = numberSpreadCellType_5;

                    // 原計
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.KOKEI));
                    spread.Columns[6].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[6].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KOKEI + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[6].Width = 120;
                    // KOKEI in WRITE: whole numbers within ±999999.
                    NumberCellType numberSpreadCellType_6 = new NumberCellType();
                    maxValue = 999999m;
                    minValue = -999999m;
                    // 3桁カンマだけつける
                    numberSpreadCellType_6.MaxValue = maxValue;
                    numberSpreadCellType_6.MinValue = minValue;
                    numberSpreadCellType_6.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    numberSpreadCellType_6.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    numberSpreadCellType_6.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hidden;
                    spread.Columns[6].CellType = numberSpreadCellType_6;

                    // 集中
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.SHUCHO));
                    spread.Columns[7].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[7].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SHUCHO + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[7].Width = 120;
                    // SHUCHO in WRITE, same whole-number range as KOKEI.
                    NumberCellType numberSpreadCellType_7 = new NumberCellType();
                    maxValue = 999999m;
                    minValue = -999999m;
                    // 3桁カンマだけつける
                    numberSpreadCellType_7.MaxValue = maxValue;
                    numberSpreadCellType_7.MinValue = minValue;
                    numberSpreadCellType_7.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    numberSpreadCellType_7.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    numberSpreadCellType_7.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hidden;
                    spread.Columns[7].CellType = numberSpreadCellType_7;

                    // 意匠目処CD
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.ISHIKI_MEISHO_CD));
                    spread.Columns[8].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[8].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_ISHIKI_MEISHO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[8].Width = 120;
                    // Only in WRITE do the code columns get input rules. MaxLength 11 is counted
                    // in characters because of LengthUnit.Character, so each character counts once
                    // whatever its width.
                    textSpreadCellType_ISHIKI_MEISHO_CD = new TextCellType();
                    /*[自動連番コード8桁（前の3桁は空席）]*/
                    textSpreadCellType_ISHIKI_MEISHO_CD.MaxLength = 11;
                    textSpreadCellType_ISHIKI_MEISHO_CD.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Character;
                    //下记内容最初为屏蔽掉状态（如果修改会影响对登录界面的全角切换）
                    textSpreadCellType_ISHIKI_MEISHO_CD.IsInputMethodEnabled = true;
                    // Format limits entry to the character classes given by the "9Aa" pattern.
                    // With ImeState Off on the next line, the input method starts switched off for
                    // this cell even though IsInputMethodEnabled is true.
                    textSpreadCellType_ISHIKI_MEISHO_CD.Format = "9Aa";
                    textSpreadCellType_ISHIKI_MEISHO_CD.ImeState = InputMethodState.Off;
                    spread.Columns[8].CellType = textSpreadCellType_ISHIKI_MEISHO_CD;

                    // 意匠適用CD
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.ISHIKI_TEKIYO_CD));
                    spread.Columns[9].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[9].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_ISHIKI_TEKIYO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[9].Width = 120;
                    // ISHIKI_TEKIYO_CD allows up to 36 characters. It uses the same character
                    // unit, format pattern and IME settings as column 8.
                    textSpreadCellType_ISHIKI_TEKIYO_CD = new TextCellType();
                    textSpreadCellType_ISHIKI_TEKIYO_CD.MaxLength = 36;
                    textSpreadCellType_ISHIKI_TEKIYO_CD.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Character;
                    //下記内容最初為屏蔽掉状态（如果修改会影响对登录界面的全角切换）
                    textSpreadCellType_ISHIKI_TEKIYO_CD.IsInputMethodEnabled = true;
                    // Same "9Aa" pattern as column 8, so both code columns accept the same
                    // character classes and differ only in length.
                    textSpreadCellType_ISHIKI_TEKIYO_CD.Format = "9Aa";
                    textSpreadCellType_ISHIKI_TEKIYO_CD.ImeState = InputMethodState.Off;
                    spread.Columns[9].CellType = textSpreadCellType_ISHIKI_TEKIYO_CD;

                    // 元意匠掛率
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.MOTO_ISHIKI_KAKE_RT));
                    // The rate columns keep their PercentConverter in WRITE, so the ±9999.99
                    // limits below again apply to the converted value rather than to the stored
                    // rate.
                    bind.Converter = new PercentConverter();
                    spread.Columns[10].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[10].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[10].Width = 120;
                    // Two decimal places within ±9999.99, the same as the READ rate cells.
                    NumberCellType numberSpreadCellType_10 = new NumberCellType();
                    maxValue = 9999.99m;
                    minValue = -9999.99m;
                    // 3桁カンマだけつける
                    numberSpreadCellType_10.MaxValue = maxValue;
                    numberSpreadCellType_10.MinValue = minValue;
                    numberSpreadCellType_10.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,"); ;
                    numberSpreadCellType_10.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,"); ;
                    numberSpreadCellType_10.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hidden;
                    spread.Columns[10].CellType = numberSpreadCellType_10;

                    // 定意匠掛率
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.TEI_ISHIKI_KAKE_RT));
                    // TEI_ISHIKI_KAKE_RT gets its own converter instance here too.
                    bind.Converter = new PercentConverter();
                    spread.Columns[11].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[11].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_ISHIKI_KAKE_RT + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[11].Width = 120;
                    // Same two-decimal ±9999.99 settings as column 10.
                    NumberCellType numberSpreadCellType_11 = new NumberCellType();
                    maxValue = 9999.99m;
                    minValue = -9999.99m;
                    // 3桁カンマだけつける
                    numberSpreadCellType_11.MaxValue = maxValue;
                    numberSpreadCellType_11.MinValue = minValue;
                    numberSpreadCellType_11.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,"); ;
                    numberSpreadCellType_11.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,"); ;
                    numberSpreadCellType_11.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hidden;
                    spread.Columns[11].CellType = numberSpreadCellType_11;

                    // 更新コード列
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.UPDATE_CD));
                    // The hidden UPDATE_CD and BUKEN_NO columns are set up identically in all
                    // three modes.
                    spread.Columns[12].DataField = new BindingDataField { Binding = bind };
                    // 列幅
                    spread.Columns[12].Width = 100;
                    // Hidden in WRITE as well, so the value stays bound to the row but out of view
                    // and out of reach for input.
                    spread.Columns[12].IsVisible = false;

                    // 物件No（HIDDEN）
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.BUKEN_NO));
                    spread.Columns[13].DataField = new BindingDataField { Binding = bind };
                    // 列幅
                    spread.Columns[13].Width = 100;
                    // BUKEN_NO stays hidden the same way.
                    spread.Columns[13].IsVisible = false;

                    // After WRITE the grid has twelve unlocked-by-this-method visible columns,
                    // with code-length limits only on columns 8 and 9.
                    break;
                //読込モード
                case WindowMode.REFERENCE:
                    // Spreadに表示するデータの設定
                    spread = (GcSpreadGrid)masterSpread;
                    // 列数
                    spread.ColumnCount = 14;
                    // 目処名（ｺﾝﾎﾞﾎﾞｯｸｽ）
                    meishoCombo = new ComboBoxCellType();
                    //元NMのセット
                    meishoCombo.ContentPath = CommonUtility.GetPropertyName(() => meisho.MOTO_NM);//表示コラム
                    // REFERENCE rebuilds the READ layout with every visible column locked. Column
                    // 2's width is the only setting that differs from READ.
                    meishoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => meisho.MEISHO_CD);//表示コラム
                    // スプレッドのセルに対してこのクラスのコントロールをセット
                    spread.Columns[0].CellType = meishoCombo;
                    // 値の格納先の値
                    meishoCombo.ValueType = ComboBoxValueType.SelectedValue;
                    // MEISHO_CD is bound exactly as in the other two modes.
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.MEISHO_CD));
                    spread.Columns[0].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MEISHO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[0].Width = 120;
                    // Locked, as in READ, so the name combo is display-only here.
                    spread.Columns[0].Locked = true;

                    // 適用情報CD（ｺﾝﾎﾞﾎﾞｯｸｽ）
                    tekiyoInfoCombo = new ComboBoxCellType();
                    //元NMのセット
                    tekiyoInfoCombo.ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM);
                    tekiyoInfoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD);
                    // スプレッドのセルに対してこのクラスのコントロールをセット
                    spread.Columns[1].CellType = tekiyoInfoCombo;
                    // 値の格納先の値
                    tekiyoInfoCombo.ValueType = ComboBoxValueType.SelectedValue;
                    // TEKIYO_CD binding, matching READ and WRITE.
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD));
                    spread.Columns[1].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEKIYO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[1].Width = 120;
                    // Column 1 locked as in READ.
                    spread.Columns[1].Locked = true;
                    // 寸法１
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.SUNPO_1));
                    // Column 2 is set to 100 wide here, while READ and WRITE use 120.
                    spread.Columns[2].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_1 + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[2].Width = 100;
                    // This assigns the variable declared in the READ section instead of declaring
                    // a new one. Both sections share the switch block's scope, so a second
                    // declaration with the same name would not compile.
                    numberSpreadCellType_SUNPO_1 = new NumberCellType();
                    maxValue = 999999m;
                    minValue = -999999m;
                    // 3桁カンマだけつける
                    numberSpreadCellType_SUNPO_1.MaxValue = maxValue;
                    numberSpreadCellType_SUNPO_1.MinValue = minValue;
                    numberSpreadCellType_SUNPO_1.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    numberSpreadCellType_SUNPO_1.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    numberSpreadCellType_SUNPO_1.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hidden;
                    spread.Columns[2].CellType = numberSpreadCellType_SUNPO_1;
                    // Locked, like each visible column in this mode.
                    spread.Columns[2].Locked = true;

                    // 寸法２
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.SUNPO_2));
                    spread.Columns[3].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_2 + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[3].Width = 120;
                    // SUNPO_2 reuses the READ variable with the same ±999999 settings.
                    numberSpreadCellType_SUNPO_2 = new NumberCellType();
                    maxValue = 999999m;
                    minValue = -999999m;
                    // 3桁カンマだけつける
                    numberSpreadCellType_SUNPO_2.MaxValue = maxValue;
                    numberSpreadCellType_SUNPO_2.MinValue = minValue;
                    numberSpreadCellType_SUNPO_2.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    numberSpreadCellType_SUNPO_2.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    numberSpreadCellType_SUNPO_2.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hidden;
                    spread.Columns[3].CellType = numberSpreadCellType_SUNPO_2;
                    spread.Columns[3].Locked = true;

                    // 寸法３
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.SUNPO_3));
                    spread.Columns[4].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[4].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_3 + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[4].Width = 120;
                    // SUNPO_3 likewise, with whole numbers only.
                    numberSpreadCellType_SUNPO_3 = new NumberCellType();
                    maxValue = 999999m;
                    minValue = -999999m;
                    // 3桁カンマだけつける
                    numberSpreadCellType_SUNPO_3.MaxValue = maxValue;
                    numberSpreadCellType_SUNPO_3.MinValue = minValue;
                    numberSpreadCellType_SUNPO_3.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    numberSpreadCellType_SUNPO_3.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    numberSpreadCellType_SUNPO_3.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hidden;
                    spread.Columns[4].CellType = numberSpreadCellType_SUNPO_3;
                    spread.Columns[4].Locked = true;

                    // 重量
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.JURYO));
                    spread.Columns[5].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[5].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_JURYO + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[5].Width = 120;
                    // JURYO keeps its three decimals and ±999999.999 range in REFERENCE.
                    numberSpreadCellType_JURYO = new NumberCellType();
                    maxValue = 999999.999m;
                    minValue = -999999.999m;
                    //桁数指定
                    numberSpreadCellType_JURYO.MaxValue = maxValue;
                    numberSpreadCellType_JURYO.MinValue = minValue;
                    //数値ﾌｨｰﾙﾄﾞを指定      
                    numberSpreadCellType_JURYO.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0.000,,,-,");
                    //入力モード「新念無し」非入力モード「新念有り」
                    numberSpreadCellType_JURYO.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0.000,,,-,");
                    //上下のﾎﾞﾀﾝ //	スピンボタンを表示しない                    
                    numberSpreadCellType_JURYO.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hidden;
                    spread.Columns[5].CellType = numberSpreadCellType_JURYO;
                    spread.Columns[5].Locked = true;

                    // 原計
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.KOKEI));
                    spread.Columns[6].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[6].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KOKEI + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[6].Width = 120;
                    // KOKEI with the whole-number ±999999 range.
                    numberSpreadCellType_KOKEI = new NumberCellType();
                    maxValue = 999999m;
                    minValue = -999999m;
                    // 3桁カンマだけつける
                    numberSpreadCellType_KOKEI.MaxValue = maxValue;
                    numberSpreadCellType_KOKEI.MinValue = minValue;
                    numberSpreadCellType_KOKEI.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    numberSpreadCellType_KOKEI.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    numberSpreadCellType_KOKEI.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hidden;
                    spread.Columns[6].CellType = numberSpreadCellType_KOKEI;
                    spread.Columns[6].Locked = true;

                    // 集中
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.SHUCHO));
                    spread.Columns[7].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[7].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SHUCHO + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[7].Width = 120;
                    // SHUCHO with the same whole-number range.
                    numberSpreadCellType_SHUCHO = new NumberCellType();
                    maxValue = 999999m;
                    minValue = -999999m;
                    // 3桁カンマだけつける
                    numberSpreadCellType_SHUCHO.MaxValue = maxValue;
                    numberSpreadCellType_SHUCHO.MinValue = minValue;
                    numberSpreadCellType_SHUCHO.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    numberSpreadCellType_SHUCHO.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    numberSpreadCellType_SHUCHO.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hidden;
                    spread.Columns[7].CellType = numberSpreadCellType_SHUCHO;
                    spread.Columns[7].Locked = true;

                    // 意匠目処CD
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.ISHIKI_MEISHO_CD));
                    spread.Columns[8].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[8].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_ISHIKI_MEISHO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[8].Width = 120;
                    // In REFERENCE the code columns get plain text cells with no length or format
                    // rules, as in READ, since they are locked.
                    textSpreadCellType_ISHIKI_MEISHO_CD = new TextCellType();
                    spread.Columns[8].CellType = textSpreadCellType_ISHIKI_MEISHO_CD;
                    spread.Columns[8].Locked = true;

                    // 意匠適用CD
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.ISHIKI_TEKIYO_CD));
                    spread.Columns[9].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[9].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_ISHIKI_TEKIYO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[9].Width = 120;
                    // Column 9 reuses the shared text cell variable, with no input rules.
                    textSpreadCellType_ISHIKI_TEKIYO_CD = new TextCellType();
                    spread.Columns[9].CellType = textSpreadCellType_ISHIKI_TEKIYO_CD;
                    spread.Columns[9].Locked = true;

                    // 元意匠掛率
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.MOTO_ISHIKI_KAKE_RT));
                    // The PercentConverter applies in REFERENCE too, so both rate columns display
                    // converted values.
                    bind.Converter = new PercentConverter();
                    spread.Columns[10].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[10].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[10].Width = 120;
                    // Same two-decimal ±9999.99 cell as the other modes.
                    numberSpreadCellType_MOTO_ISHIKI_KAKE_RT = new NumberCellType();
                    maxValue = 9999.99m;
                    minValue = -9999.99m;
                    // 3桁カンマだけつける
                    numberSpreadCellType_MOTO_ISHIKI_KAKE_RT.MaxValue = maxValue;
                    numberSpreadCellType_MOTO_ISHIKI_KAKE_RT.MinValue = minValue;
                    numberSpreadCellType_MOTO_ISHIKI_KAKE_RT.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,"); ;
                    numberSpreadCellType_MOTO_ISHIKI_KAKE_RT.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,"); ;
                    numberSpreadCellType_MOTO_ISHIKI_KAKE_RT.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hidden;
                    spread.Columns[10].CellType = numberSpreadCellType_MOTO_ISHIKI_KAKE_RT;
                    spread.Columns[10].Locked = true;

                    // 定意匠掛率
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.TEI_ISHIKI_KAKE_RT));
                    bind.Converter = new PercentConverter();
                    spread.Columns[11].DataField = new BindingDataField { Binding = bind };
                    // ヘッダーのセット
                    spread.Columns[11].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_ISHIKI_KAKE_RT + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // 列幅
                    spread.Columns[11].Width = 120;
                    // Column 11 again mirrors column 10's settings.
                    numberSpreadCellType_TEI_ISHIKI_KAKE_RT = new NumberCellType();
                    maxValue = 9999.99m;
                    minValue = -9999.99m;
                    // 3桁カンマだけつける
                    numberSpreadCellType_TEI_ISHIKI_KAKE_RT.MaxValue = maxValue;
                    numberSpreadCellType_TEI_ISHIKI_KAKE_RT.MinValue = minValue;
                    numberSpreadCellType_TEI_ISHIKI_KAKE_RT.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,"); ;
                    numberSpreadCellType_TEI_ISHIKI_KAKE_RT.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,"); ;
                    numberSpreadCellType_TEI_ISHIKI_KAKE_RT.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hidden;
                    spread.Columns[11].CellType = numberSpreadCellType_TEI_ISHIKI_KAKE_RT;
                    spread.Columns[11].Locked = true;

                    // 更新コード列
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.UPDATE_CD));
                    // Hidden UPDATE_CD column, as in the other modes.
                    spread.Columns[12].DataField = new BindingDataField { Binding = bind };
                    // 列幅
                    spread.Columns[12].Width = 100;
                    // Kept bound but invisible, with no header.
                    spread.Columns[12].IsVisible = false;

                    // 物件No（HIDDEN）
                    bind = new Binding(CommonUtility.GetPropertyName(() => udt.BUKEN_NO));
                    // BUKEN_NO fills index 13, the last of the fourteen columns.
                    spread.Columns[13].DataField = new BindingDataField { Binding = bind };
                    // 列幅
                    spread.Columns[13].Width = 100;
                    spread.Columns[13].IsVisible = false;
                    // Whichever case ran, control continues to the tree template setup, which does
                    // not depend on myMode.
                    break;
            }

            //目処名ツリービューフィールド
            var vmTree = new VmTree<UdtMeishoTekiyoTree>(new UdtMeishoTekiyoTree());
            // 階層テンプレート
            var hierarchicalTemplate = new HierarchicalDataTemplate
            {
                ItemsSource = new Binding(CommonUtility.GetPropertyName(() => vmTree.Children)),
                VisualTree = new FrameworkElementFactory(typeof(TextBlock))
            };
            // 表示用のバインド
            hierarchicalTemplate.VisualTree.SetBinding(TextBlock.TextProperty, new Binding("Tree.KOMOKU_NM"));
            // 目処名ツリービューバインド
            masterTree.ItemTemplate = hierarchicalTemplate;

            #endregion

        }      

        #endregion
    }
}
