/*
 * Gathers one result set for display and transfer: BukenNm, two free strings (CommonInf and
 * VmMunebetsuShukeiInf1), the VmMunebetsuShukeiKbnbetsu rows in KbnbetsuTotal, the
 * UdtMunebetsuShukeiKojiKomokuRet rows in KojiKomokuInf, and two numbers, MotoTeiKbn and
 * ResultRowCount. Every setter stores its value and then calls OnPropertyChanged; none of them
 * derives one value from another.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Munebetsu集計Inf (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmMunebetsuShukeiInf : KViewModelBase
    {
        private string _bukenNm;
        private string _commonInf;
        /// <summary>
        /// Both lists are IEnumerable, so adding or removing items raises no change events; a
        /// caller must assign a new sequence for OnPropertyChanged to be called.
        /// </summary>
        private IEnumerable<VmMunebetsuShukeiKbnbetsu> _kbnbetsuTotal;
        private IEnumerable<UdtMunebetsuShukeiKojiKomokuRet> _kojiKomokuInf;
        /// <summary>
        /// A plain int, so it is 0 until set, and the class keeps no list of allowed values.
        /// </summary>
        private int _motoTeiKbn;
        /// <summary>
        /// Stored, not counted: it is never recomputed from KbnbetsuTotal or KojiKomokuInf, so it
        /// can differ from their lengths unless the caller sets it together with them.
        /// </summary>
        private int _resultRowCount;
        private string _vmMunebetsuShukeiInf1;

        /// <summary>
        /// 物件名称
        /// </summary>
        [DataMember]
        public string BukenNm
        {
            get { return this._bukenNm; }
            set { this._bukenNm = value; this.OnPropertyChanged(nameof(BukenNm)); }
        }

        /// <summary>
        /// CommonInf
        /// </summary>
        [DataMember]
        public string CommonInf
        {
            get { return this._commonInf; }
            set { this._commonInf = value; this.OnPropertyChanged(nameof(CommonInf)); }
        }

        /// <summary>
        /// KbnbetsuTotal
        /// </summary>
        [DataMember]
        public IEnumerable<VmMunebetsuShukeiKbnbetsu> KbnbetsuTotal
        {
            get { return this._kbnbetsuTotal; }
            set { this._kbnbetsuTotal = value; this.OnPropertyChanged(nameof(KbnbetsuTotal)); }
        }

        /// <summary>
        /// 工事KomokuInf
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMunebetsuShukeiKojiKomokuRet> KojiKomokuInf
        {
            get { return this._kojiKomokuInf; }
            set { this._kojiKomokuInf = value; this.OnPropertyChanged(nameof(KojiKomokuInf)); }
        }

        /// <summary>
        /// MotoTei区分
        /// </summary>
        [DataMember]
        public int MotoTeiKbn
        {
            get { return this._motoTeiKbn; }
            set { this._motoTeiKbn = value; this.OnPropertyChanged(nameof(MotoTeiKbn)); }
        }

        /// <summary>
        /// Result行Count
        /// </summary>
        [DataMember]
        public int ResultRowCount
        {
            get { return this._resultRowCount; }
            set { this._resultRowCount = value; this.OnPropertyChanged(nameof(ResultRowCount)); }
        }

        /// <summary>
        /// VmMunebetsu集計Inf1
        /// </summary>
        [DataMember]
        public string VmMunebetsuShukeiInf1
        {
            get { return this._vmMunebetsuShukeiInf1; }
            set { this._vmMunebetsuShukeiInf1 = value; this.OnPropertyChanged(nameof(VmMunebetsuShukeiInf1)); }
        }
    }
}
