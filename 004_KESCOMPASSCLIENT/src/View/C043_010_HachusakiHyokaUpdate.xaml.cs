/*
 * Shows a dialog that registers a new evaluation for a 発注先 (supplier) or edits an existing one.
 * Whether the constructor receives null decides which mode is used. On load it fills four rating
 * combo boxes from one shared name list. In edit mode it then rereads the evaluation, looks up the
 * supplier code stored in it and builds the construction-record text, closing the dialog if any of
 * these reads fails. The supplier code box is checked and looked up whenever it loses focus or a
 * supplier is picked in the search dialog, and OK runs the checks again before the evaluation is
 * written through the web service. All screen data lives in one view model, which becomes the
 * DataContext only after loading succeeds.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C043_010_HachusakiHyokaUpdate.xaml の相互作用ロジック
    /// </summary>
    public partial class C043_010_HachusakiHyokaUpdate : KXamRibbonWindow
    {
        /// <summary>
        /// 画面表示区分
        /// </summary>
        private enum NEW_FLG { INSERT = 0, UPDATE };

        /// <summary>
        /// 「新規登録/編集」
        /// </summary>
        private readonly NEW_FLG newFlg;

        /// <summary>
        /// 発注先コード入力時の最終キー操作
        /// </summary>
        private Key writeHachusakiCdLastKey { get; set; }

        /// <summary>
        /// 汎用区分名称取得戻り値リスト
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> retHanyoNameList { get; set; }

        /// <summary>
        /// 発注先評価画面用のVM
        /// </summary>
        private VmHachusakiHyoka vmHachusakiHyoka { get; set; }

        #region 画面初期化
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="hachusakiHyokaInput">発注先評価</param>
        public C043_010_HachusakiHyokaUpdate(UdtHachusakiHyoka hachusakiHyokaInput)
        {
            // The controls are created from XAML before anything else runs. The view model built
            // below is not bound here; it is bound at the end of the Loaded handler.
            InitializeComponent();

            // 初期設定
            if (hachusakiHyokaInput == null)
            {
                // A null argument means a new registration. newFlg is readonly, so the mode fixed
                // here decides the title, the OK caption and every success or failure message for
                // the life of the window.
                this.newFlg = NEW_FLG.INSERT;
                this.vmHachusakiHyoka = new VmHachusakiHyoka();

                // 画面表示初期値
                // 発注先評価
                this.vmHachusakiHyoka.HachusakiHyoka = new UdtHachusakiHyoka();

                // 隠し項目
                // 匿名登録用チェックボックス
                this.vmHachusakiHyoka.HachusakiHyoka.TOKUMEI_FLG = false;

                // UPDATE_CD is set only in the insert branch. In edit mode the value comes from
                // the evaluation read back from the server, and the write service receives it as
                // part of the object.
                this.vmHachusakiHyoka.HachusakiHyoka.UPDATE_CD = "I";// 更新区分
            }
            else
            {
                // In edit mode the DeepCopy result is held only long enough to supply
                // HACHUSAKI_HYOKA_NO. setHachusakiHyokaInfAsync later replaces the whole
                // evaluation object with the one read from the server.
                this.newFlg = NEW_FLG.UPDATE;
                this.vmHachusakiHyoka = new VmHachusakiHyoka();

                this.vmHachusakiHyoka.HachusakiHyoka = CommonUtility.DeepCopy(hachusakiHyokaInput);
            }
        }

        /// <summary>
        /// 画面項目設定
        /// </summary>
        public override void setWindowText()
        {
            // The labels take their text from resource strings in both modes; only the title and
            // the OK caption below depend on the mode.
            this.hachusaki.Content = Resource.Display.TXT_HACHUSAKI;                // 発注先
            this.sogoHyoka.Content = Resource.Display.TXT_SOGO_HYOKA;               // 総合評価
            this.gyoshu.Content = Resource.Display.TXT_GYOSHU;                      // 業種
            this.senmonsei.Content = Resource.Display.TXT_SENMONSEI;                // 専門性
            this.jigyochiiki.Content = Resource.Display.TXT_JIGYOCHIIKI;            // 事業地域
            this.sekoJisekiBuken.Content = Resource.Display.TXT_SEKO_JISEKI_BUKEN;  // 施工実績物件
            this.hinshitsu.Content = Resource.Display.TXT_HINSHITSU;                // 品質
            this.kakaku.Content = Resource.Display.TXT_KAKAKU_LEVEL_INSHO;          // 価格レベル印象
            this.comment.Content = Resource.Display.TXT_COMMENT;                    // コメント
            this.tokumeiToko.Content = Resource.Display.TXT_TOKUME_TOKO;            // 匿名登録
            // The checkbox is given empty content, so the text next to it comes from the separate
            // tokumeiToko label.
            this.isTokumeiToko.Content = "";                                        // 匿名登録用チェックボックス
            this.cancel.Content = Resource.Display.BTN_CANCEL;                      // 閉じる

            // INSERT shows the new-registration title and button text, and UPDATE shows the edit
            // title with a plain OK caption. The default branch cannot be reached with the two
            // defined values.
            switch (this.newFlg)
            {
                case NEW_FLG.INSERT:
                    Title = Resource.Display.WC043_010_SHINKI_TOKO;                 // 発注評価情報「新規登録」
                    ok.Content = Resource.Display.BTN_SHINKI_TOKO;                  // 「新規登録」
                    break;

                case NEW_FLG.UPDATE:
                    Title = Resource.Display.WC043_010_HENSHU;                      // 発注評価情報「編集」
                    ok.Content = Resource.Display.BTN_OK;                           // 「OK」
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 画面ロード時処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生引数</param>
        private async void C043_010_Loaded(object sender, RoutedEventArgs e)
        {
            // コンボボックス設定
            if (!await this.setComboAsync())
            {
                // The combo items load first in both modes. On failure the dialog shows the
                // retrieval error and sets DialogResult to false, which closes a window opened
                // with ShowDialog. The return then skips binding.
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Stop);
                this.DialogResult = false;
                return;
            }

            // テキスト設定
            switch (this.newFlg)
            {
                // Edit mode runs three reads in a fixed order. The evaluation comes first because
                // it supplies the HACHUSAKI_CD that both the supplier lookup and the
                // construction-record lookup read.
                case NEW_FLG.UPDATE: // 編集
                    // 発注先評価情報の設定
                    if (!await this.setHachusakiHyokaInfAsync())
                    {
                        MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Stop);
                        this.DialogResult = false;
                        return;
                    }

                    // 発注先情報の設定
                    var retHachusaki = await this.getHachusakiInf();
                    // Only IS_EXCEPTION stops loading. NODATA_NG leaves the names blank and the
                    // code box red, but the window still opens so the user can correct the code.
                    if (retHachusaki == ServiceStatusConstant.C030_READ_MST_HACHUSAKI.IS_EXCEPTION)
                    {
                        MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Stop);
                        this.DialogResult = false;
                        return;
                    }

                    // 施工実績物件情報の設定
                    if (!await this.setSekoJisekiBukenListAsync())
                    {
                        // A null list from the service stops loading. An empty list counts as
                        // success and leaves the text blank.
                        MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Stop);
                        this.DialogResult = false;
                        return;
                    }
                    break;

                // New registrations skip all server reads, so the blank evaluation from the
                // constructor is bound as it is. After this switch the view model becomes the
                // DataContext, which is reached only when every earlier step succeeded.
                default: // 新規登録
                    break;
            }

            // 画面情報をバインド
            this.DataContext = this.vmHachusakiHyoka;
        }

        /// <summary>
        /// コンボボックス設定
        /// </summary>
        /// <returns>結果</returns>
        private async Task<bool> setComboAsync()
        {
            // 汎用区分名称取得
            List<UdtHanyoNamePrm> kbnMeiList = new List<UdtHanyoNamePrm>();
            // Only one category number is requested. The same number is passed below to pick that
            // category's entries out of the returned list.
            kbnMeiList.Add(new UdtHanyoNamePrm(8790));

            // 汎用情報を全て取得
            this.retHanyoNameList = await this.getHanyoNameListAsync(kbnMeiList);
            // getHanyoNameListAsync returns null when the service reports an exception status.
            if (this.retHanyoNameList == null)
            {
                return false;
            }

            // The filtered entries become the choices for all four rating combos.
            IEnumerable<UdtHanyoNameRet> hanyoNameList = HanyoNameUtility.GetHanyoNameList(this.retHanyoNameList, 8790, true);

            // 項目を設定
            if (hanyoNameList.Count() > 0)
            {
                // All four combos share one list instance, so every rating offers the same set of
                // choices.
                this.selectSogoHyoka.ItemsSource = hanyoNameList;
                this.selectSenmonsei.ItemsSource = hanyoNameList;
                this.selectHinshitsu.ItemsSource = hanyoNameList;
                this.selectKakaku.ItemsSource = hanyoNameList;
            }
            else
            {
                // An empty choice list counts as a load failure. With no choices, no rating could
                // be selected, and checkInputItem would then reject every save.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 汎用区分名称取得
        /// </summary>
        /// <param name="kbnMeiList">汎用名称</param>
        /// <returns>「汎用区分」と「名称」のコレクション 取得エラーの場合はnull</returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IEnumerable<UdtHanyoNamePrm> kbnMeiList)
        {
            // WebServiceに渡すパラメータを作成
            WsHanyoMeisho wsHanyoMeisho = new WsHanyoMeisho();
            // The request carries the category list together with the option code from
            // KengenUtility.
            wsHanyoMeisho.HanyoMeishoList = kbnMeiList;
            wsHanyoMeisho.OptionCd = KengenUtility.GetOptionCode();

            // 共通利用のEsHttpクラス
            EsHttpClient esHttpClient = EsHttpClient.Instance;

            // WebService(Z010_HanyoName.GetHanyoNameList）にリクエストを行う
            HttpResponseMessage response = await esHttpClient.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", wsHanyoMeisho);

            // WebServiceからのレスポンスステータスを取得
            string serviceStatus = ServiceUtility.GetStatus(response);

            // WebServiceからのレスポンスステータス判定
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), serviceStatus) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.IS_EXCEPTION)
            {
                // Enum.Parse throws on a status string that names no member of
                // Z010_GET_HANYO_NAME_LIST. Any status other than IS_EXCEPTION falls through to
                // reading the response body.
                return null;
            }

            // レスポンスオブジェクト取り出し
            var retHanyoName = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);

            // The caller stores this result in retHanyoNameList before filtering it.
            return retHanyoName;
        }

        /// <summary>
        /// 発注先評価情報を設定
        /// </summary>
        /// <returns>結果</returns>
        private async Task<bool> setHachusakiHyokaInfAsync()
        {
            // 共通利用のEsHttpクラス
            EsHttpClient esHttpClient = EsHttpClient.Instance;

            // WebService(C030_BukenUpdate.ReadHachusakiHyoka）にリクエストを行う
            HttpResponseMessage response = await esHttpClient.SendRequestAsync(this, "C030_BukenUpdate.svc/ReadHachusakiHyoka", (long)this.vmHachusakiHyoka.HachusakiHyoka.HACHUSAKI_HYOKA_NO);

            // WebServiceからのレスポンスステータスを取得
            string serviceStatus = ServiceUtility.GetStatus(response);

            // WebServiceからのレスポンスステータス判定
            if ((ServiceStatusConstant.C030_READ_MST_HACHUSAKI)Enum.Parse(typeof(ServiceStatusConstant.C030_READ_MST_HACHUSAKI), serviceStatus) == ServiceStatusConstant.C030_READ_MST_HACHUSAKI.IS_EXCEPTION)
            {
                // The status is parsed with the enum C030_READ_MST_HACHUSAKI, and only its
                // IS_EXCEPTION value counts as a failure here.
                return false;
            }

            // レスポンスオブジェクト取り出し
            this.vmHachusakiHyoka.HachusakiHyoka = ServiceUtility.GetResponseObject<UdtHachusakiHyoka>(response);

            // The object read here replaces the one set in the constructor, so every field bound
            // later shows the stored record.
            return true;
        }

        /// <summary>
        /// 施工実績物件情報を設定
        /// </summary>
        /// <returns>結果</returns>
        private async Task<bool> setSekoJisekiBukenListAsync()
        {
            // The lookup key is the current HACHUSAKI_CD, so callers must set the code before
            // calling.
            var sekoJisekiBukenList = await this.getSekoJisekiBukenListAsync(this.vmHachusakiHyoka.HachusakiHyoka.HACHUSAKI_CD);
            if (sekoJisekiBukenList == null)
            {
                // On failure the text is cleared so that buildings from an earlier code are not
                // shown next to a new one. Each caller decides whether to report the false result.
                this.vmHachusakiHyoka.SekoJisekiBuken = "";
                return false;
            }

            // レスポンスが空か判定
            if (sekoJisekiBukenList.Count() == 0)
            {
                // Having no records is a valid answer: the text is blanked and true is returned.
                this.vmHachusakiHyoka.SekoJisekiBuken = "";
                return true;
            }

            // The records are ordered by URIAGE_DT, newest first. For example, buildings A, B and
            // C, where B is newest and A oldest, produce the text B、C、A.
            var sortedSekoJisekiBukenList = sekoJisekiBukenList.OrderByDescending(x => x.URIAGE_DT).ToList();

            // 表示用データを作成
            var sekoJisekiBukenText = sortedSekoJisekiBukenList.First().TATEMONO_NM;
            // The loop starts at index 1 because the first name was placed without a leading
            // separator. Each later name is appended after 、.
            for (int sekoJisekiBukenListIndex = 1; sekoJisekiBukenListIndex < sortedSekoJisekiBukenList.Count(); sekoJisekiBukenListIndex++)
            {
                sekoJisekiBukenText += "、" + sortedSekoJisekiBukenList[sekoJisekiBukenListIndex].TATEMONO_NM;
            }

            this.vmHachusakiHyoka.SekoJisekiBuken = sekoJisekiBukenText;

            return true;
        }

        /// <summary>
        /// 施工実績物件情報を取得
        /// </summary>
        /// <param name="HachusakiCd">発注先コード</param>
        /// <returns>施工実績物件情報</returns>
        private async Task<IEnumerable<UdtSekoJisekiTatemono>> getSekoJisekiBukenListAsync(string HachusakiCd)
        {
            // 共通利用のEsHttpクラス
            EsHttpClient esHttpClient = EsHttpClient.Instance;

            // WebService(C030_BukenUpdate.ReadMstTatemonoSekoJiseki）にリクエストを行う
            HttpResponseMessage response = await esHttpClient.SendRequestAsync(this, "C030_BukenUpdate.svc/ReadMstTatemonoSekoJiseki", HachusakiCd);

            // WebServiceからのレスポンスステータスを取得
            string serviceStatus = ServiceUtility.GetStatus(response);

            // WebServiceからのレスポンスステータス判定
            if ((ServiceStatusConstant.C030_READ_SEKO_JISEKI_BUKEN)Enum.Parse(typeof(ServiceStatusConstant.C030_READ_SEKO_JISEKI_BUKEN), serviceStatus) == ServiceStatusConstant.C030_READ_SEKO_JISEKI_BUKEN.IS_EXCEPTION)
            {
                // Returning null tells an exception status apart from an empty result, and
                // setSekoJisekiBukenListAsync handles those two cases differently.
                return null;
            }

            // レスポンスオブジェクト取り出し
            return ServiceUtility.GetResponseObject<IEnumerable<UdtSekoJisekiTatemono>>(response);
        }
        #endregion

        #region イベント機能
        /// <summary>
        /// 発注先コード検索テキストボックスキー押下時処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生引数</param>
        private void writeHachusakiCd_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press in the code box overwrites this field. On focus loss it holds the
            // key that moved focus away, or the last key typed if the mouse moved focus.
            this.writeHachusakiCdLastKey = e.Key;
        }

        /// <summary>
        /// 発注先コード検索テキストボックスフォーカス解除時処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生引数</param>
        private async void writeHachusakiCd_LostFocus(object sender, RoutedEventArgs e)
        {
            // The code is checked and looked up before any button handler runs, so a search or OK
            // triggered below sees the refreshed supplier data.
            await this.setHachusaki();

            // Enter/Tab/ShiftTabで移動時に他ボタン押下関数を実行
            if (this.search.IsFocused)
            {
                // Reaching the search button by Tab only moves focus. Any other last key, such as
                // Enter, opens the search dialog from here.
                if (writeHachusakiCdLastKey != Key.Tab)
                {
                    this.search_Click(this.search, new System.Windows.RoutedEventArgs());
                }
            }
            else if (this.ok.IsFocused)
            {
                // When focus lands on OK, its handler runs whatever key was pressed, and it
                // validates and looks up the code once more.
                this.ok_Click(this.ok, new System.Windows.RoutedEventArgs());
            }
            else if (this.cancel.IsFocused)
            {
                // Cancel also runs directly. Afterwards the key is reset to None, so a later focus
                // loss without typing is not taken as a Tab.
                this.cancel_Click(this.cancel, new System.Windows.RoutedEventArgs());
            }

            // writeHachusakiCd_LostFocus関数処理後に押下ボタン関数を呼ばすためにキー操作を最後にする
            this.writeHachusakiCdLastKey = Key.None;
        }

        /// <summary>
        /// 発注先情報の設定
        /// </summary>
        /// <returns>処理結果</returns>
        private async Task setHachusaki()
        {
            // 発注先入力時の処理
            if (!string.IsNullOrEmpty(this.vmHachusakiHyoka.HachusakiHyoka.HACHUSAKI_CD) && this.checkHachusakiCd() == true)
            {
                // WebService(C030_BukenUpdate.ReadMstHachusaki）にリクエストを行う
                this.vmHachusakiHyoka.HachusakiHyoka.HACHUSAKI_CD = vmHachusakiHyoka.HachusakiHyoka.HACHUSAKI_CD.PadLeft(6, '0');
                // The code was just padded on the left with zeros to six characters, so 123
                // becomes 000123, and a code that is already six characters long is unchanged. The
                // lookup and the value shown in the box both use the padded form.
                var retHachusaki = await getHachusakiInf();

                // 取得エラー・データ無し時
                if (retHachusaki == ServiceStatusConstant.C030_READ_MST_HACHUSAKI.IS_EXCEPTION ||
                    retHachusaki == ServiceStatusConstant.C030_READ_MST_HACHUSAKI.NODATA_NG)
                {
                    // On an exception or an unknown code, getHachusakiInf has already blanked the
                    // fields and drawn the red border, so nothing more is done here.
                    return;
                }

                // 施工実績物件情報の設定
                await this.setSekoJisekiBukenListAsync();

                // 対象項目を元の色に戻す
                ((TextBox)this.writeHachusakiCd).BorderBrush = (SolidColorBrush)new BrushConverter().ConvertFromString(@"#FFABADB3");

                // On this path the result of the construction-record read is not checked; a failed
                // read only leaves the text blank. The border was reset to the fixed colour string
                // this file uses for the normal state.
                return;
            }

            // 情報を空白に戻す
            this.vmHachusakiHyoka.HachusakiNm = "";
            // Reached when the code is empty or longer than six Shift_JIS bytes. The supplier
            // fields are cleared and the box gets a red border, and no request is sent.
            this.vmHachusakiHyoka.GyoshuNm = "";
            this.vmHachusakiHyoka.JigyochiikiNm = "";
            this.vmHachusakiHyoka.SekoJisekiBuken = "";

            // 発注先コード入力欄を「エラー枠」にする
            ((TextBox)this.writeHachusakiCd).BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
        }

        /// <summary>
        /// 発注先コードバイト数判定
        /// </summary>
        /// <returns>true = 正常 / false = エラー</returns>
        private bool checkHachusakiCd()
        {
            // Shift-JISエンコーディングを取得
            Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");

            // バイト数を調べる
            if (!string.IsNullOrEmpty(this.vmHachusakiHyoka.HachusakiHyoka.HACHUSAKI_CD) && sjisEnc.GetByteCount(this.vmHachusakiHyoka.HachusakiHyoka.HACHUSAKI_CD) > 6)
            {
                // Shift_JIS counts a half-width character as one byte and a full-width character
                // as two. Six ASCII digits therefore pass, while four full-width characters (eight
                // bytes) fail.
                return false; // バイト数が6を超えていたらfalse
            }

            // An empty or null code also returns true; callers test for emptiness separately.
            return true; // バイト数が6以内ならtrue
        }

        /// <summary>
        /// 発注先情報を取得・設定
        /// </summary>
        /// <returns>処理結果</returns>
        private async Task<ServiceStatusConstant.C030_READ_MST_HACHUSAKI> getHachusakiInf()
        {
            // 発注先入力欄が空の場合
            if (string.IsNullOrEmpty(this.vmHachusakiHyoka.HachusakiHyoka.HACHUSAKI_CD))
            {
                // An empty code returns without a request and is reported as NODATA_NG, the same
                // as an unknown code.
                this.vmHachusakiHyoka.HachusakiNm = "";
                this.vmHachusakiHyoka.GyoshuNm = "";
                this.vmHachusakiHyoka.JigyochiikiNm = "";
                this.vmHachusakiHyoka.SekoJisekiBuken = "";

                // 発注先コード入力欄を「エラー枠」にする
                ((TextBox)this.writeHachusakiCd).BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);

                return ServiceStatusConstant.C030_READ_MST_HACHUSAKI.NODATA_NG;// データ取得エラー
            }

            // 共通利用のEsHttpクラス
            EsHttpClient esHttpClient = EsHttpClient.Instance;

            // WebService(C030_BukenUpdate.ReadMstHachusaki）にリクエストを行う
            HttpResponseMessage response = await esHttpClient.SendRequestAsync(this, "C030_BukenUpdate.svc/ReadMstHachusaki", this.vmHachusakiHyoka.HachusakiHyoka.HACHUSAKI_CD);

            // WebServiceからのレスポンスステータスを取得
            string serviceStatus = ServiceUtility.GetStatus(response);

            // WebServiceからのレスポンスステータス判定
            if ((ServiceStatusConstant.C030_READ_MST_HACHUSAKI)Enum.Parse(typeof(ServiceStatusConstant.C030_READ_MST_HACHUSAKI), serviceStatus) == ServiceStatusConstant.C030_READ_MST_HACHUSAKI.IS_EXCEPTION)
            {
                // 発注先の情報を削除
                this.vmHachusakiHyoka.HachusakiNm = "";
                // The exception status and the no-data status clear the same four fields and mark
                // the box red. They return different values so that callers can show different
                // messages.
                this.vmHachusakiHyoka.GyoshuNm = "";
                this.vmHachusakiHyoka.JigyochiikiNm = "";
                this.vmHachusakiHyoka.SekoJisekiBuken = "";

                // 発注先コード入力欄を「エラー枠」にする
                ((TextBox)this.writeHachusakiCd).BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);

                return ServiceStatusConstant.C030_READ_MST_HACHUSAKI.IS_EXCEPTION; // 例外エラー
            }
            else if ((ServiceStatusConstant.C030_READ_MST_HACHUSAKI)Enum.Parse(typeof(ServiceStatusConstant.C030_READ_MST_HACHUSAKI), serviceStatus) == ServiceStatusConstant.C030_READ_MST_HACHUSAKI.NODATA_NG)
            {
                // 発注先の情報を削除
                this.vmHachusakiHyoka.HachusakiNm = "";
                this.vmHachusakiHyoka.GyoshuNm = "";
                this.vmHachusakiHyoka.JigyochiikiNm = "";
                this.vmHachusakiHyoka.SekoJisekiBuken = "";

                // 発注先コード入力欄を「エラー枠」にする
                ((TextBox)this.writeHachusakiCd).BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);

                return ServiceStatusConstant.C030_READ_MST_HACHUSAKI.NODATA_NG; // データ無し
            }

            // レスポンスオブジェクト取り出し
            var getHachusaki = ServiceUtility.GetResponseObject<UdtHachusaki>(response);

            // 対象項目を元の色に戻す
            ((TextBox)this.writeHachusakiCd).BorderBrush = (SolidColorBrush)new BrushConverter().ConvertFromString(@"#FFABADB3");

            // 入力値を発注先情報へ設定
            this.vmHachusakiHyoka.HachusakiNm = getHachusaki.HACHUSAKI_NM;
            // Only the three display names come from this record. The construction-record text is
            // filled separately by setSekoJisekiBukenListAsync.
            this.vmHachusakiHyoka.GyoshuNm = getHachusaki.GYOSHU_NM;
            this.vmHachusakiHyoka.JigyochiikiNm = getHachusaki.JIGYOCHIIKI_NM;

            // Any status other than IS_EXCEPTION and NODATA_NG reaches this point and is reported
            // as IS_OK.
            return ServiceStatusConstant.C030_READ_MST_HACHUSAKI.IS_OK;
        }

        /// <summary>
        /// 発注先検索ボタン押下時処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生引数</param>
        private async void search_Click(object sender, RoutedEventArgs e)
        {
            // 発注先検索画面表示（選択モード）
            var c040_010 = new C040_010_HachusakiKensaku(C040_010_HachusakiKensaku.SHORI_MODE.SELECT);
            // The search dialog opens in selection mode with this window as its owner. Its
            // selectHachusaki is read only when ShowDialog returns true.
            c040_010.Owner = this;
            var pdiRet = c040_010.ShowDialog();

            if (pdiRet == true)
            {
                // 発注先情報設定
                this.vmHachusakiHyoka.HachusakiHyoka.HACHUSAKI_CD = c040_010.selectHachusaki.HACHUSAKI_CD;
                // The selected record supplies the code and the names directly, so this path makes
                // no ReadMstHachusaki request and no byte-length check.
                this.vmHachusakiHyoka.HachusakiNm = c040_010.selectHachusaki.HACHUSAKI_NM;
                this.vmHachusakiHyoka.GyoshuNm = c040_010.selectHachusaki.GYOSHU_NM;
                this.vmHachusakiHyoka.JigyochiikiNm = c040_010.selectHachusaki.JIGYOCHIIKI_NM;

                // 対象項目を元の色に戻す
                ((TextBox)this.writeHachusakiCd).BorderBrush = (SolidColorBrush)new BrushConverter().ConvertFromString(@"#FFABADB3");

                // 施工実績物件情報の設定
                if (!await this.setSekoJisekiBukenListAsync())
                {
                    // A failed construction-record read only shows a message. The chosen supplier
                    // stays in place and the dialog stays open.
                    MessageBox.Show(Resource.Message.EZ999_011, Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Stop);
                }
            }
        }

        /// <summary>
        /// OKボタン押下時の処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生引数</param>
        private async void ok_Click(object sender, RoutedEventArgs e)
        {
            // Validation runs first and also refreshes the supplier lookup. The write is tried
            // only when every check passes.
            if (await this.checkInputItem() == true)
            {
                // 発注先新規登録・編集
                if (await this.updateHachusakiHyoka(this.vmHachusakiHyoka.HachusakiHyoka) == false)
                {
                    string message = null;
                    string title = null;

                    // The failure message follows the mode fixed in the constructor. The return
                    // keeps the window open so the user can try again.
                    switch (this.newFlg)
                    {
                        case NEW_FLG.INSERT:
                            message = Resource.Message.EC043_002;// 登録処理に失敗しました。
                            title = Resource.Display.DLG_TOROKU_SHIPAI;// 登録失敗
                            break;
                        case NEW_FLG.UPDATE:
                            message = Resource.Message.EC043_003;// 編集処理に失敗しました。
                            title = Resource.Display.DLG_HENSHU_SHIPAI;// 編集失敗
                            break;
                    }

                    MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Stop);

                    return;
                }

                string messageComp = null;
                string titleComp = null;

                // On success a completion message for the current mode is shown before the dialog
                // closes.
                switch (this.newFlg)
                {
                    case NEW_FLG.INSERT:
                        messageComp = Resource.Message.IC043_001; // 登録が完了しました。
                        titleComp = Resource.Display.DLG_TOROKU_KANRYO;// 登録完了
                        break;
                    case NEW_FLG.UPDATE:
                        messageComp = Resource.Message.IC043_002; // 編集が完了しました。
                        titleComp = Resource.Display.DLG_HENSHU_KANRYO;// 編集完了
                        break;
                }

                MessageBox.Show(messageComp, titleComp, MessageBoxButton.OK, MessageBoxImage.Information);

                // ShowDialog returns this true value to the code that opened the dialog, which
                // tells it the evaluation was written.
                this.DialogResult = true;
            }
        }

        /// <summary>
        /// 入力データのチェック結果
        /// </summary>
        /// <returns>チェック結果</returns>
        private async Task<bool> checkInputItem()
        {
            // 検索条件入力欄のチェック
            if (string.IsNullOrEmpty(this.vmHachusakiHyoka.HachusakiHyoka.HACHUSAKI_CD))
            {
                // The checks run in a fixed order and stop at the first failure, each with its own
                // message: empty code, byte length, supplier lookup, then the four ratings.
                MessageBox.Show("発注先コードを入力してください。", Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Stop);
                return false; // OKから進まない（ここで終わる）
            }

            // The byte limit is the one in checkHachusakiCd, so full-width input fails even when
            // it is under six characters long.
            if (this.checkHachusakiCd() == false)
            {
                MessageBox.Show("発注先コードは半角6文字までで入力してください。", Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Stop);
                return false; // OKから進まない（ここで終わる）
            }

            // 発注先情報設定
            this.vmHachusakiHyoka.HachusakiHyoka.HACHUSAKI_CD = vmHachusakiHyoka.HachusakiHyoka.HACHUSAKI_CD.PadLeft(6, '0');
            // The code was padded to six characters just before this lookup, so the saved
            // evaluation carries the padded form. The lookup also refreshes the displayed names.
            var retHachusaki = await getHachusakiInf();
            // An unknown code blocks saving with its own message.
            if (retHachusaki == ServiceStatusConstant.C030_READ_MST_HACHUSAKI.NODATA_NG)
            {
                MessageBox.Show("入力された発注先コードは存在しません。存在する発注先コードを設定してください。", Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Stop);
                return false; // OKから進まない（ここで終わる）
            }

            // An exception during the lookup reuses the save-failure message for the current mode,
            // because the save cannot go ahead.
            if (retHachusaki == ServiceStatusConstant.C030_READ_MST_HACHUSAKI.IS_EXCEPTION)
            {
                string message = null;
                string title = null;

                switch (this.newFlg)
                {
                    case NEW_FLG.INSERT:
                        message = Resource.Message.EC043_002;// 登録処理に失敗しました。
                        title = Resource.Display.DLG_TOROKU_SHIPAI;// 登録失敗
                        break;
                    case NEW_FLG.UPDATE:
                        message = Resource.Message.EC043_003;// 編集処理に失敗しました。
                        title = Resource.Display.DLG_HENSHU_SHIPAI;// 編集失敗
                        break;
                }

                MessageBox.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Stop);
                return false; // OKから進まない（ここで終わる）
            }

            // Each of the four ratings must have a value, and a null category stops the save at
            // the first missing one.
            if (this.vmHachusakiHyoka.HachusakiHyoka.SOGO_HYOKA_KBN == null)
            {
                MessageBox.Show("総合評価を選択してください。", Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Stop);
                return false; // OKから進まない（ここで終わる）
            }

            if (this.vmHachusakiHyoka.HachusakiHyoka.SENMONSEI_HYOKA_KBN == null)
            {
                MessageBox.Show("専門性評価を選択してください。", Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Stop);
                return false; // OKから進まない（ここで終わる）
            }

            if (this.vmHachusakiHyoka.HachusakiHyoka.HINSHITSU_HYOKA_KBN == null)
            {
                MessageBox.Show("品質(発注満足度)評価を選択してください。", Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Stop);
                return false; // OKから進まない（ここで終わる）
            }

            if (this.vmHachusakiHyoka.HachusakiHyoka.KAKAKU_HYOKA_KBN == null)
            {
                MessageBox.Show("価格レベル印象評価を選択してください。", Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Stop);
                return false; // OKから進まない（ここで終わる）
            }

            return true;
        }

        /// <summary>
        /// 発注先評価の登録・更新
        /// </summary>
        /// <param name="data">発注先評価マスタ</param>
        /// <returns>処理結果</returns>
        private async Task<bool> updateHachusakiHyoka(UdtHachusakiHyoka data)
        {
            // 共通利用のEsHttpクラス
            EsHttpClient esHttpClient = EsHttpClient.Instance;

            // WebService(C030_BukenUpdate.WriteMstHachusakiHyoka）にリクエストを行う
            HttpResponseMessage response = await esHttpClient.SendRequestAsync(this, "C030_BukenUpdate.svc/WriteMstHachusakiHyoka", data);

            // WebServiceからのレスポンスステータスを取得
            string serviceStatus = ServiceUtility.GetStatus(response);

            // WebServiceからのレスポンスステータス判定
            if ((ServiceStatusConstant.C030_WRITE_HACHUSAKI_HYOKA)Enum.Parse(typeof(ServiceStatusConstant.C030_WRITE_HACHUSAKI_HYOKA), serviceStatus) == ServiceStatusConstant.C030_WRITE_HACHUSAKI_HYOKA.DB_ERR)
            {
                // Only DB_ERR counts as a failure. Any other status of C030_WRITE_HACHUSAKI_HYOKA
                // is reported as success.
                return false;
            }

            return true;
        }

        /// <summary>
        /// キャンセルボタン押下時の処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生引数</param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Setting false closes a dialog opened with ShowDialog without writing anything.
            this.DialogResult = false;
        }
        #endregion
    }
}
