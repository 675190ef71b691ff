/*
 * Shows data size figures fetched from a web service and lets the user request a database shrink.
 * On load, getDataSize posts the fixed comment limit to Check_DataSize, records in checkProcess
 * whether the status was Normal, and returns the parsed rows. The caller must read checkProcess
 * right after the await, and on success setLabel shows the first row. The shrink button asks for
 * confirmation, calls ExecDBShrink through db_Shrink and, on success, fetches and shows the sizes
 * again the same way.
 */
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C020_030_CheckDataSize.xaml の相互作用ロジック
    /// </summary>
    public partial class C020_030_CheckDataSize : KXamRibbonWindow
    {
        /// <summary>
        /// Sent as commentLimit with every size request, so the first load and the refresh after
        /// shrinking ask with the same value.
        /// </summary>
        private const decimal COMMENT_LIMIT = 0.2M;

        /// <summary>
        /// Written by getDataSize on every call: true only when the service status parses to
        /// Normal. Callers read it right after awaiting getDataSize to choose between showing the
        /// rows and showing an error.
        /// </summary>
        private bool checkProcess
        {
            get;
            set;
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public C020_030_CheckDataSize()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ロード処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">ルーティング イベント情報</param>
        private async void C020_030_CheckDataSize_Loaded(object sender, RoutedEventArgs e)
        {
            IEnumerable<UdtCheckDataSize> checkData = null;
            checkData = await this.getDataSize();

            // On a non-Normal status the labels keep their XAML content. Because of the early
            // return, the shrink button's enable check below is also skipped.
            if (!this.checkProcess)
            {
                MessageBox.Show(this, Message.EC020_003, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            
            this.setLabel(checkData);

            //実行時ライブラリで最適化コードが有効の場合、データサイズ確認は縮小ボタンが非活性
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.norrovik &&
                App.Current.ServerConnecionInf.SelectMode != 0)
            {
                saiteki.IsEnabled = false;
            }
        }

        /// <summary>
        /// ヘッダーに文言設定
        /// </summary>
        public override void setWindowText()
        {
            this.Title = K_ESCOMPASS_CLIENT.Resource.Display.WIN_C020_020_DATA_SIZE;
            dataStatus.Content = string.Format(Display.WIN_C020_020_DATA_STATUS, K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken); // 文言変換利用
            saiteki.Content = Display.BTN_SAITEKIKA;
            close.Content = Display.BTN_CLOSE;
        }

        /// <summary>
        /// 縮小クリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private async void saiteki_Click(object sender, RoutedEventArgs e)
        {
            // Cancelling or closing the prompt returns before any request is sent, so nothing
            // changes.
            if (MessageBox.Show(string.Format(Message.IC020_006), Display.DLG_SAITEKI_EXEC, MessageBoxButton.OKCancel, MessageBoxImage.Question) != MessageBoxResult.OK)
            {
                return;
            }

            // The wait cursor stays set for the whole shrink request, and each branch below clears
            // it before opening its dialog.
            Mouse.OverrideCursor = Cursors.Wait;

            IEnumerable<UdtCheckDataSize> checkData = null;
            // True only when the service status is Normal.
            bool getStatus = await this.db_Shrink();

            if (getStatus)
            {
                Mouse.OverrideCursor = null;

                MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.IC020_007, K_ESCOMPASS_CLIENT.Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                // Sizes are fetched again after a successful shrink so the labels show the new
                // figures. This call overwrites checkProcess.
                IEnumerable<UdtCheckDataSize> getcheckData = await this.getDataSize();
                if (!this.checkProcess)
                {
                    MessageBox.Show(this, Message.EC020_003, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // checkData takes the new rows only once the status is Normal, so a failed refresh
                // leaves the previous labels in place.
                checkData = getcheckData;
                this.setLabel(checkData);
            }
            else
            {
                Mouse.OverrideCursor = null;
                MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.EC020_004, K_ESCOMPASS_CLIENT.Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// 閉じるクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog, and that call returns
            // false.
            this.DialogResult = false;
        }

        /// <summary>
        /// データサイズを取得する
        /// </summary>
        private async Task<IEnumerable<UdtCheckDataSize>> getDataSize()
        {
            var service = new WsIOProjectBuken();
            service.commentLimit = COMMENT_LIMIT;

            var sender = EsHttpClient.Instance;
            var response = await sender.SendRequestAsync((Window)null, "C010_ProjectBuken.svc/Check_DataSize", service);

            string status = ServiceUtility.GetStatus(response);

            // Enum.Parse matches the status string against member names and throws if it matches
            // none. An unknown status therefore surfaces as an exception, not as checkProcess
            // being false.
            if ((ServiceStatusConstant.C020_CHECK_DATA_SIZE_INF)Enum.Parse(typeof(ServiceStatusConstant.C020_CHECK_DATA_SIZE_INF), status) == ServiceStatusConstant.C020_CHECK_DATA_SIZE_INF.Normal)
            {
                this.checkProcess = true;
                return ServiceUtility.GetResponseObject<IEnumerable<UdtCheckDataSize>>(response);
            }
            else
            {
                this.checkProcess = false;
                // The response body is still parsed and returned on failure, and callers discard
                // it because checkProcess is false.
                return ServiceUtility.GetResponseObject<IEnumerable<UdtCheckDataSize>>(response);
            }
        }

        /// <summary>
        /// DB圧縮
        /// </summary>
        private async Task<bool> db_Shrink()
        {
            bool shrinkState = true;

            var sender = EsHttpClient.Instance;
            var response = await sender.SendRequestAsync(this, "C010_ProjectBuken.svc/ExecDBShrink");

            string status = ServiceUtility.GetStatus(response);

            // Uses the same status mapping as getDataSize: only Normal counts as success, and any
            // other member gives false.
            if ((ServiceStatusConstant.C020_CHECK_DATA_SIZE_INF)Enum.Parse(typeof(ServiceStatusConstant.C020_CHECK_DATA_SIZE_INF), status) == ServiceStatusConstant.C020_CHECK_DATA_SIZE_INF.Normal)
            {
                shrinkState = true;
            }
            else
            {
                shrinkState = false;
            }

            return shrinkState;
        }

        /// <summary>
        /// ラベルへの反映
        /// </summary>
        /// <param name="checkData"></param>
        private void setLabel(IEnumerable<UdtCheckDataSize> checkData)
        {
            // DB容量が制限を超えているかどうか
            var checkFlg = checkData.FirstOrDefault().COMMENT_FLG;
            // コメント欄合算結果
            var comment = checkData.FirstOrDefault().MESSAGE;

            // Only the first row is used: its MESSAGE becomes the size text and its COMMENT_FLG
            // decides whether the status line appears.
            dataSize.Content = comment;

            // Collapsed rather than Hidden, so the status line takes no layout space when the flag
            // is false.
            dataStatus.Visibility = checkFlg ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
