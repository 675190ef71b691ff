/*
 * Holds one detail record of settings values that can be carried both by DataContract
 * serialization and by binary serialization through the Serializable attribute. Every setter
 * compares the incoming value with its backing field, and only when they differ stores it and
 * raises OnPropertyChanged with the property's name, so assigning an equal value raises no
 * notification. Nullable comparison is lifted, so null to 0 or null to false counts as a change,
 * while null to null does not. For the decimal properties, 1.0m and 1.00m compare equal, so
 * replacing one with the other raises nothing and the stored scale stays as it was. Strings
 * compare by content, not by reference.
 */
using System;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO物件設定Detail
    /// </summary>
    [DataContract]
    [Serializable]
    public partial class UdtIOBukenSeteiDetail : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int? _buken_no;

        /// <summary>
        /// DEFAULTSUMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? DEFAULT_SU_MOTO_TEI_KBN { get { return this._default_su_moto_tei_kbn; } set { if (value != this._default_su_moto_tei_kbn) { this._default_su_moto_tei_kbn = value; this.OnPropertyChanged(nameof(DEFAULT_SU_MOTO_TEI_KBN)); } } } private int? _default_su_moto_tei_kbn;

        /// <summary>
        /// DEFAULTTNMOTOTEI区分
        /// </summary>
        [DataMember]
        public int? DEFAULT_TN_MOTO_TEI_KBN { get { return this._default_tn_moto_tei_kbn; } set { if (value != this._default_tn_moto_tei_kbn) { this._default_tn_moto_tei_kbn = value; this.OnPropertyChanged(nameof(DEFAULT_TN_MOTO_TEI_KBN)); } } } private int? _default_tn_moto_tei_kbn;

        /// <summary>
        /// FUKUGOフラグ
        /// </summary>
        [DataMember]
        public bool? FUKUGO_FLG { get { return this._fukugo_flg; } set { if (value != this._fukugo_flg) { this._fukugo_flg = value; this.OnPropertyChanged(nameof(FUKUGO_FLG)); } } } private bool? _fukugo_flg;

        /// <summary>
        /// FUKUGOHOSHIKI区分
        /// </summary>
        [DataMember]
        public int? FUKUGO_HOSHIKI_KBN { get { return this._fukugo_hoshiki_kbn; } set { if (value != this._fukugo_hoshiki_kbn) { this._fukugo_hoshiki_kbn = value; this.OnPropertyChanged(nameof(FUKUGO_HOSHIKI_KBN)); } } } private int? _fukugo_hoshiki_kbn;

        /// <summary>
        /// GAMENBACKCOLOR
        /// </summary>
        [DataMember]
        public int? GAMEN_BACK_COLOR { get { return this._gamen_back_color; } set { if (value != this._gamen_back_color) { this._gamen_back_color = value; this.OnPropertyChanged(nameof(GAMEN_BACK_COLOR)); } } } private int? _gamen_back_color;

        /// <summary>
        /// HYOJIYORETSU名称
        /// </summary>
        [DataMember]
        public string HYOJIYO_RETSU_MEISHO { get { return this._hyojiyo_retsu_meisho; } set { if (value != this._hyojiyo_retsu_meisho) { this._hyojiyo_retsu_meisho = value; this.OnPropertyChanged(nameof(HYOJIYO_RETSU_MEISHO)); } } } private string _hyojiyo_retsu_meisho;

        /// <summary>
        /// 表示単価KAKUNIN名称
        /// </summary>
        [DataMember]
        public string HYOJI_TANKA_KAKUNIN_MEISHO { get { return this._hyoji_tanka_kakunin_meisho; } set { if (value != this._hyoji_tanka_kakunin_meisho) { this._hyoji_tanka_kakunin_meisho = value; this.OnPropertyChanged(nameof(HYOJI_TANKA_KAKUNIN_MEISHO)); } } } private string _hyoji_tanka_kakunin_meisho;

        /// <summary>
        /// MOKUHYOKG
        /// </summary>
        [DataMember]
        public decimal? MOKUHYO_KG { get { return this._mokuhyo_kg; } set { if (value != this._mokuhyo_kg) { this._mokuhyo_kg = value; this.OnPropertyChanged(nameof(MOKUHYO_KG)); } } } private decimal? _mokuhyo_kg;

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get { return this._moto_tei_kbn; } set { if (value != this._moto_tei_kbn) { this._moto_tei_kbn = value; this.OnPropertyChanged(nameof(MOTO_TEI_KBN)); } } } private int? _moto_tei_kbn;

        /// <summary>
        /// 値引KG
        /// </summary>
        [DataMember]
        public decimal? NEBIKI_KG { get { return this._nebiki_kg; } set { if (value != this._nebiki_kg) { this._nebiki_kg = value; this.OnPropertyChanged(nameof(NEBIKI_KG)); } } } private decimal? _nebiki_kg;

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get { return this._update_cd; } set { if (value != this._update_cd) { this._update_cd = value; this.OnPropertyChanged(nameof(UPDATE_CD)); } } } private string _update_cd;

        /// <summary>
        /// 空白行（どの項目にも値が無い）かを返します。
        /// </summary>
        public bool IsBlank()
        {
            // No field of this class is examined here: the whole instance is passed to
            // DataObjectProperty.IsBlank, and its result is returned unchanged. Any change to
            // which values count as blank therefore belongs in that helper and not in this method.
            return DataObjectProperty.IsBlank(this);
        }
    }
}
