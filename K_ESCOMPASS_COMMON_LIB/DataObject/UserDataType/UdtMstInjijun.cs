using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstInjijun
    /// </summary>
    [DataContract]
    public partial class UdtMstInjijun : KUserDataTypeBase
    {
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
        /// INJIJUNNo
        /// </summary>
        [DataMember]
        public int? INJIJUN_NO { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// MOTOINJIKEISHIKI区分
        /// </summary>
        [DataMember]
        public int? MOTO_INJI_KEISHIKI_KBN { get; set; }

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public int SEDAI_NO { get; set; }

        /// <summary>
        /// TEIINJIKEISHIKI区分
        /// </summary>
        [DataMember]
        public int? TEI_INJI_KEISHIKI_KBN { get; set; }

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
