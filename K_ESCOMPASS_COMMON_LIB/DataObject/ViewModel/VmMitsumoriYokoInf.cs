/*
 * Holds the yoko values of a mitsumori as a DataContract view model: bukkenNo, pageNo, gyoNo, two
 * flags, a Kbn, a title and yoshikiType. Each DataMember property stores a private field and then
 * calls OnPropertyChanged with its own name, and no property reads or changes another.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 見積YokoInf (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmMitsumoriYokoInf : KViewModelBase
    {
        private int? _bukkenNo;
        /// <summary>
        /// gyoNo is a string while bukkenNo and pageNo are int?, so ordering by gyoNo is textual:
        /// under ordinal comparison "10" sorts before "9".
        /// </summary>
        private string _gyoNo;
        private int? _pageNo;
        private bool _printflg;
        /// <summary>
        /// printflg and selectflg are separate bools, both false by default, and setting one leaves
        /// the other unchanged.
        /// </summary>
        private bool _selectflg;
        /// <summary>
        /// Unlike the Kbn fields in the other view models here, this one is a string, so its values
        /// are compared as text rather than as numbers.
        /// </summary>
        private string _teiShayukaiiraiseiKbn;
        private string _title;
        private string _yoshikiType;

        /// <summary>
        /// bukkenNo
        /// </summary>
        [DataMember]
        public int? bukkenNo
        {
            get { return this._bukkenNo; }
            set { this._bukkenNo = value; this.OnPropertyChanged(nameof(bukkenNo)); }
        }

        /// <summary>
        /// gyoNo
        /// </summary>
        [DataMember]
        public string gyoNo
        {
            get { return this._gyoNo; }
            set { this._gyoNo = value; this.OnPropertyChanged(nameof(gyoNo)); }
        }

        /// <summary>
        /// pageNo
        /// </summary>
        [DataMember]
        public int? pageNo
        {
            get { return this._pageNo; }
            set { this._pageNo = value; this.OnPropertyChanged(nameof(pageNo)); }
        }

        /// <summary>
        /// printflg
        /// </summary>
        [DataMember]
        public bool printflg
        {
            get { return this._printflg; }
            set { this._printflg = value; this.OnPropertyChanged(nameof(printflg)); }
        }

        /// <summary>
        /// selectflg
        /// </summary>
        [DataMember]
        public bool selectflg
        {
            get { return this._selectflg; }
            set { this._selectflg = value; this.OnPropertyChanged(nameof(selectflg)); }
        }

        /// <summary>
        /// teiShayukaiiraisei区分
        /// </summary>
        [DataMember]
        public string teiShayukaiiraiseiKbn
        {
            get { return this._teiShayukaiiraiseiKbn; }
            set { this._teiShayukaiiraiseiKbn = value; this.OnPropertyChanged(nameof(teiShayukaiiraiseiKbn)); }
        }

        /// <summary>
        /// title
        /// </summary>
        [DataMember]
        public string title
        {
            // The title is stored as given, null included, and the setter notifies even when the
            // text is unchanged.
            get { return this._title; }
            set { this._title = value; this.OnPropertyChanged(nameof(title)); }
        }

        /// <summary>
        /// yoshikiタイプ
        /// </summary>
        [DataMember]
        public string yoshikiType
        {
            get { return this._yoshikiType; }
            set { this._yoshikiType = value; this.OnPropertyChanged(nameof(yoshikiType)); }
        }
    }
}
