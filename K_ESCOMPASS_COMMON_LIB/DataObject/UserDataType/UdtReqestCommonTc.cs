using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ReqestCommonTc
    /// </summary>
    [DataContract]
    public partial class UdtReqestCommonTc : KUserDataTypeBase
    {
        /// <summary>
        /// ColumnData
        /// </summary>
        [DataMember]
        public List<KeyValuePair<string, string[]>> ColumnData { get; set; }

        /// <summary>
        /// Table名称
        /// </summary>
        [DataMember]
        public string TableName { get; set; }

        /// <summary>
        /// Tcキー
        /// </summary>
        [DataMember]
        public string TcKey { get; set; }

        /// <summary>
        /// TcRelation
        /// </summary>
        [DataMember]
        public string[] TcRelation { get; set; }

        /// <summary>
        /// TcSort
        /// </summary>
        [DataMember]
        public string[] TcSort { get; set; }
    }
}
