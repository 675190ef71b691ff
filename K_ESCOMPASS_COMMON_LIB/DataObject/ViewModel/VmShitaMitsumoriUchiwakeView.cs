/*
 * Holds the HikakuMoto side of one ShitaMitsumori uchiwake row: a UdtIOUchiwakeDetail, a
 * UdtIOUchiwakeInf and a VmSplitValue tekiyo. Each [DataMember] property writes its private field
 * and then passes its own name to OnPropertyChanged.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 下見積内訳View (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmShitaMitsumoriUchiwakeView : KViewModelBase
    {
        private UdtIOUchiwakeDetail _hikakuMotoDetail;
        private UdtIOUchiwakeInf _hikakuMotoInf;
        /// <summary>
        /// Tekiyo here is a single VmSplitValue, not a UdtIO type like the detail and inf slots.
        /// All three fields start null until assigned.
        /// </summary>
        private VmSplitValue _hikakuMotoTekiyo;

        /// <summary>
        /// HikakuMotoDetail
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeDetail HikakuMotoDetail
        {
            get { return this._hikakuMotoDetail; }
            set { this._hikakuMotoDetail = value; this.OnPropertyChanged(nameof(HikakuMotoDetail)); }
        }

        /// <summary>
        /// HikakuMotoInf
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeInf HikakuMotoInf
        {
            get { return this._hikakuMotoInf; }
            set { this._hikakuMotoInf = value; this.OnPropertyChanged(nameof(HikakuMotoInf)); }
        }

        /// <summary>
        /// HikakuMoto摘要
        /// </summary>
        [DataMember]
        public VmSplitValue HikakuMotoTekiyo
        {
            get { return this._hikakuMotoTekiyo; }
            set { this._hikakuMotoTekiyo = value; this.OnPropertyChanged(nameof(HikakuMotoTekiyo)); }
        }
    }
}
