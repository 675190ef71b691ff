using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// プロジェクト物件Export (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsProjectBukenExport
    {
        /// <summary>
        /// モード区分
        /// </summary>
        [DataMember]
        public int ModeKbn { get; set; }

        /// <summary>
        /// Optionコード
        /// </summary>
        [DataMember]
        public int OptionCode { get; set; }

        /// <summary>
        /// Targetプロジェクト物件
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOProjectBukenInf_List> TargetProjectBuken { get; set; }
    }
}
