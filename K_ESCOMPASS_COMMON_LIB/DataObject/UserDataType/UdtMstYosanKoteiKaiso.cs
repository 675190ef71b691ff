using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst予算KoteiKaiso
    /// </summary>
    [DataContract]
    public partial class UdtMstYosanKoteiKaiso : KUserDataTypeBase
    {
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
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// KOTEIKAISO名称
        /// </summary>
        [DataMember]
        public string KOTEI_KAISO_NM { get; set; }

        /// <summary>
        /// 明細TENKAIフラグ
        /// </summary>
        [DataMember]
        public bool MEISAI_TENKAI_FLG { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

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
        /// 予算コード
        /// </summary>
        [DataMember]
        public string YOSAN_CD { get; set; }

        /// <summary>
        /// 予算KAISO1
        /// </summary>
        [DataMember]
        public int? YOSAN_KAISO_1 { get; set; }

        /// <summary>
        /// 予算KAISO2
        /// </summary>
        [DataMember]
        public int? YOSAN_KAISO_2 { get; set; }

        /// <summary>
        /// 予算KAISO3
        /// </summary>
        [DataMember]
        public int? YOSAN_KAISO_3 { get; set; }

        /// <summary>
        /// 予算KAISO4
        /// </summary>
        [DataMember]
        public int? YOSAN_KAISO_4 { get; set; }
    }
}
