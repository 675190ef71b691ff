/*
 * Carries a 集計 result set keyed by int together with a nullable KyouryokuGyoushaNo, as a
 * serializable view model. Each setter assigns its field and then calls OnPropertyChanged with the
 * property's name.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Gyoushabetsu集計View (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmGyoushabetsuShukeiView : KViewModelBase
    {
        /// <summary>
        /// Keys are unique ints. Adding, removing or replacing entries in the stored dictionary
        /// bypasses this setter, so only assigning a whole new dictionary calls OnPropertyChanged.
        /// </summary>
        private Dictionary<int, UdtGyoushabetsuShukeiListRet> _gyoushabetsuShukeiList;
        /// <summary>
        /// Nullable, so null and 0 are separate states.
        /// </summary>
        private int? _kyouryokuGyoushaNo;

        /// <summary>
        /// Gyoushabetsu集計一覧
        /// </summary>
        [DataMember]
        public Dictionary<int, UdtGyoushabetsuShukeiListRet> GyoushabetsuShukeiList
        {
            get { return this._gyoushabetsuShukeiList; }
            set { this._gyoushabetsuShukeiList = value; this.OnPropertyChanged(nameof(GyoushabetsuShukeiList)); }
        }

        /// <summary>
        /// KyouryokuGyoushaNo
        /// </summary>
        [DataMember]
        public int? KyouryokuGyoushaNo
        {
            get { return this._kyouryokuGyoushaNo; }
            set { this._kyouryokuGyoushaNo = value; this.OnPropertyChanged(nameof(KyouryokuGyoushaNo)); }
        }
    }
}
