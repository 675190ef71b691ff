/*
 * Lays out the columns of the masterSpread grid and the item template of the masterTree tree for
 * this screen, with no data loaded here. settingSpreadField fixes the column count, then fills the
 * columns one by one, advancing a running index. Each column gets a binding path taken from a
 * UdtMstKenTankaMeisaiInf property, a header, a width and a cell type. The two combo cell types
 * are kept in the class fields shumokuCombo and kamokuCombo, so other code of the class can reach
 * them; their item lists are not filled here.
 */
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using System.Windows.Data;
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Controls;
namespace K_ESCOMPASS_CLIENT.View {
    public partial class E050_010_TankaMasterMaintenance : E0E0_000_BaseE_MasterMaintenance {

        /// <summary>
        /// ”z—ñ‚̃Zƒ‹‚ɃAƒCƒeƒ€‚ð’Ç‰Á‚·‚é
        /// </summary>
        public override void settingSpreadField() {

            // These three instances are never bound or read for data. They only serve as targets
            // in the lambdas passed to CommonUtility.GetPropertyName, whose results become binding
            // and combo paths, so a renamed property shows up at compile time instead of as a
            // silent binding miss.
            UdtMstKenTankaMeisaiInf udt = new UdtMstKenTankaMeisaiInf();
            UdtMstShumoku shumoku = new UdtMstShumoku();
            UdtMstKamoku kamoku = new UdtMstKamoku();

            Binding bind;
            // This is one shared cell type instance, assigned to several columns below. Changing
            // its MaxLength or unit changes every column that uses it at once.
            TextCellType textCell = new TextCellType() {
                MaxLength = 1024,
                MaxLengthUnit = LengthUnit.Character
            };
            // This number cell type is shared by all ten price columns, and it bounds input to
            // plus or minus twelve nines. The same pattern is given to FieldSet and
            // DisplayFieldSet, so a value looks alike while being edited and while only being
            // shown.
            NumberCellType number = new NumberCellType() {
                MaxValue = 999999999999,
                MinValue = -999999999999,
                FieldSet = new NumberFieldSet("###,###,###,##0,,,-,"),
                DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0,,,-,"),
                SpinButtonVisibility = CellButtonVisibility.Visible
            };

            // This must stay equal to the number of column blocks below, which is 23, with col
            // going from 0 to 22. Each block writes to Columns[col] directly, so adding a block
            // needs this count raised too.
            masterSpread.ColumnCount = 23;

            //Col1 à–
            int col = 0;
            // The combo is kept in a field rather than a local so the rest of the class can reach
            // it. Each item shows the property named by ContentPath, and the property named by
            // SelectedValuePath is what gets selected.
            shumokuCombo = new ComboBoxCellType();
            shumokuCombo.ContentPath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_NM);
            shumokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => shumoku.SHUMOKU_CD);
            masterSpread.Columns[col].CellType = shumokuCombo;
            // With ValueOnly the cell stores only the selected value, that is the code, and not
            // the whole item. That is why the column binds to SHUMOKU_CD. The line can come after
            // the column assignment because the column holds this same instance.
            shumokuCombo.ValueType = ComboBoxValueType.ValueOnly;
            bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SHUMOKU_CD)) };
            masterSpread.Columns[col].DataField = new BindingDataField() { Binding = bind };
            // The required-item resource text is appended to the headers of the first two columns.
            // No other column gets it.
            masterSpread.Columns[col].Header = Resource.Display.TXT_SHUMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[col].Width = 100;
            col++;

            //Col2 ‰È–Ú
            kamokuCombo = new ComboBoxCellType();
            kamokuCombo.ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
            kamokuCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
            masterSpread.Columns[col].CellType = kamokuCombo;
            kamokuCombo.ValueType = ComboBoxValueType.ValueOnly;
            bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KAMOKU_CD)) };
            masterSpread.Columns[col].DataField = new BindingDataField() { Binding = bind };
            masterSpread.Columns[col].Header = Resource.Display.TXT_KAMOKU + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            masterSpread.Columns[col].Width = 100;
            col++;

            //Col3 C–òì–¼” No
            bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KEN_MEISAI_NO)) };
            masterSpread.Columns[col].DataField = new BindingDataField() { Binding = bind };
            masterSpread.Columns[col].Header = Resource.MstDisplay.TXT_KENCHIKU_TN_MEI_NO;
            masterSpread.Columns[col].Width = 50;
            // The number column is locked, so users can see it but cannot edit it. Format limits
            // the characters the text cell accepts.
            masterSpread.Columns[col].CellType= new TextCellType() { Format = "9"};
            masterSpread.Columns[col].Locked = true;
            col++;

            //Col4 •”ˆ³ƒR[ƒh
            bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.BUI_CD)) };
            masterSpread.Columns[col].DataField = new BindingDataField() { Binding = bind };
            masterSpread.Columns[col].Header = Resource.MstDisplay.TXT_BUI_CD;
            masterSpread.Columns[col].Width = 22;
            masterSpread.Columns[col].Locked = false;
            // The code columns are kept narrow at 22. Grapheme counting treats a combined
            // character sequence as one unit toward the limit of 3. Format limits which character
            // kinds may be typed, and the same pattern is used for the other code columns with
            // limits of 11, 36 and 3.
            masterSpread.Columns[col].CellType= new TextCellType(){ MaxLength = 3, MaxLengthUnit = LengthUnit.Grapheme, IsInputMethodEnabled = true, Format = "9Aa"};
            col++;

            //Col5 –¼Ìˆ³ƒR[ƒh
            bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MEISHO_CD)) };
            masterSpread.Columns[col].DataField = new BindingDataField() { Binding = bind };
            masterSpread.Columns[col].Header = Resource.MstDisplay.TXT_MEISHO_CD;
            masterSpread.Columns[col].Width = 22;
            masterSpread.Columns[col].Locked = false;
            masterSpread.Columns[col].CellType = new TextCellType() { MaxLength = 11, MaxLengthUnit = LengthUnit.Grapheme, IsInputMethodEnabled = true, Format = "9Aa" };
            col++;

            //Col6 “K—p‚ÌƒR[ƒh
            bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD)) };
            masterSpread.Columns[col].DataField = new BindingDataField() { Binding = bind };
            masterSpread.Columns[col].Header = Resource.MstDisplay.TXT_TEKIYO_CD;
            masterSpread.Columns[col].Width = 22;
            masterSpread.Columns[col].Locked = false;
            masterSpread.Columns[col].CellType = new TextCellType() { MaxLength = 36, MaxLengthUnit = LengthUnit.Grapheme, IsInputMethodEnabled = true, Format = "9Aa" };
            col++;

            //Col7 •”ˆ³–¼
            bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.BUI_NM)) };
            masterSpread.Columns[col].DataField = new BindingDataField() { Binding = bind };
            masterSpread.Columns[col].Header = Resource.MstDisplay.TXT_BUI_NM;
            masterSpread.Columns[col].Width = 100;
            // This text column and the two others that use textCell share the 1024-character limit
            // counted in characters.
            masterSpread.Columns[col].CellType = textCell;
            col++;

            //Col8 –¾×–¼
            bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MEISAI_NM)) };
            masterSpread.Columns[col].DataField = new BindingDataField() { Binding = bind };
            masterSpread.Columns[col].Header = Resource.MstDisplay.TXT_MEISAI_NM;
            masterSpread.Columns[col].Width = 120;
            masterSpread.Columns[col].CellType = textCell;
            // This cell type replaces the textCell assigned just above, so this column ends up
            // with it. MaxLength of int.MaxValue leaves the length effectively unbounded, and
            // AcceptsReturn with Multiline lets Enter add line breaks inside the cell instead of
            // ending the edit.
            TextCellType textCell2 = new TextCellType{ MaxLength = int.MaxValue, MaxLengthUnit = LengthUnit.Character, AcceptsReturn = true, Multiline = true }; 
            masterSpread.Columns[col].CellType = textCell2;
            col++;

            //Col9 “K—p–¼
            bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEKIYO_NM)) };
            masterSpread.Columns[col].DataField = new BindingDataField() { Binding = bind };
            masterSpread.Columns[col].Header = Resource.MstDisplay.TXT_TEKIYO_NM;
            masterSpread.Columns[col].Width = 120;
            // This is a separate instance with the same settings as textCell2. Changes to one of
            // them do not reach the other column.
            TextCellType textCell3= new TextCellType{ MaxLength = int.MaxValue, MaxLengthUnit = LengthUnit.Character, AcceptsReturn = true, Multiline = true }; 
            masterSpread.Columns[col].CellType = textCell3;
            col++;

            //Col10 ’PˆÊ‚ÌƒR[ƒh
            bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TANI_CD)) };
            masterSpread.Columns[col].DataField = new BindingDataField() { Binding = bind };
            masterSpread.Columns[col].Header = Resource.MstDisplay.TXT_TANI_CD;
            masterSpread.Columns[col].Width = 22;
            masterSpread.Columns[col].Locked = false;
            masterSpread.Columns[col].CellType= new TextCellType(){ MaxLength = 3, MaxLengthUnit = LengthUnit.Grapheme, IsInputMethodEnabled = true, Format = "9Aa"};
            col++;

            //Col11 ’PˆÊ–¼
            bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TANI_NM)) };
            masterSpread.Columns[col].DataField = new BindingDataField() { Binding = bind };
            masterSpread.Columns[col].Header = Resource.MstDisplay.TXT_TANI_NM;
            masterSpread.Columns[col].Width = 25;
            // The column is only 25 wide, but the shared textCell still allows up to 1024
            // characters.
            masterSpread.Columns[col].CellType = textCell;
            col++;

            //Col12 ’P‰¿‚`
            bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TANKA_A)) };
            masterSpread.Columns[col].DataField = new BindingDataField() { Binding = bind };
            masterSpread.Columns[col].Header = Resource.MstDisplay.TXT_TANKA_A;
            masterSpread.Columns[col].Width = 100;
            // Columns 12 to 21 repeat the same pattern for TANKA_A through TANKA_J. Only the bound
            // property and the header differ; all of them use the shared number cell type and a
            // width of 100.
            masterSpread.Columns[col].CellType = number;
            col++;

            //Col13 ’P‰¿‚a
            bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TANKA_B)) };
            masterSpread.Columns[col].DataField = new BindingDataField() { Binding = bind };
            masterSpread.Columns[col].Header = Resource.MstDisplay.TXT_TANKA_B;
            masterSpread.Columns[col].Width = 100;
            masterSpread.Columns[col].CellType = number;
            col++;

            //Col14 ’P‰¿‚b
            bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TANKA_C)) };
            masterSpread.Columns[col].DataField = new BindingDataField() { Binding = bind };
            masterSpread.Columns[col].Header = Resource.MstDisplay.TXT_TANKA_C;
            masterSpread.Columns[col].Width = 100;
            masterSpread.Columns[col].CellType = number;
            col++;

            //Col15 ’P‰¿‚c
            bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TANKA_D)) };
            masterSpread.Columns[col].DataField = new BindingDataField() { Binding = bind };
            masterSpread.Columns[col].Header = Resource.MstDisplay.TXT_TANKA_D;
            masterSpread.Columns[col].Width = 100;
            masterSpread.Columns[col].CellType = number;
            col++;

            //Col16 ’P‰¿‚d
            bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TANKA_E)) };
            masterSpread.Columns[col].DataField = new BindingDataField() { Binding = bind };
            masterSpread.Columns[col].Header = Resource.MstDisplay.TXT_TANKA_E;
            masterSpread.Columns[col].Width = 100;
            masterSpread.Columns[col].CellType = number;
            col++;

            //Col17 ’P‰¿‚e
            bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TANKA_F)) };
            masterSpread.Columns[col].DataField = new BindingDataField() { Binding = bind };
            masterSpread.Columns[col].Header = Resource.MstDisplay.TXT_TANKA_F;
            masterSpread.Columns[col].Width = 100;
            masterSpread.Columns[col].CellType = number;
            col++;

            //Col18 ’P‰¿‚f
            bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TANKA_G)) };
            masterSpread.Columns[col].DataField = new BindingDataField() { Binding = bind };
            masterSpread.Columns[col].Header = Resource.MstDisplay.TXT_TANKA_G;
            masterSpread.Columns[col].Width = 100;
            masterSpread.Columns[col].CellType = number;
            col++;

            //Col19 ’P‰¿‚g
            bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TANKA_H)) };
            masterSpread.Columns[col].DataField = new BindingDataField() { Binding = bind };
            masterSpread.Columns[col].Header = Resource.MstDisplay.TXT_TANKA_H;
            masterSpread.Columns[col].Width = 100;
            masterSpread.Columns[col].CellType = number;
            col++;

            //Col20 ’P‰¿‚h
            bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TANKA_I)) };
            masterSpread.Columns[col].DataField = new BindingDataField() { Binding = bind };
            masterSpread.Columns[col].Header = Resource.MstDisplay.TXT_TANKA_I;
            masterSpread.Columns[col].Width = 100;
            masterSpread.Columns[col].CellType = number;
            col++;

            //Col21 ’P‰¿‚i
            bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TANKA_J)) };
            masterSpread.Columns[col].DataField = new BindingDataField() { Binding = bind };
            masterSpread.Columns[col].Header = Resource.MstDisplay.TXT_TANKA_J;
            masterSpread.Columns[col].Width = 100;
            masterSpread.Columns[col].CellType = number;
            col++;

            //Col22 ƒAƒbƒvƒf[ƒg‹Æ–±ƒR[ƒh
            bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) };
            masterSpread.Columns[col].DataField = new BindingDataField() { Binding = bind };
            masterSpread.Columns[col].Width = 100;
            // This column has no header and is hidden, but it stays bound. UPDATE_CD therefore
            // stays tied to each row without ever being shown to the user.
            masterSpread.Columns[col].IsVisible=false;
            col++;

            //Col23 ¢‘ãî•ñ
            bind = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SEDAI_NO)) };
            masterSpread.Columns[col].DataField = new BindingDataField() { Binding = bind };
            masterSpread.Columns[col].Width = 100;
            // Like the column before it, this one is hidden and has no header, and it keeps
            // SEDAI_NO bound to each row.
            masterSpread.Columns[col].IsVisible=false;
            col++;

            // This tree view model is only a target for GetPropertyName, used to name its Children
            // property. It is never set as the tree's data.
            VmTree<UdtShumokuKamokuSaimokuTree> vmTree = new VmTree<UdtShumokuKamokuSaimokuTree>(new UdtShumokuKamokuSaimokuTree());
            HierarchicalDataTemplate hdt = new HierarchicalDataTemplate();
            // The template's child items come from each node's Children property, which lets the
            // tree nest levels below the root items.
            Binding b = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(()=> vmTree.Children)) };
            hdt.ItemsSource = b;
            FrameworkElementFactory fef = new FrameworkElementFactory(typeof(TextBlock));
            // This path is a plain string, unlike the paths built with GetPropertyName. Renaming
            // Tree or KOMOKU_NM will not fail the build; the text just stays empty through a
            // binding miss.
            fef.SetBinding(TextBlock.TextProperty, new Binding("Tree.KOMOKU_NM"));
            hdt.VisualTree = fef;
            
            // The template has to be built before it is set here. Nodes of masterTree then show
            // their text through the TextBlock binding and take their children from Children.
            masterTree.ItemTemplate = hdt;
        }
    }
}
