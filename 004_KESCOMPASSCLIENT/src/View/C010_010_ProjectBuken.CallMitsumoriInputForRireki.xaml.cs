/*
 * Reopens a history row in the main window and keeps the history list and branch checks around it.
 * callMitsumoriInputForRireki may re-fetch the row from the server, loads its project with
 * getProjectInfAsync and finds the parent node under TopNode. It then saves lastFolderNo,
 * lastProjectNo and lastBukenNo through saveLastNo and refreshes the parent spread and the buken
 * spread, in that order, before awaiting registProjectBukenInfo(true). getBukenRireki refills
 * bukenRireki from the GetBukenRireki service and rebinds RecentBukenList to it. The other methods
 * compare the displayed item's branch code with the login branch code and combine isTashiten,
 * KengenUtility.HasBukenManage and the active spread to decide whether the item may be operated
 * on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        /// <summary>
        /// 物件履歴より呼出処理を行います。
        /// </summary>
        /// <param name="rirekiItem">物件情報データグリッドのデータ行</param>
        public async Task callMitsumoriInputForRireki(UdtIOProjectBukenInf_List rirekiItem)
        {
            // システム導入をチェック 非認証環境かつ物件情報データグリッドのデータ行が存在する場合
            UdtProjectInf parentProjectInf = null;
            // The row is re-fetched from the server only when SystemType is 0; otherwise the
            // passed row is used as is. A null row skips this block, leaves parentProjectInf null
            // and ends at the IC010_008 warning further down.
            if (((App)Application.Current).SystemType == 0 && rirekiItem != null)
            {
                // 物件検索要求データの検索条件を設定
                WsSearchProjectBuken wsSearch = this.setSearchJoken(EsCommonConstant.YOKYU_KBN.KENSAKU, rirekiItem.PROJECT_NO, false, EsCommonConstant.BUKENLOAD_MODE.ALL);

                // 物件情報一覧取得ロジックを呼び出す　※WebServiceDataを返却
                WsIOProjectBuken wsProjectBuken = await this.searchProjectBukenAsync(wsSearch, "callMitsumoriInput");

                // A null search result shows IC010_008 and returns before any tree, spread or
                // saved state is changed.
                if (wsProjectBuken == null)
                {
                    System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IC010_008, K_ESCOMPASS_CLIENT.Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                // 物件情報一覧取得ロジックで取得した値をチェック
                var trees = wsProjectBuken.ProjectBukenInfo_List;

                Func<UdtIOProjectBukenInf_List, bool> fnProjectNoCheck = row => row.PROJECT_NO == rirekiItem.PROJECT_NO;
                Func<UdtIOProjectBukenInf_List, bool> fnBukenNoCheck = row => row.BUKEN_NO == rirekiItem.BUKEN_NO;

                // Each number is tested on its own, so the list passes when some row has the
                // PROJECT_NO and some row has the BUKEN_NO, which need not be the same row.
                if (!trees.Any(fnProjectNoCheck) || !trees.Any(fnBukenNoCheck))
                {
                    System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IC010_009, K_ESCOMPASS_CLIENT.Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

                // When a row with the BUKEN_NO is found, it replaces the passed row and later
                // steps use the server's copy. If several rows share the number, the first one
                // wins.
                UdtIOProjectBukenInf_List bukenInfo = trees.Where(fnBukenNoCheck).FirstOrDefault() as UdtIOProjectBukenInf_List;
                if (bukenInfo != null)
                {
                    rirekiItem = bukenInfo;
                }
            }

            // EstimateDataの取得
            if (rirekiItem != null)
            {
                // rirekiItem is null here only when the caller passed null, since the replacement
                // above assigns only a non-null row.
                parentProjectInf = await this.getProjectInfAsync(rirekiItem.PROJECT_NO);
            }
            if (parentProjectInf == null)
            {
                System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IC010_008, K_ESCOMPASS_CLIENT.Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // 物件情報取得後ツリーの表示先を変更
            int? oyaProjectID = parentProjectInf.OYA_PROJECT_NO;
            VmTree<UdtProjectInf> oyaTree = null;
            // A parent number equal to the top node's PROJECT_NO selects the top node directly.
            // Any other value, null included, is looked up among its descendants by
            // getTreeChildrenInfo.
            if (oyaProjectID == this.TopNode.Tree.PROJECT_NO)
            {
                oyaTree = TopNode;
            }
            else
            {
                oyaTree = getTreeChildrenInfo(TopNode, oyaProjectID);
            }

            // The node found must carry exactly the parent number; otherwise IC010_008 is shown
            // and no selection or saved state changes.
            if (oyaTree == null || oyaTree.Tree.PROJECT_NO != oyaProjectID)
            {
                System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IC010_008, K_ESCOMPASS_CLIENT.Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            oyaTree.IsSelected = true;
            this.currentTree = oyaTree;

            // ツリーの状態の復元
            this.lastFolderNo = oyaTree.Tree.PROJECT_NO;
            // All three numbers are set before saveLastNo, so it stores the folder, project and
            // buken of this recall. rirekiItem is non-null here because a null row already ended
            // at the parentProjectInf check.
            this.lastProjectNo = parentProjectInf.PROJECT_NO;
            this.lastBukenNo = rirekiItem.BUKEN_NO;
            this.saveLastNo();
            this.expandParents(oyaTree);

            // 親物件スプレッドリフレッシュ
            await this.refreshOyaBukenSpread(parentProjectInf);

            // 物件スプレッドリフレッシュ
            await this.refreshBukenSpread(rirekiItem);

            //物件登録処理実行
            await this.registProjectBukenInfo(true);
        }

        /// <summary>
        /// 物件履歴画面のリストを更新します。
        /// </summary>
        public async Task<bool> getBukenRireki()
        {
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync(this, "B010_EscortMenu.svc/GetBukenRireki", (int?)9);
            string resultStatus = ServiceUtility.GetStatus(response);

            // Enum.Parse throws when the status text is not a member name of
            // B010_GET_BUKEN_RIREKI_RET, so an unexpected status ends in an exception rather than
            // false.
            if ((ServiceStatusConstant.B010_GET_BUKEN_RIREKI_RET)Enum.Parse(typeof(ServiceStatusConstant.B010_GET_BUKEN_RIREKI_RET), resultStatus) == ServiceStatusConstant.B010_GET_BUKEN_RIREKI_RET.ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtBukenRirekiRet>>(response) == null)
            {
                // Returning before Clear leaves the previously shown history list unchanged when
                // the status is ERROR or the body is null.
                return false;
            }

            this.bukenRireki.Clear();

            // The body is deserialized a second time here to fill the collection after the null
            // check above.
            var client_Result = ServiceUtility.GetResponseObject<IEnumerable<UdtBukenRirekiRet>>(response);

            foreach (var item in client_Result)
            {
                this.bukenRireki.Add(item);
            }

            // Selection is cleared before ItemsSource is rebound, so no old row stays selected in
            // the refreshed list.
            this.RecentBukenList.UnselectAll();
            this.RecentBukenList.ItemsSource = this.bukenRireki;

            return true;
        }

        /// <summary>
        /// 表示中の物件の支店コードとログイン中の支店コードが異なるか確認を行います。
        /// </summary>
        /// <param name="itemShitenCd">物件の支店コード</param>
        /// <returns>True：（ログイン支店と物件の支店コードが異なる)、False：（同じ、またはいずれかが未設定）</returns>
        public async Task<bool> IsRenkeiTorikomiPossible(string itemShitenCd)
        {
            // オプションコードが1以外の場合は支店間物件表示モードを確認する
            if (KengenUtility.GetOptionCode() != 1)
            {
                // When the option code is not 1 and getShitenkanBukenHyojiMode returns false, the
                // result is false before any branch code is read.
                if (!await this.getShitenkanBukenHyojiMode())
                {
                    return false;
                }
            }

            var shitenCode = ((App)Application.Current).loginInfo.shitenCode;
            // The parameter is overwritten with getItemShitenCd's value, so what the caller passes
            // does not affect the result.
            itemShitenCd = this.getItemShitenCd();
            // Only the login code is trimmed, and a null login code becomes an empty string; the
            // item code is compared as returned.
            var tenCode = shitenCode == null ? "" : shitenCode.Trim();

            // ログイン支店コードと選択中の物件の支店コードの一致確認
            var result_Torikhiki = string.Equals(itemShitenCd, tenCode);

            // いずれかの支店コードが未設定か確認
            var result_TorikhikiDir = String.IsNullOrEmpty(itemShitenCd) || String.IsNullOrEmpty(tenCode);

            // The comparison is ordinal and case-sensitive. Example: login "001 " becomes "001";
            // item "002" gives true, item "001" gives false in this branch, and an empty item code
            // gives false in the next one.
            if (result_Torikhiki)
            {
                return false;
            }
            if (result_TorikhikiDir)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 表示中の物件が操作可能な状態か確認を行います。
        /// </summary>
        /// <param name="itemShitenCd">物件の支店コード</param>
        /// <returns>True：（操作可能)、False：（他支店の物件、権限なし、または表示中の物件なし）</returns>
        public async Task<bool> isShitenkanBukenHyojiModeDaiosho(string itemShitenCd)
        {
            // 他支店の物件の場合
            if (await isTashiten(itemShitenCd))
            {
                // The checks run in order, and the first one that fails returns false; the branch
                // check is awaited before permission is read.
                return false;
            }

            // 物件管理の権限がない場合
            if (!KengenUtility.HasBukenManage())
            {
                return false;
            }

            // プロジェクト表示中で一覧が空の場合
            if (this.activeMode == PJ_BK_MODE.PROJECT && this.isEmptySpread(this.projectSpread))
            {
                return false;
            }

            // 物件表示中の場合
            if (this.activeMode == PJ_BK_MODE.BUKEN)
            {
                if (this.isEmptySpread(this.bukenSpread))
                {
                    return false;
                }

                // 選択行とスプレッドの先頭行から物件情報を取得
                var itemList = new[] {
                    this.SelectedBkList,
                    this.bukenSpread.ItemsSource.Cast<UdtIOProjectBukenInf_List>()
                        .FirstOrDefault() };

                // The selected row is listed before the first spread row, so it is preferred when
                // both exist; null entries are dropped.
                var bukenList = itemList.Where((UdtIOProjectBukenInf_List item) => item != null);

                // The Where result is never null. False comes from having no non-null row, or from
                // a preferred row whose PROJECT_NO is null.
                if (bukenList == null || !bukenList.Any() || bukenList.FirstOrDefault().PROJECT_NO == null)
                {
                    return false;
                }
            }

            // Reached in buken mode with a usable row, in project mode with a non-empty project
            // spread, or in any other mode once the branch and permission checks pass.
            return true;
        }

        /// <summary>
        /// 自支店の物件か確認を行います。
        /// </summary>
        /// <param name="itemShitenCd">物件の支店コード</param>
        /// <returns>True：（自支店の物件)、False：（他支店の物件）</returns>
        private async Task<bool> isJishiten(string itemShitenCd)
        {
            // Simply the negation of isTashiten for the same code.
            if (await this.isTashiten(itemShitenCd))
            {
                return false;
            }

            return true;
        }
    }
}
