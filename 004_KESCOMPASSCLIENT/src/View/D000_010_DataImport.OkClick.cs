/*
 * The OK button handler hands off to okButtonClick, while execOKClik runs ImportProcess with the
 * window's bizFlg, noDispFlg and noDispHikaku settings.
 */
using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class D000_010_DataImport
    {
        /// <summary>
        /// OK(ファイル選択)ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            this.okButtonClick();
        }

        /// <summary>
        /// OK処理: 画面の設定でデータを取り込みます。
        /// </summary>
        /// <returns>処理状態</returns>
        private async Task<bool> execOKClik()
        {
            // The awaited import result is returned unchanged as the OK processing status.
            return await this.ImportProcess(this.bizFlg, this.noDispFlg, this.noDispHikaku);
        }
    }
}
