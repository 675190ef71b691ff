using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 見積Data (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmMitsumoriData : KViewModelBase
    {
        private UdtBukkenInf _bukenInf;

        /// <summary>
        /// 物件Inf
        /// </summary>
        [DataMember]
        public UdtBukkenInf BukenInf
        {
            get { return this._bukenInf; }
            set { this._bukenInf = value; this.OnPropertyChanged(nameof(BukenInf)); }
        }
    }
}
