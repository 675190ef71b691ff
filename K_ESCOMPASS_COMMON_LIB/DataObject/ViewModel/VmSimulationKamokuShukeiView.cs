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
    public class VmSimulationKamokuShukeiView : KViewModelBase
    {
        private string _uCHI_TN_KOTEI_FLG;
        private string _shumokuCode;
        private string _seteiKingaku;
        private string _meisaiName;
        private decimal? _koseihi2;
        private decimal? _koseihi1;
        private string _kamokuCode;
        private Dictionary<int, UdtKamokubetsuSimShukeiListRet> _inf;
        private bool? _hENKO_SENTAKU_FLG;
        private string _hENKO_RT;

        /// <summary>
        /// 変更RT
        /// </summary>
        [DataMember]
        public string HENKO_RT
        {
            get { return this._hENKO_RT; }
            set { this._hENKO_RT = value; this.OnPropertyChanged(nameof(HENKO_RT)); }
        }

        /// <summary>
        /// 変更選択フラグ
        /// </summary>
        [DataMember]
        public bool? HENKO_SENTAKU_FLG
        {
            get { return this._hENKO_SENTAKU_FLG; }
            set { this._hENKO_SENTAKU_FLG = value; this.OnPropertyChanged(nameof(HENKO_SENTAKU_FLG)); }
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
        public string SeteiKingaku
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
        public string UCHI_TN_KOTEI_FLG
        {
            get { return this._uCHI_TN_KOTEI_FLG; }
            set { this._uCHI_TN_KOTEI_FLG = value; this.OnPropertyChanged(nameof(UCHI_TN_KOTEI_FLG)); }
        }
    }
}
