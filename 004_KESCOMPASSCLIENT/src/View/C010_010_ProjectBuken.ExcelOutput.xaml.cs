/*
 * Exports and imports project and site data for this window. The CSV and Excel paths take the
 * PROJECT_NO of the node selected in projectTree and fetch that project's site list with
 * searchProjectBukenAsync. They then fill tsubo prices with setTsuboTankaAsync and pass the list
 * to C080_ExcelOutput, whose RET_OUTPUT result picks the message shown. The genka path starts from
 * the row selected in bukenSpread and asks for a kubun, a save path and a confirmation. It then
 * writes through H040_ExcelFileExport while the window is disabled. The import path opens
 * C062_010_ProjectBukenImport and, after a successful import, refreshes the tree or spreads
 * according to activeMode.
 */
#region NameSpace Define

using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {

        #region excel発注集約データ出力

        /// <summary>
        /// Returns true on every path, including the no-data path, so callers learn nothing from
        /// the result; the outcome reaches the user only through message boxes.
        /// </summary>
        private async Task<bool> csvOutput()
        {
            // Needs a node selected in projectTree: a null SelectedItem fails on .Tree, and an
            // item of another type fails the direct cast.
            var projectNo = ((VmTree<UdtProjectInf>)projectTree.SelectedItem).Tree.PROJECT_NO;
            // Builds a site-level (YOKYU_KBN.BUKEN) search for this project number; the load mode
            // is left at the enum's default value.
            var searchBukenJokenInf = setSearchJoken(EsCommonConstant.YOKYU_KBN.BUKEN, projectNo, false, default(EsCommonConstant.BUKENLOAD_MODE));

            var projectBukenInfoList = await searchProjectBukenAsync(searchBukenJokenInf, "csvOutput");

            // A null list means the search found nothing; IC010_005 is filled with the project and
            // site captions and shown with an error icon, and no file dialog is opened.
            if (projectBukenInfoList.ProjectBukenInfo_List == null)
            {
                MessageBox.Show(string.Format(Message.IC010_005, CaptionChangeUtility.PJ_BUKEN_txt_Project, CaptionChangeUtility.PJ_BUKEN_txt_Buken),
                           Display.DLG_INFORMATION,
                           MessageBoxButton.OK,
                           MessageBoxImage.Error
                           );

                return true;
            }
            var projectBukenInfos = projectBukenInfoList.ProjectBukenInfo_List;
            // Awaited before the exporter is built, so anything it sets on the list items is
            // already there when C080_ExcelOutput receives them.
            await setTsuboTankaAsync(projectBukenInfos);
            C080_ExcelOutput excelOut = new C080_ExcelOutput(projectBukenInfos, projectNo);

            var result = excelOut.outputCsv();
            // OK shows IC010_006 and NG shows EC010_011; CANCEL and any other value end silently.
            switch (result)
            {
                case C080_ExcelOutput.RET_OUTPUT.XLSX_OUTPUT_OK:
                    MessageBox.Show(Message.IC010_006,
                        Display.DLG_INFORMATION,
                        MessageBoxButton.OK,
                        MessageBoxImage.None
                    );
                    break;
                case C080_ExcelOutput.RET_OUTPUT.XLSX_OUTPUT_NG:
                    MessageBox.Show(Message.EC010_011,
                        Display.DLG_ERROR,
                        MessageBoxButton.OK,
                        MessageBoxImage.Error
                    );
                    break;
                case C080_ExcelOutput.RET_OUTPUT.XLSX_OUTPUT_CANCEL:
                    break;
                default:
                    break;
            }
            return true;
        }
        #endregion excel発注集約データ出力
        #region ExcelOutput()                                積算システムExcel出力処理
        /// <summary>
        /// 後工程システム用
        /// </summary>
        private async void ExcelOutput()
        {
            // Because this wrapper is async void, the click handler returns at the first await and
            // the bool from excelOutput is dropped.
            await excelOutput();
        }
        #endregion ExcelOutput()                                積算システムExcel出力処理

        /// <summary>
        /// 積算システムExcel出力 (application menu)
        /// </summary>
        private void excelOutput_Click(object sender, RoutedEventArgs e)
        {
            ExcelOutput();
        }

        /// <summary>
        /// 原価システムExcel出力 (application menu and the site list's context menu)
        /// </summary>
        private void genkaOutput_Click(object sender, RoutedEventArgs e)
        {
            ExcelExecGenka();
        }
        #region melExcelExec_Click                              積算システムExcel出力ボタン
        /// <summary>
        /// 積算Excel出力ボタン（物件個別に出力）
        /// </summary>
        private async Task<bool> excelOutput()
        {
            // Follows the same steps as csvOutput up to the exporter; only outputExcel and the
            // messages IC010_007 and EC010_012 differ.
            var projectNo = ((VmTree<UdtProjectInf>)projectTree.SelectedItem).Tree.PROJECT_NO;

            var searchBukenJokenInf = setSearchJoken(EsCommonConstant.YOKYU_KBN.BUKEN, projectNo, false, default(EsCommonConstant.BUKENLOAD_MODE));

            var projectBukenInfoList = await searchProjectBukenAsync(searchBukenJokenInf, "excelOutput");

            if (projectBukenInfoList.ProjectBukenInfo_List == null)
            {
                MessageBox.Show(string.Format(Message.IC010_005, CaptionChangeUtility.PJ_BUKEN_txt_Project, CaptionChangeUtility.PJ_BUKEN_txt_Buken),
                           Display.DLG_INFORMATION,
                           MessageBoxButton.OK,
                           MessageBoxImage.Error
                           );

                return true;
            }
            var projectBukenInfos = projectBukenInfoList.ProjectBukenInfo_List;

            await setTsuboTankaAsync(projectBukenInfos);

            C080_ExcelOutput excelOut = new C080_ExcelOutput(projectBukenInfos, projectNo);

            var result = excelOut.outputExcel();
            // A cancelled or unlisted result shows nothing, as in the CSV path.
            switch (result)
            {
                case C080_ExcelOutput.RET_OUTPUT.XLSX_OUTPUT_OK:
                    MessageBox.Show(Message.IC010_007,
                        Display.DLG_INFORMATION,
                        MessageBoxButton.OK,
                        MessageBoxImage.None
                    );
                    break;
                case C080_ExcelOutput.RET_OUTPUT.XLSX_OUTPUT_NG:
                    MessageBox.Show(Message.EC010_012,
                        Display.DLG_ERROR,
                        MessageBoxButton.OK,
                        MessageBoxImage.Error
                    );
                    break;
                case C080_ExcelOutput.RET_OUTPUT.XLSX_OUTPUT_CANCEL:
                    break;
                default:
                    break;
            }

            return true;
        }
        #endregion

        #region melExcelExecGenka                              原価システムExcel出力ボタン


        /// <summary>
        /// 原価Excel出力ボタン（物件個別に出力）
        /// </summary>
        private async void ExcelExecGenka()
        {

            //　情報番号取得
            UdtIOProjectBukenInf_List ioprojectBukenInf_List = (UdtIOProjectBukenInf_List)bukenSpread.SelectedItem;
            // With no row selected in bukenSpread the command does nothing and shows no message.
            if (ioprojectBukenInf_List == null)
            {
                return;
            }

            // The initialization data is loaded only to supply HanyoNameList, the choices offered
            // by the kubun dialog.
            WsBukenInitializeInf wsBkInitInf = await GetBukenInitializeAsync(ioprojectBukenInf_List.PROJECT_NO, ioprojectBukenInf_List.BUKEN_NO);
            E010_210_SelectMototeiKbn msDialog = new E010_210_SelectMototeiKbn(wsBkInitInf.HanyoNameList, false);
            msDialog.Owner = this;
            msDialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            // ShowDialog returns bool?, so only an explicit true goes on; closing the dialog
            // returns false or null and ends the command.
            if (msDialog.ShowDialog() == true)
            {
                // The chosen kubun may be null and is passed through unchanged to
                // createGenkaOutData.
                int? mototeiKbn = msDialog.ReturnValue.HANYO_MEISHO_KBN;

                // Excel保存用FileDialog値の設定
                SaveFileDialog dlg = new SaveFileDialog();

                dlg.Title = Display.DLG_CODECHECK_SAVE_CHECK;                               // ダイアログの上のタイトル
                dlg.DefaultExt = ".xlsx";                                                   // デフォルトの拡張子
                dlg.Filter = "EXCEL files (*.xlsx)|*.xlsx";                                 // ファイルの種類
                // The suggested name joins the two name parts with no separator, e.g. BUKEN_NM_1
                // "A" and BUKEN_NM_2 "B" give "AB"; a null part adds nothing to the string.
                dlg.FileName = string.Format(FILE_NAME_FORMAT_GENKA_SYSTEM_OUTPUT,
                    ioprojectBukenInf_List.MITSUMORICODE_TXT,
                    ioprojectBukenInf_List.BUKEN_NM_1 + ioprojectBukenInf_List.BUKEN_NM_2);

                var voResult = dlg.ShowDialog();

                // The later steps run only when the user chose a path and pressed Save.
                if (voResult == true)
                {
                    // ファイル保存ダイアログで「保存」がクリックされた場合のみ取込処理
                    MessageBoxResult result = MessageBox.Show(string.Format(Resource.Message.QH000_001, DLG_MSG_EXCEL), Display.DLG_CODECHECK_SAVE_CHECK,
                            MessageBoxButton.OKCancel, MessageBoxImage.Question);

                    // A second confirmation, built from QH000_001 and DLG_MSG_EXCEL, must be
                    // answered OK before the data is built.
                    if (result == MessageBoxResult.OK)
                    {
                        // The wait cursor and the disabled window keep the user from starting
                        // another command while the await runs.
                        Mouse.OverrideCursor = Cursors.Wait;
                        IsEnabled = false;
                        string pathFileName = dlg.FileName;
                        // Stays false when createGenkaOutData returns null, so in that case no
                        // message appears and no folder is opened.
                        bool blnResult = false;
                        try
                        {
                            //原価システム用帳票出力データを生成してReadMeisaiBrinetroListにセット
                            IEnumerable<UdtReadMeisaiBrinetro> ReadMeisaiBrinetroList = await createGenkaOutData(ioprojectBukenInf_List.BUKEN_NO, mototeiKbn);
                            if (ReadMeisaiBrinetroList != null)
                            {
                                H040_ExcelFileExport excelExport = new H040_ExcelFileExport();
                                blnResult = excelExport.genkaExcel_out(
                                    ReadMeisaiBrinetroList,
                                    pathFileName);
                            }
                        }
                        finally
                        {
                            // The cursor and enabled state are restored before any message, also
                            // when an exception escapes the steps above.
                            Mouse.OverrideCursor = null;
                            IsEnabled = true;
                        }

                        // Success reuses IC010_007, the same message as the estimate Excel export,
                        // and opens the folder that holds the saved file.
                        if (blnResult)
                        {
                            //出力完了
                            MessageBox.Show(Message.IC010_007,
                                Display.BTN_EXPORT_EXCEL,
                                MessageBoxButton.OK,
                                MessageBoxImage.None
                            );

                            //出力されたフォルダをエクスプローラで開く
                            ClientUtility.OpenExplorer(System.IO.Path.GetDirectoryName(dlg.FileName));
                        }
                    }
                }
            }
            return;
        }
        #endregion

        /// <summary>
        /// プロジェクト物件の取込画面を表示する
        /// </summary>
        private async Task ProjectBukenCodeImport()
        {
            // With the belsavex option code, import is not offered while the window is in PROJECT
            // mode.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belsavex && activeMode == PJ_BK_MODE.PROJECT)
            {
                return;
            }

            bool blnResult;
            // A false result from chkMovePjBkInf stops here, before the import dialog is built.
            blnResult = await chkMovePjBkInf(true, true);
            if (blnResult == false)
            {
                return;
            }

            UdtIOProjectBukenInf buken = new UdtIOProjectBukenInf();
            // When nothing is selected, an empty UdtIOProjectBukenInf is passed in place of null.
            if (SelectedPjList != null)
            {
                buken = SelectedPjList.GetCopy();
            }

            C062_010_ProjectBukenImport win062 = new C062_010_ProjectBukenImport(
                activeMode,
                currentTree.Tree,
                buken,
                C062_010_ProjectBukenImport.IMP_EXP_SEL_MODE.IMPORT,
                null);
            win062.Owner = this;
            var result = win062.ShowDialog();
            if (result == true)
            {
                // FOLDER refreshes the tree and then the parent-site spread, PROJECT refreshes
                // only the parent-site spread, and BUKEN refreshes bukenSpread from its selected
                // row; any other mode refreshes nothing.
                switch (activeMode)
                {
                    case PJ_BK_MODE.FOLDER:
                        await refreshTree(currentTree.Tree);
                        await refreshOyaBukenSpread(getSelectOyaBukenInfo(), true, -1);
                        break;
                    case PJ_BK_MODE.PROJECT:
                        await refreshOyaBukenSpread(getSelectOyaBukenInfo(), true, -1);
                        break;
                    case PJ_BK_MODE.BUKEN:
                        // The `as` cast yields null when the selected item is not a
                        // UdtIOProjectBukenInf_List, and that null is what refreshBukenSpread
                        // receives.
                        await refreshBukenSpread(bukenSpread.SelectedItem as UdtIOProjectBukenInf_List);
                        break;
                }
            }
            win062 = null;
        }
    }
}
