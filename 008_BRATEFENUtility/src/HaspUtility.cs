using System.Windows.Forms;
using K_ESCOMPASS_HASP_LIB;

namespace BRATEFEN.Utility
{
    /// <summary>
    /// 保護装置 (HASP) 確認用ユーティリティ
    /// </summary>
    public static class HaspUtility
    {
        /// <summary>
        /// 保護装置を確認するか。起動時に KBL ライセンスで認証された時、App が false にします。
        /// </summary>
        public static bool CheckFlg { get; set; } = true;

        /// <summary>
        /// 保護装置を確認します。見つからなくてもメッセージは出しません。
        /// </summary>
        /// <returns>保護装置が有効な時 true</returns>
        public static bool HaspCheckNoMsg()
        {
            return new KHasp().HaspCheck() == 0;
        }

        /// <summary>
        /// 保護装置を確認します。
        /// </summary>
        /// <param name="showMessage">見つからない時にメッセージを出すか</param>
        /// <param name="useCheckFlg">CheckFlg が false (ライセンスで認証済み) の時は確認しないか</param>
        /// <returns>保護装置が有効 (または認証済み) の時 true</returns>
        public static bool HaspCheck(bool showMessage, bool useCheckFlg)
        {
            if (useCheckFlg && !CheckFlg)
            {
                return true;
            }
            if (HaspCheckNoMsg())
            {
                return true;
            }
            if (showMessage)
            {
                MessageBox.Show("保護装置が接続されていません。保護装置を接続して下さい。");
            }
            return false;
        }
    }
}
