using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// DatJoken
    /// </summary>
    [DataContract]
    public partial class UdtDatJoken : KUserDataTypeBase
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
        /// JOKENTITLE
        /// </summary>
        [DataMember]
        public string JOKEN_TITLE { get; set; }

        /// <summary>
        /// KAISHA名称OUTPUTフラグ
        /// </summary>
        [DataMember]
        public bool KAISHA_NM_OUTPUT_FLG { get; set; }

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public DateTime? UPDATE_DT { get; set; }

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
