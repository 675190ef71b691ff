/*
 * One row of a tally with three code levels, Kamoku, Shumoku and Saimoku, each carrying a code, a
 * nullable display number and a bool flag, plus names, two nullable decimal totals and MuneData.
 * MuneData maps an int key to further rows of this same type, so one row can carry a per-key
 * breakdown of itself. All values are set from outside: no property is computed from another, and
 * every setter calls OnPropertyChanged after storing.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Munebetsu集計Kbnbetsu (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmMunebetsuShukeiKbnbetsu : KViewModelBase
    {
        private string _kamokuCd;
        private int? _kamokuDispNo;
        /// <summary>
        /// The three flags start as false and the three display numbers as null; the class never
        /// sets them itself.
        /// </summary>
        private bool _kamokuFlag;
        private string _kamokuNm;
        private string _komokuNm;
        /// <summary>
        /// Nested rows are their own VmMunebetsuShukeiKbnbetsu objects; a row placed inside its own
        /// MuneData, directly or through another row, forms a cycle that the default
        /// DataContractSerializer settings refuse to serialize.
        /// </summary>
        private Dictionary<int, VmMunebetsuShukeiKbnbetsu> _muneData;
        private string _saimokuCd;
        private int? _saimokuDispNo;
        private bool _saimokuFlag;
        /// <summary>
        /// Typed as object, unlike KamokuNm and KomokuNm, so it accepts any value and the class
        /// does no conversion to text.
        /// </summary>
        private object _saimokuNm;
        private string _shumokuCd;
        private int? _shumokuDispNo;
        private bool _shumokuFlag;
        /// <summary>
        /// TotalKg and TotalTuboTn are never summed from MuneData; null and 0 stay distinct, so a
        /// caller that adds rows up must decide how null counts.
        /// </summary>
        private decimal? _totalKg;
        private decimal? _totalTuboTn;

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KamokuCd
        {
            get { return this._kamokuCd; }
            set { this._kamokuCd = value; this.OnPropertyChanged(nameof(KamokuCd)); }
        }

        /// <summary>
        /// 科目表示No
        /// </summary>
        [DataMember]
        public int? KamokuDispNo
        {
            // Each level's display number is independent of its code; changing KamokuCd does not
            // update KamokuDispNo or KamokuNm.
            get { return this._kamokuDispNo; }
            set { this._kamokuDispNo = value; this.OnPropertyChanged(nameof(KamokuDispNo)); }
        }

        /// <summary>
        /// 科目Flag
        /// </summary>
        [DataMember]
        public bool KamokuFlag
        {
            get { return this._kamokuFlag; }
            set { this._kamokuFlag = value; this.OnPropertyChanged(nameof(KamokuFlag)); }
        }

        /// <summary>
        /// 科目名称
        /// </summary>
        [DataMember]
        public string KamokuNm
        {
            get { return this._kamokuNm; }
            set { this._kamokuNm = value; this.OnPropertyChanged(nameof(KamokuNm)); }
        }

        /// <summary>
        /// Komoku名称
        /// </summary>
        [DataMember]
        public string KomokuNm
        {
            get { return this._komokuNm; }
            set { this._komokuNm = value; this.OnPropertyChanged(nameof(KomokuNm)); }
        }

        /// <summary>
        /// MuneData
        /// </summary>
        [DataMember]
        public Dictionary<int, VmMunebetsuShukeiKbnbetsu> MuneData
        {
            get { return this._muneData; }
            // Replacing the dictionary calls OnPropertyChanged, but Dictionary has no change
            // events of its own, so adding or removing keys in place notifies nothing.
            set { this._muneData = value; this.OnPropertyChanged(nameof(MuneData)); }
        }

        /// <summary>
        /// 細目コード
        /// </summary>
        [DataMember]
        public string SaimokuCd
        {
            get { return this._saimokuCd; }
            set { this._saimokuCd = value; this.OnPropertyChanged(nameof(SaimokuCd)); }
        }

        /// <summary>
        /// 細目表示No
        /// </summary>
        [DataMember]
        public int? SaimokuDispNo
        {
            get { return this._saimokuDispNo; }
            set { this._saimokuDispNo = value; this.OnPropertyChanged(nameof(SaimokuDispNo)); }
        }

        /// <summary>
        /// 細目Flag
        /// </summary>
        [DataMember]
        public bool SaimokuFlag
        {
            get { return this._saimokuFlag; }
            set { this._saimokuFlag = value; this.OnPropertyChanged(nameof(SaimokuFlag)); }
        }

        /// <summary>
        /// 細目名称
        /// </summary>
        [DataMember]
        public object SaimokuNm
        {
            get { return this._saimokuNm; }
            set { this._saimokuNm = value; this.OnPropertyChanged(nameof(SaimokuNm)); }
        }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string ShumokuCd
        {
            get { return this._shumokuCd; }
            set { this._shumokuCd = value; this.OnPropertyChanged(nameof(ShumokuCd)); }
        }

        /// <summary>
        /// 種目表示No
        /// </summary>
        [DataMember]
        public int? ShumokuDispNo
        {
            get { return this._shumokuDispNo; }
            set { this._shumokuDispNo = value; this.OnPropertyChanged(nameof(ShumokuDispNo)); }
        }

        /// <summary>
        /// 種目Flag
        /// </summary>
        [DataMember]
        public bool ShumokuFlag
        {
            get { return this._shumokuFlag; }
            set { this._shumokuFlag = value; this.OnPropertyChanged(nameof(ShumokuFlag)); }
        }

        /// <summary>
        /// TotalKg
        /// </summary>
        [DataMember]
        public decimal? TotalKg
        {
            get { return this._totalKg; }
            set { this._totalKg = value; this.OnPropertyChanged(nameof(TotalKg)); }
        }

        /// <summary>
        /// TotalTuboTn
        /// </summary>
        [DataMember]
        public decimal? TotalTuboTn
        {
            // Both totals use decimal, so sums of values such as 0.1 stay exact, which double
            // would not guarantee.
            get { return this._totalTuboTn; }
            set { this._totalTuboTn = value; this.OnPropertyChanged(nameof(TotalTuboTn)); }
        }
    }
}
