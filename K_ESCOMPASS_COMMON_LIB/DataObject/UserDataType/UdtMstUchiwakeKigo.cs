using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst内訳Kigo
    /// </summary>
    [DataContract]
    public partial class UdtMstUchiwakeKigo : KUserDataTypeBase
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
        /// 表示No
        /// </summary>
        [DataMember]
        public int DISP_NO { get; set; }

        /// <summary>
        /// PAGEFUGO名称
        /// </summary>
        [DataMember]
        public string PAGE_FUGO_NM { get; set; }

        /// <summary>
        /// 内訳KIGO区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_KIGO_KBN { get; set; }

        /// <summary>
        /// 内訳KIGO名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_KIGO_NM { get; set; }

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
    }
}
