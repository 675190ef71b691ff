/*
 * Carries an optional BukenNo, an Option_Cd, and four Upper and Lower switches for MeisaiName and
 * UchiwakeName as a data contract view model. Every setter stores its value and raises
 * OnPropertyChanged with the property's name. There is no validation and no link between the
 * switches, so any combination can be held, including Upper and Lower both true.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// CutSpaceInf (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmCutSpaceInf : KViewModelBase
    {
        /// <summary>
        /// Nullable, so null means no BukenNo; Option_Cd is a plain int and is 0 until set.
        /// </summary>
        private int? _bukenNo;
        private bool _meisaiNameLower;
        private bool _meisaiNameUpper;
        private int _option_Cd;
        private bool _uchiwakeNameLower;
        private bool _uchiwakeNameUpper;

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BukenNo
        {
            get { return this._bukenNo; }
            // Notifies on every assignment, equal values included. DataContractSerializer runs
            // this setter when it deserializes the member.
            set { this._bukenNo = value; this.OnPropertyChanged(nameof(BukenNo)); }
        }

        /// <summary>
        /// 明細名称Lower
        /// </summary>
        [DataMember]
        public bool MeisaiNameLower
        {
            get { return this._meisaiNameLower; }
            // Independent of MeisaiNameUpper; setting one never changes the other.
            set { this._meisaiNameLower = value; this.OnPropertyChanged(nameof(MeisaiNameLower)); }
        }

        /// <summary>
        /// 明細名称Upper
        /// </summary>
        [DataMember]
        public bool MeisaiNameUpper
        {
            get { return this._meisaiNameUpper; }
            set { this._meisaiNameUpper = value; this.OnPropertyChanged(nameof(MeisaiNameUpper)); }
        }

        /// <summary>
        /// OptionCd
        /// </summary>
        [DataMember]
        public int Option_Cd
        {
            get { return this._option_Cd; }
            set { this._option_Cd = value; this.OnPropertyChanged(nameof(Option_Cd)); }
        }

        /// <summary>
        /// 内訳名称Lower
        /// </summary>
        [DataMember]
        public bool UchiwakeNameLower
        {
            get { return this._uchiwakeNameLower; }
            set { this._uchiwakeNameLower = value; this.OnPropertyChanged(nameof(UchiwakeNameLower)); }
        }

        /// <summary>
        /// 内訳名称Upper
        /// </summary>
        [DataMember]
        public bool UchiwakeNameUpper
        {
            get { return this._uchiwakeNameUpper; }
            set { this._uchiwakeNameUpper = value; this.OnPropertyChanged(nameof(UchiwakeNameUpper)); }
        }
    }
}
