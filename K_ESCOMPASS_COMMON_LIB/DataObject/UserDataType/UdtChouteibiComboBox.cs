using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ChouteibiComboBox
    /// </summary>
    [DataContract]
    public class UdtChouteibiComboBox : KUserDataTypeBase
    {
        /// <summary>
        /// CHOUTEIBIKOMOKUコード
        /// </summary>
        [DataMember]
        public string CHOUTEIBI_KOMOKU_CD { get; set; }

        /// <summary>
        /// KOMOKU名称
        /// </summary>
        [DataMember]
        public string KOMOKU_NM { get; set; }
    }
}
