/*
 * Holds the inputs of a selection form: the BukenNo target, a MotoTeiKbnList of
 * UdtIOBukenSeteiDetail rows and a ShosuKetaList dictionary to pick from, and the chosen
 * SelectMotoTeiKbn and SelectShosuKeta values. Every setter raises a change notification under its
 * own property name. Both selections are stored as strings while ShosuKetaList is keyed by int, so
 * matching a selection back to a list entry needs a conversion outside this class.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 数量ShosuketaIkatsu変更 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmSuryoShosuketaIkatsuHenko : KViewModelBase
    {
        private int? _bukenNo;
        /// <summary>
        /// Only the reference is stored, so replacing the sequence raises a notification but
        /// changing the items inside it does not.
        /// </summary>
        private IEnumerable<UdtIOBukenSeteiDetail> _motoTeiKbnList;
        private string _selectMotoTeiKbn;
        private string _selectShosuKeta;
        /// <summary>
        /// Dictionary keys are unique, so each int maps to exactly one display string.
        /// </summary>
        private Dictionary<int, string> _shosuKetaList;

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
        /// MotoTei区分一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOBukenSeteiDetail> MotoTeiKbnList
        {
            get { return this._motoTeiKbnList; }
            set { this._motoTeiKbnList = value; this.OnPropertyChanged(nameof(MotoTeiKbnList)); }
        }

        /// <summary>
        /// SelectMotoTei区分
        /// </summary>
        [DataMember]
        public string SelectMotoTeiKbn
        {
            get { return this._selectMotoTeiKbn; }
            set { this._selectMotoTeiKbn = value; this.OnPropertyChanged(nameof(SelectMotoTeiKbn)); }
        }

        /// <summary>
        /// SelectShosuKeta
        /// </summary>
        [DataMember]
        public string SelectShosuKeta
        {
            get { return this._selectShosuKeta; }
            set { this._selectShosuKeta = value; this.OnPropertyChanged(nameof(SelectShosuKeta)); }
        }

        /// <summary>
        /// ShosuKeta一覧
        /// </summary>
        [DataMember]
        public Dictionary<int, string> ShosuKetaList
        {
            get { return this._shosuKetaList; }
            set { this._shosuKetaList = value; this.OnPropertyChanged(nameof(ShosuKetaList)); }
        }
    }
}
