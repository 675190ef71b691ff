using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// KoujitaikeiNoInfoTree (ビューモデル)
    /// </summary>
    [DataContract]
    public class VmKoujitaikeiNoInfoTree : KViewModelBase
    {
        private int? _dISP_NO;

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO
        {
            get { return this._dISP_NO; }
            set { this._dISP_NO = value; this.OnPropertyChanged(nameof(DISP_NO)); }
        }
    }
}
