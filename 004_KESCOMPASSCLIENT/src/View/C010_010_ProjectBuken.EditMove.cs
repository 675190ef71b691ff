using System;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 案件物件一覧: 編集中の案件から別の案件へ移るときの確認
    /// </summary>
    public partial class C010_010_ProjectBuken : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 案件の状況を読み直したとき、親物件の情報とツリーを読み直す
        /// </summary>
        /// <returns>続けてよいとき true</returns>
        private Task<bool> refreshEtcInfo()
        {
            return refreshOyaData(false, true);
        }

        /// <summary>
        /// 編集できない案件を選んでいる間の物件一覧の選択変更: 背景を塗り直す
        /// </summary>
        private void bukenSpread_SelectionChanged(object sender, EventArgs e)
        {
            // Detached while the background is redrawn, so that its select-all and its reselect of
            // row 0 do not run this handler again.
            bukenSpread.SelectionChanged -= bukenSpread_SelectionChanged;
            settingSpreadBackground(bukenSpread);
            bukenSpread.SelectionChanged += bukenSpread_SelectionChanged;
        }
    }
}
