using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO表紙Detail
    /// </summary>
    [DataContract]
    public partial class UdtIOHyoshiDetail : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// 表紙No
        /// </summary>
        [DataMember]
        public int HYOSHI_NO { get; set; }

        /// <summary>
        /// 仮内訳No
        /// </summary>
        [DataMember]
        public long? KARI_UCHIWAKE_NO { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 単位コード
        /// </summary>
        [DataMember]
        public string TANI_CD { get; set; }

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM { get; set; }

        /// <summary>
        /// TEKIYO1名称
        /// </summary>
        [DataMember]
        public string TEKIYO1_NM { get; set; }

        /// <summary>
        /// TEKIYO2名称
        /// </summary>
        [DataMember]
        public string TEKIYO2_NM { get; set; }

        /// <summary>
        /// TEKIYO3名称
        /// </summary>
        [DataMember]
        public string TEKIYO3_NM { get; set; }

        /// <summary>
        /// 内訳備考
        /// </summary>
        [DataMember]
        public string UCHIWAKE_BIKO { get; set; }

        /// <summary>
        /// 内訳KG
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_KG { get; set; }

        /// <summary>
        /// 内訳名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NM { get; set; }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get; set; }

        /// <summary>
        /// 内訳SU
        /// </summary>
        [DataMember]
        public double? UCHIWAKE_SU { get; set; }

        /// <summary>
        /// 内訳SUUCHI区分
        /// </summary>
        [DataMember]
        public int UCHIWAKE_SU_UCHI_KBN { get; set; }

        /// <summary>
        /// 内訳TN
        /// </summary>
        [DataMember]
        public double? UCHIWAKE_TN { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }

        /// <summary>
        /// 記号名称（記号や見出しの際に使用される）
        /// </summary>
        [DataMember]
        public string KIGO_NM { get; set; }

        /// <summary>
        /// 数量/歩掛
        /// </summary>
        [DataMember]
        public string UCHIWAKE_SU_RT { get; set; }

        /// <summary>
        /// 数量/計算式
        /// </summary>
        [DataMember]
        public string UCHIWAKE_SU_KEISANSHIKI { get; set; }

        /// <summary>
        /// 数量/四捨五入区分(1;四捨五入 2;小数点切捨て 3;小数点切上げ)
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SU_SHOSU_KETA { get; set; }

        /// <summary>
        /// 単価/歩掛
        /// </summary>
        [DataMember]
        public decimal? UCHIWAKE_TN_RT { get; set; }

        /// <summary>
        /// 単価/計算式
        /// </summary>
        [DataMember]
        public string UCHIWAKE_TN_KEISANSHIKI { get; set; }

        /// <summary>
        /// 単価/四捨五入区分(1;四捨五入 2;小数点切捨て 3;小数点切上げ)
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_TN_SHOSU_KETA { get; set; }

        /// <summary>
        /// 削除フラグ
        /// </summary>
        [DataMember]
        public bool? HAIJO_FLG { get; set; }

        /// <summary>
        /// 金額内訳区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_KIN_UCHI_KBN { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtIOHyoshiDetail()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOHyoshiDetail(object source)
        {
            if (source != null)
            {
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
