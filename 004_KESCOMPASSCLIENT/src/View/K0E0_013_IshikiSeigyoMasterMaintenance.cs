/*
 * Sets up the eleven columns of the master maintenance grid for ishiki-seigyo rows according to
 * the window mode, then builds the item template for the master tree. settingSpreadField reads
 * myMode and writes masterSpread, the three combo cell type members and masterTree. Each mode
 * branch binds the same properties in the same column order, so a column index means the same
 * field in every mode. READ and REFERENCE lock every visible column. WRITE leaves locking alone
 * and instead limits what can be typed in each column. The tree template after the switch is
 * applied whatever the mode.
 */
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using System.Windows.Data;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Common.Converter; //パーセント対応
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// AC008 意識制御明細書経理処理規定別処理:意識制御マスタメンテ
    /// </summary>
    public partial class K0E0_013_IshikiSeigyoMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// 各モード共通で必要なＳｐｒｅａｄのフィールド設定を行エンティティの情報を元に各モード別に設定する。
        /// </summary>
        public override void settingSpreadField()
        {
            //意識制御
            UdtMstIshikiSeigyo udt = new UdtMstIshikiSeigyo();
            //種目
            UdtMstShumoku shumoku = new UdtMstShumoku();
            //科目
            UdtMstKamoku kamoku = new UdtMstKamoku();
            //細目
            UdtMstSaimoku saimoku = new UdtMstSaimoku();

            // Each case sets ColumnCount to 11 first, and the Columns[0] through Columns[10]
            // accesses that follow depend on it. A myMode value other than READ, WRITE or
            // REFERENCE matches no case, so the column setup is left as it was, but the tree
            // template below is still built and assigned.
            switch (this.myMode)
            {
                //参照モードの場合
                case K000_BaseMasterMaintenance.WindowMode.READ:
                    ((GcSpreadGrid)this.masterSpread).ColumnCount = 11;
                    //発生制御区分
                    NumberCellType numCell = new NumberCellType();
                    // All C# switch sections share one scope, so textCell and numCell2 declared
                    // here are the same variables the WRITE and REFERENCE sections use later. That
                    // is why those sections assign them again before reading them.
                    TextCellType textCell = new TextCellType();
                    // Every column that receives numCell2 below gets a freshly constructed
                    // instance first, so no two columns share one NumberCellType object.
                    NumberCellType numCell2 = new NumberCellType();

                    // Column 0 binds HASEI_SEIGYO_KBN. As with every column here, the path string
                    // comes from GetPropertyName over a lambda on udt rather than a literal.
                    // Visible headers take the resource text with TXT_REQUIRED_ITEM appended.
                    var binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.HASEI_SEIGYO_KBN)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[0].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_HASEI_SEIGYO_KBN + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[0].Width = 120;
                    // In READ, a NumberFieldSet is built without a pattern string, unlike the two
                    // coefficient columns, which pass an explicit pattern.
                    NumberFieldSet numfs = new NumberFieldSet();
                    // numCell is replaced here, so the instance created at the top of the case is
                    // not the one attached to column 0.
                    numCell = new NumberCellType();
                    // The field set is attached before the cell type goes to column 0. Because the
                    // column holds a reference to the same object, the order would not matter
                    // either way.
                    numCell.FieldSet = numfs;
                    // The spin buttons are shown, but column 0 is locked two lines below, so in
                    // this mode the value is displayed and cannot be changed.
                    numCell.SpinButtonVisibility = CellButtonVisibility.Visible;
                    ((GcSpreadGrid)this.masterSpread).Columns[0].CellType = numCell;
                    ((GcSpreadGrid)this.masterSpread).Columns[0].Locked = true;
                    //明書コード
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.MEISHO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[1].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MEISHO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[1].Width = 120;
                    // Column 1 gets a plain TextCellType with no length or character limits. Since
                    // the column is locked here, the input limits for this field are set only in
                    // the WRITE branch.
                    textCell = new TextCellType();
                    ((GcSpreadGrid)this.masterSpread).Columns[1].CellType = textCell;
                    ((GcSpreadGrid)this.masterSpread).Columns[1].Locked = true;
                    //摘要コード
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.TEKIYO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[2].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEKIYO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[2].Width = 120;
                    // Column 2 gets a new plain TextCellType rather than reusing column 1's, so
                    // each column owns its own cell type object.
                    textCell = new TextCellType();
                    ((GcSpreadGrid)this.masterSpread).Columns[2].CellType = textCell;
                    ((GcSpreadGrid)this.masterSpread).Columns[2].Locked = true;
                    //種目
                    shumokuCombo = new ComboBoxCellType();
                    // For the combo in column 3, ContentPath picks the item property shown to the
                    // user (SHUMOKU_NM). SelectedValuePath picks the item property stored in the
                    // cell (SHUMOKU_CD), which the binding below ties to the row's SHUMOKU_CD. The
                    // row therefore stores a code and displays the matching name.
                    shumokuCombo.ContentPath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_NM);  //表示項目を指定
                    // The shumoku instance exists only as a lambda target so GetPropertyName can
                    // produce these path strings.
                    shumokuCombo.SelectedValuePath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_CD);//SelectedValue値を指定
                    ((GcSpreadGrid)this.masterSpread).Columns[3].CellType = shumokuCombo;
                    // ValueType is set after the cell type is already attached to column 3. It
                    // still takes effect because Columns[3].CellType refers to this same object.
                    // String matches the code property the cell is bound to.
                    shumokuCombo.ValueType = ComboBoxValueType.String;
                    // Column 3's data field is the row's SHUMOKU_CD, the same kind of value named
                    // by SelectedValuePath above, so the bound code and the item codes can be
                    // compared.
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.SHUMOKU_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[3].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SHUMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[3].Width = 120;
                    ((GcSpreadGrid)this.masterSpread).Columns[3].Locked = true;
                    //科目
                    kamokuCombo = new ComboBoxCellType();
                    // Column 4 repeats the column 3 pattern for kamoku: KAMOKU_NM is displayed and
                    // KAMOKU_CD is the stored value.
                    kamokuCombo.ContentPath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);  //表示項目を指定
                    // The kamoku instance serves only to produce these path strings through
                    // GetPropertyName.
                    kamokuCombo.SelectedValuePath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);//SelectedValue値を指定
                    ((GcSpreadGrid)this.masterSpread).Columns[4].CellType = kamokuCombo;
                    // As with column 3, this setting reaches column 4 even though the cell type
                    // was attached on the line before.
                    kamokuCombo.ValueType = ComboBoxValueType.String;
                    // The row's KAMOKU_CD is the value column 4 binds, paired with the combo's
                    // KAMOKU_CD selected-value path.
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.KAMOKU_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[4].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[4].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[4].Width = 120;
                    ((GcSpreadGrid)this.masterSpread).Columns[4].Locked = true;
                    //細目
                    saimokuCombo = new ComboBoxCellType();
                    // Column 5 repeats the pattern for saimoku: SAIMOKU_NM is displayed and
                    // SAIMOKU_CD is stored.
                    saimokuCombo.ContentPath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_NM);  //表示項目を指定
                    // The saimoku instance only supplies the lambda target for the selected-value
                    // path.
                    saimokuCombo.SelectedValuePath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_CD);//SelectedValue値を指定
                    ((GcSpreadGrid)this.masterSpread).Columns[5].CellType = saimokuCombo;
                    // String value type again, set after attachment; the shared object reference
                    // makes it apply to column 5.
                    saimokuCombo.ValueType = ComboBoxValueType.String;
                    // Column 5 binds the row's SAIMOKU_CD. The three combo columns 3–5 are each
                    // locked in this mode.
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.SAIMOKU_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[5].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[5].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[5].Width = 120;
                    ((GcSpreadGrid)this.masterSpread).Columns[5].Locked = true;
                    //行区分
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.KINGAKU_TAISHOGAI_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[6].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[6].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KINGAKU_TAISHOGAI_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[6].Width = 120;
                    // Column 6 binds KINGAKU_TAISHOGAI_CD and shows it as unrestricted, locked
                    // text.
                    textCell = new TextCellType();
                    ((GcSpreadGrid)this.masterSpread).Columns[6].CellType = textCell;
                    ((GcSpreadGrid)this.masterSpread).Columns[6].Locked = true;

                    //金額項目はパーセントフォーマットにする
                    //元意識掛率係数
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.MOTO_ISHIKI_KAKE_RT_KEISU)) };
                    // The PercentConverter sits between the MOTO_ISHIKI_KAKE_RT_KEISU property and
                    // the cell. The number range and format set below therefore apply to the
                    // converted value the cell receives, not to the raw stored value.
                    binding.Converter = new PercentConverter();
                    ((GcSpreadGrid)this.masterSpread).Columns[7].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[7].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT_KEISU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[7].Width = 120;
                    // A new NumberCellType is created for column 7, so later changes to numCell2
                    // for column 8 cannot affect this column.
                    numCell2 = new NumberCellType();
                    // 9999.99 is the upper bound of the cell value, meaning the value after the
                    // converter has been applied.
                    numCell2.MaxValue = 9999.99M;
                    // Negative values are allowed down to -9999.99, mirroring the upper bound.
                    numCell2.MinValue = -9999.99M;
                    // The FieldSet pattern governs how the number is laid out while the cell is
                    // being edited.
                    numCell2.FieldSet = new NumberFieldSet("#,##0.00,,,-,");
                    // The DisplayFieldSet uses the same pattern string, so the value looks the
                    // same whether or not the cell is in edit mode.
                    numCell2.DisplayFieldSet = new NumberDisplayFieldSet("#,##0.00,,,-,");
                    // Spin buttons are shown, but column 7 is locked below, so in READ they do not
                    // lead to an edit.
                    numCell2.SpinButtonVisibility = CellButtonVisibility.Visible;
                    ((GcSpreadGrid)this.masterSpread).Columns[7].CellType = numCell2;
                    ((GcSpreadGrid)this.masterSpread).Columns[7].Locked = true;

                    //手入力意識掛率係数
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.TEI_ISHIKI_KAKE_RT_KEISU)) };
                    // Column 8 uses its own PercentConverter instance with the same role as column
                    // 7's, applied to TEI_ISHIKI_KAKE_RT_KEISU.
                    binding.Converter = new PercentConverter();
                    ((GcSpreadGrid)this.masterSpread).Columns[8].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[8].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_ISHIKI_KAKE_RT_KEISU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[8].Width = 120;
                    // Column 8 gets a fresh NumberCellType; reusing column 7's object would tie
                    // the two columns' settings together.
                    numCell2 = new NumberCellType();
                    // Same ±9999.99 range as column 7, checked against the converted cell value.
                    numCell2.MaxValue = 9999.99M;
                    // With the minimum set, the range for this column runs from -9999.99 to
                    // 9999.99.
                    numCell2.MinValue = -9999.99M;
                    // The input pattern is identical to column 7's, so the two coefficient columns
                    // edit alike.
                    numCell2.FieldSet = new NumberFieldSet("#,##0.00,,,-,");
                    // The display pattern matches the input pattern, as in column 7.
                    numCell2.DisplayFieldSet = new NumberDisplayFieldSet("#,##0.00,,,-,");
                    // Spin buttons are visible; Locked on the next line keeps the column read-only
                    // in this mode.
                    numCell2.SpinButtonVisibility = CellButtonVisibility.Visible;
                    ((GcSpreadGrid)this.masterSpread).Columns[8].CellType = numCell2;
                    ((GcSpreadGrid)this.masterSpread).Columns[8].Locked = true;
               


                    //更新者
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[9].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[9].Width = 100;
                    ((GcSpreadGrid)this.masterSpread).Columns[9].IsVisible = false;
                    //世代No
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.SEDAI_NO)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[10].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[10].Width = 100;
                    ((GcSpreadGrid)this.masterSpread).Columns[10].IsVisible = false;
                    // Before this break, columns 9 and 10 are bound to UPDATE_CD and SEDAI_NO but
                    // set IsVisible false. Their values stay with each row's binding without being
                    // shown, and they get no header or cell type.
                    break;
                //登録モードの場合
                case K000_BaseMasterMaintenance.WindowMode.WRITE:
                    ((GcSpreadGrid)this.masterSpread).ColumnCount = 11;
                    //発生制御区分
                    textCell = new TextCellType();
                    // numCell2 is assigned here because this section reads it later, and the
                    // shared switch scope requires a definite assignment in this path. numCell is
                    // not assigned or used in WRITE.
                    numCell2 = new NumberCellType();

                    // Column 0 binds the same HASEI_SEIGYO_KBN property as in READ, keeping the
                    // column order identical across modes.
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.HASEI_SEIGYO_KBN)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[0].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_HASEI_SEIGYO_KBN + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[0].Width = 120;
                    // In WRITE, column 0 is a text cell rather than a number cell, so its input
                    // rules come from Format instead of a numeric range.
                    textCell = new TextCellType();
                    // GrapeCity's TextCellType format "9" allows half-width digits only. No
                    // MaxLength is set, so the cell does not limit how many digits are entered.
                    textCell.Format = "9";
                    ((GcSpreadGrid)this.masterSpread).Columns[0].CellType = textCell;
                    //明書コード
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.MEISHO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[1].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MEISHO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[1].Width = 120;
                    // Column 1 gets an editor with both a length limit and a character-class
                    // limit.
                    textCell = new TextCellType();
                    // At most 11 characters can be entered for MEISHO_CD.
                    textCell.MaxLength = 11;
                    // LengthUnit.Char counts characters, not bytes, so the limit is eleven
                    // characters.
                    textCell.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Char;
                    // The IME is enabled for the cell but started in the off state two lines
                    // below.
                    textCell.IsInputMethodEnabled = true;
                    // "9Aa" allows half-width digits plus uppercase and lowercase half-width
                    // letters. For example, "AB12cd" fits, while symbols and full-width characters
                    // do not.
                    textCell.Format = "9Aa";
                    // Starting with the IME off means typing goes in as half-width characters,
                    // which is what the format above accepts.
                    textCell.ImeState = System.Windows.Input.InputMethodState.Off;
                    ((GcSpreadGrid)this.masterSpread).Columns[1].CellType = textCell;
                    //摘要コード
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.TEKIYO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[2].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEKIYO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[2].Width = 120;
                    // Column 2 gets its own editor, with the same settings as column 1 except for
                    // the length limit.
                    textCell = new TextCellType();
                    // TEKIYO_CD allows up to 36 characters, compared with 11 for MEISHO_CD.
                    textCell.MaxLength = 36;
                    // The length is again counted in characters.
                    textCell.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Char;
                    // The IME is available but starts off, as in column 1.
                    textCell.IsInputMethodEnabled = true;
                    // Same half-width digit and letter set as column 1.
                    textCell.Format = "9Aa";
                    // Starting with the IME off keeps default input half-width.
                    textCell.ImeState = System.Windows.Input.InputMethodState.Off;
                    ((GcSpreadGrid)this.masterSpread).Columns[2].CellType = textCell;
                    //種目
                    shumokuCombo = new ComboBoxCellType();
                    // In WRITE, the combo columns are not locked, so the user picks a SHUMOKU_NM
                    // from the items and the cell stores that item's SHUMOKU_CD.
                    shumokuCombo.ContentPath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_NM);  //表示項目を指定
                    // The selected item's SHUMOKU_CD becomes the cell value written through the
                    // binding two lines down.
                    shumokuCombo.SelectedValuePath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_CD);//SelectedValue値を指定
                    ((GcSpreadGrid)this.masterSpread).Columns[3].CellType = shumokuCombo;
                    // Any other member that reads shumokuCombo sees the instance created by the
                    // most recent call of this method.
                    shumokuCombo.ValueType = ComboBoxValueType.String;
                    // Choosing a combo item updates SHUMOKU_CD on the row through this binding.
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.SHUMOKU_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[3].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SHUMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[3].Width = 120;
                    //科目
                    kamokuCombo = new ComboBoxCellType();
                    // Column 4 lets the user choose a kamoku by name while storing its code.
                    kamokuCombo.ContentPath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);  //表示項目を指定
                    // KAMOKU_CD is the value written to the row.
                    kamokuCombo.SelectedValuePath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);//SelectedValue値を指定
                    ((GcSpreadGrid)this.masterSpread).Columns[4].CellType = kamokuCombo;
                    // String value type, matching the code property the cell is bound to.
                    kamokuCombo.ValueType = ComboBoxValueType.String;
                    // The row's KAMOKU_CD receives the selected item's code.
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.KAMOKU_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[4].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[4].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[4].Width = 120;
                    //細目
                    saimokuCombo = new ComboBoxCellType();
                    // Column 5 lets the user choose a saimoku by name while storing its code.
                    saimokuCombo.ContentPath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_NM);  //表示項目を指定
                    // SAIMOKU_CD is the stored value.
                    saimokuCombo.SelectedValuePath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_CD);//SelectedValue値を指定
                    ((GcSpreadGrid)this.masterSpread).Columns[5].CellType = saimokuCombo;
                    // Set after attachment; it applies through the shared object reference.
                    saimokuCombo.ValueType = ComboBoxValueType.String;
                    // The row's SAIMOKU_CD receives the selected item's code.
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.SAIMOKU_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[5].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[5].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[5].Width = 120;
                    //行区分
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.KINGAKU_TAISHOGAI_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[6].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[6].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KINGAKU_TAISHOGAI_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[6].Width = 120;
                    // Column 6 becomes an editable text cell in WRITE, with the tightest length
                    // limit of the three text code columns.
                    textCell = new TextCellType();
                    //行区分 長処理での利用のための仕様の変更（仕様変更前までに登録されている行区分の値を踏まえ制限を行う）
                    textCell.MaxLength = 2;
                    // Because the unit is characters, two characters such as "A1" are the most
                    // that fit.
                    textCell.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Char;
                    // IME handling is the same as for columns 1 and 2.
                    textCell.IsInputMethodEnabled = true;
                    // Only half-width digits and letters are accepted.
                    textCell.Format = "9Aa";
                    // Starting with the IME off keeps default input half-width.
                    textCell.ImeState = System.Windows.Input.InputMethodState.Off;
                    ((GcSpreadGrid)this.masterSpread).Columns[6].CellType = textCell;

                    //金額項目はパーセントフォーマットにする
                    //元意識掛率係数
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.MOTO_ISHIKI_KAKE_RT_KEISU)) };
                    // Because column 7 is editable here, values typed into the cell also pass
                    // through the converter on their way back to MOTO_ISHIKI_KAKE_RT_KEISU.
                    binding.Converter = new PercentConverter();
                    ((GcSpreadGrid)this.masterSpread).Columns[7].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[7].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT_KEISU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[7].Width = 120;
                    // A fresh instance is created for column 7 in WRITE.
                    numCell2 = new NumberCellType();
                    // Entries above 9999.99 fall outside this cell's range.
                    numCell2.MaxValue = 9999.99M;
                    // Entries below -9999.99 fall outside this cell's range.
                    numCell2.MinValue = -9999.99M;
                    // The edit pattern is the same as in the read-only modes, so editing looks the
                    // same everywhere.
                    numCell2.FieldSet = new NumberFieldSet("#,##0.00,,,-,");
                    // The display pattern matches the edit pattern.
                    numCell2.DisplayFieldSet = new NumberDisplayFieldSet("#,##0.00,,,-,");
                    // The spin buttons are usable in this mode because the column is not locked.
                    numCell2.SpinButtonVisibility = CellButtonVisibility.Visible;
                    ((GcSpreadGrid)this.masterSpread).Columns[7].CellType = numCell2;

                    //手入力意識掛率係数
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.TEI_ISHIKI_KAKE_RT_KEISU)) };
                    // Edits to column 8 likewise go back through the converter into
                    // TEI_ISHIKI_KAKE_RT_KEISU.
                    binding.Converter = new PercentConverter();
                    ((GcSpreadGrid)this.masterSpread).Columns[8].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[8].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_ISHIKI_KAKE_RT_KEISU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[8].Width = 120;
                    // Column 8 gets its own editable NumberCellType.
                    numCell2 = new NumberCellType();
                    // Same upper bound as column 7.
                    numCell2.MaxValue = 9999.99M;
                    // Same lower bound as column 7.
                    numCell2.MinValue = -9999.99M;
                    // Same edit pattern as column 7.
                    numCell2.FieldSet = new NumberFieldSet("#,##0.00,,,-,");
                    // Same display pattern as column 7.
                    numCell2.DisplayFieldSet = new NumberDisplayFieldSet("#,##0.00,,,-,");
                    // The spin buttons step the value within the range above.
                    numCell2.SpinButtonVisibility = CellButtonVisibility.Visible;
                    ((GcSpreadGrid)this.masterSpread).Columns[8].CellType = numCell2;
                
             
                    //更新者
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[9].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[9].Width = 100;
                    ((GcSpreadGrid)this.masterSpread).Columns[9].IsVisible = false;
                    //世代No
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.SEDAI_NO)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[10].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[10].Width = 100;
                    ((GcSpreadGrid)this.masterSpread).Columns[10].IsVisible = false;
                    // This break ends WRITE. The hidden UPDATE_CD and SEDAI_NO columns are
                    // configured the same way as in the other two modes.
                    break;
                //参照モードの場合
                case K000_BaseMasterMaintenance.WindowMode.REFERENCE:
                    ((GcSpreadGrid)this.masterSpread).ColumnCount = 11;
                    //発生制御区分
                    numCell = new NumberCellType();
                    // In REFERENCE, textCell, like numCell2, is assigned because this section
                    // reads it, as required by the shared switch scope.
                    textCell = new TextCellType();
                    // numCell2 is given an instance here and replaced again before each
                    // coefficient column uses it.
                    numCell2 = new NumberCellType();

                    // Column 0's binding, width and header match the other modes.
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.HASEI_SEIGYO_KBN)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[0].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_HASEI_SEIGYO_KBN + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[0].Width = 120;
                    // Unlike READ, no NumberFieldSet is attached here, so column 0 uses
                    // NumberCellType's own default field set.
                    numCell = new NumberCellType();
                    //明細書経理部処理規定電算処理状況表のマスタで制限をかける
                    numCell.SpinButtonVisibility = CellButtonVisibility.Visible;
                    
                    ((GcSpreadGrid)this.masterSpread).Columns[0].CellType = numCell;
                    ((GcSpreadGrid)this.masterSpread).Columns[0].Locked = true;
                    //明書コード
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.MEISHO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[1].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MEISHO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[1].Width = 120;
                    // Column 1 is plain locked text, as in READ.
                    textCell = new TextCellType();
                    ((GcSpreadGrid)this.masterSpread).Columns[1].CellType = textCell;
                    ((GcSpreadGrid)this.masterSpread).Columns[1].Locked = true;
                    //摘要コード
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.TEKIYO_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[2].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEKIYO_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[2].Width = 120;
                    // Column 2 is plain locked text, as in READ.
                    textCell = new TextCellType();
                    ((GcSpreadGrid)this.masterSpread).Columns[2].CellType = textCell;
                    ((GcSpreadGrid)this.masterSpread).Columns[2].Locked = true;
                    //種目
                    shumokuCombo = new ComboBoxCellType();
                    // The combo setup for column 3 matches READ, including the lock.
                    shumokuCombo.ContentPath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_NM);  //表示項目を指定
                    // SHUMOKU_CD remains the stored value.
                    shumokuCombo.SelectedValuePath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_CD);//SelectedValue値を指定
                    ((GcSpreadGrid)this.masterSpread).Columns[3].CellType = shumokuCombo;
                    // String value type, applied through the shared reference.
                    shumokuCombo.ValueType = ComboBoxValueType.String;
                    // The binding is the same as in the other modes.
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.SHUMOKU_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[3].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SHUMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[3].Width = 120;
                    ((GcSpreadGrid)this.masterSpread).Columns[3].Locked = true;
                    //科目
                    kamokuCombo = new ComboBoxCellType();
                    // Column 4 repeats the kamoku combo setup, locked.
                    kamokuCombo.ContentPath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);  //表示項目を指定
                    // KAMOKU_CD is the selected-value path.
                    kamokuCombo.SelectedValuePath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);//SelectedValue値を指定
                    ((GcSpreadGrid)this.masterSpread).Columns[4].CellType = kamokuCombo;
                    // The value type is set after attachment, as elsewhere.
                    kamokuCombo.ValueType = ComboBoxValueType.String;
                    // The binding to KAMOKU_CD is the same as in the other modes.
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.KAMOKU_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[4].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[4].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[4].Width = 120;
                    ((GcSpreadGrid)this.masterSpread).Columns[4].Locked = true;
                    //細目
                    saimokuCombo = new ComboBoxCellType();
                    // Column 5 repeats the saimoku combo setup, locked.
                    saimokuCombo.ContentPath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_NM);  //表示項目を指定
                    // SAIMOKU_CD is the selected-value path.
                    saimokuCombo.SelectedValuePath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => saimoku.SAIMOKU_CD);//SelectedValue値を指定
                    ((GcSpreadGrid)this.masterSpread).Columns[5].CellType = saimokuCombo;
                    // String value type for column 5.
                    saimokuCombo.ValueType = ComboBoxValueType.String;
                    // The binding to SAIMOKU_CD is the same as in the other modes.
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.SAIMOKU_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[5].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[5].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[5].Width = 120;
                    ((GcSpreadGrid)this.masterSpread).Columns[5].Locked = true;
                    //行区分
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.KINGAKU_TAISHOGAI_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[6].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[6].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KINGAKU_TAISHOGAI_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[6].Width = 120;
                    // Column 6 is plain locked text, without the two-character limit used in
                    // WRITE.
                    textCell = new TextCellType();
                    ((GcSpreadGrid)this.masterSpread).Columns[6].CellType = textCell;
                    ((GcSpreadGrid)this.masterSpread).Columns[6].Locked = true;


                    //金額項目はパーセントフォーマットにする
                    //元意識掛率係数
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.MOTO_ISHIKI_KAKE_RT_KEISU)) };
                    // The converter is applied to column 7, as in the other modes, so the
                    // displayed number matches what WRITE would show.
                    binding.Converter = new PercentConverter();
                    ((GcSpreadGrid)this.masterSpread).Columns[7].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[7].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT_KEISU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[7].Width = 120;
                    // A fresh cell type is created for column 7.
                    numCell2 = new NumberCellType();
                    // Upper bound of 9999.99.
                    numCell2.MaxValue = 9999.99M;
                    // Lower bound of -9999.99.
                    numCell2.MinValue = -9999.99M;
                    // Same edit pattern as the other modes.
                    numCell2.FieldSet = new NumberFieldSet("#,##0.00,,,-,");
                    // Same display pattern as the other modes.
                    numCell2.DisplayFieldSet = new NumberDisplayFieldSet("#,##0.00,,,-,");
                    // The spin buttons are shown, but the column is locked below.
                    numCell2.SpinButtonVisibility = CellButtonVisibility.Visible;
                    ((GcSpreadGrid)this.masterSpread).Columns[7].CellType = numCell2;
                    ((GcSpreadGrid)this.masterSpread).Columns[7].Locked = true;

                    //手入力意識掛率係数
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.TEI_ISHIKI_KAKE_RT_KEISU)) };
                    // The converter is applied to column 8 in this mode as well.
                    binding.Converter = new PercentConverter();
                    ((GcSpreadGrid)this.masterSpread).Columns[8].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[8].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_ISHIKI_KAKE_RT_KEISU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    ((GcSpreadGrid)this.masterSpread).Columns[8].Width = 120;
                    // A fresh cell type is created for column 8.
                    numCell2 = new NumberCellType();
                    // Upper bound of 9999.99.
                    numCell2.MaxValue = 9999.99M;
                    // Lower bound of -9999.99.
                    numCell2.MinValue = -9999.99M;
                    // Same edit pattern as column 7.
                    numCell2.FieldSet = new NumberFieldSet("#,##0.00,,,-,");
                    // Same display pattern as column 7.
                    numCell2.DisplayFieldSet = new NumberDisplayFieldSet("#,##0.00,,,-,");
                    // The spin buttons are shown; Locked follows.
                    numCell2.SpinButtonVisibility = CellButtonVisibility.Visible;
                    ((GcSpreadGrid)this.masterSpread).Columns[8].CellType = numCell2;
                    ((GcSpreadGrid)this.masterSpread).Columns[8].Locked = true;
                   
                 
                    //更新者
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[9].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[9].Width = 100;
                    ((GcSpreadGrid)this.masterSpread).Columns[9].IsVisible = false;
                    //世代No
                    binding = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.SEDAI_NO)) };
                    ((GcSpreadGrid)this.masterSpread).Columns[10].DataField = new BindingDataField() { Binding = binding };
                    ((GcSpreadGrid)this.masterSpread).Columns[10].Width = 100;
                    ((GcSpreadGrid)this.masterSpread).Columns[10].IsVisible = false;
                    // This break ends REFERENCE, whose layout matches READ except that column 0
                    // has no explicit field set.
                    break;
            }
            #region 樹形リストテンプレートの設定
            //樹形リストのデータの型を基の型に指定
            VmTree<UdtShumokuKamokuSaimokuTree> test = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());

            // The test instance above exists so GetPropertyName can name its Children property for
            // the binding path.
            HierarchicalDataTemplate data = new HierarchicalDataTemplate();
            //ホルダーの明細の入ったオブジェクトをパスに指定
            Binding binding2 = new Binding { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => test.Children)) };
            // The ItemsSource binding tells the tree to take each node's child items from
            // Children. A HierarchicalDataTemplate is reused for those children, so nested nodes
            // to any depth are expanded through the same property.
            data.ItemsSource = binding2;

            //表示する文字をフレームワーク要素でビジュアルに表示させる
            FrameworkElementFactory d = new FrameworkElementFactory(typeof(TextBlock));
            // Each node is rendered as a TextBlock whose text comes from Tree.KOMOKU_NM on the
            // node. This path is a literal string, unlike the lambda-based paths above, so a
            // mistyped name would surface only when the binding runs.
            d.SetBinding(TextBlock.TextProperty, new Binding("Tree.KOMOKU_NM"));

            //テンプレートを設定する
            data.VisualTree = d;
            // ItemsSource and VisualTree are filled in before the template is handed to
            // masterTree. WPF seals a template once it is in use, and changing a sealed template
            // throws. Each call replaces any earlier template.
            masterTree.ItemTemplate = data;
            #endregion
        }
    }
}
/* ------------- End of source file ------------- */
