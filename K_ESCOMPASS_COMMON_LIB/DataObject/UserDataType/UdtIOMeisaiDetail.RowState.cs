using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public partial class UdtIOMeisaiDetail
    {
        /// <summary>
        /// ランク名称
        /// </summary>
        [DataMember]
        public string RANK_NM { get; set; }

        /// <summary>
        /// 明細単価の状態名称
        /// </summary>
        [DataMember]
        public string MEISAI_TN_STATE_NM { get; set; }

        /// <summary>
        /// 明細数量の状態名称
        /// </summary>
        [DataMember]
        public string MEISAI_SU_STATE_NM { get; set; }

        /// <summary>
        /// 明細メモ1
        /// </summary>
        [DataMember]
        public string MEISAI_MEMO1_TXT { get; set; }

        /// <summary>
        /// 明細メモ2
        /// </summary>
        [DataMember]
        public string MEISAI_MEMO2_TXT { get; set; }

        /// <summary>
        /// 明細メモ3
        /// </summary>
        [DataMember]
        public string MEISAI_MEMO3_TXT { get; set; }

        /// <summary>
        /// 実績監視区分
        /// </summary>
        [DataMember]
        public int? JISSEKI_KANSHI_KBN { get; set; }
    }
}
