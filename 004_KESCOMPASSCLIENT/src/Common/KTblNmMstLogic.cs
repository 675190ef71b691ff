using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// テーブル名マスタ (im_extend.xml のテーブル名)
    /// </summary>
    public class KTblNmMstLogic
    {
        /// <summary>
        /// テーブル名の一覧
        /// </summary>
        public List<string> GetTblNmMstData()
        {
            return KImExtend.GetImExtendDic(PathUtil.GetUserImExtendXmlPath()).Keys.ToList();
        }
    }
}
