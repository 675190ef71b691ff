using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public partial class UdtIOUchiwakeDetail
    {
        /// <summary>
        /// ランク名称
        /// </summary>
        [DataMember]
        public string RANK_NM { get; set; }

        /// <summary>
        /// 内訳単価の状態名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_TN_STATE_NM { get; set; }

        /// <summary>
        /// 内訳数量の状態名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_SU_STATE_NM { get; set; }

        /// <summary>
        /// 内訳メモ1
        /// </summary>
        [DataMember]
        public string UCHIWAKE_MEMO1_TXT { get; set; }

        /// <summary>
        /// 内訳メモ2
        /// </summary>
        [DataMember]
        public string UCHIWAKE_MEMO2_TXT { get; set; }

        /// <summary>
        /// 内訳メモ3
        /// </summary>
        [DataMember]
        public string UCHIWAKE_MEMO3_TXT { get; set; }

        /// <summary>
        /// 実績監視区分
        /// </summary>
        [DataMember]
        public int? JISSEKI_KANSHI_KBN { get; set; }
    }
}
