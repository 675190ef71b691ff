/*
 * Builds the template layout of tankaZoGenSpread, which compares two versions of breakdown or
 * detail rows depending on uchiMeiKbn. It first prepares two number cell types and five read-only
 * lookup combos. It then defines 17 column widths, a two-row data template and a three-row header
 * template whose cells line up through the running columnIdx. Captions, cell types, filtering,
 * locks and visibility are then set per column by property name. Version captions and the extra
 * locks come from the owning search window's hikaku1 and hikaku2 selectors. Applying the template
 * and switching LayoutMode come last.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Common;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E110_020_TankaZoGenSet.xaml の相互作用ロジック
    /// </summary>
    public partial class E110_020_TankaZoGenSet : KXamRibbonWindow
    {
        #region セットフィール幅
        /// <summary>
        /// 表示フィール幅再計算
        /// </summary>
        private void setSpread()
        {
            // Owner must be the search window: the cast throws if the window was opened by
            // anything else. Its hikaku1/hikaku2 selectors supply the per-version header captions
            // and the values checked for column locking below.
            E015_010_UchiwakeMeisaiKensaku wkWindowKensaku = (E015_010_UchiwakeMeisaiKensaku)Owner;
            // hikaku stays null on purpose. It is only used inside the expression lambdas passed
            // to GetPropertyName, which read the member name and never evaluate it, so no null
            // dereference happens.
            VmHikakuSearch hikaku = null;

            // 初期化
            var num1 = new GrapeCity.Windows.SpreadGrid.NumberCellType();
            // MaxValue and MinValue use the four-int decimal constructor with identical first
            // three elements and differ only in the last (flags) element. Edit them together so
            // the range stays symmetric.
            num1.MaxValue = new decimal(new int[] {
            276447231,
            23283,
            0,
            131072});
            // MinValue is given its own array with the same first three elements as MaxValue, so
            // an edit to one bound must be repeated in the other.
            num1.MinValue = new decimal(new int[] {
            276447231,
            23283,
            0,
            -2147352576});
            // The edit and display patterns must match, or a value would look different while
            // editing than when shown. The comma groups give thousands separators, with up to four
            // fraction digits.
            num1.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,###,###,##0.####,,,-,");
            num1.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,###,###,##0.####,,,-,");
            // Spinning is turned off both here and through AllowSpin, so the mouse wheel or arrow
            // keys cannot change amounts by accident.
            num1.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.ReadOnly;
            num1.AllowSpin = false;

            // num2 has the same range as num1 but a pattern without group separators. It is meant
            // for the row-number column, where "1,234" would read badly.
            var num2 = new GrapeCity.Windows.SpreadGrid.NumberCellType();
            num2.MaxValue = new decimal(new int[] {
            276447231,
            23283,
            0,
            131072});
            num2.MinValue = new decimal(new int[] {
            276447231,
            23283,
            0,
            -2147352576});
            // This pattern omits the comma groups that num1 uses; that is the only difference
            // between the two cell types.
            num2.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###########0.####,,,-,");
            num2.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###########0.####,,,-,");
            // DISP_NO, the only column given num2, is locked in both layouts. num2 therefore only
            // formats row numbers for display, and no user edit goes through it.
            num2.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.ReadOnly;
            num2.AllowSpin = false;


            #region コンボボックスのデータ構造を作成
            // pathDummy exists only to get property names through lambdas. Its field values are
            // never read.
            var pathDummy = new UdtHanyoNameRet();
            // hanyoNmDataMember names the display text and hanyoNmKbnDataMember the stored code.
            // Both are property names of UdtHanyoNameRet and become the ContentPath and
            // SelectedValuePath of all five combos below.
            var hanyoNmDataMember = CommonUtility.GetPropertyName<string>(() => pathDummy.HANYO_NM);
            var hanyoNmKbnDataMember = CommonUtility.GetPropertyName<Nullable<int>>(() => pathDummy.HANYO_MEISHO_KBN);

            // Every lookup cell is read-only and shows HANYO_NM while binding HANYO_MEISHO_KBN.
            // The stored integer code is what the row holds, and the name is only displayed.
            var cmhikaku1 = new ComboBoxCellType();
            // IsReadOnly, together with a drop-down button shown only as read-only, makes the
            // combo a decoder: the bound code is shown as its name instead of being picked in the
            // cell.
            cmhikaku1.IsReadOnly = true;
            cmhikaku1.ContentPath = hanyoNmDataMember;
            cmhikaku1.SelectedValuePath = hanyoNmKbnDataMember;
            // cmhikaku1 is attached only to ShubetsuKbn in the breakdown layout. The detail layout
            // places no ShubetsuKbn cell and never uses it.
            cmhikaku1.DropDownButtonVisibility = CellButtonVisibility.ReadOnly;
            // The numeric argument picks which lookup-name group fills the list. Each combo uses a
            // different group, and changing a number changes the meaning of every code shown in
            // that column.
            cmhikaku1.ItemsSource = HanyoNameUtility.GetHanyoNameList(this.mitPanel.MitsumoriInitData.HanyoNameList, 50, false);

            // All five combos read this.mitPanel.MitsumoriInitData.HanyoNameList. mitPanel and its
            // initial data must therefore be set before setSpread runs, in either layout.
            var cmhikaku2 = new ComboBoxCellType();
            cmhikaku2.IsReadOnly = true;
            cmhikaku2.ContentPath = hanyoNmDataMember;
            cmhikaku2.SelectedValuePath = hanyoNmKbnDataMember;
            cmhikaku2.DropDownButtonVisibility = CellButtonVisibility.ReadOnly;
            // cmhikaku2 is created for every layout but is used only by the breakdown layout's
            // ZokuseiKbn column.
            cmhikaku2.ItemsSource = HanyoNameUtility.GetHanyoNameList(this.mitPanel.MitsumoriInitData.HanyoNameList, 8350, false);

            // ZokuseiKbn is decoded by cmhikaku2 or cmhikaku4, and the KinUchiKbn pair by
            // cmhikaku3 or cmhikaku5, one of each per layout. Changing the list for one layout
            // leaves the other unchanged.
            var cmhikaku3 = new ComboBoxCellType();
            cmhikaku3.IsReadOnly = true;
            cmhikaku3.ContentPath = hanyoNmDataMember;
            cmhikaku3.SelectedValuePath = hanyoNmKbnDataMember;
            cmhikaku3.DropDownButtonVisibility = CellButtonVisibility.ReadOnly;
            // cmhikaku3 is shared by KinUchiKbn1 and KinUchiKbn2 in the breakdown layout, so both
            // version rows decode their codes against the same list.
            cmhikaku3.ItemsSource = HanyoNameUtility.GetHanyoNameList(this.mitPanel.MitsumoriInitData.HanyoNameList, 780, false);

            var cmhikaku4 = new ComboBoxCellType();
            cmhikaku4.IsReadOnly = true;
            cmhikaku4.ContentPath = hanyoNmDataMember;
            cmhikaku4.SelectedValuePath = hanyoNmKbnDataMember;
            cmhikaku4.DropDownButtonVisibility = CellButtonVisibility.ReadOnly;
            // cmhikaku4 is used only by the detail layout for ZokuseiKbn. Cell types for the other
            // layout are built but not attached.
            cmhikaku4.ItemsSource = HanyoNameUtility.GetHanyoNameList(this.mitPanel.MitsumoriInitData.HanyoNameList, 8360, false);

            // The five combo blocks are built the same way and differ only in the number passed to
            // GetHanyoNameList, so only ItemsSource tells them apart.
            var cmhikaku5 = new ComboBoxCellType();
            cmhikaku5.IsReadOnly = true;
            cmhikaku5.ContentPath = hanyoNmDataMember;
            cmhikaku5.SelectedValuePath = hanyoNmKbnDataMember;
            cmhikaku5.DropDownButtonVisibility = CellButtonVisibility.ReadOnly;
            // cmhikaku5 is shared by KinUchiKbn1 and KinUchiKbn2 in the detail layout.
            cmhikaku5.ItemsSource = HanyoNameUtility.GetHanyoNameList(this.mitPanel.MitsumoriInitData.HanyoNameList, 790, false);
            #endregion

            // レイアウト情報を作成
            LayoutTemplate template = new LayoutTemplate();
            // columnIdx is the running position in the template. Each field group is added at the
            // current index and then incremented, so inserting a group shifts every later column.
            // ColumnDefinitions must gain a matching width entry at the same position.
            int columnIdx = 0;

            // 内訳調整表示
            if (uchiMeiKbn == UCHIMEI_KBN.UCHIWAKE)
            {
                //列の定義
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 30 });
                // The 17 widths line up by position with the row cells below: 0 Comment1, 1
                // Comment2, 2 ShubetsuKbn, 3 ZokuseiKbn, 4 KinUchiKbn pair, 5 NmPath, 6 DISP_NO, 7
                // HikakuNm, 8 HikakuTekiyo, 9 quantity pair, 10 quantity difference, 11 unit pair,
                // 12 price pair, 13 price difference, 14 amount pair, 15 amount difference, 16
                // remarks pair.
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 30 });
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 30 });
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 30 });
                // Index 4, width 60, holds the stacked KinUchiKbn1/KinUchiKbn2 pair. Indices 0 to
                // 3 before it are the 30-wide Comment1, Comment2, ShubetsuKbn and ZokuseiKbn
                // columns.
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 60 });
                // Index 5, width 90, is NmPath. Index 6 on the next line, width 30, is DISP_NO.
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 90 });
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 30 });
                // Indices 7 and 8, widths 100 and 130, are HikakuNm and HikakuTekiyo. HikakuTekiyo
                // is the widest column in this layout.
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 100 });
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 130 });
                // Indices 9 and 10, both 70 wide, are the quantity pair and SabunSu. They share
                // the two-column Suryo caption on header row 0.
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 70 });
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 70 });
                // Index 11, width 30, is the unit pair. Its Tani caption spans only this column,
                // because units have no difference column.
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 30 });
                // Indices 12 to 15, all 70 wide, are the price pair, SabunTn, the amount pair and
                // SabunKg. The Tanka and Kingaku captions cover them two at a time.
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 70 });
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 70 });
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 70 });
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 70 });
                // Index 16, width 100, is the remarks pair. The 17 widths add up to 1080 for the
                // whole breakdown layout.
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 100 });

                // Each data item is drawn as two physical rows. Row 0 holds the first compared
                // version and row 1 the second, while single-value fields span both rows.
                template.RowTemplate = new RowTemplate();

                // 内訳セル部品の作成
                // 内訳摘要2段
                template.RowTemplate.RowCount = 2;

                // Reset to 0 so the row template starts at the first defined column. The header
                // template resets again before its own pass.
                columnIdx = 0;

                // Comment1 lands at index 0, the first 30-wide column. RowSpan 2 equals the
                // template's RowCount, so this single value sits beside both version rows.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.Comment1),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 2,
                    });

                // Every increment must be mirrored in the header pass, or the header cells drift
                // off the data columns they label.
                columnIdx++;

                // columnIdx is 1 here, so Comment2 takes the second 30-wide column and again spans
                // both data rows.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.Comment2),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 2,
                    });

                columnIdx++;

                // columnIdx is 2: ShubetsuKbn, the column cmhikaku1 decodes. This cell exists only
                // in the breakdown layout.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.ShubetsuKbn),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 2,
                    });

                columnIdx++;

                // columnIdx is 3: ZokuseiKbn, spanning both rows. It is decoded through cmhikaku2
                // in this layout.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.ZokuseiKbn),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 2,
                    });

                columnIdx++;

                // KinUchiKbn1 and KinUchiKbn2 share one column index, stacked at rows 0 and 1, so
                // this column holds one value per compared version.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.KinUchiKbn1),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                    });

                // KinUchiKbn2 reuses columnIdx 4 at RowIndex 1. Advancing columnIdx between the
                // two cells would push the second version into the NmPath slot and shift every
                // later field.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.KinUchiKbn2),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                    });

                // Only one increment follows a stacked pair, because both cells sit in the same
                // column.
                columnIdx++;

                // columnIdx is 5: NmPath in the 90-wide column, spanning both rows.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.NmPath),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 2,
                    });

                columnIdx++;

                // columnIdx is 6: DISP_NO in the 30-wide column, spanning both rows. num2 formats
                // it later.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.DISP_NO),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 2,
                    });


                columnIdx++;

                // columnIdx is 7: HikakuNm, 100 wide, spanning both rows.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.HikakuNm),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 2,
                    });

                columnIdx++;

                // columnIdx is 8: HikakuTekiyo, 130 wide. It is the last single-value field before
                // the version groups begin.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.HikakuTekiyo),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 2,
                    });

                columnIdx++;

                // The version 1 and version 2 quantities stack in one column, with the difference
                // in its own column that spans both rows.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuSu1),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                    });

                // HikakuSu2 sits under HikakuSu1 at index 9 on RowIndex 1. Every RowIndex must
                // stay below the template's RowCount of 2.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuSu2),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                    });

                columnIdx++;

                // SabunSu spans both data rows because there is one difference per item, not one
                // per version.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunSu),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 2,
                    });

                // SabunSu took index 10, so this increment moves to 11, the 30-wide unit column.
                columnIdx++;

                // Units have no difference column, so the next field follows after a single
                // increment.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.TaniNm1),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                    });

                // TaniNm2 stacks under TaniNm1 at index 11. Units are text, so neither unit column
                // is given a number cell type later.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.TaniNm2),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                    });

                columnIdx++;

                // columnIdx is 12: the price pair, with version 1 on row 0 and version 2 on row 1,
                // the same order as every other pair.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuTn1),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                    });
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuTn2),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                    });

                columnIdx++;

                // columnIdx is 13: SabunTn spans both rows, one price difference per item.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunTn),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 2,
                    });

                columnIdx++;

                // columnIdx is 14: the amount pair. Both cells are locked later, so amounts can
                // only be viewed in this layout.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuKg1),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                    });
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {

                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuKg2),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                    });

                columnIdx++;

                // columnIdx is 15: SabunKg, spanning both rows, one amount difference per item.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunKg),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 2,
                    });

                columnIdx++;

                // The remarks pair is the last group. No increment follows, so columnIdx ends at
                // 16, matching the 17 width entries.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.HikakuBiko1),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                    });
                // HikakuBiko2 sits under HikakuBiko1 at index 16 on row 1. Both remarks columns
                // are locked later.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.HikakuBiko2),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                    });

                // ヘッダ部品の作成

                //ヘッダ行の作成
                template.ColumnHeaderTemplate = new RowTemplate();
                // The header has one row more than the data. Row 0 carries group captions
                // (quantity, unit, price, amount, remarks, breakdown kind), and rows 1 and 2 carry
                // the per-version captions above the two data rows.
                template.ColumnHeaderTemplate.RowCount = 3;

                // The header pass walks the same indices 0 to 16 again. The header cell at each
                // index must name the same data column as the data cell there.
                columnIdx = 0;

                // Single-value fields span all three header rows, so their caption sits beside the
                // grouped captions.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.Comment1),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 3,
                    });

                columnIdx++;

                // columnIdx is 1: the Comment2 caption, covering header rows 0 to 2.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.Comment2),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 3,
                    });

                columnIdx++;

                // Indices 2 and 3 carry the ShubetsuKbn and ZokuseiKbn captions. Each spans all
                // three header rows, matching the data cells that span both data rows.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.ShubetsuKbn),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 3,
                    });

                columnIdx++;

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.ZokuseiKbn),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 3,
                    });

                columnIdx++;

                // Kinuti exists only in the header as the row-0 caption over the KinUchiKbn pair.
                // It binds no data, which is why its caption and filter are set here by name.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.Kinuti),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                    });

                // KinUchiKbn1's caption is on header row 1 and KinUchiKbn2's on row 2, directly
                // above data rows 0 and 1 of the same column, with the Kinuti caption on row 0.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.KinUchiKbn1),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                    });

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.KinUchiKbn2),
                        ColumnIndex = columnIdx,
                        RowIndex = 2,
                    });

                columnIdx++;

                // columnIdx is 5 again, so the NmPath caption lines up with its data cell.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.NmPath),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 3,
                    });

                columnIdx++;

                // Index 6 (DISP_NO), then 7 (HikakuNm) and 8 (HikakuTekiyo), keep three-row
                // captions like the earlier single-value fields.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.DISP_NO),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 3,
                    });

                columnIdx++;

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.HikakuNm),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 3,
                    });

                columnIdx++;

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.HikakuTekiyo),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 3,
                    });
                columnIdx++;

                // Suryo spans two columns at row 0, covering both the version pair column and the
                // difference column to its right. The span must stay 2 as long as SabunSu directly
                // follows.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.Suryo),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        ColumnSpan = 2,
                    });

                // The HikakuSu1 and HikakuSu2 captions on rows 1 and 2 at index 9 show the two
                // version names taken from the search window.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuSu1),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                    });

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuSu2),
                        ColumnIndex = columnIdx,
                        RowIndex = 2,
                    });

                // The move is to index 10, the second column under the Suryo span. Row 0 there is
                // already taken by that span, so the SabunSu caption starts at row 1.
                columnIdx++;

                // The difference caption starts at header row 1 and spans rows 1 and 2, under the
                // Suryo group caption.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunSu),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                        RowSpan = 2,
                    });

                columnIdx++;

                // The unit group has no difference column, so its row-0 caption spans just the one
                // column.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.Tani),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        ColumnSpan = 1,
                    });

                // The TaniNm1 and TaniNm2 captions sit at index 11, on rows 1 and 2, under the
                // one-column Tani caption.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.TaniNm1),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                    });

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.TaniNm2),
                        ColumnIndex = columnIdx,
                        RowIndex = 2,
                    });

                columnIdx++;

                // The Tanka group caption covers the price pair column and SabunTn, in the same
                // way as Suryo.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.Tanka),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        ColumnSpan = 2,
                    });

                // At index 12 the price version captions sit on rows 1 and 2, while Tanka on row 0
                // spans indices 12 and 13.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuTn1),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                    });

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuTn2),
                        ColumnIndex = columnIdx,
                        RowIndex = 2,
                    });

                columnIdx++;

                // Index 13: the SabunTn caption fills rows 1 and 2 under the Tanka span.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunTn),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                        RowSpan = 2,
                    });

                columnIdx++;

                // The Kingaku group caption covers the amount pair column and SabunKg.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.Kingaku),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        ColumnSpan = 2,
                    });

                // At index 14 the amount version captions sit under the Kingaku span, which covers
                // indices 14 and 15.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuKg1),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                    });

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuKg2),
                        ColumnIndex = columnIdx,
                        RowIndex = 2,
                    });

                columnIdx++;

                // Index 15: the SabunKg caption fills rows 1 and 2 under the Kingaku span.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunKg),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                        RowSpan = 2,
                    });

                columnIdx++;

                // The Biko caption covers only the remarks column, since remarks have no
                // difference.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.Biko),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        ColumnSpan = 1,
                    });

                // Index 16 holds the remarks version captions under Biko. With these, every header
                // index from 0 to 16 is filled on all three header rows.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.HikakuBiko1),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                    });

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.HikakuBiko2),
                        ColumnIndex = columnIdx,
                        RowIndex = 2,
                    });

                // テンプレートを適用
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Comment1)].Header = Display.TXT_UCHIWAKE_COMENT;
                // Captions are set through the grid's header columns, looked up by the same
                // property names used in the template. The two comment captions here are the
                // breakdown texts; the detail branch sets its own.
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Comment2)].Header = Display.TXT_UCHI_COMMENT_2;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.ShubetsuKbn)].Header = Display.TXT_UCHIWAKE_SHUBETSU_KBN;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.ZokuseiKbn)].Header = Display.TXT_UCHIWAKE_ZOKUSEI_KBN;
                // Kinuti, Suryo, Tani, Tanka, Kingaku and Biko exist only as header cells, yet
                // they are found by name in the same collection as the data columns.
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Kinuti)].Header = Display.TXT_UCHIWAKE_KG_KBN;
                // The per-version captions repeat the text of the two comparison selectors on the
                // search window. The headers then name the two versions actually being compared,
                // and they are not refreshed if the selection changes later.
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.KinUchiKbn1)].Header = wkWindowKensaku.hikaku1.Text;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.KinUchiKbn2)].Header = wkWindowKensaku.hikaku2.Text;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.NmPath)].Header = Display.TXT_KAISO_NM;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.DISP_NO)].Header = Display.TXT_ROW;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.HikakuNm)].Header = Display.TXT_NAME;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.HikakuTekiyo)].Header = Display.TXT_KIKAKU;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Suryo)].Header = Display.TXT_SURYO;
                // The quantity, unit, price, amount and remarks pairs all reuse the same two
                // selector texts, so the version names repeat under every group caption.
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuSu1)].Header = wkWindowKensaku.hikaku1.Text;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuSu2)].Header = wkWindowKensaku.hikaku2.Text;
                // Every difference column gets the same TXT_SABUN caption; the group caption above
                // it tells the three apart.
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunSu)].Header = Display.TXT_SABUN;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Tani)].Header = Display.TXT_TANI;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.TaniNm1)].Header = wkWindowKensaku.hikaku1.Text;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.TaniNm2)].Header = wkWindowKensaku.hikaku2.Text;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Tanka)].Header = Display.TXT_TANKA;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuTn1)].Header = wkWindowKensaku.hikaku1.Text;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuTn2)].Header = wkWindowKensaku.hikaku2.Text;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunTn)].Header = Display.TXT_SABUN;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Kingaku)].Header = Display.TXT_KINGAKU;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuKg1)].Header = wkWindowKensaku.hikaku1.Text;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuKg2)].Header = wkWindowKensaku.hikaku2.Text;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunKg)].Header = Display.TXT_SABUN;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Biko)].Header = Display.TXT_REMARKS;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.HikakuBiko1)].Header = wkWindowKensaku.hikaku1.Text;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.HikakuBiko2)].Header = wkWindowKensaku.hikaku2.Text;

                // A single num1 instance serves every quantity, price, amount and difference
                // column, so a setting changed on it applies to all of them.
                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuSu1)].CellType = num1;
                // HikakuSu2 and the other columns on the following lines are given the same num1
                // instance as HikakuSu1.
                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuSu2)].CellType = num1;
                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunSu)].CellType = num1;
                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuTn1)].CellType = num1;
                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuTn2)].CellType = num1;
                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunTn)].CellType = num1;
                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuKg1)].CellType = num1;
                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuKg2)].CellType = num1;
                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunKg)].CellType = num1;
                // DISP_NO gets num2 so row numbers show without thousands separators.
                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.DISP_NO)].CellType = num2;

                // cmhikaku1 is attached only here; the detail branch leaves it unused.
                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.ShubetsuKbn)].CellType = cmhikaku1;
                // In this layout ZokuseiKbn decodes through cmhikaku2, unlike the detail layout.
                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.ZokuseiKbn)].CellType = cmhikaku2;
                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.KinUchiKbn1)].CellType = cmhikaku3;
                // Both version rows share cmhikaku3, so the same code shows the same name on
                // either row.
                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.KinUchiKbn2)].CellType = cmhikaku3;

                // The group captions bind no data, so filtering is turned off on them. Only the
                // real data columns keep the filter button.
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Suryo)].CanUserFilter = false;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Tanka)].CanUserFilter = false;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Kingaku)].CanUserFilter = false;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Kinuti)].CanUserFilter = false;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Tani)].CanUserFilter = false;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Biko)].CanUserFilter = false;

                // Read-only columns are locked here. HikakuSu1/2, TaniNm1/2, HikakuTn1/2 stay
                // unlocked unless the option check below locks them, so only those columns can be
                // edited.
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Comment1)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Comment2)].Locked = true;
                // ShubetsuKbn and ZokuseiKbn hold codes shown through read-only combos, and
                // locking them also keeps the codes out of user edits.
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.ShubetsuKbn)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.ZokuseiKbn)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.KinUchiKbn1)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.KinUchiKbn2)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.NmPath)].Locked = true;
                // DISP_NO is locked as well, so the row numbers formatted by num2 cannot be
                // edited.
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.DISP_NO)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.HikakuNm)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.HikakuTekiyo)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunSu)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunTn)].Locked = true;
                // Both amount columns are locked along with every difference column, so users can
                // change quantity, unit and price, but not amount or difference, directly.
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuKg1)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuKg2)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunKg)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.HikakuBiko1)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.HikakuBiko2)].Locked = true;

                // CommentColor1/2 are bound fields kept for data but hidden from view.
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.CommentColor1)].IsVisible = false;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.CommentColor2)].IsVisible = false;

                // Extra locking applies only under this option code. Under other option codes, the
                // quantity, unit and price columns stay editable whatever is selected for
                // comparison.
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Minonix)
                {
                    // 比較項目(左)が人工・機械経費等の場合、数量、単位、単価列をロック
                    switch (wkWindowKensaku.hikaku1.SelectedValue as Nullable<int>)
                    {
                        // This only matches when SelectedValue is a boxed int. A null or
                        // other-typed selection yields null and matches no case, leaving the
                        // columns editable.
                        case 0:
                        // Values 0, 1 and 2 share one branch. Any other int keeps the version 1
                        // columns as they were set above.
                        case 1:
                        case 2:
                            // Only the version 1 row's quantity, unit and price are locked. The
                            // version 2 row is decided independently below.
                            tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuSu1)].Locked = true;
                            tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.TaniNm1)].Locked = true;
                            tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuTn1)].Locked = true;
                            // This method only ever sets Locked to true. Nothing in it unlocks a
                            // column that an earlier step locked.
                            break;
                    }

                    // 比較項目(右)が人工・機械経費等の場合、数量、単位、単価列をロック
                    switch (wkWindowKensaku.hikaku2.SelectedValue as Nullable<int>)
                    {
                        // This is checked separately from hikaku1, so either side, both or neither
                        // can be locked.
                        case 0:
                        // The same three values as for hikaku1 are tested, this time against
                        // hikaku2's selection.
                        case 1:
                        case 2:
                            // Locks the version 2 row's quantity, unit and price columns,
                            // mirroring the hikaku1 case.
                            tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuSu2)].Locked = true;
                            tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.TaniNm2)].Locked = true;
                            tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuTn2)].Locked = true;
                            break;
                    }
                }
            }
            // 明細調整表示
            else if (uchiMeiKbn == UCHIMEI_KBN.MEISAI)
            {
                //列の定義
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 30 });
                // The detail layout has 17 widths in order: 0 Comment1, 1 Comment2, 2 ZokuseiKbn,
                // 3 KinUchiKbn pair, 4 NmPath, 5 DISP_NO, 6 BuiNm, 7 HikakuNm, 8 HikakuTekiyo, 9
                // quantity pair, 10 quantity difference, 11 unit pair, 12 price pair, 13 price
                // difference, 14 amount pair, 15 amount difference, 16 remarks pair.
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 30 });
                // In the detail layout, index 2 (30 wide) is ZokuseiKbn and index 3 (60 wide, next
                // line) is the KinUchiKbn pair, one slot earlier than in the breakdown layout.
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 30 });
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 60 });
                // Index 4, width 90, is NmPath. Index 5, width 30, is DISP_NO.
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 90 });
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 30 });
                // Index 6, width 70, is BuiNm, the column that the breakdown layout does not have.
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 70 });
                // From index 7 on, the widths match the breakdown layout: 100 and 130, then the
                // numeric groups and remarks.
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 100 });
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 130 });
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 70 });
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 70 });
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 30 });
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 70 });
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 70 });
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 70 });
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 70 });
                // Index 16, width 100, is the remarks pair. These widths total 1120, which is 40
                // more than the breakdown layout because the 70-wide BuiNm replaces a 30-wide
                // column.
                template.ColumnDefinitions.Add(new GrapeCity.Windows.SpreadGrid.TemplateColumnDefinition { Width = 100 });

                // The two-row structure is the same as in the breakdown layout. ShubetsuKbn is
                // dropped and BuiNm is added after DISP_NO, so the column count stays 17.
                template.RowTemplate = new RowTemplate();

                // 明細セル部品の作成
                template.RowTemplate.RowCount = 2;

                // columnIdx is still 0 when this branch runs, since the breakdown branch was
                // skipped. The reset keeps this pass independent of any earlier code.
                columnIdx = 0;

                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.Comment1),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 2,
                    });

                columnIdx++;

                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.Comment2),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 2,
                    });

                columnIdx++;

                // ZokuseiKbn takes index 2 here, because this layout has no ShubetsuKbn cell.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.ZokuseiKbn),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 2,
                    });

                columnIdx++;

                // KinUchiKbn1 is at index 3 on row 0, and KinUchiKbn2 stacks at the same index on
                // row 1.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.KinUchiKbn1),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                    });

                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.KinUchiKbn2),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                    });

                columnIdx++;

                // columnIdx is 4: NmPath, 90 wide, spanning both rows.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.NmPath),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 2,
                    });

                columnIdx++;

                // columnIdx is 5: DISP_NO, 30 wide, spanning both rows.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.DISP_NO),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 2,
                    });

                columnIdx++;

                // BuiNm takes the slot that ShubetsuKbn vacated, keeping the later indices the
                // same as in the breakdown layout.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.BuiNm),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 2,
                    });

                columnIdx++;

                // From columnIdx 7 on, the indices equal the breakdown layout's, starting with
                // HikakuNm.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.HikakuNm),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 2,
                    });

                columnIdx++;

                // Index 8: HikakuTekiyo, 130 wide.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.HikakuTekiyo),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 2,
                    });
                columnIdx++;

                // Index 9: the quantity pair, with version 1 on row 0.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuSu1),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                    });

                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuSu2),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                    });

                columnIdx++;



                // Index 10: SabunSu, spanning both rows.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunSu),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 2,
                    });

                columnIdx++;

                // Index 11: the unit pair, 30 wide.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.TaniNm1),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                    });

                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.TaniNm2),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                    });

                columnIdx++;

                // Index 12: the price pair.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuTn1),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                    });
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {

                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuTn2),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                    });

                columnIdx++;

                // Index 13: SabunTn, spanning both rows.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunTn),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 2,
                    });

                columnIdx++;

                // Index 14: the amount pair, locked later as in the breakdown layout.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuKg1),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                    });
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {

                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuKg2),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                    });

                columnIdx++;

                // Index 15: SabunKg, spanning both rows.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunKg),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 2,
                    });

                columnIdx++;

                // Index 16: the remarks pair. With no increment after it, columnIdx ends at 16,
                // matching the last of the 17 width entries.
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.HikakuBiko1),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                    });
                template.RowTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.HikakuBiko2),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                    });

                // ヘッダ部品の作成

                //ヘッダ行の作成
                template.ColumnHeaderTemplate = new RowTemplate();
                // The same three-row header scheme applies: group captions in row 0 and
                // per-version captions in rows 1 and 2.
                template.ColumnHeaderTemplate.RowCount = 3;


                // The detail header pass restarts at 0 and must visit the same 17 indices, in the
                // same order, as the detail data cells above.
                columnIdx = 0;

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.Comment1),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 3,
                    });

                columnIdx++;

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.Comment2),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 3,
                    });

                columnIdx++;

                // Index 2: the ZokuseiKbn caption over all three header rows.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.ZokuseiKbn),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 3,
                    });

                columnIdx++;

                // Index 3: the Kinuti caption on row 0, above the KinUchiKbn version captions on
                // rows 1 and 2.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.Kinuti),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                    });

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.KinUchiKbn1),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                    });

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.KinUchiKbn2),
                        ColumnIndex = columnIdx,
                        RowIndex = 2,
                    });

                columnIdx++;

                // Index 4 (NmPath) and index 5 (DISP_NO) keep three-row captions.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.NmPath),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 3,
                    });

                columnIdx++;

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.DISP_NO),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 3,
                    });

                columnIdx++;

                // The BuiNm header spans all three rows at index 6, matching its data cell.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.BuiNm),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 3,
                    });

                columnIdx++;

                // From index 7 on, the header matches the breakdown header exactly: HikakuNm,
                // HikakuTekiyo, then the grouped captions.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.HikakuNm),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 3,
                    });

                columnIdx++;

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.HikakuTekiyo),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        RowSpan = 3,
                    });
                columnIdx++;

                // The Suryo group caption spans the quantity pair and difference columns, as in
                // the breakdown layout.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.Suryo),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        ColumnSpan = 2,
                    });

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuSu1),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                    });

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuSu2),
                        ColumnIndex = columnIdx,
                        RowIndex = 2,
                    });

                columnIdx++;

                // Index 10: the SabunSu caption starts at row 1, below the Suryo span over indices
                // 9 and 10.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunSu),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                        RowSpan = 2,
                    });

                columnIdx++;

                // Index 11: the Tani caption covers only the unit pair column.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.Tani),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        ColumnSpan = 1,
                    });

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.TaniNm1),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                    });

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.TaniNm2),
                        ColumnIndex = columnIdx,
                        RowIndex = 2,
                    });

                columnIdx++;

                // Index 12: Tanka spans indices 12 and 13.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.Tanka),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        ColumnSpan = 2,
                    });

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuTn1),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                    });

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuTn2),
                        ColumnIndex = columnIdx,
                        RowIndex = 2,
                    });

                columnIdx++;

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunTn),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                        RowSpan = 2,
                    });

                columnIdx++;

                // Index 14: Kingaku spans indices 14 and 15.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.Kingaku),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        ColumnSpan = 2,
                    });

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuKg1),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                    });

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuKg2),
                        ColumnIndex = columnIdx,
                        RowIndex = 2,
                    });

                columnIdx++;

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunKg),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                        RowSpan = 2,
                    });

                columnIdx++;

                // Index 16: the Biko caption, with the two remarks version captions below it.
                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.Biko),
                        ColumnIndex = columnIdx,
                        RowIndex = 0,
                        ColumnSpan = 1,
                    });

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.HikakuBiko1),
                        ColumnIndex = columnIdx,
                        RowIndex = 1,
                    });

                template.ColumnHeaderTemplate.Cells.Add(
                    new CellTemplate()
                    {
                        DataColumnName = CommonUtility.GetPropertyName<string>(() => hikaku.HikakuBiko2),
                        ColumnIndex = columnIdx,
                        RowIndex = 2,
                    });

                // テンプレートを適用
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Comment1)].Header = Display.TXT_DETAIL_COMMENT;
                // The comment, ZokuseiKbn and Kinuti captions use the detail texts. The remaining
                // captions are the same as in the breakdown layout, with a BuiNm caption added and
                // none for ShubetsuKbn.
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Comment2)].Header = Display.TXT_MEI_COMMENT_2;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.ZokuseiKbn)].Header = Display.TXT_MEISAI_ZOKUSEI_KBN;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Kinuti)].Header = Display.TXT_MEISAI_KG_KBN;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.KinUchiKbn1)].Header = wkWindowKensaku.hikaku1.Text;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.KinUchiKbn2)].Header = wkWindowKensaku.hikaku2.Text;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.NmPath)].Header = Display.TXT_KAISO_NM;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.DISP_NO)].Header = Display.TXT_ROW;
                // BuiNm is captioned only in this layout.
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.BuiNm)].Header = Display.TXT_BUI_NM;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.HikakuNm)].Header = Display.TXT_NAME;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.HikakuTekiyo)].Header = Display.TXT_KIKAKU;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Suryo)].Header = Display.TXT_SURYO;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuSu1)].Header = wkWindowKensaku.hikaku1.Text;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuSu2)].Header = wkWindowKensaku.hikaku2.Text;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunSu)].Header = Display.TXT_SABUN;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Tani)].Header = Display.TXT_TANI;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.TaniNm1)].Header = wkWindowKensaku.hikaku1.Text;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.TaniNm2)].Header = wkWindowKensaku.hikaku2.Text;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Tanka)].Header = Display.TXT_TANKA;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuTn1)].Header = wkWindowKensaku.hikaku1.Text;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuTn2)].Header = wkWindowKensaku.hikaku2.Text;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunTn)].Header = Display.TXT_SABUN;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Kingaku)].Header = Display.TXT_KINGAKU;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuKg1)].Header = wkWindowKensaku.hikaku1.Text;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuKg2)].Header = wkWindowKensaku.hikaku2.Text;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunKg)].Header = Display.TXT_SABUN;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Biko)].Header = Display.TXT_REMARKS;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.HikakuBiko1)].Header = wkWindowKensaku.hikaku1.Text;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.HikakuBiko2)].Header = wkWindowKensaku.hikaku2.Text;

                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuSu1)].CellType = num1;
                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuSu2)].CellType = num1;
                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunSu)].CellType = num1;
                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuTn1)].CellType = num1;
                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuTn2)].CellType = num1;
                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunTn)].CellType = num1;
                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuKg1)].CellType = num1;
                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuKg2)].CellType = num1;
                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunKg)].CellType = num1;
                // DISP_NO gets num2 in this layout too, so row numbers show without separators.
                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.DISP_NO)].CellType = num2;

                // The detail layout decodes ZokuseiKbn and KinUchiKbn with cmhikaku4 and cmhikaku5
                // instead of cmhikaku2 and cmhikaku3, because the lookup groups differ by layout.
                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.ZokuseiKbn)].CellType = cmhikaku4;
                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.KinUchiKbn1)].CellType = cmhikaku5;
                tankaZoGenSpread.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.KinUchiKbn2)].CellType = cmhikaku5;

                // Filtering is turned off on the same six caption-only columns as in the breakdown
                // layout.
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Suryo)].CanUserFilter = false;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Tanka)].CanUserFilter = false;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Kingaku)].CanUserFilter = false;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Kinuti)].CanUserFilter = false;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Tani)].CanUserFilter = false;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Biko)].CanUserFilter = false;

                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Comment1)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.Comment2)].Locked = true;
                // ShubetsuKbn is locked here even though the detail template places no cell for
                // it. This relies on the header column collection still having an entry under that
                // name.
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.ShubetsuKbn)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.ZokuseiKbn)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.KinUchiKbn1)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.KinUchiKbn2)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.NmPath)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.DISP_NO)].Locked = true;
                // BuiNm is locked along with the other single-value columns.
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.BuiNm)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.HikakuNm)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.HikakuTekiyo)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunSu)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunTn)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuKg1)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuKg2)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.SabunKg)].Locked = true;
                // Both remarks columns are locked, so only the quantity, unit and price pairs stay
                // open unless the option check locks them too.
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.HikakuBiko1)].Locked = true;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.HikakuBiko2)].Locked = true;

                // CommentColor1 and CommentColor2 are hidden here as well.
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.CommentColor1)].IsVisible = false;
                tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<int>>(() => hikaku.CommentColor2)].IsVisible = false;

                // This is the same option-dependent locking as in the breakdown layout, applied to
                // the detail columns.
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Minonix)
                {
                    // 比較項目(左)が人工・機械経費等の場合、数量、単位、単価列をロック
                    switch (wkWindowKensaku.hikaku1.SelectedValue as Nullable<int>)
                    {
                        // As above, a null or non-int selection matches no case and leaves the
                        // version 1 columns editable.
                        case 0:
                        // Values 0, 1 and 2 lock the version 1 quantity, unit and price columns of
                        // the detail layout.
                        case 1:
                        case 2:
                            tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuSu1)].Locked = true;
                            tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.TaniNm1)].Locked = true;
                            tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuTn1)].Locked = true;
                            break;
                    }

                    // 比較項目(右)が人工・機械経費等の場合、数量、単位、単価列をロック
                    switch (wkWindowKensaku.hikaku2.SelectedValue as Nullable<int>)
                    {
                        // The version 2 columns are decided independently of version 1.
                        case 0:
                        // The same three values on hikaku2 lock the version 2 quantity, unit and
                        // price columns.
                        case 1:
                        case 2:
                            tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuSu2)].Locked = true;
                            tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<string>(() => hikaku.TaniNm2)].Locked = true;
                            tankaZoGenSpread.ColumnHeader.Columns[CommonUtility.GetPropertyName<Nullable<decimal>>(() => hikaku.HikakuTn2)].Locked = true;
                            break;
                    }
                }

            }
            // The template is assigned only after all cells are added, and then the mode is
            // switched. If uchiMeiKbn is neither kind, an empty template is still applied, and the
            // grid shows no template columns.
            tankaZoGenSpread.LayoutTemplate = template;
            // LayoutMode must be Template for the two-row cells and three-row header to take
            // effect. Otherwise the grid ignores the LayoutTemplate.
            tankaZoGenSpread.LayoutMode = LayoutMode.Template;
        }
        #endregion
    }
}
