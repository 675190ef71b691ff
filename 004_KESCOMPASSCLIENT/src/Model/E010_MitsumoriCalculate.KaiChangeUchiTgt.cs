/*
 * Holds the revision-breakdown target flags for the equipment rows and the material rows about to
 * be written. A caller registers both lists through the setter before writing the rows.
 */
using System.Collections.Generic;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積計算（切り取り・コピー行の改定内訳対象フラグ）
    /// </summary>
    public partial class E010_MitsumoriCalculate
    {
        /// <summary>
        /// 書き込む内訳行（器材）の改定内訳対象フラグ
        /// </summary>
        public List<int> KaiChangeUchiTgtKizaiFlgList { get; private set; } = new List<int>();

        /// <summary>
        /// 書き込む明細行（資材）の改定内訳対象フラグ
        /// </summary>
        public List<int> KaiChangeUchiTgtShizaiFlgList { get; private set; } = new List<int>();

        /// <summary>
        /// 行を書き込む前に、改定内訳対象フラグを登録する
        /// </summary>
        /// <param name="kizaiFlgList">内訳行（器材）のフラグ</param>
        /// <param name="shizaiFlgList">明細行（資材）のフラグ</param>
        public void SetterKaiChangeUchiTgt(List<int> kizaiFlgList, List<int> shizaiFlgList)
        {
            // A null argument becomes a new empty list, so neither property is null after this
            // call.
            this.KaiChangeUchiTgtKizaiFlgList = kizaiFlgList ?? new List<int>();
            this.KaiChangeUchiTgtShizaiFlgList = shizaiFlgList ?? new List<int>();
        }
    }
}
