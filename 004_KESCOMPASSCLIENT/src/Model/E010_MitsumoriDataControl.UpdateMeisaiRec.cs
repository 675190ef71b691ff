using System.Collections.Generic;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積データ制御: 明細行の置き換え
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 指定行の明細を、部材選択で作成した明細レコードに置き換えます
        /// </summary>
        /// <param name="rowIdx">置き換える行</param>
        /// <param name="recList">新しい明細レコード</param>
        public Task UpdateMeisaiRec(int rowIdx, IEnumerable<DObjMeisaiRec> recList, List<UdtReadBuzaiListRet> selectBuzaiInf,
            E012_010_BuzaiSelect winBuzaiSelect, bool fromHideDoubleClick, bool isFromBuzaiScreen, bool multi)
        {
            this.DelRowMeisai(rowIdx, 1);
            this.InsertMeisaiRec(rowIdx, recList);
            return Task.CompletedTask;
        }
    }
}
