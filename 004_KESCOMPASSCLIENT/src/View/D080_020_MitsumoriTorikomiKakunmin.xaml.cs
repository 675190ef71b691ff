/*
 * Confirmation window for the estimate import. The constructor only builds the components defined
 * in markup, and setWindowText is overridden with an empty body, so this window does no title
 * conversion.
 */
using System.Net.Http;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積取込画面確認
    /// </summary>
    public partial class D080_020_MitsumoriTorikomiKakunmin : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        public D080_020_MitsumoriTorikomiKakunmin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ウインドウのタイトルを表示テキストに変換します。
        /// </summary>
        public override void setWindowText()
        {
            //タイトルの名前変更を行う場合に用いるが、資料で指定が無い為、空で対応
        }
    }
}
