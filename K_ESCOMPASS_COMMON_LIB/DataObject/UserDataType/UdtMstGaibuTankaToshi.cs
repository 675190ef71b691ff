using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstGaibu単価Toshi
    /// </summary>
    [DataContract]
    public partial class UdtMstGaibuTankaToshi : KUserDataTypeBase
    {
        /// <summary>
        /// GAIBU単価区分
        /// </summary>
        [DataMember]
        public int GAIBU_TANKA_KBN { get; set; }

        /// <summary>
        /// TOSHIコードTXT
        /// </summary>
        [DataMember]
        public string TOSHI_CODE_TXT { get; set; }

        /// <summary>
        /// TOSHI名称
        /// </summary>
        [DataMember]
        public string TOSHI_NM { get; set; }
    }
}
