using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstShutsuryokuYotoSekoBugakari
    /// </summary>
    [DataContract]
    public partial class UdtMstShutsuryokuYotoSekoBugakari : KUserDataTypeBase
    {
        /// <summary>
        /// 部材A
        /// </summary>
        [DataMember]
        public object BUZAI_A { get; set; }

        /// <summary>
        /// 部材B
        /// </summary>
        [DataMember]
        public object BUZAI_B { get; set; }

        /// <summary>
        /// 部材C
        /// </summary>
        [DataMember]
        public object BUZAI_C { get; set; }

        /// <summary>
        /// 部材D
        /// </summary>
        [DataMember]
        public object BUZAI_D { get; set; }

        /// <summary>
        /// 部材E
        /// </summary>
        [DataMember]
        public object BUZAI_E { get; set; }

        /// <summary>
        /// 部材F
        /// </summary>
        [DataMember]
        public object BUZAI_F { get; set; }

        /// <summary>
        /// 部材G
        /// </summary>
        [DataMember]
        public string BUZAI_G { get; set; }

        /// <summary>
        /// 部材H
        /// </summary>
        [DataMember]
        public string BUZAI_H { get; set; }

        /// <summary>
        /// 部材I
        /// </summary>
        [DataMember]
        public string BUZAI_I { get; set; }

        /// <summary>
        /// 部材J
        /// </summary>
        [DataMember]
        public string BUZAI_J { get; set; }

        /// <summary>
        /// 部材K
        /// </summary>
        [DataMember]
        public string BUZAI_K { get; set; }

        /// <summary>
        /// 部材L
        /// </summary>
        [DataMember]
        public string BUZAI_L { get; set; }

        /// <summary>
        /// 部材M
        /// </summary>
        [DataMember]
        public string BUZAI_M { get; set; }

        /// <summary>
        /// 部材N
        /// </summary>
        [DataMember]
        public string BUZAI_N { get; set; }

        /// <summary>
        /// 部材O
        /// </summary>
        [DataMember]
        public string BUZAI_O { get; set; }

        /// <summary>
        /// 部材P
        /// </summary>
        [DataMember]
        public string BUZAI_P { get; set; }

        /// <summary>
        /// 部材Q
        /// </summary>
        [DataMember]
        public string BUZAI_Q { get; set; }
    }
}
