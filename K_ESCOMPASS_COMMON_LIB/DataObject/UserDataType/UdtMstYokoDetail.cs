using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstYokoDetail
    /// </summary>
    [DataContract]
    public partial class UdtMstYokoDetail : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// DELETEコード
        /// </summary>
        [DataMember]
        public string DELETE_CD { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int DISP_NO { get; set; }

        /// <summary>
        /// KOMOKUKIGO
        /// </summary>
        [DataMember]
        public string KOMOKU_KIGO { get; set; }

        /// <summary>
        /// KOMOKU名称
        /// </summary>
        [DataMember]
        public string KOMOKU_NM { get; set; }

        /// <summary>
        /// PAGENo
        /// </summary>
        [DataMember]
        public int? PAGE_NO { get; set; }

        /// <summary>
        /// SUBKOMOKUKIGO
        /// </summary>
        [DataMember]
        public string SUB_KOMOKU_KIGO { get; set; }

        /// <summary>
        /// SUBKOMOKU名称
        /// </summary>
        [DataMember]
        public string SUB_KOMOKU_NM { get; set; }
    }
}
