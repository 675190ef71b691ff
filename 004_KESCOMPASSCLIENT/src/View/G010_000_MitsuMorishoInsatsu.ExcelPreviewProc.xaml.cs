/*
 * Sets up the print dialog's combo boxes and runs the Excel preview. InitComboBoxItems makes one
 * general-name service call through GetHanyoNameList, keeps the result in udtHanyoNameRet and
 * splits it by category into several combo boxes. It then binds the print settings and the cover
 * list returned by getHyoshiList. ExcelPreviewProc saves through UpdateProc, builds the
 * intermediate Excel file and renames it. It tries an Excel preview first and falls back to
 * opening a PDF. State is shared through fields such as chukanFileInfo, tempDirectoryList and
 * LapTimes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Linq;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_USER;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class G010_000_MitsuMorishoInsatsu : KXamRibbonWindow
    {
        /// <summary>
        /// Returns false only when the general-name service reports no data, and in that case no
        /// combo box is filled. Exceptions from the awaited calls propagate to the caller.
        /// </summary>
        private async Task<bool> InitComboBoxItems()
        {
            // All categories are requested in a single call, so each combo box below can take its
            // category from the combined result by its number.
            List<UdtHanyoNamePrm> hanyoNamePrmList = new List<UdtHanyoNamePrm>();
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(1));
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(2510));
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(2580));
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(2550));
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(2610));
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(2660));
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(2690));
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(2730));
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(2750));
            // Two extra categories are requested only for the zaldevan option.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.zaldevan)
            {
                hanyoNamePrmList.Add(new UdtHanyoNamePrm(2680));
                hanyoNamePrmList.Add(new UdtHanyoNamePrm(2710));
            }
            // The result is kept in the udtHanyoNameRet field. A null result means the service
            // status was "no target data".
            udtHanyoNameRet = await GetHanyoNameList(hanyoNamePrmList);
            if (udtHanyoNameRet == null)
            {
                return false;
            }
            IEnumerable<UdtHanyoNameRet> shoshikiList = HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet, 1, false);
            HanyoHyojiyoRetsuMeishoUtility.ReplaceHanyoNameList(shoshikiList, ioBukenSeteiDetail);
            mitsumoriShoshiki.ItemsSource = shoshikiList;
            IEnumerable<UdtHanyoNameRet> kagamiTypeList = HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet, 2510, false);
            kagamiType.ItemsSource = kagamiTypeList;
            // kagamiFont gets a leading blank entry with a null HANYO_MEISHO_KBN before the
            // category 2580 entries. YokoFont gets the same category without that blank entry.
            List<UdtHanyoNameRet> kagamiFontList = new List<UdtHanyoNameRet>();
            kagamiFontList.Add(new UdtHanyoNameRet() { CATEGORY_NO = 2580, HANYO_MEISHO_KBN = null, HEADER_FLG = false, HANYO_NM = "", DISP_NO = 0 });
            foreach (UdtHanyoNameRet font in HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet, 2580, false))
            {
                kagamiFontList.Add(font);
            }
            kagamiFont.ItemsSource = kagamiFontList;
            IEnumerable<UdtHanyoNameRet> yokoFontList = HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet, 2580, false);
            YokoFont.ItemsSource = yokoFontList;
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.dordavik)
            {
                List<UdtMstPrintSetei> printSeteiList = new List<UdtMstPrintSetei>();
                foreach (UdtMstPrintSetei printSetei in mitsumoriPrintSeteiData.printsetei)
                {
                    // The dordavik option offers only format numbers 8 and 9.
                    if (printSetei.SHOSHIKI_NO == 8 || printSetei.SHOSHIKI_NO == 9)
                        printSeteiList.Add(printSetei);
                }
                syosikiSentaku.ItemsSource = printSeteiList;
            }
            else
            {
                syosikiSentaku.ItemsSource = mitsumoriPrintSeteiData.printsetei;
            }
            // Only the project number and first name are copied into the object passed to
            // getHyoshiList.
            UdtBukenInf bukenInf = new UdtBukenInf();
            bukenInf.BUKEN_NO = ioProjectBukenInf.BUKEN_NO;
            bukenInf.BUKEN_NM_1 = ioProjectBukenInf.BUKEN_NM_1;
            ioHyoshiList = await getHyoshiList(bukenInf);
            // The first cover entry is an empty placeholder, marked by HANYO_MEISHO_KBN -1, ahead
            // of the real covers.
            List<UdtHanyoNameRet> hyoshiItems = new List<UdtHanyoNameRet>();
            hyoshiItems.Add(new UdtHanyoNameRet());
            hyoshiItems.FirstOrDefault<UdtHanyoNameRet>().HANYO_MEISHO_KBN = -1;
            foreach (var hyoshi in ioHyoshiList.Select((v, i) => new { Value = v, Index = i }))
            {
                UdtHanyoNameRet item = new UdtHanyoNameRet();
                // HYOSHI_NO is read through .Value, so a cover without a number throws
                // InvalidOperationException here.
                item.HANYO_MEISHO_KBN = (int)hyoshi.Value.HYOSHI_NO.Value;
                // The label is the two-digit 1-based position, the flag and the name. For example,
                // the third cover with an integer flag of 1 and name "A" becomes "03 01 A".
                item.HANYO_NM = string.Format("{0:D2}", hyoshi.Index + 1) + " "
                    + string.Format("{0:D2}", hyoshi.Value.KAIHANTEI_FLG) + " " + hyoshi.Value.HYOSHI_NM;
                hyoshiItems.Add(item);
            }
            hyoshiSelect.ItemsSource = hyoshiItems;
            return true;
        }

        /// <summary>
        /// Sends the parameter list and option code to Z010_HanyoName.svc/GetHanyoNameList.
        /// Enum.Parse throws if the status text is not a member name of the enum.
        /// </summary>
        private async Task<IEnumerable<UdtHanyoNameRet>> GetHanyoNameList(List<UdtHanyoNamePrm> hanyoNamePrmList)
        {
            WsHanyoMeisho wsHanyoMeisho = new WsHanyoMeisho();
            wsHanyoMeisho.HanyoMeishoList = hanyoNamePrmList;
            wsHanyoMeisho.OptionCd = KengenUtility.GetOptionCode();
            EsHttpClient httpClient = EsHttpClient.Instance;
            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", wsHanyoMeisho);
            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse
                (typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.対象データなし)
            {
                // Null is returned only for the no-target-data status. Any other status goes on to
                // deserialize the response body.
                return null;
            }
            return ServiceUtility.GetResponseObject
                <IEnumerable<UdtHanyoNameRet>>(response);
        }

        /// <summary>
        /// A false result from UpdateProc stops the flow before any file is built. The save and the
        /// lanravan preparation run outside the try block, so errors there are not reported by the
        /// message below.
        /// </summary>
        private async void ExcelPreviewProc()
        {
            // For the lanravan option the cover and landscape settings are prepared before the
            // save, so the save includes them.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.lanravan)
                setKagamiYokosho_elleza();
            // The value is always true here and is passed unchanged to CreateExcelFile.
            bool isSameExcel = true;
            LapTimes = string.Empty;
            DateTime startTime = DateTime.Now;
            if (!await UpdateProc())
            {
                return;
            }
            try
            {
                // Only non-null temporary directories are added to tempDirectoryList.
                if (tempDirectory != null)
                {
                    tempDirectoryList.Add(tempDirectory);
                }
                if (tempDirectoryKagamiYokoSho != null)
                {
                    tempDirectoryList.Add(tempDirectoryKagamiYokoSho);
                }
                if (!await CreateExcelFile(isSameExcel))
                {
                    return;
                }
                // The intermediate file is renamed to templateName plus .xlsx in its own
                // directory. If that name already exists, MoveTo throws and the outer catch shows
                // EZ999_007.
                chukanFileInfo.MoveTo(Path.Combine(chukanFileInfo.Directory.ToString(),
                    templateName + ".xlsx"));
                try
                {
                    // On a successful preview, p_Exited is called directly and the method returns.
                    // Any preview exception is swallowed, and the flow falls through to PDF
                    // creation.
                    ExcelSave.PreviewExcel(chukanFileInfo.FullName);
                    p_Exited(null, null);
                    return;
                }
                catch
                {
                }
                DateTime pdfStartTime = DateTime.Now;
                // A null result and a file that does not exist both lead to the same EZ999_012
                // error.
                FileInfo pdfFile = G000_InsatsuKyotsu.CreatePdfFile(chukanFileInfo, true);
                if (pdfFile == null)
                {
                    MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_012,
                                    string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                DateTime pdfEndTime = DateTime.Now;
                // LapTimes collects one line per measured step, and the lines are written to the
                // console at the end.
                LapTimes += "印刷共通のPDFファイル作成," + pdfStartTime + "～" + pdfEndTime + "\r\n";

                if (!pdfFile.Exists)
                {
                    MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_012,
                                    string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // EnableRaisingEvents must be true for Exited to fire, so that p_Exited runs when
                // the opened viewer process ends.
                Process process = new Process();
                process.StartInfo.FileName = pdfFile.FullName;
                process.Exited += new EventHandler(p_Exited);
                process.EnableRaisingEvents = true;
                // For the dordavik option the PDF is created but never opened. Exited is then
                // never raised, so p_Exited does not run on this path.
                if (((App)Application.Current).OptionCode
                    != ClientConstant.OPT_CODE.dordavik)
                    process.Start();
                // startTime was taken before UpdateProc, so the total time includes the save, the
                // Excel build and the PDF creation.
                DateTime endTime = DateTime.Now;
                LapTimes += "総印刷時間," + startTime + "～" + endTime + "\r\n";
                Console.Write(LapTimes);
            }
            catch (Exception ex)
            {
                // Any exception inside the try is shown as EZ999_007 followed by the exception
                // message.
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_007
                                + "\n\n" + ex.Message, string.Empty,
                                MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// This is async void, so callers cannot await it or catch exceptions from excecPdfClick.
        /// </summary>
        private async void PdfOutputProc()
        {
            await excecPdfClick();
        }
    }
}
