/*
 * Runs this window's reload without showing it, for calls made from the estimate screen; all the
 * work is delegated to reLoad.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E015_010_UchiwakeMeisaiKensaku
    {
        /// <summary>
        /// 画面を表示せずに、前回の検索条件で次の該当行へ移動します（見積画面の検索区分3）。
        /// </summary>
        /// <param name="kbn">見積画面からの検索区分</param>
        public void SkipThisWindowMode(int kbn)
        {
            this.reLoad();
        }
    }
}
