using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 端数区分
    /// </summary>
    [DataContract]
    public partial class UdtHasuKbn : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// 端数調整コード
        /// </summary>
        [DataMember]
        public string HASU_CHOSEI_CD { get; set; }

        /// <summary>
        /// 端数調整名称
        /// </summary>
        [DataMember]
        public string HASU_CHOSEI_NM { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }
    }
}
