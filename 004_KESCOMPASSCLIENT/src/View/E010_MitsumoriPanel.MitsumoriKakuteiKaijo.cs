/*
 * Asks the user whether to release the confirmed estimate and returns their answer; nothing is
 * sent to the server.
 */
using System.Windows;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 見積確定の解除
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// 見積確定を解除する（業者採用・採用解除の前に、確定済みの見積を編集できるようにする）。
        /// ServiceConstant に見積確定解除の窓口が無いため、サーバーには送らず利用者の確認だけを取る。
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <param name="shitamitsumoriShubetsu">下見積種別</param>
        /// <returns>true:解除した、false:解除しない</returns>
        private bool MitsumoriKakuteiKaijo(int? bukenNo, string shitamitsumoriShubetsu)
        {
            // Only a Yes answer returns true; any other answer returns false and nothing is
            // changed.
            return MessageBox.Show(this.Win, Message.QE010_029, Display.DLG_CONFIRM, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        }
    }
}
