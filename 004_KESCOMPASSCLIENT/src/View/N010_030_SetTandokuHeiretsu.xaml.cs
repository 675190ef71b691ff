/*
 * Lets the user pick which breakdown nodes of a property's tree are printed and reorder the rows
 * of SokatsuHeiretsuList shown in the outputView grid, then saves the choice and opens the
 * previous or next screen. On load it reads the row list, the breakdown tree and the stored print
 * flags from the service in that order, stopping at the first failed read, and turns the stored
 * flags into tree checks. Checkbox clicks and the context command keep parent and child checks
 * consistent through recursive walks over viewModel.TreeData. Saving re-reads the breakdown rows,
 * copies each node's check onto its print flag and writes them with the row list in one request.
 * The updateFlg field drives the save prompt on closing, and is only changed once isLoaded is
 * true.
 */
#region
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using GrapeCity.Windows.SpreadGrid;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using static BRATEFEN.Utility.ServiceUtility;
using static SYMETEC_COMMON_LIB.Utility.CommonUtility;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// N010_030_SetTandokuHeiretsu.xaml の相互作用ロジック
    /// </summary>
    public partial class N010_030_SetTandokuHeiretsu : KXamRibbonWindow
    {
        #region 定数
        /// <summary>
        /// 左右ブロックのチェックと下部のチェックを連動させるコマンド
        /// </summary>
        public static readonly RoutedCommand CheckToOneLevelLower = new RoutedCommand("CheckToOneLevelLower", typeof(N010_030_SetTandokuHeiretsu));
        #endregion

        #region プロパティ
        /// <summary>
        /// Shared by every handler: initScreen fills TreeData and SokatsuHeiretsuList, the commands
        /// replace SokatsuHeiretsuList, and BukenInf is the request body for every read.
        /// </summary>
        private VmSokatsuHyo viewModel { get; set; }
        /// <summary>
        /// False until initScreen has finished, so changes raised while the screen is being filled
        /// do not mark it as changed.
        /// </summary>
        private bool isLoaded { get; set; }

        //変更があるかどうか
        private bool updateFlg { get; set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public N010_030_SetTandokuHeiretsu(VmSokatsuHyo prmVm)
        {
            // The XAML controls must exist before the DataContext is set, so that their bindings
            // resolve against the view model.
            InitializeComponent();

            this.viewModel = prmVm;
            this.DataContext = viewModel;
        }
        #endregion

        //画面の文言を設定する
        public override void setWindowText()
        {
            Title = Resource.Display.WIN_N010_030;
            injiUchiwakeLabel.Content = Resource.Display.TXT_TAN_HEIRETSU_INJI_UCHIWAKE;
            injiKoshuKeiLabel.Content = Resource.Display.TXT_TAN_HEIRETSU_INJI_KOSHU_KEI;
            inOutputItem.Content = Resource.Display.TXT_UPSIGN;
            outOutputItem.Content = Resource.Display.TXT_DOWNSIGN;
            previous.Content = Resource.Display.BTN_PREVIOUS;
            next.Content = Resource.Display.BTN_NEXT2;
            cancel.Content = Resource.Display.BTN_CLOSE;
            checkLower.Header = Resource.Display.TXT_CHECK_TO_LOWER;
            checkLowerInf.Content = Resource.Display.TXT_CHECK_TO_ONE_LEVEL_LOWER;
        }

        #region イベントハンドラ
        /// <summary>
        /// KXamRibbonWindow_Loaded
        /// </summary>
        private async void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Reset first so that any change events raised during the reads below are ignored by
            // updateSaveFlg.
            isLoaded = false;

            //コマンドを設定する
            setCommand();

            //画面制御初期化
            // A failed read has shown its error; the window closes as its sibling screens do.
            if (!await initScreen())
            {
                Close();
                return;
            }

            // From here on, clicks, cell edits and row changes set updateFlg and the closing
            // prompt becomes active.
            isLoaded = true;
        }
        /// <summary>
        /// Handles a user click on a tree checkbox whose Content holds the breakdown number.
        /// Checking a node clears all its descendants; unchecking it checks its direct children
        /// only. Then tickOyaUchiwake clears the parent if this click left all siblings checked:
        /// with parent P over A and B, where A is already checked, checking B unchecks P. Content
        /// that is null or not an int skips the tree work.
        /// </summary>
        private void KCheckBox_Click(object sender, RoutedEventArgs e)
        {
            // The click marks the screen as changed before any tree update, whether or not the
            // content parses.
            updateSaveFlg(true);
            var checkBox = sender as CheckBox;
            //取得行の行のチェックの値
            bool val = checkBox.IsChecked ?? false;
            //取得行のチェックボックスのコンテンツ（内訳№）を取得する
            string bindingValue = checkBox.Content == null ?
                string.Empty : checkBox.Content.ToString();

            // Example: Content "12" looks up node 12; Content null becomes an empty string, fails
            // to parse and leaves the tree untouched.
            int uchiwakeNo;
            if (int.TryParse(bindingValue, out uchiwakeNo))
            {
                //取得行の内訳Noを階層構造の内訳木から子内訳を取得する
                VmTree<UdtReadUchiwakeTreeRet> targetUchiwake = searchTargetUchiwakeNoNode(viewModel.TreeData, uchiwakeNo);

                //団地はノードが存在しないので、ノードがあるか確認する
                if (targetUchiwake != null && targetUchiwake.Children != null)
                {
                    //チェックを入れる
                    if (val)
                    {
                        //子要素にチェックを付けると、兄弟要素のチェックが入っているのが全件チェックオフされる。
                        untickChildUchiwake(targetUchiwake.Children);
                    }
                    else
                    {
                        //1階層下の子要素に対して、チェックを実施する
                        checkOneLevelBelowNodes(targetUchiwake.Children, true);
                    }

                }

                //親要素のチェックを見る
                tickOyaUchiwake(viewModel.TreeData, uchiwakeNo);
            }

            //クリックした時、行のチェックの値がnullだったらTrueに、Trueだったら他の親要素、及び子要素のチェックを取る。
            if (!val)
            {
                //クリックした時TrueならFalseを設定する
                checkBox.IsChecked = false;
            }

        }

        /// <summary>前へボタンを押下時の処理
        /// </summary>
        private async void previous_Click(object sender, RoutedEventArgs e)
        {
            //ウィンドウ変更時の保存確認は不要
            updateSaveFlg(false);

            //移動先ウィンドウ
            Window window = null;

            //保存処理
            bool resultOnClose = await saveBeforeClose();

            // A failed read or write has already shown its message; the window closes without
            // opening another screen, and since updateFlg was cleared above, no save prompt
            // appears.
            if (!resultOnClose)
            {
                this.Close();
                return;
            }

            //物件に表計算印刷の情報が存在する場合は
            //当初表計算一覧以上の流れで画面遷移する
            if (viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG == true)
            {
                //4.表計算一覧画面に遷移
                window = new N010_020_SetArarieki(SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(viewModel));
            }
            else
            { //該当物件の情報がサーバー上に存在しない場合
                //引数n.物件番号をもとに1.物件一覧の画面を開く
                window = new N010_010_SelectSokatsu(SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(viewModel.BukenInf.BUKEN_NO));
            }

            // The new window is first owned by this one so it opens in front of it, then handed to
            // this window's owner so that closing this window, which in WPF also closes its owned
            // windows, leaves it open.
            if (window != null)
            {
                window.Owner = this;
                window.Show();
                window.Owner = Owner;
            }
            this.Close();
        }

        /// <summary>
        /// writeDataを実行後、内訳登録PD出力単価入力を開く
        /// </summary>
        private async void next_Click(object sender, RoutedEventArgs e)
        {
            // Cleared first so that the Close calls below do not raise the save prompt; the data
            // is saved explicitly instead.
            updateSaveFlg(false);

            //保存処理
            bool returnVal = await saveBeforeClose();

            // On a failed save the window closes without opening the list screen.
            if (!returnVal)
            {
                this.Close();
                return;
            }

            //内訳登録PD出力・単価入力-3.階層一覧画面に遷移
            var window = new N010_040_SetIchiran(SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(viewModel));
            // Same owner hand-over as in previous_Click, so the new window survives this one's
            // Close.
            window.Owner = this;

            window.Show();

            window.Owner = Owner;
            Close();
        }

        /// <summary>
        /// Cancel_Click
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Goes through KXamRibbonWindow_Closing, so a changed screen still asks whether to
            // save.
            this.Close();
        }

        /// <summary>
        /// チェックボックスにチェックした時
        /// </summary>
        private void KCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            //senderがKCheckBoxではなかったら処理を抜ける
            if (!(sender is CheckBox)) return;

            (sender as CheckBox).Foreground = new SolidColorBrush((Color)new ColorConverter().ConvertFrom("#000000"));
        }

        /// <summary>
        /// チェックボックスのチェックを消した時
        /// </summary>
        private void KCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            //senderがKCheckBoxではなかったら処理を抜ける
            if (!(sender is CheckBox)) return;

            (sender as CheckBox).Foreground = new SolidColorBrush((Color)new ColorConverter().ConvertFrom("#D3D3D3"));
        }
        #endregion

        #region methodd
        /// <summary>
        /// 子の内訳を検索する
        /// チェックボックスがクリックされた時の内訳Noからターゲットの内訳のノードを取る
        /// </summary>
        private VmTree<UdtReadUchiwakeTreeRet> searchTargetUchiwakeNoNode(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> prmTree, int uchiwakeNo)
        {
            // Depth-first, parent before children: the first node with the number wins, and null
            // comes back only when no node in the whole subtree matches.
            foreach (VmTree<UdtReadUchiwakeTreeRet> item in prmTree)
            {
                //ターゲットノードを取る
                if (item.Tree.UCHIWAKE_NO == uchiwakeNo)
                {
                    return item;
                }

                //子要素がある場合は再帰する
                if (item.Children != null)
                {
                    var result = searchTargetUchiwakeNoNode(item.Children, uchiwakeNo);
                    if (result != null)
                    {
                        return result;
                    }
                }
            }

            //内訳Noが見つからなかった場合はnullを返る
            return null;

        }

        /// <summary>
        /// 画面のチェックを印刷フラグに反映してサーバーに保存する
        /// </summary>
        private async Task<bool> saveBeforeClose()
        {
            // The breakdown rows are read again on every save rather than kept from loading; a
            // failed read stops the save before anything is written.
            IEnumerable<UdtSokatsuUchiwake> sokatsuUchiwake = await getsokatsuUchiwake();
            if (sokatsuUchiwake == null)
            {
                // The error message was already shown by getsokatsuUchiwake.
                return false;
            }

            //チェックの有無を印刷フラグに反映する
            reflectInjiFlg(viewModel.TreeData, sokatsuUchiwake);

            //サーバーに書き込む
            return await this.writeData(viewModel.SokatsuHeiretsuList, sokatsuUchiwake);
        }



        /// <summary>
        /// サーバーにWrite処理
        /// </summary>
        private async Task<bool> writeData(IEnumerable<UdtSokatsuHeiretsu> prmSokatsuHeiretsu, IEnumerable<UdtSokatsuUchiwake> prmSokatsuUchiwake)
        {
            // WebService用オブジェクトを作成する
            var setTandokuHeiretsu = new WsSokatsuHyo();
            // The row list and the breakdown flags go in one request, so both are written together
            // or the write reports failure.
            setTandokuHeiretsu.SokatsuHeiretsu = prmSokatsuHeiretsu;
            setTandokuHeiretsu.SokatsuUchiwake = prmSokatsuUchiwake;

            var tandoku = setTandokuHeiretsu;
            var client = Common.Utility.EsHttpClient.Instance;

            // 通信を行う
            var response = await client.SendRequestAsync(this, "N010_SokatsuHyo.svc/WriteHeiretsuTree", tandoku);
            // The status string is parsed into the operation's status enum; a string that names no
            // member makes Enum.Parse throw.
            String statusVal = GetStatus(response);

            var def = Enum.Parse(typeof(ServiceStatusConstant.N010_WRITE_SOKATSU_HEIRETSU_TREE), statusVal);
            if ((ServiceStatusConstant.N010_WRITE_SOKATSU_HEIRETSU_TREE)def != ServiceStatusConstant.N010_WRITE_SOKATSU_HEIRETSU_TREE.Success)
            { // データの書き込みに失敗した場合
                // On any non-success status the user sees the write error and callers treat the
                // save as failed.
                this.showWritingErrorMessage();
                return false;
            }
            return true;
        }
        /// <summary>
        /// サーバーから総括内訳を取得する
        /// </summary>
        private async Task<IEnumerable<UdtSokatsuUchiwake>> getsokatsuUchiwake()
        {
            // Same request pattern as the other readers: send BukenInf, parse the status and
            // return null after showing the read error.
            var client = Common.Utility.EsHttpClient.Instance;
            //物件情報を送信する
            var response = await client.SendRequestAsync(this, "N010_SokatsuHyo.svc/GetSokatsuUchiwake", viewModel.BukenInf);

            String statusVal = GetStatus(response);
            var def = Enum.Parse(typeof(ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE), statusVal);
            if ((ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE)def != ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE.Success)
            { // データの取得に失敗した場合
                this.showGettingErrorMessage();
                return null;
            }
            // Unlike the loaders below, a null response object is passed through unchanged.
            return GetResponseObject<IEnumerable<UdtSokatsuUchiwake>>(response);
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private async Task<bool> initScreen()
        {
            // Order matters: later steps need the row list and the tree in the view model before
            // the print flags are applied to them.
            viewModel.SokatsuHeiretsuList = await getSokatsuHeiretsu();
            if (viewModel.SokatsuHeiretsuList == null)
            {
                return false;
            }
            //印刷フラグが全て未設定の場合、MOTO_TEI_KBNが1の行を印刷対象にする
            UdtSokatsuHeiretsu y = viewModel.SokatsuHeiretsuList.FirstOrDefault(x => x.MOTO_TEI_KBN == 1);
            // All returns true for an empty list as well; if no row has MOTO_TEI_KBN equal to 1,
            // nothing is set.
            if (viewModel.SokatsuHeiretsuList.All(x => !x.SOKATSU_RETSU_INJI_FLG.HasValue))
            {
                if (y != null)
                {
                    y.SOKATSU_RETSU_INJI_FLG = true;
                }
            }
            // TreeData is replaced here, so any handler walking the tree sees the new nodes from
            // this point on.
            viewModel.TreeData = await getUchiwakeTree();
            if (viewModel.TreeData == null)
            {
                return false;
            }
            IEnumerable<UdtSokatsuUchiwake> sokatsuUchiwake = await getUchiwakeInjiFlg();
            if (sokatsuUchiwake == null)
            {
                return false;
            }

            // Copied to an array so the FirstOrDefault and Where lookups below run over a fixed
            // snapshot.
            var vmTreeList = viewModel.TreeData.ToArray();

            //sokatsu登録にない場合
            if (sokatsuUchiwake.All(x => x.SOKATSU_INJI_FLG == false))
            {
                // The node is matched by its display name against a resource text, so only a
                // top-level node with exactly that name is found.
                VmTree<UdtReadUchiwakeTreeRet> kencchiku =
                    vmTreeList.FirstOrDefault(x => x.Tree.UCHIWAKE_NM == Resource.Display.TXT_KENCHIKU_KOJI);

                //建築工事直下の子要素を取得
                if (kencchiku != null && kencchiku.Children != null)
                {
                    // The children of the named node are checked, not the node itself.
                    foreach (VmTree<UdtReadUchiwakeTreeRet> uchiwake in
                        vmTreeList.FirstOrDefault(x => x.Tree.UCHIWAKE_NM == Resource.Display.TXT_KENCHIKU_KOJI).Children)
                    {
                        uchiwake.IsChecked = true;
                    }
                }
                // Every other top-level node is checked as a whole; the named node stays unchecked
                // because of the filter.
                foreach (VmTree<UdtReadUchiwakeTreeRet> uchiwake in vmTreeList.Where(x => x.Tree.UCHIWAKE_NM != Resource.Display.TXT_KENCHIKU_KOJI))
                {
                    uchiwake.IsChecked = true;
                }
            }
            else
            {
                //下記メソッドでツリーに対してチェックを実施している。
                checkUciwakeTree(vmTreeList, sokatsuUchiwake);
            }
            // False when a read failed. Read failures are reported inside the getters.
            return true;
        }

        /// <summary>
        /// ツリーの全ノードのShouldCheckChildrenをfalseにする
        /// </summary>
        private void setShuoldCheckChildren(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> prmTree)
        {
            // Children are cleared before their parent; every node at every depth ends with
            // ShouldCheckChildren false.
            foreach (VmTree<UdtReadUchiwakeTreeRet> uchiwake in prmTree)
            {
                if (uchiwake.Children != null)
                {
                    setShuoldCheckChildren(uchiwake.Children);
                }
                uchiwake.ShouldCheckChildren = false;
            }
        }

        /// <summary>
        /// 子要素が全てチェックされている場合、対象内訳の親の項目のチェックを外す
        /// </summary>
        private bool tickOyaUchiwake(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> prmUchiwakeList, long? uchiwakeNo)
        {
            // Returns whether every node in prmUchiwakeList is checked. A parent is unchecked only
            // when its own child list is fully checked and contains uchiwakeNo, so in practice
            // only the direct parent of the clicked node can change.
            foreach (VmTree<UdtReadUchiwakeTreeRet> uchiwake in prmUchiwakeList)
            {
                if (uchiwake.Children != null)
                {
                    var result = tickOyaUchiwake(uchiwake.Children, uchiwakeNo);
                    if (result)
                    {
                        // The number test limits the change to the branch holding the clicked
                        // node; other fully checked branches keep their parent's check.
                        if (uchiwake.Children.Any(x => x.Tree.UCHIWAKE_NO == uchiwakeNo))
                        {
                            uchiwake.IsChecked = false;
                        }
                    }
                }
            }
            //兄弟要素のチェックが全て入ってるかどうか
            return prmUchiwakeList.All(x => x.IsChecked == true);
        }

        /// <summary>
        /// 子孫要素のチェックを外す
        /// </summary>
        /// <param name="prmTree"></param>
        private void untickChildUchiwake(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> prmTree)
        {
            // Clears every descendant, not only direct children, so no node below the checked one
            // keeps a check.
            foreach (VmTree<UdtReadUchiwakeTreeRet> branch in prmTree)
            {
                //ターゲット内訳Noの子要素を取得する
                //ターゲット内訳Noのブランチ下の子要素を取得する
                branch.IsChecked = false;

                if (branch.Children != null)
                {
                    untickChildUchiwake(branch.Children);
                }
            }
        }

        /// <summary>
        /// ツリーをチェックする
        /// </summary>
        private void checkUciwakeTree(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> prmUchiwakeList,
            IEnumerable<UdtSokatsuUchiwake> prmSokatsuHeiretsu)
        {
            // Only sets checks: a node with no matching row keeps its current state, since nothing
            // here unchecks it.
            foreach (VmTree<UdtReadUchiwakeTreeRet> uchiwake in prmUchiwakeList)
            {
                //引数の内訳Noのものだけを抽出
                var result = prmSokatsuHeiretsu
                 .FirstOrDefault(x => x.SOKATSU_INJI_FLG == true &&
                                      x.BUKEN_NO == uchiwake.Tree.BUKEN_NO &&
                                      x.UCHIWAKE_NO == uchiwake.Tree.UCHIWAKE_NO);

                if (result != null)
                {
                    // Expanding keeps checked nodes visible when the screen opens.
                    uchiwake.IsChecked = true;
                    //チェックがOnの場合、IsExpanded = trueで、開かれた状態にしておく
                    uchiwake.IsExpanded = true;
                }

                //再帰処理を行う
                if (uchiwake.Children != null)
                {
                    checkUciwakeTree(uchiwake.Children, prmSokatsuHeiretsu);
                }

            }
        }

        /// <summary>
        /// チェックの有無を画面からUdtSokatsuUchiwakeの印刷フラグに反映させる
        /// </summary>
        private void reflectInjiFlg(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> prmUchiwake,
            IEnumerable<UdtSokatsuUchiwake> prmSokatsuUchiwake)
        {
            // Writes a flag for every node at every depth; a null check is stored as false.
            foreach (var item in prmUchiwake)
            {
                //サーバーから取得した値を格納しておくために参照する
                UdtSokatsuUchiwake result = prmSokatsuUchiwake
                    .FirstOrDefault(x => x.BUKEN_NO == item.Tree.BUKEN_NO &&
                                         x.UCHIWAKE_NO == item.Tree.UCHIWAKE_NO);

                result.SOKATSU_INJI_FLG = item.IsChecked ?? false;

                if (item.Children != null)
                {
                    reflectInjiFlg(item.Children, prmSokatsuUchiwake);
                }
            }
        }

        /// <summary>
        /// サーバーから内訳の木構造を取得する
        /// </summary>
        private async Task<ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>>> getUchiwakeTree()
        {
            var client = Common.Utility.EsHttpClient.Instance;
            //物件情報を送信する
            var response = await client.SendRequestAsync(this,
                "N010_SokatsuHyo.svc/GetSokatusUchiwakeTree", viewModel.BukenInf);

            String statusVal = GetStatus(response);
            //対物件の内訳の木構造取得処理
            var result = (ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE_TREE)Enum.Parse(typeof(
                ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE_TREE), statusVal);
            if (result != ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE_TREE.Success)
            { // データの取得に失敗した場合
                this.showGettingErrorMessage();
                return null;
            }

            // A null response object becomes an empty tree rather than a failure, so initScreen
            // goes on with no nodes.
            IEnumerable<UdtReadUchiwakeTreeRet> uchiwakes = GetResponseObject<IEnumerable<UdtReadUchiwakeTreeRet>>(response) ?? Enumerable.Empty<UdtReadUchiwakeTreeRet>();

            // The flat list is turned into the nested VmTree collection that every tree walk in
            // this class uses.
            var customCollection = K_ESCOMPASS_CLIENT_LIB.Utility.TreeUtility.CreateUchiwakeTree(uchiwakes);

            // Run before the tree is returned, so every node starts with ShouldCheckChildren
            // false.
            setShuoldCheckChildren(customCollection);

            return customCollection;
        }

        /// <summary>
        /// サーバーから段階表（内訳）のデータを取得する
        /// </summary>
        private async Task<ObservableCollection<UdtSokatsuHeiretsu>> getSokatsuHeiretsu()
        {
            var client = Common.Utility.EsHttpClient.Instance;
            //物件情報を送信する
            var response = await client.SendRequestAsync(this,
                "N010_SokatsuHyo.svc/GetSokatsuHeiretsu", viewModel.BukenInf);

            String statusVal = GetStatus(response);

            //データ取得処理
            var result = (ServiceStatusConstant.N010_GET_SOKATSU_HEIRETSU)Enum.Parse(typeof(
                ServiceStatusConstant.N010_GET_SOKATSU_HEIRETSU), statusVal);
            if (result != ServiceStatusConstant.N010_GET_SOKATSU_HEIRETSU.Success)
            { // データの取得に失敗した場合
                this.showGettingErrorMessage();
                return null;
            }

            // Wrapped in an ObservableCollection so the Move calls in setCommand can reorder it; a
            // null response object gives an empty list.
            return new ObservableCollection<UdtSokatsuHeiretsu>(GetResponseObject<IEnumerable<UdtSokatsuHeiretsu>>(response) ?? Enumerable.Empty<UdtSokatsuHeiretsu>());
        }

        /// <summary>
        /// サーバーから印刷地が格納されているフラグを取得
        /// </summary>
        private async Task<IEnumerable<UdtSokatsuUchiwake>> getUchiwakeInjiFlg()
        {
            var client = Common.Utility.EsHttpClient.Instance;
            //物件情報を送信する
            var response = await client.SendRequestAsync(this,
                "N010_SokatsuHyo.svc/GetSokatsuInjiFlg", viewModel.BukenInf);

            String statusVal = GetStatus(response);
            //印刷フラグ取得処理
            var result = (ServiceStatusConstant.N010_GET_UCHIWAKE_INJI_FLG)Enum.Parse(typeof(
                ServiceStatusConstant.N010_GET_UCHIWAKE_INJI_FLG), statusVal);
            if (result != ServiceStatusConstant.N010_GET_UCHIWAKE_INJI_FLG.Success)
            { // データの取得に失敗した場合
                this.showGettingErrorMessage();
                return null;
            }
            // A null response object gives an empty sequence, which initScreen treats as "no
            // stored flags" and answers with the default selection.
            return GetResponseObject<IEnumerable<UdtSokatsuUchiwake>>(response) ?? Enumerable.Empty<UdtSokatsuUchiwake>();
        }

        /// <summary>
        /// コマンドを設定する
        /// </summary>
        private void setCommand()
        {
            // N030 上へ
            viewModel.N030_MoveUp = new N010_010_RelayCommand
            {
                ExecuteHandler = (parm) =>
                {
                    // Moves the active row one place up. Example: rows A, B, C, D with C active at
                    // 2 become A, C, B, D, renumbered 0 to 3, so C gets display number 1 and B
                    // gets 2.
                    CellRange activeRange = null;
                    // 行選択範囲がある場合
                    if (this.outputView.SelectedRanges != null)
                    {
                        // 始点位置を取得
                        activeRange = this.outputView.SelectedRanges.FirstOrDefault();
                    }

                    // The grid's active row is taken as the list index; CanExecuteHandler has
                    // already rejected row 0 and a null list.
                    int activeRowPosition = this.outputView.ActiveCellPosition.Row;

                    // DeepCloneする
                    var result = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(viewModel.SokatsuHeiretsuList);

                    // 上へ移動
                    result.Move(activeRowPosition, activeRowPosition - 1);

                    // Display numbers are rebuilt from zero in list order after every move, so
                    // they always match the positions.
                    int i = 0;
                    foreach (var item in result)
                    {
                        item.SOKATSU_RETSU_DISP_NO = i++;
                    }

                    // The whole list is replaced rather than edited in place.
                    viewModel.SokatsuHeiretsuList = result;

                    // The selection is moved to the row's new position only if a range was
                    // selected before.
                    if (activeRange != null)
                    {
                        CellRange newRange = new CellRange(activeRowPosition - 1, activeRange.Column, 1, 1);
                        this.outputView.Select(newRange, SelectionType.Rows);
                    }

                    // Scrolls so the moved row stays in view.
                    this.outputView.ShowRow(activeRowPosition - 1, VerticalPosition.Center);
                },
                CanExecuteHandler = (parm) =>
                {
                    if (this.viewModel.SokatsuHeiretsuList == null)
                    {
                        return false;
                    }

                    // Row 0 or a negative row (no active cell) cannot move up.
                    int activeRowPosition = this.outputView.ActiveCellPosition.Row;

                    // フォーカスが一番上の場合は移動不可
                    if (activeRowPosition <= 0)
                    {
                        return false;
                    }

                    return true;
                }
            };

            // N030 下へ
            viewModel.N030_MoveDown = new N010_010_RelayCommand
            {
                ExecuteHandler = (parm) =>
                {
                    // Mirror of the move-up command: the active row moves one place down and every
                    // row is renumbered. Example: rows A, B, C, D with B active at 1 become A, C,
                    // B, D, so B gets display number 2.
                    CellRange activeRange = null;
                    // 行選択範囲がある場合
                    if (this.outputView.SelectedRanges != null)
                    {
                        // 始点位置を取得
                        activeRange = this.outputView.SelectedRanges.FirstOrDefault();
                    }

                    // 選択中の行位置
                    int activeRowPosition = this.outputView.ActiveCellPosition.Row;

                    // DeepCloneする
                    var result = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(viewModel.SokatsuHeiretsuList);

                    // 下へ移動
                    result.Move(activeRowPosition, activeRowPosition + 1);

                    int i = 0;
                    foreach (var item in result)
                    {
                        item.SOKATSU_RETSU_DISP_NO = i++;
                    }

                    viewModel.SokatsuHeiretsuList = result;

                    if (activeRange != null)
                    {
                        CellRange newRange = new CellRange(activeRowPosition + 1, activeRange.Column, 1, 1);
                        this.outputView.Select(newRange, SelectionType.Rows);
                    }

                    this.outputView.ShowRow(activeRowPosition + 1, VerticalPosition.Center);
                },
                CanExecuteHandler = (parm) =>
                {
                    if (this.viewModel.SokatsuHeiretsuList == null)
                    {
                        return false;
                    }

                    // Example with four rows: rows 0 to 2 may move down; row 3 and row -1 may not.
                    int activeRowPosition = this.outputView.ActiveCellPosition.Row;

                    // フォーカスが一番下の場合は移動不可
                    if (activeRowPosition < 0 || activeRowPosition >= viewModel.SokatsuHeiretsuList.Count - 1)
                    {
                        return false;
                    }

                    return true;
                }
            };
        }

        /// <summary>
        /// 通信に失敗したメッセージを表示する
        /// </summary>
        private void showGettingErrorMessage()
        {
            // 通信エラーを表示し処理を抜ける
            MessageBox.Show(this, Resource.Message.EZ999_011,
                string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        /// <summary>
        /// 書き込みに失敗したメッセージを表示する
        /// </summary>
        private void showWritingErrorMessage()
        {
            // 通信エラーを表示し処理を抜ける
            MessageBox.Show(this, Resource.Message.EZ999_006,
                string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        /// <summary>
        /// KXamRibbonWindow_Closing
        /// </summary>
        private async void KXamRibbonWindow_Closing(object sender, CancelEventArgs e)
        {
            // Without updateFlg the window closes with no question asked.
            if (this.updateFlg)
            {
                // Yes saves before closing, No closes without saving, and Cancel or any other
                // result keeps the window open.
                MessageBoxResult val = MessageBox.Show(this, "データが更新されています。保存しますか？", "データ保存確認",
                        MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                switch (val)
                {
                    //保存して閉じる
                    case MessageBoxResult.Yes:
                        //保存処理して閉じる
                        e.Cancel = true;
                        // Cancel must be set before the await, because the closing event has
                        // already finished when the handler resumes. After a successful save the
                        // flag is cleared and Close is called again, which passes through this
                        // handler without a prompt; after a failed save the window stays open.
                        if (await this.saveBeforeClose())
                        {
                            this.updateFlg = false;
                            this.Close();
                        }
                        break;
                    //変更を保存せず閉じる
                    case MessageBoxResult.No:
                        break;
                    case MessageBoxResult.Cancel:
                        e.Cancel = true;
                        break;
                    default:
                        e.Cancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// outputView_CellEditEnded
        /// </summary>
        private void outputView_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            //値が変更されたかどうかのFlagを更新する
            updateSaveFlg(true);
        }

        //更新があるかどうか
        private void updateSaveFlg(bool flg)
        {
            // Calls made before loading finishes change nothing, so updateFlg keeps whatever value
            // it had.
            if (isLoaded == true)
            {
                this.updateFlg = flg;
            }
        }

        /// <summary>
        /// outputView_RowCollectionChanged
        /// 行が変更されたかどうかのフラグを更新する
        /// </summary>
        private void outputView_RowCollectionChanged(object sender, SpreadCollectionChangedEventArgs e)
        {
            //値が変更されたかどうかのFlagを更新する
            updateSaveFlg(true);
        }

        /// <summary>
        /// 物件一覧画面へ戻る
        /// </summary>
        public void CloseSokatsu()
        {
            //ウィンドウ変更時の保存確認は不要
            updateSaveFlg(false);
            // The cleared flag lets this Close skip the save prompt, with no save.
            this.Close();
        }

        /// <summary>
        /// Selects the tree item under a right-click so the context command, which acts on the
        /// tree's SelectedItem, targets that node. Marking the event handled stops it from bubbling
        /// to the item's ancestors.
        /// </summary>
        private void CheckBox_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            //クリックした物がツリーアイテムであるのなら
            if (sender is TreeViewItem)
            {
                TreeViewItem item = sender as TreeViewItem;
                item.IsSelected = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// 選択した内訳のチェックを外し、一階層下にチェックを入れる
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Unchecks the selected node and checks its direct children, one level only.
            if (sender is KTreeView)
            {
                //チェックを外して
                KTreeView view = sender as KTreeView;
                (view.SelectedItem as VmTree<UdtReadUchiwakeTreeRet>).IsChecked = false;
                // The TreeData test only gates the children step; the selected node has already
                // been unchecked above.
                if (viewModel.TreeData != null)
                {
                    //選択した位置からターゲットの階層を探し出し、その階層以下にチェックを入れる
                    checkOneLevelBelowNodes((view.SelectedItem as VmTree<UdtReadUchiwakeTreeRet>).Children, true);
                }
            }
            //イベントがルートに伝播しない
            else e.Handled = true;
        }

        /// <summary>
        /// 右クリックメニューを表示させる
        /// </summary>
        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // The context command is always enabled.
            e.CanExecute = true;
        }

        /// <summary>
        /// クリックしたノードを判断する
        /// </summary>
        private bool getClikedNode(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> prm, long uchiwakeNo)
        {
            // Searches depth-first for the node with uchiwakeNo and checks its direct children,
            // then returns whether the node was found; a null list returns false.
            if (prm == null)
            {
                return false;
            }

            foreach (VmTree<UdtReadUchiwakeTreeRet> item in prm)
            {
                //ターゲットノードを取る
                if (item.Tree.UCHIWAKE_NO == uchiwakeNo)
                {
                    // Only the first match is handled; the search stops there.
                    checkOneLevelBelowNodes(item.Children, true);
                    return true;
                }
                else
                {
                    if (item.Children != null)
                    {
                        var result = getClikedNode(item.Children, uchiwakeNo);
                        //その配下に存在する
                        if (result)
                        {
                            return true;
                        }

                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 引数のツリーから⼀階層下のチェックボックスに対して、チェックを実施する
        /// </summary>
        private void checkOneLevelBelowNodes(IEnumerable<VmTree<UdtReadUchiwakeTreeRet>> targetNodes, bool mode)
        {
            // Sets only the given nodes, one level, without going into their children; a null list
            // does nothing.
            if (targetNodes == null)
            {
                return;
            }

            foreach (var item in targetNodes)
            {
                item.IsChecked = mode;
            }
        }
        #endregion
    }
}
