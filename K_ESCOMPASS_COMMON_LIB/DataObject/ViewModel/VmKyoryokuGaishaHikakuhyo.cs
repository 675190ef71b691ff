/*
 * Carries the data for a KyoryokuGaishaHikakuhyo view: a dictionary of UdtKaishaHikakuhyo keyed by
 * long, plus one UdtKaishaHikakuhyo in HikakuInf. Both properties keep the reference they receive
 * and report assignment through OnPropertyChanged.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// KyoryokuGaishaHikakuhyo (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmKyoryokuGaishaHikakuhyo : KViewModelBase
    {
        private Dictionary<long, UdtKaishaHikakuhyo> _genkaShukeiList;
        private UdtKaishaHikakuhyo _hikakuInf;

        /// <summary>
        /// 原価集計一覧
        /// </summary>
        [DataMember]
        public Dictionary<long, UdtKaishaHikakuhyo> GenkaShukeiList
        {
            // Only replacing the whole dictionary goes through OnPropertyChanged. Dictionary
            // raises no change events, so adding or removing entries in place is not announced.
            get { return this._genkaShukeiList; }
            set { this._genkaShukeiList = value; this.OnPropertyChanged(nameof(GenkaShukeiList)); }
        }

        /// <summary>
        /// HikakuInf
        /// </summary>
        [DataMember]
        public UdtKaishaHikakuhyo HikakuInf
        {
            get { return this._hikakuInf; }
            set { this._hikakuInf = value; this.OnPropertyChanged(nameof(HikakuInf)); }
        }
    }
}
