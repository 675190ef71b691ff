/*
 * Holds one display setting per MuneNo: a cell colour, a KubunNm label and a nullable
 * NobeyukaMenseki decimal, each stored by a setter that then calls OnPropertyChanged.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;
using System.Windows.Media;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Munebetu区分Setting (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmMunebetuKbnSetting : KViewModelBase
    {
        /// <summary>
        /// CellColor is a WPF System.Windows.Media.Color struct: it is never null, starts as
        /// default(Color) with every channel zero, and ties this type to the WPF assemblies
        /// wherever it is built or deserialized.
        /// </summary>
        private Color _cellColor;
        private string _kubunNm;
        /// <summary>
        /// A plain int that starts at 0; uniqueness across settings is not checked here.
        /// </summary>
        private int _muneNo;
        private decimal? _nobeyukaMenseki;

        /// <summary>
        /// CellColor
        /// </summary>
        [DataMember]
        public Color CellColor
        {
            get { return this._cellColor; }
            set { this._cellColor = value; this.OnPropertyChanged(nameof(CellColor)); }
        }

        /// <summary>
        /// Kubun名称
        /// </summary>
        [DataMember]
        public string KubunNm
        {
            get { return this._kubunNm; }
            set { this._kubunNm = value; this.OnPropertyChanged(nameof(KubunNm)); }
        }

        /// <summary>
        /// MuneNo
        /// </summary>
        [DataMember]
        public int MuneNo
        {
            get { return this._muneNo; }
            set { this._muneNo = value; this.OnPropertyChanged(nameof(MuneNo)); }
        }

        /// <summary>
        /// NobeyukaMenseki
        /// </summary>
        [DataMember]
        public decimal? NobeyukaMenseki
        {
            get { return this._nobeyukaMenseki; }
            set { this._nobeyukaMenseki = value; this.OnPropertyChanged(nameof(NobeyukaMenseki)); }
        }
    }
}
