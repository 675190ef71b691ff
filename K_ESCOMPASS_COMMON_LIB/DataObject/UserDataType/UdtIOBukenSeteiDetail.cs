using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO物件設定Detail
    /// </summary>
    [DataContract]
    public partial class UdtIOBukenSeteiDetail : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// DEFAULTSUMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? DEFAULT_SU_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// DEFAULTTNMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? DEFAULT_TN_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// FUKUGOフラグ
        /// </summary>
        [DataMember]
        public bool? FUKUGO_FLG { get; set; }

        /// <summary>
        /// FUKUGOHOSHIKI区分
        /// </summary>
        [DataMember]
        public int? FUKUGO_HOSHIKI_KBN { get; set; }

        /// <summary>
        /// GAMENBACKCOLOR
        /// </summary>
        [DataMember]
        public int? GAMEN_BACK_COLOR { get; set; }

        /// <summary>
        /// HYOJIYORETSU名称
        /// </summary>
        [DataMember]
        public string HYOJIYO_RETSU_MEISHO { get; set; }

        /// <summary>
        /// 表示単価KAKUNIN名称
        /// </summary>
        [DataMember]
        public string HYOJI_TANKA_KAKUNIN_MEISHO { get; set; }

        /// <summary>
        /// MOKUHYOKG
        /// </summary>
        [DataMember]
        public decimal? MOKUHYO_KG { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 値引KG
        /// </summary>
        [DataMember]
        public decimal? NEBIKI_KG { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }

        /// <summary>
        /// 空白行（どの項目にも値が無い）かを返します。
        /// </summary>
        public bool IsBlank()
        {
            return DataObjectProperty.IsBlank(this);
        }
    }
}
