/*
 * Sets up a WPF ribbon window that configures how an Excel or CSV file is imported, and lets the
 * user pick that file. The constructor builds and places the layout, fixes the window and grid-row
 * sizes, stores the mode, and shows or hides the setting panels. setWindowText fills every caption
 * from Display resource strings, changing some captions by mode and by the application option
 * code. SelectImportTarget opens a file dialog whose filter depends on the mode, stores the chosen
 * path in the shared torikomiSetei object, sets isFileCSV, and reports the outcome as an
 * IMPORT_RESULT. Because setWindowText and SelectImportTarget both branch on this.mode, their
 * results depend on the constructor having assigned it first.
 */
using IG_CLIENT_CUSTOM;
using Infragistics.Windows.Controls;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Microsoft.Win32;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter
    {
        public K_ESCOMPASS_CLIENT_LIB.Utility.HasuKeisan hasuKeisan { get; set; }

        /// <summary>
        /// Only mode, treeSelectUchiwakeNo and topNodeMaxDispNo are kept from the arguments. They
        /// are copied into fields after the layout is built, so code running inside
        /// InitializeLayout or placeLayout cannot yet see these values.
        /// </summary>
        public D040_010_ExcelImportDetail(MODE mode, int? treeSelectUchiwakeNo, int topNodeMaxDispNo)
        {
            // InitializeComponent has to run first so the XAML-named elements exist before the
            // layout methods and the sizing code below use them.
            InitializeComponent();
            // 画面のコントロールと Loaded/Closing は InitializeLayout が作り、placeLayout が配置する
            InitializeLayout();
            placeLayout();

            // falseの時だけワーニング
            this.noCheckCloseFlg = false;
            // The minimum size stops the user from shrinking the window below 860 by 740, and the
            // initial height starts it at 768.
            this.MinHeight = 740;
            this.MinWidth = 860;
            this.Height = 768;
            // The preview row is the only row here with star sizing, so it takes whatever height
            // the fixed rows leave. Those fixed rows add up to 120 + 0 + 32 + 105 = 257 pixels.
            this.rowdefExcelPreview.Height = new GridLength(75, GridUnitType.Star);
            this.rowdefShosu.Height = new GridLength(120, GridUnitType.Pixel);
            // A zero-pixel height collapses the up-sign row completely while its content stays in
            // the tree.
            this.rowdefUpSign.Height = new GridLength(0, GridUnitType.Pixel);
            this.rowdefOKCancelButton.Height = new GridLength(32, GridUnitType.Pixel);
            this.rowdefTankaFileSheet.Height = new GridLength(105, GridUnitType.Pixel);
            this.mode = mode;
            this.treeSelectUchiwakeNo = treeSelectUchiwakeNo;
            this.topNodeMaxDispNo = topNodeMaxDispNo;
            // Hidden, unlike Collapsed, still reserves layout space, so these panels keep their
            // cells while being invisible. Only formatGrid and gyoRetsuSeteiKS start out visible.
            this.meisaiKaishiGyoV3.Visibility = Visibility.Hidden;
            this.kaisoSeteiGrid.Visibility = Visibility.Hidden;
            this.daiIchiKaisoGrid.Visibility = Visibility.Hidden;
            this.gyoRetsuSeteiSetsubi.Visibility = Visibility.Hidden;
            this.gyoRetsuSetei.Visibility = Visibility.Hidden;
            this.formatGrid.Visibility = Visibility.Visible;
            this.gyoRetsuSeteiKS.Visibility = Visibility.Visible;

            // For the KS option code, the quantity-zero group is shown and its column is widened
            // to star sizing. "Import" is preselected as the default for rows whose quantity is
            // zero.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.KS)
            {
                this.suryo_zero.Visibility = Visibility.Visible;
                this.suryo_Dalrivo.Width = new GridLength(1, GridUnitType.Star);
                this.repeattorikomi.IsChecked = true;
            }
        }

        /// <summary>
        /// Assigns every visible caption. Most come from Display, with a few literals. Later blocks
        /// overwrite earlier ones for particular modes, so the order of the assignments matters.
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Display.WIN_D040_010;

            this.presetLabel.Content = Display.TXT_PRESET;
            this.save.Content = Display.BTN_PRESET_SAVE;
            this.delete.Content = Display.BTN_PRESET_DELETE;

            this.takeInFileNameLabel.Content = Display.TXT_TAKE_IN_ORG_FILE_NAME;
            this.takeInFileSheet.Content = Display.TXT_TAKE_IN_FILE_SHEET;
            this.explanation1.Content = Display.TXT_MOUSE_CLICK;
            this.explanation2.Content = Display.TXT_CTL_PLUS_CLICK;
            this.explanation3.Content = Display.TXT_SHIFT_PLUS_CLICK;
            this.explanation4.Content = Display.TXT_ALIKE_CHOOSE;
            this.takeInNameLabel.Content = Display.TXT_TAKE_IN_PLACE_NAME;

            this.shosu.Content = Display.TXT_DEC_PROCESS;
            this.unitPriceDec.Header = Display.TXT_UNIT_PRICE_DEC;
            this.roundDownMark.Content = Display.TXT_ROUND_DOWN;
            this.roundOffMark.Content = Display.TXT_ROUND_OFF;
            this.roundUpMark.Content = Display.TXT_ROUND_UP;

            this.detailRowsNumForm.Content = Display.TXT_DETAIL_ROW_FORMAT;
            this.detailRowsNum.Header = Display.TXT_DETAIL_ROW_NUM;
            this.oneMark.Content = Display.TXT_ONE_STEP;
            this.twoMark.Content = Display.TXT_TWO_STEPS;
            this.detailFormat.Header = Display.TXT_DETAIL_FORMAT;
            this.subTotalLevel.Content = Display.TXT_TOTAL_LEVEL_PRESET;
            this.repeatDetail.Content = Display.TXT_REPEAT_DETAIL;
            this.repeatPage.Content = Display.TXT_REPEAT_PAGE;
            // These three captions are literal strings rather than Display entries, so changing
            // the Display resources does not affect them.
            this.suryo_zero.Header = "数量０行設定";
            this.repeattorikomi.Content = "数量0取込み";
            this.repeatsukip.Content = "数量0削除";
            this.excelRowPreset.Content = Display.TXT_EXCEL_ROW_PRESET;
            this.pageStartRowLabel.Content = Display.TXT_PAGE_START_ROW;
            this.pageMaxRowNumLabel.Content = Display.TXT_PAGE_ALL_ROW_NUM;
            this.detailStartRowNumLabel.Content = Display.TXT_DETAIL_START_ROW;
            this.detailAllRowNumLabel.Content = Display.TXT_DETAIL_ROW_ALL_NUM;
            this.detailPageRowNumLabel.Content = Display.TXT_ITEM_DETAILS_ROW_NUM;
            this.excelColPresetLabel.Content = Display.TXT_EXCEL_COL_PRESET;

            this.detailItemInfoLabel.Content = Display.TXT_DETAIL_ITEM_INFO;
            this.item.Content = Display.TXT_KOMOKU;
            this.sign.Content = Display.TXT_SIGN;
            this.name.Content = Display.TXT_NAME;
            this.summary1.Content = Display.TXT_SUMMARY1;
            this.summary2.Content = Display.TXT_SUMMARY2;
            this.summary3.Content = Display.TXT_SUMMARY3;
            this.unit.Content = Display.TXT_UNIT;
            this.num.Content = Display.TXT_NUM;
            this.unitPrice.Content = Display.TXT_UNIT_PRICE;
            this.money.Content = Display.TXT_MONEY;
            this.remarks.Content = Display.TXT_REMARKS;
            this.maker.Content = Display.TXT_MAKER;
            this.price.Content = Display.TXT_PRICE;
            this.gyoZokusei.Content = Display.TXT_GYO_ZOKUSEI;
            this.column.Content = Display.TXT_COLUMN;

            this.subTotalLevelCp3.Content = Display.TXT_TOTAL_LEVEL_PRESET;
            this.excelLineSettingV3.Content = Display.TXT_EXCEL_ROW_PRESET;
            this.meisaiStartLineV3.Content = Display.TXT_DETAIL_START_ROW;
            this.excelColPresetLabelV3.Content = Display.TXT_EXCEL_COL_PRESET;

            this.kaisoInf.Content = Display.TXT_KAISO_JOHO;
            this.itemV3.Content = Display.TXT_KOMOKU;
            // In KAISO mode the first level column is relabelled as a code column. Its header and
            // input are both narrowed to 65 so that the two still line up. Other modes keep the
            // default size and alignment.
            if (this.mode == MODE.KAISO)
            {
                this.kaiso1.Content = Display.TXT_KAISO + "CD";
                this.kaiso1.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                this.kaiso1.Width = 65;
                this.inputKaiso1.Width = 65;
            }
            else
            {
                this.kaiso1.Content = Display.TXT_KAISO_1;
            }
            this.kaiso2.Content = Display.TXT_KAISO_2;
            this.kaiso3.Content = Display.TXT_KAISO_3;
            this.kaiso4.Content = Display.TXT_KAISO_4;
            this.kaiso5.Content = Display.TXT_KAISO_5;
            this.kaiso6.Content = Display.TXT_KAISO_6;
            this.kaiso7.Content = Display.TXT_KAISO_7;
            this.kaiso8.Content = Display.TXT_KAISO_8;
            this.kaiso9.Content = Display.TXT_KAISO_9;
            this.kaiso10.Content = Display.TXT_KAISO_10;
            this.kaiso11.Content = Display.TXT_KAISO_11;
            this.kaiso12.Content = Display.TXT_KAISO_12;
            this.kaiso13.Content = Display.TXT_KAISO_13;
            this.kaiso14.Content = Display.TXT_KAISO_14;
            this.kaiso15.Content = Display.TXT_KAISO_15;

            this.columnV3.Content = Display.TXT_COLUMN;
            this.detailItemInfoLabelV3.Content = Display.TXT_DETAIL_ITEM_INFO;
            this.item2V3.Content = Display.TXT_KOMOKU;
            this.kigoV3.Content = Display.TXT_SIGN;
            this.buiV3.Content = Display.TXT_BUI;
            this.meishoUeV3.Content = Display.TXT_NAME_UE;
            this.meishoShitaV3.Content = Display.TXT_NAME_SHITA;
            this.kikakuUeV3.Content = Display.TXT_KIKAKU_UE;
            this.kikakuShitaV3.Content = Display.TXT_KIKAKU_SHITA;
            this.suryoV3.Content = Display.TXT_SURYO;
            this.taniV3.Content = Display.TXT_TANI;
            this.tankaV3.Content = Display.TXT_TANKA;
            this.kingakuV3.Content = Display.TXT_KINGAKU;
            this.bikoUeV3.Content = Display.TXT_BIKO_UE;
            this.bikoShitaV3.Content = Display.TXT_BIKO_SHITA;
            this.priceV3.Content = Display.TXT_PRICE;
            this.column2V3.Content = Display.TXT_COLUMN;
            this.bugakariV3.Content = Display.TXT_BUGAKARI;
            // This caption is not taken from Display directly. It is passed through
            // CaptionChangeUtility.CaptionChange, with the Display text as the third argument.
            this.teiKakeritsuV3.Content = CaptionChangeUtility.CaptionChange(8650, 0, Display.TXT_SUBMIT_RATIO);
            this.biko2V3.Content = Display.RIBC_BIKO_NM_2;
            this.biko3V3.Content = Display.RIBC_BIKO_NM_3;
            this.kohiShubetsuV3.Content = Display.TXT_KOHI_SHUBETSU;

            this.excelRowPresetSetsubi.Content = Display.TXT_EXCEL_ROW_PRESET;
            this.detailStartRowNumLabelSetsubi.Content = Display.TXT_DETAIL_START_ROW;
            this.excelColPresetLabelSetsubi.Content = Display.TXT_EXCEL_COL_PRESET;

            this.detailItemInfoLabelSetsubi.Content = Display.TXT_DETAIL_ITEM_INFO;
            this.itemSetsubi.Content = Display.TXT_KOMOKU;
            this.signSetsubi.Content = Display.TXT_SIGN;
            this.kamokuSetsubi.Content = Display.TXT_KAMOKU;
            this.nameSetsubi.Content = Display.TXT_NAME;
            this.kikakuSetsubi.Content = Display.TXT_KIKAKU;
            this.unitSetsubi.Content = Display.TXT_TANI;
            this.numSetsubi.Content = Display.TXT_SURYO;
            this.unitPriceSetsubi.Content = Display.TXT_TANKA;
            this.moneySetsubi.Content = Display.TXT_KINGAKU;
            this.remarksSetsubi.Content = Display.TXT_BIKO;
            this.columnSetsubi.Content = Display.TXT_COLUMN;

            //各画面のカラムコード設定対応
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.KS)
            {
                // These KS panel captions are assigned only for the KS option code. With any other
                // option code the controls keep whatever content the XAML gives them.
                this.excelRowPresetKS.Content = Display.TXT_EXCEL_ROW_PRESET;
                this.pageStartRowLabelKS.Content = Display.TXT_PAGE_START_ROW;
                this.pageMaxRowNumLabelKS.Content = Display.TXT_PAGE_ALL_ROW_NUM;
                this.detailStartRowNumLabelKS.Content = Display.TXT_DETAIL_START_ROW;
                this.detailAllRowNumLabelKS.Content = Display.TXT_DETAIL_ROW_ALL_NUM;
                this.detailPageRowNumLabelKS.Content = Display.TXT_ITEM_DETAILS_ROW_NUM;
                this.excelColPresetLabelKS.Content = Display.TXT_EXCEL_COL_PRESET;

                this.detailItemInfoLabelKS.Content = Display.TXT_DETAIL_ITEM_INFO;
                this.itemKS.Content = Display.TXT_KOMOKU;
                this.signKS.Content = Display.TXT_SIGN;
                this.buiKS.Content = Display.TXT_BUI;
                this.nameKS.Content = Display.TXT_NAME;
                this.summary1KS.Content = Display.TXT_SUMMARY1;
                this.summary2KS.Content = Display.TXT_SUMMARY2;
                this.summary3KS.Content = Display.TXT_SUMMARY3;
                this.unitKS.Content = Display.TXT_UNIT;
                this.numKS.Content = Display.TXT_NUM;
                this.unitPriceKS.Content = Display.TXT_UNIT_PRICE;
                this.moneyKS.Content = Display.TXT_MONEY;
                this.remarksKS.Content = Display.TXT_REMARKS;
                this.makerKS.Content = Display.TXT_MAKER;
                this.priceKS.Content = Display.TXT_PRICE;
                this.gyoZokuseiKS.Content = Display.TXT_GYO_ZOKUSEI;
                this.sekisanRemarksKS.Content = Display.TXT_GYO_SEKISAN_BIKO;
                this.columnKS.Content = Display.TXT_COLUMN;
            }

            // border(下)側.
            this.explanation5.Content = Display.TXT_TAKE_IN_METHOD;
            // The captions for the lower border area and the OK and Cancel buttons are set the
            // same way in every mode and option code.
            this.upSign.Content = Display.TXT_UPSIGN;
            this.excelData.Content = Display.TXT_EXCEL_DATA;
            this.excelDisplay.Content = Display.BTN_VIEW;
            this.allRowDisp.Content = Display.TXT_EXCEL_ALL_DISP;
            this.ok.Content = Display.BTN_OK;
            this.cancel.Content = Display.BTN_CANCEL;

            // ＜工事書画面＞or＜エクセル加工設定画面＞or＜再取込＞ならば項目名特殊対応
            if (this.mode == MODE.KAISO || this.mode == MODE.EXCEL_KAKO || this.mode == MODE.REUPTAKE)
            {
                // These assignments must come after the general V3 captions above. They replace
                // the lower-name, lower-spec and lower-remark captions with the plain name, spec
                // and remark text. Moving them earlier would let those general captions win.
                this.meishoShitaV3.Content = Display.TXT_NAME;
                this.kikakuShitaV3.Content = Display.TXT_KIKAKU;
                this.bikoShitaV3.Content = Display.TXT_BIKO;
                // The comment-row caption is assigned only in these three modes. In other modes it
                // keeps its XAML content.
                this.commentGyouSettei.Content = "名称が空欄でなく、単位・単価・数量が空欄の行をコメントにする";
            }
        }

        /// <summary>
        /// 取込ファイルを指定ダイアログで選択し、トレースする.
        /// </summary>
        /// <param name="torikomiSetei">選択したファイルパス格納用.</param>
        /// <returns>取込処理結果.</returns>
        public D000_FileImportCommon.IMPORT_RESULT SelectImportTarget(UdtDataTorikomiSeteiPrm torikomiSetei)
        {
            // The settings object is stored before any branching, so even the EXCEL_KAKO early
            // return leaves this.torikomiSetei set for later use.
            this.torikomiSetei = torikomiSetei;
            // In EXCEL_KAKO mode no file is chosen. The method reports success without opening a
            // dialog and leaves DIRECTORY_PATH unchanged.
            if (this.mode == MODE.EXCEL_KAKO)
            {
                return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
            }

            // The filter decides which extensions the dialog offers. SETSUBI and the
            // KAISO/REUPTAKE pair each have their own constant, and every other mode is limited to
            // .xlsx.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // 設備の場合は３種類のファイルを開くことができるように専用に分ける
            if (this.mode == MODE.SETSUBI)
            {
                openFileDialog.Filter = TRIPLE_FILTER;
            }
            //２種類のファイルのみ取り扱える
            else if (this.mode == MODE.KAISO || this.mode == MODE.REUPTAKE)
            {
                openFileDialog.Filter = XLS_CSV_FILTER;
            }
            else
                openFileDialog.Filter = "EXCEL files (*.xlsx)|*.xlsx";

            // ShowDialog returns a nullable bool. Only an explicit false is treated as cancel, so
            // a null result falls through to the extension check.
            bool? dialogResult = openFileDialog.ShowDialog();
            if (dialogResult == false)
            {
                // キャンセルの場合
                this.noCheckCloseFlg = true;
                // Setting noCheckCloseFlg to true before Close makes the closing path skip its
                // warning. The window shuts without asking, and the caller receives CANCEL.
                this.Close();
                return D000_FileImportCommon.IMPORT_RESULT.CANCEL;
            }

            // The extension is lowercased, so "Data.XLSX" gives ".xlsx" and matches the first
            // case. A name with no extension gives an empty string and ends in the default branch.
            switch (Path.GetExtension(openFileDialog.FileName).ToLower())
            {
                case ".xlsx":
                    // isFileCSV records the file type for later processing. It is set only in the
                    // .xlsx and .csv branches.
                    this.isFileCSV = false;
                    this.torikomiSetei.DIRECTORY_PATH = openFileDialog.FileName;
                    return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;

                case ".csv":
                    this.isFileCSV = true;
                    this.torikomiSetei.DIRECTORY_PATH = openFileDialog.FileName;
                    return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;

                // An .xls file gets its own result code and its path is not stored, so the caller
                // can show a message specific to that format.
                case ".xls":  // XLSから取込むファイルは、XLSまたはCSVファイルとします.
                    return D000_FileImportCommon.IMPORT_RESULT.ERR_EXTENSION_XLS;
                //設備の専用に ".xlsm"を追加する
                //　マクロ付きのボタンを入れられるように
                case ".xlsm":
                    // A macro-enabled .xlsm file is accepted only in SETSUBI mode, which is the
                    // only mode whose filter offers three file types. In that case the path is
                    // stored but isFileCSV is left unchanged.
                    if (this.mode == MODE.SETSUBI)
                    {
                        this.torikomiSetei.DIRECTORY_PATH = openFileDialog.FileName;
                        return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
                    }
                    else
                    {
                        // In every other mode an .xlsm file is rejected with the generic format
                        // error, and DIRECTORY_PATH is left unchanged.
                        return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_FORMAT;
                    }
                // Any extension not listed above ends here with a format error and nothing stored.
                // This includes one the user types in by hand despite the filter.
                default:
                    return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_FORMAT;
            }
        }
    }
}
