/*
 * Keeps two search inputs, a UdtIOMeisaiInf record and a UdtMyJoken record, as serializable data
 * members. Each setter stores the reference and then calls OnPropertyChanged with the property's
 * name.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 汎用Kensaku (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmHanyoKensaku : KViewModelBase
    {
        private UdtIOMeisaiInf _meisaiInf;
        /// <summary>
        /// Either record may be null; this class makes no check.
        /// </summary>
        private UdtMyJoken _myJoken;

        /// <summary>
        /// 明細Inf
        /// </summary>
        [DataMember]
        public UdtIOMeisaiInf MeisaiInf
        {
            get { return this._meisaiInf; }
            set { this._meisaiInf = value; this.OnPropertyChanged(nameof(MeisaiInf)); }
        }

        /// <summary>
        /// MyJoken
        /// </summary>
        [DataMember]
        public UdtMyJoken MyJoken
        {
            get { return this._myJoken; }
            set { this._myJoken = value; this.OnPropertyChanged(nameof(MyJoken)); }
        }
    }
}
