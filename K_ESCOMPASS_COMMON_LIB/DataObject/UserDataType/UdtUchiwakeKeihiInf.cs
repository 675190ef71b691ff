using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 内訳経費Inf
    /// </summary>
    [DataContract]
    public partial class UdtUchiwakeKeihiInf : KUserDataTypeBase
    {
        /// <summary>
        /// 一式KAKERT
        /// </summary>
        [DataMember]
        public decimal? ISHIKI_KAKE_RT { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long UCHIWAKE_NO { get; set; }
    }
}
