using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst単位
    /// </summary>
    [DataContract]
    public partial class UdtMstTani : KUserDataTypeBase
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
        /// KEN表示No
        /// </summary>
        [DataMember]
        public object KEN_DISP_NO { get; set; }

        /// <summary>
        /// KENSHOSUUMUフラグ
        /// </summary>
        [DataMember]
        public bool? KEN_SHOSU_UMU_FLG { get; set; }

        /// <summary>
        /// SET表示No
        /// </summary>
        [DataMember]
        public int? SET_DISP_NO { get; set; }

        /// <summary>
        /// SETSHOSUUMUフラグ
        /// </summary>
        [DataMember]
        public bool? SET_SHOSU_UMU_FLG { get; set; }

        /// <summary>
        /// SIMSURTUMUフラグ
        /// </summary>
        [DataMember]
        public object SIM_SU_RT_UMU_FLG { get; set; }

        /// <summary>
        /// 単位コード
        /// </summary>
        [DataMember]
        public string TANI_CD { get; set; }

        /// <summary>
        /// 単位LANG2名称
        /// </summary>
        [DataMember]
        public string TANI_LANG2_NM { get; set; }

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM { get; set; }

        /// <summary>
        /// 単価INJIフラグ
        /// </summary>
        [DataMember]
        public bool? TANKA_INJI_FLG { get; set; }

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
