using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst端数区分Detail: 呼び出し側が読み書きする項目
    /// </summary>
    public partial class UdtMstHasuKbnDetail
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
        /// 端数区分
        /// </summary>
        [DataMember]
        public string HASU_KBN { get; set; }

        /// <summary>
        /// 端数名称
        /// </summary>
        [DataMember]
        public string HASU_NAME { get; set; }

        /// <summary>
        /// KakeRate
        /// </summary>
        [DataMember]
        public int KakeRate { get; set; }

        /// <summary>
        /// LABELINDEX
        /// </summary>
        [DataMember]
        public int? LABEL_INDEX { get; set; }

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
