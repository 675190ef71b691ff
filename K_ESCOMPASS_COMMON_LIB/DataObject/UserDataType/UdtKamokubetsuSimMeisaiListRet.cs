using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// KamokubetsuSim明細一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtKamokubetsuSimMeisaiListRet : KUserDataTypeBase
    {
        /// <summary>
        /// AFTER明細名称
        /// </summary>
        [DataMember]
        public string AFTER_MEISAI_NM { get; set; }

        /// <summary>
        /// AFTER明細TN
        /// </summary>
        [DataMember]
        public decimal? AFTER_MEISAI_TN { get; set; }

        /// <summary>
        /// AFTER単位名称
        /// </summary>
        [DataMember]
        public string AFTER_TANI_NM { get; set; }

        /// <summary>
        /// AFTER摘要名称
        /// </summary>
        [DataMember]
        public string AFTER_TEKIYO_NM { get; set; }

        /// <summary>
        /// BEFORE明細TN
        /// </summary>
        [DataMember]
        public decimal? BEFORE_MEISAI_TN { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// 明細COMMENT
        /// </summary>
        [DataMember]
        public string MEISAI_COMMENT { get; set; }

        /// <summary>
        /// 明細COMMENT2
        /// </summary>
        [DataMember]
        public string MEISAI_COMMENT_2 { get; set; }

        /// <summary>
        /// 明細COMMENTCOLOR
        /// </summary>
        [DataMember]
        public string MEISAI_COMMENT_COLOR { get; set; }

        /// <summary>
        /// 明細COMMENTCOLOR2
        /// </summary>
        [DataMember]
        public string MEISAI_COMMENT_COLOR_2 { get; set; }

        /// <summary>
        /// 明細COUNT
        /// </summary>
        [DataMember]
        public int? MEISAI_COUNT { get; set; }

        /// <summary>
        /// 明細SU
        /// </summary>
        [DataMember]
        public decimal? MEISAI_SU { get; set; }

        /// <summary>
        /// MEITNKOTEIフラグ
        /// </summary>
        [DataMember]
        public bool? MEI_TN_KOTEI_FLG { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 行No
        /// </summary>
        [DataMember]
        public int? ROW_NO { get; set; }

        /// <summary>
        /// SEQNo
        /// </summary>
        [DataMember]
        public long? SEQ_NO { get; set; }

        /// <summary>
        /// TN変更RT
        /// </summary>
        [DataMember]
        public string TN_HENKO_RT { get; set; }

        /// <summary>
        /// TN変更選択フラグ
        /// </summary>
        [DataMember]
        public bool? TN_HENKO_SENTAKU_FLG { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtKamokubetsuSimMeisaiListRet()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtKamokubetsuSimMeisaiListRet(object source)
        {
            if (source != null)
            {
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
