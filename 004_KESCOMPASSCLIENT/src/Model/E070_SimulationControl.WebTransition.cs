/*
 * Keeps a flag for the close confirmation; calling UpdateWebTransitionFlag sets it to true, and no
 * member in this file clears it.
 */
namespace K_ESCOMPASS_CLIENT.Model
{
    internal partial class E070_SimulationControl
    {
        /// <summary>
        /// 閉じる際に変更ありの確認で「はい」が押下されたか（Web遷移フラグ）
        /// </summary>
        public bool WebTransitionFlag { get; private set; }

        /// <summary>
        /// 閉じる際に押下したことを記録する
        /// </summary>
        public void UpdateWebTransitionFlag()
        {
            this.WebTransitionFlag = true;
        }
    }
}
