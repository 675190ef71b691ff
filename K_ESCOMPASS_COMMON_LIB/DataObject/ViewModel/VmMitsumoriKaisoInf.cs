/*
 * Carries the kaiso values for a mitsumorishoshikiNo as a DataContract view model with five
 * DataMember properties. Each property is backed by a private field and reports its own name
 * through OnPropertyChanged after every store. There is only the default constructor, so every
 * value starts as null until the caller or deserialization fills it.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 見積KaisoInf (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmMitsumoriKaisoInf : KViewModelBase
    {
        /// <summary>
        /// Every number field here is int?, so a value that was never supplied stays null rather
        /// than 0, and callers must check HasValue before doing arithmetic.
        /// </summary>
        private int? _kaishiichi;
        private string _kaishimoji;
        private int? _kaisoLevelNo;
        private int? _mitsumorishoshikiNo;
        private int? _uchiwakekigoNo;

        /// <summary>
        /// kaishiichi
        /// </summary>
        [DataMember]
        public int? kaishiichi
        {
            get { return this._kaishiichi; }
            set { this._kaishiichi = value; this.OnPropertyChanged(nameof(kaishiichi)); }
        }

        /// <summary>
        /// kaishimoji
        /// </summary>
        [DataMember]
        public string kaishimoji
        {
            get { return this._kaishimoji; }
            set { this._kaishimoji = value; this.OnPropertyChanged(nameof(kaishimoji)); }
        }

        /// <summary>
        /// kaisoレベルNo
        /// </summary>
        [DataMember]
        public int? kaisoLevelNo
        {
            // DataContract serialization names this member kaisoLevelNo after the property, so
            // renaming the property changes the serialized form as well as the name passed to
            // OnPropertyChanged.
            get { return this._kaisoLevelNo; }
            set { this._kaisoLevelNo = value; this.OnPropertyChanged(nameof(kaisoLevelNo)); }
        }

        /// <summary>
        /// mitsumorishoshikiNo
        /// </summary>
        [DataMember]
        public int? mitsumorishoshikiNo
        {
            get { return this._mitsumorishoshikiNo; }
            set { this._mitsumorishoshikiNo = value; this.OnPropertyChanged(nameof(mitsumorishoshikiNo)); }
        }

        /// <summary>
        /// uchiwakekigoNo
        /// </summary>
        [DataMember]
        public int? uchiwakekigoNo
        {
            get { return this._uchiwakekigoNo; }
            set { this._uchiwakekigoNo = value; this.OnPropertyChanged(nameof(uchiwakekigoNo)); }
        }
    }
}
