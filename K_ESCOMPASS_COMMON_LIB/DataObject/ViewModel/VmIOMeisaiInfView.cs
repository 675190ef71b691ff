using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// IO明細InfView (ビューモデル)
    /// </summary>
    [DataContract]
    public class VmIOMeisaiInfView : KViewModelBase
    {
        private string _iSEXECUTED;
        private string _iO_BANGO;
        private int _eSTIMATE_DATA_CNT;

        /// <summary>
        /// ESTIMATEDATACNT
        /// </summary>
        [DataMember]
        public int ESTIMATE_DATA_CNT
        {
            get { return this._eSTIMATE_DATA_CNT; }
            set { this._eSTIMATE_DATA_CNT = value; this.OnPropertyChanged(nameof(ESTIMATE_DATA_CNT)); }
        }

        /// <summary>
        /// IOBANGO
        /// </summary>
        [DataMember]
        public string IO_BANGO
        {
            get { return this._iO_BANGO; }
            set { this._iO_BANGO = value; this.OnPropertyChanged(nameof(IO_BANGO)); }
        }

        /// <summary>
        /// ISEXECUTED
        /// </summary>
        [DataMember]
        public string ISEXECUTED
        {
            get { return this._iSEXECUTED; }
            set { this._iSEXECUTED = value; this.OnPropertyChanged(nameof(ISEXECUTED)); }
        }
    }
}
