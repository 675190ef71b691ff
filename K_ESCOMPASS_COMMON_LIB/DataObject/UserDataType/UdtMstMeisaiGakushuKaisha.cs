using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst明細GakushuKaisha
    /// </summary>
    [DataContract]
    public partial class UdtMstMeisaiGakushuKaisha : KUserDataTypeBase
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
        /// KAISHANo
        /// </summary>
        [DataMember]
        public int? KAISHA_NO { get; set; }

        /// <summary>
        /// KAISHASHITIISINo
        /// </summary>
        [DataMember]
        public object KAISHA_SHITIISI_NO { get; set; }

        /// <summary>
        /// KENCHIKUSETSUBI区分
        /// </summary>
        [DataMember]
        public int? KENCHIKU_SETSUBI_KBN { get; set; }

        /// <summary>
        /// 支店コード
        /// </summary>
        [DataMember]
        public string SHITEN_CD { get; set; }

        /// <summary>
        /// 登録KAISHA名称
        /// </summary>
        [DataMember]
        public string TOROKU_KAISHA_NM { get; set; }

        /// <summary>
        /// 登録KAISHANo
        /// </summary>
        [DataMember]
        public int? TOROKU_KAISHA_NO { get; set; }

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
