using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// KaishaHikakuhyo
    /// </summary>
    [DataContract]
    public partial class UdtKaishaHikakuhyo : KUserDataTypeBase
    {
        /// <summary>
        /// DIFF
        /// </summary>
        [DataMember]
        public decimal? DIFF { get; set; }

        /// <summary>
        /// GAIBU集計
        /// </summary>
        [DataMember]
        public decimal? GAIBU_SHUKEI { get; set; }

        /// <summary>
        /// GENKASHUKEINo
        /// </summary>
        [DataMember]
        public long? GENKASHUKEI_NO { get; set; }

        /// <summary>
        /// MAXHEADER
        /// </summary>
        [DataMember]
        public string MAX_HEADER { get; set; }

        /// <summary>
        /// MINHEADER
        /// </summary>
        [DataMember]
        public string MIN_HEADER { get; set; }

        /// <summary>
        /// NET集計
        /// </summary>
        [DataMember]
        public decimal? NET_SHUKEI { get; set; }

        /// <summary>
        /// NINKUSU
        /// </summary>
        [DataMember]
        public long? NINKUSU { get; set; }

        /// <summary>
        /// TREE表示No
        /// </summary>
        [DataMember]
        public int? TREE_DISP_NO { get; set; }

        /// <summary>
        /// 内訳名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NM { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 内訳NoPATH
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NO_PATH { get; set; }
    }
}
