/*
 * Carries a nullable number, a name, a decimal rate and three integer kind codes. Each is exposed
 * as a data-contract property that stores the value and then calls OnPropertyChanged with its own
 * name.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// ChangeRateInf (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmChangeRateInf : KViewModelBase
    {
        private string _bukenName;
        /// <summary>
        /// BukenNo is nullable, so it stays null until assigned and null stays distinct from 0. The
        /// three int kind fields and KanzanRate instead start at 0, which cannot be told apart from
        /// an explicit 0.
        /// </summary>
        private int? _bukenNo;
        private int _fromMotoTeiKbn;
        /// <summary>
        /// KanzanRate is a decimal, so a value such as 0.1 is held exactly rather than as the
        /// nearest binary fraction a double would store.
        /// </summary>
        private decimal _kanzanRate;
        private int _marumeKbn;
        private int _toMotoTeiKbn;

        /// <summary>
        /// 物件名称
        /// </summary>
        [DataMember]
        public string BukenName
        {
            get { return this._bukenName; }
            set { this._bukenName = value; this.OnPropertyChanged(nameof(BukenName)); }
        }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BukenNo
        {
            get { return this._bukenNo; }
            set { this._bukenNo = value; this.OnPropertyChanged(nameof(BukenNo)); }
        }

        /// <summary>
        /// FromMotoTei区分
        /// </summary>
        [DataMember]
        public int FromMotoTeiKbn
        {
            get { return this._fromMotoTeiKbn; }
            set { this._fromMotoTeiKbn = value; this.OnPropertyChanged(nameof(FromMotoTeiKbn)); }
        }

        /// <summary>
        /// KanzanRate
        /// </summary>
        [DataMember]
        public decimal KanzanRate
        {
            get { return this._kanzanRate; }
            set { this._kanzanRate = value; this.OnPropertyChanged(nameof(KanzanRate)); }
        }

        /// <summary>
        /// Marume区分
        /// </summary>
        [DataMember]
        public int MarumeKbn
        {
            get { return this._marumeKbn; }
            set { this._marumeKbn = value; this.OnPropertyChanged(nameof(MarumeKbn)); }
        }

        /// <summary>
        /// ToMotoTei区分
        /// </summary>
        [DataMember]
        public int ToMotoTeiKbn
        {
            get { return this._toMotoTeiKbn; }
            set { this._toMotoTeiKbn = value; this.OnPropertyChanged(nameof(ToMotoTeiKbn)); }
        }
    }
}
