/*
 * Builds the master grid's column layout for the current screen mode, and the item template of the
 * tree beside it. settingSpreadField reads myMode and takes exactly one of three branches (READ,
 * WRITE, REFERENCE). Each branch sets ColumnCount to 13 and binds columns 0 to 12 to the same
 * UdtMstIshikiB properties in the same order, so the three layouts stay parallel column for
 * column. READ and REFERENCE lock the visible columns, while WRITE leaves them editable and adds
 * input limits. Every call replaces the shared meishoCombo and tekiyoInfoCombo members, and the
 * tree template is built afterwards for any mode.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Converter;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Interaction logic for K0E0_018_IshikiBMasterMaintenance.xaml
    /// </summary>
    public partial class K0E0_018_IshikiBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region カスタムメソッド

        /// <summary>
        /// SpreadのColumn構成の設定
        /// </summary>
        public override void settingSpreadField()
        {
            //名称マスタ UDT
            UdtMstIshikiB udtIshikiB = new UdtMstIshikiB();
            // The UDT instances here are used only inside the property-name expressions below, and
            // their field values are never read. Because the paths come from lambdas rather than
            // literals, renaming one of these properties breaks compilation instead of leaving a
            // stale binding path.
            UdtMstBuzaiMeisho udtBuzaiMeisho = new UdtMstBuzaiMeisho();
            // udtTekiyoInf supplies the display path and value path for the column 1 combo in
            // every branch; like udtBuzaiMeisho, it only names properties.
            UdtMstBuzaiTekiyoInf udtTekiyoInf = new UdtMstBuzaiTekiyoInf();

            //---------------------参照用出力
            if (myMode == WindowMode.READ)
            {
                //Columnの数
                masterSpread.ColumnCount = 13;

                #region Column0 --名称コード--------------------------------

                // A new combo cell type replaces whatever meishoCombo held from an earlier call.
                // This method sets only its paths and value type and assigns it no ItemsSource.
                meishoCombo = new GrapeCity.Windows.SpreadGrid.ComboBoxCellType();
                // Each drop-down item shows its MOTO_NM value as its text.
                meishoCombo.ContentPath = CommonUtility.GetPropertyName(() => udtBuzaiMeisho.MOTO_NM);
                // MEISHO_CD of the chosen item is the value the combo can report; whether the cell
                // holds that value or the text is decided by ValueType below.
                meishoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => udtBuzaiMeisho.MEISHO_CD);

                // The column keeps a reference to this same object, so setting ValueType on the
                // next line still takes effect after the assignment.
                this.masterSpread.Columns[0].CellType = meishoCombo;
                // In READ the cell value is the item text (the MOTO_NM content) rather than the
                // MEISHO_CD selected value. WRITE uses SelectedValue instead, so changing this
                // alters what the bound MEISHO_CD property exchanges with the cell.
                meishoCombo.ValueType = GrapeCity.Windows.SpreadGrid.ComboBoxValueType.Text;

                //バインディング設定
                var bind1 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.MEISHO_CD)) };
                // Column 0 reads MEISHO_CD from each row object. Every column in this method uses
                // the same Binding-inside-BindingDataField pattern, and only the path and
                // sometimes a converter vary.
                this.masterSpread.Columns[0].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind1 };

                //ヘッダー設定
                this.masterSpread.Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MEISHO_CD
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                // In all three branches, columns 0 to 8 are 120 wide and the two MOTO_ code
                // columns are 100 wide.
                this.masterSpread.Columns[0].Width = 120;
                // Locked keeps the cell from being edited, so in READ the combo only displays. No
                // column in the WRITE branch sets Locked.
                this.masterSpread.Columns[0].Locked = true;
                #endregion

                #region Column1 --適用情報コード------------------------------

                // Column 1 repeats the column 0 combo setup against udtTekiyoInf, and it replaces
                // tekiyoInfoCombo on every call.
                tekiyoInfoCombo = new GrapeCity.Windows.SpreadGrid.ComboBoxCellType();
                tekiyoInfoCombo.ContentPath = CommonUtility.GetPropertyName(() => udtTekiyoInf.MOTO_TEKIYO_NM);
                // TEKIYO_CD is the selected value and MOTO_TEKIYO_NM is the shown text, mirroring
                // the MEISHO_CD and MOTO_NM pair of column 0.
                tekiyoInfoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => udtTekiyoInf.TEKIYO_CD);

                this.masterSpread.Columns[1].CellType = tekiyoInfoCombo;
                // As in column 0, READ stores the text rather than the selected value.
                tekiyoInfoCombo.ValueType = GrapeCity.Windows.SpreadGrid.ComboBoxValueType.Text;

                //バインディング設定
                var bind2 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.TEKIYO_CD)) };
                // Binds the row's TEKIYO_CD. The combo paths above refer to UdtMstBuzaiTekiyoInf,
                // a different type from the row type UdtMstIshikiB.
                this.masterSpread.Columns[1].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind2 };

                //ヘッダー設定
                this.masterSpread.Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEKIYO_CD
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                this.masterSpread.Columns[1].Width = 120;
                this.masterSpread.Columns[1].Locked = true;
                #endregion

                #region Column2 --用途コード-------------------------------------

                //バインディング設定
                var bind3 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.YOTO_CD)) };
                // In READ, columns 2 to 5 share one shape: a plain text cell bound to one code
                // property, a header marked as required, width 120, and locked.
                this.masterSpread.Columns[2].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind3 };

                //ヘッダー設定
                this.masterSpread.Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_YOTO_CD
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                this.masterSpread.Columns[2].Width = 120;
                // A separate TextCellType per column lets WRITE give each column its own length
                // limit. In READ they all keep default settings.
                GrapeCity.Windows.SpreadGrid.TextCellType txtCT2 = new GrapeCity.Windows.SpreadGrid.TextCellType();
                this.masterSpread.Columns[2].CellType = txtCT2;
                this.masterSpread.Columns[2].Locked = true;
                #endregion

                #region Column3 --施工コード-------------------------------------

                //バインディング設定
                var bind4 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.SEKO_CD)) };
                // SEKO_CD gets the same read-only text cell as YOTO_CD in column 2.
                this.masterSpread.Columns[3].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind4 };

                //ヘッダー設定
                this.masterSpread.Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SEKO_CD
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                this.masterSpread.Columns[3].Width = 120;
                GrapeCity.Windows.SpreadGrid.TextCellType txtCT3 = new GrapeCity.Windows.SpreadGrid.TextCellType();
                this.masterSpread.Columns[3].CellType = txtCT3;
                this.masterSpread.Columns[3].Locked = true;
                #endregion

                #region Column4 --意識名称コード---------------------------------

                //バインディング設定
                var bind5 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.ISHIKI_MEISHO_CD)) };
                // ISHIKI_MEISHO_CD; in WRITE this column accepts up to 11 bytes, against 3 bytes
                // for columns 2 and 3.
                this.masterSpread.Columns[4].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind5 };

                //ヘッダー設定
                this.masterSpread.Columns[4].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_ISHIKI_MEISHO_CD
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                this.masterSpread.Columns[4].Width = 120;
                GrapeCity.Windows.SpreadGrid.TextCellType txtCT4 = new GrapeCity.Windows.SpreadGrid.TextCellType();
                this.masterSpread.Columns[4].CellType = txtCT4;
                this.masterSpread.Columns[4].Locked = true;
                #endregion

                #region Column5 --意識適用コード---------------------------------

                //バインディング設定
                var bind6 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.ISHIKI_TEKIYO_CD)) };
                // ISHIKI_TEKIYO_CD; the WRITE branch gives it the largest limit, 36 bytes, the
                // same as MOTO_TEKIYO_CD in column 10.
                this.masterSpread.Columns[5].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind6 };

                //ヘッダー設定
                this.masterSpread.Columns[5].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_ISHIKI_TEKIYO_CD
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                this.masterSpread.Columns[5].Width = 120;
                GrapeCity.Windows.SpreadGrid.TextCellType txtCT5 = new GrapeCity.Windows.SpreadGrid.TextCellType();
                this.masterSpread.Columns[5].CellType = txtCT5;
                this.masterSpread.Columns[5].Locked = true;
                #endregion

                #region Column6 --一括処理NO-----------------------------------

                //バインディング設定
                var bind7 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.IKATSU_SHORI_NO)) };
                // IKATSU_SHORI_NO is shown as a number cell in READ and REFERENCE, while WRITE
                // edits it through a text cell.
                this.masterSpread.Columns[6].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind7 };

                //ヘッダー設定
                this.masterSpread.Columns[6].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_IKATSU_SHORI_NO
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                this.masterSpread.Columns[6].Width = 120;
                GrapeCity.Windows.SpreadGrid.NumberCellType numCT6 = new GrapeCity.Windows.SpreadGrid.NumberCellType();
                // READ gives this number cell a default NumberFieldSet, while the REFERENCE branch
                // creates the same cell type without assigning FieldSet.
                numCT6.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet();
                // The spin button appears only while the pointer is over the cell.
                numCT6.SpinButtonVisibility = CellButtonVisibility.VisibleOnMouseOver;
                this.masterSpread.Columns[6].CellType = numCT6;
                this.masterSpread.Columns[6].Locked = true;
                #endregion

                #region Column7 --元意識掛率-------------------------------------

                //バインディング設定
                var bind8 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.MOTO_ISHIKI_KAKE_RT)) };
                // PercentConverter sits between MOTO_ISHIKI_KAKE_RT and the cell. WPF calls its
                // Convert when the property is shown and ConvertBack when a cell value is written
                // back, so the numeric range below applies to the converted cell value, not to the
                // stored one.
                bind8.Converter = new PercentConverter();
                this.masterSpread.Columns[7].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind8 };

                //ヘッダー設定
                this.masterSpread.Columns[7].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                this.masterSpread.Columns[7].Width = 120;
                GrapeCity.Windows.SpreadGrid.NumberCellType numCT7 = new GrapeCity.Windows.SpreadGrid.NumberCellType();
                //数値
                numCT7.MaxValue = 9999.99m;
                // The range runs from -9999.99 to 9999.99 on the cell side of the converter, and
                // the same bounds are repeated for column 8 and in every branch.
                numCT7.MinValue = -9999.99m;
                //フィールドセット
                numCT7.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,");
                numCT7.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                //マウスオーバー時にスピンボタンを表示
                numCT7.SpinButtonVisibility = CellButtonVisibility.VisibleOnMouseOver;
                this.masterSpread.Columns[7].CellType = numCT7;
                this.masterSpread.Columns[7].Locked = true;
                #endregion

                #region Column8 --定意識掛率------------------------------------

                //バインディング設定
                var bind9 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.TEI_ISHIKI_KAKE_RT)) };
                // TEI_ISHIKI_KAKE_RT gets its own PercentConverter instance and the same limits as
                // column 7.
                bind9.Converter = new PercentConverter();
                this.masterSpread.Columns[8].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind9 };

                //ヘッダー設定
                this.masterSpread.Columns[8].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_ISHIKI_KAKE_RT
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                this.masterSpread.Columns[8].Width = 120;
                // numCT7 is reassigned to a fresh instance rather than reused. Columns 7 and 8
                // therefore hold separate cell type objects, and a later change to one column's
                // settings does not reach the other.
                numCT7 = new GrapeCity.Windows.SpreadGrid.NumberCellType();
                //数値
                numCT7.MaxValue = 9999.99m;
                numCT7.MinValue = -9999.99m;
                //フィールドセット
                numCT7.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,");
                numCT7.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                //マウスオーバー時にスピンボタンを表示
                numCT7.SpinButtonVisibility = CellButtonVisibility.VisibleOnMouseOver;
                this.masterSpread.Columns[8].CellType = numCT7;
                this.masterSpread.Columns[8].Locked = true;
                #endregion

                #region Column9 --元名称コード-----------------------------------

                //バインディング設定
                var bind10 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.MOTO_MEISHO_CD)) };
                // MOTO_MEISHO_CD; from this column on, headers omit TXT_REQUIRED_ITEM, which
                // columns 0 to 8 append.
                this.masterSpread.Columns[9].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind10 };

                //ヘッダー設定
                this.masterSpread.Columns[9].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_MEISHO_CD;
                // 100d is the same double width as 100; the d suffix only makes the literal's type
                // explicit.
                this.masterSpread.Columns[9].Width = 100d;
                GrapeCity.Windows.SpreadGrid.TextCellType txtCT9 = new GrapeCity.Windows.SpreadGrid.TextCellType();
                this.masterSpread.Columns[9].CellType = txtCT9;
                this.masterSpread.Columns[9].Locked = true;
                #endregion

                #region Column10 --元適用情報コード----------------------------------

                //バインディング設定
                var bind11 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.MOTO_TEKIYO_CD)) };
                // MOTO_TEKIYO_CD pairs with MOTO_MEISHO_CD in column 9, just as TEKIYO_CD pairs
                // with MEISHO_CD in columns 0 and 1.
                this.masterSpread.Columns[10].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind11 };

                //ヘッダー設定
                this.masterSpread.Columns[10].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_TEKIYO_CD;
                this.masterSpread.Columns[10].Width = 100d;
                GrapeCity.Windows.SpreadGrid.TextCellType txtCT10 = new GrapeCity.Windows.SpreadGrid.TextCellType();
                this.masterSpread.Columns[10].CellType = txtCT10;
                this.masterSpread.Columns[10].Locked = true;
                #endregion

                #region Column11 --更新者コード----------------------

                //バインディング設定
                var bind12 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.UPDATE_CD)) };
                // UPDATE_CD is bound but gets no header and no cell type, since the column is
                // never shown.
                this.masterSpread.Columns[11].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind12 };

                this.masterSpread.Columns[11].Width = 100;
                // Columns 11 and 12 are hidden in all three branches, so the grid shows 11 of its
                // 13 columns.
                this.masterSpread.Columns[11].IsVisible = false;
                #endregion

                #region Column12 --物件NO----------------------------

                //バインディング設定
                var bind13 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.BUKEN_NO)) };
                // BUKEN_NO is the second hidden column. Like column 11, its width only matters if
                // IsVisible is switched on.
                this.masterSpread.Columns[12].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind13 };

                this.masterSpread.Columns[12].Width = 100;
                this.masterSpread.Columns[12].IsVisible = false;
                #endregion
            }

            //---------------------更新用出力
            else if (myMode == WindowMode.WRITE)
            {
                //Columnの数
                masterSpread.ColumnCount = 13;

                #region Column0 --名称コード--------------------------------

                // WRITE builds the same combo as READ, again replacing meishoCombo, but leaves the
                // column unlocked.
                meishoCombo = new GrapeCity.Windows.SpreadGrid.ComboBoxCellType();
                meishoCombo.ContentPath = CommonUtility.GetPropertyName(() => udtBuzaiMeisho.MOTO_NM);
                meishoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => udtBuzaiMeisho.MEISHO_CD);

                this.masterSpread.Columns[0].CellType = meishoCombo;
                // SelectedValue makes the cell hold the chosen item's MEISHO_CD instead of its
                // MOTO_NM text, so picking an item writes that item's MEISHO_CD into the bound
                // MEISHO_CD property.
                meishoCombo.ValueType = GrapeCity.Windows.SpreadGrid.ComboBoxValueType.SelectedValue;

                //バインディング設定
                var bind1 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.MEISHO_CD)) };
                // This is the same binding as in READ; only ValueType and locking tell the
                // branches apart for this column.
                this.masterSpread.Columns[0].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind1 };

                //ヘッダー設定
                this.masterSpread.Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MEISHO_CD
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                // There is no Locked line here, so column 0 is editable, as is every column in
                // this branch.
                this.masterSpread.Columns[0].Width = 120;
                #endregion

                #region Column1 --適用情報コード------------------------------

                tekiyoInfoCombo = new GrapeCity.Windows.SpreadGrid.ComboBoxCellType();
                tekiyoInfoCombo.ContentPath = CommonUtility.GetPropertyName(() => udtTekiyoInf.MOTO_TEKIYO_NM);
                tekiyoInfoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => udtTekiyoInf.TEKIYO_CD);

                this.masterSpread.Columns[1].CellType = tekiyoInfoCombo;
                // The chosen item's TEKIYO_CD becomes the cell value, matching the TEKIYO_CD
                // binding below.
                tekiyoInfoCombo.ValueType = GrapeCity.Windows.SpreadGrid.ComboBoxValueType.SelectedValue;

                //バインディング設定
                var bind2 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.TEKIYO_CD)) };
                this.masterSpread.Columns[1].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind2 };

                //ヘッダー設定
                this.masterSpread.Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEKIYO_CD
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                this.masterSpread.Columns[1].Width = 120;
                #endregion

                #region Column2 --用途コード-------------------------------------
                //バインディング設定
                var bind3 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.YOTO_CD)) };
                this.masterSpread.Columns[2].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind3 };

                //ヘッダー設定
                this.masterSpread.Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_YOTO_CD
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                this.masterSpread.Columns[2].Width = 120;
                // Each editable code column gets its own text cell type with its own byte limit,
                // format and input-method settings.
                GrapeCity.Windows.SpreadGrid.TextCellType txtCT2 = new GrapeCity.Windows.SpreadGrid.TextCellType();
                //文字数制限
                txtCT2.MaxLength = 3;
                // MaxLength counts bytes rather than characters, so a character that takes more
                // than one byte uses more of YOTO_CD's 3-byte limit.
                txtCT2.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                //入力スタイル
                txtCT2.IsInputMethodEnabled = true;
                //フォーマット文字列
                txtCT2.Format = "9Aa";
                //日本語入力モード
                txtCT2.ImeState = InputMethodState.Off;
                // IsInputMethodEnabled together with ImeState Off allows an input method but
                // starts it switched off. Format "9Aa" is a GrapeCity format string that filters
                // which characters the cell accepts.
                this.masterSpread.Columns[2].CellType = txtCT2;
                #endregion

                #region Column3 --施工コード-------------------------------------
                //バインディング設定
                var bind4 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.SEKO_CD)) };
                this.masterSpread.Columns[3].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind4 };

                //ヘッダー設定
                this.masterSpread.Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SEKO_CD
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                this.masterSpread.Columns[3].Width = 120;
                GrapeCity.Windows.SpreadGrid.TextCellType txtCT3 = new GrapeCity.Windows.SpreadGrid.TextCellType();
                //文字数制限
                txtCT3.MaxLength = 3;
                // SEKO_CD shares YOTO_CD's settings exactly: 3 bytes, the same format, and the
                // input method off.
                txtCT3.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                //入力スタイル
                txtCT3.IsInputMethodEnabled = true;
                //フォーマット文字列
                txtCT3.Format = "9Aa";
                //日本語入力モード
                txtCT3.ImeState = InputMethodState.Off;
                this.masterSpread.Columns[3].CellType = txtCT3;
                #endregion

                #region Column4 --意識名称コード---------------------------------
                //バインディング設定
                var bind5 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.ISHIKI_MEISHO_CD)) };
                this.masterSpread.Columns[4].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind5 };

                //ヘッダー設定
                this.masterSpread.Columns[4].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_ISHIKI_MEISHO_CD
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                this.masterSpread.Columns[4].Width = 120;
                GrapeCity.Windows.SpreadGrid.TextCellType txtCT4 = new GrapeCity.Windows.SpreadGrid.TextCellType();
                //文字数制限
                txtCT4.MaxLength = 11;
                // ISHIKI_MEISHO_CD takes up to 11 bytes, the same limit as MOTO_MEISHO_CD in
                // column 9.
                txtCT4.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                //入力スタイル
                txtCT4.IsInputMethodEnabled = true;
                //フォーマット文字列
                txtCT4.Format = "9Aa";
                //日本語入力モード
                txtCT4.ImeState = InputMethodState.Off;
                this.masterSpread.Columns[4].CellType = txtCT4;
                #endregion

                #region Column5 --意識適用コード---------------------------------

                //バインディング設定
                var bind6 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.ISHIKI_TEKIYO_CD)) };
                this.masterSpread.Columns[5].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind6 };

                //ヘッダー設定
                this.masterSpread.Columns[5].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_ISHIKI_TEKIYO_CD
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                this.masterSpread.Columns[5].Width = 120;
                GrapeCity.Windows.SpreadGrid.TextCellType txtCT5 = new GrapeCity.Windows.SpreadGrid.TextCellType();
                //文字数制限
                txtCT5.MaxLength = 36;
                // ISHIKI_TEKIYO_CD takes up to 36 bytes, matching MOTO_TEKIYO_CD in column 10.
                txtCT5.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                //入力スタイル
                txtCT5.IsInputMethodEnabled = true;
                //フォーマット文字列
                txtCT5.Format = "9Aa";
                //日本語入力モード
                txtCT5.ImeState = InputMethodState.Off;
                this.masterSpread.Columns[5].CellType = txtCT5;
                #endregion

                #region Column6 --一括処理NO-----------------------------------

                //バインディング設定
                var bind7 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.IKATSU_SHORI_NO)) };
                this.masterSpread.Columns[6].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind7 };

                //ヘッダー設定
                this.masterSpread.Columns[6].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_IKATSU_SHORI_NO
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                this.masterSpread.Columns[6].Width = 120;
                // Unlike READ and REFERENCE, WRITE edits IKATSU_SHORI_NO in a text cell with no
                // MaxLength, so only its format string restricts the content.
                GrapeCity.Windows.SpreadGrid.TextCellType txtCT6 = new GrapeCity.Windows.SpreadGrid.TextCellType();
                //フォーマット文字列
                txtCT6.Format = "9";
                this.masterSpread.Columns[6].CellType = txtCT6;
                #endregion

                #region Column7 --元意識掛率-------------------------------------

                //バインディング設定
                var bind8 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.MOTO_ISHIKI_KAKE_RT)) };
                // The rate columns use the same converter, range and pattern as in READ but stay
                // editable, so typed input and the spin button both reach the bound rate through
                // ConvertBack.
                bind8.Converter = new PercentConverter();
                this.masterSpread.Columns[7].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind8 };

                //ヘッダー設定
                this.masterSpread.Columns[7].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                this.masterSpread.Columns[7].Width = 120;
                GrapeCity.Windows.SpreadGrid.NumberCellType numCT7 = new GrapeCity.Windows.SpreadGrid.NumberCellType();
                //数値
                numCT7.MaxValue = 9999.99m;
                // 10000.00 exceeds MaxValue, and -10000.00 falls below MinValue.
                numCT7.MinValue = -9999.99m;
                //フィールドセット
                numCT7.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,");
                numCT7.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                //マウスオーバー時にスピンボタンを表示
                numCT7.SpinButtonVisibility = CellButtonVisibility.VisibleOnMouseOver;
                this.masterSpread.Columns[7].CellType = numCT7;
                #endregion

                #region Column8 --定意識掛率------------------------------------

                //バインディング設定
                var bind9 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.TEI_ISHIKI_KAKE_RT)) };
                bind9.Converter = new PercentConverter();
                this.masterSpread.Columns[8].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind9 };

                //ヘッダー設定
                this.masterSpread.Columns[8].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_ISHIKI_KAKE_RT
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                this.masterSpread.Columns[8].Width = 120;
                // A fresh instance again, so column 8 is validated by its own cell type object
                // rather than column 7's.
                numCT7 = new GrapeCity.Windows.SpreadGrid.NumberCellType();
                //数値
                numCT7.MaxValue = 9999.99m;
                numCT7.MinValue = -9999.99m;
                //フィールドセット
                numCT7.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,");
                numCT7.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                //マウスオーバー時にスピンボタンを表示
                numCT7.SpinButtonVisibility = CellButtonVisibility.VisibleOnMouseOver;
                this.masterSpread.Columns[8].CellType = numCT7;
                #endregion

                #region Column9 --元名称コード-----------------------------------

                //バインディング設定
                var bind10 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.MOTO_MEISHO_CD)) };
                this.masterSpread.Columns[9].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind10 };

                //ヘッダー設定
                this.masterSpread.Columns[9].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_MEISHO_CD;
                // In WRITE, column 9 is editable text with an 11-byte limit, and its header lacks
                // the required marker that columns 0 to 8 carry.
                this.masterSpread.Columns[9].Width = 100d;
                GrapeCity.Windows.SpreadGrid.TextCellType txtCT9 = new GrapeCity.Windows.SpreadGrid.TextCellType();
                //文字数制限
                txtCT9.MaxLength = 11;
                txtCT9.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                //入力スタイル
                txtCT9.IsInputMethodEnabled = true;
                //フォーマット文字列
                txtCT9.Format = "9Aa";
                //日本語入力モード
                txtCT9.ImeState = InputMethodState.Off;
                this.masterSpread.Columns[9].CellType = txtCT9;
                #endregion

                #region Column10 --元適用情報コード----------------------------------

                //バインディング設定
                var bind11 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.MOTO_TEKIYO_CD)) };
                this.masterSpread.Columns[10].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind11 };

                //ヘッダー設定
                this.masterSpread.Columns[10].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_TEKIYO_CD;
                this.masterSpread.Columns[10].Width = 100d;
                GrapeCity.Windows.SpreadGrid.TextCellType txtCT10 = new GrapeCity.Windows.SpreadGrid.TextCellType();
                //文字数制限
                txtCT10.MaxLength = 36;
                // MOTO_TEKIYO_CD allows 36 bytes, the largest limit in this branch, shared with
                // column 5.
                txtCT10.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                //入力スタイル
                txtCT10.IsInputMethodEnabled = true;
                //フォーマット文字列
                txtCT10.Format = "9Aa";
                //日本語入力モード
                txtCT10.ImeState = InputMethodState.Off;
                this.masterSpread.Columns[10].CellType = txtCT10;
                #endregion

                #region Column11 --更新者コード----------------------

                //バインディング設定
                var bind12 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.UPDATE_CD)) };
                // The hidden columns are set up the same way in every branch. Their values are
                // bound but have no cell type or header.
                this.masterSpread.Columns[11].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind12 };

                this.masterSpread.Columns[11].Width = 100;
                this.masterSpread.Columns[11].IsVisible = false;
                #endregion

                #region Column12 --物件NO----------------------------

                //バインディング設定
                var bind13 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.BUKEN_NO)) };
                this.masterSpread.Columns[12].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind13 };

                this.masterSpread.Columns[12].Width = 100;
                this.masterSpread.Columns[12].IsVisible = false;
                #endregion
            }

            //---------------------参照モード時出力
            else if (myMode == WindowMode.REFERENCE)
            {
                //Columnの数
                masterSpread.ColumnCount = 13;

                #region Column0 --名称コード--------------------------------

                // REFERENCE repeats READ column for column: text-valued combos, locked cells, and
                // the same widths and converters.
                meishoCombo = new GrapeCity.Windows.SpreadGrid.ComboBoxCellType();
                meishoCombo.ContentPath = CommonUtility.GetPropertyName(() => udtBuzaiMeisho.MOTO_NM);
                meishoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => udtBuzaiMeisho.MEISHO_CD);

                this.masterSpread.Columns[0].CellType = meishoCombo;
                // Text value type, as in READ, so the cell holds the item text rather than
                // MEISHO_CD.
                meishoCombo.ValueType = GrapeCity.Windows.SpreadGrid.ComboBoxValueType.Text;

                //バインディング設定
                var bind1 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.MEISHO_CD)) };
                this.masterSpread.Columns[0].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind1 };

                //ヘッダー設定
                this.masterSpread.Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MEISHO_CD
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                this.masterSpread.Columns[0].Width = 120;
                this.masterSpread.Columns[0].Locked = true;
                #endregion

                #region Column1 --適用情報コード------------------------------

                tekiyoInfoCombo = new GrapeCity.Windows.SpreadGrid.ComboBoxCellType();
                tekiyoInfoCombo.ContentPath = CommonUtility.GetPropertyName(() => udtTekiyoInf.MOTO_TEKIYO_NM);
                tekiyoInfoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => udtTekiyoInf.TEKIYO_CD);

                this.masterSpread.Columns[1].CellType = tekiyoInfoCombo;
                // The text value type matches column 0, so both combos in this branch behave as in
                // READ.
                tekiyoInfoCombo.ValueType = GrapeCity.Windows.SpreadGrid.ComboBoxValueType.Text;

                //バインディング設定
                var bind2 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.TEKIYO_CD)) };
                this.masterSpread.Columns[1].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind2 };

                //ヘッダー設定
                this.masterSpread.Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEKIYO_CD
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                this.masterSpread.Columns[1].Width = 120;
                this.masterSpread.Columns[1].Locked = true;
                #endregion

                #region Column2 --用途コード-------------------------------------
                //バインディング設定
                var bind3 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.YOTO_CD)) };
                this.masterSpread.Columns[2].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind3 };

                //ヘッダー設定
                this.masterSpread.Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_YOTO_CD
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                this.masterSpread.Columns[2].Width = 120;
                // This is a plain TextCellType with defaults, as in READ; the byte limits and
                // formats are set only in WRITE.
                GrapeCity.Windows.SpreadGrid.TextCellType txtCT2 = new GrapeCity.Windows.SpreadGrid.TextCellType();
                this.masterSpread.Columns[2].CellType = txtCT2;
                this.masterSpread.Columns[2].Locked = true;
                #endregion

                #region Column3 --施工コード-------------------------------------
                //バインディング設定
                var bind4 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.SEKO_CD)) };
                this.masterSpread.Columns[3].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind4 };

                //ヘッダー設定
                this.masterSpread.Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SEKO_CD
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                this.masterSpread.Columns[3].Width = 120;
                GrapeCity.Windows.SpreadGrid.TextCellType txtCT3 = new GrapeCity.Windows.SpreadGrid.TextCellType();
                this.masterSpread.Columns[3].CellType = txtCT3;
                this.masterSpread.Columns[3].Locked = true;
                #endregion

                #region Column4 --意識名称コード---------------------------------
                //バインディング設定
                var bind5 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.ISHIKI_MEISHO_CD)) };
                this.masterSpread.Columns[4].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind5 };

                //ヘッダー設定
                this.masterSpread.Columns[4].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_ISHIKI_MEISHO_CD
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                this.masterSpread.Columns[4].Width = 120;
                GrapeCity.Windows.SpreadGrid.TextCellType txtCT4 = new GrapeCity.Windows.SpreadGrid.TextCellType();
                this.masterSpread.Columns[4].CellType = txtCT4;
                this.masterSpread.Columns[4].Locked = true;
                #endregion

                #region Column5 --意識適用コード---------------------------------

                //バインディング設定
                var bind6 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.ISHIKI_TEKIYO_CD)) };
                this.masterSpread.Columns[5].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind6 };

                //ヘッダー設定
                this.masterSpread.Columns[5].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_ISHIKI_TEKIYO_CD
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                this.masterSpread.Columns[5].Width = 120;
                GrapeCity.Windows.SpreadGrid.TextCellType txtCT5 = new GrapeCity.Windows.SpreadGrid.TextCellType();
                this.masterSpread.Columns[5].CellType = txtCT5;
                this.masterSpread.Columns[5].Locked = true;
                #endregion

                #region Column6 --一括処理NO-----------------------------------

                //バインディング設定
                var bind7 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.IKATSU_SHORI_NO)) };
                this.masterSpread.Columns[6].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind7 };

                //ヘッダー設定
                this.masterSpread.Columns[6].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_IKATSU_SHORI_NO
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                this.masterSpread.Columns[6].Width = 120;
                // Here the number cell gets no FieldSet, whereas READ assigns a default
                // NumberFieldSet. The two read-only branches otherwise match for this column.
                GrapeCity.Windows.SpreadGrid.NumberCellType numCT6 = new GrapeCity.Windows.SpreadGrid.NumberCellType();
                numCT6.SpinButtonVisibility = CellButtonVisibility.VisibleOnMouseOver;
                this.masterSpread.Columns[6].CellType = numCT6;
                this.masterSpread.Columns[6].Locked = true;
                #endregion

                #region Column7 --元意識掛率-------------------------------------

                //バインディング設定
                var bind8 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.MOTO_ISHIKI_KAKE_RT)) };
                // Both rate columns convert through PercentConverter in every branch, so any
                // change to that converter shows in all three modes.
                bind8.Converter = new PercentConverter();
                this.masterSpread.Columns[7].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind8 };

                //ヘッダー設定
                this.masterSpread.Columns[7].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                this.masterSpread.Columns[7].Width = 120;
                GrapeCity.Windows.SpreadGrid.NumberCellType numCT7 = new GrapeCity.Windows.SpreadGrid.NumberCellType();
                //数値
                numCT7.MaxValue = 9999.99m;
                numCT7.MinValue = -9999.99m;
                //フィールドセット
                numCT7.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,");
                numCT7.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                //マウスオーバー時にスピンボタンを表示
                numCT7.SpinButtonVisibility = CellButtonVisibility.VisibleOnMouseOver;
                this.masterSpread.Columns[7].CellType = numCT7;
                this.masterSpread.Columns[7].Locked = true;
                #endregion

                #region Column8 --定意識掛率------------------------------------

                //バインディング設定
                var bind9 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.TEI_ISHIKI_KAKE_RT)) };
                bind9.Converter = new PercentConverter();
                this.masterSpread.Columns[8].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind9 };

                //ヘッダー設定
                this.masterSpread.Columns[8].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_ISHIKI_KAKE_RT
                        + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                this.masterSpread.Columns[8].Width = 120;
                // Fresh instance for column 8, as in the other branches.
                numCT7 = new GrapeCity.Windows.SpreadGrid.NumberCellType();
                //数値
                numCT7.MaxValue = 9999.99m;
                numCT7.MinValue = -9999.99m;
                //フィールドセット
                numCT7.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,");
                numCT7.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                //マウスオーバー時にスピンボタンを表示
                numCT7.SpinButtonVisibility = CellButtonVisibility.VisibleOnMouseOver;
                this.masterSpread.Columns[8].CellType = numCT7;
                this.masterSpread.Columns[8].Locked = true;
                #endregion

                #region Column9 --元名称コード----------------------------------

                //バインディング設定
                var bind10 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.MOTO_MEISHO_CD)) };
                this.masterSpread.Columns[9].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind10 };

                //ヘッダー設定
                this.masterSpread.Columns[9].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_MEISHO_CD;
                this.masterSpread.Columns[9].Width = 100d;
                GrapeCity.Windows.SpreadGrid.TextCellType txtCT9 = new GrapeCity.Windows.SpreadGrid.TextCellType();
                this.masterSpread.Columns[9].CellType = txtCT9;
                this.masterSpread.Columns[9].Locked = true;
                #endregion

                #region Column10 --元適用情報コード----------------------------------

                //バインディング設定
                var bind11 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.MOTO_TEKIYO_CD)) };
                this.masterSpread.Columns[10].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind11 };

                //ヘッダー設定
                this.masterSpread.Columns[10].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_TEKIYO_CD;
                this.masterSpread.Columns[10].Width = 100d;
                GrapeCity.Windows.SpreadGrid.TextCellType txtCT10 = new GrapeCity.Windows.SpreadGrid.TextCellType();
                this.masterSpread.Columns[10].CellType = txtCT10;
                this.masterSpread.Columns[10].Locked = true;
                #endregion

                #region Column11 --更新者コード----------------------

                //バインディング設定
                var bind12 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.UPDATE_CD)) };
                this.masterSpread.Columns[11].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind12 };

                this.masterSpread.Columns[11].Width = 100;
                // Hidden as in READ and WRITE.
                this.masterSpread.Columns[11].IsVisible = false;
                #endregion

                #region Column12 --物件NO----------------------------

                //バインディング設定
                var bind13 = new System.Windows.Data.Binding { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtIshikiB.BUKEN_NO)) };
                this.masterSpread.Columns[12].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind13 };

                this.masterSpread.Columns[12].Width = 100;
                // After this branch the method falls through to the tree setup. A mode other than
                // the three handled here leaves the grid columns untouched but still builds the
                // tree.
                this.masterSpread.Columns[12].IsVisible = false;
                #endregion
            }

            //ツリー用データ作成
            VmTree<UdtMeishoTekiyoTree> meishoTreeData = new VmTree<UdtMeishoTekiyoTree>(new UdtMeishoTekiyoTree());

            //ツリータイプを設定
            HierarchicalDataTemplate treeStyle = new HierarchicalDataTemplate();
            // meishoTreeData exists only so the Children property name can be taken from a typed
            // expression; the binding path is that name alone.
            Binding bindB = new Binding(CommonUtility.GetPropertyName(() => meishoTreeData.Children)) { };
            // Using the Children binding as ItemsSource makes the HierarchicalDataTemplate
            // recursive: each node's children are built with this same template, to any depth.
            treeStyle.ItemsSource = bindB;

            //テキストブロック（上下関係用階層）を作成
            FrameworkElementFactory textPanel = new FrameworkElementFactory(typeof(TextBlock));
            // Unlike the other paths in this method, Tree.KOMOKU_NM is a literal string. Renaming
            // that property still compiles but leaves the node text empty, because a WPF binding
            // path that fails to resolve does not throw.
            textPanel.SetBinding(TextBlock.TextProperty, new Binding("Tree.KOMOKU_NM"));
            // FrameworkElementFactory creates one TextBlock for each node when the template is
            // applied; nothing is instantiated at this point.
            treeStyle.VisualTree = textPanel;

            // Assigned last, once the template is complete, so the tree receives both the child
            // binding and the text block together.
            masterTree.ItemTemplate = treeStyle;    // ツリーにスタイルを適用
        }
        #endregion
    }

}
