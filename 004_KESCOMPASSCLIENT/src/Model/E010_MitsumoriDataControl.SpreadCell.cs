/*
 * Reads and writes spread cells addressed by row number and column name. The overload that shares
 * the setter's name but takes no value is the reader, and the list method reads one column across
 * many rows.
 */
using System.Collections.Generic;
using System.Linq;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力で利用するデータ格納クラス（列名によるセル値の読み書き）
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 指定行の、指定した名前の列のセルに値を設定します。
        /// </summary>
        public void SetSpreadCellValue(KSpreadGrid spread, int row, string columnName, object value)
        {
            spread.Cells[row, columnName].Value = value;
        }

        /// <summary>
        /// 指定行の、指定した名前の列のセルの値を返します。
        /// </summary>
        public object SetSpreadCellValue(KSpreadGrid spread, int row, string columnName)
        {
            return spread.Cells[row, columnName].Value;
        }

        /// <summary>
        /// 指定した行それぞれの、指定した名前の列のセルの値を文字列で返します（値の無いセルは null）。
        /// </summary>
        public List<string> GetFrameCellValueList(KSpreadGrid spread, IEnumerable<int> rows, string columnName)
        {
            // Results follow the order of rows and repeat any duplicate row. An empty cell becomes
            // null rather than an empty string.
            return rows.Select(row => spread.Cells[row, columnName].Value?.ToString()).ToList();
        }
    }
}
