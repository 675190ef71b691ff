/*
 * Lets the user tick uchiwake nodes in a checkbox tree and stores those ticks as SOKATSU_ARARI_FLG
 * values through the N010_SokatsuHyo service, then moves to the next or previous window of the
 * same flow. On Loaded, initializeScreen fetches the tree and then, by SOKATSU_MODE_KBN (0 or 1),
 * either the sokatsu uchiwake list or the per-tou list, and ticks the nodes whose entries already
 * carry the flag. Next and Back copy the tree's ticks back into that list and write it. They then
 * open the following window with DeepCopy() of the shared VmSokatsuHyo, stepping its
 * CurrentTouPosition up or down so that one instance of this window can be shown per tou.
 * KCheckBox_Click unticks a clicked node's descendants and ancestors so ticked nodes do not nest,
 * and marks the screen as changed so that closing by other means asks whether to save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;

using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_CLIENT.Common.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// N010_020_SetArarieki.xaml の相互作用ロジック
    /// </summary>
    public partial class N010_020_SetArarieki : KXamRibbonWindow
    {
        /// <summary>
        /// ViewModel格納用
        /// </summary>
        private VmSokatsuHyo ViewModel { get; set; }

        /// <summary>
        /// 総括荒利リスト
        /// </summary>
        private IEnumerable<UdtSokatsuUchiwake> sokatsuUchiwakeList { get; set; }

        /// <summary>
        /// 現在の東別荒利情報リスト
        /// </summary>
        private IEnumerable<UdtSokatsuTouUchiwake> sokatsuTouUchiwakeList { get; set; }

        /// <summary>
        /// 現在東位置
        /// </summary>
        private int currentTouPosition { get; set; }

        /// <summary>
        /// 保存フラグ
        /// </summary>
        private bool updateFlg { get; set;}

        /// <summary>
        /// 次の東があるか
        /// </summary>
        private bool hasNextTou
        {
            // Reads the view model's position, not currentTouPosition, so it sees the step made in
            // next_Click: with three tou numbers, position 2 becomes 3 there, this yields false,
            // and the flow goes on to N010_060_SetTobetsuUchiwake.
            get { return this.ViewModel.TouNoList != null
                    && this.ViewModel.TouNoList.Count > 0
                    && this.ViewModel.CurrentTouPosition < this.ViewModel.TouNoList.Count; }
        }

        /// <summary>
        /// 前の東があるか
        /// </summary>
        private bool hasPreviousTou
        {
            // Also read after the decrement in previous_Click: position 0 becomes -1, this yields
            // false, and the flow returns to N010_050_SetTobetsu.
            get { return this.ViewModel.TouNoList != null
                    && this.ViewModel.TouNoList.Count > 0
                    && this.ViewModel.CurrentTouPosition > -1; }
        }

        /// <summary>
        /// 画面が読み込まれているかどうか判別するプロパティ
        /// </summary>
        private bool isLoaded { get; set; }

        #region Constractor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public N010_020_SetArarieki(VmSokatsuHyo prmVmSokatsu)
        {
            InitializeComponent();

            //VMのセット
            this.ViewModel = prmVmSokatsu;
            // The same instance that initializeScreen and the click handlers change (TreeData,
            // TO_NM, CurrentTouPosition, HasCheckedArari) becomes the binding source of the
            // window.
            this.DataContext = this.ViewModel;

            // currentTouPosition keeps the position this window was opened for; Next and Back
            // change only the view model's copy, so the HasCheckedArari and TouNoList lookups here
            // keep pointing at this window's tou.
            currentTouPosition = this.ViewModel.CurrentTouPosition;
        }
        #endregion


        #region Method

        /// <summary>
        /// タイトルと各ラベルのテキストを設定
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_N010_020;

            ararieki.Text = Resource.Display.TXT_ARARIEKI;
            // Enumerable.Except treats the characters as a set: it yields each distinct character
            // of the label that does not occur anywhere in TXT_ARARIEKI, in first-seen order, so a
            // label "abcab" minus "b" gives "ac" and repeated characters collapse to one.
            requireCheck.Text = new string(Resource.Display.TXT_ARARI_SETEI_LABEL.Except(Resource.Display.TXT_ARARIEKI).ToArray());

            previous.Content = Resource.Display.BTN_PREVIOUS;
            next.Content     = Resource.Display.BTN_NEXT2;
            cancel.Content   = Resource.Display.BTN_CLOSE;
        }

        /// <summary>
        /// 画面読み込み時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // isLoaded stays false until initialisation ends, so updateSaveFlg ignores any flag
            // change made while the tree is being built.
            this.isLoaded = false;

            // 画面を初期化
            if (!await this.initializeScreen())
            {
                // The fetch helpers show their own warning before returning null, so this only
                // closes the window; updateFlg is still false here, so Closing does not prompt.
                this.Close();
            }

            // From here on, tick clicks and the Next and Back handlers can change updateFlg.
            this.isLoaded = true;
        }

        /// <summary>
        /// 摘要名等を表示させる
        /// </summary>
        /// <returns></returns>
        private async Task<bool> initializeScreen()
        {
            // 内訳IF情報をもとにチェックボックスづきツリーを作成する
            var uchiwakeList = await this.GetUchiwakeTree(this.ViewModel.BukenInf);
            // A null tree means GetUchiwakeTree saw a non-OK status; the method then falls through
            // to return false.
            if (uchiwakeList != null)
            {
                // ツリーのデータ用にビューモデルにセットする
                this.ViewModel.TreeData = TreeUtility.CreateUchiwakeTree(uchiwakeList);

                // チェックを付けるかどうかの制御は不要
                this.configureNotToApply(this.ViewModel.TreeData);
                // すべてのノードを閉じる
                this.closeAllNode(this.ViewModel.TreeData);

                // With SOKATSU_MODE_KBN null or a value other than 0 or 1, the tree is shown with
                // no ticks and initialisation still counts as successful.
                if (this.ViewModel.BukenInf.SOKATSU_MODE_KBN != null)
                {
                    switch (this.ViewModel.BukenInf.SOKATSU_MODE_KBN)
                    {
                    case 0:  // 総括のみ
                        // Mode 0 ticks every node whose BUKEN_NO and UCHIWAKE_NO have an entry
                        // flagged SOKATSU_ARARI_FLG in this list.
                        this.sokatsuUchiwakeList = await this.GetSokatsuUchiwake(this.ViewModel.BukenInf);
                        if (this.sokatsuUchiwakeList == null)
                        {
                            return false;
                        }
                        checkUciwakeTree(this.ViewModel.TreeData, this.sokatsuUchiwakeList);
                        break;
                    case 1:  // 東別
                        // Mode 1 loads entries for all tou; when SOKATSU_TOBETSU_ARARI_FLG is true
                        // they are narrowed below to this window's tou, and only that subset is
                        // written back later.
                        this.sokatsuTouUchiwakeList = await this.getSokatsuTou(this.ViewModel.BukenInf);
                        if (this.sokatsuTouUchiwakeList == null)
                        {
                            return false;
                        }
                        // 東別荒利が登録されているかどうか
                        var sokatsuTouTouList = await this.getTouList();

                        // With the flag true, this window edits a single tou: the number at
                        // currentTouPosition in TouNoList.
                        if (this.ViewModel.BukenInf.SOKATSU_TOBETSU_ARARI_FLG == true)
                        {
                            // 現在画面に表示されている東に対応する荒利情報を取得する
                            this.sokatsuTouUchiwakeList = this.sokatsuTouUchiwakeList.Where(x => x.SOKATSU_TOU_NO == this.ViewModel.TouNoList[this.currentTouPosition]).ToArray();

                            // The display name comes from the tou entry with the same BUKEN_NO and
                            // that tou number; a null tou list leaves touInf null.
                            var touInf = sokatsuTouTouList == null ? null : sokatsuTouTouList.FirstOrDefault(x => x.BUKEN_NO == this.ViewModel.BukenInf.BUKEN_NO
                                                                                      && x.SOKATSU_TOU_NO == this.ViewModel.TouNoList[this.currentTouPosition]);
                            if (touInf == null)
                            {
                                // A failed read has shown its warning; a list without this building
                                // shows the same one here.
                                if (sokatsuTouTouList != null)
                                {
                                    this.showGettingErrorMessage();
                                }
                                return false;
                            }
                            // TO_NM on the shared view model carries the name of the tou being
                            // edited.
                            this.ViewModel.TO_NM = touInf.SOKATSU_TOU_NM;
                        }

                        if (this.sokatsuTouUchiwakeList == null)
                        {
                            return false;
                        }
                        // When the flag is not true, toNo is null and checkTouUchiTree ticks from
                        // the entries of the first listed tou only, so one tick state stands for
                        // every tou.
                        this.checkTouUchiTree(this.ViewModel.TreeData, this.sokatsuTouUchiwakeList, this.ViewModel.BukenInf.SOKATSU_TOBETSU_ARARI_FLG == true ? this.ViewModel.TouNoList[this.currentTouPosition] : (int?)null);
                        break;
                    }
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Nextボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void next_Click(object sender, RoutedEventArgs e)
        {
            // isNodeChecked counts ticked nodes that have no ticked ancestor, since it never
            // descends below a ticked node.
            var checkdCount = 0;
            // isNodeChecked only ever sets HasCheckedArari to true, so the flag is reset here
            // before counting.
            this.ViewModel.HasCheckedArari[this.currentTouPosition] = false;
            this.isNodeChecked(this.ViewModel.TreeData, ref checkdCount);

            if (!this.ViewModel.HasCheckedArari[this.currentTouPosition])
            {
                // Nothing ticked: warn and stay on this screen without writing anything.
                MessageBox.Show(this, Resource.Message.WN010_006, string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);

                e.Handled = true;
                return;
            }

            // Two or more separate ticked nodes need the user's confirmation; answering anything
            // but Yes leaves the window open with the flag cleared and nothing written.
            if (checkdCount > 1)
            {
                // 他に荒利を持つ荒利付替先が指定された場合
                var result = MessageBox.Show(this, Resource.Message.QN010_004, string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (result != MessageBoxResult.Yes)
                {
                    this.ViewModel.HasCheckedArari[this.currentTouPosition] = false;
                    e.Handled = true;
                    return;
                }
            }
            // Clearing updateFlg before the write keeps the Close() calls below from raising the
            // save prompt in KXamRibbonWindow_Closing.
            this.updateSaveFlg(false);

            Window wind = null;

            switch (this.ViewModel.BukenInf.SOKATSU_MODE_KBN)
            {
            case 0:  // 総括
                // 書き込みを行う前にフラグをセットする
                this.setExistCheckdNode();
                // Copies each node's tick into SOKATSU_ARARI_FLG of its entry so the write sends
                // the state now on screen; HasCheckedArari for this tou was refreshed just before
                // by setExistCheckdNode.
                this.SetCheckToSokatsuUchiwake(this.ViewModel.TreeData, this.sokatsuUchiwakeList);

                if (await this.WriteSokatsuUchiwake(this.sokatsuUchiwakeList))
                {
                    wind = new N010_030_SetTandokuHeiretsu(this.ViewModel.DeepCopy());
                }
                else
                {
                    // WriteSokatsuUchiwake has already shown the write warning; the flow ends here
                    // without opening another window.
                    this.Close();
                    return;
                }
                break;

            case 1: // 東別
                // 書き込みを行う前にフラグをセットする
                this.setExistCheckdNode();
                // Writes the ticks into sokatsuTouUchiwakeList for this tou only, or into the
                // entries of every tou when SOKATSU_TOBETSU_ARARI_FLG is not true.
                this.applyCheckStateTou();

                if (await this.writeSokatsuTouUchi(this.sokatsuTouUchiwakeList))
                {
                    // 次の東があるかどうか
                    if (this.ViewModel.BukenInf.SOKATSU_TOBETSU_ARARI_FLG == true)
                    {
                        // The position moves before DeepCopy(), so the new window's constructor
                        // picks up the next tou; hasNextTou then checks it against TouNoList.
                        this.ViewModel.CurrentTouPosition += 1;
                        if (this.hasNextTou)
                        {
                            //next screen
                            wind = new N010_020_SetArarieki(this.ViewModel.DeepCopy());
                        }
                        else
                        {
                            //next screen
                            wind = new N010_060_SetTobetsuUchiwake(this.ViewModel.DeepCopy());
                        }
                    }
                    else
                    {
                        //next screen
                        wind = new N010_060_SetTobetsuUchiwake(this.ViewModel.DeepCopy());
                    }
                }
                else
                {
                    this.Close();
                    return;
                }
                break;
            }
            // wind stays null only for a SOKATSU_MODE_KBN other than 0 or 1, in which case this
            // window just closes.
            if (wind != null)
            {
                // The new window is shown owned by this one and then handed to this window's
                // owner; WPF closes owned windows with their owner, so without the hand-over it
                // would close with the Close() below.
                wind.Owner = this;
                wind.Show();
                wind.Owner = this.Owner;
            }
            this.Close();
        }

        /// <summary>
        /// Backボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void previous_Click(object sender, RoutedEventArgs e)
        {
            // Back skips the tick check that Next makes: an empty or multiple selection is written
            // as it stands.
            this.updateSaveFlg(false);

            Window wind = null;

            switch (this.ViewModel.BukenInf.SOKATSU_MODE_KBN)
            {
            case 0:  // 総括
                // 書き込みを行う前にフラグをセットする
                this.setExistCheckdNode();
                this.SetCheckToSokatsuUchiwake(this.ViewModel.TreeData, this.sokatsuUchiwakeList);

                // In mode 0, going back opens N010_010_SelectSokatsu, which is constructed from
                // BUKEN_NO alone rather than from the view model.
                if (await this.WriteSokatsuUchiwake(this.sokatsuUchiwakeList))
                {
                    //previous screen
                    wind = new N010_010_SelectSokatsu(this.ViewModel.BukenInf.BUKEN_NO);
                }
                else
                {
                    this.Close();
                    return;
                }
                break;

            case 1: // 東別
                // 書き込みを行う前にフラグをセットする
                this.setExistCheckdNode();
                this.applyCheckStateTou();

                if (await this.writeSokatsuTouUchi(this.sokatsuTouUchiwakeList))
                {
                    //東の引数を-1する
                    this.ViewModel.CurrentTouPosition -= 1;

                    // After the decrement, another instance of this window opens only when
                    // SOKATSU_TOBETSU_ARARI_FLG is true and hasPreviousTou holds; otherwise the
                    // flow returns to N010_050_SetTobetsu.
                    if (this.ViewModel.BukenInf.SOKATSU_TOBETSU_ARARI_FLG == true && this.hasPreviousTou)
                    {
                        //previous screen
                        wind = new N010_020_SetArarieki(this.ViewModel.DeepCopy());
                    }
                    else
                    {
                        //previous screen
                        wind = new N010_050_SetTobetsu(this.ViewModel.DeepCopy());
                    }
                }
                else
                {
                    this.Close();
                    return;
                }
                break;
            }
            if (wind != null)
            {
                wind.Owner = this;
                wind.Show();
                wind.Owner = this.Owner;
            }
            this.Close();
        }

        /// <summary>
        /// Cancelボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // 閉じる
            this.Close();
        }

        /// <summary>
        /// 総括荒利のノードのすべてにチェックを付ける
        /// </summary>
        /// <param name="prmUchiwakeList">ノードのリスト</param>
        /// <param name="prmSokatsuList">総括内訳情報のリスト</param>
        private void checkUciwakeTree(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> prmUchiwakeList, IEnumerable<UdtSokatsuUchiwake> prmSokatsuList)
        {
            // Visits every node at every depth; entries whose SOKATSU_ARARI_FLG is false or null
            // never tick a node, and nodes without a match keep their state. Because closeAllNode
            // ran first, only matched nodes end up expanded.
            foreach (var uchiwake in prmUchiwakeList)
            {
                // 同じ内訳情報を探す
                var sokatsu = prmSokatsuList.FirstOrDefault(x =>
                    x.SOKATSU_ARARI_FLG == true
                 && uchiwake.Tree.BUKEN_NO == x.BUKEN_NO
                 && uchiwake.Tree.UCHIWAKE_NO == x.UCHIWAKE_NO);

                if (sokatsu != null)
                {
                    // チェックを付ける
                    uchiwake.IsChecked = true;

                    // ノードが開かれた状態にする
                    uchiwake.IsExpanded = true;
                }

                // 子要素があれば再帰で同じ処理を行う
                if (uchiwake.Children != null)
                {
                    checkUciwakeTree(uchiwake.Children, prmSokatsuList);
                }
            }
        }

        /// <summary>
        /// 東別荒利の内訳ツリーでチェックをつけるノードを決定する
        /// </summary>
        /// <param name="touTree">東別荒利内訳ツリー</param>
        /// <param name="touUchiwakeList">東別荒利内訳情報</param>
        /// <param name="toNo"></param>
        private void checkTouUchiTree(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> touTree, IEnumerable<UdtSokatsuTouUchiwake> touUchiwakeList, int? toNo)
        {
            // Same walk as checkUciwakeTree, but the node's UCHIWAKE_NO is compared with
            // SOKATSU_TOU_UCHIWAKE_NO and the entry must belong to toNo; with toNo null, the tou
            // of the list's first entry is used, read again for each comparison.
            foreach (var uchiwake in touTree)
            {
                // 同じ荒利情報を探す
                var sokatsuTou = touUchiwakeList.FirstOrDefault(x =>
                    x.SOKATSU_ARARI_FLG == true
                 && x.SOKATSU_TOU_NO == (toNo == null ? touUchiwakeList.First().SOKATSU_TOU_NO : toNo)
                 && uchiwake.Tree.BUKEN_NO == x.BUKEN_NO
                 && uchiwake.Tree.UCHIWAKE_NO == x.SOKATSU_TOU_UCHIWAKE_NO);

                if (sokatsuTou != null)
                {
                    // チェックを付ける
                    uchiwake.IsChecked = true;

                    // ノードが開かれた状態にする
                    uchiwake.IsExpanded = true;
                }

                // 子要素があれば再帰で同じ処理を行う
                if (uchiwake.Children != null)
                {
                    checkTouUchiTree(uchiwake.Children, touUchiwakeList, toNo);
                }
            }
        }

        /// <summary>
        /// 総括内訳情報を取得する
        /// </summary>
        /// <param name="prmBukenIf"></param>
        /// <returns></returns>
        public async Task<IEnumerable<UdtSokatsuUchiwake>> GetSokatsuUchiwake(UdtBukenInf prmBukenIf)
        {
            // サービス側のメソッドを実行
            EsHttpClient httpClient = EsHttpClient.Instance;
            HttpResponseMessage response = await httpClient.SendRequestAsync<UdtBukenInf>(this, "N010_SokatsuHyo.svc/GetSokatsuUchiwake", prmBukenIf);
            string status = ServiceUtility.GetStatus(response);

            // The status text is parsed by name into the enum; Enum.Parse throws on a name that is
            // not a member, so only a recognised non-OK status reaches the warning and the null
            // return.
            if ((ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE)Enum.Parse(typeof(ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE), status) != ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE.OK)
            {
                this.showGettingErrorMessage();
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtSokatsuUchiwake>>(response);
        }

        /// <summary>
        /// 東別総括内訳情報を取得する
        /// </summary>
        /// <param name="udtBukenInf">物件情報</param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtSokatsuTouUchiwake>> getSokatsuTou(UdtBukenInf udtBukenInf)
        {
            // サービス側のメソッドを実行
            EsHttpClient httpClient = EsHttpClient.Instance;
            HttpResponseMessage response = await httpClient.SendRequestAsync<UdtBukenInf>(this, "N010_SokatsuHyo.svc/GetSokatsuTouUchiwake", udtBukenInf);
            string status = ServiceUtility.GetStatus(response);

            // Any status other than OK shows the read warning and returns null, which makes
            // initializeScreen return false and the window close.
            if ((ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE)Enum.Parse(typeof(ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE), status) != ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE.OK)
            {
                this.showGettingErrorMessage();
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtSokatsuTouUchiwake>>(response);
        }

        /// <summary>
        /// 東をリストで取得する
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtSokatsuTou>> getTouList()
        {
            // サービス側のメソッドを実行

            EsHttpClient httpClient = EsHttpClient.Instance;
            var response = await httpClient.SendRequestAsync<UdtBukenInf>(this, "N010_SokatsuHyo.svc/GetSokatsuToList", this.ViewModel.BukenInf);
            var status = ServiceUtility.GetStatus(response);

            // Unlike the other reads, only NG counts as failure here; every other status goes on
            // to read the payload.
            if ((ServiceStatusConstant.N010_READ_TO_LIST)Enum.Parse(typeof(ServiceStatusConstant.N010_READ_TO_LIST), status) == ServiceStatusConstant.N010_READ_TO_LIST.NG)
            {
                this.showGettingErrorMessage();
                return null;
            }
            
            // Entries with SOKATSU_TOU_NO 0 are dropped, so a lookup for tou number 0 in
            // initializeScreen finds nothing and fails the load.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtSokatsuTou>>(response).Where(x => x.SOKATSU_TOU_NO != 0).ToArray();
        }

        /// <summary>
        /// ノードがすべて閉じられた状態にする
        /// </summary>
        /// <param name="nodes">ノードのリスト</param>
        private void closeAllNode(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> nodes)
        {
            // Collapses every node at every depth, whether or not it was expanded before.
            foreach (var node in nodes)
            {
                node.IsExpanded = false;
                if (node.Children != null)
                {
                    this.closeAllNode(node.Children);
                }
            }
        }

        /// <summary>
        /// 内訳ツリー情報を取得する
        /// </summary>
        /// <returns></returns>
        public async Task<IEnumerable<UdtReadUchiwakeTreeRet>> GetUchiwakeTree(UdtBukenInf prmBukenInf)
        {
            // サービス側のメソッドを実行
            EsHttpClient httpClient = EsHttpClient.Instance;
            var response = await httpClient.SendRequestAsync<UdtBukenInf>(this, "N010_SokatsuHyo.svc/GetUchiwakeTree", prmBukenInf);
            var status = ServiceUtility.GetStatus(response);

            // Any status other than OK shows the read warning and returns null; initializeScreen
            // then returns false and the window closes.
            if ((ServiceStatusConstant.N010_READ_UCHIWAKE_TREE)Enum.Parse(typeof(ServiceStatusConstant.N010_READ_UCHIWAKE_TREE), status) != ServiceStatusConstant.N010_READ_UCHIWAKE_TREE.OK)
            {
                this.showGettingErrorMessage();
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtReadUchiwakeTreeRet>>(response);
        }

        /// <summary>
        /// 取得エラーのメッセージを表示します。
        /// </summary>
        private void showGettingErrorMessage()
        {
            // Shared by the four read helpers and by initializeScreen when the tou name cannot be
            // found.
            MessageBox.Show(this, Resource.Message.EZ999_011, string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        /// <summary>
        /// 書き込みエラーのメッセージを表示します。
        /// </summary>
        private void showWritingErrorMessage()
        {
            // Shown by both write helpers before they return false; callers then close the window
            // or, in Closing, keep it open.
            MessageBox.Show(this, Resource.Message.EZ999_006, string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        /// <summary>
        /// 荒利設定フラグに総括内訳情報のフラグをセットする
        /// </summary>
        /// <param name="uchiwakeList"></param>
        public void SetCheckToSokatsuUchiwake(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> uchiwakeList, IEnumerable<UdtSokatsuUchiwake> sokatsuUchiwakeList)
        {
            foreach (var uchiwake in uchiwakeList)
            {
                // Only the first entry matching BUKEN_NO and UCHIWAKE_NO is updated; entries with
                // no node keep their flag, and nodes with no entry are skipped.
                var sokatsu = sokatsuUchiwakeList.FirstOrDefault(x => uchiwake.Tree.BUKEN_NO == x.BUKEN_NO
                                                                   && uchiwake.Tree.UCHIWAKE_NO == x.UCHIWAKE_NO
                                                                 );
                if (sokatsu != null)
                {
                    // A null IsChecked counts as unticked, so the flag becomes false.
                    sokatsu.SOKATSU_ARARI_FLG = uchiwake.IsChecked == true;
                }

                // 子要素があれば再帰で同じ処理を行う
                if (uchiwake.Children != null)
                {
                    SetCheckToSokatsuUchiwake(uchiwake.Children, sokatsuUchiwakeList);
                }
            }
        }

        /// <summary>
        /// 荒利設定フラグにチェックボックスづきツリーのフラグをセットする
        /// </summary>
        /// <param name="touUchiwakeTree"></param>
        /// <param name="touUchiwakeList"></param>
        /// <param name="toNo"></param>
        private void setCheckToSokatsuTouUchi(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> touUchiwakeTree, IEnumerable<UdtSokatsuTouUchiwake> touUchiwakeList, int? toNo)
        {
            foreach (var uchiwake in touUchiwakeTree)
            {
                // With toNo null, the entries of every tou for this uchiwake match; otherwise only
                // entries of that tou do.
                var hitResult = touUchiwakeList.Where(x => (toNo == null || x.SOKATSU_TOU_NO == toNo)
                                                         && x.BUKEN_NO == uchiwake.Tree.BUKEN_NO
                                                         && x.SOKATSU_TOU_UCHIWAKE_NO == uchiwake.Tree.UCHIWAKE_NO
                                                         );
                if (hitResult.Any())
                {
                    // 荒利フラグを設定する
                    UdtSokatsuTouUchiwake chikaku = hitResult.FirstOrDefault();
                    chikaku.SOKATSU_ARARI_FLG = uchiwake.IsChecked == true;

                    // When SOKATSU_TOBETSU_ARARI_FLG is not true, the node's tick is copied into
                    // every matching entry so all tou share it; when it is true, only the first
                    // match is set.
                    if (this.ViewModel.BukenInf.SOKATSU_TOBETSU_ARARI_FLG == false || this.ViewModel.BukenInf.SOKATSU_TOBETSU_ARARI_FLG == null)
                    {
                        foreach (var workItem in hitResult)
                        {
                            // 荒利フラグを設定する
                            workItem.SOKATSU_ARARI_FLG = uchiwake.IsChecked == true;
                        }
                    }
                }

                // 子要素があれば再帰で同じ処理を行う
                if (uchiwake.Children != null)
                {
                    setCheckToSokatsuTouUchi(uchiwake.Children, touUchiwakeList, toNo);
                }
            }
        }

        /// <summary>
        /// 総括荒利情報の更新処理を行う
        /// </summary>
        /// <param name="prmSokatsu">総括荒利情報のリスト</param>
        /// <returns></returns>
        public async Task<bool> WriteSokatsuUchiwake(IEnumerable<UdtSokatsuUchiwake> prmSokatsu)
        {
            // サービス側のメソッドを実行
            EsHttpClient httpClient = EsHttpClient.Instance;
            // The whole list is sent, including entries whose flag did not change.
            var response = await httpClient.SendRequestAsync<IEnumerable<UdtSokatsuUchiwake>>(this, "N010_SokatsuHyo.svc/UpdateSokatsuUchiwake", prmSokatsu);
            var status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.N010_WRITE_SOKATSU_UCHIWAKE)Enum.Parse(typeof(ServiceStatusConstant.N010_WRITE_SOKATSU_UCHIWAKE), status) != ServiceStatusConstant.N010_WRITE_SOKATSU_UCHIWAKE.OK)
            {
                this.showWritingErrorMessage();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 東別荒利内訳情報を更新する
        /// </summary>
        /// <param name="prmTouUchi"></param>
        /// <returns></returns>
        private async Task<bool> writeSokatsuTouUchi(IEnumerable<UdtSokatsuTouUchiwake> prmTouUchi)
        {
            // BukenInf and the entries go in one WsSokatsuHyo request; with
            // SOKATSU_TOBETSU_ARARI_FLG true the entries are only this window's tou, as narrowed
            // in initializeScreen.
            WsSokatsuHyo wsSokatsu = new WsSokatsuHyo();
            wsSokatsu.BukenInf = this.ViewModel.BukenInf;
            wsSokatsu.SokatsuTouUchiwake = prmTouUchi;

            // サービス側のメソッドを実行
            EsHttpClient httpClient = EsHttpClient.Instance;
            var response = await httpClient.SendRequestAsync<WsSokatsuHyo>(this, "N010_SokatsuHyo.svc/UpdateSokatsuTouUchiwake", wsSokatsu);
            var status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.N010_WRITE_SOKATSU_TOU_UCHIWAKE)Enum.Parse(typeof(ServiceStatusConstant.N010_WRITE_SOKATSU_TOU_UCHIWAKE), status) != ServiceStatusConstant.N010_WRITE_SOKATSU_TOU_UCHIWAKE.OK)
            {
                this.showWritingErrorMessage();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 画面上でチェックが付いているか
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="checkdCount"></param>
        private void isNodeChecked(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> nodes, ref int checkdCount)
        {
            // A ticked node is counted and its children are not visited, so ticks on a node A and
            // its child B count as 1, while ticks on two siblings count as 2.
            foreach (var node in nodes)
            {
                if (node.IsChecked == true)
                {
                    this.ViewModel.HasCheckedArari[this.currentTouPosition] = true;
                    checkdCount++;
                }
                else
                {
                    if (node.Children != null)
                    {
                        this.isNodeChecked(node.Children, ref checkdCount);
                    }
                }
            }
        }

        /// <summary>
        /// ツリー上にチェックが付いているかどうかを画面表示へ反映する
        /// </summary>
        private void setExistCheckdNode()
        {
            // Runs before each write so that HasCheckedArari for this tou matches the ticks about
            // to be saved; the count is discarded, and a null TreeData leaves the flag false.
            var checkdNodeCount = 0;
            this.ViewModel.HasCheckedArari[this.currentTouPosition] = false;
            if (this.ViewModel.TreeData != null)
            {
                this.isNodeChecked(this.ViewModel.TreeData, ref checkdNodeCount);
            }
        }

        /// <summary>
        /// 東別チェックツリー
        /// </summary>
        private void applyCheckStateTou()
        {
            // toNo is this window's tou number when SOKATSU_TOBETSU_ARARI_FLG is true and null
            // otherwise, the same choice initializeScreen makes for checkTouUchiTree.
            this.setCheckToSokatsuTouUchi(this.ViewModel.TreeData, this.sokatsuTouUchiwakeList, this.ViewModel.BukenInf.SOKATSU_TOBETSU_ARARI_FLG == true ? this.ViewModel.TouNoList[this.currentTouPosition] : (int?)null);
        }

        /// <summary>
        /// チェック状態の更新を行う
        /// </summary>
        /// <param name="flg"></param>
        private void updateSaveFlg(bool flg)
        {
            // 画面の読み込みが終わっているかどうかを確認
            if (isLoaded)
            {
                // Before isLoaded is set, calls leave updateFlg unchanged in either direction.
                this.updateFlg = flg;
            }
        }

        /// <summary>
        /// クローズイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async void KXamRibbonWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs on every close, including the Close() calls from Next, Back and failed loads;
            // those clear updateFlg or never set it, so the prompt appears only after an unsaved
            // tick change, such as when the Close button is used.
            if (this.updateFlg)
            {
                var result = MessageBox.Show(this, "データが更新されています。保存しますか？", "データ保存確認", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                switch (result)
                {
                case MessageBoxResult.Cancel:
                    e.Cancel = true;
                    break;
                        
                case MessageBoxResult.No:
                    // 更新しない場合は何もしない
                    break;

                // Yes writes with the same steps as the Next and Back buttons, depending on the
                // mode. The window stays open until the write succeeds, then closes; a mode
                // with no write closes it as before.
                case MessageBoxResult.Yes:
                    // e.Cancel must be set before the first await: the handler returns to WPF at
                    // that await and WPF reads e.Cancel then, so a later assignment would have no
                    // effect.
                    e.Cancel = true;
                    bool saved = true;
                    switch (this.ViewModel.BukenInf.SOKATSU_MODE_KBN)
                    {
                    case 0:  // 総括
                        // 書き込みを行う前にフラグをセットする
                        this.setExistCheckdNode();
                        this.SetCheckToSokatsuUchiwake(this.ViewModel.TreeData, this.sokatsuUchiwakeList);

                        saved = await this.WriteSokatsuUchiwake(this.sokatsuUchiwakeList);
                        break;

                    case 1: // 東別
                        // 書き込みを行う前にフラグをセットする
                        this.setExistCheckdNode();
                        this.applyCheckStateTou();

                        saved = await this.writeSokatsuTouUchi(this.sokatsuTouUchiwakeList);
                        break;
                    }
                    // On a failed write, the warning has been shown and the window stays open with
                    // updateFlg still set, so the next close asks again.
                    if (saved)
                    {
                        // Queued, as a mode with no write is still inside this Closing event.
                        this.updateFlg = false;
                        // updateFlg was cleared just before, so the queued Close passes through
                        // this handler without a second prompt.
                        this.Dispatcher.BeginInvoke(new Action(this.Close));
                    }
                    break;

                default:
                    // Any other result keeps the window open.
                    e.Cancel = true;
                    break;
                }
            }
        }

        /// <summary>
        /// チェックボックスの状態が変わった時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KCheckBox_Click(object sender, RoutedEventArgs e)
        {
            // 保存フラグの制御
            this.updateSaveFlg(true);

            // sender is read as a CheckBox whose Content holds the node's uchiwake number.
            var cb = sender as CheckBox;

            // 配下の内訳のチェックを外す
            var str = cb.Content == null ? string.Empty : cb.Content.ToString();
            int uchiwakeNo;

            // Content that is null or not an integer skips the tree updates; updateFlg has been
            // set either way.
            if (Int32.TryParse(str, out uchiwakeNo))
            {
                // The first node in depth-first order with that number has all its descendants
                // unticked, whether the click ticked or unticked it.
                var node = this.searchTargetUchiwakeNoNode(this.ViewModel.TreeData, uchiwakeNo);
                if (node != null)
                {
                    if (node.Children != null)
                    {
                        this.untickChildUchiwake(node.Children);
                    }
                }

                // Then every ancestor on the path to that number is unticked while the clicked
                // node keeps its new state, so ticked nodes do not nest and isNodeChecked counts
                // each of them once.
                this.untickOyaUchiwake(this.ViewModel.TreeData, uchiwakeNo);
            }
        }

        /// <summary>
        /// チェックが勝手に付かないようにする
        /// </summary>
        /// <param name="prmTree"></param>
        private void configureNotToApply(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> prmTree)
        {
            // Children are handled before their parent, and every node at any depth ends with
            // ShouldCheckChildren false.
            foreach (var uchiwake in prmTree)
            {
                if (uchiwake.Children != null)
                {
                    this.configureNotToApply(uchiwake.Children);
                }

                uchiwake.ShouldCheckChildren = false;
            }
        }

        /// <summary>
        /// 配下の内訳のチェックを解除する
        /// </summary>
        /// <param name="prmTree"></param>
        private void untickChildUchiwake(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> prmTree)
        {
            // Unticks every node at every depth below the clicked one, not only its direct
            // children.
            foreach (var uchiwake in prmTree)
            {
                uchiwake.IsChecked = false;

                if (uchiwake.Children != null)
                {
                    this.untickChildUchiwake(uchiwake.Children);
                }
            }
        }

        /// <summary>
        /// 親のチェックを外す
        /// </summary>
        /// <param name="prmUchiwakeList"></param>
        /// <param name="uchiwakeNo"></param>
        private bool untickOyaUchiwake(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> prmUchiwakeList, long?  uchiwakeNo)
        {
            // Returns true when uchiwakeNo occurs in this subtree, and each ancestor is unticked
            // as the recursion unwinds: for a path A > B > C with C clicked, B and A are unticked
            // and C is not. Only the first matching path is handled, and the int from
            // KCheckBox_Click widens to long? for the comparison.
            foreach (var uchiwake in prmUchiwakeList)
            {
                if (uchiwake.Tree.UCHIWAKE_NO == uchiwakeNo)
                {
                    return true;
                }
                else
                {
                    if (uchiwake.Children != null)
                    {
                        // 子要素にあれば親を解除する
                        var result = this.untickOyaUchiwake(uchiwake.Children, uchiwakeNo);

                        if (result)
                        {
                            uchiwake.IsChecked = false;
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// ツリーの値が一致する内訳を返す
        /// </summary>
        /// <param name="prmTree"></param>
        /// <param name="uchiwakeNo"></param>
        /// <returns></returns>
        private VmTree<UdtReadUchiwakeTreeRet> searchTargetUchiwakeNoNode(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> prmTree, int uchiwakeNo)
        {
            // Pre-order search: a parent is tested before its children, so if numbers repeat, the
            // first match in that order is returned.
            foreach (var uchiwake in prmTree)
            {
                if (uchiwake.Tree.UCHIWAKE_NO == uchiwakeNo)
                {
                    return uchiwake;
                }
                else
                {
                    if (uchiwake.Children != null)
                    {
                        var result = this.searchTargetUchiwakeNoNode(uchiwake.Children, uchiwakeNo);
                        if (result != null)
                        {
                            return result;
                        }
                    }
                }
            }

            // 一致するものがない
            return null;
        }

        /// <summary>
        /// 総括荒利設定画面を閉じる
        /// </summary>
        public void CloseSokatsu()
        {
            // Clearing updateFlg first means Close discards any unsaved ticks without asking.
            this.updateSaveFlg(false);
            this.Close();
        }

        #endregion
    }
}
