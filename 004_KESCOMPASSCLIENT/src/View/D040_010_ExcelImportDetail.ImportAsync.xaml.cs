/*
 * Runs the import for the Excel detail window and sets the window up when it loads. In REUPTAKE
 * mode, importAsync first runs the same setup as the Loaded event (execLoaded). It then fixes the
 * start row, rounding and column letters, stores the check list and row IDs, and raises the OK
 * handler in code. It then calls ImportFile and reduces its many result codes to SUCCESS,
 * WARNING_DATA_FORMAT or CANCEL. execLoaded initialises the data, wires the radio-button and
 * preview-click handlers, and in KAISO mode picks a preset by its configured name.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積・コンテナ・単品明細登録
    /// </summary>
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter
    {
        /// <summary>
        /// importAsync
        /// </summary>
        /// <param name="importData"></param>
        /// <param name="gyoIdList"></param>
        public async Task<K_ESCOMPASS_CLIENT.Model.D000_FileImportCommon.IMPORT_RESULT> importAsync(
            K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsImportData importData,
            List<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeMeisaiGyoIdNo> gyoIdList)
        {
            // Only REUPTAKE needs the setup below; other modes go straight to ImportFile.
            if (this.mode == MODE.REUPTAKE)
            {
                // If setup fails, execLoaded has already shown an error and closed the window, so
                // the import stops here as CANCEL.
                if (!await execLoaded())
                {
                    return Model.D000_FileImportCommon.IMPORT_RESULT.CANCEL;
                }

                // These fixed values replace any user-chosen preset, so details start at row 3 and
                // fractions round UP.
                this.selectedExcelTorikomiSetei.MEISAI_KAISHI_GYO = 3;
                this.selectedExcelTorikomiSetei.SHOSU_SHORI_KBN = SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE.UP;
                this.commentGyouSettei.IsChecked = true;

                // Each field maps a detail item to a fixed Excel column letter; column O is not
                // assigned to any field.
                this.selectedExcelTorikomiSetei.KAISO_1 = "C";
                this.selectedExcelTorikomiSetei.RETSU_TEI_KAKERITSU_CD= "E";
                this.selectedExcelTorikomiSetei.RETSU_KOHI_SHUBETSU = "F";
                this.selectedExcelTorikomiSetei.RETSU_BUGAKARI = "G";
                this.selectedExcelTorikomiSetei.RETSU_NM = "H";
                this.selectedExcelTorikomiSetei.RETSU_TEKIYO_SHITA = "I";
                this.selectedExcelTorikomiSetei.RETSU_SU = "J";
                this.selectedExcelTorikomiSetei.RETSU_TANI = "K";
                this.selectedExcelTorikomiSetei.RETSU_TANKA = "L";
                this.selectedExcelTorikomiSetei.RETSU_TEIKA = "M";
                this.selectedExcelTorikomiSetei.RETSU_GAKU = "N";
                this.selectedExcelTorikomiSetei.RETSU_BIKO = "P";
                this.selectedExcelTorikomiSetei.RETSU_BIKO_2 = "Q";
                this.selectedExcelTorikomiSetei.RETSU_BIKO_3 = "R";

                // Both values must be set before ok_Click runs so that the OK handler can read
                // them.
                this.torikomisakiList = importData.TorikomiCheckList;
                this.gyoIdList = gyoIdList;

                // The OK handler is called directly with null sender and args, so it must not
                // depend on either.
                this.ok_Click(null, null);
            }

            // The result is mapped below so that callers see only SUCCESS, WARNING_DATA_FORMAT or
            // CANCEL.
            K_ESCOMPASS_CLIENT.Model.D000_FileImportCommon.IMPORT_RESULT result = ImportFile(importData);

            switch (result)
            {
                case Model.D000_FileImportCommon.IMPORT_RESULT.SUCCESS:
                    // A SUCCESS that produced no detail data is reported as CANCEL.
                    if (importData.TorikomiUchiwakeDetail == null)
                    {
                        return Model.D000_FileImportCommon.IMPORT_RESULT.CANCEL;
                    }
                    return Model.D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
                case Model.D000_FileImportCommon.IMPORT_RESULT.WARNING_DATA_FORMAT:
                    return Model.D000_FileImportCommon.IMPORT_RESULT.WARNING_DATA_FORMAT;
                // Every listed error code is returned as CANCEL, so the caller cannot tell which
                // error occurred.
                case Model.D000_FileImportCommon.IMPORT_RESULT.CANCEL:
                case Model.D000_FileImportCommon.IMPORT_RESULT.ERR_EXTENSION_XLS:
                case Model.D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_FORMAT:
                case Model.D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_OPEN:
                case Model.D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_READ:
                case Model.D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT:
                    return Model.D000_FileImportCommon.IMPORT_RESULT.CANCEL;
            }

            // Any code not listed above is passed through unchanged.
            return result;
        }

        async void D040_010_ExcelImportDetail_Loaded(object sender, RoutedEventArgs e)
        {
            await this.execLoaded();
        }
        /// <summary>
        /// 開始イベント
        /// </summary>
        /// <returns></returns>
        private async Task<bool> execLoaded()
        {
            // The preview rows are reset before initialisation so that no rows from an earlier
            // load remain.
            this.workForPreview = new List<IList<string>>();

            // ロード時処理
            if (!await this.initializeAsync())
            {
                // When initialisation fails, the window closes with DialogResult false and the
                // method returns false.
                MessageBox.Show(Resource.Message.EZ999_003
                   , Resource.Display.DLG_LOAD_ERROR
                   , MessageBoxButton.OK
                   , MessageBoxImage.Error);
                this.DialogResult = false;
                this.Close();
                return false;
            }

            // Both mark options share one handler, as do both repeat options below.
            this.oneMark.Checked += new RoutedEventHandler(this.oneMarkOrTwoMark_Checked);
            this.twoMark.Checked += new RoutedEventHandler(this.oneMarkOrTwoMark_Checked);

            this.repeatDetail.Checked += new RoutedEventHandler(this.repeatRadioButton_Checked);
            this.repeatPage.Checked += new RoutedEventHandler(this.repeatRadioButton_Checked);

            //プレビュー用のExcelを選択したときのExcelデータの行列を取得
            this.inputExcel.AddHandler(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventHandler(this.inputExcel_MouseLeftButtonDown), true);

            // Reverse-bool bindings for the radio buttons are set up once the handlers are in
            // place.
            this.setBoolReverseRadioButtonBinding(BindingMode.Default);

            // 開始時設定
            if (this.mode == MODE.KAISO)
            {
                // The loop counts the presets checked before a match, so count equals the list
                // size only when no name matched.
                int count = 0;
                foreach (K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtExcelTorikomi selectedExcelTorikomiSetei in this.excelTorikomiSeteiList)
                {
                    if (selectedExcelTorikomiSetei.EXCEL_TORIKOMI_NM == Properties.Settings.Default.EXCEL_TORIKOMI_KAISO_PRESET)
                    {
                        this.preset.SelectedItem = selectedExcelTorikomiSetei;
                        break;
                    }
                    count++;
                }
                // The fallback below applies only when SystemType is 1.
                if (App.Current.SystemType == 1)
                {
                    if (count == this.excelTorikomiSeteiList.Count)
                    {
                        // With no match, the second preset is selected and the comment-row option
                        // is forced on.
                        this.preset.SelectedIndex = 1;
                        this.commentGyouSettei.IsChecked = true;
                    }
                    else
                    {
                        // With a match, the comment-row option comes from the saved setting.
                        this.commentGyouSettei.IsChecked = Properties.Settings.Default.EXCEL_TORIKOMI_GYOUSETTEI_CHECK;
                    }
                }
            }
            // Setup succeeded, so importAsync goes on to the import.
            return true;
        }
    }
}
