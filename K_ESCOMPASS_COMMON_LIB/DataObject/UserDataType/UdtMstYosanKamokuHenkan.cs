using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst予算科目Henkan
    /// </summary>
    [DataContract]
    public partial class UdtMstYosanKamokuHenkan : KUserDataTypeBase
    {
        /// <summary>
        /// CP科目コード
        /// </summary>
        [DataMember]
        public string CP_KAMOKU_CD { get; set; }

        /// <summary>
        /// CP種目コード
        /// </summary>
        [DataMember]
        public string CP_SHUMOKU_CD { get; set; }

        /// <summary>
        /// CREATEDT
        /// </summary>
        [DataMember]
        public DateTime CREATE_DT { get; set; }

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
        /// 科目予算コード
        /// </summary>
        [DataMember]
        public string KAMOKU_YOSAN_CD { get; set; }

        /// <summary>
        /// TENKAIフラグ
        /// </summary>
        [DataMember]
        public bool TENKAI_FLG { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public DateTime UPDATE_DT { get; set; }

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
        /// 予算KAISO1
        /// </summary>
        [DataMember]
        public int? YOSAN_KAISO_1 { get; set; }

        /// <summary>
        /// 予算KAISO2
        /// </summary>
        [DataMember]
        public int YOSAN_KAISO_2 { get; set; }

        /// <summary>
        /// 予算KAISO3
        /// </summary>
        [DataMember]
        public int YOSAN_KAISO_3 { get; set; }

        /// <summary>
        /// 予算KAISO4
        /// </summary>
        [DataMember]
        public int YOSAN_KAISO_4 { get; set; }
    }
}
