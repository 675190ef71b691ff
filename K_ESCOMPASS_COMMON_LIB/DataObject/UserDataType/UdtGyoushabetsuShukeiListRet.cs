using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Gyoushabetsu集計一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtGyoushabetsuShukeiListRet : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// KYOURYOKUGYOUSHANo
        /// </summary>
        [DataMember]
        public int? KYOURYOKU_GYOUSHA_NO { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 集計KG
        /// </summary>
        [DataMember]
        public decimal? SHUKEI_KG { get; set; }
    }
}
