using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 掛率Henshu
    /// </summary>
    [DataContract]
    public partial class UdtKakeritsuHenshu : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public long? BUKEN_NO { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// 業者名称
        /// </summary>
        [DataMember]
        public string GYOSHA_NM { get; set; }

        /// <summary>
        /// HENKOUSATEI
        /// </summary>
        [DataMember]
        public decimal? HENKOU_SATEI { get; set; }

        /// <summary>
        /// HENKOUSATEIKG
        /// </summary>
        [DataMember]
        public decimal? HENKOU_SATEI_KG { get; set; }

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
        /// KEIHIKOMI
        /// </summary>
        [DataMember]
        public decimal KEIHIKOMI { get; set; }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public string MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// SATEI
        /// </summary>
        [DataMember]
        public decimal? SATEI { get; set; }

        /// <summary>
        /// SATEIKG
        /// </summary>
        [DataMember]
        public decimal? SATEI_KG { get; set; }

        /// <summary>
        /// TOU区分
        /// </summary>
        [DataMember]
        public string TOU_KBN { get; set; }

        /// <summary>
        /// TOU名称
        /// </summary>
        [DataMember]
        public string TOU_NM { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }
    }
}
