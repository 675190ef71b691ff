using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstKigakuTaishogaiB
    /// </summary>
    [DataContract]
    public partial class UdtMstKigakuTaishogaiB : KUserDataTypeBase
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
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// 金額TAISHOGAIコード
        /// </summary>
        [DataMember]
        public string KINGAKU_TAISHOGAI_CD { get; set; }

        /// <summary>
        /// 金額TAISHOGAI名称
        /// </summary>
        [DataMember]
        public string KINGAKU_TAISHOGAI_NM { get; set; }

        /// <summary>
        /// MOTO金額TAISHOGAIBUGAKARIKEISU
        /// </summary>
        [DataMember]
        public decimal? MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU { get; set; }

        /// <summary>
        /// TEI金額TAISHOGAIBUGAKARIKEISU
        /// </summary>
        [DataMember]
        public decimal? TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU { get; set; }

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
