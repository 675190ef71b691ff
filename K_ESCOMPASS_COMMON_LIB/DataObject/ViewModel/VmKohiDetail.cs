/*
 * Holds one 工費 detail row as a serializable object with no logic of its own. Each private field
 * backs one [DataMember] property. Each setter stores the value and then calls OnPropertyChanged
 * with that property's name. Nullable number types keep "not set" apart from zero. Because the
 * class is a [DataContract], the members marked [DataMember] are the ones serialized, and here
 * that is every property.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 工費Detail (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmKohiDetail : KViewModelBase
    {
        /// <summary>
        /// The decimal and integer fields here are nullable, so a missing value stays null and is
        /// not the same as 0. Code that totals BUGAKARI, KOHI_KG, KOSU_KEI or ROMU_TN must decide
        /// how to treat null.
        /// </summary>
        private decimal? _bugakari;
        private int? _buken_no;
        /// <summary>
        /// _delete_flg is the only non-nullable int. A new instance starts at 0 and can never hold
        /// null, so an absent value cannot be told apart from 0.
        /// </summary>
        private int _delete_flg;
        /// <summary>
        /// _fukugo_taishogai_flg is kept as a string rather than a bool, so it holds whatever text
        /// is assigned. Compare it by string value.
        /// </summary>
        private string _fukugo_taishogai_flg;
        private int? _hasei_saki_meisai_no;
        private int? _ikatsu_disp_no;
        private string _ikatsu_shori_nm;
        private int? _ikatsu_shori_no;
        private bool _isSelected;
        /// <summary>
        /// The row numbers _kari_meisai_no and _meisai_no are long? while the other numbers are
        /// int?. Changing either type means changing the field and its property together.
        /// </summary>
        private long? _kari_meisai_no;
        private decimal? _kohi_kg;
        private string _kohi_nm;
        private decimal? _kosu_kei;
        private string _kosu_shubetsu_cd;
        private string _kosu_shubetsu_nm;
        private string _kohiDetail;
        private long? _meisai_no;
        private string _meisho_cd;
        private int? _moto_tei_kbn;
        private decimal? _romu_tn;
        private string _tekiyo_cd;
        private string _update_cd;

        /// <summary>
        /// BUGAKARI
        /// </summary>
        [DataMember]
        public decimal? BUGAKARI
        {
            get { return this._bugakari; }
            // The setter stores the value and calls OnPropertyChanged on every assignment, even
            // when the value equals the one already held. Every property in this class follows the
            // same pattern.
            set { this._bugakari = value; this.OnPropertyChanged(nameof(BUGAKARI)); }
        }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO
        {
            get { return this._buken_no; }
            set { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); }
        }

        /// <summary>
        /// DELETEフラグ
        /// </summary>
        [DataMember]
        public int DELETE_FLG
        {
            get { return this._delete_flg; }
            // Because DELETE_FLG is an int, a serialized copy always carries a number for it,
            // which is 0 when it was never set.
            set { this._delete_flg = value; this.OnPropertyChanged(nameof(DELETE_FLG)); }
        }

        /// <summary>
        /// FUKUGOTAISHOGAIフラグ
        /// </summary>
        [DataMember]
        public string FUKUGO_TAISHOGAI_FLG
        {
            get { return this._fukugo_taishogai_flg; }
            set { this._fukugo_taishogai_flg = value; this.OnPropertyChanged(nameof(FUKUGO_TAISHOGAI_FLG)); }
        }

        /// <summary>
        /// HASEISAKI明細No
        /// </summary>
        [DataMember]
        public int? HASEI_SAKI_MEISAI_NO
        {
            get { return this._hasei_saki_meisai_no; }
            set { this._hasei_saki_meisai_no = value; this.OnPropertyChanged(nameof(HASEI_SAKI_MEISAI_NO)); }
        }

        /// <summary>
        /// IKATSU表示No
        /// </summary>
        [DataMember]
        public int? IKATSU_DISP_NO
        {
            get { return this._ikatsu_disp_no; }
            set { this._ikatsu_disp_no = value; this.OnPropertyChanged(nameof(IKATSU_DISP_NO)); }
        }

        /// <summary>
        /// IKATSUSHORI名称
        /// </summary>
        [DataMember]
        public string IKATSU_SHORI_NM
        {
            get { return this._ikatsu_shori_nm; }
            set { this._ikatsu_shori_nm = value; this.OnPropertyChanged(nameof(IKATSU_SHORI_NM)); }
        }

        /// <summary>
        /// IKATSUSHORINo
        /// </summary>
        [DataMember]
        public int? IKATSU_SHORI_NO
        {
            get { return this._ikatsu_shori_no; }
            set { this._ikatsu_shori_no = value; this.OnPropertyChanged(nameof(IKATSU_SHORI_NO)); }
        }

        /// <summary>
        /// IsSelected
        /// </summary>
        [DataMember]
        public bool IsSelected
        {
            get { return this._isSelected; }
            // IsSelected is marked [DataMember] like the data columns, so the selection state
            // travels with any serialized copy of the row.
            set { this._isSelected = value; this.OnPropertyChanged(nameof(IsSelected)); }
        }

        /// <summary>
        /// 仮明細No
        /// </summary>
        [DataMember]
        public long? KARI_MEISAI_NO
        {
            get { return this._kari_meisai_no; }
            set { this._kari_meisai_no = value; this.OnPropertyChanged(nameof(KARI_MEISAI_NO)); }
        }

        /// <summary>
        /// 工費KG
        /// </summary>
        [DataMember]
        public decimal? KOHI_KG
        {
            get { return this._kohi_kg; }
            set { this._kohi_kg = value; this.OnPropertyChanged(nameof(KOHI_KG)); }
        }

        /// <summary>
        /// 工費名称
        /// </summary>
        [DataMember]
        public string KOHI_NM
        {
            get { return this._kohi_nm; }
            set { this._kohi_nm = value; this.OnPropertyChanged(nameof(KOHI_NM)); }
        }

        /// <summary>
        /// KOSU計
        /// </summary>
        [DataMember]
        public decimal? KOSU_KEI
        {
            get { return this._kosu_kei; }
            set { this._kosu_kei = value; this.OnPropertyChanged(nameof(KOSU_KEI)); }
        }

        /// <summary>
        /// KOSU種別コード
        /// </summary>
        [DataMember]
        public string KOSU_SHUBETSU_CD
        {
            get { return this._kosu_shubetsu_cd; }
            set { this._kosu_shubetsu_cd = value; this.OnPropertyChanged(nameof(KOSU_SHUBETSU_CD)); }
        }

        /// <summary>
        /// KOSU種別名称
        /// </summary>
        [DataMember]
        public string KOSU_SHUBETSU_NM
        {
            get { return this._kosu_shubetsu_nm; }
            set { this._kosu_shubetsu_nm = value; this.OnPropertyChanged(nameof(KOSU_SHUBETSU_NM)); }
        }

        /// <summary>
        /// 工費Detail
        /// </summary>
        [DataMember]
        public string KohiDetail
        {
            get { return this._kohiDetail; }
            // KohiDetail is in Pascal case, unlike its siblings. [DataMember] gives no Name, so
            // the serialized member name is the property name, and renaming any property here
            // changes the data contract.
            set { this._kohiDetail = value; this.OnPropertyChanged(nameof(KohiDetail)); }
        }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO
        {
            get { return this._meisai_no; }
            // MEISAI_NO and KARI_MEISAI_NO are set independently. Nothing in this class keeps them
            // consistent or clears one when the other is set.
            set { this._meisai_no = value; this.OnPropertyChanged(nameof(MEISAI_NO)); }
        }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD
        {
            get { return this._meisho_cd; }
            set { this._meisho_cd = value; this.OnPropertyChanged(nameof(MEISHO_CD)); }
        }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN
        {
            get { return this._moto_tei_kbn; }
            set { this._moto_tei_kbn = value; this.OnPropertyChanged(nameof(MOTO_TEI_KBN)); }
        }

        /// <summary>
        /// 労務TN
        /// </summary>
        [DataMember]
        public decimal? ROMU_TN
        {
            get { return this._romu_tn; }
            set { this._romu_tn = value; this.OnPropertyChanged(nameof(ROMU_TN)); }
        }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD
        {
            get { return this._tekiyo_cd; }
            set { this._tekiyo_cd = value; this.OnPropertyChanged(nameof(TEKIYO_CD)); }
        }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD
        {
            get { return this._update_cd; }
            set { this._update_cd = value; this.OnPropertyChanged(nameof(UPDATE_CD)); }
        }
    }
}
