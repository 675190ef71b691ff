/*
 * Supports the Excel export screen. Three async helpers each run one data-access call on a worker
 * task; on failure they log the shared error code, show an error dialog and return false so the
 * caller can stop. ShowSaveFile picks the .xlsx or .xlsm file type from the template path, asks
 * the user where to save and stores the choice in SaveFilePath. ShowConfirmMsg reads
 * SaveFilePath.Name, so it depends on ShowSaveFile having returned true first.
 */
using CL = K_ESCOMPASS_COMMON_LIB;
using DO = K_ESCOMPASS_COMMON_LIB.DataObject;
using CT = K_ESCOMPASS_CLIENT;
using JalvoRia.ExcelCreator;
using Microsoft.Win32;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Interaction logic for H040_010_ExcelExportDetail.xaml
    /// </summary>
    public partial class H040_010_ExcelExportDetail : K_ESCOMPASS_CLIENT.Model.H000_FileExportBase
    {

        /// <summary>
        /// Excel出力時の出力履歴テーブルのデータ削除処理
        /// </summary>
        private async Task<bool> deleteExcelOutData()
        {
            // 出力履歴、ユーザー印刷設定情報取得
            Task<CL.DataAccess.Result<bool>> dataTask = Task.Factory.StartNew(() =>
            {
                // Runs on a thread-pool task so the blocking data call does not hold up the
                // calling thread; the history rows are chosen by the selected report's SelectID.
                return
                    this.mCommonInstance.Deal.deleteExcelOutputRireki(this.mConnectInfo, this.mExportInfo.ReportSelect.SelectID);
            });

            // The awaited Result is tested as a bool, so a false result takes the error path
            // below.
            if (!await dataTask)
            {
                // ErrInfo is a shared static code read after the call has finished; it is
                // formatted with two digits, so 5 becomes "05" in both the log and the dialog.
                int errorInfo = (int)CL.DataAccess.Common.ErrInfo;
                CL.Log.ApplicationLog.WriteError(errorInfo.ToString("00"), this.mExportInfo.ReportSelect.SelectID, dataTask.Result.Message.ToString());
                // 出力失敗しました。（情報コード）
                MessageBox.Show(string.Format(
                    CT.Resource.Message.MH000_001, ((int)CL.DataAccess.Common.ErrInfo).ToString("00")), 
                    CT.Resource.Display.DLG_FILE_OUT_TITLE, 
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return false;
            }
            return true;
        }
        private async Task<bool> getPrintSeteiData()
        {
            // 印刷設定データ取得
            Task<CL.DataAccess.Result<bool>> dataTask = Task.Factory.StartNew(() =>
            {
                return
                    this.mCommonInstance.Deal.getPrintSeteiInf(this.mConnectInfo);
            });

            // Same pattern as deleteExcelOutData, but the call needs only the connection info;
            // SelectID is used just to tag the log entry.
            if (!await dataTask)
            {
                int errorInfo = (int)CL.DataAccess.Common.ErrInfo;
                CL.Log.ApplicationLog.WriteError(errorInfo.ToString("00"), this.mExportInfo.ReportSelect.SelectID, dataTask.Result.Message.ToString());
                // 出力失敗しました。（情報コード）
                MessageBox.Show(string.Format(
                    CT.Resource.Message.MH000_001, ((int)CL.DataAccess.Common.ErrInfo).ToString("00")),
                    CT.Resource.Display.DLG_FILE_OUT_TITLE,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return false;
            }
            return true;
        }
        private async Task<bool> getUchiwakeShiteiData()
        {
            // 内訳指定データ取得
            Task<CL.DataAccess.Result<bool>> dataTask = Task.Factory.StartNew(() =>
            {
                return
                    this.mCommonInstance.Deal.getUchiwakeShiteiInf(this.mConnectInfo);
            });

            // Same failure handling as the other helpers, so a caller can chain all three and stop
            // at the first false.
            if (!await dataTask)
            {
                int errorInfo = (int)CL.DataAccess.Common.ErrInfo;
                CL.Log.ApplicationLog.WriteError(errorInfo.ToString("00"), this.mExportInfo.ReportSelect.SelectID, dataTask.Result.Message.ToString());
                // 出力失敗しました。（情報コード）
                MessageBox.Show(string.Format(
                    CT.Resource.Message.MH000_001, ((int)CL.DataAccess.Common.ErrInfo).ToString("00")),
                    CT.Resource.Display.DLG_FILE_OUT_TITLE,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 結果を表示する。
        /// </summary>
        /// <returns></returns>
        public override bool ShowConfirmMsg()
        {
            MessageBoxResult exceResult =
                MessageBox.Show(string.Format(CT.Resource.Message.QH000_001, this.SaveFilePath.Name),
                                CT.Resource.Display.DLG_FILE_OUT_QUESTION,
                                MessageBoxButton.OKCancel,
                                MessageBoxImage.Question);

            // Only OK confirms; Cancel or closing the dialog returns false.
            if (exceResult == MessageBoxResult.OK)
            {
                return true;
            }

            return false;
        }

        //保存画面表示
        public override bool ShowSaveFile(DO.ViewModel.VmExportInfo exportInf)
        {
            //初期値のファイル形式を設定
            string typeStr = "EXCEL files (*.xlsx)|*.xlsx"; 
            string saveFileExt = EXCEL_KAKUCYOSHI;
            if (this.ExcelExportInfo != null)
            {
                // Without export info or a template path, the .xlsx defaults set above stand.
                if (!string.IsNullOrEmpty(this.ExcelExportInfo.outPutFilePass))
                {
                    //テンプレートファイルの拡張子が取得できたら
                    string tempFileExtension = System.IO.Path.GetExtension(this.ExcelExportInfo.outPutFilePass);
                    // Upper-casing makes the match case-insensitive, e.g. Report.XlsM gives .XLSM
                    // and selects the macro type; any other extension falls back to .xlsx.
                    tempFileExtension = tempFileExtension.ToUpper();
                    //テンプレートファイルの拡張子に合わせて保存ファイル形式を設定
                    if (tempFileExtension == ".XLSM")
                    {
                        typeStr = "EXCEL(macro) files (*.xlsm)|*.xlsm";
                        saveFileExt = ".xlsm";
                    }
                    else
                    {
                        typeStr = "EXCEL files (*.xlsx)|*.xlsx";
                        saveFileExt = EXCEL_KAKUCYOSHI;
                    }
                }
            }

            Microsoft.Win32.SaveFileDialog sfd = new Microsoft.Win32.SaveFileDialog();

            sfd.Title = CT.Resource.Display.DLG_SAVE;

            // Puts the process's current directory back after the dialog closes, so the user's
            // browsing does not change relative paths used elsewhere.
            sfd.RestoreDirectory = true;
            sfd.Filter = typeStr;

            // ファイル名（工事名_物件名_"EXCEL_KAKUCYOSHI"）
            sfd.FileName = SYMETEC_COMMON_LIB.Utility.FileUtility.UpdateFileNameZenkaku(exportInf.ProjectBukenInf.BUKEN_NM_1 + exportInf.ProjectBukenInf.BUKEN_NM_2 + saveFileExt);

            // ShowDialog returns a nullable bool; only true counts as a save, so null or false
            // leaves SaveFilePath unchanged.
            if (sfd.ShowDialog() == true)
            {
                this.SaveFilePath = new System.IO.FileInfo(sfd.FileName);
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
