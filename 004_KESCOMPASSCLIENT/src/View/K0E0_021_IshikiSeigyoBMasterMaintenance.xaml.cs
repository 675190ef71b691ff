/*
 * Sets up the grid columns and the tree template for the maintenance screen of UdtMstIshikiSeigyoB
 * rows. settingSpreadField switches on myMode. READ and REFERENCE build nearly the same eleven
 * locked columns. WRITE builds the same columns unlocked, with limits on what can be typed. Any
 * other mode leaves the columns as they are. Each column binds to a property of the row type.
 * Columns 3 to 5 show code lists through combo boxes that store a code and display a name, and
 * columns 9 and 10 are bound but hidden. After the switch, in every mode, a hierarchical item
 * template is attached to masterTree.
 */
using System;
using System.Linq.Expressions;

using SYMETEC_COMMON_LIB.Utility;

using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Converter;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid.Editors;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// K0E0_021_IshikiSeigyoBMasterMaintenance.xaml の相互作用ロジック
    /// 意識制御Bマスタ保守画面
    /// </summary>
    public partial class K0E0_021_IshikiSeigyoBMasterMaintenance
        : K0E0_000_BaseE_MasterMaintenance {

        /// <summary>
        /// スプレッドのフィールド設定を行います.
        /// </summary>
        public override void settingSpreadField( ) {
            // 意識制御BマスタＵＤＴのインスタンスを作成.
            var udt = new UdtMstIshikiSeigyoB( );

            // 種目マスタＵＤＴのインスタンスを作成.
            var shumoku = new UdtMstShumoku( );

            // 科目マスタＵＤＴのインスタンスを作成.
            var kamoku = new UdtMstKamoku( );

            // 細目マスタＵＤＴのインスタンスを作成.
            var saimoku = new UdtMstSaimoku( );

            // 画面モードに応じて列を設定.
            switch ( this.myMode ) {

                // READ mode binds all eleven columns and locks every visible one, so the grid only
                // displays rows. Headers still carry the required-item marker, although nothing
                // can be typed here.
                case WindowMode.READ:

                    // スプレッドの列数を設定.
                    this.masterSpread.ColumnCount = 11;

                    // 発生制御区分.
                    this.masterSpread.Columns[ 0 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.HASEI_SEIGYO_KBN ) ) };
                    // The header is the field label followed by the required-item marker. Columns
                    // 0 to 8 use this same concatenation in every mode, while hidden columns 9 and
                    // 10 get no header.
                    this.masterSpread.Columns[ 0 ].Header = Resource.MstDisplay.TXT_HASEI_SEIGYO_KBN + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[ 0 ].Width = 120;
                    // Column 0 is a number cell without spin buttons. REFERENCE mode uses a number
                    // cell without this explicit NumberFieldSet, and WRITE mode uses a text cell
                    // instead.
                    this.masterSpread.Columns[ 0 ].CellType = new NumberCellType { FieldSet = new NumberFieldSet( ), SpinButtonVisibility = CellButtonVisibility.Never };
                    // Locked keeps this column's cells from being edited. Every visible column in
                    // READ mode has this line, so removing one would open that column to input.
                    this.masterSpread.Columns[ 0 ].Locked = true;

                    // 名称コード.
                    this.masterSpread.Columns[ 1 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.MEISHO_CD ) ) };
                    this.masterSpread.Columns[ 1 ].Header = Resource.MstDisplay.TXT_MEISHO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[ 1 ].Width = 120;
                    // A plain TextCellType with no length or format limit is enough here because
                    // the column is locked; the limits appear only in the WRITE branch.
                    this.masterSpread.Columns[ 1 ].CellType = new TextCellType( );
                    this.masterSpread.Columns[ 1 ].Locked = true;

                    // 摘要コード.
                    this.masterSpread.Columns[ 2 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.TEKIYO_CD ) ) };
                    this.masterSpread.Columns[ 2 ].Header = Resource.MstDisplay.TXT_TEKIYO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[ 2 ].Width = 120;
                    this.masterSpread.Columns[ 2 ].CellType = new TextCellType( );
                    this.masterSpread.Columns[ 2 ].Locked = true;

                    // 種目コンボボックスを作成.
                    this.shumokuCombo = new ComboBoxCellType {
                        ContentPath = CommonUtility.GetPropertyName( ( ) => shumoku.SHUMOKU_NM ),
                        SelectedValuePath = CommonUtility.GetPropertyName( ( ) => shumoku.SHUMOKU_CD )
                    };
                    // The combo is stored in shumokuCombo and set as the column's cell type, so
                    // both refer to one object. That is why setting ValueType on the next line,
                    // after the assignment, still affects the column.
                    this.masterSpread.Columns[ 3 ].CellType = shumokuCombo;
                    // With ValueType set to Value, the cell's value comes from SelectedValuePath
                    // rather than from the displayed item. The bound SHUMOKU_CD property therefore
                    // holds a code, while ContentPath supplies the visible name.
                    this.shumokuCombo.ValueType = ComboBoxValueType.Value;

                    // 種目.
                    this.masterSpread.Columns[ 3 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.SHUMOKU_CD ) ) };
                    // Headers of columns 3 to 5 take their label from Resource.Display instead of
                    // MstDisplay, but the required-item suffix still comes from MstDisplay.
                    this.masterSpread.Columns[ 3 ].Header = Resource.Display.TXT_SHUMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[ 3 ].Width = 120;
                    // Locking the combo column stops its drop-down from changing SHUMOKU_CD in
                    // READ mode.
                    this.masterSpread.Columns[ 3 ].Locked = true;

                    // 科目コンボボックスを作成.
                    this.kamokuCombo = new ComboBoxCellType {
                        ContentPath = CommonUtility.GetPropertyName( ( ) => kamoku.KAMOKU_NM ),
                        SelectedValuePath = CommonUtility.GetPropertyName( ( ) => kamoku.KAMOKU_CD )
                    };
                    // Column 4 follows the column 3 pattern: kamokuCombo shares its instance with
                    // the column, stores KAMOKU_CD and shows KAMOKU_NM.
                    this.masterSpread.Columns[ 4 ].CellType = kamokuCombo;
                    this.kamokuCombo.ValueType = ComboBoxValueType.Value;

                    // 科目.
                    this.masterSpread.Columns[ 4 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.KAMOKU_CD ) ) };
                    this.masterSpread.Columns[ 4 ].Header = Resource.Display.TXT_KAMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[ 4 ].Width = 120;
                    // Locked, like every other visible READ column.
                    this.masterSpread.Columns[ 4 ].Locked = true;

                    // 細目コンボボックスを作成.
                    this.saimokuCombo = new ComboBoxCellType {
                        ContentPath = CommonUtility.GetPropertyName( ( ) => saimoku.SAIMOKU_NM ),
                        SelectedValuePath = CommonUtility.GetPropertyName( ( ) => saimoku.SAIMOKU_CD )
                    };
                    // Column 5 follows the same pattern with saimokuCombo, storing SAIMOKU_CD and
                    // showing SAIMOKU_NM.
                    this.masterSpread.Columns[ 5 ].CellType = this.saimokuCombo;
                    this.saimokuCombo.ValueType = ComboBoxValueType.Value;

                    // 細目.
                    this.masterSpread.Columns[ 5 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.SAIMOKU_CD ) ) };
                    this.masterSpread.Columns[ 5 ].Header = Resource.Display.TXT_SAIMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[ 5 ].Width = 120;
                    this.masterSpread.Columns[ 5 ].Locked = true;

                    // 金額対象外コード.
                    this.masterSpread.Columns[ 6 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.KINGAKU_TAISHOGAI_CD ) ) };
                    this.masterSpread.Columns[ 6 ].Header = Resource.MstDisplay.TXT_KINGAKU_TAISHOGAI_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[ 6 ].Width = 120;
                    // Column 6 is an unrestricted text cell in this mode; only WRITE mode caps it
                    // at two characters.
                    this.masterSpread.Columns[ 6 ].CellType = new TextCellType( );
                    this.masterSpread.Columns[ 6 ].Locked = true;

                    // 元意識掛け率係数.
                    this.masterSpread.Columns[ 7 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.MOTO_ISHIKI_KAKE_RT_KEISU ) ) { Converter = new PercentConverter( ) } };
                    // Column 7's binding runs through a PercentConverter, so the cell shows the
                    // converted value rather than the raw MOTO_ISHIKI_KAKE_RT_KEISU. Column 8 gets
                    // the same converter in all three modes.
                    this.masterSpread.Columns[ 7 ].Header = Resource.MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT_KEISU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[ 7 ].Width = 120;
                    // The number cell is bounded from -9999.99 to 9999.99, so a value such as
                    // 12345.00 lies outside its range. Editing and display use the same format
                    // string, which keeps both views alike.
                    this.masterSpread.Columns[ 7 ].CellType = new NumberCellType {
                        MaxValue = 9999.99M,
                        MinValue = -9999.99M,
                        FieldSet = new NumberFieldSet( "#,##0.00,,,-," ),
                        DisplayFieldSet = new NumberDisplayFieldSet( "#,##0.00,,,-," ),
                        SpinButtonVisibility = CellButtonVisibility.Never
                    };
                    this.masterSpread.Columns[ 7 ].Locked = true;

                    // 低意識掛け率係数.
                    this.masterSpread.Columns[ 8 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.TEI_ISHIKI_KAKE_RT_KEISU ) ) { Converter = new PercentConverter( ) } };
                    // Column 8 repeats column 7's converter, range and format for
                    // TEI_ISHIKI_KAKE_RT_KEISU.
                    this.masterSpread.Columns[ 8 ].Header = Resource.MstDisplay.TXT_TEI_ISHIKI_KAKE_RT_KEISU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[ 8 ].Width = 120;
                    this.masterSpread.Columns[ 8 ].CellType = new NumberCellType {
                        MaxValue = 9999.99M,
                        MinValue = -9999.99M,
                        FieldSet = new NumberFieldSet( "#,##0.00,,,-," ),
                        DisplayFieldSet = new NumberDisplayFieldSet( "#,##0.00,,,-," ),
                        SpinButtonVisibility = CellButtonVisibility.Never
                    };
                    this.masterSpread.Columns[ 8 ].Locked = true;

                    // 更新者コード.
                    this.masterSpread.Columns[ 9 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.UPDATE_CD ) ) };
                    // Columns 9 and 10 are bound but hidden and have no header, so UPDATE_CD and
                    // BUKEN_NO stay attached to each row without being shown. Their widths matter
                    // only if IsVisible is turned on.
                    this.masterSpread.Columns[ 9 ].Width = 100;
                    this.masterSpread.Columns[ 9 ].IsVisible = false;

                    // 物件番号.
                    this.masterSpread.Columns[ 10 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.BUKEN_NO ) ) };
                    this.masterSpread.Columns[ 10 ].Width = 100;
                    this.masterSpread.Columns[ 10 ].IsVisible = false;
                    break;

                // WRITE mode uses the same eleven bindings but locks no column. Its text columns
                // get length caps, an IME setting and a Format string instead of plain text cells.
                case WindowMode.WRITE:

                    // スプレッドの列数を設定.
                    this.masterSpread.ColumnCount = 11;

                    // 発生制御区分.
                    this.masterSpread.Columns[ 0 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.HASEI_SEIGYO_KBN ) ) };
                    this.masterSpread.Columns[ 0 ].Header = Resource.MstDisplay.TXT_HASEI_SEIGYO_KBN + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[ 0 ].Width = 120;
                    // In this mode column 0 is a text cell whose Format string limits which
                    // characters can be typed, instead of the number cell used in READ and
                    // REFERENCE.
                    this.masterSpread.Columns[ 0 ].CellType = new TextCellType { Format = "9" };

                    // 名称コード.
                    this.masterSpread.Columns[ 1 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.MEISHO_CD ) ) };
                    this.masterSpread.Columns[ 1 ].Header = Resource.MstDisplay.TXT_MEISHO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[ 1 ].Width = 120;
                    // MEISHO_CD input is capped at 11 characters, counted in characters because
                    // MaxLengthUnit is Char. The IME is enabled but starts off, and Format limits
                    // the allowed character classes.
                    this.masterSpread.Columns[ 1 ].CellType = new TextCellType {
                        MaxLength = 11,
                        MaxLengthUnit = LengthUnit.Char,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                        ImeState = InputMethodState.Off
                    };

                    // 摘要コード.
                    this.masterSpread.Columns[ 2 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.TEKIYO_CD ) ) };
                    this.masterSpread.Columns[ 2 ].Header = Resource.MstDisplay.TXT_TEKIYO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[ 2 ].Width = 120;
                    // TEKIYO_CD has the same settings as MEISHO_CD except that the cap is 36
                    // characters.
                    this.masterSpread.Columns[ 2 ].CellType = new TextCellType {
                        MaxLength = 36,
                        MaxLengthUnit = LengthUnit.Char,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                        ImeState = InputMethodState.Off
                    };

                    // 種目コンボボックスを作成.
                    this.shumokuCombo = new ComboBoxCellType {
                        ContentPath = CommonUtility.GetPropertyName( ( ) => shumoku.SHUMOKU_NM ),
                        SelectedValuePath = CommonUtility.GetPropertyName( ( ) => shumoku.SHUMOKU_CD )
                    };
                    // Each call creates a new combo that replaces whatever shumokuCombo held
                    // before. The field and column 3 again share the same instance.
                    this.masterSpread.Columns[ 3 ].CellType = this.shumokuCombo;
                    this.shumokuCombo.ValueType = ComboBoxValueType.Value;

                    // 種目.
                    this.masterSpread.Columns[ 3 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.SHUMOKU_CD ) ) };
                    this.masterSpread.Columns[ 3 ].Header = Resource.Display.TXT_SHUMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // No Locked line here, so the user can choose a different SHUMOKU_CD from the
                    // drop-down.
                    this.masterSpread.Columns[ 3 ].Width = 120;

                    // 科目コンボボックスを作成.
                    this.kamokuCombo = new ComboBoxCellType {
                        ContentPath = CommonUtility.GetPropertyName( ( ) => kamoku.KAMOKU_NM ),
                        SelectedValuePath = CommonUtility.GetPropertyName( ( ) => kamoku.KAMOKU_CD )
                    };
                    // kamokuCombo is replaced in the same way and shared with column 4.
                    this.masterSpread.Columns[ 4 ].CellType = this.kamokuCombo;
                    this.kamokuCombo.ValueType = ComboBoxValueType.Value;

                    // 科目.
                    this.masterSpread.Columns[ 4 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.KAMOKU_CD ) ) };
                    this.masterSpread.Columns[ 4 ].Header = Resource.Display.TXT_KAMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // Left unlocked, so KAMOKU_CD can be changed through the drop-down.
                    this.masterSpread.Columns[ 4 ].Width = 120;

                    // 細目コンボボックスを作成.
                    this.saimokuCombo = new ComboBoxCellType {
                        ContentPath = CommonUtility.GetPropertyName( ( ) => saimoku.SAIMOKU_NM ),
                        SelectedValuePath = CommonUtility.GetPropertyName( ( ) => saimoku.SAIMOKU_CD )
                    };
                    // saimokuCombo is replaced and shared with column 5 in the same way.
                    this.masterSpread.Columns[ 5 ].CellType = this.saimokuCombo;
                    this.saimokuCombo.ValueType = ComboBoxValueType.Value;

                    // 細目.
                    this.masterSpread.Columns[ 5 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.SAIMOKU_CD ) ) };
                    this.masterSpread.Columns[ 5 ].Header = Resource.Display.TXT_SAIMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    // Left unlocked, like columns 3 and 4.
                    this.masterSpread.Columns[ 5 ].Width = 120;

                    // 金額対象外コード.
                    this.masterSpread.Columns[ 6 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.KINGAKU_TAISHOGAI_CD ) ) };
                    this.masterSpread.Columns[ 6 ].Header = Resource.MstDisplay.TXT_KINGAKU_TAISHOGAI_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[ 6 ].Width = 120;
                    // KINGAKU_TAISHOGAI_CD is capped at 2 characters and uses the same IME and
                    // Format settings as the other code columns.
                    this.masterSpread.Columns[ 6 ].CellType = new TextCellType {
                        MaxLength = 2,
                        MaxLengthUnit = LengthUnit.Char,
                        IsInputMethodEnabled = true,
                        Format = "9Aa",
                        ImeState = InputMethodState.Off
                    };

                    // 元意識掛け率係数.
                    this.masterSpread.Columns[ 7 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.MOTO_ISHIKI_KAKE_RT_KEISU ) ) { Converter = new PercentConverter( ) } };
                    this.masterSpread.Columns[ 7 ].Header = Resource.MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT_KEISU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[ 7 ].Width = 120;
                    // This is the READ number cell without the lock. Here the -9999.99 to 9999.99
                    // bounds and the format limit what is typed; for example 10000.00 lies above
                    // the maximum.
                    this.masterSpread.Columns[ 7 ].CellType = new NumberCellType {
                        MaxValue = 9999.99M,
                        MinValue = -9999.99M,
                        FieldSet = new NumberFieldSet( "#,##0.00,,,-," ),
                        DisplayFieldSet = new NumberDisplayFieldSet( "#,##0.00,,,-," ),
                        SpinButtonVisibility = CellButtonVisibility.Never
                    };

                    // 低意識掛け率係数.
                    this.masterSpread.Columns[ 8 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.TEI_ISHIKI_KAKE_RT_KEISU ) ) { Converter = new PercentConverter( ) } };
                    this.masterSpread.Columns[ 8 ].Header = Resource.MstDisplay.TXT_TEI_ISHIKI_KAKE_RT_KEISU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[ 8 ].Width = 120;
                    // Column 8 gets the same editable number cell as column 7.
                    this.masterSpread.Columns[ 8 ].CellType = new NumberCellType {
                        MaxValue = 9999.99M,
                        MinValue = -9999.99M,
                        FieldSet = new NumberFieldSet( "#,##0.00,,,-," ),
                        DisplayFieldSet = new NumberDisplayFieldSet( "#,##0.00,,,-," ),
                        SpinButtonVisibility = CellButtonVisibility.Never
                    };

                    // 更新者コード.
                    this.masterSpread.Columns[ 9 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.UPDATE_CD ) ) };
                    this.masterSpread.Columns[ 9 ].Width = 100;
                    // These columns stay hidden in WRITE mode too, so UPDATE_CD and BUKEN_NO
                    // cannot be edited in the grid even though they are unlocked.
                    this.masterSpread.Columns[ 9 ].IsVisible = false;

                    // 物件番号.
                    this.masterSpread.Columns[ 10 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.BUKEN_NO ) ) };
                    this.masterSpread.Columns[ 10 ].Width = 100;
                    this.masterSpread.Columns[ 10 ].IsVisible = false;
                    break;

                // REFERENCE mode repeats the READ layout column for column, with every visible
                // column locked. The only difference is column 0's number cell.
                case WindowMode.REFERENCE:

                    // スプレッドの列数を設定.
                    this.masterSpread.ColumnCount = 11;

                    // 発生制御区分.
                    this.masterSpread.Columns[ 0 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.HASEI_SEIGYO_KBN ) ) };
                    this.masterSpread.Columns[ 0 ].Header = Resource.MstDisplay.TXT_HASEI_SEIGYO_KBN + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[ 0 ].Width = 120;
                    // Unlike READ mode, no FieldSet is given, so the number cell's default field
                    // settings apply.
                    this.masterSpread.Columns[ 0 ].CellType = new NumberCellType { SpinButtonVisibility = CellButtonVisibility.Never };
                    // Locked, as are columns 1 to 8 in this mode.
                    this.masterSpread.Columns[ 0 ].Locked = true;

                    // 名称コード.
                    this.masterSpread.Columns[ 1 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.MEISHO_CD ) ) };
                    this.masterSpread.Columns[ 1 ].Header = Resource.MstDisplay.TXT_MEISHO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[ 1 ].Width = 120;
                    this.masterSpread.Columns[ 1 ].CellType = new TextCellType( );
                    this.masterSpread.Columns[ 1 ].Locked = true;

                    // 摘要コード.
                    this.masterSpread.Columns[ 2 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.TEKIYO_CD ) ) };
                    this.masterSpread.Columns[ 2 ].Header = Resource.MstDisplay.TXT_TEKIYO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[ 2 ].Width = 120;
                    // A plain text cell, with no limits, since the column is locked.
                    this.masterSpread.Columns[ 2 ].CellType = new TextCellType( );
                    this.masterSpread.Columns[ 2 ].Locked = true;

                    // 種目コンボボックスを作成.
                    this.shumokuCombo = new ComboBoxCellType {
                        ContentPath = CommonUtility.GetPropertyName( ( ) => shumoku.SHUMOKU_NM ),
                        SelectedValuePath = CommonUtility.GetPropertyName( ( ) => shumoku.SHUMOKU_CD )
                    };
                    // A fresh combo replaces shumokuCombo's previous instance in this mode as
                    // well.
                    this.masterSpread.Columns[ 3 ].CellType = this.shumokuCombo;
                    this.shumokuCombo.ValueType = ComboBoxValueType.Value;

                    // 種目.
                    this.masterSpread.Columns[ 3 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.SHUMOKU_CD ) ) };
                    this.masterSpread.Columns[ 3 ].Header = Resource.Display.TXT_SHUMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[ 3 ].Width = 120;
                    // Locking the combo column keeps SHUMOKU_CD read-only here.
                    this.masterSpread.Columns[ 3 ].Locked = true;

                    // 科目コンボボックスを作成.
                    this.kamokuCombo = new ComboBoxCellType {
                        ContentPath = CommonUtility.GetPropertyName( ( ) => kamoku.KAMOKU_NM ),
                        SelectedValuePath = CommonUtility.GetPropertyName( ( ) => kamoku.KAMOKU_CD )
                    };
                    // kamokuCombo is replaced and shared with column 4, as in the other modes.
                    this.masterSpread.Columns[ 4 ].CellType = this.kamokuCombo;
                    this.kamokuCombo.ValueType = ComboBoxValueType.Value;

                    // 科目.
                    this.masterSpread.Columns[ 4 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.KAMOKU_CD ) ) };
                    this.masterSpread.Columns[ 4 ].Header = Resource.Display.TXT_KAMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[ 4 ].Width = 120;
                    // Locked, so KAMOKU_CD cannot be changed here.
                    this.masterSpread.Columns[ 4 ].Locked = true;

                    // 細目コンボボックスを作成.
                    this.saimokuCombo = new ComboBoxCellType {
                        ContentPath = CommonUtility.GetPropertyName( ( ) => saimoku.SAIMOKU_NM ),
                        SelectedValuePath = CommonUtility.GetPropertyName( ( ) => saimoku.SAIMOKU_CD )
                    };
                    // saimokuCombo is replaced and shared with column 5.
                    this.masterSpread.Columns[ 5 ].CellType = this.saimokuCombo;
                    this.saimokuCombo.ValueType = ComboBoxValueType.Value;

                    // 細目.
                    this.masterSpread.Columns[ 5 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.SAIMOKU_CD ) ) };
                    this.masterSpread.Columns[ 5 ].Header = Resource.Display.TXT_SAIMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[ 5 ].Width = 120;
                    // Locked, so SAIMOKU_CD cannot be changed here.
                    this.masterSpread.Columns[ 5 ].Locked = true;

                    // 金額対象外コード.
                    this.masterSpread.Columns[ 6 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.KINGAKU_TAISHOGAI_CD ) ) };
                    this.masterSpread.Columns[ 6 ].Header = Resource.MstDisplay.TXT_KINGAKU_TAISHOGAI_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[ 6 ].Width = 120;
                    this.masterSpread.Columns[ 6 ].CellType = new TextCellType( );
                    // A locked plain text cell, matching READ mode.
                    this.masterSpread.Columns[ 6 ].Locked = true;

                    // 元意識掛け率係数.
                    this.masterSpread.Columns[ 7 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.MOTO_ISHIKI_KAKE_RT_KEISU ) ) { Converter = new PercentConverter( ) } };
                    this.masterSpread.Columns[ 7 ].Header = Resource.MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT_KEISU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[ 7 ].Width = 120;
                    // Same range and format as the other modes; the lock below makes it display
                    // only.
                    this.masterSpread.Columns[ 7 ].CellType = new NumberCellType {
                        MaxValue = 9999.99M,
                        MinValue = -9999.99M,
                        FieldSet = new NumberFieldSet( "#,##0.00,,,-," ),
                        DisplayFieldSet = new NumberDisplayFieldSet( "#,##0.00,,,-," ),
                        SpinButtonVisibility = CellButtonVisibility.Never
                    };
                    this.masterSpread.Columns[ 7 ].Locked = true;

                    // 低意識掛け率係数.
                    this.masterSpread.Columns[ 8 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.TEI_ISHIKI_KAKE_RT_KEISU ) ) { Converter = new PercentConverter( ) } };
                    this.masterSpread.Columns[ 8 ].Header = Resource.MstDisplay.TXT_TEI_ISHIKI_KAKE_RT_KEISU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[ 8 ].Width = 120;
                    // Column 8 mirrors column 7: same converter, range, format and lock.
                    this.masterSpread.Columns[ 8 ].CellType = new NumberCellType {
                        MaxValue = 9999.99M,
                        MinValue = -9999.99M,
                        FieldSet = new NumberFieldSet( "#,##0.00,,,-," ),
                        DisplayFieldSet = new NumberDisplayFieldSet( "#,##0.00,,,-," ),
                        SpinButtonVisibility = CellButtonVisibility.Never
                    };
                    this.masterSpread.Columns[ 8 ].Locked = true;

                    // 更新者コード.
                    this.masterSpread.Columns[ 9 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.UPDATE_CD ) ) };
                    this.masterSpread.Columns[ 9 ].Width = 100;
                    // Hidden columns that keep UPDATE_CD and BUKEN_NO attached to each row, as in
                    // the other modes.
                    this.masterSpread.Columns[ 9 ].IsVisible = false;

                    // 物件番号.
                    this.masterSpread.Columns[ 10 ].DataField = new BindingDataField { Binding = new Binding( CommonUtility.GetPropertyName( ( ) => udt.BUKEN_NO ) ) };
                    this.masterSpread.Columns[ 10 ].Width = 100;
                    this.masterSpread.Columns[ 10 ].IsVisible = false;
                    break;

                // Any other mode sets no columns and leaves ColumnCount unchanged, but the tree
                // template below is still applied.
                default:
                    break;
            }

            // ツリーのテンプレート設定.
            var vmTree = new VmTree<UdtShumokuKamokuSaimokuTree>( new UdtShumokuKamokuSaimokuTree( ) );
            // The template makes each node read its children from the Children property, so the
            // tree expands level by level through nested nodes. vmTree appears only in the lambda
            // that yields that property name.
            var bdm = new HierarchicalDataTemplate {
                ItemsSource = new Binding( CommonUtility.GetPropertyName( ( ) => vmTree.Children ) )
            };
            // FrameworkElementFactory builds the template's visual tree in code, drawing each node
            // as a TextBlock.
            var bef = new FrameworkElementFactory( typeof( TextBlock ) );
            // Unlike every other path here, this one is a string literal. It reads KOMOKU_NM
            // through a property named Tree on each node, so renaming either property gives no
            // compile error; WPF reports binding errors only at run time.
            bef.SetBinding( TextBlock.TextProperty, new Binding( "Tree.KOMOKU_NM" ) );
            bdm.VisualTree = bef;
            // Assigning ItemTemplate sets how masterTree draws its items. The node type
            // UdtShumokuKamokuSaimokuTree is named only in the vmTree construction above.
            this.masterTree.ItemTemplate = bdm;
        }
    }
}
