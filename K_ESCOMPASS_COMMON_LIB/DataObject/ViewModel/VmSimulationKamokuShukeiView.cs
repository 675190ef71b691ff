/*
 * Holds one row of per-account simulation totals as a serializable, bindable object. Every public
 * property wraps a private field, and each setter stores the new value before raising
 * OnPropertyChanged with the property's own name, so a bound view or handler that reads the
 * property back sees the new value. The DataContract and DataMember attributes put all ten
 * properties into the serialized form. No setter validates or compares with the old value, so
 * assigning the same value again still raises a notification.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Simulation科目集計View (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmSimulationKamokuShukeiView : KViewModelBase
    {
        /// <summary>
        /// Held as a string here, while the detail and breakdown views keep HENKO_RT as decimal?,
        /// so values moved between them need an explicit conversion.
        /// </summary>
        private string _henko_rt;
        /// <summary>
        /// Nullable, so null is a third state apart from true and false; a test written as
        /// HENKO_SENTAKU_FLG == true treats null the same as false.
        /// </summary>
        private bool? _henko_sentaku_flg;
        /// <summary>
        /// Keyed by int; replacing the whole dictionary raises a notification, but adding, removing
        /// or changing entries inside it does not, since Dictionary raises no change events.
        /// </summary>
        private Dictionary<int, UdtKamokubetsuSimShukeiListRet> _inf;
        private string _kamokuCode;
        /// <summary>
        /// Nullable amounts: null stays distinct from 0, and C# arithmetic on decimal? yields null
        /// when either operand is null, e.g. Koseihi1 + 5 is null while Koseihi1 is unset.
        /// </summary>
        private decimal? _koseihi1;
        private decimal? _koseihi2;
        private string _meisaiName;
        private decimal? _seteiKingaku;
        private string _shumokuCode;
        private bool? _uchi_tn_kotei_flg;

        /// <summary>
        /// 変更RT
        /// </summary>
        [DataMember]
        public string HENKO_RT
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
        public Dictionary<int, UdtKamokubetsuSimShukeiListRet> Inf
        {
            get { return this._inf; }
            set { this._inf = value; this.OnPropertyChanged(nameof(Inf)); }
        }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KamokuCode
        {
            get { return this._kamokuCode; }
            set { this._kamokuCode = value; this.OnPropertyChanged(nameof(KamokuCode)); }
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
        /// 明細名称
        /// </summary>
        [DataMember]
        public string MeisaiName
        {
            get { return this._meisaiName; }
            set { this._meisaiName = value; this.OnPropertyChanged(nameof(MeisaiName)); }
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
        /// 種目コード
        /// </summary>
        [DataMember]
        public string ShumokuCode
        {
            get { return this._shumokuCode; }
            set { this._shumokuCode = value; this.OnPropertyChanged(nameof(ShumokuCode)); }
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
