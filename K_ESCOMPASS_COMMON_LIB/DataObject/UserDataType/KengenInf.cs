using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 排他グループの権限情報 (グループ番号と権限種別)
    /// </summary>
    [DataContract]
    public partial class KengenInf
    {
        /// <summary>
        /// グループ番号
        /// </summary>
        [DataMember]
        public string GROUPNO { get; set; }

        /// <summary>
        /// 権限種別 (RoleNo)
        /// </summary>
        [DataMember]
        public string ROLENO { get; set; }
    }
}
