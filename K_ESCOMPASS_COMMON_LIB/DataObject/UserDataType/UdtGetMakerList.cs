using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// GetMaker一覧
    /// </summary>
    [DataContract]
    public partial class UdtGetMakerList : KUserDataTypeBase
    {
        /// <summary>
        /// MAKERコード
        /// </summary>
        [DataMember]
        public string MAKER_CD { get; set; }

        /// <summary>
        /// TARGETDT
        /// </summary>
        [DataMember]
        public DateTime TARGET_DT { get; set; }
    }
}
