/*
 * Shows a tree of breakdown items fetched by the BUKEN_NO in bukenInfo and lets the user pick
 * which ones to export, handing the pick back in UchiwakeTreeRet and the root's check state in
 * allFlg. KWindow_Loaded builds one root node named TopNodeNm and fills its children from
 * getUchiwakeTreeAsync. It then attaches node_PropertyChanged to every node and sets the starting
 * checks through setTreeInf from beforeUchiwakeTree or synoMex. node_PropertyChanged spreads
 * checks down subtrees and up through Parent[0], sharing FirstFlg, ClickKaisoLv and LoadFlg across
 * its nested calls. ok_Click collects the checked nodes, while getUchiwake and the
 * setUchiwakeTreeRet methods fetch and filter the same data without showing the window, reading
 * the flat list that getUchiwakeTreeAsync leaves in UchiwakeTreeRet.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Z020_010_エクスポート明細科目選択画面
    /// </summary>
    public partial class Z020_010_ExportItemTree : KXamRibbonWindow
    {
        #region プロパティ

        /// <summary>
        /// 画面情報保持用
        /// </summary>
        private DataTable treeData { get; set; }

        /// <summary>
        /// 物件方針情報保持用プロパティ
        /// </summary>
        private UdtBukenInf bukenInfo { get; set; }

        /// <summary>
        /// 内訳番号
        /// </summary>
        public long? synoMex { get; set; }

        /// <summary>
        /// 内訳データ
        /// </summary>
        public IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeTreeRet { get; set; }

        /// <summary>
        /// 内訳データ保持用
        /// </summary>
        private IEnumerable<UdtReadUchiwakeTreeRet> beforeUchiwakeTree { get; set; }

        /// <summary>
        /// 全項目選択フラグ
        /// </summary>
        public bool? allFlg { get; set; }

        /// <summary>
        /// 親工種選択フラグ
        /// </summary>
        public bool? oyaSelFlg { get; set; }

        /// <summary>
        /// ロード中フラグ
        /// true:ロード中 false:未ロード
        /// </summary>
        public bool? LoadFlg { get; set; }


        /// <summary>
        /// チェックボックスが繰り返し処理にならないようにフラグ管理(親)
        /// </summary>
        public bool FirstFlg { get; set; }


        /// <summary>
        /// 階層レベル管理
        /// </summary>
        public int? ClickKaisoLv { get; set; }

        /// <summary>
        /// 最上位部分Node名
        /// </summary>
        public string TopNodeNm { get; set; }

        /// <summary>
        /// (26:数量割)連動用
        /// </summary>
        private bool kakeritsuFlg { get; set; }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// 内訳書出力画面のコンストラクタ
        /// </summary>
        /// <param name="shukeiProjectBuken">画面表示データ</param>
        /// <param name="UchiwakeNoList">エクスポートに含める工種情報</param>
        /// <param name="uchiwakeNo">工種番号</param>
        /// <param name="uchiwakeflg">すべて印刷判定用</param>
        public Z020_010_ExportItemTree(
            UdtIOProjectBukenInf shukeiProjectBuken, IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeNoList, long? uchiwakeNo = null, bool? uchiwakeflg = false,bool kakeritsuflg = false)
        {
            this.InitializeComponent();
            // 画面情報の初期化
            bukenInfo = new UdtBukenInf(shukeiProjectBuken);
            // エクスポートに含める工種情報の保持
            beforeUchiwakeTree = UchiwakeNoList;

            // synoMex and allFlg decide which nodes start checked in setTreeInf and whether the
            // root carries synoMex as its number. oyaSelFlg is not set here, so it stays null
            // unless the caller sets it before the window loads.
            synoMex = uchiwakeNo;
            // allFlg is later overwritten by ok_Click with the root's final check state, so
            // callers read it back after the dialog closes.
            allFlg = uchiwakeflg;
            // (NonOp26)対応
            kakeritsuFlg = kakeritsuflg;
        }

        #endregion


        #region イベント

        /// <summary>
        /// 画面初期表示時のイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private async void KWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // TopNodeNm is later used to recognise the root by name, both here and in ok_Click, so
            // any node whose UCHIWAKE_NM equals it is treated the same way.
            if (oyaSelFlg != null && (bool)oyaSelFlg)
            {
                TopNodeNm = bukenInfo.BUKEN_NM_1;
            }
            else
            {
                TopNodeNm = Resource.Display.TXT_ALL;
            }

            // While LoadFlg is true, node_PropertyChanged does not push checks down to children.
            // The starting checks made below therefore only affect the nodes set directly and
            // their ancestors.
            LoadFlg = true;

            // 画面データの編成
            VmTree<UdtReadUchiwakeTreeRet> treeInf;
            // Only in the all-items case does the root carry synoMex as its UCHIWAKE_NO. Otherwise
            // the root's number stays null.
            if (allFlg != null && (bool)allFlg)
            {
                // Because the root carries synoMex, setTreeInf's synoMex branch also matches the
                // root. ok_Click then also counts the root as a numbered node.
                treeInf = new VmTree<UdtReadUchiwakeTreeRet>(new UdtReadUchiwakeTreeRet() { UCHIWAKE_NM = TopNodeNm, UCHIWAKE_NO = this.synoMex }) { };
            }
            else
            {
                // Here the root only has a name, so ok_Click picks it up only through the
                // TopNodeNm name check.
                treeInf = new VmTree<UdtReadUchiwakeTreeRet>(new UdtReadUchiwakeTreeRet() { UCHIWAKE_NM = TopNodeNm }){ };
            }
            if (oyaSelFlg != null && (bool)oyaSelFlg)
            {
                // ShouldCheckChildren is turned off on the root only when oyaSelFlg is set. The
                // children are still wired to the root as Parent below.
                treeInf.ShouldCheckChildren = false;
            }

            // If the service reports an error, Children is null here, and the foreach below is
            // skipped.
            treeInf.Children = await getUchiwakeTreeAsync(bukenInfo);

            // 親が「工事」のとき
            if (oyaSelFlg != null && (bool)oyaSelFlg && treeInf.Children != null)
            {
                foreach (VmTree<UdtReadUchiwakeTreeRet> child in treeInf.Children)
                {
                    if (child.Parent == null)
                    {
                        // A child with no Parent collection gets an empty one first, so Add never
                        // runs on null.
                        child.Parent = new ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>>();
                    }
                    // The root is appended, so a child that already had a parent keeps it at
                    // Parent[0]. Only a child whose collection was empty gets the root there, and
                    // that is the entry the handler climbs to.
                    child.Parent.Add(treeInf);
                }
            }
            // The tree is wrapped in a one-element collection because the TreeView's ItemsSource
            // and the helper methods all take a collection of top nodes.
            ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>> tree = new ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>>(new VmTree<UdtReadUchiwakeTreeRet>[] { treeInf });

            // Handlers are attached before setTreeInf and the checks below. Any change
            // notifications those settings raise therefore reach node_PropertyChanged while
            // LoadFlg is still true.
            setFlatUchiwakeTreeIvent(tree);
            // The returned tree is not replaced. setTreeInf only changes IsChecked on nodes
            // already built here.
            setTreeInf(tree, beforeUchiwakeTree, synoMex);

            #region 全項目
            // 全項目選択判定
            if (oyaSelFlg != null && (bool)oyaSelFlg)
            {
                // With oyaSelFlg set, the root is checked by name only when allFlg is true.
                // Otherwise it keeps whatever setTreeInf gave it.
                if (allFlg != null && (bool)allFlg)
                {
                    // The loop runs over the single-element top collection, so in practice it only
                    // tests the root.
                    foreach (VmTree<UdtReadUchiwakeTreeRet> eTree in tree)
                    {
                        if (eTree.Tree.UCHIWAKE_NM == TopNodeNm)
                        {
                            eTree.IsChecked = true;
                        }
                    }
                }
            }
            else
            {
                // Without oyaSelFlg, the root is checked when no item number was passed and no
                // selection list was restored.
                if (this.synoMex == null && (beforeUchiwakeTree == null || beforeUchiwakeTree.Count() == 0))
                {
                    foreach (VmTree<UdtReadUchiwakeTreeRet> eTree in tree)
                    {
                        if (eTree.Tree.UCHIWAKE_NM == TopNodeNm)
                        {
                            eTree.IsChecked = true;
                        }
                    }
                }
            }
            #endregion
            
            // 再セットしないとデータがセットできないためセット
            itemTree.ItemsSource = tree;
            // LoadFlg is cleared only after ItemsSource is assigned. From then on, user clicks
            // cascade to children through node_PropertyChanged.
            LoadFlg = false;
        }

        /// <summary>
        /// 工種データの調整
        /// </summary>
        /// <param name="treeInf">工種情報</param>
        /// <param name="uchiList"></param>
        /// <param name="synoMex"></param>
        private void setTreeInf(ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>> treeInf, IEnumerable<UdtReadUchiwakeTreeRet> uchiList, long? synoMex)
        {
            // Only the top-level entries passed in are cleared, which here means the one root.
            // Descendants keep their state unless a handler or VmTree reacts.
            foreach (VmTree<UdtReadUchiwakeTreeRet> tree in treeInf)
            {
                tree.IsChecked = false;
            }

            // A null or empty previous selection falls back to synoMex. A non-empty list takes
            // priority over synoMex.
            if (uchiList == null || uchiList.Count() == 0)
            {
                // The fallback depends on synoMex: null means "check everything or nothing", and a
                // value means "check that item".
                if (synoMex == null)
                {
                    // This early return applies only when oyaSelFlg is true and allFlg is
                    // explicitly false, leaving nothing checked. A null allFlg falls through and
                    // checks the root.
                    if ((oyaSelFlg != null && (bool)oyaSelFlg) && (allFlg != null && !(bool)allFlg))
                    {
                        #region 工事のみ選択
                        return;
                    }
                    #endregion

                    #region 特記仕様内外訳書

                        // The root is checked here. Children are not set directly by this loop.
                        foreach (VmTree<UdtReadUchiwakeTreeRet> eTree in treeInf)
                        {
                            eTree.IsChecked = true;
                        }
                    #endregion
                }
                else
                {
                    #region 工種を選択したのみ

                    // The tree is flattened so that a node at any depth can be matched by number,
                    // not just the root.
                    IList<VmTree<UdtReadUchiwakeTreeRet>> flatTreeInf = new List<VmTree<UdtReadUchiwakeTreeRet>>();
                    foreach (VmTree<UdtReadUchiwakeTreeRet> tInf in treeInf)
                    {
                        setFlatUchiwakeTree(flatTreeInf, tInf);
                    }

                    // If allFlg put synoMex on the root, the root matches here along with the item
                    // itself.
                    foreach (VmTree<UdtReadUchiwakeTreeRet> vmTree in flatTreeInf)
                    {
                        // Every node whose number equals synoMex is checked. A duplicate number
                        // checks all matching nodes.
                        if (vmTree.Tree.UCHIWAKE_NO == synoMex)
                        {
                            vmTree.IsChecked = true;
                        }
                    }

                    #endregion
                }
            }
            else
            {
                #region 明細書出力した階層にチェックをつける

                // The tree is flattened in the same way as above, so earlier selections at any
                // depth can be found.
                IList<VmTree<UdtReadUchiwakeTreeRet>> flatTreeInf = new List<VmTree<UdtReadUchiwakeTreeRet>>();
                foreach (VmTree<UdtReadUchiwakeTreeRet> tInf in treeInf)
                {
                    setFlatUchiwakeTree(flatTreeInf, tInf);
                }

                // This is an inner join of tree nodes to the earlier selection on UCHIWAKE_NO,
                // keeping the node side. A number listed twice yields the same node twice, which
                // only checks it again.
                var checkItem = flatTreeInf.Join(uchiList, x => x.Tree.UCHIWAKE_NO, y => y.UCHIWAKE_NO, (x, y) => x);
                foreach (VmTree<UdtReadUchiwakeTreeRet> vmTree in checkItem)
                {
                    vmTree.IsChecked = true;
                }

                #endregion
            }
        }

        /// <summary>
        /// 内訳ツリーをフラット化
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="treeInf"></param>
        private void setFlatUchiwakeTree(IList<VmTree<UdtReadUchiwakeTreeRet>> lst, VmTree<UdtReadUchiwakeTreeRet> treeInf)
        {
            // The walk is depth-first with the parent added before its children. For example, root
            // with children A (holding A1) and B gives [root, A, A1, B].
            lst.Add(treeInf);
            // A null Children ends that branch. Leaves and a root whose fetch failed add only
            // themselves.
            if (treeInf.Children != null)
            {
                foreach (VmTree<UdtReadUchiwakeTreeRet> childTreeInf in treeInf.Children)
                {
                    setFlatUchiwakeTree(lst, childTreeInf);
                }
            }
        }

        /// <summary>
        /// ツリー内訳データ取得処理
        /// </summary>
        /// <param name="bInfo">物件情報</param>
        /// <returns></returns>
        private async Task<ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>>> getUchiwakeTreeAsync(UdtBukenInf bInfo)
        {
            // 物件番号から内訳情報を検索する
            WsUchiwakeSelect wsUchiwake = new WsUchiwakeSelect
            {
                BukenNo = bInfo.BUKEN_NO
            };
            // The shared client instance sends the request. Passing this lets it tie the call to
            // this window.
            EsHttpClient client = EsHttpClient.Instance;
            // ポスト送信処理
            HttpResponseMessage responseMessage = await client.SendRequestAsync(this, "Z020_UchiwakeTree.svc/GetUchiwakeTree", wsUchiwake);

            // ステータスコードを取得
            string status = ServiceUtility.GetStatus(responseMessage);
            // The status string is parsed into the service's status enum, and only ERROR stops the
            // method. Enum.Parse throws on a string that is not a member name. On ERROR,
            // UchiwakeTreeRet keeps its earlier value.
            if ((ServiceStatusConstant.Z020_GET_UCHIWAKE_TREE_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z020_GET_UCHIWAKE_TREE_LIST), status)
                == ServiceStatusConstant.Z020_GET_UCHIWAKE_TREE_LIST.ERROR)
            {
                // エラーの場合は処理を中断
                return null;
            }

            // 画面表示データを取得
            UchiwakeTreeRet = ServiceUtility.GetResponseObject<IEnumerable<UdtReadUchiwakeTreeRet>>(responseMessage);

            // 画面表示データの区別
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.norrovik && this.kakeritsuFlg) 
            {
                #region (NonOp26)数量割設定時

                #region 工種以外削除(NonOp26)

                // The path is split into its numbers, so only paths holding synoMex as a whole
                // segment match (compared as numbers, so zero-padded segments match too). A null
                // synoMex matches every path.
                UchiwakeTreeRet = UchiwakeTreeRet.Where(
                            x => synoMex == null || x.UCHIWAKE_NO_PATH.Split('/').Any(no => long.TryParse(no, out long n) && n == synoMex)).ToList();
                #endregion

                #region 親工種番号null化
                // This changes the fetched objects themselves. Later readers of UchiwakeTreeRet
                // see the cleared parent number too.
                foreach (UdtReadUchiwakeTreeRet item in UchiwakeTreeRet)
                {
                    // With a null synoMex, every item without a number also matches here and loses
                    // its parent number.
                    if (item.UCHIWAKE_NO == synoMex)
                    {
                        // Clearing OYA_UCHIWAKE_NO leaves the synoMex item with no parent number
                        // in the list given to CreateUchiwakeTree.
                        item.OYA_UCHIWAKE_NO = null;
                    }
                }
                #endregion

                #endregion
            }

            // summaryFlg is 1 only when oyaSelFlg is true, and 0 when oyaSelFlg is false or null.
            int summaryFlg = 0;
            if (oyaSelFlg != null && (bool)oyaSelFlg) { summaryFlg = 1; };
            // The tree is built from UchiwakeTreeRet after any option filter, so the returned
            // children and the stored flat list always agree.
            return TreeUtility.CreateUchiwakeTree(UchiwakeTreeRet, summaryFlg);
        }

        /// <summary>
        /// 画面の表示文言を設定
        /// </summary>
        public override void setWindowText()
        {
            // The title and button captions come from the display resources, so they follow the
            // resource language.
            this.Title = Resource.Display.WIN_Z020_010;
            ok.Content = Resource.Display.BTN_OK;
            cancel.Content = Resource.Display.BTN_CANCEL;
        }

        /// <summary>
        /// x:Name属性でイベントを追加できないため
        /// </summary>
        /// <param name="treeInf"></param>
        private void setFlatUchiwakeTreeIvent(ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>> treeInf)
        {
            // The method walks the whole tree recursively so that every node, not only the root,
            // reports its check changes to node_PropertyChanged.
            foreach (VmTree<UdtReadUchiwakeTreeRet> tInf in treeInf)
            {
                // Each call adds one subscription per node, so the handler runs once per
                // subscription on each change.
                tInf.PropertyChanged += new PropertyChangedEventHandler(node_PropertyChanged); // プロパティの変更が完了した際に発生するイベントを設定
                if (tInf.Children != null)
                {
                    setFlatUchiwakeTreeIvent(tInf.Children);
                }
            }
        }

        /// <summary>
        /// 工種選択イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void node_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var item = (ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>>)itemTree.ItemsSource;
            // Only IsChecked notifications are handled, and changes to any other property fall
            // through.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => ((VmTree<UdtReadUchiwakeTreeRet>)sender).IsChecked))
            {
                //チェックボックスにチェックが入っていた場合
                if (((VmTree<UdtReadUchiwakeTreeRet>)sender).IsChecked == true)
                {
                    // FirstFlg false means this change is not nested inside another run of this
                    // handler. The clicked node's level becomes the reference for the nested calls
                    // its own changes trigger.
                    if (!this.FirstFlg)
                    {
                        FirstFlg = true;
                        // A null TREE_LEVEL is stored as 0. In nested calls, a node with a null
                        // TREE_LEVEL makes both level comparisons false, so it neither cascades
                        // nor climbs.
                        ClickKaisoLv = ((VmTree<UdtReadUchiwakeTreeRet>)sender).Tree.TREE_LEVEL;
                        if (ClickKaisoLv == null)
                        {
                            ClickKaisoLv = 0;
                        }

                        //ロード中ではないとき
                        if (LoadFlg == false)
                        {
                            // Each child set here re-enters the handler with FirstFlg true and a
                            // deeper level. The else branch below then carries the check down the
                            // rest of the subtree.
                            if (((VmTree<UdtReadUchiwakeTreeRet>)sender).Children != null)
                            {
                                //子要素の上を走査する
                                foreach (VmTree<UdtReadUchiwakeTreeRet> row in ((VmTree<UdtReadUchiwakeTreeRet>)sender).Children)
                                {
                                    //子要素にもチェックを入れる。
                                    row.IsChecked = true;
                                }
                            }
                        }

                        //parentがnull以外のとき→親のチェック状態を変更するときはここ
                        if (((VmTree<UdtReadUchiwakeTreeRet>)sender).Parent != null)
                        {
                            //親のチェックボックスにチェックを入れる
                            ((VmTree<UdtReadUchiwakeTreeRet>)sender).Parent[0].IsChecked = true;
                        }

                        // Clearing FirstFlg here lets the next user click start a fresh run with
                        // its own ClickKaisoLv.
                        FirstFlg = false;
                    }
                    else
                    {
                        //ロード中ではないとき
                        if (LoadFlg == false)
                        {
                            //親要素頭と比べて階層が深くなっている
                            if (((VmTree<UdtReadUchiwakeTreeRet>)sender).Tree.TREE_LEVEL > ClickKaisoLv)
                            {
                                if (((VmTree<UdtReadUchiwakeTreeRet>)sender).Children != null)
                                {
                                    //子要素の上を走査する
                                    foreach (VmTree<UdtReadUchiwakeTreeRet> row in ((VmTree<UdtReadUchiwakeTreeRet>)sender).Children)
                                    {
                                        //子要素にもチェックを入れる。
                                        row.IsChecked = true;
                                    }
                                }
                            }
                        }

                        // Climbing runs even during load. For example, checking a level-2 node
                        // checks its level-1 parent, whose nested call checks that parent's own
                        // Parent[0], and so on upward.
                        if (((VmTree<UdtReadUchiwakeTreeRet>)sender).Tree.TREE_LEVEL < ClickKaisoLv)
                        {
                            if (((VmTree<UdtReadUchiwakeTreeRet>)sender).Parent != null)
                            {
                                //親のチェックボックスにチェックを入れる
                                ((VmTree<UdtReadUchiwakeTreeRet>)sender).Parent[0].IsChecked = true;
                            }
                            else
                            {
                                // A higher node without a parent ends the climb and clears
                                // FirstFlg early. The outermost call clears it again when it
                                // finishes.
                                FirstFlg = false;
                                return;
                            }

                        }

                    }
                }
                else
                {
                    // Unchecking has no LoadFlg test and never touches Parent, so clearing a node
                    // never clears its ancestors.
                    if (!this.FirstFlg)
                    {
                        FirstFlg = true;
                        // As with checking, a null level is stored as 0 so that the deeper-level
                        // test below has a value to compare against.
                        ClickKaisoLv = ((VmTree<UdtReadUchiwakeTreeRet>)sender).Tree.TREE_LEVEL;
                        if (ClickKaisoLv == null)
                        { 
                            ClickKaisoLv = 0;
                        }
                        
                        if (((VmTree<UdtReadUchiwakeTreeRet>)sender).Children != null)
                        {
                            //子要素の上を走査する
                            foreach (VmTree<UdtReadUchiwakeTreeRet> row in ((VmTree<UdtReadUchiwakeTreeRet>)sender).Children)
                            {
                                //子要素のチェックを外す。
                                row.IsChecked = false;
                            }
                        }

                        // FirstFlg is reset once the direct children are cleared. Their nested
                        // calls have already carried the clearing further down.
                        FirstFlg = false;
                    }
                    //子要素のときは下も消す
                    else
                    {
                        // Only nodes deeper than the clicked one keep clearing downward. Shallower
                        // nested calls do nothing.
                        if (((VmTree<UdtReadUchiwakeTreeRet>)sender).Tree.TREE_LEVEL > ClickKaisoLv)
                        {
                            if (((VmTree<UdtReadUchiwakeTreeRet>)sender).Children != null)
                            {
                                //子要素の上を走査する
                                foreach (VmTree<UdtReadUchiwakeTreeRet> row in ((VmTree<UdtReadUchiwakeTreeRet>)sender).Children)
                                {
                                    //子要素のチェックを外す。
                                    row.IsChecked = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// APに反映させる
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // This first pass only reads the root's state. It flattens the same ItemsSource that
            // is flattened again below.
            var items2 = (ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>>)itemTree.ItemsSource;
            IList<VmTree<UdtReadUchiwakeTreeRet>> flatTreeInf2 = new List<VmTree<UdtReadUchiwakeTreeRet>>();
            foreach (VmTree<UdtReadUchiwakeTreeRet> tInf2 in items2)
            {
                setFlatUchiwakeTree(flatTreeInf2, tInf2);
            }

            foreach (VmTree<UdtReadUchiwakeTreeRet> vmTree in flatTreeInf2)
            {
                // When several nodes share TopNodeNm, the last one in depth-first order decides
                // allFlg.
                if (vmTree.Tree.UCHIWAKE_NM == TopNodeNm)
                {
                    // allFlg takes the checkbox value as is, so it becomes null if that node's
                    // IsChecked is null.
                    allFlg = vmTree.IsChecked;
                }
            }

            // チェックボックスがオンのものだけ取得する
            IList<UdtReadUchiwakeTreeRet> selectedItem = new List<UdtReadUchiwakeTreeRet>();
            var items = (ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>>)itemTree.ItemsSource;
            IList<VmTree<UdtReadUchiwakeTreeRet>> flatTreeInf = new List<VmTree<UdtReadUchiwakeTreeRet>>();

            //flatTreeInで階層関係を省いてフラットにしている

            foreach (VmTree<UdtReadUchiwakeTreeRet> tInf in items)
            {
                setFlatUchiwakeTree(flatTreeInf, tInf);
            }

            foreach (VmTree<UdtReadUchiwakeTreeRet> vmTree in flatTreeInf)                
            {
                // Checked nodes are kept if they have a number. The root is kept by name even
                // without one, so callers may receive an item with a null UCHIWAKE_NO.
                if (((vmTree.IsChecked == true) && (vmTree.Tree.UCHIWAKE_NO != null)) || 
                    ((vmTree.IsChecked == true) && (vmTree.Tree.UCHIWAKE_NM == TopNodeNm)))
                {
                    // A missing BUKEN_NO is filled in on the node's own data object, so the tree's
                    // data changes too.
                    if (vmTree.Tree.BUKEN_NO == null)
                    {
                        vmTree.Tree.BUKEN_NO = bukenInfo.BUKEN_NO;
                    }
                    selectedItem.Add(vmTree.Tree);
                }
            }

            // With nothing selected, a warning appears and the window stays open with
            // UchiwakeTreeRet unchanged.
            if (selectedItem.Count == 0)
            {
                MessageBox.Show(Resource.Message.WZ020_001, Resource.Display.DLG_WARNING, MessageBoxButton.OK);
                return;
            }

            // UchiwakeTreeRet now holds the selection, not the fetched list. Later calls that
            // reuse it, such as setUchiwakeTreeRetForCodeCheck, read these items.
            UchiwakeTreeRet = selectedItem;
            // Setting DialogResult to true tells a ShowDialog caller that a selection was
            // confirmed.
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// 画面を表示せずに選択済みの内訳を取得
        /// </summary>
        /// <returns></returns>
        public async Task getUchiwake()
        {
            // 画面データの編成
            UdtReadUchiwakeTreeRet topItem = new UdtReadUchiwakeTreeRet() { UCHIWAKE_NM = Resource.Display.TXT_ALL };
            // The root is always named TXT_ALL here and has no number, whatever oyaSelFlg is, and
            // it is never shown.
            VmTree<UdtReadUchiwakeTreeRet> treeInf = new VmTree<UdtReadUchiwakeTreeRet>(topItem);
            // This fetch also applies the option filter and sets UchiwakeTreeRet to the flat list.
            treeInf.Children = await getUchiwakeTreeAsync(bukenInfo);

            ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>> tree = new ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>>(new VmTree<UdtReadUchiwakeTreeRet>[] { treeInf });
            // No handlers are attached to this tree, so node_PropertyChanged takes no part. The
            // checks come only from setTreeInf, read against the current oyaSelFlg and allFlg.
            setTreeInf(tree, beforeUchiwakeTree, synoMex);

            //flatTreeInで階層関係を省いてフラットにしている
            IList<VmTree<UdtReadUchiwakeTreeRet>> flatTreeInf = new List<VmTree<UdtReadUchiwakeTreeRet>>();
            foreach (VmTree<UdtReadUchiwakeTreeRet> tInf in tree)
            {
                setFlatUchiwakeTree(flatTreeInf, tInf);
            }

            // チェックボックスがオンのものだけ取得する
            IList<UdtReadUchiwakeTreeRet> selectedItem = new List<UdtReadUchiwakeTreeRet>();
            foreach (VmTree<UdtReadUchiwakeTreeRet> vmTree in flatTreeInf)
            {
                // Only numbered nodes are collected, so the unnumbered root built above is skipped
                // even when checked.
                if (vmTree.IsChecked == true && vmTree.Tree.UCHIWAKE_NO != null)
                {
                    selectedItem.Add(vmTree.Tree);
                }
            }

            // With nothing selected, the warning box still appears. UchiwakeTreeRet is left
            // holding the flat list from the fetch.
            if (selectedItem.Count == 0)
            {
                MessageBox.Show(Resource.Message.WZ020_001, Resource.Display.DLG_WARNING, MessageBoxButton.OK);
                return;
            }

            // On success, UchiwakeTreeRet is replaced by the checked items in depth-first order.
            UchiwakeTreeRet = selectedItem;
        }

        /// <summary>
        /// 閉じるボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// 内訳一覧を取得
        /// </summary>
        /// <returns></returns>
        public async Task<IEnumerable<UdtReadUchiwakeTreeRet>> setUchiwakeTreeRet()
        {
            // Both lists start empty, so when no item matches synoMex an empty sequence is
            // returned.
            IEnumerable<UdtReadUchiwakeTreeRet> matchItems = new List<UdtReadUchiwakeTreeRet>();
            IEnumerable<UdtReadUchiwakeTreeRet> childItems = new List<UdtReadUchiwakeTreeRet>();

            // 内訳情報を取得
            await getUchiwakeTreeAsync(bukenInfo);

            // 一致する工種番号を探す
            matchItems = UchiwakeTreeRet.Where(uchiData => uchiData.UCHIWAKE_NO == synoMex).ToArray();
            // This reads UchiwakeTreeRet as filled by the fetch above. If several items share
            // synoMex, each pass overwrites childItems, so only the last match's subtree is
            // returned.
            foreach (var item in matchItems)
            {
                // 一致している工種に紐づく内訳でフィルタリング
                var uchiwakeNoPath = item.UCHIWAKE_NO_PATH;
                // Only the matched item's own path and paths below it are taken. For example,
                // path "1/2" matches "1/2/3" but not "1/23".
                childItems = UchiwakeTreeRet.Where(uchiData => uchiData.UCHIWAKE_NO_PATH == uchiwakeNoPath || uchiData.UCHIWAKE_NO_PATH.StartsWith(uchiwakeNoPath + "/")).ToArray();
            }

            // The result is a flat list of the matched item and everything under it, not a tree.
            return childItems;
        }

        /// <summary>
        /// 内訳一覧を取得
        /// </summary>
        /// <returns></returns>
        public async Task<IEnumerable<UdtReadUchiwakeTreeRet>> setUchiwakeTreeRetForCodeCheck(long? synoMex)
        {
            // The parameter synoMex shadows the property for the matching below. The option filter
            // inside getUchiwakeTreeAsync still uses the property's value.
            IEnumerable<UdtReadUchiwakeTreeRet> matchItems = new List<UdtReadUchiwakeTreeRet>();
            IEnumerable<UdtReadUchiwakeTreeRet> childItems = new List<UdtReadUchiwakeTreeRet>();

            // 内訳情報を取得
            if (UchiwakeTreeRet == null)
            {
                // The fetch happens only when nothing is held yet. After ok_Click or getUchiwake,
                // UchiwakeTreeRet holds the selection, and that is what gets searched.
                await getUchiwakeTreeAsync(bukenInfo);
            }
            // 一致する工種番号を探す
            matchItems = UchiwakeTreeRet.Where(uchiData => uchiData.UCHIWAKE_NO == synoMex).ToArray();
            // As above, only the last item matching the parameter decides childItems.
            foreach (var item in matchItems)
            {
                // 一致している工種に紐づく内訳でフィルタリング
                var uchiwakeNoPath = item.UCHIWAKE_NO_PATH;
                // As in setUchiwakeTreeRet, only the item's own path and paths below it match.
                childItems = UchiwakeTreeRet.Where(uchiData => uchiData.UCHIWAKE_NO_PATH == uchiwakeNoPath || uchiData.UCHIWAKE_NO_PATH.StartsWith(uchiwakeNoPath + "/")).ToArray();
            }
            // The method returns an empty sequence when no item has the given number.
            return childItems;
        }

        /// <summary>
        /// Excelのみ出力時に全項目が出力されてしまうため
        /// </summary>
        public async Task<IEnumerable<UdtReadUchiwakeTreeRet>> setUchiwakeTreeRetAll()
        {
            // 内訳情報を取得
            var items = await getUchiwakeTreeAsync(bukenInfo);
            // The flat list stored by the fetch is returned and the built tree is discarded. If
            // the service reports ERROR, UchiwakeTreeRet's earlier value comes back instead.
            return UchiwakeTreeRet;
        }
        #endregion

    }
}
