/*
 * Holds the display number of a KoujitaikeiNoInfoTree node. Unlike the setters in
 * VmKoujitaikeiNoInfoTree.Node, which skip equal values, DISP_NO's setter notifies even when the
 * value is unchanged.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// KoujitaikeiNoInfoTree (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmKoujitaikeiNoInfoTree : KViewModelBase
    {
        private int? _disp_no;

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO
        {
            get { return this._disp_no; }
            set { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); }
        }
    }
}
