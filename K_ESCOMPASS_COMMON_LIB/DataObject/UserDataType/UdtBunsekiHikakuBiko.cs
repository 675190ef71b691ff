using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// BunsekiHikaku備考
    /// </summary>
    [DataContract]
    public partial class UdtBunsekiHikakuBiko : KUserDataTypeBase
    {
        /// <summary>
        /// 備考
        /// </summary>
        [DataMember]
        public string BIKO { get; set; }

        /// <summary>
        /// 備考SYUBETSUコード
        /// </summary>
        [DataMember]
        public string BIKO_SYUBETSU_CD { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// 工事No
        /// </summary>
        [DataMember]
        public int? KOJI_NO { get; set; }

        /// <summary>
        /// 細目コード
        /// </summary>
        [DataMember]
        public string SAIMOKU_CD { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }
    }
}
