using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// KoujitaikeiNoInfoTree：工事体系（内訳・明細）の節の選択と金額の状態
    /// </summary>
    public partial class VmKoujitaikeiNoInfoTree
    {
        /// <summary>選択されているか</summary>
        [DataMember]
        public bool? IS_SELECT { get; set; }

        /// <summary>科目識別番号</summary>
        [DataMember]
        public int? KMK_IDN_SEQ { get; set; }

        /// <summary>内訳か（false：明細）</summary>
        [DataMember]
        public bool? IS_UCHIWAKE { get; set; }

        /// <summary>明細の金額</summary>
        [DataMember]
        public decimal? BI_KIN { get; set; }

        /// <summary>明細の単価</summary>
        [DataMember]
        public decimal? BI_TNAK { get; set; }

        /// <summary>内訳の名称</summary>
        [DataMember]
        public string UCHIWK_MEISHO { get; set; }

        /// <summary>内訳の金額</summary>
        [DataMember]
        public decimal? UCHIWK_KINGAK { get; set; }

        /// <summary>内訳の単価</summary>
        [DataMember]
        public decimal? UCHIWK_TANKA { get; set; }

        /// <summary>内訳の数量</summary>
        [DataMember]
        public decimal? UCHIWK_SUURYO { get; set; }

        /// <summary>内訳の数量の計算式</summary>
        [DataMember]
        public string UCHIWK_SUURYOU_SIKI { get; set; }

        /// <summary>子の数</summary>
        [DataMember]
        public int CHILD_ITEM_COUNT { get; set; }

        /// <summary>金額の元（直接入力など）</summary>
        [DataMember]
        public string SRC_ARRAY { get; set; }

        /// <summary>概算種別</summary>
        [DataMember]
        public int? GAISAN_SBT_SEQ { get; set; }

        /// <summary>数量があるか</summary>
        [DataMember]
        public bool? SUURYOU_FLG { get; set; }

        /// <summary>単価なしか</summary>
        [DataMember]
        public bool? TANKA_NASI_FLG { get; set; }

        /// <summary>金額なしか</summary>
        [DataMember]
        public bool? KINGAK_NASI_FLG { get; set; }
    }
}
