/*
 * Holds the setsubi 備考 inji values for a mitsumorishoshikiNo as a DataContract view model. Each of
 * its five DataMember properties writes a private field and then calls OnPropertyChanged with its
 * own name. The class keeps no rule between the fields; any ordering by hyojijunNo or choice based
 * on the two Kbn values is left to the code that reads it.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 見積Setsubi備考Inf (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmMitsumoriSetsubiBikoInf : KViewModelBase
    {
        /// <summary>
        /// This field is int?, so an unset order number stays null. Sorting on hyojijunNo with the
        /// default Nullable&lt;int&gt; comparison puts nulls before every number, e.g. null, 1, 2.
        /// </summary>
        private int? _hyojijunNo;
        private int? _injiichiKbn;
        private string _injinaiyo;
        private int? _injinaiyoKbn;
        private int? _mitsumorishoshikiNo;

        /// <summary>
        /// hyojijunNo
        /// </summary>
        [DataMember]
        public int? hyojijunNo
        {
            get { return this._hyojijunNo; }
            set { this._hyojijunNo = value; this.OnPropertyChanged(nameof(hyojijunNo)); }
        }

        /// <summary>
        /// injiichi区分
        /// </summary>
        [DataMember]
        public int? injiichiKbn
        {
            get { return this._injiichiKbn; }
            set { this._injiichiKbn = value; this.OnPropertyChanged(nameof(injiichiKbn)); }
        }

        /// <summary>
        /// injinaiyo
        /// </summary>
        [DataMember]
        public string injinaiyo
        {
            // The setter stores the value as given: null and empty strings are both kept, and no
            // trimming or length limit is applied here.
            get { return this._injinaiyo; }
            set { this._injinaiyo = value; this.OnPropertyChanged(nameof(injinaiyo)); }
        }

        /// <summary>
        /// injinaiyo区分
        /// </summary>
        [DataMember]
        public int? injinaiyoKbn
        {
            get { return this._injinaiyoKbn; }
            set { this._injinaiyoKbn = value; this.OnPropertyChanged(nameof(injinaiyoKbn)); }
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
    }
}
