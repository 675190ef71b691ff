using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// BunsekihyoKaishaInf
    /// </summary>
    [DataContract]
    public partial class UdtBunsekihyoKaishaInf : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// KAISHA名称
        /// </summary>
        [DataMember]
        public string KAISHA_NM { get; set; }

        /// <summary>
        /// KAISHANo
        /// </summary>
        [DataMember]
        public int? KAISHA_NO { get; set; }

        /// <summary>
        /// KAITODT
        /// </summary>
        [DataMember]
        public DateTime? KAITO_DT { get; set; }

        /// <summary>
        /// KAITONo
        /// </summary>
        [DataMember]
        public int KAITO_NO { get; set; }
    }
}
