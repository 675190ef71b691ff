/*
 * Builds the thirteen columns of the masterSpread grid for the mode held in myMode, then gives
 * masterTree a recursive item template. Each column is bound by property name to a field of a
 * UdtMstSizeTankaB row. Columns 0 and 1 are combo cells that store codes, columns 2 to 10 are
 * number cells with fixed ranges and display patterns, and columns 11 and 12 are hidden carriers.
 * The combo cell types are kept in the meishoCombo and tekiyoInfoCombo fields, which every call
 * replaces, so their item lists have to be supplied to the new instances after this method runs.
 * ColumnCount is set before any Columns index is used, so indexes 0 to 12 are available when they
 * are configured.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Infragistics.Windows.Controls.Events;
using GrapeCity.Windows.SpreadGrid;


using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;


using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_022_SizeTankaBMasterMaintenance View Class
    /// </summary>
    public partial class K0E0_022_SizeTankaBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// スプレッド列設定。
        /// </summary>
        public override void settingSpreadField()
        {
            #region 型

            // These three instances are never filled or shown. They exist only so the
            // GetPropertyName lambdas can turn properties into binding path strings, which keeps
            // each path in step with a property rename.
            UdtMstSizeTankaB udt = new UdtMstSizeTankaB();
            // Only the string names matter here. ContentPath and SelectedValuePath are plain
            // strings, resolved against whatever list items the combo later receives. Those items
            // therefore need properties named MOTO_NM and MEISHO_CD, whatever their actual type.
            // An item without them shows an empty name and yields no code.
            UdtMstBuzaiMeisho meisho = new UdtMstBuzaiMeisho();
            // The application combo takes its paths from UdtMstBuzaiTekiyoInf, while the row value
            // comes from UdtMstSizeTankaB. Both use the name TEKIYO_CD, but the two lambdas read
            // different types. Renaming the property on only one type changes only the path built
            // from that type.
            UdtMstBuzaiTekiyoInf tekiyoInfo = new UdtMstBuzaiTekiyoInf();

            #endregion 型
            // This one variable is reused for every column, but a new Binding is created each
            // time, so no two columns share a Binding object.
            Binding bind;

            // The three branches build the same 13 columns in the same order. READ and REFERENCE
            // lock every visible column and WRITE locks none, so a column change must be repeated
            // in all three. There is no default branch, so any other mode leaves the grid columns
            // unconfigured.
            switch (myMode)
            {
                #region 参照
                // This is view mode. Every visible column is Locked, so the cells show values but
                // cannot be edited.
                case WindowMode.READ:
                {
                    ((GcSpreadGrid)this.masterSpread).ColumnCount = 13;
                    // Columnを追加する。
                    this.meishoCombo = new ComboBoxCellType();
                    // The combo shows MOTO_NM to the user but writes MEISHO_CD into the row, so
                    // the grid row holds the code and never the display name.
                    meishoCombo.ContentPath = CommonUtility.GetPropertyName(() => meisho.MOTO_NM);
                    // In this locked mode the value flows only from row to cell. The row's
                    // MEISHO_CD is matched against each list item's MEISHO_CD, and the matching
                    // item's MOTO_NM is what the cell shows. A stored code with no matching item
                    // has no name to show.
                    meishoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => meisho.MEISHO_CD);
                    ((GcSpreadGrid)this.masterSpread).Columns[0].CellType = this.meishoCombo;
                    // Setting ValueType after the cell type is assigned still takes effect,
                    // because the column holds this same ComboBoxCellType object. BindingValue
                    // makes the cell value come from SelectedValuePath (the code) rather than the
                    // displayed text.
                    meishoCombo.ValueType = ComboBoxValueType.BindingValue;
                    // This path is built from the row type, so it names a property of each grid
                    // row, not of the combo items. Column 0 carries three paths at once: this one
                    // on the row side and the two combo paths on the item side. All three must
                    // keep pointing at real property names.
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MEISHO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[0].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MEISHO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[0].Width = 120;
                    ((GcSpreadGrid)this.masterSpread).Columns[0].Locked = true;
                    // Columnを追加する。
                    this.tekiyoInfoCombo = new ComboBoxCellType();
                    // This works like the name combo: MOTO_TEKIYO_NM is displayed and TEKIYO_CD is
                    // stored in the row's TEKIYO_CD.
                    tekiyoInfoCombo.ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM);
                    // The stored value is set by this path. If two list items share a TEKIYO_CD,
                    // they cannot be told apart once a row is saved, because the row keeps only
                    // the code.
                    tekiyoInfoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD);
                    ((GcSpreadGrid)this.masterSpread).Columns[1].CellType = this.tekiyoInfoCombo;
                    tekiyoInfoCombo.ValueType = ComboBoxValueType.BindingValue;
                    // Every visible header is its resource label followed by TXT_REQUIRED_ITEM,
                    // built two statements down. All eleven visible columns carry the same suffix.
                    // Columns 11 and 12 get no Header at all, and they are also the two columns
                    // set invisible. A new visible column would follow the same label-plus-suffix
                    // form.
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[1].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEKIYO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[1].Width = 120;
                    ((GcSpreadGrid)this.masterSpread).Columns[1].Locked = true;
                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SUNPO_1)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[2].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_1 + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[2].Width = 120;

                    #region Input Value Length Check

                    // This limits the cell to whole numbers of at most six digits, from -999,999
                    // to 999,999. The "###,##0" pattern adds thousands separators and always shows
                    // at least one digit, so 0 displays as "0". The spin button is hidden so
                    // values are typed rather than stepped.
                    NumberCellType nct2 = new NumberCellType();
                    // MaxValue and MinValue mirror each other, so the allowed values run from
                    // -999,999 to 999,999. A seven-digit entry such as 1,000,000 lies above the
                    // upper bound, and -1,000,000 lies below the lower one.
                    nct2.MaxValue = 999999;
                    // The lower bound is negative, so negative dimensions are within range.
                    // Nothing in these settings restricts the column to zero or above.
                    nct2.MinValue = -999999;
                    // FieldSet governs the cell while it is being edited, and DisplayFieldSet
                    // governs it when not editing. Both receive the same pattern string, so a
                    // value looks the same in either state. In the pattern, # marks an optional
                    // digit and 0 a required one, and the comma sets grouping by threes.
                    nct2.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    // Worked display: 123456 shows as "123,456", 7 shows as "7", and -4200 shows
                    // with a leading minus as "-4,200".
                    nct2.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    nct2.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[2].CellType = nct2;

                    #endregion

                    ((GcSpreadGrid)this.masterSpread).Columns[2].Locked = true;
                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SUNPO_2)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[3].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_2 + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[3].Width = 120;

                    #region Input Value Length Check

                    // Column 3 gets a new NumberCellType even though its settings equal column
                    // 2's. A cell type is one object, so if two columns shared it, changing its
                    // limits for one column would also change the other.
                    NumberCellType nct3 = new NumberCellType();
                    nct3.MaxValue = 999999;
                    nct3.MinValue = -999999;
                    nct3.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    // FieldSet and DisplayFieldSet are separate objects built from the same
                    // string. Changing only one of them would make SUNPO_2 look different while
                    // being edited than when not.
                    nct3.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    nct3.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[3].CellType = nct3;

                    #endregion

                    ((GcSpreadGrid)this.masterSpread).Columns[3].Locked = true;
                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SUNPO_3)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[4].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[4].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_3 + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[4].Width = 120;

                    #region Input Value Length Check

                    // SUNPO_1, SUNPO_2 and SUNPO_3 in columns 2 to 4 use the same six settings,
                    // and all three branches repeat them, so the dimension limits appear nine
                    // times. A change to the range has to be made in every copy to keep the
                    // columns consistent.
                    NumberCellType nct4 = new NumberCellType();
                    nct4.MaxValue = 999999;
                    nct4.MinValue = -999999;
                    nct4.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    nct4.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    nct4.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[4].CellType = nct4;

                    #endregion

                    ((GcSpreadGrid)this.masterSpread).Columns[4].Locked = true;
                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.JURYO)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[5].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[5].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_JURYO + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[5].Width = 120;

                    #region Input Value Length Check

                    // 999999999 / 1000 = 999999.999. This allows nine significant digits with
                    // three after the decimal point, from -999,999.999 to 999,999.999. The ".000"
                    // pattern always shows three decimals, so 12.5 displays as "12.500".
                    NumberCellType nct5 = new NumberCellType();
                    // Both operands carry the M suffix, so this is decimal division and yields
                    // exactly 999999.999. With int literals, 999999999 / 1000 would be integer
                    // division and give 999999. That would drop the three decimals the pattern
                    // below expects.
                    nct5.MaxValue = 999999999M / 1000M;
                    // Subtracting from 0 turns the same quotient into -999999.999, so the lower
                    // bound is the exact mirror of MaxValue.
                    nct5.MinValue = (0 - (999999999M / 1000M));
                    // The ".000" part fixes three decimal places: 1234.5 shows as "1,234.500" and
                    // 0.25 as "0.250". Three places match the three decimals in the 999999.999
                    // bounds, so even the extreme values display in full.
                    nct5.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0.000,,,-,");
                    nct5.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0.000,,,-,");
                    nct5.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[5].CellType = nct5;                   

                    #endregion

                    ((GcSpreadGrid)this.masterSpread).Columns[5].Locked = true;
                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KOKEI)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[6].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[6].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KOKEI + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[6].Width = 120;

                    #region Input Value Length Check

                    // The process count has the same six-digit integer range and format as the
                    // dimension columns.
                    NumberCellType nct6 = new NumberCellType();
                    // Worked display for this column: 1500 shows as "1,500" and 999999 as
                    // "999,999". The pattern has no decimal places, so this column is set up for
                    // whole counts only.
                    nct6.MaxValue = 999999;
                    nct6.MinValue = -999999;
                    nct6.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    nct6.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    nct6.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[6].CellType = nct6;

                    #endregion

                    ((GcSpreadGrid)this.masterSpread).Columns[6].Locked = true;
                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SHUCHO)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[7].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[7].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SHUCHO + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[7].Width = 120;

                    #region Input Value Length Check

                    // SHUCHO in column 7 is the last of the six-digit integer columns. From column
                    // 8 onward the cells switch to the wider two-decimal price settings.
                    NumberCellType nct7 = new NumberCellType();
                    nct7.MaxValue = 999999;
                    nct7.MinValue = -999999;
                    nct7.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    nct7.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    nct7.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[7].CellType = nct7;

                    #endregion

                    ((GcSpreadGrid)this.masterSpread).Columns[7].Locked = true;
                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEIKA_KG)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[8].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[8].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEIKA_KG + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[8].Width = 120;

                    #region Input Value Length Check

                    // Price columns allow 12 integer digits and 2 decimals, up to
                    // ±999,999,999,999.99. The ".00" pattern always shows two decimals, so 1500
                    // displays as "1,500.00".
                    NumberCellType nct8 = new NumberCellType();
                    // The M suffix keeps these bounds exact decimals. As a double, 999999999999.99
                    // could not be stored exactly, and the limit could come out slightly off from
                    // the two-decimal value the pattern shows.
                    nct8.MaxValue = 999999999999.99M;
                    nct8.MinValue = -999999999999.99M;
                    // The integer part has four groups of three digits, enough for the twelve
                    // digits the bounds allow. Worked display: 1234567.5 shows as "1,234,567.50",
                    // 0 as "0.00", and the maximum as "999,999,999,999.99".
                    nct8.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,###,###,##0.00,,,-,");
                    nct8.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,###,###,##0.00,,,-,");
                    nct8.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[8].CellType = nct8;

                    #endregion

                    ((GcSpreadGrid)this.masterSpread).Columns[8].Locked = true;
                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MOTO_TN)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[9].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[9].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_TN + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[9].Width = 120;

                    #region Input Value Length Check

                    // The base price uses the same 12.2 range and format as the per-kilogram
                    // price.
                    NumberCellType nct9 = new NumberCellType();
                    nct9.MaxValue = 999999999999.99M;
                    nct9.MinValue = -999999999999.99M;
                    nct9.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,###,###,##0.00,,,-,");
                    nct9.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,###,###,##0.00,,,-,");
                    nct9.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[9].CellType = nct9;

                    #endregion

                    ((GcSpreadGrid)this.masterSpread).Columns[9].Locked = true;
                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_TN)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[10].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[10].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_TN + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[10].Width = 120;

                    #region Input Value Length Check

                    // The list price uses the same 12.2 range and format as the per-kilogram
                    // price.
                    NumberCellType nct10 = new NumberCellType();
                    nct10.MaxValue = 999999999999.99M;
                    nct10.MinValue = -999999999999.99M;
                    nct10.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,###,###,##0.00,,,-,");
                    nct10.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,###,###,##0.00,,,-,");
                    nct10.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[10].CellType = nct10;

                    #endregion

                    ((GcSpreadGrid)this.masterSpread).Columns[10].Locked = true;
                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[11].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[11].Width = 100;
                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.BUKEN_NO)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[11].IsVisible = false;                    
                    ((GcSpreadGrid)this.masterSpread).Columns[12].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[12].Width = 100;
                    ((GcSpreadGrid)this.masterSpread).Columns[12].IsVisible = false;
                    // Column 11 (UPDATE_CD) and column 12 (BUKEN_NO) are bound but hidden, so each
                    // row carries its update code and project number without showing them. Column
                    // 11's IsVisible is set after the BUKEN_NO binding is built. That order does
                    // not matter, because the binding is attached only to column 12.
                    break;
                }
                #endregion

                #region 登録
                // This is edit mode. The column setup matches READ except that no column is
                // Locked, so every visible cell, including both combos, can be edited.
                case WindowMode.WRITE:
                {
                    ((GcSpreadGrid)this.masterSpread).ColumnCount = 13;
                    // Columnを追加する。
                    this.meishoCombo = new ComboBoxCellType();
                    // Each branch assigns a new combo to the meishoCombo field. After this method
                    // the field always refers to the combo now on column 0, and a combo created by
                    // an earlier call is no longer reachable through the field.
                    meishoCombo.ContentPath = CommonUtility.GetPropertyName(() => meisho.MOTO_NM);
                    // The combo paths are the same in all three branches, so list items shaped for
                    // one mode work in every mode.
                    meishoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => meisho.MEISHO_CD);
                    ((GcSpreadGrid)this.masterSpread).Columns[0].CellType = this.meishoCombo;
                    // In edit mode, BindingValue is what lets a user's pick reach the row as a
                    // code. The chosen item's MEISHO_CD becomes the cell value, and the column
                    // binding pushes it into the row's MEISHO_CD.
                    meishoCombo.ValueType = ComboBoxValueType.BindingValue;
                    // The name code is stored through the combo. Entering a value that is not in
                    // the combo's item list is outside what this column accepts.
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MEISHO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[0].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MEISHO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[0].Width = 120;
                    // Columnを追加する。
                    this.tekiyoInfoCombo = new ComboBoxCellType();
                    // The tekiyoInfoCombo field is replaced here as well. Whatever list is
                    // attached to it afterwards serves the editable application column.
                    tekiyoInfoCombo.ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM);
                    tekiyoInfoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD);
                    ((GcSpreadGrid)this.masterSpread).Columns[1].CellType = this.tekiyoInfoCombo;
                    tekiyoInfoCombo.ValueType = ComboBoxValueType.BindingValue;
                    // Unlike READ, no Locked flag follows in this branch. This cell accepts a
                    // selection and writes TEKIYO_CD back to the row through this binding.
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[1].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEKIYO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[1].Width = 120;
                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SUNPO_1)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[2].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_1 + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[2].Width = 120;

                    #region Input Value Length Check

                    // The range here must match the READ and REFERENCE branches, so that values
                    // entered in edit mode still display in the same format when viewed.
                    NumberCellType nct2 = new NumberCellType();
                    // Within this method, these bounds and the pattern are the only limits placed
                    // on the dimension cells in edit mode. The cell type itself is what restricts
                    // what can be typed here.
                    nct2.MaxValue = 999999;
                    nct2.MinValue = -999999;
                    nct2.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    nct2.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    nct2.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[2].CellType = nct2;

                    #endregion

                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SUNPO_2)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[3].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_2 + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[3].Width = 120;

                    #region Input Value Length Check

                    // SUNPO_2 gets its own cell type, set exactly as SUNPO_1's. As an editable
                    // cell it accepts values from -999,999 to 999,999.
                    NumberCellType nct3 = new NumberCellType();
                    nct3.MaxValue = 999999;
                    nct3.MinValue = -999999;
                    nct3.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    nct3.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    nct3.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[3].CellType = nct3;

                    #endregion

                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SUNPO_3)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[4].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[4].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_3 + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[4].Width = 120;

                    #region Input Value Length Check

                    // Worked entry for SUNPO_3: typing 1200 stores 1200 and shows "1,200", and
                    // typing -35 shows "-35".
                    NumberCellType nct4 = new NumberCellType();
                    nct4.MaxValue = 999999;
                    nct4.MinValue = -999999;
                    nct4.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    nct4.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    nct4.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[4].CellType = nct4;

                    #endregion

                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.JURYO)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[5].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[5].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_JURYO + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[5].Width = 120;

                    #region Input Value Length Check

                    // 999999999 / 1000 = 999999.999, with three decimals. This must stay in step
                    // with the weight column in the other two branches.
                    NumberCellType nct5 = new NumberCellType();
                    // Worked limits: 999999.999 is the largest weight accepted. 1000000 is above
                    // MaxValue, and so is 999999.9991, which also has more decimals than the
                    // pattern allows.
                    nct5.MaxValue = 999999999M / 1000M;
                    nct5.MinValue = (0 - (999999999M / 1000M));
                    // FieldSet controls the editor, so the three-decimal pattern also caps how
                    // many decimals a user can type into the weight cell.
                    nct5.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0.000,,,-,");
                    nct5.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0.000,,,-,");
                    nct5.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[5].CellType = nct5;
                                       
                    #endregion

                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KOKEI)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[6].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[6].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KOKEI + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[6].Width = 120;

                    #region Input Value Length Check

                    // The process count KOKEI is editable here, with the six-digit integer limits.
                    NumberCellType nct6 = new NumberCellType();
                    nct6.MaxValue = 999999;
                    nct6.MinValue = -999999;
                    nct6.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    nct6.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    nct6.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[6].CellType = nct6;

                    #endregion

                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SHUCHO)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[7].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[7].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SHUCHO + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[7].Width = 120;

                    #region Input Value Length Check

                    // SHUCHO is editable here, with the same six-digit integer limits as KOKEI and
                    // the dimensions.
                    NumberCellType nct7 = new NumberCellType();
                    nct7.MaxValue = 999999;
                    nct7.MinValue = -999999;
                    nct7.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    nct7.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    nct7.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[7].CellType = nct7;

                    #endregion

                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEIKA_KG)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[8].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[8].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEIKA_KG + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[8].Width = 120;

                    #region Input Value Length Check

                    // The 12.2 price limits apply only to typing here. They must stay equal to the
                    // other branches, or values saved here could fall outside what the view modes
                    // format.
                    NumberCellType nct8 = new NumberCellType();
                    nct8.MaxValue = 999999999999.99M;
                    nct8.MinValue = -999999999999.99M;
                    // This twelve-digit pattern belongs to the editor, so a user can type up to
                    // twelve integer digits and two decimals into TEIKA_KG.
                    nct8.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,###,###,##0.00,,,-,");
                    nct8.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,###,###,##0.00,,,-,");
                    nct8.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[8].CellType = nct8;

                    #endregion

                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MOTO_TN)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[9].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[9].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_TN + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[9].Width = 120;

                    #region Input Value Length Check

                    // MOTO_TN is the second of the three editable price columns and takes the same
                    // 12.2 settings.
                    NumberCellType nct9 = new NumberCellType();
                    nct9.MaxValue = 999999999999.99M;
                    nct9.MinValue = -999999999999.99M;
                    nct9.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,###,###,##0.00,,,-,");
                    nct9.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,###,###,##0.00,,,-,");
                    nct9.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[9].CellType = nct9;

                    #endregion

                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_TN)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[10].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[10].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_TN + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[10].Width = 120;

                    #region Input Value Length Check

                    // TEI_TN is the last editable column with a number cell type. Only the hidden
                    // UPDATE_CD and BUKEN_NO columns follow it.
                    NumberCellType nct10 = new NumberCellType();
                    nct10.MaxValue = 999999999999.99M;
                    nct10.MinValue = -999999999999.99M;
                    nct10.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,###,###,##0.00,,,-,");
                    nct10.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,###,###,##0.00,,,-,");
                    nct10.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[10].CellType = nct10;

                    #endregion
                    
                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[11].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[11].Width = 100;
                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.BUKEN_NO)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[11].IsVisible = false;                    
                    ((GcSpreadGrid)this.masterSpread).Columns[12].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[12].Width = 100;
                    ((GcSpreadGrid)this.masterSpread).Columns[12].IsVisible = false;
                    // The hidden columns 11 and 12 are kept in edit mode too, so edited rows still
                    // carry UPDATE_CD and BUKEN_NO bound to them.
                    break;
                }
                #endregion

                #region 参照（自分以外の物件）
                // This mode views another project's data. It builds the same locked columns as
                // READ, so nothing can be edited.
                case WindowMode.REFERENCE:
                {
                    ((GcSpreadGrid)this.masterSpread).ColumnCount = 13;
                    // Columnを追加する。
                    this.meishoCombo = new ComboBoxCellType();
                    // The REFERENCE branch runs the same statements as READ, Locked flags
                    // included. Only the WindowMode value that selects it differs, so keeping the
                    // two view modes alike means copying each change into both.
                    meishoCombo.ContentPath = CommonUtility.GetPropertyName(() => meisho.MOTO_NM);
                    meishoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => meisho.MEISHO_CD);
                    ((GcSpreadGrid)this.masterSpread).Columns[0].CellType = this.meishoCombo;
                    // The ValueType is the same as in the other modes, so the cell still holds the
                    // code. Finding the displayed name depends on that code.
                    meishoCombo.ValueType = ComboBoxValueType.BindingValue;
                    // The name and application combos are locked as in READ. They still show the
                    // display names looked up from the stored codes.
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MEISHO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[0].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MEISHO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[0].Width = 120;
                    ((GcSpreadGrid)this.masterSpread).Columns[0].Locked = true;
                    // Columnを追加する。
                    this.tekiyoInfoCombo = new ComboBoxCellType();
                    // The application combo is rebuilt here too, replacing tekiyoInfoCombo just as
                    // the other branches do.
                    tekiyoInfoCombo.ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM);
                    tekiyoInfoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD);
                    ((GcSpreadGrid)this.masterSpread).Columns[1].CellType = this.tekiyoInfoCombo;
                    tekiyoInfoCombo.ValueType = ComboBoxValueType.BindingValue;
                    // Column 1 stays bound to the row's TEKIYO_CD, and the Locked flag a few
                    // statements down keeps that value from being changed in the grid.
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[1].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEKIYO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[1].Width = 120;
                    ((GcSpreadGrid)this.masterSpread).Columns[1].Locked = true;
                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SUNPO_1)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[2].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_1 + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[2].Width = 120;

                    #region Input Value Length Check

                    // The ranges and formats repeat those in READ so that both view modes display
                    // values identically.
                    NumberCellType nct2 = new NumberCellType();
                    nct2.MaxValue = 999999;
                    nct2.MinValue = -999999;
                    // The grouping pattern is the same as in READ: 54321 shows as "54,321".
                    nct2.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    nct2.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    nct2.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[2].CellType = nct2;

                    #endregion

                    ((GcSpreadGrid)this.masterSpread).Columns[2].Locked = true;
                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SUNPO_2)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[3].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_2 + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[3].Width = 120;

                    #region Input Value Length Check

                    // The second dimension again gets its own cell type with the shared six-digit
                    // settings.
                    NumberCellType nct3 = new NumberCellType();
                    nct3.MaxValue = 999999;
                    nct3.MinValue = -999999;
                    nct3.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    nct3.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    nct3.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[3].CellType = nct3;

                    #endregion

                    ((GcSpreadGrid)this.masterSpread).Columns[3].Locked = true;
                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SUNPO_3)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[4].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[4].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_3 + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[4].Width = 120;

                    #region Input Value Length Check

                    // The third dimension uses the same settings. Like every number column in this
                    // branch, it is Locked after its cell type is assigned.
                    NumberCellType nct4 = new NumberCellType();
                    nct4.MaxValue = 999999;
                    nct4.MinValue = -999999;
                    nct4.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    nct4.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    nct4.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[4].CellType = nct4;

                    #endregion

                    ((GcSpreadGrid)this.masterSpread).Columns[4].Locked = true;
                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.JURYO)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[5].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[5].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_JURYO + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[5].Width = 120;

                    #region Input Value Length Check

                    // The weight is limited to ±999,999.999 with three decimals, as in the other
                    // branches.
                    NumberCellType nct5 = new NumberCellType();
                    nct5.MaxValue = 999999999M / 1000M;
                    nct5.MinValue = (0 - (999999999M / 1000M));
                    // The three-decimal pattern shows 7 as "7.000", so whole weights still show
                    // their decimal places.
                    nct5.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0.000,,,-,");
                    nct5.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0.000,,,-,");
                    nct5.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[5].CellType = nct5;                    

                    #endregion

                    ((GcSpreadGrid)this.masterSpread).Columns[5].Locked = true;
                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KOKEI)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[6].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[6].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KOKEI + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[6].Width = 120;

                    #region Input Value Length Check

                    // KOKEI uses the six-digit integer settings and is locked in this branch.
                    NumberCellType nct6 = new NumberCellType();
                    nct6.MaxValue = 999999;
                    nct6.MinValue = -999999;
                    nct6.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    nct6.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    nct6.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[6].CellType = nct6;

                    #endregion

                    ((GcSpreadGrid)this.masterSpread).Columns[6].Locked = true;
                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SHUCHO)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[7].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[7].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SHUCHO + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[7].Width = 120;

                    #region Input Value Length Check

                    // SHUCHO is locked here as well, with the same six-digit integer settings.
                    NumberCellType nct7 = new NumberCellType();
                    nct7.MaxValue = 999999;
                    nct7.MinValue = -999999;
                    nct7.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,##0,,,-,");
                    nct7.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,##0,,,-,");
                    nct7.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[7].CellType = nct7;

                    #endregion

                    ((GcSpreadGrid)this.masterSpread).Columns[7].Locked = true;
                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEIKA_KG)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[8].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[8].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEIKA_KG + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[8].Width = 120;

                    #region Input Value Length Check

                    // The prices are limited to ±999,999,999,999.99 with two decimals, as in the
                    // other branches.
                    NumberCellType nct8 = new NumberCellType();
                    nct8.MaxValue = 999999999999.99M;
                    nct8.MinValue = -999999999999.99M;
                    // Worked display in this mode: 250000 shows as "250,000.00".
                    nct8.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,###,###,##0.00,,,-,");
                    nct8.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,###,###,##0.00,,,-,");
                    nct8.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[8].CellType = nct8;

                    #endregion

                    ((GcSpreadGrid)this.masterSpread).Columns[8].Locked = true;
                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MOTO_TN)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[9].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[9].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_TN + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[9].Width = 120;

                    #region Input Value Length Check

                    // MOTO_TN takes the shared price settings, and the Locked flag is set after
                    // the cell type.
                    NumberCellType nct9 = new NumberCellType();
                    nct9.MaxValue = 999999999999.99M;
                    nct9.MinValue = -999999999999.99M;
                    nct9.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,###,###,##0.00,,,-,");
                    nct9.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,###,###,##0.00,,,-,");
                    nct9.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[9].CellType = nct9;

                    #endregion

                    ((GcSpreadGrid)this.masterSpread).Columns[9].Locked = true;
                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_TN)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[10].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[10].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_TN + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[10].Width = 120;

                    #region Input Value Length Check

                    // TEI_TN is the last number column in this branch. The two hidden columns
                    // follow, and no cell type is assigned to them here.
                    NumberCellType nct10 = new NumberCellType();
                    nct10.MaxValue = 999999999999.99M;
                    nct10.MinValue = -999999999999.99M;
                    nct10.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,###,###,##0.00,,,-,");
                    nct10.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,###,###,##0.00,,,-,");
                    nct10.SpinButtonVisibility = CellButtonVisibility.Never;
                    ((GcSpreadGrid)this.masterSpread).Columns[10].CellType = nct10;

                    #endregion

                    ((GcSpreadGrid)this.masterSpread).Columns[10].Locked = true;
                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[11].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[11].Width = 100;
                    // Columnを追加する。                    
                    bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.BUKEN_NO)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[11].IsVisible = false;                    
                    ((GcSpreadGrid)this.masterSpread).Columns[12].DataField = (new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = bind });
                    ((GcSpreadGrid)this.masterSpread).Columns[12].Width = 100;
                    ((GcSpreadGrid)this.masterSpread).Columns[12].IsVisible = false;
                    // The hidden UPDATE_CD and BUKEN_NO columns are set up the same way as in the
                    // other modes.
                    break;
                }
                #endregion
            }



            // This instance is used only to get the property name "Children" for the template's
            // ItemsSource.
            VmTree<UdtMeishoTekiyoTree> vmTree = new VmTree<UdtMeishoTekiyoTree>(new UdtMeishoTekiyoTree());
            // The template is built in code and made new on every call. Nothing here reuses a
            // template from an earlier call.
            HierarchicalDataTemplate treeTemplate = new HierarchicalDataTemplate();
            // Binding ItemsSource to Children lets the HierarchicalDataTemplate apply itself at
            // every depth, so the whole name and application tree nests with this one template.
            treeTemplate.ItemsSource = new Binding(CommonUtility.GetPropertyName(() => vmTree.Children));
            // The factory describes the node content as a single TextBlock. WPF creates a new
            // TextBlock from it for each node it displays, with that node's item as its data
            // context.
            FrameworkElementFactory textFactory = new FrameworkElementFactory(typeof(TextBlock));
            // Unlike the other bindings, this path is a literal string and is not checked at
            // compile time. Renaming Tree or KOMOKU_NM would leave the node text blank without an
            // error.
            textFactory.SetBinding(TextBlock.TextProperty, new Binding("Tree.KOMOKU_NM"));
            // Every setting is made before the template reaches masterTree.ItemTemplate. Once WPF
            // uses a template it is sealed, and changing ItemsSource or VisualTree after that
            // throws an InvalidOperationException.
            treeTemplate.VisualTree = textFactory;
            // The tree template is set on every call, whatever the mode, because it sits outside
            // the switch.
            masterTree.ItemTemplate = treeTemplate;

        }
    }
}
