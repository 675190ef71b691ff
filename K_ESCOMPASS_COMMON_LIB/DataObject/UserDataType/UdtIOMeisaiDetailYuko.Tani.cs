using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO明細DetailYuko: 単位
    /// </summary>
    public partial class UdtIOMeisaiDetailYuko
    {
        /// <summary>
        /// 単位CD
        /// </summary>
        [DataMember]
        public string TANI_CD { get; set; }
    }
}
