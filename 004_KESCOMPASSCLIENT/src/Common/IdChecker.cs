using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.View;

namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// 明細スプレッドのユーザー・ロックチェック
    /// </summary>
    public static class IdChecker
    {
        /// <summary>
        /// 明細スプレッド用のロックチェック．パネルが編集可能(編集モードで排他を取得済み)なら編集できる．
        /// </summary>
        /// <param name="selDenpyou">選択伝票</param>
        /// <param name="shurui">スプレッド種類</param>
        /// <param name="row">行</param>
        /// <param name="panel">見積パネル</param>
        /// <returns>編集できるときtrue</returns>
        public static Task<bool> IdCheck_b(string selDenpyou, string shurui, int row, E010_MitsumoriPanel panel)
        {
            return Task.FromResult(panel != null && panel.CanEdit);
        }

        /// <summary>
        /// 明細スプレッド用のロック開放．排他はパネルの編集モード切替が持つので，ここで開放するものはない．
        /// </summary>
        /// <param name="selDenpyou">選択伝票</param>
        /// <param name="shurui">スプレッド種類</param>
        /// <param name="panel">見積パネル</param>
        public static Task CustomLockRemove(string selDenpyou, string shurui, E010_MitsumoriPanel panel)
        {
            return Task.FromResult(true);
        }
    }
}
