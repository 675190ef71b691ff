using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst一式B
    /// </summary>
    [DataContract]
    public partial class UdtMstIshikiB : KUserDataTypeBase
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
        /// IKATSUSHORINo
        /// </summary>
        [DataMember]
        public int? IKATSU_SHORI_NO { get; set; }

        /// <summary>
        /// 一式名称コード
        /// </summary>
        [DataMember]
        public string ISHIKI_MEISHO_CD { get; set; }

        /// <summary>
        /// 一式摘要コード
        /// </summary>
        [DataMember]
        public string ISHIKI_TEKIYO_CD { get; set; }

        /// <summary>
        /// KINA
        /// </summary>
        [DataMember]
        public decimal KIN_A { get; set; }

        /// <summary>
        /// KOMOKU名称
        /// </summary>
        [DataMember]
        public object KOMOKU_NM { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// MOTO一式KAKERT
        /// </summary>
        [DataMember]
        public decimal? MOTO_ISHIKI_KAKE_RT { get; set; }

        /// <summary>
        /// MOTO名称コード
        /// </summary>
        [DataMember]
        public string MOTO_MEISHO_CD { get; set; }

        /// <summary>
        /// MOTO摘要コード
        /// </summary>
        [DataMember]
        public string MOTO_TEKIYO_CD { get; set; }

        /// <summary>
        /// SEKOコード
        /// </summary>
        [DataMember]
        public string SEKO_CD { get; set; }

        /// <summary>
        /// TEI一式KAKERT
        /// </summary>
        [DataMember]
        public decimal? TEI_ISHIKI_KAKE_RT { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get; set; }

        /// <summary>
        /// TXTKOMOKU名称
        /// </summary>
        [DataMember]
        public string TXT_KOMOKU_NM { get; set; }

        /// <summary>
        /// TXT摘要INF
        /// </summary>
        [DataMember]
        public string TXT_TEKIYO_INF { get; set; }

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
        /// YOTOコード
        /// </summary>
        [DataMember]
        public string YOTO_CD { get; set; }
    }
}
