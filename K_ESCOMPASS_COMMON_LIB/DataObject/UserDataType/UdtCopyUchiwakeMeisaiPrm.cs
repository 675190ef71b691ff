using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Copy内訳明細Prm
    /// </summary>
    [DataContract]
    public partial class UdtCopyUchiwakeMeisaiPrm : KUserDataTypeBase
    {
        /// <summary>
        /// IN物件No
        /// </summary>
        [DataMember]
        public int? IN_BUKEN_NO { get; set; }

        /// <summary>
        /// IN明細No
        /// </summary>
        [DataMember]
        public long? IN_MEISAI_NO { get; set; }

        /// <summary>
        /// IN内訳No
        /// </summary>
        [DataMember]
        public long? IN_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 仮SEQNo
        /// </summary>
        [DataMember]
        public long? KARI_SEQ_NO { get; set; }

        /// <summary>
        /// OUT親明細No
        /// </summary>
        [DataMember]
        public long? OUT_OYA_MEISAI_NO { get; set; }

        /// <summary>
        /// OUT親内訳No
        /// </summary>
        [DataMember]
        public long? OUT_OYA_UCHIWAKE_NO { get; set; }
    }
}
