/*
 * Finds the parent breakdown detail rows for a selected tree node, and fills in missing parent
 * numbers before saving. GetOyaUchiwakeDetail takes the parent details from MeisaiCalc when it
 * exists, otherwise from UchiwakeCalc, and filters them to the node's breakdown. The
 * SetOyaUchiwakeNo overloads copy Panel.OyaUchiwakeNo into an empty parent field.
 */
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積計算クラス（親の内訳）
    /// </summary>
    public partial class E010_MitsumoriCalculate
    {
        /// <summary>
        /// ツリーの選択ノードの内訳詳細（元・提の順）を、読み込んだ見積から取得する: 内訳ノードは UchiwakeCalc、
        /// 明細ノードは MeisaiCalc の親内訳詳細（OyaUchiwakeDetailList）のうちノードの内訳の行（ノードが無い時は空）
        /// </summary>
        /// <param name="node">選択ノード</param>
        /// <param name="dataControl">見積データ</param>
        /// <param name="kbn">見積区分</param>
        public IEnumerable<UdtIOUchiwakeDetail> GetOyaUchiwakeDetail(VmTree<UdtReadBeshiOyaTreeRet> node, E010_MitsumoriDataControl dataControl, string kbn)
        {
            // MeisaiCalc is preferred whenever it is non-null, whatever kind of node is selected.
            IEnumerable<UdtIOUchiwakeDetail> oyaDetail = this.MeisaiCalc != null ? this.MeisaiCalc.OyaUchiwakeDetailList
                : this.UchiwakeCalc != null ? this.UchiwakeCalc.OyaUchiwakeDetailList : null;
            if (node == null || node.Tree == null || oyaDetail == null)
            {
                return new List<UdtIOUchiwakeDetail>();
            }
            long? uchiwakeNo = node.Tree.UCHIWAKE_NO;
            long? kariUchiwakeNo = node.Tree.KARI_UCHIWAKE_NO;
            // The breakdown number decides when the node has one, and the provisional number
            // decides only when it is null. Example: a node with UCHIWAKE_NO 5 matches every row
            // with UCHIWAKE_NO 5 whatever its provisional number. The result is sorted by
            // MOTO_TEI_KBN.
            return oyaDetail
                .Where(A => (uchiwakeNo != null && A.UCHIWAKE_NO == uchiwakeNo) || (uchiwakeNo == null && A.KARI_UCHIWAKE_NO == kariUchiwakeNo))
                .OrderBy(A => A.MOTO_TEI_KBN)
                .ToList();
        }

        /// <summary>
        /// 保存のため、親の内訳Noが無い明細に表示中の親の内訳Noを入れる
        /// </summary>
        public void SetOyaUchiwakeNo(E010_MitsumoriCommon.DATA_KBN dataKbn, UdtIOMeisaiInf meisai)
        {
            if (meisai != null && meisai.UCHIWAKE_NO == null && this.Panel != null)
            {
                // An existing UCHIWAKE_NO is kept, and nothing changes when Panel is null.
                meisai.UCHIWAKE_NO = this.Panel.OyaUchiwakeNo;
            }
        }

        /// <summary>
        /// 保存のため、親の内訳Noが無い内訳に表示中の親の内訳Noを入れる
        /// </summary>
        public void SetOyaUchiwakeNo(E010_MitsumoriCommon.DATA_KBN dataKbn, UdtIOUchiwakeInf uchiwake)
        {
            // A breakdown whose own number equals the panel's parent number is skipped, so it is
            // never made its own parent, and a parent number already present is kept.
            if (uchiwake != null && this.Panel != null && uchiwake.OYA_UCHIWAKE_NO == null && uchiwake.UCHIWAKE_NO != this.Panel.OyaUchiwakeNo)
            {
                uchiwake.OYA_UCHIWAKE_NO = this.Panel.OyaUchiwakeNo;
            }
        }
    }
}
