using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public partial class UdtSedaiKanriRet
    {
        /// <summary>世代管理区分名</summary>
        [DataMember]
        public string SEIDAI_KANRI_CD_NM { get; set; }
    }
}
