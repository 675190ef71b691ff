/*
 * Reloads the property initialization data. Only when the data arrives is it stored in
 * BukenInitData and the unit-price grid rebuilt from it; a null result keeps the current grid.
 */
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 表示単価（単価スプレッド）の更新
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// 物件初期化データを取り直し、表示単価（単価スプレッド）を更新する
        /// </summary>
        private async Task updateHyojiTankaAsync()
        {
            var data = await this.getBukenInitializeData();
            // 取得できない時は表示中の単価をそのまま残す
            if (data == null)
            {
                return;
            }
            this.BukenInitData = data;
            this.initTankaSpread();
        }
    }
}
