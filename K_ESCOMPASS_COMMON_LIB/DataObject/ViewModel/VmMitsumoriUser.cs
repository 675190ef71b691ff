/*
 * Holds the LoginUserInfo string of the current mitsumori input user and reports each change
 * through OnPropertyChanged. Unlike its sibling view models, it has no DataContract or DataMember
 * attributes.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 見積入力を使っている利用者
    /// </summary>
    public partial class VmMitsumoriUser : KViewModelBase
    {
        private string _loginUserInfo;

        /// <summary>
        /// ログインした利用者（入力者として送る値）
        /// </summary>
        public string LoginUserInfo
        {
            get { return this._loginUserInfo; }
            set { this._loginUserInfo = value; this.OnPropertyChanged(nameof(LoginUserInfo)); }
        }
    }
}
