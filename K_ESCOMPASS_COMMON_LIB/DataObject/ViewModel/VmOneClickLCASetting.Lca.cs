/*
 * Helpers that prepare AllMeisaiData around a save: a grouping key for rows, numbering before the
 * save, and clean-up of change markers after it.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Linq;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public partial class VmOneClickLCASetting
    {
        /// <summary>
        /// 明細を同じ品目として束ねるキー (元停区分・種目・科目・内外区分・名称・摘要・単位・部位)。
        /// LCA の設定値はキーに入れません。
        /// </summary>
        public static string BuildGroupKey(UdtOneClickLCASetting lca)
        {
            // Joins the eight fields with "|" in a fixed order; for example, values 1, A, B, 2, N,
            // T, m, X give "1|A|B|2|N|T|m|X", so rows with equal text in all eight get the same
            // key.
            return string.Join("|", lca.MOTO_TEI_KBN, lca.SHUMOKU_CD, lca.KAMOKU_CD, lca.NAIGAI_KBN,
                lca.MEISAI_NM, lca.TEKIYO_NM, lca.TANI_NM, lca.BUI_NM);
        }

        /// <summary>
        /// 全明細に表示順 (1 からの並び順) を書き込みます。保存の前に呼ばれ、表示順も一緒に送られます。
        /// </summary>
        public void WriteDispNo()
        {
            if (this.AllMeisaiData == null)
            {
                return;
            }
            int dispNo = 1;
            foreach (VmOneClickLCADisp row in this.AllMeisaiData)
            {
                // Every row is numbered, including group rows, "D" rows and the dummy row, so
                // [group, a, b, dummy] gets 1, 2, 3, 4.
                row.LCA_DISP_NO = dispNo++;
            }
        }

        /// <summary>
        /// 保存後に更新区分を消します。削除 ("D") の行は保存済みなので一覧から外します。
        /// 集計階層の行の区分 (UPDATE_CD_SHUKEI_KAISO) は行の種類なので残します。
        /// </summary>
        public void ClearUpdateCode()
        {
            if (this.AllMeisaiData == null)
            {
                return;
            }
            // The "D" rows must go first: clearing codes first would turn them into ordinary rows
            // that stay in the list.
            this.AllMeisaiData.RemoveAll(row => row.UPDATE_CD == "D");
            foreach (VmOneClickLCADisp row in this.AllMeisaiData.Where(row => !string.IsNullOrEmpty(row.UPDATE_CD) && row.UPDATE_CD != UPDATE_CD_SHUKEI_KAISO))
            {
                row.UPDATE_CD = null;
            }
        }
    }
}
