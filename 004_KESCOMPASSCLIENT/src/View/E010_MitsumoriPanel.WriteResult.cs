/*
 * After a save, routes the returned final numbers to the breakdown or detail step that replaces
 * provisional numbers, chosen by which data division the panel currently shows.
 */
using System.Collections.Generic;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 登録結果の番号の反映
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// 登録結果の確定番号を、表示中のデータ（内訳または明細）の仮番号の行に設定する
        /// </summary>
        /// <param name="writeResult">見積情報の本番番号一覧</param>
        private void setWriteResultNo(IEnumerable<UdtWriteMitsumoriRet> writeResult)
        {
            // A division value other than these two matches no case, and no rows change.
            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    this.setKariUchiwakeNoToHonNo(writeResult);
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    this.setKariMeisaiNoToHonNo(writeResult);
                    break;
            }
        }
    }
}
