/*
 * Loads the LCA account-detail tree and its master tables from the web service, shows them as a
 * one-level tree under a property root node, and takes or releases the LCA table's exclusive lock.
 * GetLcaKamokubetsuMeisaiTreeAsync stores the masters and summary data on the window and returns
 * the tree list, which is the kind of input ShowKamokubetsuTreeSheetAsync takes.
 * ShowKamokubetsuTreeSheetAsync binds that list to Tree, picks the current node and runs
 * treeChangeActionAsync on it. In read-only mode the lock and unlock methods send no request and
 * return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Markup;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>O010_010_OneClickLCASetting.xaml の相互作用ロジック</summary>
    public partial class O010_010_OneClickLCASetting : KXamRibbonWindow
    {
        /// <summary>LCA表ツリーの表示処理(Async)</summary>
        /// <param name="treeList">LCA科目別明細ツリー情報</param>
        /// <returns>LCA表ツリーの表示処理の正常終了(true)/異常終了(false)を返す。</returns>
        private async Task<bool> ShowKamokubetsuTreeSheetAsync(IEnumerable<UdtKamokubetsuMeisaiTreeRet> treeList)
        {
            try
            {
                // The selection handler is detached while the tree is rebuilt, so selection
                // changes caused by the rebuild do not reach it.
                this.Tree.SelectedItemChanged -= KamokubetsuTree_SelectedItemChanged;

                var topTree = new UdtKamokubetsuMeisaiTreeRet();
                // The root node is built here rather than taken from the service; its name joins
                // the two property-name parts with no separator, e.g. "A" and "B" give "AB", and
                // TOP_NODE_STRING marks it as the top node.
                topTree.KAMOKU_NM = string.Format("{0}{1}",
                                                  this._panel.BukenInfo.BUKEN_NM_1,
                                                  this._panel.BukenInfo.BUKEN_NM_2);
                topTree.KAMOKU_CD = TOP_NODE_STRING;
                var root = new VmTree<UdtKamokubetsuMeisaiTreeRet>(topTree);
                root.IsExpanded = true;
                root.IsSelected = false;
                //V部分を持たないLCA科目は名称無しとして登録する
                var noEvList = treeList.Where(f => !f.HasEvData && !f.IsOrverSet).ToList();
                // The names are overwritten on the caller's objects themselves, and override-set
                // entries keep their names.
                foreach (var node in noEvList)
                {
                    node.KAMOKU_NM = Display.TXT_NO_NAME;
                }

                // Every entry becomes a direct child of root, ordered by BUI_CD and then
                // KATAMEI_KAMOKU_ID, e.g. (2,1),(1,5),(1,3) become (1,3),(1,5),(2,1).
                List<VmTree<UdtKamokubetsuMeisaiTreeRet>> list = treeList
                    .OrderBy(t => t.BUI_CD)
                    .ThenBy(t => t.KATAMEI_KAMOKU_ID)
                    .Select(t => new VmTree<UdtKamokubetsuMeisaiTreeRet>(t))
                    .ToList();
                root.Children = new System.Collections.ObjectModel.ObservableCollection<VmTree<UdtKamokubetsuMeisaiTreeRet>>(list);
                // A new collection holding only root replaces the previous tree data.
                this.TreeData = new System.Collections.ObjectModel.ObservableCollection<VmTree<UdtKamokubetsuMeisaiTreeRet>>();
                this.TreeData.Add(root);
                this.Tree.ItemsSource = this.TreeData;
                this.Tree.SelectedItemChanged += KamokubetsuTree_SelectedItemChanged;

                // 作業データ上の先頭のツリーデータを検索
                if (this.CurrentNode != null && this.CurrentNode.Children == null)
                {
                    var topChildren = this.TreeData.First().Children;
                    // DefaultIfEmpty().First() gives null when there are no children or all are
                    // override-set, and that case falls back to root.
                    var firstNode = topChildren.Where(p => !p.Tree.IsOrverSet).DefaultIfEmpty().First();
                    if (firstNode == null)
                    {
                        this.CurrentNode = root;
                    }
                    else
                    {
                        this.CurrentNode = firstNode;
                    }
                }
                else
                {
                    this.CurrentNode = root;
                }
                // LCA表のツリーデータ内先頭データを選択状態にする
                if (!this.CurrentNode.IsSelected)
                {
                    this.Tree.SelectedCancel(this.CurrentNode);
                    await this.treeChangeActionAsync(this.CurrentNode, this.CurrentNode);
                }
                else
                {
                    return await this.treeChangeActionAsync(this.CurrentNode, this.CurrentNode);
                }

                return true;
            }
            finally
            {
                this.Tree.SelectedItemChanged -= KamokubetsuTree_SelectedItemChanged;
                this.Tree.SelectedItemChanged += KamokubetsuTree_SelectedItemChanged;
            }
        }

        /// <summary>LCA表排他ロックのrequest送信を行う</summary>
        private async Task<bool> LcaHaitaLockAsync(UdtKeyLcaHaitaPrm prm,
                                                   bool isMsg)
        {
            // A read-only panel gets false with no request, the same result as a lock conflict.
            if (this._panel.IsReadOnly)
            {
                return false;
            }

            var requestList  = new List<UdtKeyLcaHaitaPrm>();
            requestList.Add(prm);

            // The service takes a list, so the single parameter is wrapped in a one-element list.
            HttpResponseMessage msg = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/LcaHaitaLock", requestList);
            var status = ServiceUtility.GetStatus(msg);

            // Enum.Parse throws if the status is not a member name. Only HAITA_ERROR counts as
            // failure, so any other status returns true.
            if ((ServiceStatusConstant.E010_KAMOKU_HAITA_LOCK)Enum.Parse(typeof(ServiceStatusConstant.E010_KAMOKU_HAITA_LOCK), status) == ServiceStatusConstant.E010_KAMOKU_HAITA_LOCK.HAITA_ERROR)
            {
                if (isMsg)
                {
                    // On a conflict the response body lists the users who hold the lock. Their
                    // login IDs and names are shown in a modal dialog centred on the panel's
                    // window, and the method waits until it is closed.
                    var list = ServiceUtility.GetResponseObject<IEnumerable<UdtHaitaUserListRet>>(msg);

                    List<UdtUchiwakeHaitaRet> uchiwakeList = list.Select(A => new UdtUchiwakeHaitaRet()
                    {
                        LOGIN_ID = A.LOGIN_ID,
                        USER_NM = A.USER_NM
                    }).ToList();

                    Z010_010_HaitaInfo info = new Z010_010_HaitaInfo(uchiwakeList);
                    info.Owner = this._panel.Win;
                    info.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    info.ShowDialog();
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// LCA表排他解除の処理
        /// </summary>
        private async Task<bool> LcaHaitaUnLockAsync()
        {
            if (this._panel.IsReadOnly)
            {
                return false;
            }

            // The unlock request carries no body.
            HttpResponseMessage msg = await EsHttpClient.Instance.SendRequestAsync((System.Windows.Window)null, "E010_Mitsumori.svc/LcaHaitaUnLock");
            var status = ServiceUtility.GetStatus(msg);

            // Any status other than COMPLETION returns false.
            if ((ServiceStatusConstant.E010_KAMOKU_HAITA_UNLOCK)Enum.Parse(typeof(ServiceStatusConstant.E010_KAMOKU_HAITA_UNLOCK), status) != ServiceStatusConstant.E010_KAMOKU_HAITA_UNLOCK.COMPLETION)
            {
                return false;
            }

            return true;
        }

        /// <summary>LCA科目別明細ツリー情報を取得するサービスを呼出す。</summary>
        private async Task<IEnumerable<UdtKamokubetsuMeisaiTreeRet>> GetLcaKamokubetsuMeisaiTreeAsync()
        {
            // The property number is nullable and is sent as-is.
            int? bukenNo = this._panel.BukenInfo.BUKEN_NO;
            WsLca lcaRequest = new WsLca();
            lcaRequest.BukenNo = bukenNo;
            lcaRequest.VersionId = 0;
            lcaRequest.BuiBunruiId = 0;
            lcaRequest.HijuCategoryId = 0;

            // LCA科目別明細ツリー情報を取得  ネットワーク経由で行う。
            HttpResponseMessage responseMessage = await EsHttpClient.Instance.SendRequestAsync<WsLca>(null, "E010_Mitsumori.svc/GetMStLca", lcaRequest);
            String status = ServiceUtility.GetStatus(responseMessage);
            // On a non-COMPLETION status the method returns null without touching ShukeiData or
            // the masters, so callers must handle null.
            if ((ServiceStatusConstant.E010_GET_MST_LCA)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MST_LCA), status) != ServiceStatusConstant.E010_GET_MST_LCA.COMPLETION)
            {
                return null;
            }

            WsLca getKamokubetsuMeisaiTreeResult = ServiceUtility.GetResponseObject<WsLca>(responseMessage);

            // 集計箇所表表示
            this.ShukeiData = getKamokubetsuMeisaiTreeResult.KamokubetsuShukeiList;

            //各種マスターの取得
            //見積部材
            this.vmLCA.MstBuzaiList = getKamokubetsuMeisaiTreeResult.MstLcaBuzai.ToList();
            //見積部材分類
            this.vmLCA.MstLcaBuzaiCategoryList = getKamokubetsuMeisaiTreeResult.MstLcaBuzaiCategory;
            //見積部材形態
            this.vmLCA.MstLcaCategoryList = getKamokubetsuMeisaiTreeResult.MstLcaCategory.ToList();
            //仕入部材
            this.vmLCA.ShiborikomiBuzaiList = this.vmLCA.MstBuzaiList;
            //部位マスタ
            this.vmLCA.MstLcaBuiList = getKamokubetsuMeisaiTreeResult.MstLcaBui;
            //部材分類マスタ
            this.vmLCA.MstLcaBunruiList = getKamokubetsuMeisaiTreeResult.MstLcaBunrui;
            //標準歩掛マスタ
            this.vmLCA.MstLcaHiju = getKamokubetsuMeisaiTreeResult.MstLcaHiju;
            //部材単位マスタ
            this.vmLCA.MstLcaBuzaiTani = getKamokubetsuMeisaiTreeResult.MstLcaBuzaiTani;

            // The tree list is returned without further processing, ready to be shown by
            // ShowKamokubetsuTreeSheetAsync.
            return getKamokubetsuMeisaiTreeResult.KamokubetsuMeisaiTreeList;
        }
    }
}
