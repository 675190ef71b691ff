/*
 * Holds one row of a simulation kamoku meisai view: change rate text, selection and kotei flags, a
 * KBN, a Key, two int-keyed dictionaries (Inf and Kingaku), two Koseihi values and a SeteiKingaku.
 * Each [DataMember] setter stores its value and then passes the property name to
 * OnPropertyChanged. Entries changed inside the dictionaries go through no setter.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Simulation科目明細View (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmSimulationKamokuMeisaiView : KViewModelBase
    {
        /// <summary>
        /// HENKO_RT is a string, while the amount fields are decimal?, so its value has to be
        /// parsed before it can be used in arithmetic.
        /// </summary>
        private string _henko_rt;
        /// <summary>
        /// Both flags are bool?, so each has three states: true, false and null. An if test needs
        /// == true or GetValueOrDefault() rather than the bare value.
        /// </summary>
        private bool? _henko_sentaku_flg;
        /// <summary>
        /// Inf and Kingaku are both keyed by int but hold different value types. Their setters
        /// never compare or align the two key sets.
        /// </summary>
        private Dictionary<int, UdtKamokubetsuSimMeisaiListRet> _inf;
        /// <summary>
        /// A plain int, so it reads 0 until assigned.
        /// </summary>
        private int _kbn;
        /// <summary>
        /// A long? data member that is null until set; it is not used as a key of the dictionaries
        /// here.
        /// </summary>
        private long? _key;
        private Dictionary<int, VmSplitValue> _kingaku;
        private decimal? _koseihi1;
        private decimal? _koseihi2;
        private bool? _mei_tn_kotei_flg;
        /// <summary>
        /// SeteiKingaku is set on its own. Neither its setter nor the Kingaku setter updates the
        /// other.
        /// </summary>
        private decimal? _seteiKingaku;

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
        public Dictionary<int, UdtKamokubetsuSimMeisaiListRet> Inf
        {
            get { return this._inf; }
            set { this._inf = value; this.OnPropertyChanged(nameof(Inf)); }
        }

        /// <summary>
        /// 区分
        /// </summary>
        [DataMember]
        public int KBN
        {
            get { return this._kbn; }
            set { this._kbn = value; this.OnPropertyChanged(nameof(KBN)); }
        }

        /// <summary>
        /// キー
        /// </summary>
        [DataMember]
        public long? Key
        {
            get { return this._key; }
            set { this._key = value; this.OnPropertyChanged(nameof(Key)); }
        }

        /// <summary>
        /// 金額
        /// </summary>
        [DataMember]
        public Dictionary<int, VmSplitValue> Kingaku
        {
            get { return this._kingaku; }
            set { this._kingaku = value; this.OnPropertyChanged(nameof(Kingaku)); }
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
    }
}
