/*
 * Holds the input for moving building records to another project: the candidate source list, the
 * chosen records and the nullable target project number. Each setter stores the value and calls
 * the base OnPropertyChanged with its own name.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// PjBkMove (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmPjBkMove : KViewModelBase
    {
        /// <summary>
        /// The candidates use the _List element type, while SelectInf holds plain
        /// UdtIOProjectBukenInf records. This class does not convert between the two.
        /// </summary>
        private IEnumerable<UdtIOProjectBukenInf_List> _fromPjBkList;
        private List<UdtIOProjectBukenInf> _selectInf;
        /// <summary>
        /// Null means no target project has been chosen yet.
        /// </summary>
        private int? _toProjectNo;

        /// <summary>
        /// FromPjBk一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOProjectBukenInf_List> FromPjBkList
        {
            get { return this._fromPjBkList; }
            set { this._fromPjBkList = value; this.OnPropertyChanged(nameof(FromPjBkList)); }
        }

        /// <summary>
        /// SelectInf
        /// </summary>
        [DataMember]
        public List<UdtIOProjectBukenInf> SelectInf
        {
            get { return this._selectInf; }
            set { this._selectInf = value; this.OnPropertyChanged(nameof(SelectInf)); }
        }

        /// <summary>
        /// ToプロジェクトNo
        /// </summary>
        [DataMember]
        public int? ToProjectNo
        {
            get { return this._toProjectNo; }
            set { this._toProjectNo = value; this.OnPropertyChanged(nameof(ToProjectNo)); }
        }
    }
}
