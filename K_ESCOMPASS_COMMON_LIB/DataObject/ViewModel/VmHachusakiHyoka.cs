/*
 * Holds a UdtHachusakiHyoka record alongside four strings: the Gyoshu, Hachusaki and Jigyochiiki
 * names and SekoJisekiBuken. All five are data members. Each setter writes its field first and
 * then calls OnPropertyChanged with its own name, so a listener that reads the property back sees
 * the new value.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// HachusakiHyoka (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmHachusakiHyoka : KViewModelBase
    {
        /// <summary>
        /// The name strings are stored independently of HachusakiHyoka. Nothing here derives them
        /// from the record, so replacing the record leaves them as they were until each one is
        /// assigned.
        /// </summary>
        private string _gyoshuNm;
        private UdtHachusakiHyoka _hachusakiHyoka;
        private string _hachusakiNm;
        private string _jigyochiikiNm;
        private string _sekoJisekiBuken;

        /// <summary>
        /// Gyoshu名称
        /// </summary>
        [DataMember]
        public string GyoshuNm
        {
            get { return this._gyoshuNm; }
            set { this._gyoshuNm = value; this.OnPropertyChanged(nameof(GyoshuNm)); }
        }

        /// <summary>
        /// HachusakiHyoka
        /// </summary>
        [DataMember]
        public UdtHachusakiHyoka HachusakiHyoka
        {
            get { return this._hachusakiHyoka; }
            // Only replacing the record calls OnPropertyChanged; changing its members in place
            // does not.
            set { this._hachusakiHyoka = value; this.OnPropertyChanged(nameof(HachusakiHyoka)); }
        }

        /// <summary>
        /// Hachusaki名称
        /// </summary>
        [DataMember]
        public string HachusakiNm
        {
            get { return this._hachusakiNm; }
            set { this._hachusakiNm = value; this.OnPropertyChanged(nameof(HachusakiNm)); }
        }

        /// <summary>
        /// Jigyochiiki名称
        /// </summary>
        [DataMember]
        public string JigyochiikiNm
        {
            get { return this._jigyochiikiNm; }
            set { this._jigyochiikiNm = value; this.OnPropertyChanged(nameof(JigyochiikiNm)); }
        }

        /// <summary>
        /// SekoJiseki物件
        /// </summary>
        [DataMember]
        public string SekoJisekiBuken
        {
            get { return this._sekoJisekiBuken; }
            set { this._sekoJisekiBuken = value; this.OnPropertyChanged(nameof(SekoJisekiBuken)); }
        }
    }
}
