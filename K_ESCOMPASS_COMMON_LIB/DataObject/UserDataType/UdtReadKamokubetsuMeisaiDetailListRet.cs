using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ReadKamokubetsu明細Detail一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtReadKamokubetsuMeisaiDetailListRet : KUserDataTypeBase
    {
        /// <summary>
        /// BAISU
        /// </summary>
        [DataMember]
        public decimal? BAISU { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get; set; }

        /// <summary>
        /// 明細SU
        /// </summary>
        [DataMember]
        public decimal? MEISAI_SU { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM { get; set; }

        /// <summary>
        /// 内訳名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NM { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
