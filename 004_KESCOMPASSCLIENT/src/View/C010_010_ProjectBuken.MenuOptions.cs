/*
 * Holds the option check boxes, search-term holders and small helpers that the screen's menu
 * handlers read. The check boxes and the border are created in code and are not placed in any
 * layout here, so they keep whatever state a new control starts with. Most helpers switch
 * activeMode, store or clear one piece of screen state (currentTreeInf, oyaTreeInf,
 * oldSpreadLayoutNm, bukenMeterCount), or build a request object from the current tree node and
 * the app settings. The tree helpers work from TopNode, and getIds reads whichever spread matches
 * activeMode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 案件管理画面: the options, search terms and helpers the menu handlers of C010_010_ProjectBuken.EditCommands.xaml.cs read
    /// (the options are not on the ribbon of this screen and keep their default state).
    /// </summary>
    public partial class C010_010_ProjectBuken
    {
        /// <summary>見積比較のフォルダ種別: 棟</summary>
        private const int MITSUMORI_HIKAKU_FOLDER_TYPE_TOU = 0;

        /// <summary>見積比較のフォルダ種別: 棟以外</summary>
        private const int MITSUMORI_HIKAKU_FOLDER_TYPE_EXCEPT_TOU = 1;

        /// <summary>メッセージ表示</summary>
        private readonly ScreenMessage msg = new ScreenMessage();

        /// <summary>部単位検索条件</summary>
        private readonly BukkenSearchTerm kBukkenSearchTerm1 = new BukkenSearchTerm();

        /// <summary>メッセージパネル</summary>
        private readonly Border vs_msg = new Border();

        /// <summary>案件・部単位をツリーに追加しない</summary>
        private readonly CheckBox kCheckBoxNoAddPJ_BKTree = new CheckBox();

        /// <summary>フォルダ検索</summary>
        private readonly CheckBox folderFinderCheckBox1 = new CheckBox();

        /// <summary>すべて表示</summary>
        private readonly CheckBox allViewCheckBox1 = new CheckBox();

        /// <summary>本番データに登録</summary>
        private readonly CheckBox checkBoxHonban = new CheckBox();

        /// <summary>見積比較: 棟フォルダ</summary>
        private readonly CheckBox FolderType = new CheckBox();

        /// <summary>見積比較: 折れ線表示</summary>
        private readonly CheckBox Original = new CheckBox();

        /// <summary>見積比較: 旧原価設定</summary>
        private readonly CheckBox OldGenkaSetsuji = new CheckBox();

        /// <summary>見積比較: 材料を設定</summary>
        private readonly CheckBox SET_ZAIRYO = new CheckBox();

        /// <summary>見積比較: 部単位一覧から比較</summary>
        private readonly CheckBox MitsumoriHikakuBukkenList = new CheckBox();

        /// <summary>見積比較: 訪問</summary>
        private readonly CheckBox Visiting = new CheckBox();

        /// <summary>見積比較: 非訪問</summary>
        private readonly CheckBox Nonvisiting = new CheckBox();

        /// <summary>見積比較: Excel出力</summary>
        private readonly CheckBox EXCEL_REPORT = new CheckBox();

        /// <summary>見積比較: CSV出力</summary>
        private readonly CheckBox CSV_REPORT = new CheckBox();

        /// <summary>見積比較: CXF出力</summary>
        private readonly CheckBox CXF_EXIT = new CheckBox();

        /// <summary>データ読込キー (項目)</summary>
        private readonly IList<object> noLoadKeyLock1 = new List<object>();

        /// <summary>データ読込キー (キーワード1)</summary>
        private readonly IList<object> noLoadKeyLock2 = new List<object>();

        /// <summary>データ読込キー (キーワード2)</summary>
        private readonly IList<object> noLoadKeyLock3 = new List<object>();

        /// <summary>データ読込キー (配下表示)</summary>
        private readonly IList<object> noLoadKeyLock4 = new List<object>();

        /// <summary>データ読込キー (AND/OR)</summary>
        private readonly IList<object> noLoadKeyLock5 = new List<object>();

        /// <summary>完了情報</summary>
        private readonly List<string> KanryoInf = new List<string>();

        /// <summary>作成者 (ログインユーザーの営業会社)</summary>
        private readonly ProjectBukenCreator creator = new ProjectBukenCreator();

        /// <summary>ログインユーザー</summary>
        private readonly ProjectBukenUser user = new ProjectBukenUser();

        /// <summary>親の案件情報 (表示中)</summary>
        private UdtProjectInf oyaTreeInf;

        /// <summary>一覧を取得した案件情報</summary>
        private object currentTreeInf;

        /// <summary>部単位の件数表示</summary>
        private int bukenMeterCount;

        /// <summary>
        /// 部単位検索条件の入力
        /// </summary>
        private class BukkenSearchTerm
        {
            /// <summary>
            /// Each term is a holder whose Value starts as null. The getter-only properties keep
            /// the same holder for the window's life, while its Value can be changed.
            /// </summary>
            public SearchTermItem Kg_combobox_koumoku { get; } = new SearchTermItem();
            public SearchTermItem Kg_textbox_keyword1 { get; } = new SearchTermItem();
            public SearchTermItem Kg_textbox_keyword2 { get; } = new SearchTermItem();
            public SearchTermItem Kg_combobox_andor { get; } = new SearchTermItem();
        }

        /// <summary>
        /// 検索条件の項目
        /// </summary>
        private class SearchTermItem
        {
            public string Value { get; set; }
        }

        /// <summary>
        /// 作成者
        /// </summary>
        private class ProjectBukenCreator
        {
            /// <summary>営業会社名</summary>
            public string EigyoKaishaName { get; set; } = string.Empty;
        }

        /// <summary>
        /// ログインユーザー
        /// </summary>
        private class ProjectBukenUser
        {
            /// <summary>ロックアウト中か</summary>
            public bool LockOutFlg { get; set; }
        }

        /// <summary>
        /// フォルダ一覧に移る
        /// </summary>
        private void tab_folder_Click(object sender, RoutedEventArgs e)
        {
            activeMode = PJ_BK_MODE.FOLDER;
            KScreenUtil.Focus(projectTree);
        }

        /// <summary>
        /// アプリケーション設定の取得条件を作成する
        /// </summary>
        private AppConfigSelectInfo createConfigInfo(bool hasProject)
        {
            // OptionCode comes from the running application and is cast to int.
            // Application.Current must be the App type, or the cast throws.
            return new AppConfigSelectInfo { HasProject = hasProject, OptionCode = (int)((App)Application.Current).OptionCode };
        }

        /// <summary>
        /// 部単位の件数表示を更新する
        /// </summary>
        private void UpdateBukenMeter(IList<UdtIOProjectBukenInf_List> list)
        {
            // A null list counts as zero rows.
            bukenMeterCount = list?.Count ?? 0;
        }

        /// <summary>
        /// 一覧を取得した案件情報を保持する
        /// </summary>
        private void setCurrentTreeInf(object res)
        {
            // Kept untyped, so whatever the list lookup returned is stored as it is.
            currentTreeInf = res;
        }

        /// <summary>
        /// 親の案件情報をクリアする
        /// </summary>
        private void ClearOyaTreeInf()
        {
            oyaTreeInf = null;
        }

        /// <summary>
        /// 選択ノードの権限情報を作成する
        /// </summary>
        private UdtKengenInf createKengenInfo()
        {
            // EDA_NO is null when there is no current node or it has no Tree.
            return new UdtKengenInf { EDA_NO = currentTree?.Tree?.EDA_NO };
        }

        /// <summary>
        /// フォルダツリーを再表示する
        /// </summary>
        private async void folderRefresh()
        {
            // Because this is async void, it returns at the first await. Callers cannot wait for
            // the refresh to finish or catch its exceptions.
            await refreshTree(currentTree?.Tree);
        }

        /// <summary>
        /// 案件一覧・部単位一覧を再表示する
        /// </summary>
        private async Task refreshProjectBuken()
        {
            await refreshOyaBukenSpread();
        }

        /// <summary>
        /// 前回のスプレッドレイアウト名をクリアする
        /// </summary>
        private void RESET_OLD_SPREAD_LAYOUT_NM()
        {
            oldSpreadLayoutNm = null;
        }

        /// <summary>前回のスプレッドレイアウト名</summary>
        private string oldSpreadLayoutNm;

        /// <summary>
        /// アプリケーション設定を一覧にする
        /// </summary>
        private List<AppConfig> GetConfigInfList(object configs)
        {
            // Accepts any object. Anything that is not an IEnumerable<AppConfig>, including null,
            // gives an empty list, and null entries are dropped.
            return (configs as IEnumerable<AppConfig> ?? Enumerable.Empty<AppConfig>()).Where(c => c != null).ToList();
        }

        /// <summary>
        /// 案件No・親区分(枝番)に合うツリーのノードを探す
        /// </summary>
        private VmTree<UdtProjectInf> SearchPjTree(int? projectNo, int? edaNo)
        {
            // Searches breadth-first under TopNode for a node whose PROJECT_NO and EDA_NO both
            // equal the arguments; nullable equality lets a null argument match only a null value.
            // Without a TopNode the result is null.
            return TopNode?.BreadthFirstSearchEx(y => y.Tree.PROJECT_NO == projectNo && y.Tree.EDA_NO == edaNo);
        }

        /// <summary>
        /// 対象のフォルダ一覧を作り直す
        /// </summary>
        private void CreatTargetList()
        {
            // The target list holds only TopNode itself, or is empty when there is no tree.
            SelectedFolderTree = TopNode == null ? new List<VmTree<UdtProjectInf>>() : new List<VmTree<UdtProjectInf>> { TopNode };
        }

        /// <summary>
        /// 行がルートフォルダかどうか
        /// </summary>
        private bool IsRootFolder(UdtIOProjectBukenInf_List item)
        {
            // A null row is never a root folder.
            return item != null && item.PROJECT_OYA_KBN == ClientConstant.EDA_NO_ROOT;
        }

        /// <summary>
        /// 見積比較Excelのテンプレートファイルの場所を返す
        /// </summary>
        private System.IO.FileInfo HikakuSetXmlInfo(string dirName, int? layoutVersion)
        {
            // For example, dirName "Hikaku" and layoutVersion 3 give <user data
            // path>\Hikaku\3.xml, and a null version maps to 0.xml. Whether the file exists is not
            // checked.
            return new System.IO.FileInfo(System.IO.Path.Combine(PathUtil.GetUserDataPath(), dirName, (layoutVersion ?? 0) + ".xml"));
        }

        /// <summary>
        /// 選択中の案件がツリーと合わないことを知らせる
        /// </summary>
        private void MissMatchProjectNotice()
        {
            msg.Info(Message.EC010_005);
        }

        /// <summary>
        /// 案件情報を表示する
        /// </summary>
        private void DispPjInfo(UdtProjectInf pjInf)
        {
            SelectProject = pjInf;
        }

        /// <summary>
        /// 案件情報を編集対象にする
        /// </summary>
        private void EditProjectInfo(UdtProjectInf pjInf)
        {
            oyaTreeInf = pjInf;
        }

        /// <summary>
        /// 選択中の案件Noの一覧
        /// </summary>
        private IList<int?> getIds()
        {
            // Reads the selected rows of projectSpread in PROJECT mode and of bukenSpread in every
            // other mode, and returns their PROJECT_NO values in the order getDispSelectedItems
            // yields them.
            return getDispSelectedItems(activeMode == PJ_BK_MODE.PROJECT ? projectSpread : bukenSpread).Select(r => r.PROJECT_NO).ToList();
        }

        /// <summary>
        /// 共同企業体の画面を表示する
        /// </summary>
        private void execKyodoKigyotai()
        {
            activeMode = PJ_BK_MODE.BUKEN;
        }

        /// <summary>
        /// 選んでいる物件の見積比較画面 (比較表 G050_010) を表示する
        /// </summary>
        private void execMitsumoriHikakuWindow()
        {
            // The mode is switched before the selection is checked, so it changes even when no
            // window opens.
            activeMode = PJ_BK_MODE.BUKEN;
            UdtIOProjectBukenInf_List bukenInf = this.bukenSpread.SelectedItem as UdtIOProjectBukenInf_List;
            // Returns without a message when nothing is selected or the selected row is not a
            // UdtIOProjectBukenInf_List.
            if (bukenInf == null)
            {
                return;
            }
            var hikakuHyo = new G050_010_HikakuHyo(bukenInf);
            // Setting Owner together with CenterOwner centres the comparison window over this one.
            // ShowDialog then blocks this handler until that window closes.
            hikakuHyo.Owner = this;
            hikakuHyo.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            hikakuHyo.ShowDialog();
        }
    }
}
