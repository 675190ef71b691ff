/*
 * Supports pasting rows into the spread. Rows are added when the paste target lies past the
 * existing views, cell values are written by item name or cleared over a column range, and a cell
 * range is copied to the clipboard as tab-separated text. The lookup methods here read no data
 * source and always return an empty list or the not-found code.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力で利用するデータ格納クラス（行貼付：行の追加・行データの設定とクリア・クリップボード）
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 貼付先の行にデータが無い場合、その位置に行を追加します。
        /// </summary>
        /// <param name="row">貼付先の行</param>
        /// <param name="count">追加する行数</param>
        public Task CheckAndAddRow(Row row, int count)
        {
            // A row index below the view count already has data. With 10 views, for example, rows
            // 0 to 9 are left alone and row 10 gets new rows.
            if (row.Index < this.Panel.ViewList.Count())
            {
                return Task.CompletedTask;
            }
            // Any data kind other than UCHIWAKE adds meisai rows.
            if (this.Panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
            {
                this.Panel.AddUchiwakeNewRow(row.Index, count, null, null);
            }
            else
            {
                this.Panel.AddMeisaiNewRow(row.Index, count, null, null);
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// 内訳の詳細データを取得します。取得するサービスが無いため、空の一覧を返します。
        /// </summary>
        /// <param name="noItemName">番号の項目名</param>
        /// <param name="seqItemName">連番の項目名</param>
        /// <param name="no">番号</param>
        /// <param name="seq">連番</param>
        public Task<List<DObjMitsumoriShousaiDetail>> ShususaiDataGetAsync(string noItemName, string seqItemName, string no, string seq)
        {
            return Task.FromResult(new List<DObjMitsumoriShousaiDetail>());
        }

        /// <summary>
        /// マスタを名称で検索します。検索するサービスが無いため、該当なし(空の一覧)を返します。
        /// </summary>
        /// <param name="masterKbn">マスタの区分（"M-ZEI" など）</param>
        /// <param name="maxCount">最大件数</param>
        /// <param name="text">検索する名称</param>
        public Task<IEnumerable> SrchAPI(string masterKbn, int maxCount, string text)
        {
            return Task.FromResult<IEnumerable>(new List<object>());
        }

        /// <summary>
        /// コードから細目コードと名称を取得します。取得するサービスが無いため、該当なし(1)を返します。
        /// </summary>
        /// <returns>0:該当あり、1:該当なし</returns>
        public int codeGet(string masterKbn, object seqNo, object youshikiNo, object revNo, string code, out string cd, out string nm)
        {
            cd = null;
            nm = null;
            // The out values are always null and the result is always 1, so callers take the
            // not-found path.
            return 1;
        }

        /// <summary>
        /// 指定行の、項目名の列に値を設定します。
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="column">基準の列（項目名で列が見つからない場合に設定する列）</param>
        /// <param name="items">{項目名, 値} の組</param>
        public void rowDataSet(int row, int column, string[,] items)
        {
            KSpreadGrid spread = this.Panel.Spread;
            for (int i = 0; i < items.GetLength(0); i++)
            {
                // A column matches when its name holds COL_DELIMITER and the ItemName parsed from
                // its header equals the item name. The first such column wins.
                Column target = spread.Columns.FirstOrDefault(c => c.Name != null && c.Name.Contains(E010_MitsumoriCommon.COL_DELIMITER)
                                                                   && E010_MitsumoriCommon.GetColumnHeaderInfo(c.Name).ItemName == items[i, 0]);
                // Every unmatched item falls back to the same column, so a later unmatched item
                // overwrites an earlier one in that cell. Out-of-range indexes such as -1 are
                // skipped silently.
                int index = target != null ? target.Index : column;
                if (index >= 0 && index < spread.ColumnCount)
                {
                    spread.Cells[row, index].Value = items[i, 1];
                }
            }
        }

        /// <summary>
        /// 指定行の、指定範囲の列の値をクリアします。
        /// </summary>
        public void rowClear(int row, int fromColumn, int toColumn)
        {
            KSpreadGrid spread = this.Panel.Spread;
            // toColumn is inclusive, and the loop also stops at the last column. A fromColumn
            // greater than toColumn clears nothing.
            for (int col = fromColumn; col <= toColumn && col < spread.ColumnCount; col++)
            {
                spread.Cells[row, col].Value = null;
            }
        }

        /// <summary>
        /// 指定範囲のセルの値をタブ区切りでクリップボードにコピーします。
        /// </summary>
        public void setClipboard(CellRange range, ref KSpreadGrid spread)
        {
            StringBuilder text = new StringBuilder();
            for (int r = 0; r < range.RowCount; r++)
            {
                for (int c = 0; c < range.ColumnCount; c++)
                {
                    if (c > 0)
                    {
                        text.Append('\t');
                    }
                    // Empty cells append nothing. A 2×2 range holding A, B and C, empty therefore
                    // becomes "A\tB" and "C\t", each row ending with a line break.
                    text.Append(spread.Cells[range.Row + r, range.Column + c].Value);
                }
                text.AppendLine();
            }
            Clipboard.SetText(text.ToString());
        }
    }
}
