/*
 * Handles left-clicks on the project grid and moves folders in the project tree. A click stores
 * the clicked row in BukenInf. Under one option code, the row must pass an input check. Then a row
 * with a BUKEN_NO is registered using insertRirekiFlg, and a row without one selects a matching
 * child node in projectTree instead. Moving a folder posts a request built from currentTree and
 * then refreshes the tree.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

/// <summary>
///     工事案件画面用
/// </summary>
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    ///     工事案件画面
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        #region イベント

        /// <summary>
        ///     工事案件 MouseLeftButtonDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void bukenSpread_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // When the utility reports the click is outside the grid area, the handler ends before
            // BukenInf is overwritten.
            if (!SpreadUtility.checkSpreadArea((KSpreadGrid)sender, e))
            {
                return;
            }

            this.BukenInf = (UdtIOProjectBukenInf_List)this.bukenSpread.SelectedItem;

            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.OPTCODE_KAITEKI_ESCOM)
            {
                // The flag is nullable, so both false and null enter the check; only true skips
                // it.
                if (this.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG != true)
                {
                    // A missing KYODO_KIGYOTAI_NM or an empty SOKATSU_KOJIKAKAKU_NYURYOKU_KBN
                    // shows the warning and stops before any registration.
                    if (this.BukenInf.KYODO_KIGYOTAI_NM == null || !this.BukenInf.SOKATSU_KOJIKAKAKU_NYURYOKU_KBN.HasValue)
                    {
                        MessageBox.Show("発注先または工種が設定されていません。", "確認", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }
            }

            if (this.BukenInf.BUKEN_NO.HasValue)
            {
                await this.registProjectBukenInfo(this.insertRirekiFlg);
            }
            else
            {
                VmTree<UdtProjectInf> selectedNode = (VmTree<UdtProjectInf>)this.projectTree.SelectedItem;
                // Takes the first child that isSelectedBukenNode accepts; if none matches, the
                // tree selection stays unchanged.
                VmTree<UdtProjectInf> childNode = selectedNode.Children.Where(this.isSelectedBukenNode).FirstOrDefault();
                if (childNode != null)
                {
                    childNode.IsSelected = true;
                }
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 更新処理全般
        /// </summary>
        private async void AllUpdateData()
        {
            // 工事案件登録
            await this.registProjectBukenInfo(this.insertRirekiFlg);
        }

        /// <summary>
        ///     フォルダ位置移動
        /// </summary>
        /// <returns></returns>
        private async Task moveFolderPosition()
        {
            UdtIOProjectBukenInf_List projectInfo = new UdtIOProjectBukenInf_List(this.currentTree.Tree);
            projectInfo.BUKEN_NO = 1;

            EsHttpClient client = EsHttpClient.Instance;
            await client.SendRequestAsync<UdtIOProjectBukenInf_List>(null, "C010_ProjectBuken.svc/MoveFolderPosition", projectInfo);

            // The refresh runs only after the awaited request completes, so the rebuilt tree comes
            // after the server call.
            await this.refreshTree(this.currentTree.Tree);
        }
        #endregion メソッド
    }
}
