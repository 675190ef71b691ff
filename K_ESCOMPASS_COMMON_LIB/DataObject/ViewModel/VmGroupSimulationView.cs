/*
 * Represents one row of the group simulation grid: the group code, the upper and lower display
 * names, the current rate and amount values, and the original values they started from. Each
 * setter stores its value and raises OnPropertyChanged with its own name, even when the value is
 * unchanged. The Org-prefixed members keep the starting state next to the editable ones, pairing
 * HasuChoseiCd with OrgHasuChoseiCd, SogakuKg with OrgSogakuKg and TnHenkoRt with OrgTnHenkoRt.
 * This class never compares them or resets one from the other, so any comparison, reset or
 * IsChanged update has to happen in the code that uses the row.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// グループSimulationView (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmGroupSimulationView : KViewModelBase
    {
        private string _groupCd;
        /// <summary>
        /// Ue and Shita strings come in pairs for the group name, the Gyosha name and KakeRate.
        /// Each is a separate field, so setting one never updates its partner.
        /// </summary>
        private string _groupNameShita;
        private string _groupNameUe;
        private string _groupSimulation;
        private string _gyoshaNameShita;
        private string _gyoshaNameUe;
        /// <summary>
        /// Starts null, and this class never compares it with OrgHasuChoseiCd.
        /// </summary>
        private string _hasuChoseiCd;
        /// <summary>
        /// A plain int, so a new row reads 0 until set; no range is enforced here.
        /// </summary>
        private int _inputKbn;
        /// <summary>
        /// Not updated automatically: editing SogakuKg, TnHenkoRt or HasuChoseiCd leaves this flag
        /// as it was.
        /// </summary>
        private bool _isChanged;
        /// <summary>
        /// Independent of IsChanged, so both can be true at once.
        /// </summary>
        private bool _isNewRow;
        /// <summary>
        /// The numeric rate and the KakeRateUe and KakeRateShita strings are stored separately, and
        /// assigning KakeRate does not reformat either string.
        /// </summary>
        private decimal? _kakeRate;
        private string _kakeRateShita;
        private string _kakeRateUe;
        private decimal? _keisanMotoShukeiKg;
        /// <summary>
        /// KeisanSakiShukeiKg and StrKeisanSakiShukeiKg are not synchronized in either direction,
        /// so both must be assigned together to keep the display in line with the number.
        /// </summary>
        private decimal? _keisanSakiShukeiKg;
        /// <summary>
        /// Nullable like the other amounts and rates, so null means no value rather than zero.
        /// Arithmetic on lifted decimals yields null if any operand is null; for example, null
        /// times 1.05 gives null.
        /// </summary>
        private decimal? _koseiRate;
        /// <summary>
        /// Replacing the whole array notifies, but changing an element in place raises nothing.
        /// </summary>
        private UdtGroupSimulation[] _orgGroupSimulation;
        private string _orgHasuChoseiCd;
        /// <summary>
        /// Held alongside SogakuKg. For example, with OrgSogakuKg at 1,000,000 and SogakuKg at
        /// 950,000 after editing, the row carries both values, and only the calling code decides
        /// whether that counts as a change.
        /// </summary>
        private decimal? _orgSogakuKg;
        private decimal? _orgTnHenkoRt;
        private decimal? _sogakuKg;
        private string _strKeisanSakiShukeiKg;
        /// <summary>
        /// Starts null like OrgTnHenkoRt, so a new row has no rate until one is assigned.
        /// </summary>
        private decimal? _tnHenkoRt;

        /// <summary>
        /// グループコード
        /// </summary>
        [DataMember]
        public string GroupCd
        {
            get { return this._groupCd; }
            set { this._groupCd = value; this.OnPropertyChanged(nameof(GroupCd)); }
        }

        /// <summary>
        /// グループ名称下
        /// </summary>
        [DataMember]
        public string GroupNameShita
        {
            get { return this._groupNameShita; }
            set { this._groupNameShita = value; this.OnPropertyChanged(nameof(GroupNameShita)); }
        }

        /// <summary>
        /// グループ名称Ue
        /// </summary>
        [DataMember]
        public string GroupNameUe
        {
            get { return this._groupNameUe; }
            set { this._groupNameUe = value; this.OnPropertyChanged(nameof(GroupNameUe)); }
        }

        /// <summary>
        /// グループSimulation
        /// </summary>
        [DataMember]
        public string GroupSimulation
        {
            get { return this._groupSimulation; }
            set { this._groupSimulation = value; this.OnPropertyChanged(nameof(GroupSimulation)); }
        }

        /// <summary>
        /// 業者名称下
        /// </summary>
        [DataMember]
        public string GyoshaNameShita
        {
            get { return this._gyoshaNameShita; }
            set { this._gyoshaNameShita = value; this.OnPropertyChanged(nameof(GyoshaNameShita)); }
        }

        /// <summary>
        /// 業者名称Ue
        /// </summary>
        [DataMember]
        public string GyoshaNameUe
        {
            get { return this._gyoshaNameUe; }
            set { this._gyoshaNameUe = value; this.OnPropertyChanged(nameof(GyoshaNameUe)); }
        }

        /// <summary>
        /// 端数調整コード
        /// </summary>
        [DataMember]
        public string HasuChoseiCd
        {
            get { return this._hasuChoseiCd; }
            set { this._hasuChoseiCd = value; this.OnPropertyChanged(nameof(HasuChoseiCd)); }
        }

        /// <summary>
        /// Input区分
        /// </summary>
        [DataMember]
        public int InputKbn
        {
            get { return this._inputKbn; }
            set { this._inputKbn = value; this.OnPropertyChanged(nameof(InputKbn)); }
        }

        /// <summary>
        /// IsChanged
        /// </summary>
        [DataMember]
        public bool IsChanged
        {
            get { return this._isChanged; }
            set { this._isChanged = value; this.OnPropertyChanged(nameof(IsChanged)); }
        }

        /// <summary>
        /// IsNew行
        /// </summary>
        [DataMember]
        public bool IsNewRow
        {
            get { return this._isNewRow; }
            set { this._isNewRow = value; this.OnPropertyChanged(nameof(IsNewRow)); }
        }

        /// <summary>
        /// KakeRate
        /// </summary>
        [DataMember]
        public decimal? KakeRate
        {
            get { return this._kakeRate; }
            set { this._kakeRate = value; this.OnPropertyChanged(nameof(KakeRate)); }
        }

        /// <summary>
        /// KakeRate下
        /// </summary>
        [DataMember]
        public string KakeRateShita
        {
            get { return this._kakeRateShita; }
            set { this._kakeRateShita = value; this.OnPropertyChanged(nameof(KakeRateShita)); }
        }

        /// <summary>
        /// KakeRateUe
        /// </summary>
        [DataMember]
        public string KakeRateUe
        {
            get { return this._kakeRateUe; }
            set { this._kakeRateUe = value; this.OnPropertyChanged(nameof(KakeRateUe)); }
        }

        /// <summary>
        /// KeisanMoto集計Kg
        /// </summary>
        [DataMember]
        public decimal? KeisanMotoShukeiKg
        {
            get { return this._keisanMotoShukeiKg; }
            set { this._keisanMotoShukeiKg = value; this.OnPropertyChanged(nameof(KeisanMotoShukeiKg)); }
        }

        /// <summary>
        /// KeisanSaki集計Kg
        /// </summary>
        [DataMember]
        public decimal? KeisanSakiShukeiKg
        {
            get { return this._keisanSakiShukeiKg; }
            set { this._keisanSakiShukeiKg = value; this.OnPropertyChanged(nameof(KeisanSakiShukeiKg)); }
        }

        /// <summary>
        /// KoseiRate
        /// </summary>
        [DataMember]
        public decimal? KoseiRate
        {
            get { return this._koseiRate; }
            set { this._koseiRate = value; this.OnPropertyChanged(nameof(KoseiRate)); }
        }

        /// <summary>
        /// OrgグループSimulation
        /// </summary>
        [DataMember]
        public UdtGroupSimulation[] OrgGroupSimulation
        {
            get { return this._orgGroupSimulation; }
            set { this._orgGroupSimulation = value; this.OnPropertyChanged(nameof(OrgGroupSimulation)); }
        }

        /// <summary>
        /// Org端数調整コード
        /// </summary>
        [DataMember]
        public string OrgHasuChoseiCd
        {
            get { return this._orgHasuChoseiCd; }
            set { this._orgHasuChoseiCd = value; this.OnPropertyChanged(nameof(OrgHasuChoseiCd)); }
        }

        /// <summary>
        /// OrgSogakuKg
        /// </summary>
        [DataMember]
        public decimal? OrgSogakuKg
        {
            get { return this._orgSogakuKg; }
            set { this._orgSogakuKg = value; this.OnPropertyChanged(nameof(OrgSogakuKg)); }
        }

        /// <summary>
        /// OrgTn変更Rt
        /// </summary>
        [DataMember]
        public decimal? OrgTnHenkoRt
        {
            get { return this._orgTnHenkoRt; }
            set { this._orgTnHenkoRt = value; this.OnPropertyChanged(nameof(OrgTnHenkoRt)); }
        }

        /// <summary>
        /// SogakuKg
        /// </summary>
        [DataMember]
        public decimal? SogakuKg
        {
            get { return this._sogakuKg; }
            set { this._sogakuKg = value; this.OnPropertyChanged(nameof(SogakuKg)); }
        }

        /// <summary>
        /// StrKeisanSaki集計Kg
        /// </summary>
        [DataMember]
        public string StrKeisanSakiShukeiKg
        {
            get { return this._strKeisanSakiShukeiKg; }
            set { this._strKeisanSakiShukeiKg = value; this.OnPropertyChanged(nameof(StrKeisanSakiShukeiKg)); }
        }

        /// <summary>
        /// Tn変更Rt
        /// </summary>
        [DataMember]
        public decimal? TnHenkoRt
        {
            get { return this._tnHenkoRt; }
            // Setting the same value again still raises a notification, so listeners run again.
            set { this._tnHenkoRt = value; this.OnPropertyChanged(nameof(TnHenkoRt)); }
        }
    }
}
