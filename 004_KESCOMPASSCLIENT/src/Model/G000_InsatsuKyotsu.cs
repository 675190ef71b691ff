/*
 * Converts an Excel workbook to a PDF, opens a PDF for preview, and sends a PDF to a local
 * printer. CreatePdfFile starts Excel through COM only to read its Version. When that version is
 * 12.0 or higher and useExcelLibFlg is true, conversion goes to ExcelSave.SaveAsPdf; otherwise
 * XlsxCreator reads the book and writes the PDF when it closes the book. The resulting FileInfo
 * can then be passed to DispPreview or PrintPdf, which reports its outcome as a PRINT_RESULT
 * value.
 */
using System;
using System.IO;
using System.Diagnostics;
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 印刷供通処理をまとめたクラスです。
    /// </summary>
    public class G000_InsatsuKyotsu
    {
        #region Fileds

        /// <summary>
        /// PDF出力の画質
        /// </summary>
        private const int PDFQuality = 390;

        #endregion

        #region Static method

        /// <summary>
        /// 指定したExcelファイルからPDFファイルを作成します。
        /// </summary>
        /// <param name="excelFileInfo">Excelファイル情報</param>
        /// <returns>PDFファイル情報</returns>
        /// <remarks>
        /// PDFの出力先は、Excelファイルの拡張子が変更されたファイルです。
        /// 処理終了後は、Excelファイルを解放します。
        /// </remarks>
        public static FileInfo CreatePdfFile(FileInfo excelFileInfo, bool useExcelLibFlg = true)
        {
            string pdfFilePath;
            // Stays false unless Excel can be created and reports a parsable version of 12.0 or
            // more.
            bool isVersion12 = false;

            // Created up front even on the Excel path, but only used by the ReadBook and CloseBook
            // calls.
            XlsxCreator excelCreator = new XlsxCreator();

            if (!excelFileInfo.Exists)
            {
                // A missing workbook yields null rather than a FileInfo, so callers must check for
                // null.
                return null;
            }
            // For example, C:\work\見積書.xlsx becomes C:\work\見積書.pdf in the same folder.
            pdfFilePath = Path.ChangeExtension(excelFileInfo.FullName, ".pdf");

            // GetTypeFromProgID returns null when no Excel registration exists, which leads to the
            // library path below.
            Type excelObj = Type.GetTypeFromProgID("Excel.Application");
            object objExcel = excelObj != null ? Activator.CreateInstance(excelObj) : null;

            if (objExcel == null)
            {
                isVersion12 = false;
            }
            else
            {
                object version = objExcel.GetType().InvokeMember("Version", System.Reflection.BindingFlags.GetProperty, null, objExcel, null);
                double dblVersion = 0.0;
                // Parsing uses the current culture; "16.0" parses to 16.0 and selects the Excel
                // path, while an unparsable string falls back to the library.
                if (!Double.TryParse(version.ToString(), out dblVersion))
                {
                    isVersion12 = false;
                }
                else
                {
                    if (dblVersion >= 12.0)
                    {
                        isVersion12 = true;
                    }
                    else
                    {
                        isVersion12 = false;
                    }
                }
            }
            // Both XlsxCreator branches apply the same quality and close with the PDF path; only
            // the Excel 12+ case with the flag set differs.
            if (isVersion12)
            {
                if (useExcelLibFlg == true)
                {
                    K_ESCOMPASS_CLIENT_USER.ExcelSave.SaveAsPdf(excelFileInfo.FullName, pdfFilePath);
                }
                else
                {
                    excelCreator.ReadBook(excelFileInfo.FullName);
                    // On a read failure no PDF is written and null is returned.
                    if (excelCreator.ErrorNo != ErrorNo.NoError)
                    {
                        return null;
                    }

                    // Quality is set before CloseBook because CloseBook is the call that receives
                    // the PDF path.
                    excelCreator.Pdf.Quality = PDFQuality;
                    excelCreator.CloseBook(true, pdfFilePath, true);
                }
            }
            else
            {
                excelCreator.ReadBook(excelFileInfo.FullName);
                if (excelCreator.ErrorNo != ErrorNo.NoError)
                {
                    return null;
                }

                excelCreator.Pdf.Quality = PDFQuality;
                excelCreator.CloseBook(true, pdfFilePath, true);
            }

            // Built from the path without checking that the file was produced; callers can check
            // Exists.
            FileInfo pdfFileInfo = new FileInfo(pdfFilePath);
            return pdfFileInfo;
        }

        /// <summary>
        /// 指定したPDFファイルを開いてプレビューします。
        /// </summary>
        /// <param name="pdfFileInfo">PDFファイル情報</param>
        /// <returns>処理成功:true</returns>
        public static bool DispPreview(FileInfo pdfFileInfo)
        {
            // Returns false without launching anything if the PDF is absent.
            if (!pdfFileInfo.Exists)
            {
                return false;
            }
            Process.Start(pdfFileInfo.FullName);
            return true;
        }


        /// <summary>	 
        /// PDF文書をPCローカルプリンターに印刷する	 
        /// （アクロバットリーダーのインストールが必要）	
        /// </summary>	 
        /// <param name="pdfFileInfo">印刷対象PDFファイル情報</param>	 
        /// <returns>処理結果</returns>	 
        public static PRINT_RESULT PrintPdf(FileInfo pdfFileInfo)
        {
            // 戻り値設定
            PRINT_RESULT resultStatus = PRINT_RESULT.RET_NORMAL;

            if (!pdfFileInfo.Exists)
            {
                // A missing file is reported as a print error, not as a reader error.
                return PRINT_RESULT.RET_PRINT_ERROR;
            }

            K_ESCOMPASS_CLIENT_USER.Controls.G000_AcrobatPrint _acrobat = null;

            // Only a constructor failure maps to RET_ADOBEREADER_ERR; exceptions thrown by Print
            // are not caught here.
            try
            {
                _acrobat = new K_ESCOMPASS_CLIENT_USER.Controls.G000_AcrobatPrint();
            }
            catch (Exception)
            {
                resultStatus = PRINT_RESULT.RET_ADOBEREADER_ERR;
                return resultStatus;
            }

            // PDF印刷失敗
            if (!_acrobat.Print(pdfFileInfo.FullName))
            {
               // A false return from Print gives RET_PRINT_ERROR; otherwise RET_NORMAL stays.
               resultStatus = PRINT_RESULT.RET_PRINT_ERROR;
            }

            return resultStatus;

        }
        
        #endregion

        #region Enum

        /// <summary>
        /// 印刷供通処理の処理結果
        /// </summary>
        public enum PRINT_RESULT
        {
            /// <summary>
            /// 全て正常
            /// </summary>
            RET_NORMAL = 0,

            /// <summary>
            /// AdobeReader利用不可
            /// </summary>
            RET_ADOBEREADER_ERR = 1,

            /// <summary>
            /// 印刷実行エラー
            /// </summary>
            RET_PRINT_ERROR = 2
        }

        #endregion
    }
}
