using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst汎用名称
    /// </summary>
    [DataContract]
    public partial class UdtMstHanyoMeisho : KUserDataTypeBase
    {
        /// <summary>
        /// CATEGORYNo
        /// </summary>
        [DataMember]
        public int? CATEGORY_NO { get; set; }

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
        /// DELETEフラグ
        /// </summary>
        [DataMember]
        public bool? DELETE_FLG { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// 汎用名称区分
        /// </summary>
        [DataMember]
        public int? HANYO_MEISHO_KBN { get; set; }

        /// <summary>
        /// 汎用名称名称KETA
        /// </summary>
        [DataMember]
        public int? HANYO_MEISHO_NM_KETA { get; set; }

        /// <summary>
        /// 汎用名称
        /// </summary>
        [DataMember]
        public string HANYO_NM { get; set; }

        /// <summary>
        /// HEADERフラグ
        /// </summary>
        [DataMember]
        public bool HEADER_FLG { get; set; }

        /// <summary>
        /// RECORDHISSUフラグ
        /// </summary>
        [DataMember]
        public bool? RECORD_HISSU_FLG { get; set; }

        /// <summary>
        /// SYSTEMフラグ
        /// </summary>
        [DataMember]
        public bool? SYSTEM_FLG { get; set; }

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
