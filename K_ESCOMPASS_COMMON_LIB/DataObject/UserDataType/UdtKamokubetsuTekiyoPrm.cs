using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Kamokubetsu摘要Prm
    /// </summary>
    [DataContract]
    public partial class UdtKamokubetsuTekiyoPrm : KUserDataTypeBase
    {
        /// <summary>
        /// AFTER表示No
        /// </summary>
        [DataMember]
        public int AFTER_DISP_NO { get; set; }

        /// <summary>
        /// AFTER摘要名称
        /// </summary>
        [DataMember]
        public string AFTER_TEKIYO_NM { get; set; }

        /// <summary>
        /// BEFORE部位名称
        /// </summary>
        [DataMember]
        public string BEFORE_BUI_NM { get; set; }

        /// <summary>
        /// BEFORE明細名称
        /// </summary>
        [DataMember]
        public string BEFORE_MEISAI_NM { get; set; }

        /// <summary>
        /// BEFORE明細TN
        /// </summary>
        [DataMember]
        public decimal? BEFORE_MEISAI_TN { get; set; }

        /// <summary>
        /// BEFORE名称コード
        /// </summary>
        [DataMember]
        public string BEFORE_MEISHO_CD { get; set; }

        /// <summary>
        /// BEFORE単位コード
        /// </summary>
        [DataMember]
        public string BEFORE_TANI_CD { get; set; }

        /// <summary>
        /// BEFORE単位名称
        /// </summary>
        [DataMember]
        public string BEFORE_TANI_NM { get; set; }

        /// <summary>
        /// BEFORE摘要コード
        /// </summary>
        [DataMember]
        public string BEFORE_TEKIYO_CD { get; set; }

        /// <summary>
        /// BEFORE摘要名称
        /// </summary>
        [DataMember]
        public string BEFORE_TEKIYO_NM { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// NAIGAI区分
        /// </summary>
        [DataMember]
        public string NAIGAI_KBN { get; set; }

        /// <summary>
        /// SEQNo
        /// </summary>
        [DataMember]
        public long? SEQ_NO { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
