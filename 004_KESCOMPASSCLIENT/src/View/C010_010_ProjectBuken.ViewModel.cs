/*
 * Gives the menu handlers a view-model layer over the window. ProjectBukenListViewModel holds the
 * search and selection state and reads the selected rows and the current tree node live from the
 * window. It carries out searches, inserts and edits by calling the window's own search and update
 * methods, then refreshing the tree or the lists. Results come back in ProjectBukenResult, and
 * StatMsgBox shows its first message on failure. Lock state stays in the view model: every swap
 * releases all held buken locks before a new one is taken.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 案件管理画面の表示状態 (vm): the list's search state, the selected rows and the operations
    /// the menu handlers of C010_010_ProjectBuken.EditCommands.xaml.cs run, carried out with the window's own searches and lists.
    /// </summary>
    public partial class C010_010_ProjectBuken
    {
        /// <summary>
        /// Created on the first read of vm and then kept, so state such as PJNO, the flags and the
        /// held lock groups lasts across menu operations.
        /// </summary>
        private ProjectBukenListViewModel _vm;

        /// <summary>
        /// 案件管理画面の表示状態
        /// </summary>
        private ProjectBukenListViewModel vm
        {
            get { return _vm ?? (_vm = new ProjectBukenListViewModel(this)); }
        }

        /// <summary>
        /// 画面操作の結果 (成否・取得データ・メッセージ)
        /// </summary>
        internal class ProjectBukenResult<T>
        {
            /// <summary>成功したかどうか</summary>
            public bool Success { get; set; }

            /// <summary>結果</summary>
            public T Result { get; set; }

            /// <summary>取得した一覧</summary>
            public object Data { get; set; }

            /// <summary>メッセージ一覧</summary>
            public ProjectBukenMessageList ResultList { get; set; } = new ProjectBukenMessageList();

            /// <summary>
            /// 失敗したときにメッセージを表示し、成否を返す
            /// </summary>
            public bool StatMsgBox(Window owner, bool showError = true)
            {
                // Only the first message is shown, and only when the call failed, showError is set
                // and there is at least one message. The return is Success either way, so a caller
                // can use it directly as its condition to continue.
                if (!Success && showError && ResultList.Count > 0)
                {
                    MessageBox.Show(owner, ResultList[0], Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                }
                return Success;
            }
        }

        /// <summary>
        /// メッセージ一覧
        /// </summary>
        internal class ProjectBukenMessageList : List<string>
        {
            /// <summary>メッセージ一覧 (そのもの)</summary>
            public List<string> mrvMsg { get { return this; } }
        }

        /// <summary>
        /// 親部単位の登録結果
        /// </summary>
        internal class OyaBukenInsertResult
        {
            /// <summary>登録した部単位のモデル</summary>
            public OyaBukenInsertModel Model { get; set; } = new OyaBukenInsertModel();

            /// <summary>登録した部単位</summary>
            public UdtIOProjectBukenInf InsertIOPB { get; set; } = new UdtIOProjectBukenInf();
        }

        /// <summary>
        /// 親部単位の登録モデル
        /// </summary>
        internal class OyaBukenInsertModel
        {
            /// <summary>登録した部単位の改訂No</summary>
            public string INSERT_BUKEN_KAITEI_NO { get; set; }
        }

        /// <summary>
        /// 計上期間
        /// </summary>
        internal class KikanRange
        {
            /// <summary>開始</summary>
            public DateTime? From { get; set; }

            /// <summary>終了</summary>
            public DateTime? To { get; set; }
        }

        /// <summary>
        /// 案件管理画面の表示状態
        /// </summary>
        internal class ProjectBukenListViewModel
        {
            /// <summary>
            /// The window this view model reads and drives. The selection getters below read it on
            /// every call, so they always reflect the grids as they are now.
            /// </summary>
            private readonly C010_010_ProjectBuken owner;

            /// <summary>排他を取得している権限情報</summary>
            private readonly List<object> haitaGroups = new List<object>();

            public ProjectBukenListViewModel(C010_010_ProjectBuken owner)
            {
                this.owner = owner;
            }

            /// <summary>選択中の案件No</summary>
            public int? PJNO { get; set; }

            /// <summary>選択中の部単位No</summary>
            public int? BKBNO { get; set; }

            /// <summary>選択中の工事No</summary>
            public int? KOJINO { get; set; }

            /// <summary>配下のフォルダを表示するか</summary>
            public bool OYA_ALL_FLG { get; set; }

            /// <summary>非表示の部単位を隠すか</summary>
            public bool HIDE_BUKEN_FLG { get; set; }

            /// <summary>除外表示か</summary>
            public bool IsExclude { get; set; }

            /// <summary>読取専用か</summary>
            public bool IsReadOnly { get; set; }

            /// <summary>入管区分</summary>
            public int? IokandaKbn { get; set; }

            /// <summary>レイアウトバージョン</summary>
            public int? LayoutVersion { get; set; } = 0;

            /// <summary>階層レベル</summary>
            public int? LayerLevel { get; set; }

            /// <summary>0:案件スプレッド 1:部単位スプレッド(デフォルト)</summary>
            public int SpdChangeFlg { get; set; } = 1;

            /// <summary>部単位検索モード</summary>
            public int Com_BUKEN_KEN_MODE { get; set; }

            /// <summary>売上原価率 (締め)</summary>
            public decimal? CloseUriageGenkaRitsu { get; set; }

            /// <summary>計上期間</summary>
            public KikanRange Kg_textbox_kikan { get; } = new KikanRange();

            /// <summary>アプリケーション設定の取得状態</summary>
            public AppConfigStat WsSearchConfigStat { get; set; } = new AppConfigStat();

            /// <summary>アプリケーション設定一覧</summary>
            public List<AppConfig> ConfigInfs { get; set; }

            /// <summary>im_extend.xml の部番号一覧</summary>
            public Dictionary<string, KImExtend> ImExtendDic { get; set; }

            /// <summary>テーブル名の部番号一覧</summary>
            public List<string> TblNmDic { get; set; }

            /// <summary>選択中の案件行</summary>
            public UdtIOProjectBukenInf_List SelectedPjItem { get { return owner.SelectedPjList; } }

            /// <summary>選択中の部単位行</summary>
            public UdtIOProjectBukenInf_List SelectedBkItem { get { return owner.SelectedBkList; } }

            /// <summary>建物情報タブに表示する部単位</summary>
            public UdtBukenInf_DispBukenTab SelectedBukenItem { get; set; }

            /// <summary>選択ノードの案件情報</summary>
            public UdtProjectInf PjInf { get { return owner.currentTree?.Tree ?? new UdtProjectInf(); } }

            /// <summary>選択ノードの案件情報</summary>
            public UdtProjectInf ProjectInf { get { return PjInf; } }

            /// <summary>選択ノードの案件情報</summary>
            public UdtProjectInf ProjectInfo { get { return PjInf; } }

            /// <summary>提出見積の基本情報</summary>
            public UdtIOProjectBukenInf_List BaseInfo { get { return owner.SelectedBkList; } }

            /// <summary>L単価等リンクチェック</summary>
            public KsLTankaLinkCheck KsLUtil { get; } = new KsLTankaLinkCheck();

            /// <summary>
            /// 部単位一覧へ移る
            /// </summary>
            public void GotoBukkenTab()
            {
                // Sets the active mode to BUKEN before focus moves, so the mode already matches
                // when the buken grid gets focus.
                owner.activeMode = PJ_BK_MODE.BUKEN;
                KScreenUtil.Focus(owner.bukenSpread);
            }

            /// <summary>表示データをクリアする</summary>
            public void clearDispData()
            {
                // Clears only the derived rate and the building-tab buken. Search flags, selected
                // numbers and held lock groups are kept.
                CloseUriageGenkaRitsu = null;
                SelectedBukenItem = null;
            }

            /// <summary>配下表示フラグを戻す</summary>
            public void RESET_OYA_ALL_FLG()
            {
                OYA_ALL_FLG = false;
            }

            /// <summary>表示モードを戻す</summary>
            public void RESET_PJ_BK_MODE()
            {
                owner.activeMode = PJ_BK_MODE.TREE;
            }

            /// <summary>親の名称表示を戻す</summary>
            public void RESET_OYA_NM()
            {
                owner.ClearOyaTreeInf();
            }

            /// <summary>フォーカスを設定する</summary>
            public void SetFocus(Control control)
            {
                KScreenUtil.Focus(control);
            }

            /// <summary>
            /// 選択ノード配下の案件一覧を検索する
            /// </summary>
            public async Task<ProjectBukenResult<WsIOProjectBuken>> GetPJDataAsync()
            {
                // Builds an INIT request for the current folder's PROJECT_NO, which is null when
                // no folder is selected. GetBkDataAsync uses SEARCH with the flag set to true
                // instead.
                var joken = owner.setSearchJoken(EsCommonConstant.YOKYU_KBN.INIT, owner.currentTree?.Tree?.PROJECT_NO, false);
                var ret = await owner.searchProjectBukenAsync(joken, "refleshSpread");
                // Success only means that a response object came back, so an empty list still
                // counts as success. On failure Data stays null.
                var res = new ProjectBukenResult<WsIOProjectBuken> { Success = ret != null, Result = ret };
                if (ret != null)
                {
                    // A null list from the service becomes an empty List, so Data is never null
                    // when Success is true.
                    res.Data = (ret.ProjectBukenInfo_List ?? Enumerable.Empty<UdtIOProjectBukenInf_List>()).ToList();
                }
                return res;
            }

            /// <summary>
            /// 案件Noと条件から部単位一覧を検索する
            /// </summary>
            public async Task<IList<UdtIOProjectBukenInf_List>> GetBkDataAsync(WsPJNoSelect_BK info)
            {
                // Searches by info.NO, then fills the buken grid from the same list it returns, so
                // the caller and the grid see the same rows.
                var joken = owner.setSearchJoken(EsCommonConstant.YOKYU_KBN.SEARCH, info.NO, true);
                var ret = await owner.searchProjectBukenAsync(joken, "home_MouseDown");
                // A failed search gives an empty list rather than null, and that empty list is
                // still handed to the grid.
                var result = (ret?.ProjectBukenInfo_List ?? Enumerable.Empty<UdtIOProjectBukenInf_List>()).ToList();
                await owner.setProjectBukenListAsync(result, owner.bukenSpread, "home_MouseDown");
                return result;
            }

            /// <summary>
            /// 表示中の部単位一覧から売上原価率(締め)を求める
            /// </summary>
            public void CreateCloseUriageGenkaRitsuProjectList()
            {
                // Reads whatever rows the buken grid shows right now, so the rate follows the last
                // search and not PJNO. An ItemsSource of another type counts as no rows.
                var rows = (owner.bukenSpread.ItemsSource as IEnumerable<UdtIOProjectBukenInf_List>)?.ToList();
                decimal uriage = rows == null ? 0 : rows.Sum(r => r.TEI_KG ?? 0);
                decimal genka = rows == null ? 0 : rows.Sum(r => r.MOTO_KG ?? 0);
                // The rate is genka over uriage as a percentage. For example, a TEI_KG total of
                // 200 and a MOTO_KG total of 150 give 75. Null amounts count as 0, and zero uriage
                // gives null instead of dividing by zero.
                CloseUriageGenkaRitsu = uriage == 0 ? (decimal?)null : genka / uriage * 100;
            }

            /// <summary>
            /// 案件番号から案件情報を取得する
            /// </summary>
            public UdtProjectInf GetProjectInf(int? projectNo)
            {
                // Looks the number up in the window's loaded treeData. When it is not there, or
                // treeData is null, a stub holding only PROJECT_NO is returned, so this never
                // returns null.
                return owner.treeData?.FirstOrDefault(p => p.PROJECT_NO == projectNo) ?? new UdtProjectInf { PROJECT_NO = projectNo };
            }

            /// <summary>
            /// 同一案件Noの対象階層のフォルダ情報を取得する (対象外フォルダの場合は親フォルダ)
            /// </summary>
            public UdtProjectInf GetDataFolder(int? projectNo, bool includeExcluded)
            {
                var inf = GetProjectInf(projectNo);
                // A folder-type entry (EDA_NO_FOLDER) that has a parent is replaced by that parent
                // when excluded entries are not wanted. Only one level is climbed, and a parent
                // missing from treeData comes back as a stub.
                if (!includeExcluded && inf.EDA_NO == ClientConstant.EDA_NO_FOLDER && inf.OYA_PROJECT_NO != null)
                {
                    return GetProjectInf(inf.OYA_PROJECT_NO);
                }
                return inf;
            }

            /// <summary>
            /// 挿入するフォルダ情報を作成する
            /// </summary>
            public VmTree<UdtProjectInf> CreateFolderInf(int? oyaProjectNo, int? projectNo = null, int? edaNo = null)
            {
                // Builds an unsaved node. The given number goes to PROJECT_SHUUYAKU_NO, not
                // PROJECT_NO, and EDA_NO defaults to the folder value. PROJECT_NO stays unset
                // until the node is written, for example by InsertFolderAsync.
                return new VmTree<UdtProjectInf>(new UdtProjectInf { OYA_PROJECT_NO = oyaProjectNo, PROJECT_SHUUYAKU_NO = projectNo, EDA_NO = edaNo ?? ClientConstant.EDA_NO_FOLDER });
            }

            /// <summary>
            /// 排他グループを入れ替える: 取得している排他を解除し、部単位の権限情報ならその部単位の排他を取る
            /// (E010_Mitsumori.svc/AddHaita。権限情報がない場合・他のユーザーが排他を取っている場合は false)。
            /// 案件・フォルダの排他を取るエンドポイントはないため、部単位Noのない権限情報はグループとして持つだけ
            /// </summary>
            public bool SwapHaitaGroup(object kengenInf)
            {
                // A null input returns false and leaves the current locks in place.
                if (kengenInf == null)
                {
                    return false;
                }
                // Every held lock is released before the new one is tried, so after a failed
                // attempt nothing is locked and nothing is recorded.
                UnLocks();
                // Only a UdtKengenInf with a BUKEN_NO asks the server for a lock. Any other object
                // is recorded as a group with no server call.
                int? bukenNo = (kengenInf as UdtKengenInf)?.BUKEN_NO;
                // The add request carries one whole-buken key with panelCount 1, and the caller
                // blocks until the server answers.
                if (bukenNo != null && !Task.Run(() => SendHaitaAsync(ServiceConstant.E010_MITSUMORI_ADD_HAITA, new WsKeyBukenUchiwakePrm { Info = HaitaKey(bukenNo), panelCount = 1 })).GetAwaiter().GetResult())
                {
                    return false;
                }
                // The group is stored even without a BUKEN_NO. UnLocks will drop it later but
                // sends nothing to the server for it.
                haitaGroups.Add(kengenInf);
                return true;
            }

            /// <summary>
            /// 取得している部単位の排他を解除する (E010_Mitsumori.svc/DelHaita)
            /// </summary>
            public void UnLocks()
            {
                // Only stored UdtKengenInf entries with a BUKEN_NO get a release request. Requests
                // are sent one at a time in list order, and the loop goes on whatever each one
                // returns.
                foreach (int? bukenNo in haitaGroups.OfType<UdtKengenInf>().Select(k => k.BUKEN_NO).Where(no => no != null))
                {
                    Task.Run(() => SendHaitaAsync(ServiceConstant.E010_MITSUMORI_DEL_HAITA, HaitaKey(bukenNo))).GetAwaiter().GetResult();
                }
                // Emptied after all releases, so afterwards the view model holds no groups.
                haitaGroups.Clear();
            }

            /// <summary>
            /// 部単位全体 (内訳Noなし) の排他キー
            /// </summary>
            private static UdtKeyBukenUchiwakePrm[] HaitaKey(int? bukenNo)
            {
                // A one-element array with only BUKEN_NO set. AddHaita wraps it in
                // WsKeyBukenUchiwakePrm, while DelHaita is sent the array itself.
                return new[] { new UdtKeyBukenUchiwakePrm { BUKEN_NO = bukenNo } };
            }

            /// <summary>
            /// 排他の取得・解除を送り、成功したかを返す (呼び出し元は待つため、UI スレッドでなく Task.Run から画面なしで送る)
            /// </summary>
            private static async Task<bool> SendHaitaAsync<T>(string requestUri, T prm)
            {
                // A null owner window is passed, so no window is tied to the request.
                var response = await EsHttpClient.Instance.SendRequestAsync(null, requestUri, prm);
                // Success is an exact match of the status string with the name E010_ADD_HAITA.成功,
                // and the same test is used for both add and delete.
                return ServiceUtility.GetStatus(response) == ServiceStatusConstant.E010_ADD_HAITA.成功.ToString();
            }

            /// <summary>
            /// 権限情報を取得する (取得できない場合は null)
            /// </summary>
            public UdtKengenInf UpdateKengenWithoutCheck(WsKengenMultiSelect prm, string creatorName, object creatorType, WsKengenMultiSelect_Nt.ConvertType type)
            {
                var node = owner.currentTree?.Tree;
                // Built from the current folder alone, so the result has that node's EDA_NO and no
                // BUKEN_NO. SwapHaitaGroup therefore records it as a group without a server lock.
                // The result is null when no folder is selected.
                return node == null ? null : new UdtKengenInf { EDA_NO = node.EDA_NO };
            }

            /// <summary>
            /// フォルダを登録して (C020_ProjectUpdate.svc/WriteProjectInf) 一覧を再表示する
            /// </summary>
            public async Task<ProjectBukenResult<ProjectBukenMessageList>> InsertFolderAsync(VmTree<UdtProjectInf> folderInf)
            {
                // A null node is reported as a failure without any server call.
                UdtProjectInf written = folderInf == null ? null : await owner.updateProjectInfAsync(folderInf.Tree);
                var res = new ProjectBukenResult<ProjectBukenMessageList> { Success = written != null, Result = new ProjectBukenMessageList() };
                if (written != null)
                {
                    // The tree is redrawn around the written folder before the success message is
                    // added. That message goes into Result, while failure messages go into
                    // ResultList for StatMsgBox.
                    await owner.refreshTree(written);
                    res.Result.Add(Message.IC010_003);
                }
                else
                {
                    res.ResultList.Add(Message.EZ999_006);
                }
                return res;
            }

            /// <summary>
            /// 親部単位 (物件階層) を親の下に登録し (C020_ProjectUpdate.svc/WriteProjectInf)、親部単位一覧を再表示する
            /// (親は info のフォルダ、フォルダがない場合は oyaProjectNo)
            /// </summary>
            public async Task<ProjectBukenResult<OyaBukenInsertResult>> InsertProjectBukenAsync(int oyaProjectNo, WsBukkenSelectInf_NT info)
            {
                // info.PROJECT_NO wins; oyaProjectNo is the fallback parent when info has none.
                int? oya = info.PROJECT_NO ?? oyaProjectNo;
                // The written entry sets only the parent and the buken level. A response without a
                // PROJECT_NO counts as failure.
                UdtProjectInf written = await owner.updateProjectInfAsync(new UdtProjectInf { OYA_PROJECT_NO = oya, PROJECT_LEV = ClientConstant.PROJECT_LEV_BUKEN });
                if (written?.PROJECT_NO == null)
                {
                    var failed = new ProjectBukenResult<OyaBukenInsertResult> { Success = false };
                    failed.ResultList.Add(Message.EZ999_006);
                    return failed;
                }
                // The parent list is reloaded for that parent so the new row can be found in
                // projectSpread by PROJECT_NO.
                await owner.refreshOyaBukenSpread(new UdtProjectInf { OYA_PROJECT_NO = oya }, false);
                var row = (owner.projectSpread.ItemsSource as IEnumerable<UdtIOProjectBukenInf_List>)?.FirstOrDefault(r => r.PROJECT_NO == written.PROJECT_NO);
                // Success needs the new row to be in the reloaded list. If the write worked but
                // the row is not shown, Success is false with an empty ResultList, so StatMsgBox
                // shows nothing.
                var res = new ProjectBukenResult<OyaBukenInsertResult> { Success = row != null, Result = new OyaBukenInsertResult() };
                if (row != null)
                {
                    res.Result.InsertIOPB = row;
                    res.Result.Model.INSERT_BUKEN_KAITEI_NO = row.BUKEN_KAITEI_NO;
                }
                return res;
            }

            /// <summary>
            /// 検索条件に合う部単位の行を取得する
            /// </summary>
            public UdtIOProjectBukenInf MiageruData(WsBukkenSelectInf_NT info)
            {
                // The selected buken row is returned whenever there is one, whatever info holds.
                // info only fills a stub when nothing is selected.
                return (UdtIOProjectBukenInf)owner.SelectedBkList ?? new UdtIOProjectBukenInf { PROJECT_NO = info.PROJECT_NO, EDA_NO = info.EDA_NO, PROJECT_LEV = info.PROJECT_LEV };
            }

            /// <summary>
            /// 検索条件に合う部単位の改訂Noを取得する
            /// </summary>
            public string MiageruSaveKaiteiNo(WsBukkenSelectInf_NT info)
            {
                // Taken from the selected buken row, or null when no row is selected.
                return owner.SelectedBkList?.BUKEN_KAITEI_NO;
            }

            /// <summary>
            /// 建物情報・代理店情報を取得する
            /// </summary>
            public Task<WsClassInf_NT> GetBukenTabDataAsync(WsBukkenSelectInf_NT info)
            {
                // Completes at once from the selected row, with no service call.
                var row = owner.SelectedBkList;
                var inf = new WsClassInf_NT();
                inf.BukkenSelectInf.PROJECT_NO = info.PROJECT_NO;
                if (row != null)
                {
                    inf.BukkenSelectInf.NAIYO_UPDATE_YMDHMS = row.BUKEN_UPDATE_YMDHMS;
                    // CLIENT_CASH is true when the row shows its latest revision, for example
                    // BUKEN_KAITEI_NO 3 and LAST_BUKEN_KAITEI_NO 3. With no selected row, only
                    // PROJECT_NO is set and the rest keeps the WsClassInf_NT defaults.
                    inf.BukkenSelectInf.CLIENT_CASH = row.BUKEN_KAITEI_NO == row.LAST_BUKEN_KAITEI_NO;
                }
                return Task.FromResult(inf);
            }

            /// <summary>
            /// 案件の下に部単位を登録し (C030_BukenUpdate.svc/WriteBukenInf)、登録した行を返す
            /// </summary>
            public async Task<ProjectBukenResult<UdtBukenInf_DispBukenTab>> InsertBukenFromPjAsync(WsClassInf_NT classInf, int? folderNo, bool different, bool? honban)
            {
                // folderNo, when given, overrides the project number from classInf as the new
                // buken's PROJECT_NO.
                UdtBukenInf written = await owner.updateProjectBukenAsync(new UdtBukenInf { PROJECT_NO = folderNo ?? classInf.BukkenSelectInf.PROJECT_NO });
                var res = new ProjectBukenResult<UdtBukenInf_DispBukenTab> { Success = written != null };
                if (written != null)
                {
                    // The buken list is reloaded for the selected parent row so the new buken can
                    // be looked up by BUKEN_NO. If its row is not shown, EDA_NO, PROJECT_LEV and
                    // RIREKI_PROJECT_NO stay null, but Success remains true.
                    await owner.refreshBukenSpread(owner.SelectedPjList);
                    var row = (owner.bukenSpread.ItemsSource as IEnumerable<UdtIOProjectBukenInf_List>)?.FirstOrDefault(r => r.BUKEN_NO == written.BUKEN_NO);
                    res.Result = new UdtBukenInf_DispBukenTab { PROJECT_NO = written.PROJECT_NO, EDA_NO = row?.EDA_NO, PROJECT_LEV = row?.PROJECT_LEV, BUKEN_NO = written.BUKEN_NO, RIREKI_PROJECT_NO = row?.RIREKI_PROJECT_NO };
                }
                else
                {
                    res.ResultList.Add(Message.EZ999_006);
                }
                return res;
            }

            /// <summary>
            /// 更新した部単位を一覧に反映する
            /// </summary>
            public void UpdateBuken(UdtIOProjectBukenInf buken)
            {
                // The as-cast stores null for any buken that is not a UdtBukenInf_DispBukenTab,
                // which clears the building-tab selection.
                SelectedBukenItem = buken as UdtBukenInf_DispBukenTab;
            }

            /// <summary>
            /// 更新した部単位 (書き込みの応答) の名称を一覧の行に反映する
            /// </summary>
            public void UpdateBuken(UdtBukenInf buken)
            {
                // BKBNO follows the written buken even when no grid row matches it. A null buken
                // sets it to null.
                BKBNO = buken?.BUKEN_NO;
                var row = PgetDetailBukenFromEditWindows<UdtIOProjectBukenInf_List>(buken);
                if (row != null)
                {
                    // Only BUKEN_NM_1 is copied onto the grid row.
                    row.BUKEN_NM_1 = buken.BUKEN_NM_1;
                }
            }

            /// <summary>
            /// 編集画面で更新した部単位の一覧行を取得する
            /// </summary>
            public T PgetDetailBukenFromEditWindows<T>(UdtBukenInf buken) where T : UdtIOProjectBukenInf_List
            {
                var rows = owner.bukenSpread.ItemsSource as IEnumerable<UdtIOProjectBukenInf_List>;
                // Matches by BUKEN_NO in the buken grid. No match, or a row that is not of type T,
                // gives null.
                return rows?.FirstOrDefault(r => r.BUKEN_NO == buken?.BUKEN_NO) as T;
            }

            /// <summary>
            /// 基の部単位を提出 (トーゴー) 見積に登録する (C030_BukenUpdate.svc/UpdateTogoCheck、結果はグループ番号)
            /// </summary>
            public async Task<ProjectBukenResult<int?>> InsertTogoMitsumoriAsync(string tblNm, UdtProjectInf pjInf, UdtIOProjectBukenInf_List baseInfo, int layoutNo)
            {
                // Short-circuits: with no project number or no base row, the service is not called
                // and the result is a failure.
                bool written = pjInf?.PROJECT_NO != null && baseInfo != null && await owner.UpdateTogoCheckAsync(new UdtBukenInf(baseInfo));
                // On success the result is the given project's PROJECT_NO; on failure it is null.
                var res = new ProjectBukenResult<int?> { Success = written, Result = written ? pjInf.PROJECT_NO : null };
                if (!written)
                {
                    res.ResultList.Add(Message.EZ999_006);
                }
                return res;
            }

            /// <summary>
            /// 評価登録 (発注先評価更新画面 C043_010) を表示する
            /// </summary>
            public async Task<object> HyokaTorokuAsync(ViewModelHelper helper, Action kyodoKigyotai, Action gotoBukkenTab, UdtKengenInf kengenInf, int layoutVersion, int layerLevel, bool isExclude, int? iokandaKbn)
            {
                // Opens the evaluation update dialog and, once that call completes, hands back
                // kengenInf as it was passed in.
                await owner.showopenGaisaizaiKenkaUpdateDialog();
                return kengenInf;
            }

            /// <summary>
            /// 評価検索 (発注先評価検索画面 C044_010) を表示する
            /// </summary>
            public async Task<object> HyokaKensakuAsync(ViewModelHelper helper, Action kyodoKigyotai, Action gotoBukkenTab, UdtKengenInf kengenInf, int layoutVersion, int layerLevel, bool isExclude, int? iokandaKbn)
            {
                // Same pattern for the evaluation search dialog: kengenInf is returned as passed
                // in, after the dialog call completes.
                await owner.showopenGaisaizaiKenkaKensakuDialog();
                return kengenInf;
            }

            /// <summary>
            /// フォルダの編集画面 (C020_010_ProjectUpdate: C000_Common.svc/GetProjectInf で読み、C020_ProjectUpdate.svc/WriteProjectInf で書く) を表示し、書いた場合はツリーを再表示する
            /// </summary>
            public async Task ProjectBukenEditShow(string partNo, Action missMatch, Action<UdtProjectInf> dispPjInfo, Action<UdtProjectInf> editProjectInfo, Func<IList<int?>> getIds, VmTree<UdtProjectInf> node)
            {
                // With no node, the missMatch callback runs and no window opens.
                if (node == null)
                {
                    missMatch();
                    return;
                }
                // Both callbacks get the node's project info before the dialog opens, the display
                // one first and then the edit one.
                dispPjInfo(node.Tree);
                editProjectInfo(node.Tree);
                // Opened in UPDATE mode for this node's parent and project numbers, owned by the
                // window. ShowDialog blocks until it closes.
                var window = new C020_010_ProjectUpdate(C020_010_ProjectUpdate.CREATE_FLG.UPDATE, node.Tree.OYA_PROJECT_NO, node.Tree.PROJECT_NO) { Owner = owner };
                if (window.ShowDialog() == true)
                {
                    // Only a true dialog result redraws the tree; cancel or close leaves it as it
                    // is.
                    await owner.refreshTree(node.Tree);
                }
            }

            /// <summary>
            /// 部単位の編集前に部単位の番号を取得する (編集画面 C020_010_BukkenEdit がこの番号で部単位を読む、取得できない場合は null)
            /// </summary>
            public Task<WsClassInf_NT> ProjectBukenEditShow(string partNo, Action missMatch, Action<UdtProjectInf> dispPjInfo, Action<UdtProjectInf> editProjectInfo, Func<IList<int?>> getIds, WsBukkenSelectInf_NT info, GC_CLIENT_CUSTOM.KSpreadGrid sp)
            {
                // The row comes from the grid passed in rather than from the window's selected
                // buken row.
                var row = sp.SelectedItem as UdtIOProjectBukenInf_List;
                if (row == null)
                {
                    missMatch();
                    // A null result tells the caller there is nothing to edit, after missMatch has
                    // run.
                    return Task.FromResult<WsClassInf_NT>(null);
                }
                var inf = new WsClassInf_NT();
                inf.BukkenSelectInf.PROJECT_NO = row.PROJECT_NO;
                inf.BukkenSelectInf.NAIYO_PROJECT_NO = row.PROJECT_NO;
                inf.BukkenSelectInf.NAIYO_BUKEN_NO = row.BUKEN_NO;
                inf.BukkenSelectInf.NAIYO_UPDATE_YMDHMS = row.BUKEN_UPDATE_YMDHMS;
                inf.BukkenSelectInf.CLIENT_CASH = row.BUKEN_KAITEI_NO == row.LAST_BUKEN_KAITEI_NO;
                return Task.FromResult(inf);
            }
        }
    }
}
