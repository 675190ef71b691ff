using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 内訳明細GyoIDNo
    /// </summary>
    [DataContract]
    public partial class UdtUchiwakeMeisaiGyoIdNo : KUserDataTypeBase
    {
        /// <summary>
        /// GYOIDNo
        /// </summary>
        [DataMember]
        public int? GYO_ID_NO { get; set; }

        /// <summary>
        /// IS明細フラグ
        /// </summary>
        [DataMember]
        public bool IS_MEISAI_FLG { get; set; }

        /// <summary>
        /// 規格名称
        /// </summary>
        [DataMember]
        public string KIKAKU_NM { get; set; }

        /// <summary>
        /// 名称名称
        /// </summary>
        [DataMember]
        public string MEISHO_NM { get; set; }

        /// <summary>
        /// 名称PATH
        /// </summary>
        [DataMember]
        public string NM_PATH { get; set; }

        /// <summary>
        /// TEI掛率コード
        /// </summary>
        [DataMember]
        public decimal? TEI_KAKERITSU_CD { get; set; }
    }
}
