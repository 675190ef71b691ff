/*
 * Holds three values for VmIOMeisaiInfView as data-contract properties, each of which calls
 * OnPropertyChanged after storing its value.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// IO明細InfView (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmIOMeisaiInfView : KViewModelBase
    {
        /// <summary>
        /// _estimate_data_cnt is a plain int, so it reads 0 until set and accepts any value,
        /// negatives included.
        /// </summary>
        private int _estimate_data_cnt;
        private string _io_bango;
        /// <summary>
        /// ISEXECUTED is held as a string, not a bool, so any text, null included, is stored as
        /// given without parsing.
        /// </summary>
        private string _isexecuted;

        /// <summary>
        /// ESTIMATEDATACNT
        /// </summary>
        [DataMember]
        public int ESTIMATE_DATA_CNT
        {
            get { return this._estimate_data_cnt; }
            set { this._estimate_data_cnt = value; this.OnPropertyChanged(nameof(ESTIMATE_DATA_CNT)); }
        }

        /// <summary>
        /// IOBANGO
        /// </summary>
        [DataMember]
        public string IO_BANGO
        {
            get { return this._io_bango; }
            set { this._io_bango = value; this.OnPropertyChanged(nameof(IO_BANGO)); }
        }

        /// <summary>
        /// ISEXECUTED
        /// </summary>
        [DataMember]
        public string ISEXECUTED
        {
            get { return this._isexecuted; }
            set { this._isexecuted = value; this.OnPropertyChanged(nameof(ISEXECUTED)); }
        }
    }
}
