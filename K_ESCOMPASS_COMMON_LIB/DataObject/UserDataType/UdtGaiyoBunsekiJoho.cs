using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// GaiyoBunsekiJoho
    /// </summary>
    [DataContract]
    public partial class UdtGaiyoBunsekiJoho : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// HEADERフラグ
        /// </summary>
        [DataMember]
        public bool? HEADER_FLG { get; set; }

        /// <summary>
        /// JIDOSHUDO区分
        /// </summary>
        [DataMember]
        public int JIDO_SHUDO_KBN { get; set; }

        /// <summary>
        /// JIDOSHUDO区分名称
        /// </summary>
        [DataMember]
        public object JIDO_SHUDO_KBN_NM { get; set; }

        /// <summary>
        /// 科目区分
        /// </summary>
        [DataMember]
        public int KAMOKU_KBN { get; set; }

        /// <summary>
        /// KG区分
        /// </summary>
        [DataMember]
        public int KG_KBN { get; set; }

        /// <summary>
        /// KGSU
        /// </summary>
        [DataMember]
        public decimal? KG_SU { get; set; }

        /// <summary>
        /// KGSU単位名称
        /// </summary>
        [DataMember]
        public string KG_SU_TANI_NM { get; set; }

        /// <summary>
        /// KOMOKUグループNo
        /// </summary>
        [DataMember]
        public int? KOMOKU_GROUP_NO { get; set; }

        /// <summary>
        /// KOMOKU名称
        /// </summary>
        [DataMember]
        public object KOMOKU_NM { get; set; }

        /// <summary>
        /// KOMOKUNo
        /// </summary>
        [DataMember]
        public int? KOMOKU_NO { get; set; }

        /// <summary>
        /// SAIYOSUTI
        /// </summary>
        [DataMember]
        public decimal? SAIYO_SUTI { get; set; }

        /// <summary>
        /// SAIYO単位名称
        /// </summary>
        [DataMember]
        public object SAIYO_TANI_NM { get; set; }

        /// <summary>
        /// SANSHUTSUSUTI
        /// </summary>
        [DataMember]
        public decimal? SANSHUTSU_SUTI { get; set; }

        /// <summary>
        /// SANSHUTSU単位名称
        /// </summary>
        [DataMember]
        public object SANSHUTSU_TANI_NM { get; set; }

        /// <summary>
        /// SHUKEI1FROM
        /// </summary>
        [DataMember]
        public object SHUKEI1_FROM { get; set; }

        /// <summary>
        /// SHUKEI1TO
        /// </summary>
        [DataMember]
        public object SHUKEI1_TO { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
