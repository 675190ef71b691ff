using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public partial class UdtIOMeisaiDetail
    {
        /// <summary>
        /// 品番コード
        /// </summary>
        [DataMember]
        public string HINBAN_CD { get; set; }

        /// <summary>
        /// 次工程（"L" の明細が素材の基数の対象）
        /// </summary>
        [DataMember]
        public string NEXT_KOUTEI_TEXT { get; set; }

        /// <summary>
        /// 素材数量の基数
        /// </summary>
        [DataMember]
        public decimal? SOZAI_SURYO_KISAN { get; set; }

        /// <summary>
        /// 素材小数の基数
        /// </summary>
        [DataMember]
        public decimal? SHOSU_KISAN { get; set; }
    }
}
