using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 物件単価Prm
    /// </summary>
    [DataContract]
    public partial class UdtBukenTankaPrm : KUserDataTypeBase
    {
        /// <summary>
        /// 物件名称
        /// </summary>
        [DataMember]
        public string BUKEN_NM { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// TAISHOBUGAKARI
        /// </summary>
        [DataMember]
        public bool TAISHO_BUGAKARI { get; set; }

        /// <summary>
        /// TAISHOKIJUN単価
        /// </summary>
        [DataMember]
        public bool TAISHO_KIJUN_TANKA { get; set; }

        /// <summary>
        /// TAISHOKOSU種別コード
        /// </summary>
        [DataMember]
        public bool TAISHO_KOSU_SHUBETSU_CD { get; set; }

        /// <summary>
        /// TAISHO名称
        /// </summary>
        [DataMember]
        public bool TAISHO_MEISHO { get; set; }

        /// <summary>
        /// TAISHO単位
        /// </summary>
        [DataMember]
        public bool TAISHO_TANI { get; set; }

        /// <summary>
        /// TAISHOTEIKA
        /// </summary>
        [DataMember]
        public bool TAISHO_TEIKA { get; set; }

        /// <summary>
        /// TAISHOTEI掛率コード
        /// </summary>
        [DataMember]
        public bool TAISHO_TEI_KAKERITSU_CD { get; set; }

        /// <summary>
        /// TAISHO摘要
        /// </summary>
        [DataMember]
        public bool TAISHO_TEKIYO { get; set; }
    }
}
