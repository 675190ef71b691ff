/*
 * Holds a KamokuCode, a ShumokuCode, a MeisaiName and an int-keyed dictionary of
 * UdtKamokubetsuShukeiListRet entries. Each setter writes its field before calling
 * OnPropertyChanged, so a listener that reads the property during the notification already sees
 * the new value.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Kamokubetsu集計View (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmKamokubetsuShukeiView : KViewModelBase
    {
        /// <summary>
        /// The codes are strings and are not checked against each other or against the dictionary
        /// entries.
        /// </summary>
        private string _kamokuCode;
        /// <summary>
        /// Only assigning the dictionary notifies, and entry edits go unseen. Because the setter
        /// does no comparison, assigning the same instance again is enough to raise the
        /// notification.
        /// </summary>
        private Dictionary<int, UdtKamokubetsuShukeiListRet> _kamokubetsuShukeiList;
        private string _meisaiName;
        private string _shumokuCode;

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
        /// Kamokubetsu集計一覧
        /// </summary>
        [DataMember]
        public Dictionary<int, UdtKamokubetsuShukeiListRet> KamokubetsuShukeiList
        {
            get { return this._kamokubetsuShukeiList; }
            set { this._kamokubetsuShukeiList = value; this.OnPropertyChanged(nameof(KamokubetsuShukeiList)); }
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
