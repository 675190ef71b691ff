/*
 * Lays out the size unit price master grid and the tree's item template, based on the window mode
 * held in myMode. In every handled mode the override builds thirteen columns: two combo columns
 * that store codes while showing names, nine numeric columns with fixed ranges and formats, and
 * two hidden columns. READ and REFERENCE lock the eleven visible columns, while WRITE leaves them
 * editable. The two combo cell types are kept in the instance fields meishoCombo and
 * tekiyoInfoCombo, so other members of the class can reach them after this method runs. The tree
 * template is set after the switch, whatever the mode.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Resource;
using GrapeCity.Windows.SpreadGrid;
using System.Windows.Data;
using GrapeCity.Windows.SpreadGrid.Editors;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
    /// サイズ単価マスタのクラスです。
	/// </summary>
	public partial class K0E0_006_SizeTankaMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
		/// <summary>
		/// スプレッドを設定します。
		/// </summary>
		public override void settingSpreadField()
		{
			// These three objects are never shown or bound. They exist only as targets of the
			// lambdas passed to CommonUtility.GetPropertyName, whose returned names become the
			// combo paths and column binding paths below. Because the properties are named in code
			// and not in strings, renaming one of them in the data types breaks compilation here
			// instead of silently breaking a binding. mst supplies every column path, meisho the
			// product combo paths, and tekiyoInfo the description combo paths.
			UdtMstSizeTanka mst = new UdtMstSizeTanka();
			UdtMstBuzaiMeisho meisho = new UdtMstBuzaiMeisho();
            UdtMstBuzaiTekiyoInf tekiyoInfo = new UdtMstBuzaiTekiyoInf();

			// Only the three listed modes are handled. For any other value of myMode no column is
			// touched and ColumnCount keeps whatever value it had, but control still reaches the
			// tree template setup after the switch.
			switch (this.myMode)
			{
				//読込モード
				case K000_BaseMasterMaintenance.WindowMode.READ:

					//カラム数を設定します。
					this.masterSpread.ColumnCount = 13;

					// One variable is reused, but each numeric column gets a newly constructed
					// NumberCellType. Changing one column's range or format therefore leaves the
					// other columns as they are.
					NumberCellType nctSSizeTanka;

					//物品名コンボボックスの設定
					this.meishoCombo = new ComboBoxCellType();
					// The dropdown shows each item's MOTO_NM text, while SelectedValuePath makes
					// MEISHO_CD the item's value.
					this.meishoCombo.ContentPath = CommonUtility.GetPropertyName(() => meisho.MOTO_NM);
					this.meishoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => meisho.MEISHO_CD);

					// ValueType is set only after the cell type is attached. meishoCombo is the
					// same object the column now references, so the later setting still takes
					// effect on this column.
					this.masterSpread.Columns[0].CellType = this.meishoCombo;
					// With SelectedValue, the cell holds the chosen item's MEISHO_CD and not the
					// displayed name. This is what lets the column bind directly to the row's code
					// property in the next statement.
					this.meishoCombo.ValueType = ComboBoxValueType.SelectedValue;

					// The row's MEISHO_CD must equal some item's MEISHO_CD for the cell to resolve
					// to a dropdown entry, because that is the value the combo matches on.
					this.masterSpread.Columns[0].DataField = new BindingDataField()
					{
						Binding = new Binding(CommonUtility.GetPropertyName(() => mst.MEISHO_CD))
					};
					// Every visible header appends TXT_REQUIRED_ITEM to its label. This marks all
					// eleven shown fields the same way, even in the modes where they are locked.
					this.masterSpread.Columns[0].Header = MstDisplay.TXT_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[0].Width = 120d;
					// In READ mode each visible column is locked once its setup is done, so the
					// grid shows rows without allowing edits.
					this.masterSpread.Columns[0].Locked = true;

					//摘要コンボボックスの設定
					this.tekiyoInfoCombo = new ComboBoxCellType();
					// This uses the same name and code split as the product combo: MOTO_TEKIYO_NM
					// is displayed, and TEKIYO_CD is the stored value bound to mst.TEKIYO_CD.
					this.tekiyoInfoCombo.ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM);
					this.tekiyoInfoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD);

					this.masterSpread.Columns[1].CellType = this.tekiyoInfoCombo;
					this.tekiyoInfoCombo.ValueType = ComboBoxValueType.SelectedValue;

					this.masterSpread.Columns[1].DataField = new BindingDataField()
					{
						Binding = new Binding(CommonUtility.GetPropertyName(() => mst.TEKIYO_CD))
					};
					this.masterSpread.Columns[1].Header = MstDisplay.TXT_TEKIYO_CD + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[1].Width = 120d;
					this.masterSpread.Columns[1].Locked = true;

					// Columns 2 through 10 follow one pattern: the binding, the header, the width,
					// a new NumberCellType with bounds and editing and display patterns, then the
					// lock.
					this.masterSpread.Columns[2].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.SUNPO_1))
					};
					this.masterSpread.Columns[2].Header = MstDisplay.TXT_SUNPO_1 + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[2].Width = 120d;
					nctSSizeTanka = new NumberCellType();
					// The integer bounds of ±999999 fit the six digit places in "###,##0". The
					// largest allowed value, 999999, fills every place, and a value such as
					// 1234567 lies outside the bounds.
					nctSSizeTanka.MaxValue = 999999m;
					nctSSizeTanka.MinValue = -999999m;
                    // The editing pattern and the display pattern are the same string, so the
                    // number keeps one format whether or not the cell is being edited.
                    nctSSizeTanka.FieldSet = new NumberFieldSet("###,##0,,,-,");
					nctSSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,##0,,,-,");
					// Spin buttons are shown at all times, including on these locked READ columns.
					nctSSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[2].CellType = nctSSizeTanka;
					this.masterSpread.Columns[2].Locked = true;

					this.masterSpread.Columns[3].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.SUNPO_2))
					};
					this.masterSpread.Columns[3].Header = MstDisplay.TXT_SUNPO_2 + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[3].Width = 120d;
					// SUNPO_2, and SUNPO_3 after it, repeat the SUNPO_1 settings exactly, each on
					// its own instance.
					nctSSizeTanka = new NumberCellType();
					nctSSizeTanka.MaxValue = 999999m;
					nctSSizeTanka.MinValue = -999999m;
                    nctSSizeTanka.FieldSet = new NumberFieldSet("###,##0,,,-,");
					nctSSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,##0,,,-,");
					nctSSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[3].CellType = nctSSizeTanka;
					this.masterSpread.Columns[3].Locked = true;

					this.masterSpread.Columns[4].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.SUNPO_3))
					};
					this.masterSpread.Columns[4].Header = MstDisplay.TXT_SUNPO_3 + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[4].Width = 120d;
					nctSSizeTanka = new NumberCellType();
					nctSSizeTanka.MaxValue = 999999m;
					nctSSizeTanka.MinValue = -999999m;
                    nctSSizeTanka.FieldSet = new NumberFieldSet("###,##0,,,-,");
					nctSSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,##0,,,-,");
					nctSSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[4].CellType = nctSSizeTanka;
					this.masterSpread.Columns[4].Locked = true;

					this.masterSpread.Columns[5].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.JURYO))
					};
					this.masterSpread.Columns[5].Header = MstDisplay.TXT_JURYO + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[5].Width = 120d;
					nctSSizeTanka = new NumberCellType();
					// JURYO is the only column with three decimals. The bounds ±999999.999 match
					// the six integer places and three fraction places of "###,##0.000", so
					// 12.3456 has one fractional digit more than the pattern allows.
					nctSSizeTanka.MaxValue = 999999.999m;
					nctSSizeTanka.MinValue = -999999.999m;
                    nctSSizeTanka.FieldSet = new NumberFieldSet("###,##0.000,,,-,");
					nctSSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,##0.000,,,-,");
					nctSSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[5].CellType = nctSSizeTanka;
					this.masterSpread.Columns[5].Locked = true;

					this.masterSpread.Columns[6].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.KOKEI))
					};
					this.masterSpread.Columns[6].Header = MstDisplay.TXT_KOKEI + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[6].Width = 120d;
					nctSSizeTanka = new NumberCellType();
					// KOKEI, and SHUCHO after it, go back to the integer ±999999 settings used for
					// the SUNPO columns.
					nctSSizeTanka.MaxValue = 999999m;
					nctSSizeTanka.MinValue = -999999m;
                    nctSSizeTanka.FieldSet = new NumberFieldSet("###,##0,,,-,");
					nctSSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,##0,,,-,");
					nctSSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[6].CellType = nctSSizeTanka;
					this.masterSpread.Columns[6].Locked = true;

					this.masterSpread.Columns[7].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.SHUCHO))
					};
					this.masterSpread.Columns[7].Header = MstDisplay.TXT_SHUCHO + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[7].Width = 120d;
					nctSSizeTanka = new NumberCellType();
					nctSSizeTanka.MaxValue = 999999m;
					nctSSizeTanka.MinValue = -999999m;
                    nctSSizeTanka.FieldSet = new NumberFieldSet("###,##0,,,-,");
					nctSSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,##0,,,-,");
					nctSSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[7].CellType = nctSSizeTanka;
					this.masterSpread.Columns[7].Locked = true;

					this.masterSpread.Columns[8].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.TEIKA_KG))
					};
					this.masterSpread.Columns[8].Header = MstDisplay.TXT_TEIKA_KG + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[8].Width = 120d;
					nctSSizeTanka = new NumberCellType();
					// TEIKA_KG, MOTO_TN and TEI_TN share the widest range, with twelve integer
					// places and two decimals. "###,###,###,##0.00" has exactly twelve integer
					// digit places, so ±999999999999.99 is the largest magnitude either the bounds
					// or the pattern accept.
					nctSSizeTanka.MaxValue = 999999999999.99m;
					nctSSizeTanka.MinValue = -999999999999.99m;
                    nctSSizeTanka.FieldSet = new NumberFieldSet("###,###,###,##0.00,,,-,");
                    nctSSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0.00,,,-,");
					nctSSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[8].CellType = nctSSizeTanka;
					this.masterSpread.Columns[8].Locked = true;

					this.masterSpread.Columns[9].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.MOTO_TN))
					};
					// MOTO_TN uses the same twelve-plus-two layout as TEIKA_KG.
					this.masterSpread.Columns[9].Header = MstDisplay.TXT_MOTO_TN + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[9].Width = 120d;
					nctSSizeTanka = new NumberCellType();
					nctSSizeTanka.MaxValue = 999999999999.99m;
					nctSSizeTanka.MinValue = -999999999999.99m;
                    nctSSizeTanka.FieldSet = new NumberFieldSet("###,###,###,##0.00,,,-,");
					nctSSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0.00,,,-,");
					nctSSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[9].CellType = nctSSizeTanka;
					this.masterSpread.Columns[9].Locked = true;

					this.masterSpread.Columns[10].DataField = new BindingDataField()
					{
						Binding = new Binding(CommonUtility.GetPropertyName(() => mst.TEI_TN))
					};
					// TEI_TN, at index 10, is the last visible and last locked column in this
					// mode.
					this.masterSpread.Columns[10].Header = MstDisplay.TXT_TEI_TN + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[10].Width = 120d;
					nctSSizeTanka = new NumberCellType();
					nctSSizeTanka.MaxValue = 999999999999.99m;
					nctSSizeTanka.MinValue = -999999999999.99m;
                    nctSSizeTanka.FieldSet = new NumberFieldSet("###,###,###,##0.00,,,-,");
					nctSSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0.00,,,-,");
					nctSSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[10].CellType = nctSSizeTanka;
					this.masterSpread.Columns[10].Locked = true;

					// UPDATE_CD and SEDAI_NO are bound like the other columns but are hidden, with
					// no header or cell type. Their values stay attached to each row in the grid
					// without being shown or edited.
					this.masterSpread.Columns[11].DataField = new BindingDataField()
					{
						Binding = new Binding(CommonUtility.GetPropertyName(() => mst.UPDATE_CD))
					};
					this.masterSpread.Columns[11].Width = 100d;
					this.masterSpread.Columns[11].IsVisible = false;

					// SEDAI_NO sits in the last index, 12, which is why ColumnCount is 13.
					this.masterSpread.Columns[12].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.SEDAI_NO))
					};
					this.masterSpread.Columns[12].Width = 100d;
					this.masterSpread.Columns[12].IsVisible = false;

					break;

				//登録モード
				case K000_BaseMasterMaintenance.WindowMode.WRITE:
                    //カラム数を設定します。
					this.masterSpread.ColumnCount = 13;

					// Each case declares its own differently named variable because all sections
					// of one switch share a single declaration space. Declaring nctSSizeTanka
					// again here would not compile.
					NumberCellType nctWSizeTanka;

					//物品名コンボボックスの設定
					this.meishoCombo = new ComboBoxCellType();
					this.meishoCombo.ContentPath = CommonUtility.GetPropertyName(() => meisho.MOTO_NM);
					this.meishoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => meisho.MEISHO_CD);

					this.masterSpread.Columns[0].CellType = this.meishoCombo;
					this.meishoCombo.ValueType = ComboBoxValueType.SelectedValue;

					this.masterSpread.Columns[0].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.MEISHO_CD))
					};
					this.masterSpread.Columns[0].Header = MstDisplay.TXT_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM;
					// No Locked line follows here, unlike in READ, so the user can pick a
					// different product code in this column.
					this.masterSpread.Columns[0].Width = 120d;

					//摘要コンボボックスの設定
                    this.tekiyoInfoCombo = new ComboBoxCellType();
					this.tekiyoInfoCombo.ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM);
					this.tekiyoInfoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD);

					this.masterSpread.Columns[1].CellType = this.tekiyoInfoCombo;
					this.tekiyoInfoCombo.ValueType = ComboBoxValueType.SelectedValue;

					this.masterSpread.Columns[1].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.TEKIYO_CD))
					};
					this.masterSpread.Columns[1].Header = MstDisplay.TXT_TEKIYO_CD + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[1].Width = 120d;

					this.masterSpread.Columns[2].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.SUNPO_1))
					};
					this.masterSpread.Columns[2].Header = MstDisplay.TXT_SUNPO_1 + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[2].Width = 120d;
					// The same ±999999 bounds now govern values the user types or spins into
					// SUNPO_1, not only the values loaded from rows.
					nctWSizeTanka = new NumberCellType();
					nctWSizeTanka.MaxValue = 999999m;
					nctWSizeTanka.MinValue = -999999m;
                    nctWSizeTanka.FieldSet = new NumberFieldSet("###,##0,,,-,");
					nctWSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,##0,,,-,");
					nctWSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[2].CellType = nctWSizeTanka;

					this.masterSpread.Columns[3].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.SUNPO_2))
					};
					this.masterSpread.Columns[3].Header = MstDisplay.TXT_SUNPO_2 + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[3].Width = 120d;
					nctWSizeTanka = new NumberCellType();
					nctWSizeTanka.MaxValue = 999999m;
					nctWSizeTanka.MinValue = -999999m;
                    nctWSizeTanka.FieldSet = new NumberFieldSet("###,##0,,,-,");
					nctWSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,##0,,,-,");
					nctWSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[3].CellType = nctWSizeTanka;

					this.masterSpread.Columns[4].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.SUNPO_3))
					};
					this.masterSpread.Columns[4].Header = MstDisplay.TXT_SUNPO_3 + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[4].Width = 120d;
					nctWSizeTanka = new NumberCellType();
					nctWSizeTanka.MaxValue = 999999m;
					nctWSizeTanka.MinValue = -999999m;
                    nctWSizeTanka.FieldSet = new NumberFieldSet("###,##0,,,-,");
					nctWSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,##0,,,-,");
					nctWSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[4].CellType = nctWSizeTanka;

					this.masterSpread.Columns[5].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.JURYO))
					};
					this.masterSpread.Columns[5].Header = MstDisplay.TXT_JURYO + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[5].Width = 120d;
					nctWSizeTanka = new NumberCellType();
					// Entry in JURYO keeps the three-decimal bounds and pattern, so input is held
					// to ±999999.999.
					nctWSizeTanka.MaxValue = 999999.999m;
					nctWSizeTanka.MinValue = -999999.999m;
                    nctWSizeTanka.FieldSet = new NumberFieldSet("###,##0.000,,,-,");
					nctWSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,##0.000,,,-,");
					nctWSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[5].CellType = nctWSizeTanka;

					this.masterSpread.Columns[6].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.KOKEI))
					};
					this.masterSpread.Columns[6].Header = MstDisplay.TXT_KOKEI + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[6].Width = 120d;
					nctWSizeTanka = new NumberCellType();
					nctWSizeTanka.MaxValue = 999999m;
					nctWSizeTanka.MinValue = -999999m;
                    nctWSizeTanka.FieldSet = new NumberFieldSet("###,##0,,,-,");
					nctWSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,##0,,,-,");
					nctWSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[6].CellType = nctWSizeTanka;

					this.masterSpread.Columns[7].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.SHUCHO))
					};
					this.masterSpread.Columns[7].Header = MstDisplay.TXT_SHUCHO + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[7].Width = 120d;
					nctWSizeTanka = new NumberCellType();
					nctWSizeTanka.MaxValue = 999999m;
					nctWSizeTanka.MinValue = -999999m;
                    nctWSizeTanka.FieldSet = new NumberFieldSet("###,##0,,,-,");
					nctWSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,##0,,,-,");
					nctWSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[7].CellType = nctWSizeTanka;

					this.masterSpread.Columns[8].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.TEIKA_KG))
					};
					this.masterSpread.Columns[8].Header = MstDisplay.TXT_TEIKA_KG + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[8].Width = 120d;
					nctWSizeTanka = new NumberCellType();
					// Columns 8 to 10 again take twelve integer and two decimal places. These
					// columns are editable here, unlike in the READ and REFERENCE cases.
					nctWSizeTanka.MaxValue = 999999999999.99m;
					nctWSizeTanka.MinValue = -999999999999.99m;
                    nctWSizeTanka.FieldSet = new NumberFieldSet("###,###,###,##0.00,,,-,");
                    nctWSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0.00,,,-,");
					nctWSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[8].CellType = nctWSizeTanka;

					this.masterSpread.Columns[9].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.MOTO_TN))
					};
					this.masterSpread.Columns[9].Header = MstDisplay.TXT_MOTO_TN + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[9].Width = 120d;
					nctWSizeTanka = new NumberCellType();
					nctWSizeTanka.MaxValue = 999999999999.99m;
					nctWSizeTanka.MinValue = -999999999999.99m;
                    nctWSizeTanka.FieldSet = new NumberFieldSet("###,###,###,##0.00,,,-,");
					nctWSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0.00,,,-,");
					nctWSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[9].CellType = nctWSizeTanka;

					this.masterSpread.Columns[10].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.TEI_TN))
					};
					this.masterSpread.Columns[10].Header = MstDisplay.TXT_TEI_TN + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[10].Width = 120d;
					nctWSizeTanka = new NumberCellType();
					nctWSizeTanka.MaxValue = 999999999999.99m;
					nctWSizeTanka.MinValue = -999999999999.99m;
                    nctWSizeTanka.FieldSet = new NumberFieldSet("###,###,###,##0.00,,,-,");
					nctWSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0.00,,,-,");
					nctWSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[10].CellType = nctWSizeTanka;

					// The hidden UPDATE_CD and SEDAI_NO columns are set up the same way in all
					// three modes, so their values stay on each row while it is edited.
					this.masterSpread.Columns[11].DataField = new BindingDataField()
					{
						Binding = new Binding(CommonUtility.GetPropertyName(() => mst.UPDATE_CD))
					};
					this.masterSpread.Columns[11].Width = 100d;
					this.masterSpread.Columns[11].IsVisible = false;

					this.masterSpread.Columns[12].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.SEDAI_NO))
					};
					this.masterSpread.Columns[12].Width = 100d;
					this.masterSpread.Columns[12].IsVisible = false;

					break;

				//参照モード
				case K000_BaseMasterMaintenance.WindowMode.REFERENCE:
					//カラム数を設定します。
					this.masterSpread.ColumnCount = 13;

					// This is the third distinct variable name, again because the switch sections
					// share one scope.
					NumberCellType nctRSizeTanka;

					//物品名コンボボックスの設定
					this.meishoCombo = new ComboBoxCellType();
					this.meishoCombo.ContentPath = CommonUtility.GetPropertyName(() => meisho.MOTO_NM);
					this.meishoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => meisho.MEISHO_CD);

					this.masterSpread.Columns[0].CellType = this.meishoCombo;
					this.meishoCombo.ValueType = ComboBoxValueType.SelectedValue;

					this.masterSpread.Columns[0].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.MEISHO_CD))
					};
					this.masterSpread.Columns[0].Header = MstDisplay.TXT_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[0].Width = 120d;
					// As in READ, the product code column is locked, so the combo only displays
					// the name that matches the row's code.
					this.masterSpread.Columns[0].Locked = true;

					//摘要コンボボックスの設定
					this.tekiyoInfoCombo = new ComboBoxCellType();
					this.tekiyoInfoCombo.ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM);
					this.tekiyoInfoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD);

					this.masterSpread.Columns[1].CellType = this.tekiyoInfoCombo;
					this.tekiyoInfoCombo.ValueType = ComboBoxValueType.SelectedValue;

					this.masterSpread.Columns[1].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.TEKIYO_CD))
					};
					this.masterSpread.Columns[1].Header = MstDisplay.TXT_TEKIYO_CD + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[1].Width = 120d;
					this.masterSpread.Columns[1].Locked = true;

					this.masterSpread.Columns[2].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.SUNPO_1))
					};
					this.masterSpread.Columns[2].Header = MstDisplay.TXT_SUNPO_1 + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[2].Width = 120d;
					nctRSizeTanka = new NumberCellType();
					nctRSizeTanka.MaxValue = 999999m;
					nctRSizeTanka.MinValue = -999999m;
                    nctRSizeTanka.FieldSet = new NumberFieldSet("###,##0,,,-,");
					nctRSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,##0,,,-,");
					nctRSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[2].CellType = nctRSizeTanka;
					// Every numeric column in this case is locked right after its cell type is
					// attached, as in READ.
					this.masterSpread.Columns[2].Locked = true;

					this.masterSpread.Columns[3].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.SUNPO_2))
					};
					this.masterSpread.Columns[3].Header = MstDisplay.TXT_SUNPO_2 + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[3].Width = 120d;
					nctRSizeTanka = new NumberCellType();
					nctRSizeTanka.MaxValue = 999999m;
					nctRSizeTanka.MinValue = -999999m;
                    nctRSizeTanka.FieldSet = new NumberFieldSet("###,##0,,,-,");
					nctRSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,##0,,,-,");
					nctRSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[3].CellType = nctRSizeTanka;
					this.masterSpread.Columns[3].Locked = true;

					this.masterSpread.Columns[4].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.SUNPO_3))
					};
					this.masterSpread.Columns[4].Header = MstDisplay.TXT_SUNPO_3 + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[4].Width = 120d;
					nctRSizeTanka = new NumberCellType();
					nctRSizeTanka.MaxValue = 999999m;
					nctRSizeTanka.MinValue = -999999m;
                    nctRSizeTanka.FieldSet = new NumberFieldSet("###,##0,,,-,");
					nctRSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,##0,,,-,");
					nctRSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[4].CellType = nctRSizeTanka;
					this.masterSpread.Columns[4].Locked = true;

					this.masterSpread.Columns[5].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.JURYO))
					};
					this.masterSpread.Columns[5].Header = MstDisplay.TXT_JURYO + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[5].Width = 120d;
					// JURYO again takes the three-decimal bounds, so a stored value of 1234.5
					// shows with three fraction places under this pattern.
					nctRSizeTanka = new NumberCellType();
					nctRSizeTanka.MaxValue = 999999.999m;
					nctRSizeTanka.MinValue = -999999.999m;
                    nctRSizeTanka.FieldSet = new NumberFieldSet("###,##0.000,,,-,");
					nctRSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,##0.000,,,-,");
					nctRSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[5].CellType = nctRSizeTanka;
					this.masterSpread.Columns[5].Locked = true;

					this.masterSpread.Columns[6].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.KOKEI))
					};
					this.masterSpread.Columns[6].Header = MstDisplay.TXT_KOKEI + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[6].Width = 120d;
					nctRSizeTanka = new NumberCellType();
					nctRSizeTanka.MaxValue = 999999m;
					nctRSizeTanka.MinValue = -999999m;
                    nctRSizeTanka.FieldSet = new NumberFieldSet("###,##0,,,-,");
					nctRSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,##0,,,-,");
					nctRSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[6].CellType = nctRSizeTanka;
					this.masterSpread.Columns[6].Locked = true;

					this.masterSpread.Columns[7].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.SHUCHO))
					};
					this.masterSpread.Columns[7].Header = MstDisplay.TXT_SHUCHO + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[7].Width = 120d;
					nctRSizeTanka = new NumberCellType();
					nctRSizeTanka.MaxValue = 999999m;
					nctRSizeTanka.MinValue = -999999m;
                    nctRSizeTanka.FieldSet = new NumberFieldSet("###,##0,,,-,");
					nctRSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,##0,,,-,");
					nctRSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[7].CellType = nctRSizeTanka;
					this.masterSpread.Columns[7].Locked = true;

					this.masterSpread.Columns[8].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.TEIKA_KG))
					};
					this.masterSpread.Columns[8].Header = MstDisplay.TXT_TEIKA_KG + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[8].Width = 120d;
					// The twelve-plus-two numeric setup repeats for columns 8 to 10, each of them
					// locked.
					nctRSizeTanka = new NumberCellType();
					nctRSizeTanka.MaxValue = 999999999999.99m;
					nctRSizeTanka.MinValue = -999999999999.99m;
                    nctRSizeTanka.FieldSet = new NumberFieldSet("###,###,###,##0.00,,,-,");
                    nctRSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0.00,,,-,");
					nctRSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[8].CellType = nctRSizeTanka;
					this.masterSpread.Columns[8].Locked = true;

					this.masterSpread.Columns[9].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.MOTO_TN))
					};
					this.masterSpread.Columns[9].Header = MstDisplay.TXT_MOTO_TN + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[9].Width = 120d;
					nctRSizeTanka = new NumberCellType();
					nctRSizeTanka.MaxValue = 999999999999.99m;
					nctRSizeTanka.MinValue = -999999999999.99m;
                    nctRSizeTanka.FieldSet = new NumberFieldSet("###,###,###,##0.00,,,-,");
					nctRSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0.00,,,-,");
					nctRSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[9].CellType = nctRSizeTanka;
					this.masterSpread.Columns[9].Locked = true;

					this.masterSpread.Columns[10].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.TEI_TN))
					};
					this.masterSpread.Columns[10].Header = MstDisplay.TXT_TEI_TN + MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[10].Width = 120d;
					nctRSizeTanka = new NumberCellType();
					nctRSizeTanka.MaxValue = 999999999999.99m;
					nctRSizeTanka.MinValue = -999999999999.99m;
                    nctRSizeTanka.FieldSet = new NumberFieldSet("###,###,###,##0.00,,,-,");
					nctRSizeTanka.DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0.00,,,-,");
					nctRSizeTanka.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
					this.masterSpread.Columns[10].CellType = nctRSizeTanka;
					this.masterSpread.Columns[10].Locked = true;

					// The hidden columns end the REFERENCE layout, matching the other two modes.
					this.masterSpread.Columns[11].DataField = new BindingDataField()
					{
						Binding = new Binding(CommonUtility.GetPropertyName(() => mst.UPDATE_CD))
					};
					this.masterSpread.Columns[11].Width = 100d;
					this.masterSpread.Columns[11].IsVisible = false;

					this.masterSpread.Columns[12].DataField = new BindingDataField()
					{
                        Binding = new Binding(CommonUtility.GetPropertyName(() => mst.SEDAI_NO))
					};
					this.masterSpread.Columns[12].Width = 100d;
					this.masterSpread.Columns[12].IsVisible = false;

					break;
			}

            // This part runs after the switch in every mode. meisho1 is a VmTree wrapping a new
            // UdtMeishoTekiyoTree, and it is used only so GetPropertyName can name its Children
            // property.
            var meisho1 = new VmTree<UdtMeishoTekiyoTree>(new UdtMeishoTekiyoTree());

            // The hierarchical template takes each node's child items from the bound item's
            // Children property. Nested levels reuse the same template, so the tree can go to any
            // depth its data has.
            var meisho2 = new HierarchicalDataTemplate()
            {
                ItemsSource = new Binding(CommonUtility.GetPropertyName(() => meisho1.Children))
            };

            // Each node is drawn as a single TextBlock, built in code through
            // FrameworkElementFactory rather than declared in markup.
            var meisho3 = new FrameworkElementFactory(typeof(TextBlock));
            // Unlike the other paths, "Tree.KOMOKU_NM" is a literal string and is not tied to a
            // property expression. It reads KOMOKU_NM through each item's Tree property, and it
            // must be kept in step with the item type by hand.
            meisho3.SetBinding(TextBlock.TextProperty, new Binding("Tree.KOMOKU_NM"));

            // The visual tree is attached before the template is handed to masterTree, so the tree
            // receives a template that is already complete.
            meisho2.VisualTree = meisho3;
            masterTree.ItemTemplate = meisho2;
		}
	}
}
