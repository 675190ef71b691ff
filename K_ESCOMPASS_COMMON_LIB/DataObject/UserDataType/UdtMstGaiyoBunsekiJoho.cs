using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstGaiyoBunsekiJoho
    /// </summary>
    [DataContract]
    public partial class UdtMstGaiyoBunsekiJoho : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// CREATEDT
        /// </summary>
        [DataMember]
        public string CREATE_DT { get; set; }

        /// <summary>
        /// CREATELOGINID
        /// </summary>
        [DataMember]
        public string CREATE_LOGIN_ID { get; set; }

        /// <summary>
        /// CREATEPG
        /// </summary>
        [DataMember]
        public string CREATE_PG { get; set; }

        /// <summary>
        /// GENTANIKEISANSHIKI
        /// </summary>
        [DataMember]
        public int GENTANI_KEISANSHIKI { get; set; }

        /// <summary>
        /// GENTANISUTI
        /// </summary>
        [DataMember]
        public string GENTANI_SUTI { get; set; }

        /// <summary>
        /// HEADERフラグ
        /// </summary>
        [DataMember]
        public bool HEADER_FLG { get; set; }

        /// <summary>
        /// JIDOSHUDO区分
        /// </summary>
        [DataMember]
        public int JIDO_SHUDO_KBN { get; set; }

        /// <summary>
        /// JIDOSHUDO区分名称
        /// </summary>
        [DataMember]
        public string JIDO_SHUDO_KBN_NM { get; set; }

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
        public string KG_SU { get; set; }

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
        /// PARAMETER単価
        /// </summary>
        [DataMember]
        public decimal? PARAMETER_TANKA { get; set; }

        /// <summary>
        /// PARAMETER単価CAL区分
        /// </summary>
        [DataMember]
        public int PARAMETER_TANKA_CAL_KBN { get; set; }

        /// <summary>
        /// PARAMETER単価KEISANSHIKI
        /// </summary>
        [DataMember]
        public int PARAMETER_TANKA_KEISANSHIKI { get; set; }

        /// <summary>
        /// 細目コード
        /// </summary>
        [DataMember]
        public string SAIMOKU_CD { get; set; }

        /// <summary>
        /// SAIYOSUTI
        /// </summary>
        [DataMember]
        public string SAIYO_SUTI { get; set; }

        /// <summary>
        /// SAIYO単位名称
        /// </summary>
        [DataMember]
        public object SAIYO_TANI_NM { get; set; }

        /// <summary>
        /// SANSHUTSUSUTI
        /// </summary>
        [DataMember]
        public string SANSHUTSU_SUTI { get; set; }

        /// <summary>
        /// SANSHUTSU単位名称
        /// </summary>
        [DataMember]
        public string SANSHUTSU_TANI_NM { get; set; }

        /// <summary>
        /// SHUKEI1FROM
        /// </summary>
        [DataMember]
        public string SHUKEI1_FROM { get; set; }

        /// <summary>
        /// SHUKEI1区分
        /// </summary>
        [DataMember]
        public string SHUKEI1_KBN { get; set; }

        /// <summary>
        /// SHUKEI1TO
        /// </summary>
        [DataMember]
        public string SHUKEI1_TO { get; set; }

        /// <summary>
        /// TEI掛率世代No
        /// </summary>
        [DataMember]
        public int? TEI_KAKERITSU_SEDAI_NO { get; set; }

        /// <summary>
        /// TENYURYOKU金額
        /// </summary>
        [DataMember]
        public decimal? TENYURYOKU_KINGAKU { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public string UPDATE_DT { get; set; }

        /// <summary>
        /// UPDATELOGINID
        /// </summary>
        [DataMember]
        public string UPDATE_LOGIN_ID { get; set; }

        /// <summary>
        /// UPDATEPG
        /// </summary>
        [DataMember]
        public string UPDATE_PG { get; set; }
    }
}
