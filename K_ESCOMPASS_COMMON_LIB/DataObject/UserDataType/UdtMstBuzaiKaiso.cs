using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst部材Kaiso
    /// </summary>
    [DataContract]
    public partial class UdtMstBuzaiKaiso : KUserDataTypeBase
    {
        /// <summary>
        /// 部材KAISO名称
        /// </summary>
        [DataMember]
        public string BUZAI_KAISO_NM { get; set; }

        /// <summary>
        /// 部材KAISONo
        /// </summary>
        [DataMember]
        public int? BUZAI_KAISO_NO { get; set; }

        /// <summary>
        /// 部材親KAISONo
        /// </summary>
        [DataMember]
        public int? BUZAI_OYA_KAISO_NO { get; set; }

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
        /// MAKE日付
        /// </summary>
        [DataMember]
        public string MAKE_DATE { get; set; }

        /// <summary>
        /// MAKEPC
        /// </summary>
        [DataMember]
        public string MAKE_PC { get; set; }

        /// <summary>
        /// MAKEユーザー
        /// </summary>
        [DataMember]
        public string MAKE_USER { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }

        /// <summary>
        /// UPDATECOUNT
        /// </summary>
        [DataMember]
        public int UPDATE_COUNT { get; set; }

        /// <summary>
        /// UPDATE日付
        /// </summary>
        [DataMember]
        public DateTime UPDATE_DATE { get; set; }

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
        /// UPDATEPC
        /// </summary>
        [DataMember]
        public string UPDATE_PC { get; set; }

        /// <summary>
        /// UPDATEPG
        /// </summary>
        [DataMember]
        public string UPDATE_PG { get; set; }

        /// <summary>
        /// UPDATEユーザー
        /// </summary>
        [DataMember]
        public string UPDATE_USER { get; set; }
    }
}
