/*
 * Holds an int-keyed dictionary of UdtKamokubetsuMeisaiListRet entries together with MeisaiName
 * and TekiyoName. All three are data-contract properties whose setters store the value and then
 * call OnPropertyChanged.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// KamokubetsuキーView (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmKamokubetsuKeyView : KViewModelBase
    {
        /// <summary>
        /// The field is null until a dictionary is assigned, so readers must handle null. Edits
        /// made inside an assigned dictionary raise no notification; only replacing the dictionary
        /// does.
        /// </summary>
        private Dictionary<int, UdtKamokubetsuMeisaiListRet> _kamokubetuMeisai;
        /// <summary>
        /// The two names are plain strings with no link to the dictionary contents.
        /// </summary>
        private string _meisaiName;
        private string _tekiyoName;

        /// <summary>
        /// Kamokubetu明細
        /// </summary>
        [DataMember]
        public Dictionary<int, UdtKamokubetsuMeisaiListRet> KamokubetuMeisai
        {
            get { return this._kamokubetuMeisai; }
            set { this._kamokubetuMeisai = value; this.OnPropertyChanged(nameof(KamokubetuMeisai)); }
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
        /// 摘要名称
        /// </summary>
        [DataMember]
        public string TekiyoName
        {
            get { return this._tekiyoName; }
            set { this._tekiyoName = value; this.OnPropertyChanged(nameof(TekiyoName)); }
        }
    }
}
