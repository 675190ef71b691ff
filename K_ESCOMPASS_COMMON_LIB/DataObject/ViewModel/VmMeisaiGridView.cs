/*
 * Carries one serializable display switch for the detail grid. As a plain bool it reads false
 * until set, and each assignment calls OnPropertyChanged with the property's name.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 明細グリッドの表示設定 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmMeisaiGridView : KViewModelBase
    {
        private bool _bunruiSplitFlg;

        /// <summary>
        /// 分類ごとに分割して表示するか
        /// </summary>
        [DataMember]
        public bool BunruiSplitFlg
        {
            get { return this._bunruiSplitFlg; }
            set { this._bunruiSplitFlg = value; this.OnPropertyChanged(nameof(BunruiSplitFlg)); }
        }
    }
}
