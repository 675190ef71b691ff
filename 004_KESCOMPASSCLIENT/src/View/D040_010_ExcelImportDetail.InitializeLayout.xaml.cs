/*
 * Builds the import settings window in code in two stages that must run in order. InitializeLayout
 * creates every control into its field and attaches the click, selection and focus handlers.
 * placeLayout then dereferences those same fields to nest them into stack panels and grids, so
 * calling it first would hit null fields. placeLayout also binds the row and column boxes to named
 * properties of the inherited DataContext, and wraps the window's existing content under a preset
 * bar. Four row-and-column panels (plain, Setsubi, KS and the V3 hierarchy view) are placed into
 * the same cell of childGrid, and placeLayout itself hides none of them.
 */
using System.Timers;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using K_ESCOMPASS_CLIENT.Model;
using SYMETEC_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using Microsoft.VisualBasic;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D040_010_ExcelImportDetail画面のロジック
    /// </summary>
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter
    {
        /// <summary>
        /// Field groups by suffix: no suffix, V3, Setsubi and KS each hold their own copy of the
        /// row and column settings. Code that reads or writes one layout's inputs must use that
        /// group's fields, because the same item in another group is a separate control.
        /// </summary>
        internal System.Windows.Controls.RowDefinition rowdefSeteichi;
        /// <summary>
        /// rowdefSeteichi and rowdefExcelDisplay become the two rows of the root grid that
        /// placeLayout builds. Row 0 holds the preset bar above the window's former content, and
        /// row 1 holds childGrid. Each RowDefinition object can belong to only one grid, so these
        /// two fields must not be added to any other grid.
        /// </summary>
        internal System.Windows.Controls.RowDefinition rowdefExcelDisplay;
        internal KLabel presetLabel;
        /// <summary>
        /// placeLayout sets DisplayMemberPath to EXCEL_TORIKOMI_NM and SelectedValuePath to
        /// EXCEL_TORIKOMI_NO on this box. Every item put into it therefore needs both properties,
        /// or the item shows a blank name and yields a null selected value.
        /// </summary>
        internal KComboBox preset;
        internal KButton save;
        internal KButton delete;
        /// <summary>
        /// childGrid receives the fourteen rowdef fields below as its rows, in the order of the
        /// array in placeLayout. Every place call addresses rows by those indexes, from 0 to 13.
        /// </summary>
        internal KGrid childGrid;
        /// <summary>
        /// The row index of each definition in childGrid follows the array in placeLayout:
        /// rowdefTankaInFileName is 0, rowdefShosu is 3, rowdefExcelRowPresetSetsubi is 4,
        /// rowdefExp5 is 9 and rowdefOKCancelButton is 13. Rows 5 to 8 hold no element of their
        /// own. They are covered by the settings panels, which start at row 4 and span five rows.
        /// </summary>
        internal System.Windows.Controls.RowDefinition rowdefTankaInFileName;
        internal System.Windows.Controls.RowDefinition rowdefTankaFileSheet;
        internal System.Windows.Controls.RowDefinition rowdefTankaName;
        internal System.Windows.Controls.RowDefinition rowdefShosu;
        internal System.Windows.Controls.RowDefinition rowdefExcelRowPresetSetsubi;
        internal System.Windows.Controls.RowDefinition rowdefRowStart;
        internal System.Windows.Controls.RowDefinition rowdefColPresetLabel;
        internal System.Windows.Controls.RowDefinition rowdefdetailItemInfo;
        internal System.Windows.Controls.RowDefinition rowdefColInput;
        internal System.Windows.Controls.RowDefinition rowdefExp5;
        internal System.Windows.Controls.RowDefinition rowdefUpSign;
        internal System.Windows.Controls.RowDefinition rowdefExcelDispButton;
        internal System.Windows.Controls.RowDefinition rowdefExcelPreview;
        internal System.Windows.Controls.RowDefinition rowdefOKCancelButton;
        internal KLabel takeInFileNameLabel;
        internal KLabel takeInFileName;
        internal KLabel takeInFileSheet;
        internal KListBox takeInFileSheetList;
        internal KLabel explanation1;
        internal KLabel explanation2;
        internal KLabel explanation3;
        internal KLabel explanation4;
        internal KLabel takeInNameLabel;
        internal KLabel takeInName;
        internal KLabel shosu;
        /// <summary>
        /// In placeLayout the three rounding radio buttons become the only children of one
        /// horizontal StackPanel set as this group box's Content. Radio buttons without a GroupName
        /// are grouped by WPF according to their shared parent, so checking one unchecks the other
        /// two.
        /// </summary>
        internal KGroupBox unitPriceDec;
        internal KRadioButton roundDownMark;
        internal KRadioButton roundOffMark;
        internal KRadioButton roundUpMark;
        internal KGrid formatGrid;
        /// <summary>
        /// This is the second column of formatGrid, after an Auto-width column. suryo_zero is put
        /// into column index 1, so it sits in this column. A ColumnDefinition created without a
        /// Width defaults to one star, so this column takes whatever width the first column leaves.
        /// </summary>
        internal System.Windows.Controls.ColumnDefinition suryo_Dalrivo;
        internal KLabel detailRowsNumForm;
        internal KButton subTotalLevel;
        internal KGroupBox detailRowsNum;
        internal KRadioButton oneMark;
        internal KRadioButton twoMark;
        internal KGroupBox detailFormat;
        internal KRadioButton repeatDetail;
        internal KRadioButton repeatPage;
        internal KGroupBox suryo_zero;
        internal KRadioButton repeattorikomi;
        internal KRadioButton repeatsukip;
        /// <summary>
        /// In placeLayout this Viewbox's Child becomes a horizontal row: subTotalLevelCp3, the two
        /// V3 labels and detailStartRowNumV3. A Viewbox scales its single child to fit the space it
        /// is given, so these controls shrink or grow together instead of wrapping.
        /// </summary>
        internal KViewbox meisaiKaishiGyoV3;
        internal KButton subTotalLevelCp3;
        internal KLabel excelLineSettingV3;
        internal KLabel meisaiStartLineV3;
        internal KNumTextBox detailStartRowNumV3;
        /// <summary>
        /// Holds daiIchiKaisoLabel and inputDaiIchiKaiso side by side. The text box is bound to the
        /// DaiIchiKaisoNm property of the DataContext.
        /// </summary>
        internal KGrid daiIchiKaisoGrid;
        internal KLabel daiIchiKaisoLabel;
        internal KTextBox inputDaiIchiKaiso;
        /// <summary>
        /// The plain layout panel. placeLayout gives it a single vertical stack made of the
        /// row-setting inputs, two labels and a two-row label/input table with fourteen columns.
        /// </summary>
        internal KGrid gyoRetsuSetei;
        internal KLabel excelRowPreset;
        internal KLabel pageStartRowLabel;
        internal KNumTextBox pageStartRow;
        internal KLabel pageMaxRowNumLabel;
        internal KNumTextBox pageMaxRowNum;
        internal KLabel detailStartRowNumLabel;
        internal KNumTextBox detailStartRowNum;
        internal KLabel detailAllRowNumLabel;
        internal KNumTextBox detailAllRowNum;
        internal KLabel detailPageRowNumLabel;
        internal KTextBox detailPageRowNum;
        internal KLabel excelColPresetLabel;
        internal KLabel detailItemInfoLabel;
        internal KLabel item;
        internal KLabel sign;
        internal KLabel name;
        internal KLabel summary1;
        internal KLabel summary2;
        internal KLabel summary3;
        internal KLabel num;
        internal KLabel unit;
        internal KLabel unitPrice;
        internal KLabel money;
        internal KLabel remarks;
        internal KLabel maker;
        internal KLabel price;
        internal KLabel gyoZokusei;
        internal KLabel column;
        internal KTextBox inputSign;
        internal KTextBox inputName;
        internal KTextBox inputSummary1;
        internal KTextBox inputSummary2;
        internal KTextBox inputSummary3;
        internal KTextBox inputNum;
        internal KTextBox inputUnit;
        internal KTextBox inputUnitPrice;
        internal KTextBox inputMoney;
        internal KTextBox inputRemarks;
        internal KTextBox inputMaker;
        internal KTextBox inputPrice;
        internal KTextBox inputGyoZokusei;
        /// <summary>
        /// This Viewbox ends up holding the whole V3 hierarchy panel. That panel is the fifteen
        /// level inputs followed by the eighteen-column ExcelRetsuInput table, all scaled together
        /// to the Viewbox size.
        /// </summary>
        internal KViewbox kaisoSeteiGrid;
        internal KLabel excelColPresetLabelV3;
        internal KLabel kaisoInf;
        internal KCheckBox commentGyouSettei;
        internal KLabel itemV3;
        internal KLabel kaiso1;
        internal KLabel kaiso2;
        internal KLabel kaiso3;
        internal KLabel kaiso4;
        internal KLabel kaiso5;
        internal KLabel kaiso6;
        internal KLabel kaiso7;
        internal KLabel kaiso8;
        internal KLabel kaiso9;
        internal KLabel kaiso10;
        internal KLabel kaiso11;
        internal KLabel kaiso12;
        internal KLabel kaiso13;
        internal KLabel kaiso14;
        internal KLabel kaiso15;
        internal KLabel columnV3;
        internal KTextBox inputKaiso1;
        internal KTextBox inputKaiso2;
        internal KTextBox inputKaiso3;
        internal KTextBox inputKaiso4;
        internal KTextBox inputKaiso5;
        internal KTextBox inputKaiso6;
        internal KTextBox inputKaiso7;
        internal KTextBox inputKaiso8;
        internal KTextBox inputKaiso9;
        internal KTextBox inputKaiso10;
        internal KTextBox inputKaiso11;
        internal KTextBox inputKaiso12;
        internal KTextBox inputKaiso13;
        internal KTextBox inputKaiso14;
        internal KTextBox inputKaiso15;
        internal KLabel detailItemInfoLabelV3;
        /// <summary>
        /// placeLayout adds excelCol1 to excelCol18 to this grid before calling pairTable on it.
        /// pairTable adds columns only to a grid that has none, so the V3 label/input pairs use
        /// these eighteen definitions and their widths.
        /// </summary>
        internal KGrid ExcelRetsuInput;
        internal System.Windows.Controls.ColumnDefinition excelCol1;
        internal System.Windows.Controls.ColumnDefinition excelCol2;
        internal System.Windows.Controls.ColumnDefinition excelCol3;
        internal System.Windows.Controls.ColumnDefinition excelCol4;
        internal System.Windows.Controls.ColumnDefinition excelCol5;
        internal System.Windows.Controls.ColumnDefinition excelCol6;
        internal System.Windows.Controls.ColumnDefinition excelCol7;
        internal System.Windows.Controls.ColumnDefinition excelCol8;
        internal System.Windows.Controls.ColumnDefinition excelCol9;
        internal System.Windows.Controls.ColumnDefinition excelCol10;
        internal System.Windows.Controls.ColumnDefinition excelCol11;
        internal System.Windows.Controls.ColumnDefinition excelCol12;
        internal System.Windows.Controls.ColumnDefinition excelCol13;
        internal System.Windows.Controls.ColumnDefinition excelCol14;
        internal System.Windows.Controls.ColumnDefinition excelCol15;
        internal System.Windows.Controls.ColumnDefinition excelCol16;
        internal System.Windows.Controls.ColumnDefinition excelCol17;
        internal System.Windows.Controls.ColumnDefinition excelCol18;
        internal KLabel item2V3;
        internal KLabel kigoV3;
        internal KLabel buiV3;
        internal KLabel meishoUeV3;
        internal KLabel meishoShitaV3;
        internal KLabel kikakuUeV3;
        internal KLabel kikakuShitaV3;
        internal KLabel suryoV3;
        internal KLabel taniV3;
        internal KLabel tankaV3;
        internal KLabel kingakuV3;
        internal KLabel bikoUeV3;
        internal KLabel bikoShitaV3;
        internal KLabel priceV3;
        internal KLabel bugakariV3;
        internal KLabel teiKakeritsuV3;
        internal KLabel biko2V3;
        internal KLabel biko3V3;
        internal KLabel kohiShubetsuV3;
        internal KLabel column2V3;
        internal KTextBox inputKigoV3;
        internal KTextBox inputBuiV3;
        internal KTextBox inputMeishoUeV3;
        internal KTextBox inputMeishoShitaV3;
        internal KTextBox inputKikakuUeV3;
        internal KTextBox inputKikakuShitaV3;
        internal KTextBox inputSuryoV3;
        internal KTextBox inputTaniV3;
        internal KTextBox inputTankaV3;
        internal KTextBox inputKingakuV3;
        internal KTextBox inputBikoUeV3;
        internal KTextBox inputBikoShitaV3;
        internal KTextBox inputPriceV3;
        internal KTextBox inputBugakariV3;
        internal KTextBox inputTeiKakeritsuV3;
        internal KTextBox inputBiko2V3;
        internal KTextBox inputBiko3V3;
        internal KTextBox inputKohiShubetsuV3;
        /// <summary>
        /// The Setsubi panel. It has only a detail start row input, with no page start, page size
        /// or row count inputs, plus a ten-column label/input table.
        /// </summary>
        internal KGrid gyoRetsuSeteiSetsubi;
        internal KLabel excelRowPresetSetsubi;
        internal KLabel detailStartRowNumLabelSetsubi;
        internal KNumTextBox detailStartRowNumSetsubi;
        internal KLabel excelColPresetLabelSetsubi;
        internal KLabel detailItemInfoLabelSetsubi;
        internal KGrid setsubiExcelColumnGrid;
        internal KLabel itemSetsubi;
        internal KLabel signSetsubi;
        internal KLabel kamokuSetsubi;
        internal KLabel nameSetsubi;
        internal KLabel kikakuSetsubi;
        internal KLabel numSetsubi;
        internal KLabel unitSetsubi;
        internal KLabel unitPriceSetsubi;
        internal KLabel moneySetsubi;
        internal KLabel remarksSetsubi;
        internal KLabel columnSetsubi;
        internal KTextBox inputSignSetsubi;
        internal KTextBox inputKamokuSetsubi;
        internal KTextBox inputMeishoSetsubi;
        internal KTextBox inputKikakuSetsubi;
        internal KTextBox inputNumSetsubi;
        internal KTextBox inputUnitSetsubi;
        internal KTextBox inputUnitPriceSetsubi;
        internal KTextBox inputMoneySetsubi;
        internal KTextBox inputRemarksSetsubi;
        /// <summary>
        /// The KS panel. It repeats the plain panel's row inputs and adds bui and sekisan remarks,
        /// so its table has sixteen columns instead of fourteen.
        /// </summary>
        internal KGrid gyoRetsuSeteiKS;
        internal KLabel excelRowPresetKS;
        internal KLabel pageStartRowLabelKS;
        internal KNumTextBox pageStartRowKS;
        internal KLabel pageMaxRowNumLabelKS;
        internal KNumTextBox pageMaxRowNumKS;
        internal KLabel detailStartRowNumLabelKS;
        internal KNumTextBox detailStartRowNumKS;
        internal KLabel detailAllRowNumLabelKS;
        internal KNumTextBox detailAllRowNumKS;
        internal KLabel detailPageRowNumLabelKS;
        internal KTextBox detailPageRowNumKS;
        internal KLabel excelColPresetLabelKS;
        internal KLabel detailItemInfoLabelKS;
        internal KLabel itemKS;
        internal KLabel signKS;
        internal KLabel buiKS;
        internal KLabel nameKS;
        internal KLabel summary1KS;
        internal KLabel summary2KS;
        internal KLabel summary3KS;
        internal KLabel numKS;
        internal KLabel unitKS;
        internal KLabel unitPriceKS;
        internal KLabel moneyKS;
        internal KLabel remarksKS;
        internal KLabel makerKS;
        internal KLabel priceKS;
        internal KLabel gyoZokuseiKS;
        internal KLabel sekisanRemarksKS;
        internal KLabel columnKS;
        internal KTextBox inputSignKS;
        internal KTextBox inputBuiKS;
        internal KTextBox inputNameKS;
        internal KTextBox inputSummary1KS;
        internal KTextBox inputSummary2KS;
        internal KTextBox inputSummary3KS;
        internal KTextBox inputNumKS;
        internal KTextBox inputUnitKS;
        internal KTextBox inputUnitPriceKS;
        internal KTextBox inputMoneyKS;
        internal KTextBox inputRemarksKS;
        internal KTextBox inputMakerKS;
        internal KTextBox inputPriceKS;
        internal KTextBox inputGyoZokuseiKS;
        internal KTextBox inputSekisanRemarksKS;
        internal KLabel explanation5;
        internal KLabel upSign;
        internal KLabel excelData;
        internal KButton excelDisplay;
        internal KCheckBox allRowDisp;
        /// <summary>
        /// This is the only spread grid on the screen. The excelDisplay and allRowDisp handlers are
        /// the ones wired here that can fill it with sheet contents.
        /// </summary>
        internal KSpreadGrid inputExcel;
        /// <summary>
        /// Placed with ok and cancel in one horizontal stack in childGrid row 13, in that
        /// left-to-right order.
        /// </summary>
        internal KButton torikomiDataKakou;
        internal KButton ok;
        internal KButton cancel;

        /// <summary>
        /// 画面のコントロールを生成し、イベントを設定する
        /// </summary>
        private void InitializeLayout()
        {
            // Loaded and Closing are hooked first so that every window event this method wires is
            // in place before any control below exists. Creating controls never raises Loaded, so
            // the order of the later steps does not affect it.
            this.Loaded += D040_010_Loaded;
            // D040_010_Closing is attached here, next to Loaded. It is the only closing hook this
            // method adds.
            this.Closing += D040_010_Closing;

            // Each control is created and assigned to its field here, and none is added to a panel
            // or given a parent in this method. Placement in the window has to happen after this
            // method runs; a field used before that point is still null.
            rowdefSeteichi = new System.Windows.Controls.RowDefinition();
            rowdefExcelDisplay = new System.Windows.Controls.RowDefinition();
            presetLabel = new KLabel();
            preset = new KComboBox();
            // SelectionChanged is attached as soon as the combo box exists, before any items are
            // loaded. Filling or selecting items from code later will therefore also run
            // preset_SelectionChanged, not only a choice made by the user.
            preset.SelectionChanged += preset_SelectionChanged;
            save = new KButton();
            // Save and delete get their handlers only here. A button re-created elsewhere without
            // re-wiring would show but do nothing when clicked.
            save.Click += save_Click;
            delete = new KButton();
            delete.Click += delete_Click;
            childGrid = new KGrid();
            // These row definitions are created empty. Their heights come from code outside this
            // method, so a row the rest of the screen resizes or hides must keep the same field it
            // is assigned to here.
            rowdefTankaInFileName = new System.Windows.Controls.RowDefinition();
            rowdefTankaFileSheet = new System.Windows.Controls.RowDefinition();
            rowdefTankaName = new System.Windows.Controls.RowDefinition();
            rowdefShosu = new System.Windows.Controls.RowDefinition();
            rowdefExcelRowPresetSetsubi = new System.Windows.Controls.RowDefinition();
            rowdefRowStart = new System.Windows.Controls.RowDefinition();
            rowdefColPresetLabel = new System.Windows.Controls.RowDefinition();
            rowdefdetailItemInfo = new System.Windows.Controls.RowDefinition();
            rowdefColInput = new System.Windows.Controls.RowDefinition();
            rowdefExp5 = new System.Windows.Controls.RowDefinition();
            rowdefUpSign = new System.Windows.Controls.RowDefinition();
            rowdefExcelDispButton = new System.Windows.Controls.RowDefinition();
            rowdefExcelPreview = new System.Windows.Controls.RowDefinition();
            rowdefOKCancelButton = new System.Windows.Controls.RowDefinition();
            takeInFileNameLabel = new KLabel();
            takeInFileName = new KLabel();
            takeInFileSheet = new KLabel();
            // In placeLayout the sheet list sits in childGrid row 1. It is placed between the
            // takeInFileSheet label and a vertical stack of explanation1 to explanation4.
            takeInFileSheetList = new KListBox();
            explanation1 = new KLabel();
            explanation2 = new KLabel();
            explanation3 = new KLabel();
            explanation4 = new KLabel();
            takeInNameLabel = new KLabel();
            takeInName = new KLabel();
            shosu = new KLabel();
            // Only the group box and its three radio buttons are created here, and no button is
            // checked. The rounding choice starts unset until a preset or other code selects one.
            unitPriceDec = new KGroupBox();
            roundDownMark = new KRadioButton();
            roundOffMark = new KRadioButton();
            roundUpMark = new KRadioButton();
            formatGrid = new KGrid();
            // suryo_Dalrivo is the only column definition inside formatGrid that gets its own field.
            // That lets the column be addressed directly after creation.
            suryo_Dalrivo = new System.Windows.Controls.ColumnDefinition();
            detailRowsNumForm = new KLabel();
            subTotalLevel = new KButton();
            // subTotalLevel and subTotalLevelCp3 share subTotalLevel_Click. The handler must not
            // assume which of the two buttons raised the click; it has to inspect the sender if
            // the difference matters.
            subTotalLevel.Click += subTotalLevel_Click;
            // As with rounding, the detail row count, detail format and zero-quantity groups start
            // with none of their radio buttons checked.
            detailRowsNum = new KGroupBox();
            oneMark = new KRadioButton();
            twoMark = new KRadioButton();
            detailFormat = new KGroupBox();
            repeatDetail = new KRadioButton();
            repeatPage = new KRadioButton();
            suryo_zero = new KGroupBox();
            repeattorikomi = new KRadioButton();
            repeatsukip = new KRadioButton();
            // This Viewbox and its children end up in childGrid row 3, beside formatGrid and
            // daiIchiKaisoGrid.
            meisaiKaishiGyoV3 = new KViewbox();
            subTotalLevelCp3 = new KButton();
            // This button shares subTotalLevel_Click with subTotalLevel. Changing that handler
            // changes the behaviour of both buttons.
            subTotalLevelCp3.Click += subTotalLevel_Click;
            excelLineSettingV3 = new KLabel();
            meisaiStartLineV3 = new KLabel();
            // detailStartRowNumV3 is a separate control from detailStartRowNum,
            // detailStartRowNumSetsubi and detailStartRowNumKS. A start row entered in one of them
            // does not carry over to the others.
            detailStartRowNumV3 = new KNumTextBox();
            daiIchiKaisoGrid = new KGrid();
            daiIchiKaisoLabel = new KLabel();
            // Bound in placeLayout to DaiIchiKaisoNm, one of the PascalCase property names that
            // the Setsubi inputs also use.
            inputDaiIchiKaiso = new KTextBox();
            gyoRetsuSetei = new KGrid();
            excelRowPreset = new KLabel();
            pageStartRowLabel = new KLabel();
            // pageStartRow and pageStartRowKS are both bound to PAGE_KAISHI_GYO. When both resolve
            // against the same DataContext object, they edit one value.
            pageStartRow = new KNumTextBox();
            pageMaxRowNumLabel = new KLabel();
            pageMaxRowNum = new KNumTextBox();
            detailStartRowNumLabel = new KLabel();
            detailStartRowNum = new KNumTextBox();
            detailAllRowNumLabel = new KLabel();
            detailAllRowNum = new KNumTextBox();
            // detailAllRowNum and detailAllRowNumKS share detailAllRowNum_LostFocus. The handler
            // runs whenever either box loses focus, so it must tell them apart through the sender.
            detailAllRowNum.LostFocus += detailAllRowNum_LostFocus;
            detailPageRowNumLabel = new KLabel();
            // Both detailPageRowNum here and detailPageRowNumKS later are plain KTextBox, unlike
            // the neighbouring KNumTextBox fields. They get no event handler in this method.
            detailPageRowNum = new KTextBox();
            // excelColPresetLabel and detailItemInfoLabel are stacked, in that order, between the
            // row inputs and the column table of the plain panel.
            excelColPresetLabel = new KLabel();
            detailItemInfoLabel = new KLabel();
            // In the plain table, item is the header in column 0 of the top row, and column is
            // placed directly below it. Each following label heads the text box in the same
            // column, so sign sits above inputSign in column 1.
            item = new KLabel();
            sign = new KLabel();
            name = new KLabel();
            summary1 = new KLabel();
            summary2 = new KLabel();
            summary3 = new KLabel();
            num = new KLabel();
            unit = new KLabel();
            unitPrice = new KLabel();
            money = new KLabel();
            remarks = new KLabel();
            maker = new KLabel();
            price = new KLabel();
            gyoZokusei = new KLabel();
            column = new KLabel();
            // The text boxes from inputSign to inputGyoZokusei pair with the labels above them:
            // sign, name, the three summary fields, num, unit, unitPrice, money, remarks, maker,
            // price and gyoZokusei. The item label has no text box. The order of creation does not
            // decide their positions in the grid.
            inputSign = new KTextBox();
            inputName = new KTextBox();
            inputSummary1 = new KTextBox();
            inputSummary2 = new KTextBox();
            inputSummary3 = new KTextBox();
            inputNum = new KTextBox();
            inputUnit = new KTextBox();
            inputUnitPrice = new KTextBox();
            inputMoney = new KTextBox();
            inputRemarks = new KTextBox();
            inputMaker = new KTextBox();
            inputPrice = new KTextBox();
            inputGyoZokusei = new KTextBox();
            // The Viewbox that placeLayout fills with the V3 hierarchy panel. It is placed in
            // childGrid row 4 with a span of five rows, after the other three panels.
            kaisoSeteiGrid = new KViewbox();
            excelColPresetLabelV3 = new KLabel();
            kaisoInf = new KLabel();
            // commentGyouSettei is created with no Click or Checked handler. Its state is only
            // taken into account where other code reads it.
            commentGyouSettei = new KCheckBox();
            itemV3 = new KLabel();
            kaiso1 = new KLabel();
            kaiso2 = new KLabel();
            kaiso3 = new KLabel();
            kaiso4 = new KLabel();
            kaiso5 = new KLabel();
            kaiso6 = new KLabel();
            kaiso7 = new KLabel();
            kaiso8 = new KLabel();
            kaiso9 = new KLabel();
            kaiso10 = new KLabel();
            kaiso11 = new KLabel();
            kaiso12 = new KLabel();
            kaiso13 = new KLabel();
            kaiso14 = new KLabel();
            kaiso15 = new KLabel();
            columnV3 = new KLabel();
            // The fifteen text boxes inputKaiso1 to inputKaiso15 match kaiso1 to kaiso15 one for
            // one. Code that loops over the levels must keep that same count and order.
            inputKaiso1 = new KTextBox();
            inputKaiso2 = new KTextBox();
            inputKaiso3 = new KTextBox();
            inputKaiso4 = new KTextBox();
            inputKaiso5 = new KTextBox();
            inputKaiso6 = new KTextBox();
            inputKaiso7 = new KTextBox();
            inputKaiso8 = new KTextBox();
            inputKaiso9 = new KTextBox();
            inputKaiso10 = new KTextBox();
            inputKaiso11 = new KTextBox();
            inputKaiso12 = new KTextBox();
            inputKaiso13 = new KTextBox();
            inputKaiso14 = new KTextBox();
            inputKaiso15 = new KTextBox();
            detailItemInfoLabelV3 = new KLabel();
            // The eighteen excelCol fields created just below are added to this grid in
            // placeLayout, excelCol1 first. Column index 0 is therefore excelCol1 and index 17 is
            // excelCol18.
            ExcelRetsuInput = new KGrid();
            // ExcelRetsuInput gets exactly eighteen column definitions. A nineteenth column would
            // need both a new field and a new line here.
            excelCol1 = new System.Windows.Controls.ColumnDefinition();
            excelCol2 = new System.Windows.Controls.ColumnDefinition();
            excelCol3 = new System.Windows.Controls.ColumnDefinition();
            excelCol4 = new System.Windows.Controls.ColumnDefinition();
            excelCol5 = new System.Windows.Controls.ColumnDefinition();
            excelCol6 = new System.Windows.Controls.ColumnDefinition();
            excelCol7 = new System.Windows.Controls.ColumnDefinition();
            excelCol8 = new System.Windows.Controls.ColumnDefinition();
            excelCol9 = new System.Windows.Controls.ColumnDefinition();
            excelCol10 = new System.Windows.Controls.ColumnDefinition();
            excelCol11 = new System.Windows.Controls.ColumnDefinition();
            excelCol12 = new System.Windows.Controls.ColumnDefinition();
            excelCol13 = new System.Windows.Controls.ColumnDefinition();
            excelCol14 = new System.Windows.Controls.ColumnDefinition();
            excelCol15 = new System.Windows.Controls.ColumnDefinition();
            excelCol16 = new System.Windows.Controls.ColumnDefinition();
            excelCol17 = new System.Windows.Controls.ColumnDefinition();
            excelCol18 = new System.Windows.Controls.ColumnDefinition();
            // item2V3 and column2V3 are stacked vertically to the left of ExcelRetsuInput rather
            // than inside it. All eighteen columns of that grid are taken by the V3 label/input
            // pairs.
            item2V3 = new KLabel();
            kigoV3 = new KLabel();
            buiV3 = new KLabel();
            meishoUeV3 = new KLabel();
            meishoShitaV3 = new KLabel();
            kikakuUeV3 = new KLabel();
            kikakuShitaV3 = new KLabel();
            suryoV3 = new KLabel();
            taniV3 = new KLabel();
            tankaV3 = new KLabel();
            kingakuV3 = new KLabel();
            bikoUeV3 = new KLabel();
            bikoShitaV3 = new KLabel();
            priceV3 = new KLabel();
            bugakariV3 = new KLabel();
            teiKakeritsuV3 = new KLabel();
            biko2V3 = new KLabel();
            biko3V3 = new KLabel();
            kohiShubetsuV3 = new KLabel();
            column2V3 = new KLabel();
            // The V3 text boxes pair with the V3 labels from kigoV3 to kohiShubetsuV3. item2V3 and
            // column2V3 have no text box of their own.
            inputKigoV3 = new KTextBox();
            inputBuiV3 = new KTextBox();
            inputMeishoUeV3 = new KTextBox();
            inputMeishoShitaV3 = new KTextBox();
            inputKikakuUeV3 = new KTextBox();
            inputKikakuShitaV3 = new KTextBox();
            inputSuryoV3 = new KTextBox();
            inputTaniV3 = new KTextBox();
            inputTankaV3 = new KTextBox();
            inputKingakuV3 = new KTextBox();
            inputBikoUeV3 = new KTextBox();
            inputBikoShitaV3 = new KTextBox();
            inputPriceV3 = new KTextBox();
            inputBugakariV3 = new KTextBox();
            inputTeiKakeritsuV3 = new KTextBox();
            inputBiko2V3 = new KTextBox();
            inputBiko3V3 = new KTextBox();
            inputKohiShubetsuV3 = new KTextBox();
            // Placed at childGrid row 4 with a span of five, in the same cell as gyoRetsuSetei,
            // gyoRetsuSeteiKS and kaisoSeteiGrid.
            gyoRetsuSeteiSetsubi = new KGrid();
            excelRowPresetSetsubi = new KLabel();
            detailStartRowNumLabelSetsubi = new KLabel();
            detailStartRowNumSetsubi = new KNumTextBox();
            excelColPresetLabelSetsubi = new KLabel();
            detailItemInfoLabelSetsubi = new KLabel();
            // This grid itself is passed to pairTable, unlike the plain and KS tables, which use a
            // new Grid. It must have no column definitions beforehand, or pairTable adds none and
            // the ten pairs fall into whatever columns exist.
            setsubiExcelColumnGrid = new KGrid();
            itemSetsubi = new KLabel();
            signSetsubi = new KLabel();
            kamokuSetsubi = new KLabel();
            nameSetsubi = new KLabel();
            kikakuSetsubi = new KLabel();
            numSetsubi = new KLabel();
            unitSetsubi = new KLabel();
            unitPriceSetsubi = new KLabel();
            moneySetsubi = new KLabel();
            remarksSetsubi = new KLabel();
            columnSetsubi = new KLabel();
            // The Setsubi layout has nine input boxes. Their labels are signSetsubi,
            // kamokuSetsubi, nameSetsubi, kikakuSetsubi, numSetsubi, unitSetsubi,
            // unitPriceSetsubi, moneySetsubi and remarksSetsubi; nameSetsubi pairs with
            // inputMeishoSetsubi.
            inputSignSetsubi = new KTextBox();
            // The Setsubi inputs are bound to PascalCase paths such as Kamoku, Meisho and Tanka,
            // not to the RETSU_ names the other layouts use. inputSignSetsubi is the one Setsubi
            // text box that gets no binding in placeLayout.
            inputKamokuSetsubi = new KTextBox();
            inputMeishoSetsubi = new KTextBox();
            inputKikakuSetsubi = new KTextBox();
            inputNumSetsubi = new KTextBox();
            inputUnitSetsubi = new KTextBox();
            inputUnitPriceSetsubi = new KTextBox();
            inputMoneySetsubi = new KTextBox();
            inputRemarksSetsubi = new KTextBox();
            // The KS panel that placeLayout fills. Its inputs share most binding paths with the
            // plain panel, so both resolve to the same properties of one DataContext object.
            gyoRetsuSeteiKS = new KGrid();
            excelRowPresetKS = new KLabel();
            pageStartRowLabelKS = new KLabel();
            pageStartRowKS = new KNumTextBox();
            pageMaxRowNumLabelKS = new KLabel();
            pageMaxRowNumKS = new KNumTextBox();
            detailStartRowNumLabelKS = new KLabel();
            detailStartRowNumKS = new KNumTextBox();
            detailAllRowNumLabelKS = new KLabel();
            detailAllRowNumKS = new KNumTextBox();
            // This wires the same handler that detailAllRowNum uses. The handler therefore has to
            // work for both the plain layout and the KS layout.
            detailAllRowNumKS.LostFocus += detailAllRowNum_LostFocus;
            detailPageRowNumLabelKS = new KLabel();
            detailPageRowNumKS = new KTextBox();
            excelColPresetLabelKS = new KLabel();
            detailItemInfoLabelKS = new KLabel();
            itemKS = new KLabel();
            signKS = new KLabel();
            buiKS = new KLabel();
            nameKS = new KLabel();
            summary1KS = new KLabel();
            summary2KS = new KLabel();
            summary3KS = new KLabel();
            numKS = new KLabel();
            unitKS = new KLabel();
            unitPriceKS = new KLabel();
            moneyKS = new KLabel();
            remarksKS = new KLabel();
            makerKS = new KLabel();
            priceKS = new KLabel();
            gyoZokuseiKS = new KLabel();
            sekisanRemarksKS = new KLabel();
            columnKS = new KLabel();
            // The KS inputs follow the same set as the plain layout. They add inputBuiKS and
            // inputSekisanRemarksKS.
            inputSignKS = new KTextBox();
            inputBuiKS = new KTextBox();
            inputNameKS = new KTextBox();
            inputSummary1KS = new KTextBox();
            inputSummary2KS = new KTextBox();
            inputSummary3KS = new KTextBox();
            inputNumKS = new KTextBox();
            inputUnitKS = new KTextBox();
            inputUnitPriceKS = new KTextBox();
            inputMoneyKS = new KTextBox();
            inputRemarksKS = new KTextBox();
            inputMakerKS = new KTextBox();
            inputPriceKS = new KTextBox();
            inputGyoZokuseiKS = new KTextBox();
            inputSekisanRemarksKS = new KTextBox();
            explanation5 = new KLabel();
            upSign = new KLabel();
            excelData = new KLabel();
            excelDisplay = new KButton();
            // excelDisplay and allRowDisp both get Click handlers. Which rows the preview shows
            // depends on the state of allRowDisp, which these handlers read and change.
            excelDisplay.Click += excelDisplay_Click;
            allRowDisp = new KCheckBox();
            // allRowDisp uses Click rather than Checked or Unchecked. Setting IsChecked from code
            // therefore does not run allRowDisp_Click.
            allRowDisp.Click += allRowDisp_Click;
            // Placed alone in childGrid row 12, between the display-button row and the OK/cancel
            // row.
            inputExcel = new KSpreadGrid();
            torikomiDataKakou = new KButton();
            // torikomiDataKakou, ok and cancel are wired last. Their handlers do not depend on the
            // order in which they were wired, only on the controls above being created before a
            // click can happen.
            torikomiDataKakou.Click += torikomiDataKakou_Click;
            ok = new KButton();
            ok.Click += ok_Click;
            cancel = new KButton();
            cancel.Click += cancel_Click;
        }

        /// <summary>
        /// InitializeLayout が生成したコントロールを画面に配置する。行は rowdef* の順、
        /// 行列設定の枠（標準・設備・KS・階層）は同じ行に重ね、モードに応じた表示切替で1つだけ見せる
        /// </summary>
        private void placeLayout()
        {
            // The window's current Content, the tree built from XAML, is taken and then detached
            // by setting Content to null. A UIElement can have only one logical parent, so it has
            // to be freed before it is added to the new root below. If Content is not a UIElement
            // the cast throws. If it is null, adding it to the stack later throws
            // ArgumentNullException.
            UIElement xamlContent = (UIElement)this.Content;
            this.Content = null;

            // Adds the children in array order, so in the helpers below the argument order is the
            // left-to-right or top-to-bottom order on screen. Each child must not have a parent
            // already, so a control can be placed only once and a second run of placeLayout would
            // throw when re-adding them.
            System.Windows.Controls.Panel fill(System.Windows.Controls.Panel panel, UIElement[] children)
            {
                foreach (UIElement child in children)
                {
                    panel.Children.Add(child);
                }
                return panel;
            }
            // hStack sets Horizontal orientation. vStack relies on the StackPanel default, which
            // is Vertical.
            StackPanel hStack(params UIElement[] children) => (StackPanel)fill(new StackPanel { Orientation = System.Windows.Controls.Orientation.Horizontal }, children);
            StackPanel vStack(params UIElement[] children) => (StackPanel)fill(new StackPanel(), children);
            // 項目（見出し）を上の行、列（入力）を下の行に、組ごとに同じ列へ置く
            Grid pairTable(Grid table, UIElement[] labels, UIElement[] inputs)
            {
                table.RowDefinitions.Add(new System.Windows.Controls.RowDefinition { Height = GridLength.Auto });
                table.RowDefinitions.Add(new System.Windows.Controls.RowDefinition { Height = GridLength.Auto });
                // Columns are added only when the grid has none, one Auto column per label. A grid
                // that arrives with columns keeps them. WPF clamps a column index past the last
                // definition to the last column, so surplus pairs would overlap there.
                bool addColumns = table.ColumnDefinitions.Count == 0;
                for (int i = 0; i < labels.Length; i++)
                {
                    if (addColumns)
                    {
                        table.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = GridLength.Auto });
                    }
                    Grid.SetColumn(labels[i], i);
                    table.Children.Add(labels[i]);
                    Grid.SetColumn(inputs[i], i);
                    Grid.SetRow(inputs[i], 1);
                    table.Children.Add(inputs[i]);
                }
                return table;
            }
            // Sets only the row and row span. The column stays at its default of 0, so every
            // element placed this way is in the first column of a single-column grid.
            void place(Grid grid, UIElement child, int gridRow, int rowSpan = 1)
            {
                Grid.SetRow(child, gridRow);
                Grid.SetRowSpan(child, rowSpan);
                grid.Children.Add(child);
            }

            // Each group box's Content is replaced by a horizontal stack of its radio buttons, so
            // the buttons of one group share one parent.
            unitPriceDec.Content = hStack(roundDownMark, roundOffMark, roundUpMark);
            detailRowsNum.Content = hStack(oneMark, twoMark);
            detailFormat.Content = hStack(repeatDetail, repeatPage);
            suryo_zero.Content = hStack(repeattorikomi, repeatsukip);
            // The first column is Auto width and receives the stack added below, because that
            // stack has no column set. suryo_Dalrivo becomes column index 1.
            formatGrid.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = GridLength.Auto });
            formatGrid.ColumnDefinitions.Add(suryo_Dalrivo);
            formatGrid.Children.Add(hStack(detailRowsNumForm, subTotalLevel, detailRowsNum, detailFormat));
            // Column 1 is suryo_Dalrivo, so the zero-quantity group fills the width left over
            // after the Auto column.
            Grid.SetColumn(suryo_zero, 1);
            formatGrid.Children.Add(suryo_zero);
            // The V3 start-row input is placed with subTotalLevelCp3 inside the Viewbox. It is a
            // separate control from the plain panel's detailStartRowNum, even though both bind to
            // MEISAI_KAISHI_GYO.
            meisaiKaishiGyoV3.Child = hStack(subTotalLevelCp3, excelLineSettingV3, meisaiStartLineV3, detailStartRowNumV3);
            daiIchiKaisoGrid.Children.Add(hStack(daiIchiKaisoLabel, inputDaiIchiKaiso));

            // Plain panel, top to bottom: one horizontal row with the page start, page size,
            // detail start, detail total and page row count inputs with their labels; then the two
            // heading labels; then a fourteen-column table whose first column pairs item with
            // column.
            gyoRetsuSetei.Children.Add(vStack(
                hStack(excelRowPreset, pageStartRowLabel, pageStartRow, pageMaxRowNumLabel, pageMaxRowNum,
                    detailStartRowNumLabel, detailStartRowNum, detailAllRowNumLabel, detailAllRowNum, detailPageRowNumLabel, detailPageRowNum),
                excelColPresetLabel, detailItemInfoLabel,
                pairTable(new Grid(),
                    new UIElement[] { item, sign, name, summary1, summary2, summary3, num, unit, unitPrice, money, remarks, maker, price, gyoZokusei },
                    new UIElement[] { column, inputSign, inputName, inputSummary1, inputSummary2, inputSummary3, inputNum, inputUnit, inputUnitPrice, inputMoney, inputRemarks, inputMaker, inputPrice, inputGyoZokusei })));
            // The Setsubi table gets ten pairs, itemSetsubi over columnSetsubi first. nameSetsubi
            // sits above inputMeishoSetsubi, in column 3.
            gyoRetsuSeteiSetsubi.Children.Add(vStack(
                hStack(excelRowPresetSetsubi, detailStartRowNumLabelSetsubi, detailStartRowNumSetsubi),
                excelColPresetLabelSetsubi, detailItemInfoLabelSetsubi,
                pairTable(setsubiExcelColumnGrid,
                    new UIElement[] { itemSetsubi, signSetsubi, kamokuSetsubi, nameSetsubi, kikakuSetsubi, numSetsubi, unitSetsubi, unitPriceSetsubi, moneySetsubi, remarksSetsubi },
                    new UIElement[] { columnSetsubi, inputSignSetsubi, inputKamokuSetsubi, inputMeishoSetsubi, inputKikakuSetsubi, inputNumSetsubi, inputUnitSetsubi, inputUnitPriceSetsubi, inputMoneySetsubi, inputRemarksSetsubi })));
            // The KS table gets sixteen pairs. buiKS sits in column 2 and sekisanRemarksKS in
            // column 15, the two columns the plain table lacks.
            gyoRetsuSeteiKS.Children.Add(vStack(
                hStack(excelRowPresetKS, pageStartRowLabelKS, pageStartRowKS, pageMaxRowNumLabelKS, pageMaxRowNumKS,
                    detailStartRowNumLabelKS, detailStartRowNumKS, detailAllRowNumLabelKS, detailAllRowNumKS, detailPageRowNumLabelKS, detailPageRowNumKS),
                excelColPresetLabelKS, detailItemInfoLabelKS,
                pairTable(new Grid(),
                    new UIElement[] { itemKS, signKS, buiKS, nameKS, summary1KS, summary2KS, summary3KS, numKS, unitKS, unitPriceKS, moneyKS, remarksKS, makerKS, priceKS, gyoZokuseiKS, sekisanRemarksKS },
                    new UIElement[] { columnKS, inputSignKS, inputBuiKS, inputNameKS, inputSummary1KS, inputSummary2KS, inputSummary3KS, inputNumKS, inputUnitKS, inputUnitPriceKS, inputMoneyKS, inputRemarksKS, inputMakerKS, inputPriceKS, inputGyoZokuseiKS, inputSekisanRemarksKS })));

            // 階層（V3）：Excel列の18組は excelCol1～18 に置く（V3 で外す excelCol14～18 は歩掛～工費種別）
            foreach (var excelCol in new[] { excelCol1, excelCol2, excelCol3, excelCol4, excelCol5, excelCol6, excelCol7, excelCol8, excelCol9,
                excelCol10, excelCol11, excelCol12, excelCol13, excelCol14, excelCol15, excelCol16, excelCol17, excelCol18 })
            {
                // A ColumnDefinition can belong to only one grid, so these fields must not be
                // added to another grid as well.
                ExcelRetsuInput.ColumnDefinitions.Add(excelCol);
            }
            // ExcelRetsuInput already has its eighteen columns, so pairTable only adds the two
            // rows and the eighteen label/input pairs.
            pairTable(ExcelRetsuInput,
                new UIElement[] { kigoV3, buiV3, meishoUeV3, meishoShitaV3, kikakuUeV3, kikakuShitaV3, suryoV3, taniV3, tankaV3, kingakuV3, bikoUeV3, bikoShitaV3, priceV3, bugakariV3, teiKakeritsuV3, biko2V3, biko3V3, kohiShubetsuV3 },
                new UIElement[] { inputKigoV3, inputBuiV3, inputMeishoUeV3, inputMeishoShitaV3, inputKikakuUeV3, inputKikakuShitaV3, inputSuryoV3, inputTaniV3, inputTankaV3, inputKingakuV3, inputBikoUeV3, inputBikoShitaV3, inputPriceV3, inputBugakariV3, inputTeiKakeritsuV3, inputBiko2V3, inputBiko3V3, inputKohiShubetsuV3 });
            // The V3 panel, top to bottom: the preset label, kaisoInf, the commentGyouSettei check
            // box, a sixteen-column level table with itemV3 and columnV3 in column 0 and kaiso1 to
            // kaiso15 after it, a heading, and then the eighteen-column table with its row
            // captions on the left.
            kaisoSeteiGrid.Child = vStack(
                excelColPresetLabelV3, kaisoInf, commentGyouSettei,
                pairTable(new Grid(),
                    new UIElement[] { itemV3, kaiso1, kaiso2, kaiso3, kaiso4, kaiso5, kaiso6, kaiso7, kaiso8, kaiso9, kaiso10, kaiso11, kaiso12, kaiso13, kaiso14, kaiso15 },
                    new UIElement[] { columnV3, inputKaiso1, inputKaiso2, inputKaiso3, inputKaiso4, inputKaiso5, inputKaiso6, inputKaiso7, inputKaiso8, inputKaiso9, inputKaiso10, inputKaiso11, inputKaiso12, inputKaiso13, inputKaiso14, inputKaiso15 }),
                detailItemInfoLabelV3,
                hStack(vStack(item2V3, column2V3), ExcelRetsuInput));

            // The same RowDefinition objects held in the fields become childGrid's rows. Changing
            // a field's Height later resizes the matching row directly, and the array order fixes
            // each row's index.
            foreach (var rowdef in new[] { rowdefTankaInFileName, rowdefTankaFileSheet, rowdefTankaName, rowdefShosu, rowdefExcelRowPresetSetsubi,
                rowdefRowStart, rowdefColPresetLabel, rowdefdetailItemInfo, rowdefColInput, rowdefExp5, rowdefUpSign, rowdefExcelDispButton,
                rowdefExcelPreview, rowdefOKCancelButton })
            {
                childGrid.RowDefinitions.Add(rowdef);
            }
            // Rows 0 to 2 hold the file name, the sheet list with its explanations, and the import
            // name. Each is a horizontal stack of a label and its value.
            place(childGrid, hStack(takeInFileNameLabel, takeInFileName), 0);
            place(childGrid, hStack(takeInFileSheet, takeInFileSheetList, vStack(explanation1, explanation2, explanation3, explanation4)), 1);
            place(childGrid, hStack(takeInNameLabel, takeInName), 2);
            // Row 3 holds every format option in one horizontal stack: the decimal label, the
            // rounding group, formatGrid, the V3 start-row Viewbox and the first-level name input.
            place(childGrid, hStack(shosu, unitPriceDec, formatGrid, meisaiKaishiGyoV3, daiIchiKaisoGrid), 3);
            // All four panels are placed in the same cell, row 4 spanning rows 4 to 8. Children
            // added later are drawn on top, so if more than one is visible, kaisoSeteiGrid covers
            // the others and gyoRetsuSetei is at the bottom.
            place(childGrid, gyoRetsuSetei, 4, 5);
            place(childGrid, gyoRetsuSeteiSetsubi, 4, 5);
            place(childGrid, gyoRetsuSeteiKS, 4, 5);
            place(childGrid, kaisoSeteiGrid, 4, 5);
            // Rows 9 to 13 follow the panels: explanation, the up sign, the display controls with
            // the all-rows check box, the spread grid, and then the action buttons.
            place(childGrid, explanation5, 9);
            place(childGrid, upSign, 10);
            place(childGrid, hStack(excelData, excelDisplay, allRowDisp), 11);
            place(childGrid, inputExcel, 12);
            place(childGrid, hStack(torikomiDataKakou, ok, cancel), 13);

            // 行・列の入力欄は childGrid の DataContext（選択中の取込設定、設備は設備取込設定）の項目に結ぶ。
            // 取込（ok_Click 以降）は入力欄でなくその項目を読む
            var fields = new System.Collections.Generic.Dictionary<System.Windows.Controls.TextBox, string>
            {
                { pageStartRow, "PAGE_KAISHI_GYO" }, { pageMaxRowNum, "PAGE_SOGYO_SU" }, { detailStartRowNum, "MEISAI_KAISHI_GYO" }, { detailAllRowNum, "MEISAI_SOGYO_SU" }, { detailPageRowNum, "UCHIWAKEMEISAI_GYOSU" },
                { inputSign, "RETSU_KIGO" }, { inputName, "RETSU_NM" }, { inputSummary1, "RETSU_TEKIYO_1" }, { inputSummary2, "RETSU_TEKIYO_2" }, { inputSummary3, "RETSU_TEKIYO_3" }, { inputNum, "RETSU_SU" }, { inputUnit, "RETSU_TANI" },
                { inputUnitPrice, "RETSU_TANKA" }, { inputMoney, "RETSU_GAKU" }, { inputRemarks, "RETSU_BIKO" }, { inputMaker, "RETSU_MAKER" }, { inputPrice, "RETSU_TEIKA" }, { inputGyoZokusei, "RETSU_GYO_ZOKUSEI" },
                { pageStartRowKS, "PAGE_KAISHI_GYO" }, { pageMaxRowNumKS, "PAGE_SOGYO_SU" }, { detailStartRowNumKS, "MEISAI_KAISHI_GYO" }, { detailAllRowNumKS, "MEISAI_SOGYO_SU" }, { detailPageRowNumKS, "UCHIWAKEMEISAI_GYOSU" },
                { inputSignKS, "RETSU_KIGO" }, { inputBuiKS, "RETSU_BUI" }, { inputNameKS, "RETSU_NM" }, { inputSummary1KS, "RETSU_TEKIYO_1" }, { inputSummary2KS, "RETSU_TEKIYO_2" }, { inputSummary3KS, "RETSU_TEKIYO_3" }, { inputNumKS, "RETSU_SU" },
                { inputUnitKS, "RETSU_TANI" }, { inputUnitPriceKS, "RETSU_TANKA" }, { inputMoneyKS, "RETSU_GAKU" }, { inputRemarksKS, "RETSU_BIKO" }, { inputMakerKS, "RETSU_MAKER" }, { inputPriceKS, "RETSU_TEIKA" }, { inputGyoZokuseiKS, "RETSU_GYO_ZOKUSEI" }, { inputSekisanRemarksKS, "RETSU_SEKISAN_BIKO" },
                { detailStartRowNumV3, "MEISAI_KAISHI_GYO" }, { inputKigoV3, "RETSU_KIGO" }, { inputBuiV3, "RETSU_BUI" }, { inputMeishoUeV3, "RETSU_NM_UE" }, { inputMeishoShitaV3, "RETSU_NM" }, { inputKikakuUeV3, "RETSU_TEKIYO_UE" }, { inputKikakuShitaV3, "RETSU_TEKIYO_SHITA" },
                { inputSuryoV3, "RETSU_SU" }, { inputTaniV3, "RETSU_TANI" }, { inputTankaV3, "RETSU_TANKA" }, { inputKingakuV3, "RETSU_GAKU" }, { inputBikoUeV3, "RETSU_BIKO_UE" }, { inputBikoShitaV3, "RETSU_BIKO" }, { inputPriceV3, "RETSU_TEIKA" },
                { inputBugakariV3, "RETSU_BUGAKARI" }, { inputTeiKakeritsuV3, "RETSU_TEI_KAKERITSU_CD" }, { inputBiko2V3, "RETSU_BIKO_2" }, { inputBiko3V3, "RETSU_BIKO_3" }, { inputKohiShubetsuV3, "RETSU_KOHI_SHUBETSU" },
                { detailStartRowNumSetsubi, "MeisaiKaishiGyo" }, { inputDaiIchiKaiso, "DaiIchiKaisoNm" }, { inputKamokuSetsubi, "Kamoku" }, { inputMeishoSetsubi, "Meisho" }, { inputKikakuSetsubi, "Kikaku" }, { inputNumSetsubi, "Suryo" },
                { inputUnitSetsubi, "Tani" }, { inputUnitPriceSetsubi, "Tanka" }, { inputMoneySetsubi, "Kingaku" }, { inputRemarksSetsubi, "Biko" },
            };
            // Level boxes get their paths from their position: k = 0 gives KAISO_1 for
            // inputKaiso1, and k = 14 gives KAISO_15 for inputKaiso15.
            var kaisoInputs = new[] { inputKaiso1, inputKaiso2, inputKaiso3, inputKaiso4, inputKaiso5, inputKaiso6, inputKaiso7, inputKaiso8, inputKaiso9, inputKaiso10, inputKaiso11, inputKaiso12, inputKaiso13, inputKaiso14, inputKaiso15 };
            for (int k = 0; k < kaisoInputs.Length; k++)
            {
                fields.Add(kaisoInputs[k], "KAISO_" + (k + 1));
            }
            foreach (var field in fields)
            {
                // Each binding has no Source, so it resolves against the DataContext inherited at
                // the control's place in the tree. A path missing on that object leaves the box
                // empty and reports a binding error without throwing. TextBox.Text binds two-way
                // by default, and PropertyChanged writes every keystroke to the source instead of
                // waiting for focus loss.
                field.Key.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding(field.Value) { UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
            }
            // プリセットは名称を表示し、選択値は preset_SelectionChanged が (int?) で読む取込番号
            preset.DisplayMemberPath = "EXCEL_TORIKOMI_NM";
            preset.SelectedValuePath = "EXCEL_TORIKOMI_NO";
            // 上段：プリセット（と XAML の設定欄）、下段：取込設定とプレビュー
            Grid root = new Grid();
            root.RowDefinitions.Add(rowdefSeteichi);
            root.RowDefinitions.Add(rowdefExcelDisplay);
            // Row 0 stacks the preset bar (label, combo box, save, delete) above the detached XAML
            // content. childGrid goes in row 1.
            place(root, vStack(hStack(presetLabel, preset, save, delete), xamlContent), 0);
            place(root, childGrid, 1);
            // The new root replaces the window's content. From here on, the former XAML tree is
            // shown only as a child inside row 0.
            this.Content = root;
        }
    }
}
