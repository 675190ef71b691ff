using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst一式SeigyoB
    /// </summary>
    [DataContract]
    public partial class UdtMstIshikiSeigyoB : KUserDataTypeBase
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
        /// HASEISEIGYO区分
        /// </summary>
        [DataMember]
        public int? HASEI_SEIGYO_KBN { get; set; }

        /// <summary>
        /// 一式SEIGYOID
        /// </summary>
        [DataMember]
        public string ISHIKI_SEIGYO_ID { get; set; }

        /// <summary>
        /// KAISONo
        /// </summary>
        [DataMember]
        public int KAISO_NO { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// 金額TAISHOGAIコード
        /// </summary>
        [DataMember]
        public string KINGAKU_TAISHOGAI_CD { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// MOTO一式KAKERTKEISU
        /// </summary>
        [DataMember]
        public decimal? MOTO_ISHIKI_KAKE_RT_KEISU { get; set; }

        /// <summary>
        /// 細目コード
        /// </summary>
        [DataMember]
        public string SAIMOKU_CD { get; set; }

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public int? SEDAI_NO { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

        /// <summary>
        /// TEI一式KAKERTKEISU
        /// </summary>
        [DataMember]
        public decimal? TEI_ISHIKI_KAKE_RT_KEISU { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get; set; }

        /// <summary>
        /// TableDefineInfo
        /// </summary>
        [DataMember]
        public string TableDefineInfo { get; set; }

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
