using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Read種目一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtReadShumokuListRet : KUserDataTypeBase
    {
        /// <summary>
        /// 表示順
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// KENCHIKUSETSUBI区分
        /// </summary>
        [DataMember]
        public int KENCHIKU_SETSUBI_KBN { get; set; }

        /// <summary>
        /// 細目コード
        /// </summary>
        [DataMember]
        public string SAIMOKU_CD { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

        /// <summary>
        /// 種目名称
        /// </summary>
        [DataMember]
        public string SHUMOKU_NM { get; set; }
    }
}
