/*
 * Lets the user pick replacement component, yoto and seko codes for the detail rows of the current
 * case, which is taken from the App. On load it fetches the breakdown tree, the component
 * conversion list, the yoto and seko lists and the full detail list, in that order. It then
 * requests the case lock and makes the screen read-only if the lock is refused. Selecting a tree
 * node filters the detail rows into the spread and builds combo boxes for each row, and
 * MyUpdateFlg tracks unsaved after codes. Saving sends the changed rows, reloads and rebinds, and
 * closing can save first and releases the lock if it was taken.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    #region UsingDirectives
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using GrapeCity.Windows.SpreadGrid;
    using IG_CLIENT_CUSTOM;
    using K_ESCOMPASS_CLIENT.Common.Utility;
    using K_ESCOMPASS_CLIENT_LIB.Utility;
    using SYMETEC_CLIENT_CUSTOM;
    using BRATEFEN.Utility;
    using SYMETEC_COMMON_LIB.Constant;
    using SYMETEC_COMMON_LIB.DataObject.ViewModel;
    using SYMETEC_COMMON_LIB.Utility;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    #endregion UsingDirectives

    /// <summary>
    /// 部材変更一覧画面の処理を実装するクラス
    /// </summary>
    public partial class J020_010_BuzaiChange : KXamRibbonWindow, INotifyPropertyChanged
    {
        #region プロパティ

        /// <summary>
        ///  事案情報
        /// </summary>
        private UdtBukenInf bukenInfo { get; set;}

        /// <summary>
        ///  内訳ツリー情報
        /// </summary>
        private IEnumerable<UdtReadUchiwakeTreeRet> uchiwakeTreeData { get; set; }

        /// <summary>
        ///  部材リスト情報
        /// </summary>
        private IEnumerable<UdtReadBuzaiHenkanListRet> buzaiListData { get; set; }

        /// <summary>
        ///  要倒リスト情報
        /// </summary>
        private IEnumerable<UdtReadYotoListRet> yotoListData { get; set; }

        /// <summary>
        ///  施工リスト情報
        /// </summary>
        private IEnumerable<UdtReadSekoListRet> sekoListData { get; set; }

        /// <summary>
        ///  部材変換情報
        /// </summary>
        private IEnumerable<UdtIOBuzaiHenkan> buzaiHenkan { get; set; }

        /// <summary>
        ///  スプレッドバインド用部材変換情報
        /// </summary>
        private IEnumerable<UdtIOBuzaiHenkan> bindSpreadBuzaiHenkan { get; set; }

        /// <summary>
        /// 更新イベント発生フラグプロパティ
        /// </summary>
        private bool myUpdateFlg;

        /// <summary>
        /// ツリー情報プロパティ(選択中でない場合nullを設定)
        /// </summary>
        private VmTree<UdtReadUchiwakeTreeRet> currentTreeViewItem { get; set; }

        /// <summary>
        /// 再描画プロパティ
        /// </summary>
        public bool MyUpdateFlg
        {
            get
            {
                return myUpdateFlg;
            }

            set
            {
                this.myUpdateFlg = value;
                // OnPropertyChanged is called here with no name, so the event carries a null
                // property name, which WPF bindings read as a change to every property of this
                // window.
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// 排他ONフラグプロパティ
        /// </summary>
        private bool isHaitaOn { get; set; }

        /// <summary>
        /// 使用者リストプロパティ
        /// </summary>
        private IEnumerable<UdtUchiwakeHaitaRet> usingList { get; set; }

        #endregion プロパティ

        #region イベント

        /// <summary>
        /// プロパティ変更イベント
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion イベント

        #region 独自メソッド

        /// <summary>
        /// プロパティ変更通知メソッド
        /// </summary>
        /// <param name="proerptyName">プロパティネーム</param>
        protected void OnPropertyChanged(string proerptyName = null)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(proerptyName));
            }
        }

        #endregion 独自メソッド

        #region コンストラクタ

        /// <summary>
        /// J020_010_BuzaiChange クラス画面初期化メソッド
        /// </summary>
        public J020_010_BuzaiChange()
        {
            InitializeComponent();
            // The window is its own binding source, so XAML bindings resolve against public
            // members such as MyUpdateFlg.
            this.DataContext = this;

            // Going through the property rather than the field raises PropertyChanged once, so
            // bindings start from the "no pending edits" state.
            this.MyUpdateFlg = false;
        }

        #endregion コンストラクタ

        #region オーバーライド

        /// <summary>
        /// 画面ごとのウィンドウテキストを設定する
        /// オーバーライド
        /// </summary>
        public override void setWindowText()
        {
            // ウィンドウタイトル
            this.Title = K_ESCOMPASS_CLIENT.Resource.Display.WIN_J020_010;

            // UC_見積情報
            this.uchiwakeName.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_ITEM_CLASS;
            this.buzaiBefore.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_BUZAI_NM;
            this.buzaiAfter.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_BUZAI_NM_AFTER;
            this.yotoBefore.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_YOTO_KBN;
            this.yotoAfter.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_YOUTO_AFTER;
            this.sekoBefore.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SEKO_KBN;
            this.sekoAfter.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SEKOU_AFTER;

            // ボタン
            this.clear.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CLEAR;
            this.execution.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_EXECUTION;
            this.close.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CLOSE;
        }

        #endregion オーバーライド

        #region イベントハンドラ

        /// <summary>
        /// 本体画面ロードハンドラ
        /// </summary>
        /// <param name="sender">コントロールのインスタンス</param>
        /// <param name="e">イベント引数</param>
        private async void KWindow_Loder(object sender, RoutedEventArgs e)
        {
            // 事案情報を取得
            this.bukenInfo = (Application.Current as App).bukenInfo;

            // 初期表示
            if (!await this.getUchiwakeTreeAsync())
            {
                // The five loads run strictly one after another, and each uses bukenInfo set
                // above. The first failure shows the same load-error message and closes the
                // window, so the later loads and the lock request never run.
                MessageBox.Show(
                    K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003,
                    K_ESCOMPASS_CLIENT.Resource.Display.DLG_LOAD_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
                this.Close();

                return;
            }

            if (!await this.getBuzaiHenkanListAsync())
            {
                MessageBox.Show(
                    K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003,
                    K_ESCOMPASS_CLIENT.Resource.Display.DLG_LOAD_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
                this.Close();

                return;
            }

            if (!await this.getYotoListAsync())
            {
                MessageBox.Show(
                    K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003,
                    K_ESCOMPASS_CLIENT.Resource.Display.DLG_LOAD_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
                this.Close();

                return;
            }

            if (!await this.getSekoListAsync())
            {
                MessageBox.Show(
                    K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003,
                    K_ESCOMPASS_CLIENT.Resource.Display.DLG_LOAD_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
                this.Close();

                return;
            }

            // The detail rows load last, but they are not put into the spread here:
            // bindBuzaiHenkan does that when a tree node is selected, and it reads all four lists
            // loaded above, so they must be present first.
            if (!await this.getBuzaiMeisaiInfoAsync())
            {
                MessageBox.Show(
                    K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003,
                    K_ESCOMPASS_CLIENT.Resource.Display.DLG_LOAD_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
                this.Close();

                return;
            }

            // 排他取得
            if (!await this.SetHaitaAsync(this.bukenInfo.BUKEN_NO))
            {
                // If the lock is refused, the spread is locked and the clear and execute buttons
                // are hidden, so this window cannot send an update. The usingList filled by
                // SetHaitaAsync is then shown in the lock-information dialog.
                this.buzaiSpread.Locked = true;
                this.clear.Visibility = Visibility.Hidden;
                this.execution.Visibility = Visibility.Hidden;
                Z010_010_HaitaInfo haitaInfo = new Z010_010_HaitaInfo(this.usingList);
                haitaInfo.Owner = this;
                haitaInfo.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                haitaInfo.ShowDialog();
            }
        }

        /// <summary>
        /// 内訳ツリー変更イベント
        /// </summary>
        /// <param name="sender">イベントのトリガとなったコントロールインスタンス</param>
        /// <param name="e">内訳ツリーの状態が変更されたとき発生するイベントのイベントデータ</param>
        private async void uchiwakeTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // スプレッドが更新されたら
            if (this.MyUpdateFlg)
            {

                // The prompt appears only while MyUpdateFlg is set, that is, while some bound row
                // has a non-empty after code.
                MessageBoxResult msgResult = MessageBox.Show(
                    K_ESCOMPASS_CLIENT.Resource.Message.QJ020_004,
                    K_ESCOMPASS_CLIENT.Resource.Display.DLG_UPDATE_BUZAI,
                    MessageBoxButton.YesNoCancel,
                    MessageBoxImage.Question);

                switch (msgResult)
                {
                    // 「はい」を押した場合
                    case MessageBoxResult.Yes:
                        // The save must happen before currentTreeViewItem is replaced below.
                        // updateBuzaiAsync enumerates bindSpreadBuzaiHenkan, a deferred query
                        // whose filter reads currentTreeViewItem at enumeration time, so at this
                        // point it still picks the rows of the previously selected node.
                        if (!await this.updateBuzaiAsync())
                        {
                            // If SelectedCancel returns false, the handler does not stop here: it
                            // goes on to reload the rows and bind the newly selected node.
                            MessageBox.Show(
                                K_ESCOMPASS_CLIENT.Resource.Message.EZ999_006,
                                K_ESCOMPASS_CLIENT.Resource.Display.DLG_UPDATE_RESULT,
                                MessageBoxButton.OK,
                                MessageBoxImage.Error);

                            // 選択前のノードがNull以外だったら
                            if (this.uchiwakeTree.SelectedCancel((ITreeNode)e.OldValue))
                            {
                                return;
                            }
                        }

                        // 部材情報を取得する
                        if (!await this.getBuzaiMeisaiInfoAsync())
                        {
                            // The reload after a save replaces buzaiHenkan with the server's
                            // current rows, so the rebind at the end of the handler builds the
                            // spread from saved data instead of the edited copy.
                            MessageBox.Show(
                                K_ESCOMPASS_CLIENT.Resource.Message.EZ999_006,
                                K_ESCOMPASS_CLIENT.Resource.Display.DLG_UPDATE_RESULT,
                                MessageBoxButton.OK,
                                MessageBoxImage.Error);

                            // 選択前のノードがNull以外だったら
                            if (this.uchiwakeTree.SelectedCancel((ITreeNode)e.OldValue))
                            {
                                return;
                            }
                        }


                        break;

                    // 「いいえ」を押した場合
                    case MessageBoxResult.No:

                        // 部材変換情報をクリアする
                        this.clearBuzaiHenkan();
                        // Answering No discards the edits of the previous node's rows before the
                        // new node is bound. Nothing is sent to the service, and MyUpdateFlg drops
                        // to false.
                        break;

                    // 「キャンセル」を押した場合
                    case MessageBoxResult.Cancel:

                        // 選択前のノードがNull以外だったら
                        if (this.uchiwakeTree.SelectedCancel((ITreeNode)e.OldValue))
                        {
                            // Cancel puts the selection back on the old node. When SelectedCancel
                            // returns true, currentTreeViewItem and the spread stay as they were.
                            return;
                        }
                        break;
                }
            }

            this.currentTreeViewItem = e.NewValue as VmTree<UdtReadUchiwakeTreeRet>;
            // Rebinding rebuilds the rows and combo boxes for the new node and resets MyUpdateFlg
            // to false.
            this.bindBuzaiHenkan();
        }

        /// <summary>
        /// コンボエディタ変更イベント
        /// </summary>
        /// <param name="sender">イベントのトリガになったインスタンス</param>
        /// <param name="e">イベント引数</param>
        private void comboEdit_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Committing the edit first writes the combo's selected value into the bound record,
            // so the check below sees the value the user just picked.
            this.buzaiSpread.CommitRowEdit(true);

            // MyUpdateFlg follows the current contents and is not a sticky "changed" mark. For
            // example, with two rows where only the second has YOTO_CD_AFTER set, the flag becomes
            // true; if that value is set back to the empty entry, every after code is empty again
            // and the flag returns to false.
            if (this.bindSpreadBuzaiHenkan.All(x => x.MEISHO_CD_AFTER == string.Empty
                                                    && x.YOTO_CD_AFTER == string.Empty
                                                    && x.SEKO_CD_AFTER == string.Empty))
            {
                this.MyUpdateFlg = false;
                return;
            }

            this.MyUpdateFlg = true;
        }

        /// <summary>
        /// クリアボタンクリックイベント
        /// </summary>
        /// <param name="sender">コントロールのインスタンス</param>
        /// <param name="e">イベント引数</param>
        private void clear_Click(object sender, RoutedEventArgs e)
        {
            // 全部材をクリアする確認メッセージを表示
            MessageBoxResult msgResult = MessageBox.Show(
                K_ESCOMPASS_CLIENT.Resource.Message.IJ020_002,
                K_ESCOMPASS_CLIENT.Resource.Display.DLG_ALL_CLEAR_CHECK,
                MessageBoxButton.OKCancel,
                MessageBoxImage.Information);

            // Only OK clears; any other answer leaves the after codes as they are.
            if (msgResult != MessageBoxResult.OK)
            {
                return;
            }

            this.clearBuzaiHenkan();
        }

        /// <summary>
        /// 部材をクリアする
        /// </summary>
        private void clearBuzaiHenkan()
        {
            // Only rows of the currently selected node are reset, because bindSpreadBuzaiHenkan
            // re-runs its path filter when enumerated. Nothing is sent to the service here.
            foreach (var rec in this.bindSpreadBuzaiHenkan)
            {
                // 変換先名称マスタコード
                rec.MEISHO_CD_AFTER = string.Empty;
                // 変換先要倒コード
                rec.YOTO_CD_AFTER = string.Empty;
                // 変換先施工コード
                rec.SEKO_CD_AFTER = string.Empty;
            }

            // 更新イベントフラグをfalseにする
            this.MyUpdateFlg = false;
        }

        /// <summary>
        /// 実行ボタンクリックイベント
        /// </summary>
        /// <param name="sender">コントロールのインスタンス</param>
        /// <param name="e">イベント引数</param>
        private async void execution_Click(object sender, RoutedEventArgs e)
        {
            // 部材名称変更の保存確認メッセージを表示
            MessageBoxResult msgResult = MessageBox.Show(
                K_ESCOMPASS_CLIENT.Resource.Message.QJ020_003,
                K_ESCOMPASS_CLIENT.Resource.Display.DLG_UPDATE_BUZAI,
                MessageBoxButton.OKCancel,
                MessageBoxImage.Question);

            // Any answer other than OK leaves the edits unsaved and the flag unchanged.
            if (msgResult != MessageBoxResult.OK)
            {
                return;
            }

            // The order is save, then reload, then rebind. If the save fails, the method returns
            // before the reload, so the user's edits stay in the spread.
            if (!await this.updateBuzaiAsync())
            {
                MessageBox.Show(
                    K_ESCOMPASS_CLIENT.Resource.Message.EZ999_006,
                    K_ESCOMPASS_CLIENT.Resource.Display.DLG_UPDATE_RESULT,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);

                return;
            }

            // 保存処理後の情報取得
            if (!await this.getBuzaiMeisaiInfoAsync())
            {
                // Reaching this message means the save itself succeeded, but the spread keeps its
                // old binding and MyUpdateFlg keeps its value until the next rebind.
                MessageBox.Show(
                    K_ESCOMPASS_CLIENT.Resource.Message.EZ999_006,
                    K_ESCOMPASS_CLIENT.Resource.Display.DLG_UPDATE_RESULT,
                    MessageBoxButton.OK,
                                        MessageBoxImage.Error);

                return;
            }

            // The rebind is needed because bindSpreadBuzaiHenkan still enumerates the list object
            // held before the reload. Rebinding points it at the refreshed buzaiHenkan and clears
            // MyUpdateFlg.
            this.bindBuzaiHenkan();

        }

        /// <summary>
        /// 部材変換情報を更新する（閉じる時の保存）
        /// </summary>
        /// <returns>処理結果</returns>
        protected override async Task<CommonConstant.RESULT> updateData()
        {
            // Saves the rows of the currently bound node and maps the boolean result to
            // CommonConstant.RESULT; confirmationClose calls it on the Yes path.
            if (!await this.updateBuzaiAsync())
            {
                MessageBox.Show(
                    K_ESCOMPASS_CLIENT.Resource.Message.EZ999_006,
                    K_ESCOMPASS_CLIENT.Resource.Display.DLG_UPDATE_RESULT,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);

                return CommonConstant.RESULT.ERROR;
            }

            return CommonConstant.RESULT.OK;
        }

        /// <summary>
        /// 閉じるボタンクリックイベント
        /// </summary>
        /// <param name="sender">コントロールのインスタンス</param>
        /// <param name="e">イベント引数</param>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            // Close raises Closing, so the unsaved-edit prompt and the lock release in
            // confirmationClose run for this button too.
            this.Close();
        }

        /// <summary>
        /// 本体画面クロージングハンドラ
        /// </summary>
        /// <param name="sender">コントロールのインスタンス</param>
        /// <param name="e">イベント引数</param>
        private void KWindow_Closing(object sender, CancelEventArgs e)
        {
            // confirmationClose is async void. This handler returns at its first await, so the
            // value e.Cancel holds at that point is the one WPF uses to decide whether to close.
            this.confirmationClose(e);
        }

        /// <summary>
        /// 画面終了時の確認処理
        /// </summary>
        /// <param name="e">クローズイベント引数</param>
        private async void confirmationClose(CancelEventArgs e)
        {
            // 部材情報が更新されていたら
            if (this.MyUpdateFlg)
            {
                // The prompt appears only while some bound row has a non-empty after code.
                MessageBoxResult msgResult = MessageBox.Show(
                    K_ESCOMPASS_CLIENT.Resource.Message.QJ020_004,
                    K_ESCOMPASS_CLIENT.Resource.Display.DLG_UPDATE_BUZAI,
                    MessageBoxButton.YesNoCancel,
                    MessageBoxImage.Question);

                switch (msgResult)
                {
                    // 「はい」を押した場合
                    case MessageBoxResult.Yes:

                        // The close is held back before the save is awaited, and the window is
                        // closed again once the save has succeeded.
                        e.Cancel = true;

                        // 部材変換情報を更新する
                        if (await this.updateData() != CommonConstant.RESULT.ERROR)
                        {
                            // The flag is cleared before Close, so the Closing pass this raises
                            // skips the prompt, leaves e.Cancel false and goes straight to the
                            // lock release. If the save fails, the window stays open with the lock
                            // held.
                            this.MyUpdateFlg = false;
                            this.Close();
                        }
                        break;

                    // 「いいえ」を押した場合
                    case MessageBoxResult.No:
                        // Answering No lets the close go ahead with the edits discarded, and the
                        // lock release below still runs.
                        break;

                    // 「キャンセル」を押した場合
                    case MessageBoxResult.Cancel:
                        // Cancel keeps the window open, and the lock is kept because the release
                        // below is skipped.
                        e.Cancel = true;
                        break;
                }
            }

            // On the Yes path the first pass has e.Cancel set, so the lock is released on the
            // second pass started by Close. The release is awaited only after the Closing event
            // has returned, so the window does not wait for it.
            if (!e.Cancel)
            {
                // 排他している場合
                if (this.isHaitaOn)
                {
                    // 排他解除
                    await this.DelBukenHaitaAsync(this.bukenInfo.BUKEN_NO);
                }
            }
        }
        #endregion イベントハンドラ

        #region 独自メソッド

        /// <summary>
        /// 内訳情報取得メソッド
        /// </summary>
        /// <returns>処理結果</returns>
        private async Task<bool> getUchiwakeTreeAsync()
        {
            // 送信する事案情報をセットする
            WsUchiwakeSelect uchiwakeSelectInfo = new WsUchiwakeSelect();

            // 事案番号をセットする
            uchiwakeSelectInfo.BukenNo = this.bukenInfo.BUKEN_NO;

            // HttpClientを取得する
            var httpClient = EsHttpClient.Instance;

            // 内訳ツリー情報取得APIを実行する
            HttpResponseMessage responseMessage =
                await httpClient.SendRequestAsync(this, "Z020_UchiwakeTree.svc/GetUchiwakeTree", uchiwakeSelectInfo);

            // The status string is parsed by name into the service's status enum. Enum.Parse
            // throws if the string is not a member, so an unknown status ends in an exception
            // instead of a false result.
            string resultCode = ServiceUtility.GetStatus(responseMessage);

            // 内訳ツリー情報APIの取得処理結果が異常終了だった場合
            if ((ServiceStatusConstant.Z020_GET_UCHIWAKE_TREE_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z020_GET_UCHIWAKE_TREE_LIST), resultCode) == ServiceStatusConstant.Z020_GET_UCHIWAKE_TREE_LIST.ERROR)
            {
                // Only ERROR counts as failure; every other status member is treated as success.
                return false;
            }

            this.uchiwakeTreeData = ServiceUtility.GetResponseObject<IEnumerable<UdtReadUchiwakeTreeRet>>(responseMessage);

            // uchiwakeTreeData has to be stored first, because createVmTreeData reads it to build
            // the children of the root node.
            this.uchiwakeTree.ItemsSource = this.createVmTreeData();

            return true;
        }

        /// <summary>
        /// 部材変換情報取得メソッド
        /// </summary>
        /// <returns>処理結果</returns>
        private async Task<bool> getBuzaiHenkanListAsync()
        {
            // HttpClientを取得する
            var httpClient = EsHttpClient.Instance;

            // 部材変換リスト取得APIを実行する
            HttpResponseMessage responseMessage =
                await httpClient.SendRequestAsync(this, "J020_BuzaiChange.svc/GetBuzaiHenkanList");

            string resultCode = ServiceUtility.GetStatus(responseMessage);

            // 部材変換リストAPIの取得処理結果が異常終了だった場合
            if ((ServiceStatusConstant.J020_GET_BUZAI_HENKAN_LIST)Enum.Parse(typeof(ServiceStatusConstant.J020_GET_BUZAI_HENKAN_LIST), resultCode) == ServiceStatusConstant.J020_GET_BUZAI_HENKAN_LIST.ERROR)
            {
                return false;
            }

            this.buzaiListData = ServiceUtility.GetResponseObject<IEnumerable<UdtReadBuzaiHenkanListRet>>(responseMessage);

            // The blank entry gives every row's after-name combo an empty "no change" choice.
            IEnumerable<UdtReadBuzaiHenkanListRet> nullItem = new List<UdtReadBuzaiHenkanListRet>
        {
            new UdtReadBuzaiHenkanListRet
            {
                MEISHO_CD = string.Empty,
                MOTO_NM = string.Empty,
                TEI_NM = string.Empty,
                SAKI_MEISHO_CD = string.Empty,
                SAKI_MOTO_NM = string.Empty,
                SAKI_TEI_NM = string.Empty,
            },
        };

            // Prepending puts the blank entry first. Its empty SAKI_MEISHO_CD lets it pass
            // bindBuzaiHenkan's filter for every row and sort to the top.
            this.buzaiListData = nullItem.Concat(this.buzaiListData);

            return true;
        }

        /// <summary>
        /// 要倒リスト情報取得メソッド
        /// </summary>
        /// <returns>処理結果</returns>
        private async Task<bool> getYotoListAsync()
        {
            // 科目マスタキー
            WsKamokuMasterKey kamokuKey = new WsKamokuMasterKey
            {
                BukenNo = this.bukenInfo.BUKEN_NO,
                ShumokuCD = null,
                KamokuCD = null,
            };

            // HttpClientを取得する
            var httpClient = EsHttpClient.Instance;

            // 要倒リスト取得APIを実行する
            HttpResponseMessage responseMessage =
                await httpClient.SendRequestAsync(this, "K0A0_MstYoto.svc/GetYotoList", kamokuKey);

            string resultCode = ServiceUtility.GetStatus(responseMessage);

            // 要倒リストAPIの取得処理結果が正常終了だった場合
            if ((ServiceStatusConstant.K0A0_GET_YOTO_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0A0_GET_YOTO_LIST), resultCode) == ServiceStatusConstant.K0A0_GET_YOTO_LIST.NORMAL)
            {
                // Unlike the ERROR checks used elsewhere, this method succeeds only on NORMAL, so
                // any other status member makes the load fail.
                this.yotoListData = ServiceUtility.GetResponseObject<IEnumerable<UdtReadYotoListRet>>(responseMessage);

                return true;
            }

            return false;
        }

        /// <summary>
        /// 施工リスト情報取得メソッド
        /// </summary>
        /// <returns>処理結果</returns>
        private async Task<bool> getSekoListAsync()
        {
            // 科目マスタキー
            WsKamokuMasterKey kamokuKey = new WsKamokuMasterKey
            {
                BukenNo = this.bukenInfo.BUKEN_NO,
                ShumokuCD = null,
                KamokuCD = null,
            };

            // HttpClientを取得する
            var httpClient = EsHttpClient.Instance;

            // 施工リスト取得APIを実行する
            HttpResponseMessage responseMessage =
                await httpClient.SendRequestAsync(this, "K0A0_MstSeko.svc/GetSekoList", kamokuKey);

            string resultCode = ServiceUtility.GetStatus(responseMessage);

            // 施工リストAPIの取得処理結果が正常終了だった場合
            if ((ServiceStatusConstant.K0A0_GET_SEKO_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0A0_GET_SEKO_LIST), resultCode) == ServiceStatusConstant.K0A0_GET_SEKO_LIST.NORMAL)
            {
                // This follows the same NORMAL-only rule as the yoto list.
                this.sekoListData = ServiceUtility.GetResponseObject<IEnumerable<UdtReadSekoListRet>>(responseMessage);

                return true;
            }

            return false;
        }


        /// <summary>
        /// 部材変換明細情報取得メソッド
        /// </summary>
        /// <returns>処理結果</returns>
        private async Task<bool> getBuzaiMeisaiInfoAsync()
        {
            // 送信する事案情報をセットする
            WsUchiwakeSelect uchiwakeSelectInfo = new WsUchiwakeSelect();

            // 事案番号をセットする
            uchiwakeSelectInfo.BukenNo = this.bukenInfo.BUKEN_NO;
            // Filtering by tree node happens on the client in bindBuzaiHenkan, so the list is
            // requested for the whole BukenNo with UchiwakeNo left null.
            uchiwakeSelectInfo.UchiwakeNo = null;

            // HttpClientを取得する
            var httpClient = EsHttpClient.Instance;

            // 部材変換明細取得APIを実行する
            HttpResponseMessage responseMessage =
                await httpClient.SendRequestAsync(
                    this,
                    "J020_BuzaiChange.svc/GetBuzaiHenkanMeisaiList",
                    uchiwakeSelectInfo);

            string resultCode = ServiceUtility.GetStatus(responseMessage);

            // 部材変換明細APIの取得処理結果が異常終了だった場合
            if ((ServiceStatusConstant.J020_GET_BUZAI_HENKAN_MEISAI_LIST)Enum.Parse(typeof(ServiceStatusConstant.J020_GET_BUZAI_HENKAN_MEISAI_LIST), resultCode) == ServiceStatusConstant.J020_GET_BUZAI_HENKAN_MEISAI_LIST.ERROR)
            {
                return false;
            }

            // Replacing buzaiHenkan does not refresh the spread; the rows appear only when
            // bindBuzaiHenkan runs again.
            this.buzaiHenkan = ServiceUtility.GetResponseObject<IEnumerable<UdtIOBuzaiHenkan>>(responseMessage);

            return true;
        }

        /// <summary>
        /// 部材変換情報更新メソッド
        /// </summary>
        /// <returns>処理結果</returns>
        private async Task<bool> updateBuzaiAsync()
        {
            // 変換後のデータのみ抽出する
            var buzaiHenkanList = this.bindSpreadBuzaiHenkan.Where(record => record.MEISHO_CD_AFTER != string.Empty
                                                                            || record.YOTO_CD_AFTER != string.Empty
                                                                            || record.SEKO_CD_AFTER != string.Empty);

            // HttpClientを取得する
            var httpClient = EsHttpClient.Instance;

            // 部材変換更新APIを実行する
            HttpResponseMessage responseMessage =
                await httpClient.SendRequestAsync(this, "J020_BuzaiChange.svc/UpdBuzaiHenkan", buzaiHenkanList);

            string resultCode = ServiceUtility.GetStatus(responseMessage);

            // 部材変換更新APIの処理結果が異常終了だった場合
            if ((ServiceStatusConstant.J020_UP_BUZAI_HENKAN)Enum.Parse(typeof(ServiceStatusConstant.J020_UP_BUZAI_HENKAN), resultCode) == ServiceStatusConstant.J020_UP_BUZAI_HENKAN.ERROR)
            {
                // Any status other than ERROR counts as success. Only rows with at least one
                // non-empty after code were selected for sending, so rows the user did not touch
                // are never sent, and when none are changed an empty sequence is sent.
                return false;
            }

            return true;
        }

        /// <summary>
        /// データバインドメソッド
        /// </summary>
        private void bindBuzaiHenkan()
        {
            // The prefix test on UCHIWAKE_NM_PATH keeps a node's rows together with those of its
            // descendants. The root node's path is empty, and every string starts with an empty
            // string, so selecting the root shows all rows. The query is deferred and re-reads
            // currentTreeViewItem each time it is enumerated.
            this.bindSpreadBuzaiHenkan = this.buzaiHenkan.Where(record => record.UCHIWAKE_NM_PATH.StartsWith(this.currentTreeViewItem.Tree.UCHIWAKE_NM_PATH));

            // The array gives the spread a fixed row order. The loop below addresses cells by
            // index and reaches the same records through ElementAt on the same query, so row i of
            // the spread and element i of the query are the same record.
            this.buzaiSpread.ItemsSource = this.bindSpreadBuzaiHenkan.ToArray();

            // Each Count and ElementAt call re-runs the Where filter over buzaiHenkan, so the loop
            // repeats the filtering for every row.
            for (int rowCnt = 0; rowCnt < bindSpreadBuzaiHenkan.Count(); rowCnt++)
            {
                // 移動後部材コード
                var buzaiMasterList = this.buzaiListData.Where(selectRow => selectRow.MEISHO_CD == this.bindSpreadBuzaiHenkan.ElementAt(rowCnt).MEISHO_CD_BEFORE || selectRow.SAKI_MEISHO_CD == string.Empty).OrderBy(selectRow => selectRow.SAKI_MEISHO_CD);
                // This instance only supplies property names to GetPropertyName; its values are
                // never read.
                UdtReadBuzaiHenkanListRet udtBuzaiMasterList = new UdtReadBuzaiHenkanListRet();
                // The name candidates for a row are the conversion entries whose MEISHO_CD equals
                // the row's MEISHO_CD_BEFORE, plus any entry with an empty SAKI_MEISHO_CD, such as
                // the blank entry. Ordering by SAKI_MEISHO_CD puts the empty code first. The combo
                // shows SAKI_MOTO_NM and writes SAKI_MEISHO_CD into the row.
                ComboBoxCellType buzaiCell = new ComboBoxCellType
                {
                    ItemsSource = buzaiMasterList.ToArray(),
                    ContentPath = CommonUtility.GetPropertyName(() => udtBuzaiMasterList.SAKI_MOTO_NM),

                    SelectedValuePath = CommonUtility.GetPropertyName(() => udtBuzaiMasterList.SAKI_MEISHO_CD),
                };

                // The cell type is set per row because each row has its own candidate list.
                this.buzaiSpread.Cells[rowCnt, buzaiAfter.Index].CellType = buzaiCell;

                // 移動後要倒コード
                var yotoList = this.yotoListData.Where(selectRow => selectRow.YOTO_CD == string.Empty || (selectRow.SHUMOKU_CD == this.bindSpreadBuzaiHenkan.ElementAt(rowCnt).SHUMOKU_CD && selectRow.KAMOKU_CD == this.bindSpreadBuzaiHenkan.ElementAt(rowCnt).KAMOKU_CD && selectRow.YOTO_CD != this.bindSpreadBuzaiHenkan.ElementAt(rowCnt).YOTO_CD_BEFORE)).OrderBy(selectRow => selectRow.DISP_NO);
                // The yoto candidates are entries with an empty YOTO_CD, plus entries with the
                // row's SHUMOKU_CD and KAMOKU_CD whose YOTO_CD differs from the row's
                // YOTO_CD_BEFORE, so the current value is never offered as an after value. They
                // are ordered by DISP_NO.
                UdtReadYotoListRet udtYotoList = new UdtReadYotoListRet();
                ComboBoxCellType yotoCell = new ComboBoxCellType
                {
                    ItemsSource = yotoList.ToArray(),
                    ContentPath = CommonUtility.GetPropertyName(() => udtYotoList.YOTO_NM),

                    SelectedValuePath = CommonUtility.GetPropertyName(() => udtYotoList.YOTO_CD),
                };
                this.buzaiSpread.Cells[rowCnt, yotoAfter.Index].CellType = yotoCell;

                // 移動後施工コード
                var sekoList = this.sekoListData.Where(selectRow => selectRow.SEKO_CD == string.Empty || (selectRow.SHUMOKU_CD == this.bindSpreadBuzaiHenkan.ElementAt(rowCnt).SHUMOKU_CD && selectRow.KAMOKU_CD == this.bindSpreadBuzaiHenkan.ElementAt(rowCnt).KAMOKU_CD && selectRow.SEKO_CD != this.bindSpreadBuzaiHenkan.ElementAt(rowCnt).SEKO_CD_BEFORE)).OrderBy(selectRow => selectRow.DISP_NO);
                // The seko candidates follow the yoto rule: an empty SEKO_CD, or the same
                // SHUMOKU_CD and KAMOKU_CD with a SEKO_CD other than SEKO_CD_BEFORE, ordered by
                // DISP_NO.
                UdtReadSekoListRet udtSekoList = new UdtReadSekoListRet();
                ComboBoxCellType sekoCell = new ComboBoxCellType
                {
                    ItemsSource = sekoList.ToArray(),
                    ContentPath = CommonUtility.GetPropertyName(() => udtSekoList.SEKO_NM),

                    SelectedValuePath = CommonUtility.GetPropertyName(() => udtSekoList.SEKO_CD),
                };
                this.buzaiSpread.Cells[rowCnt, sekoAfter.Index].CellType = sekoCell;
            }

            // A freshly bound node has its after codes as loaded, and the flag restarts at false
            // until a combo changes.
            this.MyUpdateFlg = false;
        }

        /// <summary>
        /// ツリー作成メソッド
        /// </summary>
        /// <returns>ソート処理済みのリスト内訳ツリー情報</returns>
        private List<VmTree<UdtReadUchiwakeTreeRet>> createVmTreeData()
        {

            List<VmTree<UdtReadUchiwakeTreeRet>> tree = new List<VmTree<UdtReadUchiwakeTreeRet>>();

            // The tree has a single root named from the case's two name parts. Its null numbers
            // and empty UCHIWAKE_NM_PATH make the prefix filter in bindBuzaiHenkan match every
            // detail row.
            var nullNode = new VmTree<UdtReadUchiwakeTreeRet>(new UdtReadUchiwakeTreeRet
            {
                OYA_UCHIWAKE_NO = null,
                UCHIWAKE_NO = null,
                UCHIWAKE_NM = this.bukenInfo.BUKEN_NM_1 + this.bukenInfo.BUKEN_NM_2,
                UCHIWAKE_NM_PATH = string.Empty,
            });

            nullNode.IsExpanded = true;
            // The breakdown nodes are built by TreeUtility from uchiwakeTreeData, with TXT_NO_NAME
            // passed for nodes that need a placeholder name.
            nullNode.Children = TreeUtility.CreateUchiwakeTree(this.uchiwakeTreeData, K_ESCOMPASS_CLIENT.Resource.Display.TXT_NO_NAME);
            tree.Add(nullNode);
            return tree;
        }

        /// <summary>
        /// ツリーノード表示メソッド
        /// </summary>
        /// <param name="node">カレントノード</param>
        private void setTreeViewItem(VmTree<UdtReadUchiwakeTreeRet> node)
        {
            // The children of a node are the records whose OYA_UCHIWAKE_NO equals the node's
            // UCHIWAKE_NO, ordered by DISP_NO.
            var vmTreeItemList = (from record in this.uchiwakeTreeData
                                  where record.OYA_UCHIWAKE_NO == node.Tree.UCHIWAKE_NO
                                  orderby record.DISP_NO
                                  select record).ToList();


            var children = new ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>>();

            foreach (var item in vmTreeItemList)
            {
                VmTree<UdtReadUchiwakeTreeRet> childrenNode = new VmTree<UdtReadUchiwakeTreeRet>(item);
                children.Add(childrenNode);
                // The recursion goes one level deeper for each child, so the call depth equals the
                // depth of the breakdown tree.
                this.setTreeViewItem(childrenNode);
            }

            // A node with no matching records gets an empty collection instead of null.
            node.Children = children;
        }

        /// <summary>
        /// 排他情報を更新するメソッド
        /// </summary>
        /// <param name="bukenNo">事案番号</param>
        /// <returns>処理結果</returns>
        public async Task<bool> SetHaitaAsync(int? bukenNo)
        {
            // API送信キー情報
            UdtKeyBukenUchiwakePrm paramKey = new UdtKeyBukenUchiwakePrm();

            // API送信用パラメータ情報
            paramKey.BUKEN_NO = bukenNo;
            // UCHIWAKE_NO is null, so the lock is requested for the whole case and not for a
            // single breakdown node.
            paramKey.UCHIWAKE_NO = null;

            // HttpClientを取得する
            var httpClient = EsHttpClient.Instance;

            // 排他情報取得APIを実行する
            HttpResponseMessage responseMessage = await httpClient.SendRequestAsync(this, "E010_Mitsumori.svc/GetHaitaInfo", paramKey);

            string resultCode = ServiceUtility.GetStatus(responseMessage);

            // ERROR here means the lock could not be taken, and the response body then carries the
            // current holders, which the load handler shows in the lock-information dialog.
            if ((ServiceStatusConstant.E010_GET_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_HAITA_INFO), resultCode) == ServiceStatusConstant.E010_GET_HAITA_INFO.ERROR)
            {
                this.isHaitaOn = false;
                this.usingList = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(responseMessage);
            }
            else
            {
                // Any other status member means the lock is held by this window; isHaitaOn then
                // makes confirmationClose release it on close.
                this.isHaitaOn = true;
            }

            return this.isHaitaOn;
        }

        /// <summary>
        /// 排他情報を削除するメソッド
        /// </summary>
        /// <param name="bukenNo">事案番号</param>
        /// <returns>処理結果</returns>
        public async Task<bool> DelBukenHaitaAsync(int? bukenNo)
        {
            // API送信キー情報
            UdtKeyBukenUchiwakePrm paramKey = new UdtKeyBukenUchiwakePrm();

            // API送信用パラメータ情報
            paramKey.BUKEN_NO = bukenNo;
            paramKey.UCHIWAKE_NO = null;

            // HttpClientを取得する
            var httpClient = EsHttpClient.Instance;

            // 排他情報削除APIを実行する
            HttpResponseMessage responseMessage = await httpClient.SendRequestAsync(this, "E010_Mitsumori.svc/DelHaitaInfo", paramKey);

            string resultCode = ServiceUtility.GetStatus(responseMessage);

            // Only NORMAL counts as success. confirmationClose awaits this call but ignores its
            // result.
            if ((ServiceStatusConstant.E010_DEL_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_DEL_HAITA_INFO), resultCode) != ServiceStatusConstant.E010_DEL_HAITA_INFO.NORMAL)
            {
                return false;
            }
            return true;
        }

        #endregion 独自メソッド
    }
}
