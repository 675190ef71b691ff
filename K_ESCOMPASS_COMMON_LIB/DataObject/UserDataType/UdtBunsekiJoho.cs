using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// BunsekiJoho
    /// </summary>
    [DataContract]
    public partial class UdtBunsekiJoho : KUserDataTypeBase
    {
        /// <summary>
        /// GENTANISUTI
        /// </summary>
        [DataMember]
        public object GENTANI_SUTI { get; set; }

        /// <summary>
        /// 科目区分
        /// </summary>
        [DataMember]
        public int KAMOKU_KBN { get; set; }

        /// <summary>
        /// KGSU
        /// </summary>
        [DataMember]
        public object KG_SU { get; set; }

        /// <summary>
        /// KGSU単位名称
        /// </summary>
        [DataMember]
        public object KG_SU_TANI_NM { get; set; }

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
        /// PARAMETER単価
        /// </summary>
        [DataMember]
        public object PARAMETER_TANKA { get; set; }

        /// <summary>
        /// SAIYO単位名称
        /// </summary>
        [DataMember]
        public object SAIYO_TANI_NM { get; set; }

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
        /// TENYURYOKU金額
        /// </summary>
        [DataMember]
        public object TENYURYOKU_KINGAKU { get; set; }
    }
}
