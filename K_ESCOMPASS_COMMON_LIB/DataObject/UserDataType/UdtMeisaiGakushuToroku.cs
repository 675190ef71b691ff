using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 明細Gakushu登録
    /// </summary>
    [DataContract]
    public partial class UdtMeisaiGakushuToroku : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// ISREGISTERED
        /// </summary>
        [DataMember]
        public bool? IS_REGISTERED { get; set; }

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public string MEISAI_NM { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// MOTO名称
        /// </summary>
        [DataMember]
        public string MOTO_NM { get; set; }

        /// <summary>
        /// MOTO摘要名称
        /// </summary>
        [DataMember]
        public string MOTO_TEKIYO_NM { get; set; }

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get; set; }

        /// <summary>
        /// 摘要名称
        /// </summary>
        [DataMember]
        public string TEKIYO_NM { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 定掛率コード (E120_010's yosoCd column)
        /// </summary>
        [DataMember]
        public string TEI_KAKERITSU_CD { get; set; }

        /// <summary>
        /// 定掛率名称 (E120_010's yosoNm column)
        /// </summary>
        [DataMember]
        public string TEI_KAKERITSU_NM { get; set; }

        /// <summary>
        /// 単位 (部材マスタ) (E120_010's motoTaniNm column)
        /// </summary>
        [DataMember]
        public string MOTO_TANI_NM { get; set; }

        /// <summary>
        /// 上書区分 (部材マスタ) (E120_010's uwagakiKbn column)
        /// </summary>
        [DataMember]
        public int? UWAGAKI_KBN { get; set; }
    }
}
