using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// SetsubiSimulationInf
    /// </summary>
    [DataContract]
    public partial class UdtSetsubiSimulationInf : KUserDataTypeBase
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
        /// SIMCOMMENT
        /// </summary>
        [DataMember]
        public string SIM_COMMENT { get; set; }

        /// <summary>
        /// SIMFROMKEISURT
        /// </summary>
        [DataMember]
        public decimal? SIM_FROM_KEISU_RT { get; set; }

        /// <summary>
        /// SIMFROMMOTOTEI区分
        /// </summary>
        [DataMember]
        public int SIM_FROM_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// SIMグループコード
        /// </summary>
        [DataMember]
        public string SIM_GROUP_CD { get; set; }

        /// <summary>
        /// SIMグループ区分
        /// </summary>
        [DataMember]
        public int SIM_GROUP_KBN { get; set; }

        /// <summary>
        /// SIMKAKERTCOLOR
        /// </summary>
        [DataMember]
        public int? SIM_KAKE_RT_COLOR { get; set; }

        /// <summary>
        /// SIMTEIKAINPUTKG
        /// </summary>
        [DataMember]
        public decimal? SIM_TEIKA_INPUT_KG { get; set; }

        /// <summary>
        /// SIMTEISHUTSU名称COLOR
        /// </summary>
        [DataMember]
        public int? SIM_TEISHUTSU_NM_COLOR { get; set; }

        /// <summary>
        /// SIMTOINPUTKG
        /// </summary>
        [DataMember]
        public decimal? SIM_TO_INPUT_KG { get; set; }

        /// <summary>
        /// SIMTOKAKERT
        /// </summary>
        [DataMember]
        public decimal? SIM_TO_KAKE_RT { get; set; }

        /// <summary>
        /// SIMTOMOTOTEI区分
        /// </summary>
        [DataMember]
        public int SIM_TO_MOTO_TEI_KBN { get; set; }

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
