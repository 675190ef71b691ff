/*
 * Helpers for the unit-price auto-update mode of the estimate panel: a filter for which
 * general-name entries belong in that mode's division list, and the focus moves run once the
 * screen has switched into or out of the mode.
 */
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 単価自動更新モードの出入り
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// 単価自動更新モードで区分1に出す項目か（区分 0・1・2 は出さない）
        /// </summary>
        /// <param name="item">汎用名称</param>
        /// <returns>true:出す</returns>
        private bool IsUpdateTnJidoKbnItem(UdtHanyoNameRet item)
        {
            // Any division other than 0, 1 or 2 passes; for example 3 is shown, while 1 is not.
            return item.HANYO_MEISHO_KBN != 0 && item.HANYO_MEISHO_KBN != 1 && item.HANYO_MEISHO_KBN != 2;
        }

        /// <summary>
        /// 単価自動更新モードに入った後（画面の切替が済んでから）：単価自動更新スプレッドにフォーカスする
        /// </summary>
        private void AfterEnterUpdateTankaJidoMode()
        {
            // Focus goes to the auto-update spread only after the switch, so the control is
            // already in place.
            this.updateTnJidoSpread.Focus();
        }

        /// <summary>
        /// 単価自動更新モードを出た後（画面の切替が済んでから）：見積スプレッドにフォーカスする
        /// </summary>
        private void AfterLeaveUpdateTankaJidoMode()
        {
            this.spread.Focus();
        }
    }
}
