/*
 * Builds the import-detail window and fits its layout to the import mode passed in. The
 * constructor first sets up and places the controls, applies common window sizes and row heights,
 * then stores the mode and runs one switch branch. That branch shows, hides, collapses or moves
 * column-mapping controls, and may override the common heights. The stored mode and the
 * close-check flag set here are shared with the other parts of this partial class. A final option
 * check runs after the switch for every mode, so its settings win over any branch.
 */
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Model;
using System.Xml.Serialization;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using System.Collections.Generic;
using JalvoRia.ExcelCreator;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// ExcelPreviewのロジック
    /// </summary>
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter
    {
        /// <summary>
        /// Each MODE branch adjusts controls that exist only after the two layout calls, so those
        /// calls must stay ahead of the switch. A MODE value with no matching case keeps the common
        /// sizes set before the switch and whatever visibility the layout gave.
        /// </summary>
        public D040_010_ExcelImportDetail(D040_010_ExcelImportDetail.MODE mode)
        {
            // Loads this window's markup, as WPF requires, before any named element is used.
            InitializeComponent();
            // 画面のコントロールと Loaded/Closing は InitializeLayout が作り、placeLayout が配置する
            InitializeLayout();
            placeLayout();
            // False is the default for every mode and only the EXCEL_KAKO branch turns it on, so
            // this line must stay before the switch or it would undo that branch.
            noCheckCloseFlg = false;
            // These are common sizes. EXCEL_KAKO and KAISO set MinHeight and Height again to the
            // same 740 and 768 and add a Width of 900, which other modes leave as the layout set
            // it.
            this.MinHeight = 740;
            this.MinWidth = 860;
            this.Height = 768;
            // The preview row is the only one here sized in Star units, so it stretches into
            // whatever the fixed rows leave. The four fixed rows use 120 + 0 + 32 + 105 = 257
            // pixels. A zero height keeps the up-sign row in the grid but shows nothing of it.
            rowdefExcelPreview.Height = new GridLength(75, GridUnitType.Star);
            rowdefShosu.Height = new GridLength(120, GridUnitType.Pixel);
            rowdefUpSign.Height = new GridLength(0, GridUnitType.Pixel);
            rowdefOKCancelButton.Height = new GridLength(32, GridUnitType.Pixel);
            rowdefTankaFileSheet.Height = new GridLength(105, GridUnitType.Pixel);

            // Kept in the field so code elsewhere in this class can branch on the same mode after
            // construction.
            this.mode = mode;
            switch(mode)
            {
                // COMPASSV3 hides formatGrid, gyoRetsuSetei, daiIchiKaisoGrid and
                // gyoRetsuSeteiSetsubi, which NORMAL and SETSUBI use. It shows meisaiKaishiGyoV3
                // and kaisoSeteiGrid, and drops five optional V3 mappings, each label together
                // with its input.
                case MODE.COMPASSV3:
                    formatGrid.Visibility = Visibility.Collapsed;
                    gyoRetsuSetei.Visibility = Visibility.Collapsed;
                    daiIchiKaisoGrid.Visibility = Visibility.Collapsed;
                    gyoRetsuSeteiSetsubi.Visibility = Visibility.Collapsed;
                    meisaiKaishiGyoV3.Visibility = Visibility.Visible;
                    kaisoSeteiGrid.Visibility = Visibility.Visible;
                    bugakariV3.Visibility = Visibility.Collapsed;
                    inputBugakariV3.Visibility = Visibility.Collapsed;
                    teiKakeritsuV3.Visibility = Visibility.Collapsed;
                    inputTeiKakeritsuV3.Visibility = Visibility.Collapsed;
                    biko2V3.Visibility = Visibility.Collapsed;
                    inputBiko2V3.Visibility = Visibility.Collapsed;
                    biko3V3.Visibility = Visibility.Collapsed;
                    inputBiko3V3.Visibility = Visibility.Collapsed;
                    kohiShubetsuV3.Visibility = Visibility.Collapsed;
                    inputKohiShubetsuV3.Visibility = Visibility.Collapsed;
                    // Removing the last five column definitions narrows ExcelRetsuInput. The same
                    // five go in EXCEL_KAKO and KAISO but stay in NORMAL and SETSUBI. Remove
                    // leaves the collection unchanged when a definition is not in it, so this does
                    // not throw on a missing one.
                    ExcelRetsuInput.ColumnDefinitions.Remove(excelCol14);
                    ExcelRetsuInput.ColumnDefinitions.Remove(excelCol15);
                    ExcelRetsuInput.ColumnDefinitions.Remove(excelCol16);
                    ExcelRetsuInput.ColumnDefinitions.Remove(excelCol17);
                    ExcelRetsuInput.ColumnDefinitions.Remove(excelCol18);
                    // The price mapping stays visible only when SystemType is 1. For any other
                    // value its label and input are collapsed together.
                    if (((App)Application.Current).SystemType != 1)
                    {
                        priceV3.Visibility = Visibility.Collapsed;
                        inputPriceV3.Visibility = Visibility.Collapsed;
                    }
                    break;
                // NORMAL is the reverse of COMPASSV3 for these panels: formatGrid and
                // gyoRetsuSetei are shown, and the V3 start-row panel, kaisoSeteiGrid and both
                // setsubi panels are collapsed.
                case MODE.NORMAL:
                    meisaiKaishiGyoV3.Visibility = Visibility.Collapsed;
                    kaisoSeteiGrid.Visibility = Visibility.Collapsed;
                    daiIchiKaisoGrid.Visibility = Visibility.Collapsed;
                    gyoRetsuSeteiSetsubi.Visibility = Visibility.Collapsed;
                    formatGrid.Visibility = Visibility.Visible;
                    gyoRetsuSetei.Visibility = Visibility.Visible;
                    //旧見積システムの場合
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KS02)
                    {
                        // Under KS02 this branch also shows gyoRetsuSeteiKS. formatGrid is already
                        // visible from the lines above, so only the KS grid changes the result.
                        formatGrid.Visibility = Visibility.Visible;
                        gyoRetsuSeteiKS.Visibility = Visibility.Visible;
                    }
                    break;
                // SETSUBI hides the preset label, the preset selector and its save and delete
                // buttons, so no preset can be picked or stored in this mode.
                case MODE.SETSUBI:
                    presetLabel.Visibility = Visibility.Collapsed;
                    preset.Visibility = Visibility.Collapsed;
                    save.Visibility = Visibility.Collapsed;
                    delete.Visibility = Visibility.Collapsed;
                    formatGrid.Visibility = Visibility.Collapsed;
                    gyoRetsuSetei.Visibility = Visibility.Collapsed;
                    meisaiKaishiGyoV3.Visibility = Visibility.Collapsed;
                    kaisoSeteiGrid.Visibility = Visibility.Collapsed;
                    // Shows daiIchiKaisoGrid and gyoRetsuSeteiSetsubi in place of the V3 panels
                    // hidden just above.
                    daiIchiKaisoGrid.Visibility = Visibility.Visible;
                    gyoRetsuSeteiSetsubi.Visibility = Visibility.Visible;
                    // The sign mapping is hidden together with its input, so the setsubi column
                    // grid shows neither.
                    signSetsubi.Visibility = Visibility.Collapsed;
                    inputSignSetsubi.Visibility = Visibility.Collapsed;
                    break;
                // EXCEL_KAKO is the only branch that sets noCheckCloseFlg to true.
                case MODE.EXCEL_KAKO:
                    noCheckCloseFlg = true;
                    presetLabel.Visibility = Visibility.Collapsed;
                    // A zero height hides the whole rowdefSeteichi row, not just the preset
                    // controls collapsed around it.
                    rowdefSeteichi.Height = new GridLength(0);
                    preset.Visibility = Visibility.Collapsed;
                    save.Visibility = Visibility.Collapsed;
                    delete.Visibility = Visibility.Collapsed;
                    daiIchiKaisoGrid.Visibility = Visibility.Collapsed;
                    formatGrid.Visibility = Visibility.Collapsed;
                    gyoRetsuSetei.Visibility = Visibility.Collapsed;
                    // Collapses the shosu panel together with the unit-price decimal and
                    // rounding-mark controls.
                    shosu.Visibility = Visibility.Collapsed;
                    rowdefShosu.Height = new GridLength(0);
                    unitPriceDec.Visibility = Visibility.Collapsed;
                    roundDownMark.Visibility = Visibility.Collapsed;
                    roundOffMark.Visibility = Visibility.Collapsed;
                    roundUpMark.Visibility = Visibility.Collapsed;
                    kamokuSetsubi.Visibility = Visibility.Collapsed;
                    inputKamokuSetsubi.Visibility = Visibility.Collapsed;
                    // Only the first level mapping stays usable here: kaisoInf is collapsed, and
                    // levels 2 to 15 with their inputs are set to Hidden below.
                    meisaiKaishiGyoV3.Visibility = Visibility.Visible;
                    subTotalLevelCp3.Visibility = Visibility.Collapsed;
                    gyoRetsuSeteiSetsubi.Visibility = Visibility.Collapsed;
                    kaisoSeteiGrid.Visibility = Visibility.Visible;
                    kaisoInf.Visibility = Visibility.Collapsed;
                    // Hidden, unlike Collapsed, keeps each element's layout slot, so the remaining
                    // controls in kaisoSeteiGrid keep their positions.
                    kaiso2.Visibility = Visibility.Hidden;
                    kaiso3.Visibility = Visibility.Hidden;
                    kaiso4.Visibility = Visibility.Hidden;
                    kaiso5.Visibility = Visibility.Hidden;
                    kaiso6.Visibility = Visibility.Hidden;
                    kaiso7.Visibility = Visibility.Hidden;
                    kaiso8.Visibility = Visibility.Hidden;
                    kaiso9.Visibility = Visibility.Hidden;
                    kaiso10.Visibility = Visibility.Hidden;
                    kaiso11.Visibility = Visibility.Hidden;
                    kaiso12.Visibility = Visibility.Hidden;
                    kaiso13.Visibility = Visibility.Hidden;
                    kaiso14.Visibility = Visibility.Hidden;
                    kaiso15.Visibility = Visibility.Hidden;
                    inputKaiso2.Visibility = Visibility.Hidden;
                    inputKaiso3.Visibility = Visibility.Hidden;
                    inputKaiso4.Visibility = Visibility.Hidden;
                    inputKaiso5.Visibility = Visibility.Hidden;
                    inputKaiso6.Visibility = Visibility.Hidden;
                    inputKaiso7.Visibility = Visibility.Hidden;
                    inputKaiso8.Visibility = Visibility.Hidden;
                    inputKaiso9.Visibility = Visibility.Hidden;
                    inputKaiso10.Visibility = Visibility.Hidden;
                    inputKaiso11.Visibility = Visibility.Hidden;
                    inputKaiso12.Visibility = Visibility.Hidden;
                    inputKaiso13.Visibility = Visibility.Hidden;
                    inputKaiso14.Visibility = Visibility.Hidden;
                    inputKaiso15.Visibility = Visibility.Hidden;
                    // Labels move to columns 1 to 16 in this mode's order, and each input below
                    // gets the same column number as its label. Changing one without the other
                    // misaligns a label and its field. For example, meishoShitaV3 and
                    // inputMeishoShitaV3 both land in column 1.
                    meishoShitaV3.SetValue(Grid.ColumnProperty, 1);
                    kikakuShitaV3.SetValue(Grid.ColumnProperty, 2);
                    suryoV3.SetValue(Grid.ColumnProperty, 3);
                    taniV3.SetValue(Grid.ColumnProperty, 4);
                    tankaV3.SetValue(Grid.ColumnProperty, 5);
                    kingakuV3.SetValue(Grid.ColumnProperty, 6);
                    bikoShitaV3.SetValue(Grid.ColumnProperty, 7);
                    priceV3.SetValue(Grid.ColumnProperty, 8);
                    bugakariV3.SetValue(Grid.ColumnProperty, 9);
                    teiKakeritsuV3.SetValue(Grid.ColumnProperty, 10);
                    biko2V3.SetValue(Grid.ColumnProperty, 11);
                    biko3V3.SetValue(Grid.ColumnProperty, 12);
                    kohiShubetsuV3.SetValue(Grid.ColumnProperty, 13);
                    bikoUeV3.SetValue(Grid.ColumnProperty, 14);
                    kikakuUeV3.SetValue(Grid.ColumnProperty, 15);
                    meishoUeV3.SetValue(Grid.ColumnProperty, 16);
                    inputMeishoShitaV3.SetValue(Grid.ColumnProperty, 1);
                    inputKikakuShitaV3.SetValue(Grid.ColumnProperty, 2);
                    inputSuryoV3.SetValue(Grid.ColumnProperty, 3);
                    inputTaniV3.SetValue(Grid.ColumnProperty, 4);
                    inputTankaV3.SetValue(Grid.ColumnProperty, 5);
                    inputKingakuV3.SetValue(Grid.ColumnProperty, 6);
                    inputBikoShitaV3.SetValue(Grid.ColumnProperty, 7);
                    inputPriceV3.SetValue(Grid.ColumnProperty, 8);
                    inputBugakariV3.SetValue(Grid.ColumnProperty, 9);
                    inputTeiKakeritsuV3.SetValue(Grid.ColumnProperty, 10);
                    inputBiko2V3.SetValue(Grid.ColumnProperty, 11);
                    inputBiko3V3.SetValue(Grid.ColumnProperty, 12);
                    inputKohiShubetsuV3.SetValue(Grid.ColumnProperty, 13);
                    inputBikoUeV3.SetValue(Grid.ColumnProperty, 14);
                    inputKikakuUeV3.SetValue(Grid.ColumnProperty, 15);
                    inputMeishoUeV3.SetValue(Grid.ColumnProperty, 16);
                    // The three mappings just placed in columns 14 to 16 are collapsed with their
                    // inputs. kigoV3 and buiV3 follow, so of the reassigned pairs only those in
                    // columns 1 to 13 remain visible.
                    meishoUeV3.Visibility = Visibility.Collapsed;
                    kikakuUeV3.Visibility = Visibility.Collapsed;
                    bikoUeV3.Visibility = Visibility.Collapsed;
                    inputMeishoUeV3.Visibility = Visibility.Collapsed;
                    inputKikakuUeV3.Visibility = Visibility.Collapsed;
                    inputBikoUeV3.Visibility = Visibility.Collapsed;
                    kigoV3.Visibility = Visibility.Collapsed;
                    buiV3.Visibility = Visibility.Collapsed;
                    inputKigoV3.Visibility = Visibility.Collapsed;
                    inputBuiV3.Visibility = Visibility.Collapsed;
                    // Sets the window to 900 wide and setsubiExcelColumnGrid to 870, and repeats
                    // the common height values.
                    this.MinHeight = 740;
                    this.Height = 768;
                    this.Width = 900;
                    setsubiExcelColumnGrid.Width = 870;
                    // Here all five rows use Star units, so they share the height in proportion to
                    // their values instead of taking fixed pixels. For example, the OK/Cancel row
                    // gets 32 parts for every 75 the preview row gets.
                    rowdefExcelPreview.Height = new GridLength(75, GridUnitType.Star);
                    rowdefShosu.Height = new GridLength(120, GridUnitType.Star);
                    rowdefUpSign.Height = new GridLength(0, GridUnitType.Star);
                    rowdefOKCancelButton.Height = new GridLength(32, GridUnitType.Star);
                    rowdefTankaFileSheet.Height = new GridLength(85, GridUnitType.Star);
                    // The same five column definitions are removed as in COMPASSV3.
                    ExcelRetsuInput.ColumnDefinitions.Remove(excelCol14);
                    ExcelRetsuInput.ColumnDefinitions.Remove(excelCol15);
                    ExcelRetsuInput.ColumnDefinitions.Remove(excelCol16);
                    ExcelRetsuInput.ColumnDefinitions.Remove(excelCol17);
                    ExcelRetsuInput.ColumnDefinitions.Remove(excelCol18);
                    break;
                // KAISO shows the same panels as COMPASSV3 and, like EXCEL_KAKO, hides levels 2 to
                // 15. It leaves kaisoInf, the preset controls and noCheckCloseFlg as they were.
                case MODE.KAISO:
                    formatGrid.Visibility = Visibility.Collapsed;
                    gyoRetsuSetei.Visibility = Visibility.Collapsed;
                    daiIchiKaisoGrid.Visibility = Visibility.Collapsed;
                    gyoRetsuSeteiSetsubi.Visibility = Visibility.Collapsed;
                    meisaiKaishiGyoV3.Visibility = Visibility.Visible;
                    kaisoSeteiGrid.Visibility = Visibility.Visible;
                    kaiso2.Visibility = Visibility.Hidden;
                    kaiso3.Visibility = Visibility.Hidden;
                    kaiso4.Visibility = Visibility.Hidden;
                    kaiso5.Visibility = Visibility.Hidden;
                    kaiso6.Visibility = Visibility.Hidden;
                    kaiso7.Visibility = Visibility.Hidden;
                    kaiso8.Visibility = Visibility.Hidden;
                    kaiso9.Visibility = Visibility.Hidden;
                    kaiso10.Visibility = Visibility.Hidden;
                    kaiso11.Visibility = Visibility.Hidden;
                    kaiso12.Visibility = Visibility.Hidden;
                    kaiso13.Visibility = Visibility.Hidden;
                    kaiso14.Visibility = Visibility.Hidden;
                    kaiso15.Visibility = Visibility.Hidden;
                    inputKaiso2.Visibility = Visibility.Hidden;
                    inputKaiso3.Visibility = Visibility.Hidden;
                    inputKaiso4.Visibility = Visibility.Hidden;
                    inputKaiso5.Visibility = Visibility.Hidden;
                    inputKaiso6.Visibility = Visibility.Hidden;
                    inputKaiso7.Visibility = Visibility.Hidden;
                    inputKaiso8.Visibility = Visibility.Hidden;
                    inputKaiso9.Visibility = Visibility.Hidden;
                    inputKaiso10.Visibility = Visibility.Hidden;
                    inputKaiso11.Visibility = Visibility.Hidden;
                    inputKaiso12.Visibility = Visibility.Hidden;
                    inputKaiso13.Visibility = Visibility.Hidden;
                    inputKaiso14.Visibility = Visibility.Hidden;
                    inputKaiso15.Visibility = Visibility.Hidden;
                    // The column rule is the same as in EXCEL_KAKO with a different order.
                    // teiKakeritsuV3, kohiShubetsuV3 and bugakariV3 take columns 1 to 3, and
                    // meishoShitaV3 and kikakuShitaV3 move to 4 and 5. Each input below must keep
                    // its label's number.
                    teiKakeritsuV3.SetValue(Grid.ColumnProperty, 1);
                    kohiShubetsuV3.SetValue(Grid.ColumnProperty, 2);
                    bugakariV3.SetValue(Grid.ColumnProperty, 3);
                    meishoShitaV3.SetValue(Grid.ColumnProperty, 4);
                    kikakuShitaV3.SetValue(Grid.ColumnProperty, 5);
                    suryoV3.SetValue(Grid.ColumnProperty, 6);
                    taniV3.SetValue(Grid.ColumnProperty, 7);
                    tankaV3.SetValue(Grid.ColumnProperty, 8);
                    kingakuV3.SetValue(Grid.ColumnProperty, 9);
                    priceV3.SetValue(Grid.ColumnProperty, 10);
                    bikoShitaV3.SetValue(Grid.ColumnProperty, 11);
                    biko2V3.SetValue(Grid.ColumnProperty, 12);
                    biko3V3.SetValue(Grid.ColumnProperty, 13);
                    bikoUeV3.SetValue(Grid.ColumnProperty, 14);
                    kikakuUeV3.SetValue(Grid.ColumnProperty, 15);
                    meishoUeV3.SetValue(Grid.ColumnProperty, 16);
                    inputTeiKakeritsuV3.SetValue(Grid.ColumnProperty, 1);
                    inputKohiShubetsuV3.SetValue(Grid.ColumnProperty, 2);
                    inputBugakariV3.SetValue(Grid.ColumnProperty, 3);
                    inputMeishoShitaV3.SetValue(Grid.ColumnProperty, 4);
                    inputKikakuShitaV3.SetValue(Grid.ColumnProperty, 5);
                    inputSuryoV3.SetValue(Grid.ColumnProperty, 6);
                    inputTaniV3.SetValue(Grid.ColumnProperty, 7);
                    inputTankaV3.SetValue(Grid.ColumnProperty, 8);
                    inputKingakuV3.SetValue(Grid.ColumnProperty, 9);
                    inputPriceV3.SetValue(Grid.ColumnProperty, 10);
                    inputBikoShitaV3.SetValue(Grid.ColumnProperty, 11);
                    inputBiko2V3.SetValue(Grid.ColumnProperty, 12);
                    inputBiko3V3.SetValue(Grid.ColumnProperty, 13);
                    inputBikoUeV3.SetValue(Grid.ColumnProperty, 14);
                    inputKikakuUeV3.SetValue(Grid.ColumnProperty, 15);
                    inputMeishoUeV3.SetValue(Grid.ColumnProperty, 16);
                    meishoUeV3.Visibility = Visibility.Collapsed;
                    kikakuUeV3.Visibility = Visibility.Collapsed;
                    bikoUeV3.Visibility = Visibility.Collapsed;
                    inputMeishoUeV3.Visibility = Visibility.Collapsed;
                    inputKikakuUeV3.Visibility = Visibility.Collapsed;
                    inputBikoUeV3.Visibility = Visibility.Collapsed;
                    kigoV3.Visibility = Visibility.Collapsed;
                    buiV3.Visibility = Visibility.Collapsed;
                    inputKigoV3.Visibility = Visibility.Collapsed;
                    inputBuiV3.Visibility = Visibility.Collapsed;
                    // commentGyouSettei is made visible only in this branch.
                    commentGyouSettei.Visibility = Visibility.Visible;
                    this.MinHeight = 740;
                    this.Height = 768;
                    this.Width = 900;
                    setsubiExcelColumnGrid.Width = 870;
                    // Unlike EXCEL_KAKO, these rows stay in Pixel units apart from the preview.
                    // The button row is 45 pixels instead of the common 32, and the last row is 85
                    // instead of 105. That gives 120 + 0 + 45 + 85 = 250 fixed pixels.
                    rowdefExcelPreview.Height = new GridLength(75, GridUnitType.Star);
                    rowdefShosu.Height = new GridLength(120, GridUnitType.Pixel);
                    rowdefUpSign.Height = new GridLength(0, GridUnitType.Pixel);
                    rowdefOKCancelButton.Height = new GridLength(45, GridUnitType.Pixel);
                    rowdefTankaFileSheet.Height = new GridLength(85, GridUnitType.Pixel);
                    // The same five column definitions are removed as in COMPASSV3.
                    ExcelRetsuInput.ColumnDefinitions.Remove(excelCol14);
                    ExcelRetsuInput.ColumnDefinitions.Remove(excelCol15);
                    ExcelRetsuInput.ColumnDefinitions.Remove(excelCol16);
                    ExcelRetsuInput.ColumnDefinitions.Remove(excelCol17);
                    ExcelRetsuInput.ColumnDefinitions.Remove(excelCol18);
                    break;
            }

            //旧見積システムの場合
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KS02)
            {
                // This block runs after the switch for every mode, so its settings sit on top of
                // whichever branch ran. In NORMAL mode KS02 is therefore tested twice.
                suryo_zero.Visibility = Visibility.Visible;
                // A width of one Star share lets suryo_Dalrivo stretch into the spare width
                // instead of keeping a fixed size.
                suryo_Dalrivo.Width = new GridLength(1, GridUnitType.Star);
                // Sets fixed pixel widths for the detail row count and format controls when KS02
                // applies.
                detailRowsNum.Width = 140;
                detailFormat.Width = 130;
                // repeattorikomi starts checked only under KS02. Otherwise it keeps the state the
                // layout gave it.
                repeattorikomi.IsChecked = true;
            }
        }
    }
}
