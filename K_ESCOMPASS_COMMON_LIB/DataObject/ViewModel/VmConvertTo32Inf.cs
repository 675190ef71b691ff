/*
 * Carries an optional BukenNo, an Option_Cd, a Space value and the MeisaiNameFlag and
 * MeisaiTekiyoFlag switches as a data contract view model. Each property has a plain backing
 * field. Its setter stores the value and then raises OnPropertyChanged with the property's own
 * name, so listeners follow every change. There is no validation or cross-field logic.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// ConvertTo32Inf (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmConvertTo32Inf : KViewModelBase
    {
        /// <summary>
        /// Nullable, so an unset BukenNo stays null, unlike Option_Cd and Space, which are 0 until
        /// assigned.
        /// </summary>
        private int? _bukenNo;
        private bool _meisaiNameFlag;
        private bool _meisaiTekiyoFlag;
        private int _option_Cd;
        private int _space;

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BukenNo
        {
            get { return this._bukenNo; }
            // Notifies on every assignment, even when the new value equals the old one, because
            // nothing is compared first.
            set { this._bukenNo = value; this.OnPropertyChanged(nameof(BukenNo)); }
        }

        /// <summary>
        /// 明細名称Flag
        /// </summary>
        [DataMember]
        public bool MeisaiNameFlag
        {
            get { return this._meisaiNameFlag; }
            set { this._meisaiNameFlag = value; this.OnPropertyChanged(nameof(MeisaiNameFlag)); }
        }

        /// <summary>
        /// 明細摘要Flag
        /// </summary>
        [DataMember]
        public bool MeisaiTekiyoFlag
        {
            get { return this._meisaiTekiyoFlag; }
            set { this._meisaiTekiyoFlag = value; this.OnPropertyChanged(nameof(MeisaiTekiyoFlag)); }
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
        /// Space
        /// </summary>
        [DataMember]
        public int Space
        {
            get { return this._space; }
            set { this._space = value; this.OnPropertyChanged(nameof(Space)); }
        }
    }
}
