/*
 * Overwrites meisai rows with records made in parts selection and remembers which records went in
 * at which row. setInsRowIdx later stamps that row onto the matching row views and onto the row
 * just under them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積データ制御: 明細行の置き換え
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 指定行から部材の明細の数だけの行（新規入力行は含まない）を、部材選択で作成した明細レコードで上書きします（ReflectOperationInfo）。
        /// 部材の挿入では、呼び出し元が足した新しい行が上書きされる
        /// </summary>
        /// <param name="rowIdx">上書きする最初の行</param>
        /// <param name="recList">新しい明細レコード</param>
        /// <param name="multi">行ごとの上書きか（1 行ずつ呼ばれ、どちらも同じ上書きをする）</param>
        public async Task UpdateMeisaiRec(int rowIdx, IEnumerable<DObjMeisaiRec> recList, List<UdtReadBuzaiListRet> selectBuzaiInf,
            E012_010_BuzaiSelect winBuzaiSelect, bool fromHideDoubleClick, bool isFromBuzaiScreen, bool multi)
        {
            // The overwrite is awaited before the record map is rebuilt, so the map only describes
            // a finished write.
            await this.ReflectOperationInfo(false, recList, rowIdx, selectBuzaiInf, isFromBuzaiScreen, winBuzaiSelect, fromHideDoubleClick);
            this.insertedMeisaiRows.Clear();
            foreach (var rec in recList)
            {
                // Every record maps to the same start row, not to its own offset. A record seen
                // twice keeps one entry.
                this.insertedMeisaiRows[rec.MeisaiInf] = rowIdx;
            }
        }

        /// <summary>
        /// 直前の UpdateMeisaiRec で入れた明細と、入れた行番号
        /// </summary>
        private readonly Dictionary<UdtIOMeisaiInf, int> insertedMeisaiRows = new Dictionary<UdtIOMeisaiInf, int>();

        /// <summary>
        /// 明細の行ビューモデル（行番号順）のうち、直前の UpdateMeisaiRec で入れた明細の行と、その下の最初の行に、
        /// 入れた行番号 (InsRowIdx) を付けます（部材の貼付は、その行で貼付後の選択位置を求める）
        /// </summary>
        private void setInsRowIdx(IEnumerable<KeyValuePair<int, VmMeisaiView>> rows)
        {
            int? insRowIdx = null;
            foreach (var row in rows.OrderBy(A => A.Key).Select(A => A.Value))
            {
                if (row.MeisaiKihon != null && this.insertedMeisaiRows.TryGetValue(row.MeisaiKihon, out int idx))
                {
                    row.InsRowIdx = idx;
                    insRowIdx = idx;
                }
                else if (insRowIdx != null)
                {
                    // Only the first row below an inserted block is tagged before the carry
                    // resets. For example, rows 3 and 4 inserted at 3 both get 3, row 5 also gets
                    // 3, and row 6 gets nothing.
                    row.InsRowIdx = insRowIdx.Value;
                    insRowIdx = null;
                }
            }
        }
    }
}
