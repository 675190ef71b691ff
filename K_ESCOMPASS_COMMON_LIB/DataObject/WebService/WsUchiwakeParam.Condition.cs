using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    public partial class WsUchiwakeParam
    {
        /// <summary>
        /// 取得する明細の親の内訳
        /// </summary>
        [DataMember]
        public List<UdtIOUchiwakeInf> OyaUchiwakeList { get; set; }
    }
}
