using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 明細読込の終了メッセージ
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// 明細読込の終了メッセージを表示します (別スレッドから呼ばれます)
        /// </summary>
        private void finMessageTask()
        {
            this.Dispatcher.Invoke(() => this.lblSelectStatus.Text = Message.MEISAI_READ_FIN);
        }
    }
}
