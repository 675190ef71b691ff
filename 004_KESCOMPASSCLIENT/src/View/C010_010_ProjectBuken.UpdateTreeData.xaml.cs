/*
 * Supports the project/property window by walking and preparing its project tree, opening report
 * and graph dialogs from the ribbon and menu, and calling web services for version numbering and
 * cost output rows. searchTreeNode searches the tree that UpdateTreeData has prepared, upward
 * through each node's Parent collection. UpdateTreeData fills those Parent collections, sets
 * depths and expansion, and records the nodes at showNodeDepth in ShowDepthFolderList.
 * createGenkaOutData builds the request parameters and hands them to getGenkaOutDataAsync, which
 * returns null whenever the service reports anything but success.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_BH_CLIENT;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using Infragistics.Windows.Ribbon.Events;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 「C010_010_ProjectBuken」画面
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        #region メソッド

        /// <summary>
        /// ツリー情報内の親プロジェクト情報検索
        /// </summary>
        /// <param name="node">検索開始ノード</param>
        /// <param name="oyaPjNo">親プロジェクトNO</param>
        /// <param name="isShiten">支店検索か</param>
        /// <param name="toLower">下位方向へ検索するか</param>
        private VmTree<UdtProjectInf> searchTreeNode(VmTree<UdtProjectInf> node, int? oyaPjNo, bool isShiten, bool toLower)
        {
            // Searching downward uses the children; searching upward uses Parent, a collection, so
            // a node can be reached through several parents.
            ObservableCollection<VmTree<UdtProjectInf>> list = node.Children;
            if (!toLower) list = node.Parent;
            // A leaf node, or a node whose Parent was never filled by UpdateTreeData, ends this
            // branch of the search with null.
            if (list == null)
            {
                return null;
            }
            //親プロジェクトNOが存在するか
            Func<VmTree<UdtProjectInf>, bool> searchOya = n => n.Tree.PROJECT_NO == oyaPjNo;
            //支店情報が存在するか
            Func<VmTree<UdtProjectInf>, bool> searchShiten = n => !string.IsNullOrEmpty((n.Tree.SHITEN_CD ?? "").Trim());

            // Every node at the current level is tested before any deeper level, and the first
            // match in collection order wins.
            if (toLower)
            {
                //子コレＤＢ
                if (list.Any(searchOya))
                {
                    return list.First(searchOya);
                }
            }
            else
            {
                //上コレＤＢ
                //親の該当プロジェクトNOがある？
                if (!isShiten && list.Any(searchOya))
                {
                    return list.First(searchOya);
                }
                //上位プロジェクト情報に支店情報の登録がある
                if (list.Any(searchShiten))
                {
                    return list.First(searchShiten);
                }
            }

            // If nothing matched at this level, each node is searched in turn, depth-first, and
            // the first non-null hit is returned. When going upward, a hit on any ancestor path
            // stops the search.
            foreach (VmTree<UdtProjectInf> v in list)
            {
                VmTree<UdtProjectInf> ret = searchTreeNode(v, oyaPjNo, isShiten, toLower);
                if (ret != null)
                {
                    return ret;
                }
            }
            return null;
        }

        /// <summary>
        /// ツリーのレイヤー情報更新
        /// </summary>
        /// <param name="node">処理通過中のノード</param>
        /// <param name="projectNo">プロジェクト番号</param>
        /// <param name="dep">階層情報</param>
        private VmTree<UdtProjectInf> UpdateTreeData(VmTree<UdtProjectInf> node, int? projectNo, int dep)
        {
            // A new collection receives the processed children and replaces node.Children at the
            // end, so the children themselves are the same objects.
            ObservableCollection<VmTree<UdtProjectInf>> list = new ObservableCollection<VmTree<UdtProjectInf>>();
            node.Depth = dep;
            //子要素作成
            foreach (VmTree<UdtProjectInf> v in node.Children)
            {
                //子ノード再作成
                var soutai = this.UpdateTreeData(v, projectNo, dep + 1);
                // Parent is appended to and never cleared, so each pass over the same tree adds
                // this node once more to each child's Parent.
                if (soutai.Parent == null)
                {
                    soutai.Parent = new ObservableCollection<VmTree<UdtProjectInf>>();
                }
                // This link is what lets searchTreeNode walk upward with toLower false.
                soutai.Parent.Add(node);
                list.Add(soutai);
            }

            //表示開始の深度作成
            if (dep < showNodeDepth)
            {
                // Nodes above the display depth are always expanded. Nodes deeper than
                // showNodeDepth keep whatever IsExpanded they already had.
                node.IsExpanded = true;
            }
            else if (dep == showNodeDepth)
            {
                // At exactly showNodeDepth the node stays open only if getTreeChildrenInfo finds
                // something for projectNo. Example: with showNodeDepth 1, the root (dep 0) opens,
                // and each dep 1 node opens only on a hit.
                node.IsExpanded = true;
                //初期表示されたものは開かしておく
                var display = this.getTreeChildrenInfo(node, projectNo);
                if (display != null)
                {
                    node.IsExpanded = true;
                    // When several nodes at this depth get a hit, the last one processed sets
                    // lastFolderNo, because children are processed before their parent.
                    lastFolderNo = display.Tree.PROJECT_NO;
                }
                else
                {
                    node.IsExpanded = false;
                }
                // Every node at the display depth is recorded, whether it ends up expanded or
                // collapsed.
                ShowDepthFolderList.Add(node);
            }

            //要素を置き換える
            node.Children = list;
            return node;
        }

        #endregion

        #region ヘッダリボンイベント



        /// <summary>
        /// 建物予算書データ取込(Click)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void importFileBiz_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// データ出力(Click)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void exportFileBiz_Click(object sender, RoutedEventArgs e)
        {
           
        }



        /// <summary>
        /// 見積版管理番号の自動採番
        /// </summary>
        /// <param name="mitNo"></param>
        /// <returns></returns>
        private async Task<string> autoNumberingEdaban(string mitNo)
        {
            var spp = new WsLoadAutoNumberingFileEdabanB();
            // Only the first three characters of the trimmed number are sent. A number shorter
            // than three characters throws here.
            var wsSpp = await spp.LoadAutoNumberingFileEdabanDataAsync(bukkenNo: mitNo.Trim().Substring(0,3));
            var have = wsSpp.First();

            // The last returned record holds the highest branch number. First() above throws if
            // the service returns no rows.
            var lastNo4 = wsSpp.Last().EDABAN;

            // An empty EDABAN, or the value -9999, is treated as 0, so numbering starts at 0001.
            if (string.IsNullOrEmpty(lastNo4) || lastNo4 == "-9999")
            {
                lastNo4 = "0";
            }

            // The next branch number is zero-padded to four digits and appended to the untrimmed
            // input. Example: input ABC with last EDABAN 0012 gives ABC0013. A non-numeric EDABAN
            // makes int.Parse throw.
            mitNo += (int.Parse(lastNo4) + 1).ToString("0000");
            
            return mitNo;
        }


        #endregion

        #region メニューボタンイベント


        /// <summary>
        /// 決済後修正(Click)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private async void kessaigoShusei_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// WF登録状況確認
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private async void WFstatusChk_Click(object sender, RoutedEventArgs e)
        {

        }


        /// <summary>
        /// 事業部月末戦略レポート
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private void monthlyReport_Click(object sender, RoutedEventArgs e)
        {
            // Opens the month-selection dialog modally, centred on this window.
            C160_010_SelectGetuji C160_010_SelectGetuji = new C160_010_SelectGetuji();
            C160_010_SelectGetuji.Owner = this;
            C160_010_SelectGetuji.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            if (C160_010_SelectGetuji.ShowDialog() == true)
            {
            }
        }

        /// <summary>
        /// 粗利グラフ(Click)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printGraph_Click(object sender, RoutedEventArgs e)
        {
            var selectData = new UdtIOProjectBukenInf_List();
            // The cast yields null when no row is selected or the item is not a project row, and
            // the handler then does nothing.
            selectData = bukenSpread.SelectedItem as UdtIOProjectBukenInf_List;
            if (selectData == null)
            {
                return;
            }
            //物件概要推移(グラフ)画面を閉じる際の処理をウィンドウの中で完結させたいため
            var window = new C150_010_GaiyoBunsekiHikaku(TopNode, true, selectData);

            // The graph window receives TopNode and the selected row, and is shown modally on top
            // of this window.
            window.Owner = this;
            window.ShowDialog();
        }
        #endregion

        #region 単価選択の窓を開くための

        /// <summary>
        /// 選択工種情報の参照
        /// </summary>
        /// <param name="bukenNo">物件</param>
        private async Task<IEnumerable<UdtMstTou>> getSentakuTouInf(int? bukenNo)
        {
            //工種取得(建物明細KBN「2」のもの)
            var wkBukenTou = await getMstTouAsync(bukenNo);
            // Returns the result of getMstTouAsync unchanged.
            return wkBukenTou;
        }


        /// <summary>
        /// 単価根拠登録者のお名前取得
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <param name="motoTeiKbn">母体見積書番号</param>
        /// <returns>単価根拠登録者のお名前取得</returns>
        private async Task<IEnumerable<UdtReadMeisaiBrinetro>> createGenkaOutData(int? bukenNo, int? motoTeiKbn)
        {

            // MOTO_EDABAN is sent as text. A null motoTeiKbn stays null rather than becoming an
            // empty string.
            return await getGenkaOutDataAsync(
                new WsOutGenkaPrmBrinetro()
                {
                    BUKEN_NO = bukenNo,
                    MOTO_EDABAN = motoTeiKbn?.ToString()
                }
            );
        }

        /// <summary>
        /// 単価根拠登録者のお名前取得
        /// </summary>
        /// <param name="wsOutGenkaPrmBrinetro">web単価提出用パラメータクラス</param>
        /// <returns>単価根拠登録者のお名前取得</returns>
        private async Task<IEnumerable<UdtReadMeisaiBrinetro>> getGenkaOutDataAsync(WsOutGenkaPrmBrinetro wsOutGenkaPrmBrinetro)
        {
            // Sends the parameters through the shared EsHttpClient instance to the
            // H040_OUT_GENKA_BRINETRO service.
            var response = await K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient.Instance.SendRequestAsync(
                this, K_ESCOMPASS_CLIENT_LIB.Constant.ServiceConstant.H040_OUT_GENKA_BRINETRO, wsOutGenkaPrmBrinetro);
            // The status text is parsed into the H040_EXCEL_FILE_TEIKYO enum. Any value other than
            // SUCCESS makes callers receive null rather than an empty list, and a status text that
            // is not an enum name throws.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.H040_EXCEL_FILE_TEIKYO)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.H040_EXCEL_FILE_TEIKYO),
                BRATEFEN.Utility.ServiceUtility.GetStatus(response)) != K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.H040_EXCEL_FILE_TEIKYO.SUCCESS) return null;
            // On success, the response body is read back as the list of cost detail rows.
            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtReadMeisaiBrinetro>>(response);
        }
        #endregion
    }
}
