/*
 * Carries the detail screen data for one breakdown: a list of SetsubiIkatsu rows and one breakdown
 * expense record. Each setter notifies bindings under its own property name.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 内訳詳細 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmUchiwakeShosai : KViewModelBase
    {
        /// <summary>
        /// Starts out null; nothing in this class creates the list, so readers must check it before
        /// use.
        /// </summary>
        private IList<UdtSetsubiIkatsuB> _setsubiIkatsuList;
        /// <summary>
        /// One record, despite the "List" in its name.
        /// </summary>
        private UdtIOUchiwakeKeihiInf _uchiwakeKeihiList;

        /// <summary>
        /// SetsubiIkatsu一覧
        /// </summary>
        [DataMember]
        public IList<UdtSetsubiIkatsuB> SetsubiIkatsuList
        {
            get { return this._setsubiIkatsuList; }
            set { this._setsubiIkatsuList = value; this.OnPropertyChanged(nameof(SetsubiIkatsuList)); }
        }

        /// <summary>
        /// 内訳経費一覧
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeKeihiInf UchiwakeKeihiList
        {
            get { return this._uchiwakeKeihiList; }
            set { this._uchiwakeKeihiList = value; this.OnPropertyChanged(nameof(UchiwakeKeihiList)); }
        }
    }
}
