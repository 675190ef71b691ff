/*
 * Drives the project tree and the project list grid: picking a tree node reloads the project list,
 * and picking a project row reloads the building list below it. Both handlers build criteria with
 * setSearchJoken, fetch rows through searchProjectBukenAsync and pass them to
 * setProjectBukenListAsync for the target grid. The field currentTree holds the last handled node,
 * and isFirst skips row selection and handler rewiring on first display. When the branch check
 * fails, both handlers select the first child of the first root node instead. Two further methods
 * call the trash service to clear or list moved and deleted project rows, turning the returned
 * status text into an enum.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows;
using Infragistics.Windows.Ribbon;
using IG_CLIENT_CUSTOM;
using ZENVIRA.View;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using Newtonsoft.Json;

//------------------------------------------------------
//  施工物件データ作成　メインフォーム
//------------------------------------------------------

namespace ZENVIRA.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        #region イベント処理
        #region projectTree_SelectedItemChanged   施工物件選択時


        /// [Method   ] projectTree_SelectedItemChanged
        /// <summary>
        /// Method Name : projectTree_SelectedItemChanged
        /// <para>Event: SelectedItemChangedイベント</para>
        /// <para>Functions: SelectedItemからUdtProjectInfを取得し、施工物件一覧を取得します。</para>
        /// </summary>
        /// <param name="sender">イベント発行コントロール</param>
        /// <param name="e">イベント</param>
        public async void projectTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // The root list is needed only when a node fails the branch check, so the first child
            // of the first root can be selected again.
            IList<VmTree<UdtProjectInf>> projectRootNode = projectTree.DataContext as IList<VmTree<UdtProjectInf>>;

            // The node is taken from the event first, then from the tree's current value, then
            // from currentTree, so a call with a null event still works.
            VmTree<UdtProjectInf> newSelection;
            if (e != null)
            {
                newSelection = e.NewValue as VmTree<UdtProjectInf>;
            }
            else if (projectTree.SelectedValue != null)
            {
                // A direct cast is used here, so a selected value of any other type throws rather
                // than becoming null.
                newSelection = (VmTree<UdtProjectInf>)projectTree.SelectedValue;
            }
            else
            {
                // With no event and nothing selected in the tree, the node handled last time is
                // reused.
                newSelection = currentTree;
            }

            // A null node shows an error and clears currentTree, so the next non-null node always
            // counts as a change.
            if (newSelection == null)
            {
                // 施工物件が取得できない場合はエラーで返す。
                MessageBox.Show(String.Format(Resource.Message.EC010_001, CaptionChangeUtility.PJ_BUKEN_txt_Project), Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Error);
                currentTree = newSelection;
            }
            else
            {
                // A null sender forces a reload even when the node has not changed; otherwise
                // re-selecting the same node does nothing.
                if (newSelection != currentTree || sender == null)
                {
                    // The branch check applies only to the ES system type, and only when the
                    // option code is not the lease-contract option.
                    if ((int)App.Current.SystemType == (int)EsCommonConstant.SYSTEM_FLG.ES && (ClientConstant.OPT_CODE)App.Current.OptionCode != ClientConstant.OPT_CODE.リース契約対応)
                    {
                        // 移動も表示できる物件かチェック
                        if (!isMovavbleByShitenCd(newSelection.Tree))
                        {

                            // メッセージを表示して選択し直し
                            MessageBox.Show(Resource.Message.WC010_001, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Warning);
                            // Selecting another node raises this event again, and that later call
                            // does the loading.
                            projectRootNode.First().Children.First().IsSelected = true;
                            // Returning here leaves currentTree unchanged, so the rejected node is
                            // never recorded as handled.
                            return;
                        }
                    }

                    // The row handler is detached before the grid is reloaded and a row is
                    // selected below, so those changes do not start a second building search.
                    if (!isFirst)
                    {
                        // 施工物件一覧のイベントを一時的に無効化。
                        projectSpread.SelectionChanged -= projectSpread_SelectionChanged;
                        projectSpread.SelectionChanged -= projectSpread_SelectionChanged;
                    }

                    // DataFilterBoxのフィルタを閉じる。
                    filterOnOff.IsChecked = false;
                    // Closing the filter box and clearing both grids' filters keeps filters from
                    // one project from hiding rows of the next.
                    filterOnOff.Caption = Resource.Display.BTN_FILTER_OFF;

                    // フィルタを初期化する
                    projectSpread.CanUserFilterColumns = false;
                    projectSpread.FilterDescriptions.Clear();
                    bukenSpread.CanUserFilterColumns = false;
                    bukenSpread.FilterDescriptions.Clear();

                    // 施工物件一覧取得
                    WsSearchProjectBuken searchJoken = setSearchJoken(EsCommonConstant.YOKYU_KBN.KENSAKU, newSelection.Tree.PROJECT_NO, false, EsCommonConstant.BUKENLOAD_MODE.OFF);
                    // The search uses the tree node's PROJECT_NO with the KENSAKU request type and
                    // building load mode OFF.
                    WsIOProjectBuken result = await searchProjectBukenAsync(searchJoken, "projectTree_SelectedItemChanged");

                    // The service result can include rows for other projects; only rows whose
                    // PROJECT_NO equals the node's are shown in the project list.
                    IEnumerable<UdtIOProjectBukenInf_List> projTbl = result.ProjectBukenInfo_List;

                    // 表示する施工物件を取得（初期表示用情報）
                    var allInfo = projTbl.Where(
                        delegate(UdtIOProjectBukenInf_List item)
                        {
                            // Rows are matched by exact PROJECT_NO; for example, a node with
                            // project 100 keeps the rows of project 100 and drops those of 101.
                            return item.PROJECT_NO == newSelection.Tree.PROJECT_NO;
                        }).ToArray();

                    // 施工物件一覧に取得したデータリストを設定
                    setProjectBukenListAsync(allInfo, projectSpread, "projectTree_SelectedItemChanged");

                    // 初回起動時は行を選択状態にしない
                    if (!isFirst)
                    {
                        // 施工物件一覧に表示データがある場合
                        if(projectSpread.Rows.Count > 0)
                        {
                            // 施工物件一覧にデフォルトで選択状態の行
                            projectSpread.Select(new CellRange(0, -1, 1, -1), SelectionType.New);
                            //現在の施工物件データを取得
                            var selectedPj = this.SelectedPjList;

                            //現在の施工物件により建物一覧の再取得
                            searchJoken = setSearchJoken(EsCommonConstant.YOKYU_KBN.KENSAKU, selectedPj.PROJECT_NO, false, EsCommonConstant.BUKENLOAD_MODE.OFF);

                            // SelectedPjList reads the row just selected in the project list, so
                            // the building list is fetched by that row's PROJECT_NO.
                            result = await searchProjectBukenAsync(searchJoken, "projectTree_SelectedItemChanged");
                            var building = result.ProjectBukenInfo_List;

                            // The building grid gets the whole result unfiltered, unlike the
                            // project grid above.
                            setProjectBukenListAsync(building, bukenSpread, "projectTree_SelectedItemChanged");
                        }
                        // 施工物件一覧にフォーカスを設定
                        projectSpread.Focus();
                        // 施工物件ツリーにフォーカスを設定
                        projectTree.Focus();

                        // 何らかの処理を行ったあとから施工物件一覧のイベント処理が有効になるよう置く必要あり。
                        projectSpread.SelectionChanged -= projectSpread_SelectionChanged;
                        // Removing before adding leaves exactly one subscription, even if the
                        // handler was still attached.
                        projectSpread.SelectionChanged += projectSpread_SelectionChanged;
                    }

                    // Recording the node only after a successful load means the next call with the
                    // same node skips the reload unless sender is null.
                    currentTree = newSelection;
                }
            }
        }


        #endregion

        #region projectSpread_SelectionChanged   施工物件選択時

        /// [Method   ] projectSpread_SelectionChanged
        /// <summary>
        /// Method Name : projectSpread_SelectionChanged
        /// <para>Event: SelectionChangedイベント</para>
        /// <para>Functions: 施工物件一覧が選択された時に、建物一覧を更新する。</para>
        /// </summary>
        /// <param name="sender">イベント発行コントロール</param>
        /// <param name="e">イベント</param>
        public async void projectSpread_SelectionChanged(object sender, EventArgs e)
        {
            // 施工物件移動チェック、NV移動チェック
            if (await chkMovePjBkInf(true, true))
            {
                // 現在の施工物件データを取得
                var selectedPj = this.SelectedPjList;
                
                // 施工物件一覧が選択解除された場合
                if (selectedPj == null)
                {
                    // 建物一覧の表示を初期化して終了
                    bukenSpread.ItemsSource = new List<UdtIOProjectBukenInf_List>();
                    
                    // With no project row selected, the building grid is emptied and no search is
                    // made.
                    return;
                }

                //現在の施工物件により建物一覧の再取得
                WsSearchProjectBuken searchJoken = setSearchJoken(EsCommonConstant.YOKYU_KBN.KENSAKU, selectedPj.PROJECT_NO, false, EsCommonConstant.BUKENLOAD_MODE.OFF);

                // Nothing happens at all unless chkMovePjBkInf passes its move check; otherwise
                // the building list keeps its current rows.
                WsIOProjectBuken result = await searchProjectBukenAsync(searchJoken, "projectSpread_SelectionChanged");

                // 施工物件データ取得
                var projTbl = new List<UdtIOProjectBukenInf_List>(result.ProjectBukenInfo_List);

                // 自拠点の物件以外は表示しない
                if ((int)App.Current.SystemType == (int)EsCommonConstant.SYSTEM_FLG.ES && (ClientConstant.OPT_CODE)App.Current.OptionCode != ClientConstant.OPT_CODE.リース契約対応)
                {
                    // 各拠点に関する制御なので支店コードの条件を変える
                    string shitenCd = App.Current.loginInfo.shitenCode;

                    // The check is skipped when the result is empty or the login branch code is
                    // blank, so such results are always shown.
                    if (projTbl.Any() && !string.IsNullOrWhiteSpace(shitenCd))
                    {
                        // 切り替え判定
                        if (!projTbl.Select(item => item.SHITEN_CD).Contains(shitenCd))
                        {
                        // メッセージを表示して選択し直し
                        MessageBox.Show(Resource.Message.WC010_001, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Warning);
                            // The list is rejected when no row carries the login branch code; for
                            // example, login branch A against rows from branches B and C brings up
                            // the warning.
                            var root = projectTree.DataContext as IList<VmTree<UdtProjectInf>>;
                            // Selecting the first tree child makes the tree handler reload both
                            // lists for that node.
                            root.First().Children.First().IsSelected = true;
                            // Returning here leaves the building grid showing whatever it held
                            // before.
                            return;
                        }
                }
                }
                // 建物一覧にデータを設定
                setProjectBukenListAsync(projTbl, bukenSpread, "projectSpread_SelectionChanged");

                // 施工物件一覧にフォーカスを設定
                projectSpread.Focus();
            }
        }
        #endregion

        #endregion
        #region Method
        #region 施工物件テーブルの移動削除
        #region clearProjectBukenTrashAsync   施工物件テーブルの移動削除クリア
        /// <summary>
        /// Method Name : clearProjectBukenTrashAsync
        /// <para>Functions: 施工物件テーブルの移動削除データをクリアする。</para>
        /// </summary>
        public async Task<SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT> clearProjectBukenTrashAsync()
        {
            // The current option code is sent as the request body.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync<int>(this, "C050_Trash.svc/DeleteProjectBukenTrashClear", KengenUtility.GetOptionCode());
            // The status text is read from the response and parsed into the service's status enum
            // below.
            string status = ServiceUtility.GetStatus(response);

            // Only the OK status maps to RESULT.OK; every other known status maps to NG, and
            // Enum.Parse throws for text that names no member.
            return (ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TRASH_CLEAR)Enum.Parse(typeof(ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TRASH_CLEAR), status) ==
                    ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TRASH_CLEAR.OK ?
                    SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT.OK :
                    SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT.NG;
        }
        #endregion

        #region searchProjectBukenTrashListAsync   施工物件テーブルの移動削除リスト取得
        /// <summary>
        /// Method Name : searchProjectBukenTrashListAsync
        /// <para>Functions: 施工物件テーブルの移動削除リストを取得する。</para>
        /// </summary>
        public async Task<IEnumerable<UdtIOProjectBukenInf_List>> searchProjectBukenTrashListAsync()
        {
            //サービス同期
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync<int>(this, "C050_Trash.svc/GetProjectBukenDelFlgList", KengenUtility.GetOptionCode());
            // As in the clear call, the status text decides how the response body is handled.
            string status = ServiceUtility.GetStatus(response);

            // NODATA yields null, not an empty sequence, so callers must check for null; any other
            // status deserializes the body as the list.
            return (ServiceStatusConstant.C050_GET_PROJECT_BUKEN_DEL_FLG_LIST)Enum.Parse(typeof(ServiceStatusConstant.C050_GET_PROJECT_BUKEN_DEL_FLG_LIST), status) == ServiceStatusConstant.C050_GET_PROJECT_BUKEN_DEL_FLG_LIST.NODATA ?
                    null :
                    ServiceUtility.GetResponseObject<IEnumerable<UdtIOProjectBukenInf_List>>(response);
        }
        #endregion
        #endregion
        #endregion
    }
}
