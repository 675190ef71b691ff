using System;
using System.IO;
using System.Reflection;

namespace K_ESCOMPASS_CLIENT_USER
{
    /// <summary>
    /// Excel（インストールされたアプリケーション）による保存
    /// </summary>
    public static class ExcelSave
    {
        /// <summary>PDF 形式（XlFixedFormatType.xlTypePDF）</summary>
        private const int XL_TYPE_PDF = 0;

        /// <summary>
        /// Excel ブックを Excel で開き、PDF として保存する
        /// </summary>
        /// <param name="excelFilePath">Excel ファイル</param>
        /// <param name="pdfFilePath">出力する PDF ファイル</param>
        public static void SaveAsPdf(string excelFilePath, string pdfFilePath)
        {
            if (!File.Exists(excelFilePath))
                throw new FileNotFoundException("Excel ファイルがありません。", excelFilePath);

            Type excelType = Type.GetTypeFromProgID("Excel.Application");
            if (excelType == null)
                throw new InvalidOperationException("Excel がインストールされていません。");

            object excel = Activator.CreateInstance(excelType);
            try
            {
                Set(excel, "DisplayAlerts", false);
                object books = Get(excel, "Workbooks");
                object book = Call(books, "Open", excelFilePath);
                try
                {
                    Call(book, "ExportAsFixedFormat", XL_TYPE_PDF, pdfFilePath);
                }
                finally
                {
                    Call(book, "Close", false);
                }
            }
            finally
            {
                Call(excel, "Quit");
            }
        }

        private static object Get(object target, string name) =>
            target.GetType().InvokeMember(name, BindingFlags.GetProperty, null, target, null);

        private static void Set(object target, string name, object value) =>
            target.GetType().InvokeMember(name, BindingFlags.SetProperty, null, target, new[] { value });

        private static object Call(object target, string name, params object[] args) =>
            target.GetType().InvokeMember(name, BindingFlags.InvokeMethod, null, target, args);
    }
}
