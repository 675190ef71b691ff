/*
 * Holds one row of a per-kamoku summary for the ShitaMitsumori screens: a KamokuCode, a
 * MeisaiName, a ShumokuCode and a dictionary of UdtKamokubetsuShukeiListRet values keyed by int.
 * Every property is a [DataMember], so DataContractSerializer reads and writes it by member name,
 * and deserialization goes through the same setters. Each setter first stores the value in its
 * private field and then passes the property name to OnPropertyChanged.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 下見積KamokubetsuShukieiView (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmShitaMitsumoriKamokubetsuShukieiView : KViewModelBase
    {
        /// <summary>
        /// Starts null and is never created here, so a dictionary must be assigned before any key
        /// is added. Changing entries inside it bypasses the setter, so OnPropertyChanged is not
        /// called for such changes.
        /// </summary>
        private Dictionary<int, UdtKamokubetsuShukeiListRet> _hikakuMotoShukei;
        private string _kamokuCode;
        private string _meisaiName;
        private string _shumokuCode;

        /// <summary>
        /// HikakuMoto集計
        /// </summary>
        [DataMember]
        public Dictionary<int, UdtKamokubetsuShukeiListRet> HikakuMotoShukei
        {
            get { return this._hikakuMotoShukei; }
            set { this._hikakuMotoShukei = value; this.OnPropertyChanged(nameof(HikakuMotoShukei)); }
        }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KamokuCode
        {
            get { return this._kamokuCode; }
            set { this._kamokuCode = value; this.OnPropertyChanged(nameof(KamokuCode)); }
        }

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public string MeisaiName
        {
            get { return this._meisaiName; }
            set { this._meisaiName = value; this.OnPropertyChanged(nameof(MeisaiName)); }
        }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string ShumokuCode
        {
            get { return this._shumokuCode; }
            set { this._shumokuCode = value; this.OnPropertyChanged(nameof(ShumokuCode)); }
        }
    }
}
