/*
 * Turns a close request into hiding the window, which keeps the instance and its state for reuse.
 */
using System.ComponentModel;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class O010_020_OneClickLCASettingDetail
    {
        /// <summary>
        /// 閉じる操作で画面を隠す。詳細画面は一度作って LCA 設定画面 (O010_010) が使い回すため、閉じずに次の表示を待つ
        /// </summary>
        public void KXamRibbonWindow_Closing(object sender, CancelEventArgs e)
        {
            // Without the cancel the window would close, and a closed WPF window cannot be shown
            // again.
            e.Cancel = true;
            this.Hide();
        }
    }
}
