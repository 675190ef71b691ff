/*
 * Exports the estimate print output as a PDF or an Excel workbook, writing it to a path picked in
 * a save dialog or, in one case, built from settings. Both handlers take the same route: an
 * optional V60 preparation step, UpdateProc, choosing a destination name by option code, then
 * CreateExcelFile to build the intermediate workbook. After that the output is copied to the
 * destination, temporary directories are deleted in a finally block, and the user is told the
 * result. The PDF path first converts the workbook held in chukanFileInfo with
 * G000_InsatsuKyotsu.CreatePdfFile, while the Excel path copies it as is. Both rely on shared
 * fields such as chukanFileInfo, tempDirectory, tempDirectoryKagamiYokoSho, exportInfo and
 * pjbkFlg, so CreateExcelFile must fill chukanFileInfo before the copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.IO;
using System.Windows.Markup;
using System.Diagnostics;
using System.Threading.Tasks;
using Microsoft.Win32;
using IG_CLIENT_CUSTOM;

using SymetecSystem.Framework.Windows.Controls;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Linq.Expressions;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

using BRATEFEN.DataObject;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using Newtonsoft.Json;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using System.Collections.Concurrent;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G010_000_MitsuMorishoInsatsu.xaml の相互作用ロジック
    /// </summary>
    public partial class G010_000_MitsuMorishoInsatsu : KXamRibbonWindow
    {
        /// <summary>
        /// ファイル出力
        /// </summary>
        public async Task<bool> PdfExport_Click(object sender, RoutedEventArgs e)
        {
            // For the V60 option code, setKagamiYokosho_elleza runs before UpdateProc and before
            // any file is built.
            if (ClientConstant.OPT_CODE.V60 == ((App)System.Windows.Application.Current).OptionCode)
            {
                setKagamiYokosho_elleza();
            }

            string fileName = null;

            // If UpdateProc fails, the method returns false before any dialog is shown; the
            // cleanup in the finally block below is not reached.
            if (!await UpdateProc())
                return false;

            IEnumerable<UdtReadShitenListRet> lsRet;
            string shitenCode;

            SaveFileDialog sfd = new SaveFileDialog
            {
                Filter = "PDF files (*.pdf)|*.pdf"
            };

            // For teldalix with pjbkFlg set, no dialog is used and the destination comes from
            // exportInfo. In mode 1, the A4_TATE_26 template picks the Mit name and any other
            // template picks the Gen name. Paths are joined by plain concatenation, so
            // SaveFilePath must already end with a separator.
            if (ClientConstant.OPT_CODE.teldalix == ((App)System.Windows.Application.Current).OptionCode && pjbkFlg)
            {
                if (exportInfo.SaveFileMode_OPCD6 == 1)
                {
                    if (printTemp == H040_ExcelFileExport.PRINT_TEMPLATE.A4_TATE_26)
                    {
                        fileName = exportInfo.SaveFilePath + exportInfo.To_WF_SaveFileName_Mit_OPCD6 + ".pdf";
                    }
                    else
                    {
                        fileName = exportInfo.SaveFilePath + exportInfo.To_WF_SaveFileName_Gen_OPCD6 + ".pdf";
                    }
                }
                else
                {
                    fileName = exportInfo.SaveFilePath + exportInfo.SaveFileName + ".pdf";
                }
            }
            else if(ClientConstant.OPT_CODE.norrovik == ((App)System.Windows.Application.Current).OptionCode && (syosikiSentaku.SelectedIndex == 3 || syosikiSentaku.SelectedIndex == 4 || syosikiSentaku.SelectedIndex == 5 || syosikiSentaku.SelectedIndex == 6)){
                
                // For norrovik with format selection index 3 to 6, the suggested name depends on
                // whether IsTeiBuken_DALRIVO accepts the estimate code.
                dalrivo_common = new K_ESCOMPASS_CLIENT_LIB.Utility.DALRIVO_common();
                if (dalrivo_common.IsTeiBuken_DALRIVO(ioProjectBukenInf.MITSUMORICODE_TXT))//常設物件の場合
                {
                    sfd.FileName = FileUtility.UpdateFileNameZenkaku(ioProjectBukenInf.BUKEN_NM_1 + ioProjectBukenInf.BUKEN_NM_2 + "_提出内訳書" + ".pdf");
                }
                else
                {
                    // Takes the first branch name whose SHITEN_CODE equals BUKEN_ID_TXT. With no
                    // match FirstOrDefault yields null, which concatenates as empty. For example,
                    // code "123" with names "A" and "B" gives "123_AB_NET内訳書.pdf", prefixed by the
                    // branch name when one is found.
                    lsRet = await GetShitenListAsync();
                    shitenCode = lsRet.Where(a => a.SHITEN_CODE == ioProjectBukenInf.BUKEN_ID_TXT).Select(a => a.SHITEN_NAME_TXT).FirstOrDefault();
                    sfd.FileName = FileUtility.UpdateFileNameZenkaku(shitenCode + ioProjectBukenInf.MITSUMORICODE_TXT + "_" + ioProjectBukenInf.BUKEN_NM_1 + ioProjectBukenInf.BUKEN_NM_2 + "_NET内訳書" + ".pdf");
                }
            }
            else
            {
                // Every other option code suggests the two property-name parts joined, passed
                // through UpdateFileNameZenkaku.
                sfd.FileName = FileUtility.UpdateFileNameZenkaku(ioProjectBukenInf.BUKEN_NM_1 + ioProjectBukenInf.BUKEN_NM_2 + ".pdf");
            }

            if (ClientConstant.OPT_CODE.林建設実行予算 == ((App)System.Windows.Application.Current).OptionCode)
            {
                sfd.Title = Display.TXT_JIKOYOSAN_PRINT;
            }
            else
            {
                sfd.Title = Display.WIN_G010_010;
            }

            // The dialog appears only outside the teldalix+pjbkFlg case, and cancelling returns
            // false. In that case both conditions are false, so execution falls through and keeps
            // the exportInfo path set above.
            if (!(ClientConstant.OPT_CODE.teldalix == ((App)System.Windows.Application.Current).OptionCode && pjbkFlg) && sfd.ShowDialog() == true)
            {
                fileName = sfd.FileName;
            }
            else if (!(ClientConstant.OPT_CODE.teldalix == ((App)System.Windows.Application.Current).OptionCode && pjbkFlg))
            {
                return false;
            }

            // The PDF export passes true to CreateExcelFile, while the Excel export passes false.
            bool respApi = true;

            try
            {
                {
                    if (await CreateExcelFile(respApi))
                    {
                        // Converts the intermediate workbook to PDF. A null result is treated as a
                        // failed conversion and reported with the same error as an exception.
                        FileInfo lsFile = G000_InsatsuKyotsu.CreatePdfFile(chukanFileInfo, true);
                        if (lsFile == null)
                        {
                            MessageBox.Show(Resource.Message.EZ999_007, Display.DLG_SAVE_PDF_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }

                        // Overwrite is true, so an existing file at the chosen path is replaced.
                        lsFile.CopyTo(fileName, true);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from building, converting or copying ends here and returns false;
                // the finally block still runs.
                MessageBox.Show(Resource.Message.EZ999_007, Display.DLG_SAVE_PDF_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            finally
            {
                //テンポラリファイル削除
                try
                {
                    // Runs on every exit from the try block, including the early returns. Errors
                    // from Delete are swallowed, so a failed cleanup never changes the result.
                    // Here tempDirectory is deleted only for teldalix.
                    if(tempDirectoryKagamiYokoSho != null)
                        tempDirectoryKagamiYokoSho.Delete(true);
                    if(((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.teldalix && tempDirectory != null)
                        tempDirectory.Delete(true);
                }
                catch
                {

                }
            }

            if (ClientConstant.OPT_CODE.teldalix == ((App)System.Windows.Application.Current).OptionCode && pjbkFlg)
            {
                // In the teldalix+pjbkFlg case, a message appears only when SaveFileMode_OPCD6 is
                // not 1. It shows SaveFilePath plus SaveFileName with ".csv" and opens
                // SaveFilePath through Process.Start; mode 1 finishes silently.
                if (exportInfo.SaveFileMode_OPCD6 != 1)
                {
                    MessageBox.Show(Resource.Message.IZ999_004 + Environment.NewLine + Environment.NewLine + exportInfo.SaveFilePath + exportInfo.SaveFileName + ".csv", Display.DLG_SAVE, MessageBoxButton.OK, MessageBoxImage.Information);
                    Process.Start(exportInfo.SaveFilePath);
                }
            }
            else
            {
                // For other option codes the success message is shown, and norrovik also opens
                // Explorer on the folder holding the saved PDF.
                MessageBox.Show(Resource.Message.IZ999_004, Display.DLG_SAVE_PDF_FILE, MessageBoxButton.OK, MessageBoxImage.Information);

                if (ClientConstant.OPT_CODE.norrovik == ((App)System.Windows.Application.Current).OptionCode)
                {
                    BRATEFEN.Utility.ClientUtility.OpenExplorer(Path.GetDirectoryName(fileName));
                }
            }

            return true;
        }

        /// <summary>
        /// ファイル出力
        /// </summary>
        public async void ExcelExport_Click(object sender, RoutedEventArgs e)
        {

            // Being async void, this handler cannot be awaited and reports failure only by
            // returning early or by showing a message.
            if (ClientConstant.OPT_CODE.V60 == ((App)System.Windows.Application.Current).OptionCode)
            {
                setKagamiYokosho_elleza();
            }

            if (!await UpdateProc()) return;

            IEnumerable<UdtReadShitenListRet> lsRet;
            string shitenCode;
            string fileName;

            SaveFileDialog sfd = new SaveFileDialog
            {
                Filter = "EXCEL files (*.xlsx)|*.xlsx"
            };

            // Same naming rules as the PDF export but with ".xlsx". There is no teldalix special
            // case here, so the save dialog is always shown.
            if (ClientConstant.OPT_CODE.norrovik == ((App)System.Windows.Application.Current).OptionCode && (syosikiSentaku.SelectedIndex == 3 || syosikiSentaku.SelectedIndex == 4 || syosikiSentaku.SelectedIndex == 5 || syosikiSentaku.SelectedIndex == 6))
            {
                
                dalrivo_common = new K_ESCOMPASS_CLIENT_LIB.Utility.DALRIVO_common();
                if (dalrivo_common.IsTeiBuken_DALRIVO(ioProjectBukenInf.MITSUMORICODE_TXT))//常設物件の場合
                {
                    sfd.FileName = FileUtility.UpdateFileNameZenkaku(ioProjectBukenInf.BUKEN_NM_1 + ioProjectBukenInf.BUKEN_NM_2 + "_提出内訳書" + ".xlsx");
                }
                else
                {
                    lsRet = await GetShitenListAsync();
                    shitenCode = lsRet.Where(a => a.SHITEN_CODE == ioProjectBukenInf.BUKEN_ID_TXT).Select(a => a.SHITEN_NAME_TXT).FirstOrDefault();
                    sfd.FileName = FileUtility.UpdateFileNameZenkaku(shitenCode + ioProjectBukenInf.MITSUMORICODE_TXT + "_" + ioProjectBukenInf.BUKEN_NM_1 + ioProjectBukenInf.BUKEN_NM_2 + "_NET内訳書" + ".xlsx");
                }
            }
            else
            {
                sfd.FileName = FileUtility.UpdateFileNameZenkaku(ioProjectBukenInf.BUKEN_NM_1 + ioProjectBukenInf.BUKEN_NM_2 + ".xlsx");
            }
            // Cancelling the dialog returns before any workbook is built.
            if (sfd.ShowDialog() == true)
            {
                fileName = sfd.FileName;
            }
            else
            {
                return;
            }
            bool respApi = false;

            try
            {

                if (await CreateExcelFile(respApi))
                {
                    // The intermediate workbook is copied directly with no PDF conversion,
                    // overwriting any existing file.
                    chukanFileInfo.CopyTo(fileName, true);
                }
                else
                {
                    return;
                }
            }
            catch (Exception)
            {
                // Any exception during building or copying shows the Excel-save error; the finally
                // block still cleans up.
                MessageBox.Show(Resource.Message.EZ999_007, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            finally
            {
                //テンポラリファイル削除
                try
                {
                    if (tempDirectoryKagamiYokoSho != null)
                        tempDirectoryKagamiYokoSho.Delete(true);
                    // Unlike the PDF path, tempDirectory is deleted whatever the option code. Any
                    // exception raised here is absorbed by the empty catch.
                    if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.teldalix && tempDirectory != null)
                        tempDirectory.Delete(true);
                    else
                        tempDirectory.Delete(true);
                }
                catch
                {

                }
            }

            // The success message uses no icon, unlike the PDF path; norrovik then opens Explorer
            // on the saved file's folder.
            MessageBox.Show(Resource.Message.IZ999_004, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.None);
            if (ClientConstant.OPT_CODE.norrovik == ((App)System.Windows.Application.Current).OptionCode)
            {
                BRATEFEN.Utility.ClientUtility.OpenExplorer(Path.GetDirectoryName(fileName));
            }
        }
    }
}
