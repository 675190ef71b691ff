/*
 * Builds the output of a cover-sheet window in four ways: Excel save, print, preview and PDF save.
 * Three async calls fetch property settings, amount calculations and property info from services,
 * and each returns null when the service reports SERVICE_ERR. Each output handler first sets
 * IsExcelOutFlg and calls setPrintSetei, then outputExcelAsync, which fills excelForPrint. Print,
 * preview and PDF save also call formatFile and then print, open or copy the result. Print and
 * preview try Excel first and fall back to a PDF only when the Excel call throws. The handlers
 * delete tmpDir when they finish and ignore any error from that delete.
 */
#pragma warning disable CS1591

namespace K_ESCOMPASS_CLIENT.View
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Windows;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_CLIENT.Model;
    using K_ESCOMPASS_CLIENT.Common.Utility;
    using K_ESCOMPASS_CLIENT_LIB.Constant;
    using BRATEFEN.Utility;
    using IG_CLIENT_CUSTOM;
    using K_ESCOMPASS_CLIENT.Resource;
    using K_ESCOMPASS_CLIENT_USER;
    using Microsoft.Win32;

    /// <summary>
    /// C031_HyoShikagami.xaml の相互作用ロジック
    /// </summary>
    public partial class C031_010_HyoShiKagami : KXamRibbonWindow
    {
        #region 初期表示データ作成処理

        /// <summary>
        /// 物件設定情報取得処理
        /// </summary>
        /// <returns>UdtIOBukenSetei</returns>
        public async Task<UdtIOBukenSetei> getBukenSettei()
        {
            var client = EsHttpClient.Instance;
            // Sends ioProjectBukenInf to the settings service and gets back a response whose
            // status text is read below.
            HttpResponseMessage res = await client.SendRequestAsync(
                this, "C031_KagamiYokosho.svc/GetBukenSetei", this.ioProjectBukenInf);
            // The status text is parsed into the enum, so a text that names no member makes
            // Enum.Parse throw. Only SERVICE_ERR gives null; every other status goes on to read
            // the response body.
            if ((ServiceStatusConstant.C031_GET_BUKEN_SETEI)Enum.Parse(typeof(ServiceStatusConstant.C031_GET_BUKEN_SETEI), ServiceUtility.GetStatus(res))
                == ServiceStatusConstant.C031_GET_BUKEN_SETEI.SERVICE_ERR)
            {
                // Null is the only failure signal, so callers must check for it before using the
                // result.
                return null;
            }
            return ServiceUtility.GetResponseObject<UdtIOBukenSetei>(res);
        }

        /// <summary>
        /// 金額計算処理
        /// </summary>
        /// <returns>IEnumerable<UdtKagamiKingakuRet></returns>
        public async Task<IEnumerable<UdtKagamiKingakuRet>> getKingakuData()
        {
            var client = EsHttpClient.Instance;
            HttpResponseMessage res = await client.SendRequestAsync(
                this, "C031_KagamiYokosho.svc/GetKingakuKeisan", this.ioProjectBukenInf);
            // Same status check as the settings call, against the amount-calculation status enum;
            // any status other than SERVICE_ERR reads the body as a sequence of amount rows.
            if ((ServiceStatusConstant.C031_GET_KINGAKU_KEISAN)Enum.Parse(typeof(ServiceStatusConstant.C031_GET_KINGAKU_KEISAN), ServiceUtility.GetStatus(res))
                == ServiceStatusConstant.C031_GET_KINGAKU_KEISAN.SERVICE_ERR)
            {
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtKagamiKingakuRet>>(res);
        }

        /// <summary>
        /// 物件情報の取得処理
        /// </summary>
        /// <param name="ioPjBkInf">対象物件data</param>
        /// <returns>UdtBukenInf</returns>
        public async Task<UdtBukenInf> getBukenInf(UdtIOProjectBukenInf ioPjBkInf)
        {

            // When no target is given, inp stays null and null is what the service receives.
            int? inp = null;
            if (ioPjBkInf != null)
            {
                inp = ioPjBkInf.BUKEN_NO;
            }
            var client = EsHttpClient.Instance;
            HttpResponseMessage res = await client.SendRequestAsync(
                this, "C030_BukenUpdate.svc/GetBukenInf", inp);
            // Uses the C030 status enum because this call goes to the property-update service, not
            // the cover-sheet service.
            if ((ServiceStatusConstant.C030_GET_BUKEN_INF)Enum.Parse(typeof(ServiceStatusConstant.C030_GET_BUKEN_INF), ServiceUtility.GetStatus(res))
                    == ServiceStatusConstant.C030_GET_BUKEN_INF.SERVICE_ERR)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<UdtBukenInf>(res);
        }
        #endregion

        #region プリント・プレビュー押下時処理

        /// <summary>
        /// Excel出力処理
        /// </summary>
        private async void printClick() {
            try
            {
                // Excel save is the only handler that sets this flag to true; the other three set
                // it to false before setPrintSetei runs.
                this.IsExcelOutFlg = true;

                //印刷設定マスタのデータ取得
                if (!setPrintSetei())
                {
                    // Returning inside try still runs the finally block, so tmpDir is deleted even
                    // on early exits.
                    return;
                }
                // 出力ファイル選択ダイアログの表示
                var dlg = new SaveFileDialog();
                dlg.Title = Display.DLG_SAVE_EXCEL_FILE;
                dlg.Filter = "EXCEL files (*.xlsx)|*.xlsx";
                // Cancelling the dialog returns false and stops here, before any file is produced.
                if (dlg.ShowDialog() == false)
                {
                    return;
                }

                // The && means the copy runs only after outputExcelAsync succeeds, and unlike the
                // other handlers no formatFile step runs. If either step fails, no message is
                // shown.
                if (await outputExcelAsync()
                        && ClientUtility.CopyFile(this.excelForPrint, new FileInfo(dlg.FileName)))
                {
                    System.Windows.MessageBox.Show(Message.IZ999_004, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            finally
            {
                try
                {
                    // Recursive delete of the work folder; any exception is swallowed so that a
                    // failed cleanup never reaches the user.
                    this.tmpDir.Delete(true);
                }
                catch
                {
                }
            
            }
        }

        /// <summary>
        /// 印刷処理
        /// </summary>
        private async void ExcelPrint()
        {
            try
            {
                this.IsExcelOutFlg = false;
                //印刷設定マスタのデータ取得
                if (!this.setPrintSetei())
                {
                    return;
                }

                //Excelファイル出力
                if (await outputExcelAsync())
                {
                    //フォーマットファイル作成
                    if (formatFile())
                    {
                        // Renames the workbook in its own folder to the cover-sheet title plus
                        // .xlsx. MoveTo also repoints excelForPrint, so the PDF fallback below
                        // uses the renamed file. MoveTo throws if a file of that name already
                        // exists.
                        this.excelForPrint.MoveTo(Path.Combine(this.excelForPrint.Directory.FullName, Display.TXT_KAGAMI_YOKOSHO + ".xlsx"));
                        try
                        {
                            //Excelでの印刷
                            if (ExcelSave.PrintExcel(Path.Combine(this.excelForPrint.Directory.ToString(), Display.TXT_KAGAMI_YOKOSHO + ".xlsx")))
                            {

                                // The done message appears only when PrintExcel returns true.
                                System.Windows.MessageBox.Show(Message.IG010_001, String.Empty, MessageBoxButton.OK, MessageBoxImage.Information);
                            }
                            // A false result also returns here without trying the PDF route. Only
                            // an exception from PrintExcel reaches the fallback.
                            return;
                        }
                        catch
                        {
                        }

                        //PDF変換
                        FileInfo pdfForPrint = G000_InsatsuKyotsu.CreatePdfFile(this.excelForPrint, true);
                        if (pdfForPrint == null)
                        {
                            System.Windows.MessageBox.Show(Message.EZ999_007, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                        //印刷
                        switch (G000_InsatsuKyotsu.PrintPdf(pdfForPrint))
                        {
                            case G000_InsatsuKyotsu.PRINT_RESULT.RET_PRINT_ERROR:
                                System.Windows.MessageBox.Show(Message.EZ999_008, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                return;
                            case G000_InsatsuKyotsu.PRINT_RESULT.RET_ADOBEREADER_ERR:
                                System.Windows.MessageBox.Show(Message.EZ999_013, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                return;
                        }
                    }
                    else
                    {
                        System.Windows.MessageBox.Show(Message.EZ999_007, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    }

                }
                else
                {
                    System.Windows.MessageBox.Show(Message.EZ999_007, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            finally
            {
                try
                {
                    this.tmpDir.Delete(true);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// プレビュー表示処理
        /// </summary>
        private async void PreviewClick() {
            // There is no try/finally here, so each failing branch deletes tmpDir itself. The
            // success path calls deleteTempDirectory instead.
            this.IsExcelOutFlg = false;
            if (!this.setPrintSetei())
            {
                return;
            }
            if (await this.outputExcelAsync())
            {
                if (this.formatFile())
                {
                    this.excelForPrint.MoveTo(Path.Combine(this.excelForPrint.Directory.FullName, Display.TXT_KAGAMI_YOKOSHO + ".xlsx"));
                    try
                    {
                        // If PreviewExcel throws, control falls through to the PDF route, except
                        // when the app's option code is DRATATIA. In that case the method returns
                        // and leaves the temp folder in place.
                        ExcelSave.PreviewExcel(this.excelForPrint.FullName);
                        this.deleteTempDirectory();
                        return;
                    }
                    catch
                    {
                        if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.DRATATIA)//導入物件作成用（選択できる機能が追加されるため）
                        {
                            return;
                        }
                    }
                    //PDF変換
                    FileInfo pdfForPrint = G000_InsatsuKyotsu.CreatePdfFile(this.excelForPrint, true);
                    // A failed conversion shows the error and clears the temp folder before
                    // returning.
                    if (pdfForPrint == null)
                    {
                        System.Windows.MessageBox.Show(Message.EZ999_007, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        try
                        {
                            this.tmpDir.Delete(true);
                        }
                        catch
                        {
                        }
                        return;
                    }
                    //開く
                    // 確認画面を表示し時、中止を押下した場合、画像遅いエラー等が起きる対策のため、 Process.Start、イベントを追加を使います
                    Process ps = new Process();
                    ps.StartInfo.FileName = pdfForPrint.FullName;
                    ps.Exited += new EventHandler(this.process_Exited);
                    ps.EnableRaisingEvents = true;
                    // On this path the temp folder is not deleted here, because the opened PDF
                    // still lives in it.
                    ps.Start();
                }
                else
                {
                    // formatFile failed, so the error is shown and the temp folder is cleared.
                    System.Windows.MessageBox.Show(Message.EZ999_007, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    try
                    {
                        this.tmpDir.Delete(true);
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                // outputExcelAsync failed, so the error is shown and the temp folder is cleared.
                System.Windows.MessageBox.Show(Message.EZ999_007, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                try
                {
                    this.tmpDir.Delete(true);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// PDF保存処理
        /// </summary>
        private async void PdfOutputClick() {
            try
            {
                // Same flag value as print and preview; only the destination and the file type
                // differ.
                this.IsExcelOutFlg = false;
                if (!this.setPrintSetei())
                {
                    return;
                }
                var dlg = new SaveFileDialog();
                dlg.Title = Display.DLG_SAVE_PDF_FILE;
                dlg.Filter = "PDF files (*.pdf)|*.pdf";
                // The target path is chosen before any output work, so a cancel costs nothing but
                // the settings load.
                if (dlg.ShowDialog() == false)
                {
                    return;
                }
                if (await this.outputExcelAsync())
                {
                    if (this.formatFile())
                    {
                        // Unlike print and preview, the workbook is not renamed before conversion;
                        // the PDF is copied to the chosen name anyway.
                        FileInfo pdfForPrint = G000_InsatsuKyotsu.CreatePdfFile(this.excelForPrint, true);
                        if (pdfForPrint == null)
                        {
                            System.Windows.MessageBox.Show(Message.EZ999_007, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                        else if (ClientUtility.CopyFile(pdfForPrint, new FileInfo(dlg.FileName)))
                        {
                            System.Windows.MessageBox.Show(Message.IZ999_004, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                    }
                    else
                    {
                        System.Windows.MessageBox.Show(Message.EZ999_007, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                else
                {
                    System.Windows.MessageBox.Show(Message.EZ999_007, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            finally
            {
                try
                {
                    // Cleanup runs for every outcome, including cancel and failure, because it
                    // sits in finally.
                    this.tmpDir.Delete(true);
                }
                catch
                {
                }
            }
        }
        #endregion
    }
}
