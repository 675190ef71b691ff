/*
 * Writes the cost-system sheet as one table: a fixed header in row 0, then one row per input
 * record from row 1, with nine columns in the same order.
 */
using System.Collections.Generic;
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 原価システム用帳票 (内訳・明細の一覧を 1 シートに書く)
    /// </summary>
    public partial class H040_ExcelFileExport
    {
        /// <summary>
        /// 原価システム用帳票を出力する
        /// </summary>
        /// <param name="meisaiList">原価システム用帳票出力データ</param>
        /// <param name="fileName">出力先ファイル</param>
        /// <returns>書けたとき true</returns>
        public bool genkaExcel_out(IEnumerable<UdtReadMeisaiBrinetro> meisaiList, string fileName)
        {
            XlsxCreator excel = new XlsxCreator();
            // If the book cannot be created, the method returns false before writing anything.
            if (excel.CreateBook(fileName, 1, xlsxVersion.ver2007) != ErrorNo.NoError)
            {
                return false;
            }
            string[] header = { "KAISO", "MEISAI_NM", "TEKIYO_NM", "MEISAI_SU_0", "TANI_NM_0", "MEISAI_TN_0", "MEISAI_KG_0", "MEISAI_BIKO_0", "SEKISAN_BIKO" };
            for (int col = 0; col < header.Length; col++)
            {
                excel.Pos(col, 0).Value = header[col];
            }
            int row = 1;
            foreach (UdtReadMeisaiBrinetro meisai in meisaiList)
            {
                // This order must match the header, since both are written by column index.
                object[] values = { meisai.KAISO, meisai.MEISAI_NM, meisai.TEKIYO_NM, meisai.MEISAI_SU_0, meisai.TANI_NM_0, meisai.MEISAI_TN_0, meisai.MEISAI_KG_0, meisai.MEISAI_BIKO_0, meisai.SEKISAN_BIKO };
                for (int col = 0; col < values.Length; col++)
                {
                    excel.Pos(col, row).Value = values[col];
                }
                row++;
            }
            // The book is saved and closed; an empty list still gives a file holding only the
            // header row.
            excel.CloseBook(boSave: true);
            return true;
        }
    }
}
