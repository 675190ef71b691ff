using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ReadYoto一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtReadYotoListRet : KUserDataTypeBase
    {
        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

        /// <summary>
        /// 単価NyuuryokuHouhou
        /// </summary>
        [DataMember]
        public string TankaNyuuryokuHouhou { get; set; }

        /// <summary>
        /// YOTOコード
        /// </summary>
        [DataMember]
        public string YOTO_CD { get; set; }

        /// <summary>
        /// YOTO名称
        /// </summary>
        [DataMember]
        public string YOTO_NM { get; set; }
    }
}
