using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstSize単価
    /// </summary>
    [DataContract]
    public partial class UdtMstSizeTanka : KUserDataTypeBase
    {
        /// <summary>
        /// ADDフラグ
        /// </summary>
        [DataMember]
        public string ADD_FLG { get; set; }

        /// <summary>
        /// 部材KB
        /// </summary>
        [DataMember]
        public string BUZAI_KB { get; set; }

        /// <summary>
        /// IsDeleted
        /// </summary>
        [DataMember]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// JURYO
        /// </summary>
        [DataMember]
        public string JURYO { get; set; }

        /// <summary>
        /// KETA
        /// </summary>
        [DataMember]
        public string KETA { get; set; }

        /// <summary>
        /// KOKEI
        /// </summary>
        [DataMember]
        public string KOKEI { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// MOTOTN
        /// </summary>
        [DataMember]
        public string MOTO_TN { get; set; }

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public int? SEDAI_NO { get; set; }

        /// <summary>
        /// SHUCHO
        /// </summary>
        [DataMember]
        public string SHUCHO { get; set; }

        /// <summary>
        /// SUNPO1
        /// </summary>
        [DataMember]
        public string SUNPO_1 { get; set; }

        /// <summary>
        /// SUNPO2
        /// </summary>
        [DataMember]
        public string SUNPO_2 { get; set; }

        /// <summary>
        /// SUNPO3
        /// </summary>
        [DataMember]
        public string SUNPO_3 { get; set; }

        /// <summary>
        /// 単価FROMKETAWARIFUTSU
        /// </summary>
        [DataMember]
        public decimal? TANKA_FROM_KETA_WARI_FUTSU { get; set; }

        /// <summary>
        /// 単価FROMKETAWARIFUTSUSASHI
        /// </summary>
        [DataMember]
        public decimal? TANKA_FROM_KETA_WARI_FUTSU_SASHI { get; set; }

        /// <summary>
        /// 単価FROMKETAWARI子
        /// </summary>
        [DataMember]
        public decimal? TANKA_FROM_KETA_WARI_KO { get; set; }

        /// <summary>
        /// 単価FROMKETAWARI子SASHI
        /// </summary>
        [DataMember]
        public decimal? TANKA_FROM_KETA_WARI_KO_SASHI { get; set; }

        /// <summary>
        /// 単価FROMKETAWARISASHI
        /// </summary>
        [DataMember]
        public decimal? TANKA_FROM_KETA_WARI_SASHI { get; set; }

        /// <summary>
        /// 単価FROMKETAWARISUPER子PAINT
        /// </summary>
        [DataMember]
        public decimal? TANKA_FROM_KETA_WARI_SUPER_KO_PAINT { get; set; }

        /// <summary>
        /// 単価FROMKETAWARISUPER子PAINTSASHI
        /// </summary>
        [DataMember]
        public decimal? TANKA_FROM_KETA_WARI_SUPER_KO_PAINT_SASHI { get; set; }

        /// <summary>
        /// TEIKAKG
        /// </summary>
        [DataMember]
        public string TEIKA_KG { get; set; }

        /// <summary>
        /// TEITN
        /// </summary>
        [DataMember]
        public string TEI_TN { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
