/*
 * A WPF dialog that gathers a conversion rate for a project record and posts it to a web service.
 * The constructor seeds a VmChangeRateInf object. The Loaded handler binds that object as the
 * DataContext and fills the unit and rounding combo boxes from a name-list service. The project
 * can be swapped through a selection dialog. OK validates the rate and digit boxes, sends the same
 * object to the change-rate service, shows the result and closes with DialogResult true. Cancel
 * simply closes.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary> 
    /// X020_010_ChangeRate.xaml の相互作用ロジック
    /// </summary> 
    public partial class X020_010_ChangeRate : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region プロパティ
        /// <summary> 
        /// 換算レート情報 
        /// </summary> 
        private VmChangeRateInf rateInf { get; set; }

        /// <summary>開始画面初期値 </summary> 
        private readonly decimal init = 1; 
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pbInf">物件情報(新規作成時はnull) </param>
        public X020_010_ChangeRate(UdtIOProjectBukenInf pbInf)
        {
            InitializeComponent();
            // The object is created and seeded here, before Loaded sets it as DataContext, so the
            // controls show these values when they first bind.
            rateInf = new VmChangeRateInf();
            // 国コードは「日本」で初期化
            rateInf.ToMotoTeiKbn = 0;
            // Both the To and From kinds start at 0.
            rateInf.FromMotoTeiKbn = 0;
            // 換算レートは「1」で初期化
            rateInf.KanzanRate = init;
            // 物件情報
            if (pbInf != null)
            {
                // A null argument means new creation, so BukenName and BukenNo stay unset until a
                // project is picked with the select button.
                setBukenInf(pbInf);
            }
        }
        #endregion

        #region 物件情報表示
        /// <summary>
        /// 物件情報の表示を行う。
        /// </summary>
        private void setBukenInf(UdtIOProjectBukenInf pbInf)
        {
            // The two name parts are joined with no separator, for example "A" + "B" gives "AB". A
            // null part is treated as an empty string by string concatenation.
            rateInf.BukenName = pbInf.BUKEN_NM_1 + pbInf.BUKEN_NM_2;
            rateInf.BukenNo = pbInf.BUKEN_NO;
        }
        #endregion

        #region 表示文字列
        public override void setWindowText()
        {
            Title = Display.WIN_X020_010;
            // The button caption is a format string whose placeholder is filled with the project
            // caption text.
            select.Content = string.Format(Display.BTN_BUKEN_SELECT, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            outputTxt.Content = Display.TXT_OUTPUT_KANZAN;
            inputTxt.Content = Display.TXT_INPUT_KANZAN;
            rateTxt.Content = Display.TXT_RATE_KANZAN;
            equalTxt.Content = Display.TXT_SIGN_EQUAL;
            multiplyTxt.Content = Display.TXT_SIGN_MULTIPICATION;
            hasuChoseiTxt.Content = Display.TXT_HASU_CHOSEI;
            shosuKetaTxt.Content = Display.TXT_SHOSU_KETA;
            marumeKbnTxt.Content = Display.TXT_MARUME_KBN;
            ok.Content = Display.BTN_OK;
            cancel.Content = Display.BTN_CANCEL;
        } 
        #endregion

        #region Loadedイベント
        /// <summary>
        /// Loadedイベントです
        /// </summary>
        private async void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The DataContext is set before awaiting the combo load, so the seeded values are
            // already bound while the service call runs.
            DataContext = this.rateInf;
            var result = await setComboBox();
            // コンボボックス設定に失敗した場合エラー
            if (!result)
            {
                // Setting DialogResult to false on a window opened with ShowDialog closes it, so a
                // failed load ends the dialog.
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                DialogResult = false;
            }
        }
        #endregion

        #region コンボボックス設定
        /// <summary>
        /// コンボボックスの設定を行う
        /// </summary>
        /// <returns></returns>
        private async Task<bool> setComboBox()
        {
            // Codes 1 and 90 are requested in one call, and the reply is split by those same codes
            // below.
            var param = new System.Collections.Generic.List<UdtHanyoNamePrm>();          // 汎用名称V情報リスト                 
            param.Add(new UdtHanyoNamePrm(1));
            param.Add(new UdtHanyoNamePrm(90));
            var nameInf = new WsHanyoMeisho();
            nameInf.HanyoMeishoList = param;
            nameInf.OptionCd = KengenUtility.GetOptionCode();

            var client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", nameInf);

            string resClass = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status string is not a member of the enum. Only Z010_ERROR
            // counts as failure, and every other status takes the default branch.
            switch ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), resClass))
            {
                // エラー時
                case ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.Z010_ERROR:
                    return false;

                // 正常終了
                default:
                    // 単位区分のコンボ設定
                    var kanriKbn = ServiceUtility.GetResponseObject<System.Collections.Generic.IEnumerable<UdtHanyoNameRet>>(response);
                    // One list feeds both the output and input combos, so they offer the same
                    // entries.
                    var unitKbn = HanyoNameUtility.GetHanyoNameList(kanriKbn, 1, false);
                    output.ItemsSource = unitKbn;
                    input.ItemsSource = unitKbn;
                    // 丸め区分のコンボ設定
                    var marume = HanyoNameUtility.GetHanyoNameList(kanriKbn, 90, false);
                    marumeKbn.ItemsSource = marume;
                    // The first rounding entry is preselected so MarumeKbn has a value before
                    // relationCheck reads it.
                    marumeKbn.SelectedIndex = 0;
                    return true;
            }
        }
        #endregion

        #region 物件選択ボタン押下イベント
        private void select_Click(object sender, RoutedEventArgs e)
        {
            // 物件選択ウィンドウ
            C010_010_ProjectBuken window = new C010_010_ProjectBuken(C010_010_ProjectBuken.EDIT_FLG.UPDATE, false);
            // ShowDialog returns a nullable bool, so only an explicit true replaces the project
            // shown.
            var dialogResult = window.ShowDialog();
            if (dialogResult == true)
            {
                // リストの行選択OKの場合
                setBukenInf(window.BukenInf);
            }
        }
        #endregion

        #region OKボタン押下イベント
        /// <summary>
        /// OKボタン押下イベントです
        /// </summary>
        private async void ok_Click(object sender, RoutedEventArgs e)
        {
            // 画面項目チェック
            if (!inputCheck())
            {
                return;
            }

            var client = EsHttpClient.Instance;
            // The bound rateInf object itself is sent, so the values the user edited reach the
            // service through data binding.
            HttpResponseMessage response = await client.SendRequestAsync(this, "X020_ChangeRate.svc/ChangeRate", this.rateInf);

            string resClass = ServiceUtility.GetStatus(response);

            // As with the name-list call, an unknown status string makes Enum.Parse throw. Any
            // status other than X020_ERROR is reported as a successful update.
            switch ((ServiceStatusConstant.X020_CHANGE_RATE)Enum.Parse(typeof(ServiceStatusConstant.X020_CHANGE_RATE), resClass))
            {
                // エラー時
                case ServiceStatusConstant.X020_CHANGE_RATE.X020_ERROR:
                    MessageBox.Show(Resource.Message.EX020_001, Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    break;

                // 更新時
                default:
                    MessageBox.Show(Resource.Message.IX020_001, Resource.Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
                    break;
            }

            // Both switch branches reach this line, so the dialog closes with true after either
            // message.
            this.DialogResult = true;
        }
        #endregion

        #region 画面項目チェック
        /// <summary>
        /// 画面項目チェック
        /// </summary>
        /// <returns></returns>
        private bool inputCheck()
        {
            // 単位チェック
            if (!unitCheck())
            {
                // The rate check runs first, and the first failed check stops validation after its
                // message, so only one warning shows at a time.
                return false;
            }
            // 関連チェック
            if (!relationCheck())
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 単位チェック
        /// <summary>
        /// 単位チェックを行う
        /// </summary>
        /// <returns></returns>
        private bool unitCheck()
        {
            // 1つでも入力がない場合
            if (string.IsNullOrEmpty(rate.Text))
            {
                // Each failure warns, moves focus to the offending box and returns false, so
                // ok_Click sends nothing.
                MessageBox.Show(Resource.Message.WX020_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                rate.Focus();
                return false;
            }

            decimal rateNo;

            // 数字が解析できない場合
            if (!decimal.TryParse(rate.Text, out rateNo))
            {
                // TryParse uses the current culture. The parsed number is only used to test the
                // text, for example "1.5" passes and "abc" fails.
                MessageBox.Show(Resource.Message.WX020_003, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                rate.Focus();
                return false;
            }

            return true;
        }
        #endregion

        #region 関連チェック
        /// <summary>
        /// 関連チェックを行う
        /// </summary>
        /// <returns></returns>
        private bool relationCheck()
        {
            int keta;
            // When MarumeKbn is 9, the digit box is not checked at all. For any other value it
            // must be non-empty and parse as an int, so "2" passes and "2.5" fails.
            if (rateInf.MarumeKbn != 9)
            {
                if (string.IsNullOrEmpty(shosuKeta.Text))
                {
                    MessageBox.Show(Resource.Message.WX020_002, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    shosuKeta.Focus();
                    return false;
                }

                if (!int.TryParse(shosuKeta.Text, out keta))
                {
                    MessageBox.Show(Resource.Message.WX020_004, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    shosuKeta.Focus();
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 中止ボタン押下イベント
        /// <summary>
        /// 中止ボタン押下イベントです
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closing without setting DialogResult makes ShowDialog return false to the caller.
            this.Close();
        }
        #endregion
    }
}
