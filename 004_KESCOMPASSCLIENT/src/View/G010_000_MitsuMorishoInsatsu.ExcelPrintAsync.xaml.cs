/*
 * Turns the estimate template into a printed document for the estimate-printing window, and asks
 * about unsaved edits when the window is closed. The close handler uses the hasChanged and
 * canClosing fields and calls UpdateProc to save before closing. excelPrintAsync first saves
 * through UpdateProc, then builds the spreadsheet with CreateExcelFile and prints it. If the
 * spreadsheet print throws, it converts the file to PDF and prints that instead. A successful
 * print may also upload the file, and the temporary folders are deleted at the end.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using K_ESCOMPASS_CLIENT_USER;
namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// G010_000_MitsumoriInsatsu.xaml の相互作用ロジック
	/// </summary>
	public partial class G010_000_MitsuMorishoInsatsu : KXamRibbonWindow
	{
		#region ボタンイベント
		/// <summary>
		/// ×ボタン押下時
		/// </summary>
		private async void btnClose_Click(object sender, RoutedEventArgs e)
		{
			#region 変更を保存する
			// With no pending changes the window closes at once with DialogResult false; otherwise
			// the user chooses Yes (save and close), No (discard and close) or Cancel.
			if (hasChanged == true)
			{
				// canClosing is reset before the question, so on Yes the check below always
				// passes; its final value is whatever UpdateProc returns.
				canClosing = false;
				var ret = MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.QG010_101, "", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
				if (ret == MessageBoxResult.Yes)
				{
					if (canClosing == false)
					{
						e.Handled = true;
						// The window closes only when the save reports success; a failed save
						// leaves it open with the edits kept.
						canClosing = await UpdateProc();
						if (canClosing == true)
						{
							Close();
						}
					}
				}
				else if (ret == MessageBoxResult.No)
				{
					DialogResult = false;
					Close();
				}
				else
				{
					// Cancel leaves the window open and changes nothing.
					return;
				}
			}
			else
			{
				DialogResult = false;
				Close();
			}
			#endregion
		}

        #endregion
        #region 印刷データ

        /// <summary>
        /// エクセルのファイルを作成する
        /// </summary>
        public async void excelPrintAsync()
        {
            // Under the tellador option code the extra kagami/yokosho data is prepared before the
            // template is updated, so the save below includes it.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador)
            {
                this.setKagamiYokosho_elleza();
            }
            //テンプレートファイルを見積設定用データで更新
            if (!await UpdateProc())
            {
                // When the save fails, nothing is printed and no temporary folder is touched.
                return;
            }
            var printerVm = new VmSelectHanyoName();
            printerVm.DispList = new List<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet>();
            printerVm.SelectData = new SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet()
            {
                HANYO_NM = new PrintDocument().PrinterSettings.PrinterName
            };
            printerVm.WindowTitle = Resource.Display.WIN_Z070_010;
            printerVm.ComboTitle = Resource.Display.TXT_PRINTER;
            printerVm.DispList.Add(printerVm.SelectData);
            foreach (string printerName in PrinterSettings.InstalledPrinters)
            {
                if (!printerName.Equals(printerVm.SelectData.HANYO_NM))
                {
                    printerVm.DispList.Add(new SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet() { HANYO_NM = printerName });
                }
            }
            // If CreateExcelFile reports failure, the method ends here, and the try/finally
            // cleanup below never runs.
            if (await this.CreateExcelFile(true))
            {

                try
                {
                    // FileInfo.MoveTo also repoints chukanFileInfo to the new path, so every later
                    // use refers to the renamed file. For example, with templateName "Mitsumori"
                    // the file becomes Mitsumori.xlsx in the same folder.
                    this.chukanFileInfo.MoveTo(Path.Combine(this.chukanFileInfo.Directory.ToString(), this.templateName + ".xlsx"));
                    bool ret = false;
                    try
                    {
                        // When PrintExcel returns false, the return below is still reached, so the
                        // method ends without a message and without trying the PDF route.
                        ret = ExcelSave.PrintExcel(Path.Combine(this.chukanFileInfo.Directory.ToString(), this.templateName + ".xlsx"));
                        if (ret)
                        {
                            // Only SystemType 1 uploads after a spreadsheet print. The upload runs
                            // on a worker thread and is awaited before the success message.
                            if (((App)Application.Current).SystemType == 1)
                            {
                                await Task.Run(() =>
                                {
                                    this.uploadPdfFile(this.chukanFileInfo);
                                });
                            }
                            MessageBox.Show(Resource.Message.IG010_001,
                                string.Empty, MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                        // This return still runs the finally block, which deletes the temporary
                        // folders after the upload task has finished.
                        return;
                    }
                    catch
                    {
                        // ignored
                    }

                    // The PDF route is reached only when the block above threw. That includes an
                    // exception rethrown from the awaited upload or from the success message, so a
                    // failed upload also leads to a PDF print.
                    FileInfo pdfFileInfo = Model.G000_InsatsuKyotsu.CreatePdfFile(this.chukanFileInfo, true);
                    if (pdfFileInfo == null)
                    {
                        // The error title depends on the option code: one option code uses the
                        // execution-budget print title and every other code uses the window title.
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.林建設実行予算)
                        {
                            MessageBox.Show(Resource.Message.EZ999_008, Resource.Display.TXT_JIKOYOSAN_PRINT,
                            MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                        else
                        {
                            MessageBox.Show(Resource.Message.EZ999_008, Resource.Display.WIN_G010_010,
                           MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                        return;
                    }
                    // Printing is attempted only when a PDF file was produced.
                    Model.G000_InsatsuKyotsu.PRINT_RESULT ret1 = Model.G000_InsatsuKyotsu.PrintPdf(pdfFileInfo);
                    if (ret1 != Model.G000_InsatsuKyotsu.PRINT_RESULT.RET_NORMAL)
                    {
                        // A general print error shows the same message and titles as a failed PDF
                        // conversion.
                        if (ret1 == Model.G000_InsatsuKyotsu.PRINT_RESULT.RET_PRINT_ERROR)
                        {
                            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.林建設実行予算)
                            {
                                MessageBox.Show(Resource.Message.EZ999_008, Resource.Display.TXT_JIKOYOSAN_PRINT,
                                MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                            else
                            {
                                MessageBox.Show(Resource.Message.EZ999_008, Resource.Display.WIN_G010_010,
                         MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                            return;
                        }
                        else if (ret1 == Model.G000_InsatsuKyotsu.PRINT_RESULT.RET_ADOBEREADER_ERR)
                        {
                            // A reader error shows its own message with no title.
                            MessageBox.Show(Resource.Message.EZ999_013,
                         string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                        // Any other non-normal result ends quietly, without a message or an
                        // upload.
                        return;
                    }
                    // The PDF is uploaded only after a successful PDF print. The upload is
                    // awaited, so the finally block deletes the temporary folders after it.
                    await Task.Run(() =>
                    {
                        this.uploadPdfFile(pdfFileInfo);
                    });
                }
                finally
                {
                    try
                    {
                        // The kagami/yokosho folder is optional and is deleted only when it was
                        // created. Both deletions are recursive.
                        if (this.tempDirectoryKagamiYokoSho != null)
                        {
                            this.tempDirectoryKagamiYokoSho.Delete(true);
                        }
                        // Failures while deleting are swallowed, so a locked or missing folder
                        // does not turn a finished print into an error.
                        this.tempDirectory.Delete(true);
                    }
                    catch (Exception)
                    {

                    }

                }

            }
        }


        /// <summary>
        /// pdfファイルのアップロード
        /// </summary>
        private async void uploadPdfFile(DirectoryInfo tmpDir, FileInfo excelFileInfo, FileInfo pdfFileInfo)
        {
            // The try/finally ensures tmpDir is deleted on every path, including when no PDF could
            // be produced.
            try
            {
                #region

                //pdfがnullの場合は作成する
                if (pdfFileInfo == null)
                {
                    // When no PDF is supplied, it is generated from the spreadsheet, passing false
                    // where the print path passes true.
                    pdfFileInfo = Model.G000_InsatsuKyotsu.CreatePdfFile(excelFileInfo, false);
                }
                //pdfを作成していたらアップロードを行う
                if (pdfFileInfo == null)
                {
                    // If conversion yields no file, nothing is uploaded, but the folder is still
                    // removed.
                    return;
                }
                // This method contains no await, so the upload call and the folder deletion run
                // synchronously before the call returns.
                this.uploadPdfFile(pdfFileInfo);
                #endregion

            }
            finally
            {
                try
                {
                    // The recursive delete also removes any PDF created inside the folder.
                    tmpDir.Delete(true);
                }
                catch (Exception)
                {
                    ;
                }
            }
        }

        #endregion


    }
}
