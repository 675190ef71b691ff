/*
 * Holds one detail line of a simulation as a serializable, bindable view model. Each property
 * setter writes its backing field and then raises OnPropertyChanged under its own name, and every
 * property is a DataMember. Unlike the per-account totals view, Inf here is a single
 * UdtIOMeisaiInf object rather than a dictionary, and HENKO_RT is a decimal? rather than a string.
 * The setters do no checking, so null is accepted everywhere.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Simulation明細View (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmSimulationMeisaiView : KViewModelBase
    {
        /// <summary>
        /// Detail1 and Detail2 are references to UdtIOMeisaiDetail objects; the notification fires
        /// only when a reference itself is replaced, so changes made inside an existing detail
        /// object are not reported by this class.
        /// </summary>
        private UdtIOMeisaiDetail _detail1;
        private UdtIOMeisaiDetail _detail2;
        /// <summary>
        /// Null means no rate has been set; being decimal?, any arithmetic with it while null gives
        /// null, not 0.
        /// </summary>
        private decimal? _henko_rt;
        private bool? _henko_sentaku_flg;
        private UdtIOMeisaiInf _inf;
        private string _kamoku_nm;
        private decimal? _koseihi1;
        private decimal? _koseihi2;
        /// <summary>
        /// Three-state flag: null, true and false are all distinct, so every check must decide how
        /// null is treated.
        /// </summary>
        private bool? _mei_tn_kotei_flg;
        private decimal? _seteiKingaku;
        /// <summary>
        /// Tekiyo is a VmSplitValue reference; like the detail objects, only replacing it raises a
        /// notification from this class.
        /// </summary>
        private VmSplitValue _tekiyo;
        private string _yst_symetec_kamoku_cd;

        /// <summary>
        /// Detail1
        /// </summary>
        [DataMember]
        public UdtIOMeisaiDetail Detail1
        {
            get { return this._detail1; }
            // The field is written before OnPropertyChanged runs, so a handler reading Detail1
            // during the notification already gets the new object.
            set { this._detail1 = value; this.OnPropertyChanged(nameof(Detail1)); }
        }

        /// <summary>
        /// Detail2
        /// </summary>
        [DataMember]
        public UdtIOMeisaiDetail Detail2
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
        public UdtIOMeisaiInf Inf
        {
            get { return this._inf; }
            set { this._inf = value; this.OnPropertyChanged(nameof(Inf)); }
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
        /// MEITNKOTEIフラグ
        /// </summary>
        [DataMember]
        public bool? MEI_TN_KOTEI_FLG
        {
            get { return this._mei_tn_kotei_flg; }
            set { this._mei_tn_kotei_flg = value; this.OnPropertyChanged(nameof(MEI_TN_KOTEI_FLG)); }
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
        /// YSTSYMETEC科目コード
        /// </summary>
        [DataMember]
        public string YST_SYMETEC_KAMOKU_CD
        {
            get { return this._yst_symetec_kamoku_cd; }
            // A notification is raised on every assignment, even when the same code is assigned
            // again, because no comparison with the old value is made.
            set { this._yst_symetec_kamoku_cd = value; this.OnPropertyChanged(nameof(YST_SYMETEC_KAMOKU_CD)); }
        }
    }
}
