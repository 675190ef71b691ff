/*
 * Holds one breakdown line of a simulation as a serializable, bindable view model, with several
 * code fields (BUKA_CD, KAMOKU_CD, SETSUBI_CD, SHOHIN_CD), two detail objects, rates, amounts, a
 * Tekiyo value and two flags. Each setter stores the value in its private field and then raises
 * OnPropertyChanged with the property name, so bound controls refresh. Every property is a
 * DataMember, so all of them travel when the object is serialized. No setter validates, compares
 * or derives anything, so consistency between fields such as KAMOKU_CD and KAMOKU_NM is left to
 * whoever fills the object.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Simulation内訳View (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmSimulationUchiwakeView : KViewModelBase
    {
        /// <summary>
        /// The code fields are plain strings with no format check; null and empty are both stored
        /// as given.
        /// </summary>
        private string _buka_cd;
        /// <summary>
        /// Detail1 and Detail2 hold UdtIOUchiwakeDetail references; this class reports only the
        /// swap of a whole object, not edits made to the object it already holds.
        /// </summary>
        private UdtIOUchiwakeDetail _detail1;
        private UdtIOUchiwakeDetail _detail2;
        /// <summary>
        /// decimal? keeps "not set" (null) apart from 0; lifted C# arithmetic makes the result null
        /// while this is null, e.g. HENKO_RT * 100 is null.
        /// </summary>
        private decimal? _henko_rt;
        private bool? _henko_sentaku_flg;
        /// <summary>
        /// Inf is a single UdtIOUchiwakeInf object, and only replacing it raises a notification.
        /// </summary>
        private UdtIOUchiwakeInf _inf;
        private string _kamoku_cd;
        private string _kamoku_nm;
        /// <summary>
        /// Held as a string, not a number or enum, so any value, including null, is stored exactly
        /// as given.
        /// </summary>
        private string _koji_keitai_kbn;
        private decimal? _koseihi1;
        private decimal? _koseihi2;
        private string _setsubi_cd;
        private string _shohin_cd;
        private decimal? _seteiKingaku;
        private VmSplitValue _tekiyo;
        /// <summary>
        /// Three-state flag; null is neither true nor false, so a test like UCHI_TN_KOTEI_FLG ==
        /// true is false while it is unset.
        /// </summary>
        private bool? _uchi_tn_kotei_flg;

        /// <summary>
        /// BUKAコード
        /// </summary>
        [DataMember]
        public string BUKA_CD
        {
            get { return this._buka_cd; }
            // Field first, notification second: listeners reading BUKA_CD during the event see the
            // value just set. The event fires even when the same string is assigned again.
            set { this._buka_cd = value; this.OnPropertyChanged(nameof(BUKA_CD)); }
        }

        /// <summary>
        /// Detail1
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeDetail Detail1
        {
            get { return this._detail1; }
            set { this._detail1 = value; this.OnPropertyChanged(nameof(Detail1)); }
        }

        /// <summary>
        /// Detail2
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeDetail Detail2
        {
            get { return this._detail2; }
            set { this._detail2 = value; this.OnPropertyChanged(nameof(Detail2)); }
        }

        /// <summary>
        /// 変更RT
        /// </summary>
        [DataMember]
        public decimal? HENKO_RT
        {
            get { return this._henko_rt; }
            set { this._henko_rt = value; this.OnPropertyChanged(nameof(HENKO_RT)); }
        }

        /// <summary>
        /// 変更選択フラグ
        /// </summary>
        [DataMember]
        public bool? HENKO_SENTAKU_FLG
        {
            get { return this._henko_sentaku_flg; }
            set { this._henko_sentaku_flg = value; this.OnPropertyChanged(nameof(HENKO_SENTAKU_FLG)); }
        }

        /// <summary>
        /// Inf
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeInf Inf
        {
            get { return this._inf; }
            set { this._inf = value; this.OnPropertyChanged(nameof(Inf)); }
        }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD
        {
            get { return this._kamoku_cd; }
            set { this._kamoku_cd = value; this.OnPropertyChanged(nameof(KAMOKU_CD)); }
        }

        /// <summary>
        /// 科目名称
        /// </summary>
        [DataMember]
        public string KAMOKU_NM
        {
            get { return this._kamoku_nm; }
            set { this._kamoku_nm = value; this.OnPropertyChanged(nameof(KAMOKU_NM)); }
        }

        /// <summary>
        /// 工事KEITAI区分
        /// </summary>
        [DataMember]
        public string KOJI_KEITAI_KBN
        {
            get { return this._koji_keitai_kbn; }
            set { this._koji_keitai_kbn = value; this.OnPropertyChanged(nameof(KOJI_KEITAI_KBN)); }
        }

        /// <summary>
        /// Koseihi1
        /// </summary>
        [DataMember]
        public decimal? Koseihi1
        {
            get { return this._koseihi1; }
            set { this._koseihi1 = value; this.OnPropertyChanged(nameof(Koseihi1)); }
        }

        /// <summary>
        /// Koseihi2
        /// </summary>
        [DataMember]
        public decimal? Koseihi2
        {
            get { return this._koseihi2; }
            set { this._koseihi2 = value; this.OnPropertyChanged(nameof(Koseihi2)); }
        }

        /// <summary>
        /// SETSUBIコード
        /// </summary>
        [DataMember]
        public string SETSUBI_CD
        {
            get { return this._setsubi_cd; }
            set { this._setsubi_cd = value; this.OnPropertyChanged(nameof(SETSUBI_CD)); }
        }

        /// <summary>
        /// SHOHINコード
        /// </summary>
        [DataMember]
        public string SHOHIN_CD
        {
            get { return this._shohin_cd; }
            set { this._shohin_cd = value; this.OnPropertyChanged(nameof(SHOHIN_CD)); }
        }

        /// <summary>
        /// 設定金額
        /// </summary>
        [DataMember]
        public decimal? SeteiKingaku
        {
            get { return this._seteiKingaku; }
            set { this._seteiKingaku = value; this.OnPropertyChanged(nameof(SeteiKingaku)); }
        }

        /// <summary>
        /// 摘要
        /// </summary>
        [DataMember]
        public VmSplitValue Tekiyo
        {
            get { return this._tekiyo; }
            set { this._tekiyo = value; this.OnPropertyChanged(nameof(Tekiyo)); }
        }

        /// <summary>
        /// UCHITNKOTEIフラグ
        /// </summary>
        [DataMember]
        public bool? UCHI_TN_KOTEI_FLG
        {
            get { return this._uchi_tn_kotei_flg; }
            set { this._uchi_tn_kotei_flg = value; this.OnPropertyChanged(nameof(UCHI_TN_KOTEI_FLG)); }
        }
    }
}
