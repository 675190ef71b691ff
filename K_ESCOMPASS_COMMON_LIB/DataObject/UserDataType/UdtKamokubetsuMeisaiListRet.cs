using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Kamokubetsu明細一覧Ret
    /// </summary>
    [DataContract]
    public partial class UdtKamokubetsuMeisaiListRet : KUserDataTypeBase
    {
        /// <summary>
        /// AFTER部位名称
        /// </summary>
        [DataMember]
        public string AFTER_BUI_NM { get { return this._after_bui_nm; } set { if (value != this._after_bui_nm) { this._after_bui_nm = value; this.OnPropertyChanged(nameof(AFTER_BUI_NM)); } } } private string _after_bui_nm;

        /// <summary>
        /// AFTER明細備考
        /// </summary>
        [DataMember]
        public string AFTER_MEISAI_BIKO { get { return this._after_meisai_biko; } set { if (value != this._after_meisai_biko) { this._after_meisai_biko = value; this.OnPropertyChanged(nameof(AFTER_MEISAI_BIKO)); } } } private string _after_meisai_biko;

        /// <summary>
        /// AFTER明細COMMENT
        /// </summary>
        [DataMember]
        public string AFTER_MEISAI_COMMENT { get { return this._after_meisai_comment; } set { if (value != this._after_meisai_comment) { this._after_meisai_comment = value; this.OnPropertyChanged(nameof(AFTER_MEISAI_COMMENT)); } } } private string _after_meisai_comment;

        /// <summary>
        /// AFTER明細COMMENT2
        /// </summary>
        [DataMember]
        public string AFTER_MEISAI_COMMENT_2 { get { return this._after_meisai_comment_2; } set { if (value != this._after_meisai_comment_2) { this._after_meisai_comment_2 = value; this.OnPropertyChanged(nameof(AFTER_MEISAI_COMMENT_2)); } } } private string _after_meisai_comment_2;

        /// <summary>
        /// AFTER明細COMMENTCOLOR
        /// </summary>
        [DataMember]
        public int? AFTER_MEISAI_COMMENT_COLOR { get { return this._after_meisai_comment_color; } set { if (value != this._after_meisai_comment_color) { this._after_meisai_comment_color = value; this.OnPropertyChanged(nameof(AFTER_MEISAI_COMMENT_COLOR)); } } } private int? _after_meisai_comment_color;

        /// <summary>
        /// AFTER明細COMMENTCOLOR2
        /// </summary>
        [DataMember]
        public int? AFTER_MEISAI_COMMENT_COLOR_2 { get { return this._after_meisai_comment_color_2; } set { if (value != this._after_meisai_comment_color_2) { this._after_meisai_comment_color_2 = value; this.OnPropertyChanged(nameof(AFTER_MEISAI_COMMENT_COLOR_2)); } } } private int? _after_meisai_comment_color_2;

        /// <summary>
        /// AFTER明細名称
        /// </summary>
        [DataMember]
        public string AFTER_MEISAI_NM { get { return this._after_meisai_nm; } set { if (value != this._after_meisai_nm) { this._after_meisai_nm = value; this.OnPropertyChanged(nameof(AFTER_MEISAI_NM)); } } } private string _after_meisai_nm;

        /// <summary>
        /// AFTER明細TN
        /// </summary>
        [DataMember]
        public decimal? AFTER_MEISAI_TN { get { return this._after_meisai_tn; } set { if (value != this._after_meisai_tn) { this._after_meisai_tn = value; this.OnPropertyChanged(nameof(AFTER_MEISAI_TN)); } } } private decimal? _after_meisai_tn;

        /// <summary>
        /// AFTER単位コード
        /// </summary>
        [DataMember]
        public string AFTER_TANI_CD { get { return this._after_tani_cd; } set { if (value != this._after_tani_cd) { this._after_tani_cd = value; this.OnPropertyChanged(nameof(AFTER_TANI_CD)); } } } private string _after_tani_cd;

        /// <summary>
        /// AFTER単位名称
        /// </summary>
        [DataMember]
        public string AFTER_TANI_NM { get { return this._after_tani_nm; } set { if (value != this._after_tani_nm) { this._after_tani_nm = value; this.OnPropertyChanged(nameof(AFTER_TANI_NM)); } } } private string _after_tani_nm;

        /// <summary>
        /// AFTER摘要名称
        /// </summary>
        [DataMember]
        public string AFTER_TEKIYO_NM { get { return this._after_tekiyo_nm; } set { if (value != this._after_tekiyo_nm) { this._after_tekiyo_nm = value; this.OnPropertyChanged(nameof(AFTER_TEKIYO_NM)); } } } private string _after_tekiyo_nm;

        /// <summary>
        /// AKAGYU区分
        /// </summary>
        [DataMember]
        public int AKA_GYU_KBN { get { return this._aka_gyu_kbn; } set { if (value != this._aka_gyu_kbn) { this._aka_gyu_kbn = value; this.OnPropertyChanged(nameof(AKA_GYU_KBN)); } } } private int _aka_gyu_kbn;

        /// <summary>
        /// BECBKNICHIITEM区分
        /// </summary>
        [DataMember]
        public object BECBK_NICHI_ITEM_KBN { get { return this._becbk_nichi_item_kbn; } set { if (value != this._becbk_nichi_item_kbn) { this._becbk_nichi_item_kbn = value; this.OnPropertyChanged(nameof(BECBK_NICHI_ITEM_KBN)); } } } private object _becbk_nichi_item_kbn;

        /// <summary>
        /// BECBKNICHI科目区分
        /// </summary>
        [DataMember]
        public object BECBK_NICHI_KAMOKU_KBN { get { return this._becbk_nichi_kamoku_kbn; } set { if (value != this._becbk_nichi_kamoku_kbn) { this._becbk_nichi_kamoku_kbn = value; this.OnPropertyChanged(nameof(BECBK_NICHI_KAMOKU_KBN)); } } } private object _becbk_nichi_kamoku_kbn;

        /// <summary>
        /// BECBKNICHISEDE区分
        /// </summary>
        [DataMember]
        public object BECBK_NICHI_SEDE_KBN { get { return this._becbk_nichi_sede_kbn; } set { if (value != this._becbk_nichi_sede_kbn) { this._becbk_nichi_sede_kbn = value; this.OnPropertyChanged(nameof(BECBK_NICHI_SEDE_KBN)); } } } private object _becbk_nichi_sede_kbn;

        /// <summary>
        /// BECBKYAGO区分
        /// </summary>
        [DataMember]
        public object BECBK_YAGO_KBN { get { return this._becbk_yago_kbn; } set { if (value != this._becbk_yago_kbn) { this._becbk_yago_kbn = value; this.OnPropertyChanged(nameof(BECBK_YAGO_KBN)); } } } private object _becbk_yago_kbn;

        /// <summary>
        /// BEFORE部位名称
        /// </summary>
        [DataMember]
        public string BEFORE_BUI_NM { get { return this._before_bui_nm; } set { if (value != this._before_bui_nm) { this._before_bui_nm = value; this.OnPropertyChanged(nameof(BEFORE_BUI_NM)); } } } private string _before_bui_nm;

        /// <summary>
        /// BEFORE明細COMMENTCOLOR
        /// </summary>
        [DataMember]
        public int? BEFORE_MEISAI_COMMENT_COLOR { get { return this._before_meisai_comment_color; } set { if (value != this._before_meisai_comment_color) { this._before_meisai_comment_color = value; this.OnPropertyChanged(nameof(BEFORE_MEISAI_COMMENT_COLOR)); } } } private int? _before_meisai_comment_color;

        /// <summary>
        /// BEFORE明細COMMENTCOLOR2
        /// </summary>
        [DataMember]
        public int? BEFORE_MEISAI_COMMENT_COLOR_2 { get { return this._before_meisai_comment_color_2; } set { if (value != this._before_meisai_comment_color_2) { this._before_meisai_comment_color_2 = value; this.OnPropertyChanged(nameof(BEFORE_MEISAI_COMMENT_COLOR_2)); } } } private int? _before_meisai_comment_color_2;

        /// <summary>
        /// BEFORE明細名称
        /// </summary>
        [DataMember]
        public string BEFORE_MEISAI_NM { get { return this._before_meisai_nm; } set { if (value != this._before_meisai_nm) { this._before_meisai_nm = value; this.OnPropertyChanged(nameof(BEFORE_MEISAI_NM)); } } } private string _before_meisai_nm;

        /// <summary>
        /// BEFORE明細TN
        /// </summary>
        [DataMember]
        public decimal? BEFORE_MEISAI_TN { get { return this._before_meisai_tn; } set { if (value != this._before_meisai_tn) { this._before_meisai_tn = value; this.OnPropertyChanged(nameof(BEFORE_MEISAI_TN)); } } } private decimal? _before_meisai_tn;

        /// <summary>
        /// BEFORE名称コード
        /// </summary>
        [DataMember]
        public string BEFORE_MEISHO_CD { get { return this._before_meisho_cd; } set { if (value != this._before_meisho_cd) { this._before_meisho_cd = value; this.OnPropertyChanged(nameof(BEFORE_MEISHO_CD)); } } } private string _before_meisho_cd;

        /// <summary>
        /// BEFORE単位コード
        /// </summary>
        [DataMember]
        public string BEFORE_TANI_CD { get { return this._before_tani_cd; } set { if (value != this._before_tani_cd) { this._before_tani_cd = value; this.OnPropertyChanged(nameof(BEFORE_TANI_CD)); } } } private string _before_tani_cd;

        /// <summary>
        /// BEFORE単位名称
        /// </summary>
        [DataMember]
        public string BEFORE_TANI_NM { get { return this._before_tani_nm; } set { if (value != this._before_tani_nm) { this._before_tani_nm = value; this.OnPropertyChanged(nameof(BEFORE_TANI_NM)); } } } private string _before_tani_nm;

        /// <summary>
        /// BEFORE摘要コード
        /// </summary>
        [DataMember]
        public string BEFORE_TEKIYO_CD { get { return this._before_tekiyo_cd; } set { if (value != this._before_tekiyo_cd) { this._before_tekiyo_cd = value; this.OnPropertyChanged(nameof(BEFORE_TEKIYO_CD)); } } } private string _before_tekiyo_cd;

        /// <summary>
        /// BEFORE摘要名称
        /// </summary>
        [DataMember]
        public string BEFORE_TEKIYO_NM { get { return this._before_tekiyo_nm; } set { if (value != this._before_tekiyo_nm) { this._before_tekiyo_nm = value; this.OnPropertyChanged(nameof(BEFORE_TEKIYO_NM)); } } } private string _before_tekiyo_nm;

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int? _buken_no;

        /// <summary>
        /// BUKKENNo
        /// </summary>
        [DataMember]
        public object BUKKEN_NO { get { return this._bukken_no; } set { if (value != this._bukken_no) { this._bukken_no = value; this.OnPropertyChanged(nameof(BUKKEN_NO)); } } } private object _bukken_no;

        /// <summary>
        /// COW区分
        /// </summary>
        [DataMember]
        public int? COW_KBN { get { return this._cow_kbn; } set { if (value != this._cow_kbn) { this._cow_kbn = value; this.OnPropertyChanged(nameof(COW_KBN)); } } } private int? _cow_kbn;

        /// <summary>
        /// CTRL単価金額
        /// </summary>
        [DataMember]
        public object CTRL_TANKA_KINGAKU { get { return this._ctrl_tanka_kingaku; } set { if (value != this._ctrl_tanka_kingaku) { this._ctrl_tanka_kingaku = value; this.OnPropertyChanged(nameof(CTRL_TANKA_KINGAKU)); } } } private object _ctrl_tanka_kingaku;

        /// <summary>
        /// FORMULA
        /// </summary>
        [DataMember]
        public object FORMULA { get { return this._formula; } set { if (value != this._formula) { this._formula = value; this.OnPropertyChanged(nameof(FORMULA)); } } } private object _formula;

        /// <summary>
        /// HYOJISHODENSHUBUN
        /// </summary>
        [DataMember]
        public object HYOJISHO_DENSHU_BUN { get { return this._hyojisho_denshu_bun; } set { if (value != this._hyojisho_denshu_bun) { this._hyojisho_denshu_bun = value; this.OnPropertyChanged(nameof(HYOJISHO_DENSHU_BUN)); } } } private object _hyojisho_denshu_bun;

        /// <summary>
        /// HYOJISHO科目コード
        /// </summary>
        [DataMember]
        public object HYOJISHO_KAMOKU_CD { get { return this._hyojisho_kamoku_cd; } set { if (value != this._hyojisho_kamoku_cd) { this._hyojisho_kamoku_cd = value; this.OnPropertyChanged(nameof(HYOJISHO_KAMOKU_CD)); } } } private object _hyojisho_kamoku_cd;

        /// <summary>
        /// HYOJISHO科目名称
        /// </summary>
        [DataMember]
        public object HYOJISHO_KAMOKU_NM { get { return this._hyojisho_kamoku_nm; } set { if (value != this._hyojisho_kamoku_nm) { this._hyojisho_kamoku_nm = value; this.OnPropertyChanged(nameof(HYOJISHO_KAMOKU_NM)); } } } private object _hyojisho_kamoku_nm;

        /// <summary>
        /// ITEMKANSANフラグ
        /// </summary>
        [DataMember]
        public string ITEM_KANSAN_FLG { get { return this._item_kansan_flg; } set { if (value != this._item_kansan_flg) { this._item_kansan_flg = value; this.OnPropertyChanged(nameof(ITEM_KANSAN_FLG)); } } } private string _item_kansan_flg;

        /// <summary>
        /// ITEMSHIYOUNIT
        /// </summary>
        [DataMember]
        public object ITEM_SHIYO_UNIT { get { return this._item_shiyo_unit; } set { if (value != this._item_shiyo_unit) { this._item_shiyo_unit = value; this.OnPropertyChanged(nameof(ITEM_SHIYO_UNIT)); } } } private object _item_shiyo_unit;

        /// <summary>
        /// JOKEN一覧
        /// </summary>
        [DataMember]
        public object JOKEN_LIST { get { return this._joken_list; } set { if (value != this._joken_list) { this._joken_list = value; this.OnPropertyChanged(nameof(JOKEN_LIST)); } } } private object _joken_list;

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get { return this._kamoku_cd; } set { if (value != this._kamoku_cd) { this._kamoku_cd = value; this.OnPropertyChanged(nameof(KAMOKU_CD)); } } } private string _kamoku_cd;

        /// <summary>
        /// KANSANJOKEN一覧
        /// </summary>
        [DataMember]
        public object KANSAN_JOKEN_LIST { get { return this._kansan_joken_list; } set { if (value != this._kansan_joken_list) { this._kansan_joken_list = value; this.OnPropertyChanged(nameof(KANSAN_JOKEN_LIST)); } } } private object _kansan_joken_list;

        /// <summary>
        /// 金額
        /// </summary>
        [DataMember]
        public object KINGAKU { get { return this._kingaku; } set { if (value != this._kingaku) { this._kingaku = value; this.OnPropertyChanged(nameof(KINGAKU)); } } } private object _kingaku;

        /// <summary>
        /// 金額CALC
        /// </summary>
        [DataMember]
        public object KINGAKU_CALC { get { return this._kingaku_calc; } set { if (value != this._kingaku_calc) { this._kingaku_calc = value; this.OnPropertyChanged(nameof(KINGAKU_CALC)); } } } private object _kingaku_calc;

        /// <summary>
        /// 金額KAKUTEI
        /// </summary>
        [DataMember]
        public decimal? KINGAKU_KAKUTEI { get { return this._kingaku_kakutei; } set { if (value != this._kingaku_kakutei) { this._kingaku_kakutei = value; this.OnPropertyChanged(nameof(KINGAKU_KAKUTEI)); } } } private decimal? _kingaku_kakutei;

        /// <summary>
        /// 金額KENSAKUJOKEN
        /// </summary>
        [DataMember]
        public object KINGAKU_KENSAKU_JOKEN { get { return this._kingaku_kensaku_joken; } set { if (value != this._kingaku_kensaku_joken) { this._kingaku_kensaku_joken = value; this.OnPropertyChanged(nameof(KINGAKU_KENSAKU_JOKEN)); } } } private object _kingaku_kensaku_joken;

        /// <summary>
        /// 金額SEIKYU
        /// </summary>
        [DataMember]
        public decimal? KINGAKU_SEIKYU { get { return this._kingaku_seikyu; } set { if (value != this._kingaku_seikyu) { this._kingaku_seikyu = value; this.OnPropertyChanged(nameof(KINGAKU_SEIKYU)); } } } private decimal? _kingaku_seikyu;

        /// <summary>
        /// KYODOKUBUN区分
        /// </summary>
        [DataMember]
        public object KYODOKUBUN_KBN { get { return this._kyodokubun_kbn; } set { if (value != this._kyodokubun_kbn) { this._kyodokubun_kbn = value; this.OnPropertyChanged(nameof(KYODOKUBUN_KBN)); } } } private object _kyodokubun_kbn;

        /// <summary>
        /// キー
        /// </summary>
        [DataMember]
        public int Key { get { return this._key; } set { if (value != this._key) { this._key = value; this.OnPropertyChanged(nameof(Key)); } } } private int _key;

        /// <summary>
        /// 明細CALC
        /// </summary>
        [DataMember]
        public decimal? MEISAI_CALC { get { return this._meisai_calc; } set { if (value != this._meisai_calc) { this._meisai_calc = value; this.OnPropertyChanged(nameof(MEISAI_CALC)); } } } private decimal? _meisai_calc;

        /// <summary>
        /// 明細COUNT
        /// </summary>
        [DataMember]
        public int? MEISAI_COUNT { get { return this._meisai_count; } set { if (value != this._meisai_count) { this._meisai_count = value; this.OnPropertyChanged(nameof(MEISAI_COUNT)); } } } private int? _meisai_count;

        /// <summary>
        /// 明細SU
        /// </summary>
        [DataMember]
        public decimal? MEISAI_SU { get { return this._meisai_su; } set { if (value != this._meisai_su) { this._meisai_su = value; this.OnPropertyChanged(nameof(MEISAI_SU)); } } } private decimal? _meisai_su;

        /// <summary>
        /// 見積金額
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_KINGAKU { get { return this._mitsumori_kingaku; } set { if (value != this._mitsumori_kingaku) { this._mitsumori_kingaku = value; this.OnPropertyChanged(nameof(MITSUMORI_KINGAKU)); } } } private decimal? _mitsumori_kingaku;

        /// <summary>
        /// 見積RECNO1
        /// </summary>
        [DataMember]
        public string MITSUMORI_REC_NO1 { get { return this._mitsumori_rec_no1; } set { if (value != this._mitsumori_rec_no1) { this._mitsumori_rec_no1 = value; this.OnPropertyChanged(nameof(MITSUMORI_REC_NO1)); } } } private string _mitsumori_rec_no1;

        /// <summary>
        /// 見積RECNO2
        /// </summary>
        [DataMember]
        public string MITSUMORI_REC_NO2 { get { return this._mitsumori_rec_no2; } set { if (value != this._mitsumori_rec_no2) { this._mitsumori_rec_no2 = value; this.OnPropertyChanged(nameof(MITSUMORI_REC_NO2)); } } } private string _mitsumori_rec_no2;

        /// <summary>
        /// 見積RECNO3
        /// </summary>
        [DataMember]
        public string MITSUMORI_REC_NO3 { get { return this._mitsumori_rec_no3; } set { if (value != this._mitsumori_rec_no3) { this._mitsumori_rec_no3 = value; this.OnPropertyChanged(nameof(MITSUMORI_REC_NO3)); } } } private string _mitsumori_rec_no3;

        /// <summary>
        /// 見積RECNO4
        /// </summary>
        [DataMember]
        public string MITSUMORI_REC_NO4 { get { return this._mitsumori_rec_no4; } set { if (value != this._mitsumori_rec_no4) { this._mitsumori_rec_no4 = value; this.OnPropertyChanged(nameof(MITSUMORI_REC_NO4)); } } } private string _mitsumori_rec_no4;

        /// <summary>
        /// 見積単価
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_TANKA { get { return this._mitsumori_tanka; } set { if (value != this._mitsumori_tanka) { this._mitsumori_tanka = value; this.OnPropertyChanged(nameof(MITSUMORI_TANKA)); } } } private decimal? _mitsumori_tanka;

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get { return this._moto_tei_kbn; } set { if (value != this._moto_tei_kbn) { this._moto_tei_kbn = value; this.OnPropertyChanged(nameof(MOTO_TEI_KBN)); } } } private int? _moto_tei_kbn;

        /// <summary>
        /// NAIGAI区分
        /// </summary>
        [DataMember]
        public string NAIGAI_KBN { get { return this._naigai_kbn; } set { if (value != this._naigai_kbn) { this._naigai_kbn = value; this.OnPropertyChanged(nameof(NAIGAI_KBN)); } } } private string _naigai_kbn;

        /// <summary>
        /// 行ID
        /// </summary>
        [DataMember]
        public object ROW_ID { get { return this._row_id; } set { if (value != this._row_id) { this._row_id = value; this.OnPropertyChanged(nameof(ROW_ID)); } } } private object _row_id;

        /// <summary>
        /// SEIKYURECORDNo
        /// </summary>
        [DataMember]
        public object SEIKYU_RECORD_NO { get { return this._seikyu_record_no; } set { if (value != this._seikyu_record_no) { this._seikyu_record_no = value; this.OnPropertyChanged(nameof(SEIKYU_RECORD_NO)); } } } private object _seikyu_record_no;

        /// <summary>
        /// SEKISANRECORDNo
        /// </summary>
        [DataMember]
        public object SEKISAN_RECORD_NO { get { return this._sekisan_record_no; } set { if (value != this._sekisan_record_no) { this._sekisan_record_no = value; this.OnPropertyChanged(nameof(SEKISAN_RECORD_NO)); } } } private object _sekisan_record_no;

        /// <summary>
        /// SEQNo
        /// </summary>
        [DataMember]
        public long? SEQ_NO { get { return this._seq_no; } set { if (value != this._seq_no) { this._seq_no = value; this.OnPropertyChanged(nameof(SEQ_NO)); } } } private long? _seq_no;

        /// <summary>
        /// SHIYOUNIT
        /// </summary>
        [DataMember]
        public object SHIYO_UNIT { get { return this._shiyo_unit; } set { if (value != this._shiyo_unit) { this._shiyo_unit = value; this.OnPropertyChanged(nameof(SHIYO_UNIT)); } } } private object _shiyo_unit;

        /// <summary>
        /// SHIYOUNITCALC
        /// </summary>
        [DataMember]
        public object SHIYO_UNIT_CALC { get { return this._shiyo_unit_calc; } set { if (value != this._shiyo_unit_calc) { this._shiyo_unit_calc = value; this.OnPropertyChanged(nameof(SHIYO_UNIT_CALC)); } } } private object _shiyo_unit_calc;

        /// <summary>
        /// SHIYOUNITSEIKYU
        /// </summary>
        [DataMember]
        public object SHIYO_UNIT_SEIKYU { get { return this._shiyo_unit_seikyu; } set { if (value != this._shiyo_unit_seikyu) { this._shiyo_unit_seikyu = value; this.OnPropertyChanged(nameof(SHIYO_UNIT_SEIKYU)); } } } private object _shiyo_unit_seikyu;

        /// <summary>
        /// SHIYOUNIT単位
        /// </summary>
        [DataMember]
        public object SHIYO_UNIT_TANI { get { return this._shiyo_unit_tani; } set { if (value != this._shiyo_unit_tani) { this._shiyo_unit_tani = value; this.OnPropertyChanged(nameof(SHIYO_UNIT_TANI)); } } } private object _shiyo_unit_tani;

        /// <summary>
        /// SHIYOUNIT単位CALC
        /// </summary>
        [DataMember]
        public object SHIYO_UNIT_TANI_CALC { get { return this._shiyo_unit_tani_calc; } set { if (value != this._shiyo_unit_tani_calc) { this._shiyo_unit_tani_calc = value; this.OnPropertyChanged(nameof(SHIYO_UNIT_TANI_CALC)); } } } private object _shiyo_unit_tani_calc;

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get { return this._shumoku_cd; } set { if (value != this._shumoku_cd) { this._shumoku_cd = value; this.OnPropertyChanged(nameof(SHUMOKU_CD)); } } } private string _shumoku_cd;

        /// <summary>
        /// 数量KAKUTEI
        /// </summary>
        [DataMember]
        public decimal? SURYO_KAKUTEI { get { return this._suryo_kakutei; } set { if (value != this._suryo_kakutei) { this._suryo_kakutei = value; this.OnPropertyChanged(nameof(SURYO_KAKUTEI)); } } } private decimal? _suryo_kakutei;

        /// <summary>
        /// 単価CALC
        /// </summary>
        [DataMember]
        public decimal? TANKA_CALC { get { return this._tanka_calc; } set { if (value != this._tanka_calc) { this._tanka_calc = value; this.OnPropertyChanged(nameof(TANKA_CALC)); } } } private decimal? _tanka_calc;

        /// <summary>
        /// 単価KAKUTEI
        /// </summary>
        [DataMember]
        public decimal? TANKA_KAKUTEI { get { return this._tanka_kakutei; } set { if (value != this._tanka_kakutei) { this._tanka_kakutei = value; this.OnPropertyChanged(nameof(TANKA_KAKUTEI)); } } } private decimal? _tanka_kakutei;

        /// <summary>
        /// 単価KENSAKUJOKEN
        /// </summary>
        [DataMember]
        public object TANKA_KENSAKU_JOKEN { get { return this._tanka_kensaku_joken; } set { if (value != this._tanka_kensaku_joken) { this._tanka_kensaku_joken = value; this.OnPropertyChanged(nameof(TANKA_KENSAKU_JOKEN)); } } } private object _tanka_kensaku_joken;

        /// <summary>
        /// TEISEKISHUTOKUJOKEN
        /// </summary>
        [DataMember]
        public object TEISEKI_SHUTOKU_JOKEN { get { return this._teiseki_shutoku_joken; } set { if (value != this._teiseki_shutoku_joken) { this._teiseki_shutoku_joken = value; this.OnPropertyChanged(nameof(TEISEKI_SHUTOKU_JOKEN)); } } } private object _teiseki_shutoku_joken;

        /// <summary>
        /// TEI日付
        /// </summary>
        [DataMember]
        public string TEI_DATE { get { return this._tei_date; } set { if (value != this._tei_date) { this._tei_date = value; this.OnPropertyChanged(nameof(TEI_DATE)); } } } private string _tei_date;

        /// <summary>
        /// TORIHIKISAKIITEMコード
        /// </summary>
        [DataMember]
        public string TORIHIKISAKI_ITEM_CD { get { return this._torihikisaki_item_cd; } set { if (value != this._torihikisaki_item_cd) { this._torihikisaki_item_cd = value; this.OnPropertyChanged(nameof(TORIHIKISAKI_ITEM_CD)); } } } private string _torihikisaki_item_cd;

        /// <summary>
        /// TORIHIKISAKIITEM名称
        /// </summary>
        [DataMember]
        public object TORIHIKISAKI_ITEM_NM { get { return this._torihikisaki_item_nm; } set { if (value != this._torihikisaki_item_nm) { this._torihikisaki_item_nm = value; this.OnPropertyChanged(nameof(TORIHIKISAKI_ITEM_NM)); } } } private object _torihikisaki_item_nm;

        /// <summary>
        /// TORIHIKISAKI科目コード
        /// </summary>
        [DataMember]
        public string TORIHIKISAKI_KAMOKU_CD { get { return this._torihikisaki_kamoku_cd; } set { if (value != this._torihikisaki_kamoku_cd) { this._torihikisaki_kamoku_cd = value; this.OnPropertyChanged(nameof(TORIHIKISAKI_KAMOKU_CD)); } } } private string _torihikisaki_kamoku_cd;

        /// <summary>
        /// TORIHIKISAKI科目名称
        /// </summary>
        [DataMember]
        public object TORIHIKISAKI_KAMOKU_NM { get { return this._torihikisaki_kamoku_nm; } set { if (value != this._torihikisaki_kamoku_nm) { this._torihikisaki_kamoku_nm = value; this.OnPropertyChanged(nameof(TORIHIKISAKI_KAMOKU_NM)); } } } private object _torihikisaki_kamoku_nm;

        /// <summary>
        /// TORIHIKISAKISEDEコード
        /// </summary>
        [DataMember]
        public string TORIHIKISAKI_SEDE_CD { get { return this._torihikisaki_sede_cd; } set { if (value != this._torihikisaki_sede_cd) { this._torihikisaki_sede_cd = value; this.OnPropertyChanged(nameof(TORIHIKISAKI_SEDE_CD)); } } } private string _torihikisaki_sede_cd;

        /// <summary>
        /// TORIHIKISAKISEDE名称
        /// </summary>
        [DataMember]
        public object TORIHIKISAKI_SEDE_NM { get { return this._torihikisaki_sede_nm; } set { if (value != this._torihikisaki_sede_nm) { this._torihikisaki_sede_nm = value; this.OnPropertyChanged(nameof(TORIHIKISAKI_SEDE_NM)); } } } private object _torihikisaki_sede_nm;

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get { return this._update_cd; } set { if (value != this._update_cd) { this._update_cd = value; this.OnPropertyChanged(nameof(UPDATE_CD)); } } } private string _update_cd;

        /// <summary>
        /// Value
        /// </summary>
        [DataMember]
        public string Value { get { return this._value; } set { if (value != this._value) { this._value = value; this.OnPropertyChanged(nameof(Value)); } } } private string _value;

        /// <summary>
        /// 予算UNIT区分
        /// </summary>
        [DataMember]
        public object YOSAN_UNIT_KBN { get { return this._yosan_unit_kbn; } set { if (value != this._yosan_unit_kbn) { this._yosan_unit_kbn = value; this.OnPropertyChanged(nameof(YOSAN_UNIT_KBN)); } } } private object _yosan_unit_kbn;
    }
}
