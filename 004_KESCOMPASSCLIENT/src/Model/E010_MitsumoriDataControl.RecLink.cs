/*
 * Finds the matching record across the breakdown and detail levels and opens parent tree nodes.
 * Each lookup returns null when its input or the loaded data is missing. Otherwise it takes the
 * first list entry with the matching number and builds the record through GetUchiwakeRec or
 * GetMeisaiRec.
 */
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力で利用するデータ格納クラス（内訳と明細の対応するレコード・ツリーの展開）
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 明細の親の内訳のレコードを取得する（親が無い時はnull）
        /// </summary>
        /// <param name="meisaiKihon">明細情報</param>
        public DObjUchiwakeRec GetUchiwakeRecFromMeisai(UdtIOMeisaiInf meisaiKihon)
        {
            if (meisaiKihon == null || UchiwakeData == null || UchiwakeData.UchiwakeList == null)
            {
                return null;
            }
            // If several breakdowns share the number, the first one in list order is used.
            var oya = UchiwakeData.UchiwakeList.FirstOrDefault(A => A.UCHIWAKE_NO == meisaiKihon.UCHIWAKE_NO);
            return oya == null ? null : GetUchiwakeRec(oya);
        }

        /// <summary>
        /// 内訳の元の明細のレコードを取得する（無い時はnull）
        /// </summary>
        /// <param name="uchiwakeKihon">内訳情報</param>
        public DObjMeisaiRec GetMeisaiRecFromUchiwake(UdtIOUchiwakeInf uchiwakeKihon)
        {
            // A breakdown without a MEISAI_NO has no source detail, so null is returned without
            // searching.
            if (uchiwakeKihon == null || uchiwakeKihon.MEISAI_NO == null || MeisaiData == null || MeisaiData.MeisaiList == null)
            {
                return null;
            }
            var meisai = MeisaiData.MeisaiList.FirstOrDefault(A => A.MEISAI_NO == uchiwakeKihon.MEISAI_NO);
            return meisai == null ? null : GetMeisaiRec(meisai);
        }

        /// <summary>
        /// 親の内訳・別紙親のツリーノードを開く（画面の更新を待てるように）
        /// </summary>
        public Task ExpandOyaUchiwakeBeshiOyaNodesAsync(long? oyaUchiwakeNo, long? oyaMeisaiNo)
        {
            // The nodes are opened synchronously before the completed task is returned, so
            // awaiting it adds no further wait.
            ExpandOyaUchiwakeBeshiOyaNodes(oyaUchiwakeNo, oyaMeisaiNo);
            return Task.FromResult(true);
        }
    }
}
