using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst労務単価B
    /// </summary>
    [DataContract]
    public partial class UdtMstRomuTankaB : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int BUKEN_NO { get; set; }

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
        /// GYOSHUコード
        /// </summary>
        [DataMember]
        public string GYOSHU_CD { get; set; }

        /// <summary>
        /// HASEISAKI名称コード
        /// </summary>
        [DataMember]
        public string HASEISAKI_MEISHO_CD { get; set; }

        /// <summary>
        /// HASEISAKI摘要コード
        /// </summary>
        [DataMember]
        public string HASEISAKI_TEKIYO_CD { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// KOJコード
        /// </summary>
        [DataMember]
        public string KOJ_CD { get; set; }

        /// <summary>
        /// KOJ名称
        /// </summary>
        [DataMember]
        public string KOJ_NM { get; set; }

        /// <summary>
        /// KOSU種別コード
        /// </summary>
        [DataMember]
        public string KOSU_SHUBETSU_CD { get; set; }

        /// <summary>
        /// MOTO労務TN
        /// </summary>
        [DataMember]
        public decimal? MOTO_ROMU_TN { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

        /// <summary>
        /// TEI労務TN
        /// </summary>
        [DataMember]
        public decimal? TEI_ROMU_TN { get; set; }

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

        /// <summary>
        /// UPDモードINS
        /// </summary>
        [DataMember]
        public string UPD_MODE_INS { get; set; }

        /// <summary>
        /// UPDモードUPD
        /// </summary>
        [DataMember]
        public string UPD_MODE_UPD { get; set; }
    }
}
