/*
 * Material master helpers. UpdateMasterData routes the base class's save request to
 * updateClickAsync. The private members read generation state after GetSedaiNoAsync and switch the
 * generation area's visibility.
 */
using System.Threading.Tasks;
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E045_010_ZairyoMasterMaintenance : E0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// マスタ更新(登録・更新処理)
        /// </summary>
        public override Task<bool> UpdateMasterData()
        {
            return this.updateClickAsync();
        }

        /// <summary>
        /// 物件の世代を取得する
        /// </summary>
        /// <returns>世代(取得できない場合null)</returns>
        private async Task<UdtMstSedai> SedaiFind()
        {
            // MstSedai is returned only when the lookup reports success, so a failed lookup yields
            // null instead of whatever the field held.
            if (!await this.GetSedaiNoAsync())
            {
                return null;
            }
            return this.MstSedai;
        }

        /// <summary>
        /// 世代選択の表示を切り替える
        /// </summary>
        /// <param name="visible">表示する場合true</param>
        private void setRefreshIconVisibility(bool visible)
        {
            // Collapsed also removes the area from layout, not just from view.
            this.sedaiArea.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// 世代管理詳細が選択中の世代のものか
        /// </summary>
        private bool IsSelectedSedaiKanri(UdtMstSedaiKanriDetail list)
        {
            // The comparison follows whatever generation is selected in sedaiList at call time.
            return (list.SEDAI_NO == ((UdtSedaiRet)(this.sedaiList.SelectedItem)).SEDAI_NO);
        }
    }
}
