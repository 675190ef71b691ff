/*
 * Holds the state of one row in a clear operation on a 業者 entry: two flags, two display strings
 * and a UdtShitamitsumoriGyoshaInf record, all serialized as data members. Each setter stores the
 * value in its backing field and then calls the base class's OnPropertyChanged with the property's
 * own name. This happens even when the new value equals the old one, and also when a deserializer
 * assigns through the setter.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 業者Clear (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmGyoshaClear : KViewModelBase
    {
        /// <summary>
        /// CanClear and IsCheck are stored independently: setting IsCheck true leaves CanClear as
        /// it is, so a caller that needs them to agree must set both.
        /// </summary>
        private bool _canClear;
        private UdtShitamitsumoriGyoshaInf _gyoshaInf;
        private string _gyoshaName;
        private bool _isCheck;
        private string _torikomiKbnName;

        /// <summary>
        /// CanClear
        /// </summary>
        [DataMember]
        public bool CanClear
        {
            get { return this._canClear; }
            set { this._canClear = value; this.OnPropertyChanged(nameof(CanClear)); }
        }

        /// <summary>
        /// 業者Inf
        /// </summary>
        [DataMember]
        public UdtShitamitsumoriGyoshaInf GyoshaInf
        {
            get { return this._gyoshaInf; }
            // Only the reference is stored. Edits made later to members of the record do not pass
            // through this setter, so they bring no OnPropertyChanged call for GyoshaInf.
            set { this._gyoshaInf = value; this.OnPropertyChanged(nameof(GyoshaInf)); }
        }

        /// <summary>
        /// 業者名称
        /// </summary>
        [DataMember]
        public string GyoshaName
        {
            get { return this._gyoshaName; }
            set { this._gyoshaName = value; this.OnPropertyChanged(nameof(GyoshaName)); }
        }

        /// <summary>
        /// IsCheck
        /// </summary>
        [DataMember]
        public bool IsCheck
        {
            get { return this._isCheck; }
            set { this._isCheck = value; this.OnPropertyChanged(nameof(IsCheck)); }
        }

        /// <summary>
        /// Torikomi区分名称
        /// </summary>
        [DataMember]
        public string TorikomiKbnName
        {
            get { return this._torikomiKbnName; }
            set { this._torikomiKbnName = value; this.OnPropertyChanged(nameof(TorikomiKbnName)); }
        }
    }
}
