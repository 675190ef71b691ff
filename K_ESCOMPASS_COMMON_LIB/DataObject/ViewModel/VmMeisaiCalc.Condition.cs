/*
 * Copies the parent uchiwake list into a WsUchiwakeParam for the detail fetch; when the list is
 * null, an empty list is sent instead.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public partial class VmMeisaiCalc
    {
        /// <summary>
        /// 表示中の明細の条件（親の内訳）を、明細取得のパラメータに写します。
        /// </summary>
        public void SetMeisaiCondtionParameter(WsUchiwakeParam param)
        {
            // ToList takes a snapshot, so a deferred query is run once here; later changes to
            // OyaUchiwakeList never reach param.
            param.OyaUchiwakeList = this.OyaUchiwakeList == null ? new List<UserDataType.UdtIOUchiwakeInf>() : this.OyaUchiwakeList.ToList();
        }
    }
}
