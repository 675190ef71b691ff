/*
 * Decides, before pasting into an estimate panel, whether the paste may go ahead, and returns the
 * answer as an already completed task.
 */
using System.Threading.Tasks;
using System.Windows;
using K_ESCOMPASS_CLIENT.Model;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積画面の共通処理
    /// </summary>
    public static class CMNFunc
    {
        /// <summary>
        /// 貼り付け前チェック．貼り付け先のパネルが編集できるときだけ貼り付ける．
        /// </summary>
        /// <param name="owner">呼出し元画面</param>
        /// <param name="panel">貼り付け先のパネル</param>
        /// <param name="kbn">貼付区分</param>
        /// <returns>貼り付けてよいときtrue</returns>
        public static Task<bool> PasteCheckAsync(Window owner, E010_MitsumoriPanel panel, E010_MitsumoriCommon.PASTE_KBN kbn)
        {
            // A null panel gives false without reading its properties; otherwise the panel must be
            // both not read-only and editable.
            return Task.FromResult(panel != null && !panel.IsReadOnly && panel.CanEdit);
        }
    }
}
