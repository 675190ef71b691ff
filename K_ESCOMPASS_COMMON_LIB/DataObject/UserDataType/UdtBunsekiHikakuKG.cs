using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// BunsekiHikakuKG
    /// </summary>
    [DataContract]
    public partial class UdtBunsekiHikakuKG : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// 物件Infomation
        /// </summary>
        [DataMember]
        public string BukenInfomation { get; set; }

        /// <summary>
        /// CATEGORY
        /// </summary>
        [DataMember]
        public string CATEGORY { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// 科目名称
        /// </summary>
        [DataMember]
        public string KAMOKU_NM { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 細目コード
        /// </summary>
        [DataMember]
        public string SAIMOKU_CD { get; set; }

        /// <summary>
        /// 細目名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_NM { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

        /// <summary>
        /// SYUKEICHI区分
        /// </summary>
        [DataMember]
        public int? SYUKEICHI_KBN { get; set; }

        /// <summary>
        /// Val
        /// </summary>
        [DataMember]
        public decimal Val { get; set; }
    }
}
