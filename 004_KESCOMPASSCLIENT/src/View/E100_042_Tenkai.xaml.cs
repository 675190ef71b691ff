/*
 * Shows a dialog in which the user picks which unit-price categories and which breakdown columns
 * to expand, and hands the choice back through the public hyoshiTenkaiPrm field. On load, the
 * first list is filled from a generic-name web service call and the second from a fixed array of
 * seven captions. Once each list's item containers exist, a default check state is written into
 * every row's templated checkbox. OK reaches the same checkboxes again through the visual tree,
 * requires at least one tick in each list, copies the states by position into a new parameter
 * object and closes. Cancel clears the field to null before closing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using BRATEFEN.Utility;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E100_042_Tenkai.xaml の相互作用ロジック
    /// </summary>
    public partial class E100_042_Tenkai : KXamRibbonWindow
    {

        #region フィールド・プロパティ
        // 汎用名称情報
        private IEnumerable<UdtHanyoNameRet> hanyoNameRet;

        // 表紙展開画面のパラメータ
        public UdtHyoshiTenkaiPrm hyoshiTenkaiPrm;

        // 内訳項目名称リスト
        String[] koumokuNameList = { "名称", "規格", "数量", "単位", "単価", "金額", "備考" };

        // 汎用名称情報リスト[元ていづくり]
        IEnumerable<UdtHanyoNameRet> hanyoNameRet_mototei = new List<UdtHanyoNameRet>();

        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ 
        /// </summary>
        public E100_042_Tenkai()
        {
            //コンポーネント初期化
            InitializeComponent();
        }
        #endregion
        #region 画面初期表示（タイトル）
        /// <summary>
        /// 画面初期表示（固定タイトル文言をリソースへ設定）
        /// </summary>
        public override void setWindowText()
        {
            //画面タイトル
            this.Title = Resource.Display.WIN_E100_042;

            //【対象単価】グループボックス
            MTKubun.Header = Resource.Display.TXT_TAISYO_TANKA;
            //【展開項目】グループボックス
            Koumoku.Header = Resource.Display.TXT_TENKAI_KOUMOKU;

            //ＯＫボタン
            btnOK.Content = Resource.Display.BTN_OK;
            // キャンセルボタン
            btnCancel.Content = Resource.Display.BTN_CANCEL;

            // リストボックス(対象単価【元H/底】)のItemContainerStyleの設定
            Style bdStyle = new Style(typeof(ListBoxItem));
            // One transparent brush replaces both the active and the inactive selection highlight.
            // The code below selects rows programmatically to reach them, and this keeps that from
            // showing as a visible highlight. Both list boxes share this one style instance.
            SolidColorBrush transparent = new SolidColorBrush(Colors.Transparent);
            bdStyle.Resources.Add(SystemColors.HighlightBrushKey, transparent);
            bdStyle.Resources.Add(SystemColors.InactiveSelectionHighlightBrushKey, transparent);
            MTKubunList.ItemContainerStyle = bdStyle;
            KoumokuList.ItemContainerStyle = bdStyle;

        }
        #endregion
        #region イベント

        /// <summary>
        /// 起動時初期処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">ルーティング イベント情報</param>
        private async void E100_042_Tenkai_Loaded(object sender, RoutedEventArgs e)
        {
            /** 汎用名称情報を取得する **/
            hanyoNameRet = await getHanyoName();

            // Null comes back when the service reports its failure status. The dialog then stays
            // open with both lists unfilled, because this return also skips building the column
            // list. Pressing OK will then always show the unit-price error, since no checkbox can
            // be found.
            if (hanyoNameRet == null)
            {
                //サーバー側から情報が渡ってこない場合、エラーメッセージを表示する。
                MessageBox.Show(Resource.Message.EZ999_003, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            //ItemSource
            MTKubunList.ItemsSource = hanyoNameRet;

            //リストボックスの項目読み込み後、実行
            if (MTKubunList.ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated)
            {
                // Defaults can only be written once the row containers exist. If the generator has
                // already produced them, the defaults are applied right away.
                MTKubunList_ItemCaptionSetting();
            }
            //リストボックス読み込み完了時
            else
            {
                // リストの読み込み完了時、コントロールのキャプション再設定
                MTKubunList.ItemContainerGenerator.StatusChanged += (sender2, e2) =>
                {
                    // Otherwise the defaults are applied from the generator's status event. This
                    // handler stays attached and runs on every status change. The method itself
                    // acts only when the status is ContainersGenerated, so earlier statuses do
                    // nothing.
                    MTKubunList_ItemCaptionSetting();
                };
            }

            /** 内訳項目名称リストを設定する **/
            // 内訳項目名称リストを作る
            List<UdtHanyoNameRet> koumokuNameRetList = new List<UdtHanyoNameRet>();
            // Each fixed caption is wrapped in the same UdtHanyoNameRet type the service returns,
            // with only HANYO_NM filled. This lets both lists be driven the same way. Their order
            // (名称, 規格, 数量, 単位, 単価, 金額, 備考) is what the OK handler later relies on to map positions
            // to fields.
            foreach (string kmk in koumokuNameList)
            {
                UdtHanyoNameRet koumokuWk = new UdtHanyoNameRet();
                koumokuWk.HANYO_NM = kmk;
                koumokuNameRetList.Add(koumokuWk);
            }

            // Assigning ItemsSource starts container generation for the second list. Its defaults
            // are then handled the same way as the first list's.
            KoumokuList.ItemsSource = koumokuNameRetList;

            //リストボックスの項目読み込み後、実行
            if (KoumokuList.ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated)
            {
                KoumokuList_ItemCaptionSetting();
            }
            //リストボックス読み込み完了時
            else
            {
                // リストの読み込み完了時、コントロールのキャプション再設定
                KoumokuList.ItemContainerGenerator.StatusChanged += (sender2, e2) =>
                {
                    KoumokuList_ItemCaptionSetting();
                };
            }

        }

        #region btnOK_Click
        /// <summary>
        /// ＯＫボタンクリック処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">ルーティング イベント情報</param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            /** 入力チェック **/
            List<bool> taisyoTanka_chk_List = new List<bool>();
            // The flag stays false if the containers are not generated or no row could be read.
            // Either case leads to the error below, so OK never proceeds without at least one
            // readable ticked row.
            Boolean taisyoTanka_ok = false;
            if (MTKubunList.ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated)
            {
                // リストボックスの全アイテムを変更する
                for (int index = 0; index < MTKubunList.Items.Count; index++)
                {
                    // リストアイテムを取得する
                    MTKubunList.SelectedIndex = index;
                    // Selecting the row and forcing a layout pass gets its container and template
                    // applied before ContainerFromIndex is read. After the loop, the last row is
                    // left selected.
                    MTKubunList.UpdateLayout();
                    var container = MTKubunList.ItemContainerGenerator.ContainerFromIndex(index);
                    var item = container as ListBoxItem;
                    // A row without a container adds nothing to the list, so the states of later
                    // rows shift down one position. For example, if row 1 is skipped, row 2's
                    // state lands in chk_tei in the mapping below.
                    if (item == null)
                    {
                        continue;
                    }

                    // データテンプレートを取得する
                    var contentPresenter = this.FindVisualChild<ContentPresenter>(item);
                    if (contentPresenter == null)
                    {
                        continue;
                    }

                    // データテンプレートからコントロールを再取得する
                    var dataTemplate = contentPresenter.ContentTemplate;
                    // FindName looks the element up inside the template instance applied to this
                    // ContentPresenter, not in the window's own name scope. The explicit cast
                    // throws if the named element is some other type.
                    var taisyoTanka_chk = (KCheckBox)dataTemplate.FindName("taisyoTanka_chk", contentPresenter);

                    // ユーザがセットした値を取得する
                    taisyoTanka_chk_List.Add((Boolean)taisyoTanka_chk.IsChecked);
                    if ((Boolean)taisyoTanka_chk.IsChecked == true)
                    {
                        //単価対象が１つでもチェックされていればOK
                        taisyoTanka_ok = true;
                    }
                }
            }

            // The unit-price list is checked first, so when both lists have nothing ticked, only
            // this message is shown.
            if (taisyoTanka_ok == false)
            {
                //エラーメッセージ「対象単価をチェックして下さい。」を表示しリターン
                MessageBox.Show(Resource.Message.EZ100_900, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            List<bool> taisyoKomoku_chk_List = new List<bool>();
            Boolean taisyoKomoku_ok = false;
            // This repeats the unit-price check for the column list, with the same container
            // handling and the same position shift when a row is skipped.
            if (KoumokuList.ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated)
            {
                // リストボックスの全アイテムを変更する
                for (int index = 0; index < KoumokuList.Items.Count; index++)
                {
                    // リストアイテムを取得する
                    KoumokuList.SelectedIndex = index;
                    KoumokuList.UpdateLayout();
                    var container = KoumokuList.ItemContainerGenerator.ContainerFromIndex(index);
                    var item = container as ListBoxItem;
                    if (item == null)
                    {
                        continue;
                    }

                    // データテンプレートを取得する
                    var contentPresenter = this.FindVisualChild<ContentPresenter>(item);
                    if (contentPresenter == null)
                    {
                        continue;
                    }

                    // データテンプレートからコントロールを再取得する
                    var dataTemplate = contentPresenter.ContentTemplate;
                    var taisyoKomoku_chk = (KCheckBox)dataTemplate.FindName("taisyoKomoku_chk", contentPresenter);

                    // ユーザがセットした値を取得する
                    taisyoKomoku_chk_List.Add((Boolean)taisyoKomoku_chk.IsChecked);
                    if ((Boolean)taisyoKomoku_chk.IsChecked == true)
                    {
                        //展開項目が１つでもチェックされていればOK
                        taisyoKomoku_ok = true;
                    }
                }
            }

            // Returning here leaves hyoshiTenkaiPrm untouched and keeps the dialog open so the
            // user can correct the selection.
            if (taisyoKomoku_ok == false)
            {
                //エラーメッセージ「展開項目をチェックして下さい。」を表示しリターン
                MessageBox.Show(Resource.Message.EZ100_901, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }


            // 表示展開画面のパラメータを取得する
            hyoshiTenkaiPrm = new UdtHyoshiTenkaiPrm();

            // 件名
            hyoshiTenkaiPrm.BUKEN_NO = null;

            // 元Ｈ
            for (int i = 0; i < taisyoTanka_chk_List.Count(); i++)
            {
                // Positions map to fields in list order: 0 to chk_moto, 1 to chk_tei, and 2
                // through 9 to chk_yobi1 through chk_yobi8. A list of three rows, for example,
                // sets only chk_moto, chk_tei and chk_yobi1. The remaining flags keep whatever
                // value a new UdtHyoshiTenkaiPrm starts with.
                switch (i)
                {
                    case 0:
                        hyoshiTenkaiPrm.chk_moto = taisyoTanka_chk_List[i];
                        break;

                    case 1:
                        hyoshiTenkaiPrm.chk_tei = taisyoTanka_chk_List[i];
                        break;

                    case 2:
                        hyoshiTenkaiPrm.chk_yobi1 = taisyoTanka_chk_List[i];
                        break;

                    case 3:
                        hyoshiTenkaiPrm.chk_yobi2 = taisyoTanka_chk_List[i];
                        break;

                    case 4:
                        hyoshiTenkaiPrm.chk_yobi3 = taisyoTanka_chk_List[i];
                        break;

                    case 5:
                        hyoshiTenkaiPrm.chk_yobi4 = taisyoTanka_chk_List[i];
                        break;

                    case 6:
                        hyoshiTenkaiPrm.chk_yobi5 = taisyoTanka_chk_List[i];

                        break;

                    case 7:
                        hyoshiTenkaiPrm.chk_yobi6 = taisyoTanka_chk_List[i];
                        break;

                    case 8:
                        hyoshiTenkaiPrm.chk_yobi7 = taisyoTanka_chk_List[i];

                        break;

                    case 9:
                        hyoshiTenkaiPrm.chk_yobi8 = taisyoTanka_chk_List[i];

                        break;

                    // Positions beyond 9 have no field and are dropped.
                    default:
                        break;
                }
            }

            // 名称、規格、数量、単位、単価、金額、備考
            for (int i = 0; i < taisyoKomoku_chk_List.Count(); i++)
            {
                // The mapping follows koumokuNameList: 0 名称 to chk_name, 1 規格 to chk_tekiyo, 2 数量
                // to chk_suryo, 3 単位 to chk_tani, 4 単価 to chk_tanka, 5 金額 to chk_kingaku, 6 備考 to
                // chk_biko.
                switch (i)
                {
                    case 0:
                        hyoshiTenkaiPrm.chk_name = taisyoKomoku_chk_List[i];
                        break;

                    case 1:
                        hyoshiTenkaiPrm.chk_tekiyo = taisyoKomoku_chk_List[i];
                        break;

                    case 2:
                        hyoshiTenkaiPrm.chk_suryo = taisyoKomoku_chk_List[i];
                        break;

                    case 3:
                        hyoshiTenkaiPrm.chk_tani = taisyoKomoku_chk_List[i];
                        break;

                    case 4:
                        hyoshiTenkaiPrm.chk_tanka = taisyoKomoku_chk_List[i];
                        break;

                    case 5:
                        hyoshiTenkaiPrm.chk_kingaku = taisyoKomoku_chk_List[i];
                        break;

                    case 6:
                        hyoshiTenkaiPrm.chk_biko = taisyoKomoku_chk_List[i];
                        break;

                    // The list is built from exactly seven captions, so this is reached only if
                    // more rows than that were read.
                    default:
                        break;
                }
            }

            // 画面を閉じる
            this.Close();
        }
        #endregion

        /// <summary>
        /// キャンセルボタンクリック処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">ルーティング イベント情報</param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // 画面を閉じる
            hyoshiTenkaiPrm = null;
            // Clearing the field lets the caller tell a cancelled dialog from a confirmed one by
            // checking hyoshiTenkaiPrm for null after the window closes.
            this.Close();
        }

        #region 汎用名称情報を取得する

        /// <summary>
        /// 汎用名称情報を取得する
        /// </summary>
        /// <returns>汎用名称情報</returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoName()
        {
            /** 汎用名称ワークを取得する **/
            List<UdtHanyoNamePrm> hanyoNamePrmList = new List<UdtHanyoNamePrm>();

            // 元Ｈ/底
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(1));

            // Only one request entry is sent, so the result holds the names for that single
            // category, which become the rows of the unit-price list.
            IEnumerable<UdtHanyoNameRet> HanyoNameRet = await GetHanyoNameList(hanyoNamePrmList);

            // A null result is passed on as is, and the Loaded handler treats it as a service
            // failure.
            if (HanyoNameRet == null) return null;

            return HanyoNameRet;
        }

        /// <summary>
        /// Wraps the requested parameters and the option code in a WsHanyoMeisho request. It sends
        /// the request through the shared EsHttpClient instance to the GetHanyoNameList service,
        /// with this window as the owner, and returns either null or the deserialized list of
        /// names.
        /// </summary>
        private async Task<IEnumerable<UdtHanyoNameRet>> GetHanyoNameList(List<UdtHanyoNamePrm> hanyoNamePrmList)
        {
            //Serviceへ渡すパラメータ
            WsHanyoMeisho req = new WsHanyoMeisho();
            //汎用名称ワークの内容
            req.HanyoMeishoList = hanyoNamePrmList;
            // The option code is sent along with the name parameters as part of every generic-name
            // request made from here.
            req.OptionCd = KengenUtility.GetOptionCode();

            //送信結果を受け取る。
            var response = await EsHttpClient.Instance.SendRequestAsync((Window)this, "Z010_HanyoName.svc/GetHanyoNameList", req);

            //応答メッセージからステータス値を抽出し、enumに格納
            var status = ServiceUtility.GetStatus(response);
            // The status string must match a member name of the enum, or Enum.Parse throws
            // ArgumentException. Only SUCCESS_ERR is turned into null; every other status falls
            // through to reading the response body.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status)
                                                                                   == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.SUCCESS_ERR)
            {
                //サーバーにて取得処理が失敗した場合はリターン
                return null;
            }

            //応答メッセージから汎用名称情報データを抽出する。
            IEnumerable<UdtHanyoNameRet> hanyoNameList = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);

            // The Loaded handler uses this collection directly as MTKubunList's ItemsSource.
            return hanyoNameList;
        }
        #endregion

        #region ビジュアルツリー操作
        /// <summary>
        /// 指定した種類の子コントロールを探す
        /// </summary>
        /// <typeparam name="T">取得したいコントロールの型</typeparam>
        /// <param name="obj">起点となる親コントロール</param>
        /// <returns>指定した種類の子コントロール</returns>
        private T FindVisualChild<T>(DependencyObject obj) where T : DependencyObject
        {
            // 子要素数を取得する
            var numberOfChildren = VisualTreeHelper.GetChildrenCount(obj);

            // The search is depth-first: each child's whole subtree is searched before the next
            // sibling is looked at. The result is the first match in that order, not necessarily
            // the shallowest one.
            for (int index = 0; index < numberOfChildren; index++)
            {
                // 要素を取得する
                DependencyObject child = VisualTreeHelper.GetChild(obj, index);

                // Non-matching children are searched recursively. A null child is simply skipped.
                if (child != null)
                {
                    if (child is T)
                    {
                        // 要素の型が探している型ならキャストする
                        return (T)child;
                    }
                    else
                    {
                        // 要素の型が探している型以外であれば、要素の子を検索する
                        T childOfChild = FindVisualChild<T>(child);

                        // A match found deeper in the tree stops the whole search at once.
                        // Otherwise the loop goes on with the next sibling, and null is returned
                        // only after every branch is exhausted.
                        if (childOfChild != null)
                        {
                            return childOfChild;
                        }
                    }
                }
            }

            // ここに来るなら見つからなかったのでnull
            return null;
        }
        #endregion
        #endregion

        #region RibbonWindow Methods
        /// <summary>
        /// 対象単価（元/底/預１～8）リストボックスのキャプション設定
        /// </summary>
        private void MTKubunList_ItemCaptionSetting()
        {
            //リストボックスの全アイテムを変更する
            if (MTKubunList.ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated)
            {
                //元～預8までをチェック
                for (int index = 0; index < MTKubunList.Items.Count; index++)
                {
                    // デフォルトチェック
                    // 0：元H ⇒ チェック
                    // 1：底H ⇒ チェック
                    // それ以降（預１～8）⇒ チェックなし
                    Boolean checkedFlg = (index < 2) ? true : false;

                    // リストアイテムを取得する
                    MTKubunList.SelectedIndex = index;
                    // Each row is selected and laid out first so its template is applied before
                    // the checkbox is looked up, the same as in the OK handler.
                    MTKubunList.UpdateLayout();
                    var container = MTKubunList.ItemContainerGenerator.ContainerFromIndex(index);
                    var item = container as ListBoxItem;

                    // A row whose container or ContentPresenter cannot be found keeps its current
                    // check state. For example, if row 1 is missed, 底H is not ticked by default.
                    if (item != null)
                    {
                        // データテンプレートを取得する
                        var contentPresenter = this.FindVisualChild<ContentPresenter>(item);
                        if (contentPresenter != null)
                        {
                            var dataTemplate = contentPresenter.ContentTemplate;

                            // データテンプレートからコントロールを再取得する
                            var taisyoTanka_chk = (KCheckBox)dataTemplate.FindName("taisyoTanka_chk", contentPresenter);

                            // デフォルト値を設定する
                            taisyoTanka_chk.IsChecked = checkedFlg;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 展開項目（名称～備考）リストボックスのキャプション設定
        /// </summary>
        private void KoumokuList_ItemCaptionSetting()
        {
            //リストボックスの全アイテムを変更する
            if (KoumokuList.ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated)
            {
                // Only row 0 (名称) starts unticked. Rows 1 to 6 (規格 through 備考) start ticked, so
                // with no changes OK passes validation and sets chk_name false and the other six
                // column flags true.
                for (int index = 0; index < KoumokuList.Items.Count; index++)
                {
                    // デフォルトチェック
                    // 0：名称 ⇒ チェックなし
                    // それ以降（規格～備考）⇒ チェック
                    Boolean checkedFlg = (index > 0) ? true : false;

                    // リストアイテムを取得する
                    KoumokuList.SelectedIndex = index;
                    // Rows are selected one by one to get their templates applied, so when this
                    // loop ends, the last column row is left selected.
                    KoumokuList.UpdateLayout();
                    var container = KoumokuList.ItemContainerGenerator.ContainerFromIndex(index);
                    var item = container as ListBoxItem;

                    if (item != null)
                    {
                        // データテンプレートを取得する
                        var contentPresenter = this.FindVisualChild<ContentPresenter>(item);
                        if (contentPresenter != null)
                        {
                            var dataTemplate = contentPresenter.ContentTemplate;

                            // データテンプレートからコントロールを再取得する
                            var taisyoKomoku_chk = (KCheckBox)dataTemplate.FindName("taisyoKomoku_chk", contentPresenter);

                            // デフォルト値を設定する
                            taisyoKomoku_chk.IsChecked = checkedFlg;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
