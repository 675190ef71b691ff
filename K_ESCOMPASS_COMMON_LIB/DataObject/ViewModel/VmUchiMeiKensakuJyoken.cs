/*
 * Holds one search-condition entry: a condition column, the text entered for it and a bool flag.
 * Each sits behind a setter that stores the value and raises a notification under its own name.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// UchiMeiKensakuJyoken (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmUchiMeiKensakuJyoken : KViewModelBase
    {
        private string _jokenColumn;
        private string _jokenShiteiInput;
        /// <summary>
        /// A plain bool, so the flag defaults to false and cannot represent an unset state, unlike
        /// the two strings, which start null.
        /// </summary>
        private bool _taishoFlg;

        /// <summary>
        /// JokenColumn
        /// </summary>
        [DataMember]
        public string JokenColumn
        {
            get { return this._jokenColumn; }
            set { this._jokenColumn = value; this.OnPropertyChanged(nameof(JokenColumn)); }
        }

        /// <summary>
        /// JokenShiteiInput
        /// </summary>
        [DataMember]
        public string JokenShiteiInput
        {
            get { return this._jokenShiteiInput; }
            set { this._jokenShiteiInput = value; this.OnPropertyChanged(nameof(JokenShiteiInput)); }
        }

        /// <summary>
        /// Taishoフラグ
        /// </summary>
        [DataMember]
        public bool TaishoFlg
        {
            get { return this._taishoFlg; }
            set { this._taishoFlg = value; this.OnPropertyChanged(nameof(TaishoFlg)); }
        }
    }
}
