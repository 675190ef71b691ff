/*
 * Drives an installed Excel through COM late binding. Every property and method is reached by name
 * through reflection, so no Excel interop reference is needed. Saving as PDF and printing go
 * through WithBook: it starts a hidden Excel, opens the book, runs the action, then always closes
 * the book without saving and quits Excel. Preview instead leaves Excel running and visible for
 * the user to close.
 */
using System;
using System.IO;
using System.Reflection;

namespace K_ESCOMPASS_CLIENT_USER
{
    /// <summary>
    /// Excel（インストールされたアプリケーション）によるブックの保存・印刷・表示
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
            // The type and path are passed by position, so their order must match Excel's
            // ExportAsFixedFormat parameters. XL_TYPE_PDF is 0.
            WithBook(excelFilePath, book => Call(book, "ExportAsFixedFormat", XL_TYPE_PDF, pdfFilePath));
        }

        /// <summary>
        /// Excel ブックを既定のプリンタで印刷する
        /// </summary>
        /// <param name="excelFilePath">Excel ファイル</param>
        /// <returns>印刷したか（ファイルがなければ false）。Excel が使えなければ例外</returns>
        public static bool PrintExcel(string excelFilePath)
        {
            // A missing file returns false here. Going on would make StartExcel throw
            // FileNotFoundException.
            if (!File.Exists(excelFilePath))
                return false;
            // PrintOut gets no arguments, so Excel's default print settings apply.
            WithBook(excelFilePath, book => Call(book, "PrintOut"));
            return true;
        }

        /// <summary>
        /// Excel ブックを Excel で開いて表示する（閉じるのは利用者）
        /// </summary>
        /// <param name="excelFilePath">Excel ファイル</param>
        public static void PreviewExcel(string excelFilePath)
        {
            // Unlike WithBook, nothing here closes the book or quits Excel, because the user works
            // in the window afterwards.
            object excel = StartExcel(excelFilePath);
            Call(Get(excel, "Workbooks"), "Open", excelFilePath);
            // Visible is set after Open, so the window appears with the book already loaded.
            Set(excel, "Visible", true);
        }

        private static object StartExcel(string excelFilePath)
        {
            // Checked before Excel is created, so a missing file never leaves an Excel process
            // behind.
            if (!File.Exists(excelFilePath))
                throw new FileNotFoundException("Excel ファイルがありません。", excelFilePath);
            // A null type means the Excel.Application ProgID is not registered on this machine.
            Type excelType = Type.GetTypeFromProgID("Excel.Application");
            if (excelType == null)
                throw new InvalidOperationException("Excel がインストールされていません。");
            return Activator.CreateInstance(excelType);
        }

        /// <summary>
        /// 見えない Excel でブックを開いて処理し、閉じて Excel を終える
        /// </summary>
        private static void WithBook(string excelFilePath, Action<object> work)
        {
            object excel = StartExcel(excelFilePath);
            try
            {
                // Turns off Excel's prompts so the hidden instance cannot stop on a dialog nobody
                // sees.
                Set(excel, "DisplayAlerts", false);
                object book = Call(Get(excel, "Workbooks"), "Open", excelFilePath);
                // The nested finally blocks close the book before Excel quits, even when work
                // throws, and the exception still propagates afterwards.
                try
                {
                    work(book);
                }
                finally
                {
                    // false closes without saving, so the source file is left as it was.
                    Call(book, "Close", false);
                }
            }
            finally
            {
                // Quit also runs when Open itself failed, so no Excel process is left running.
                Call(excel, "Quit");
            }
        }

        /// <summary>
        /// InvokeMember on the COM object's runtime type resolves the name at run time. A
        /// misspelled name fails only when it is called.
        /// </summary>
        private static object Get(object target, string name) =>
            target.GetType().InvokeMember(name, BindingFlags.GetProperty, null, target, null);

        private static void Set(object target, string name, object value) =>
            target.GetType().InvokeMember(name, BindingFlags.SetProperty, null, target, new[] { value });

        /// <summary>
        /// params allows zero or more arguments; Call(book, "Close", false) passes one.
        /// </summary>
        private static object Call(object target, string name, params object[] args) =>
            target.GetType().InvokeMember(name, BindingFlags.InvokeMethod, null, target, args);
    }
}
