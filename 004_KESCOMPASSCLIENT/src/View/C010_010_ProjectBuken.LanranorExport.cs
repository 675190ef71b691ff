/*
 * Holds what the LANRANOR estimate file output reads: the general-name category numbers, the
 * master kind used to look up a generation, and the H110_LanranorFileExport field. It also holds
 * getTaniMaster, which turns the property's unit master into a list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 案件物件一覧: LANRANOR 用見積書ファイル出力
    /// </summary>
    public partial class C010_010_ProjectBuken : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 出力で読む汎用名称のカテゴリと世代
        /// </summary>
        private static class EnumCommon
        {
            /// <summary>汎用名称のカテゴリ番号</summary>
            public enum HanyoList
            {
                C000_その他 = 0,
                C1030_漢字印刷名 = 1030,
                C1040_漢字印刷名2 = 1040,
            }

            /// <summary>世代を読むマスタ区分</summary>
            public enum SegyoKaikiNoCommon
            {
                OPCD6_C08_0180 = 180,
            }
        }

        /// <summary>LANRANOR 用見積書ファイル出力</summary>
        private H110_LanranorFileExport bizAccess;

        /// <summary>
        /// 物件の単位マスタを読む (読めないときは null)
        /// </summary>
        private async Task<List<UdtMstTani>> getTaniMaster(int? bukenNo)
        {
            // The null-conditional passes a null result from GetBukenTaniListAsync through as null
            // instead of throwing; otherwise ToList copies the units into a new List.
            return (await this.GetBukenTaniListAsync(bukenNo))?.ToList();
        }
    }
}
