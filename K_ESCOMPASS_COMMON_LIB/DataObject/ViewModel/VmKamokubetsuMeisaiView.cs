/*
 * Holds two display codes, a nullable Key and two int-keyed dictionaries: one of
 * UdtKamokubetsuMeisaiListRet entries and one of VmSplitValue amounts. Every property stores into
 * its field and then calls OnPropertyChanged with its own name.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Kamokubetsu明細View (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmKamokubetsuMeisaiView : KViewModelBase
    {
        /// <summary>
        /// DispKamokuCd and DispShumokuCd are kept as strings, so a code such as "01" keeps its
        /// leading zero.
        /// </summary>
        private string _dispKamokuCd;
        private string _dispShumokuCd;
        /// <summary>
        /// The two dictionaries are set independently. Nothing here checks that they share the same
        /// int keys, and changes made inside either one raise no notification.
        /// </summary>
        private Dictionary<int, UdtKamokubetsuMeisaiListRet> _kamokubetsuMeisai;
        /// <summary>
        /// _key is long?, so an unset key reads as null rather than 0.
        /// </summary>
        private long? _key;
        private Dictionary<int, VmSplitValue> _kingaku;

        /// <summary>
        /// 表示科目コード
        /// </summary>
        [DataMember]
        public string DispKamokuCd
        {
            get { return this._dispKamokuCd; }
            set { this._dispKamokuCd = value; this.OnPropertyChanged(nameof(DispKamokuCd)); }
        }

        /// <summary>
        /// 表示種目コード
        /// </summary>
        [DataMember]
        public string DispShumokuCd
        {
            get { return this._dispShumokuCd; }
            set { this._dispShumokuCd = value; this.OnPropertyChanged(nameof(DispShumokuCd)); }
        }

        /// <summary>
        /// Kamokubetsu明細
        /// </summary>
        [DataMember]
        public Dictionary<int, UdtKamokubetsuMeisaiListRet> KamokubetsuMeisai
        {
            get { return this._kamokubetsuMeisai; }
            set { this._kamokubetsuMeisai = value; this.OnPropertyChanged(nameof(KamokubetsuMeisai)); }
        }

        /// <summary>
        /// キー
        /// </summary>
        [DataMember]
        public long? Key
        {
            get { return this._key; }
            set { this._key = value; this.OnPropertyChanged(nameof(Key)); }
        }

        /// <summary>
        /// 金額
        /// </summary>
        [DataMember]
        public Dictionary<int, VmSplitValue> Kingaku
        {
            get { return this._kingaku; }
            set { this._kingaku = value; this.OnPropertyChanged(nameof(Kingaku)); }
        }
    }
}
