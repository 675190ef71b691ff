using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 内訳Kigo一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtUchiwakeKigoListRet : KUserDataTypeBase
    {
        /// <summary>
        /// 内訳KIGO表示No
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_KIGO_DISP_NO { get; set; }

        /// <summary>
        /// 内訳KIGO区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_KIGO_KBN { get; set; }

        /// <summary>
        /// 内訳KIGO名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_KIGO_NM { get; set; }
    }
}
