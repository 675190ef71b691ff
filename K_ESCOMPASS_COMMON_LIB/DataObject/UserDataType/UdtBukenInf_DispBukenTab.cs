using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 物件Inf表示物件Tab
    /// </summary>
    [DataContract]
    public partial class UdtBukenInf_DispBukenTab : KUserDataTypeBase
    {
        /// <summary>
        /// RIREKIプロジェクトNo
        /// </summary>
        [DataMember]
        public int? RIREKI_PROJECT_NO { get; set; }
    }
}
