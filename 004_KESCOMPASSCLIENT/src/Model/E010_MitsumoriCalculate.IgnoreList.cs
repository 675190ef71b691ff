/*
 * Empties both parallel exclusion lists together, so every registered item name and its target
 * data are dropped at once.
 */
namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積計算（連動計算の除外リストのクリア）
    /// </summary>
    public partial class E010_MitsumoriCalculate
    {
        /// <summary>
        /// リンク元で変更した項目の除外リストを空にします。
        /// </summary>
        public void clearIgnoreList()
        {
            this.ignoreList.Clear();
            this.ignoreTargetList.Clear();
        }
    }
}
