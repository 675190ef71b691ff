/*
 * Code-behind for a dialog that copies or clears data between stages of the detail rows passed in
 * as target. The mode given to the constructor drives every step. The Loaded handler builds the
 * VmMotoTeiCopyClear view model, sets default item flags, shows or hides controls, and fills the
 * source and destination lists from the name list. setWindowText sets the title and labels to
 * match. OK runs inputCheck, asks for confirmation, may run a server-side quantity check, then
 * update posts the view model to the CopyMotoTei or ClearMotoTei endpoint. The mode and vmMotoTei
 * are shared across these steps, so the Loaded handler must run before OK is handled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Windows.Controls.Primitives;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Utility;

/*
 * File Name       : E010_230_MotoTeiCopyClear.xaml.cs
 * Outline         : 本工程複写・クリア画面
 */
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_230_MotoTeiCopyClear.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_230_MotoTeiCopyClear : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region MODE列挙子
        /// <summary>
        /// MODE列挙子
        /// 移動区分と同じ順番に定義
        /// </summary>
        public enum MODE
        {
            /// <summary>
            /// Members take implicit values 0 to 6 in declaration order, so reordering them shifts
            /// every value; within this class a mode is only compared, never cast to an int.
            /// </summary>
            COPY,       //複写
            CLEAR,      //クリア
            COPY_FROM_KAKUTEI,  //確定から削除
            COPY_FROM_SAGYO1,   //作業1から削除
            COPY_TO_SAGYO2,     //作業2へ計上
            COPY_SPC_TO_SPC,    //作業２から作業３へ移動
            COPY_TANI_BIKOU,    //単位＆備考複写
        }
        #endregion

        #region メンバ変数
        /// <summary>
        /// Only the first BukenInf entry's MITSUMORICODE_TXT is read from this, and only on the
        /// DALRIVO option paths in the Loaded handler and update.
        /// </summary>
        private WsBukenInitializeInf BukenInitializeInf { get; set; }
        private MODE mode { get; set; }
        private VmMotoTeiCopyClear vmMotoTei { get; set; }
        /// <summary>
        /// Stored as passed and handed to vmMotoTei.Target on load, so it reaches the server in the
        /// copy or clear request.
        /// </summary>
        private IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> target { get; set; }
        /// <summary>
        /// Source for both the input and output lists; items are filtered on HANYO_MEISHO_KBN and
        /// sorted on DISP_NO, and positional selections rely on the order of this sequence.
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> hanyoList { get; set; }
        /// <summary>
        /// Set by the caller; it only takes effect if assigned before setWindowText runs. The four
        /// stage-moving modes fall back to the default title when it is null, while COPY_TANI_BIKOU
        /// assigns it directly.
        /// </summary>
        public string windowTitleName { get; set; }

        /// <summary>
        /// 除外対象の移動区分
        /// </summary>
        private IEnumerable<int?> JOGAI_MOTOTEI_KBN
        {
            // A new array is built on every read, and the list filters call this getter once per
            // item while filtering.
            get
            {
                // Returns the HANYO_MEISHO_KBN values to drop from a filtered list; for example,
                // COPY_TO_SAGYO2 returns {0, 2}, so items with kbn 0 or 2 are removed.
                // COPY_TANI_BIKOU reaches the default case and excludes nothing.
                switch (this.mode)
                {
                    case MODE.COPY:     // 複写
                        return new int?[] { };

                    case MODE.CLEAR:    // 本工程クリア
                        ClientConstant.OPT_CODE optCode = ((App)System.Windows.Application.Current).OptionCode;
                        // Exclusion for CLEAR depends on the application option code: {0, 1} when
                        // it equals 2, otherwise nothing.
                        if (optCode == (ClientConstant.OPT_CODE)2)
                        {
                            return new int?[] { 0, 1 };
                        }
                        else
                        {
                            return new int?[] { };
                        }
                    case MODE.COPY_FROM_KAKUTEI:    // 確定から削除
                        return new int?[] { 0, 1 };

                    case MODE.COPY_FROM_SAGYO1: // 作業1から削除
                        return new int?[] { 0, 1 };

                    case MODE.COPY_TO_SAGYO2:   // 作業2へ計上
                        return new int?[] { 0, 2 };

                    case MODE.COPY_SPC_TO_SPC:   // 作業2から作業3へ移動
                        return new int?[] { 0, 1 };
                    default:
                        return new int?[] { };
                }
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public E010_230_MotoTeiCopyClear(MODE mode, IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> target, IEnumerable<UdtHanyoNameRet> lst, WsBukenInitializeInf BukenInitializeInf)
        {
            InitializeComponent();
            this.mode = mode;
            // Kept as the same sequence the caller passed.
            this.target = target;
            this.hanyoList = (IEnumerable<UdtHanyoNameRet>)CommonUtility.DeepCopy(lst);
            this.BukenInitializeInf = (WsBukenInitializeInf)CommonUtility.DeepCopy(BukenInitializeInf);
        }
        #endregion

        #region 画面イベント
        /// <summary>
        /// 画面ロードイベント
        /// </summary>
        private void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            IEnumerable<UdtHanyoNameRet> hanyoListNoNull;
            #region フラグＳＥＴ
            // フラグ取得用ビュー作成
            vmMotoTei = new VmMotoTeiCopyClear();
            vmMotoTei.Target = target;
            // デフォルトチェック
            vmMotoTei.SuryoFlg = true;
            vmMotoTei.TaniFlg = true;
            vmMotoTei.TankaFlg = true;
            vmMotoTei.BikoFlg = true;
            switch (mode)
            {
                case MODE.CLEAR:    // クリア
                    // CLEAR shrinks the window and collapses the output row, and it hides the
                    // relation checkbox without setting RelationFlg.
                    this.Height -= 75;
                    this.outputArea.Height = new GridLength(0);     // 変更欄は非表示にしておく
                    this.relation.Visibility = Visibility.Collapsed;    // エラー回避のため紐付け解除は非表示
                    break;
                case MODE.COPY:     // 複写
                case MODE.COPY_FROM_KAKUTEI:    // 確定から削除
                case MODE.COPY_FROM_SAGYO1:     // 作業1から削除
                case MODE.COPY_TO_SAGYO2:       // 作業2へ計上
                case MODE.COPY_SPC_TO_SPC:      // 作業2から作業3へ移動
                    // 初期表示の紐付け解除＝ON
                    vmMotoTei.RelationFlg = true;
                    break;
                // Quantity and price are turned off, unit and remarks forced on, and tani2/biko2
                // are shown in place of tani/biko. Relation is turned off and hidden, so the
                // empty-selection check in inputCheck still passes through TaniFlg and BikoFlg.
                case MODE.COPY_TANI_BIKOU:      //単位＆備考複写
                    vmMotoTei.SuryoFlg = false;
                    this.suryo.Visibility = Visibility.Collapsed;
                    vmMotoTei.TaniFlg = true;
                    this.tani.Visibility = Visibility.Collapsed;
                    this.tani2.Visibility = Visibility.Visible;
                    vmMotoTei.TankaFlg = false;
                    this.tanka.Visibility = Visibility.Collapsed;
                    vmMotoTei.BikoFlg = true;
                    this.biko.Visibility = Visibility.Collapsed;
                    this.biko2.Visibility = Visibility.Visible;
                    vmMotoTei.RelationFlg = false;
                    this.relation.Visibility = Visibility.Collapsed;

                    break;
            }
            // Assigned only after every flag for the mode has been set.
            this.DataContext = vmMotoTei;
            #endregion
            hanyoListNoNull = hanyoList;
            #region リストのセット

            // Fills and preselects the two lists per mode; SelectedIndex picks by position in the
            // given sequence, SelectedValue picks by item value.
            switch (mode)
            {
                case MODE.COPY_FROM_KAKUTEI:    // 確定から削除

                    inputList.ItemsSource = hanyoListNoNull;
                    // Index 0 refers to the first item of the unfiltered name list, and the list
                    // is then locked.
                    inputList.SelectedIndex = 0;   // 確定を選択状態にする
                    inputList.IsEnabled = false;      // 選択できないようにする
                    // Drops kbn 0 and 1 and sorts by DISP_NO; with items of kbn 0, 1, 2, 3 only 2
                    // and 3 remain, and index 0 selects whichever of them has the lower DISP_NO.
                    outputList.ItemsSource = hanyoListNoNull.Where(x => !JOGAI_MOTOTEI_KBN.Contains(x.HANYO_MEISHO_KBN)).OrderBy(x => x.DISP_NO).ToArray();
                    outputList.SelectedIndex = 0;  // 見積計上を選択状態にする
                    // Every item checkbox is disabled and the item group is collapsed, so the
                    // flags stay at the defaults set above: all four items plus relation.
                    suryo.IsEnabled = false;
                    tani.IsEnabled = false;
                    tanka.IsEnabled = false;
                    biko.IsEnabled = false;
                    relation.IsEnabled = false;
                    this.item.Visibility = Visibility.Collapsed;
                    break;
                case MODE.COPY_FROM_SAGYO1:    // 作業1から削除

                    inputList.ItemsSource = hanyoListNoNull;
                    // Same layout as the previous case, except the fixed source is the second item
                    // of the unfiltered list.
                    inputList.SelectedIndex = 1;   // 作業１を選択状態にする
                    inputList.IsEnabled = false;     // 選択できないようにする
                    outputList.ItemsSource = hanyoListNoNull.Where(x => !JOGAI_MOTOTEI_KBN.Contains(x.HANYO_MEISHO_KBN)).OrderBy(x => x.DISP_NO).ToArray();
                    outputList.SelectedIndex = 0;  // 見積確定を選択状態にする
                    suryo.IsEnabled = false;
                    tani.IsEnabled = false;
                    tanka.IsEnabled = false;
                    biko.IsEnabled = false;
                    relation.IsEnabled = false;
                    this.item.Visibility = Visibility.Collapsed;
                    break;
                case MODE.COPY_TO_SAGYO2:       // 作業2へ計上

                    // Direction is reversed from the two previous cases: the source list is
                    // filtered (kbn 0 and 2 removed) and the destination is locked to index 2 of
                    // the unfiltered list.
                    inputList.ItemsSource = hanyoListNoNull.Where(x => !JOGAI_MOTOTEI_KBN.Contains(x.HANYO_MEISHO_KBN)).OrderBy(x => x.DISP_NO).ToArray();
                    inputList.SelectedIndex = 0;   // 見積計上を選択状態にする
                    outputList.ItemsSource = hanyoListNoNull;
                    outputList.SelectedIndex = 2;  // 作業２を選択状態にする
                    outputList.IsEnabled = false;       // 選択できないようにする
                    suryo.IsEnabled = false;
                    tani.IsEnabled = false;
                    tanka.IsEnabled = false;
                    biko.IsEnabled = false;
                    relation.IsEnabled = false;
                    this.item.Visibility = Visibility.Collapsed;
                    break;
                case MODE.COPY_SPC_TO_SPC:       // 作業2から作業3へ移動

                    inputList.ItemsSource = hanyoListNoNull.Where(x => !JOGAI_MOTOTEI_KBN.Contains(x.HANYO_MEISHO_KBN)).OrderBy(x => x.DISP_NO).ToArray();
                    inputList.SelectedIndex = 0;   // 見積計上を選択状態にする
                    // The source drops kbn 0 and 1; the destination drops those and also kbn 2,
                    // leaving only the remaining values in DISP_NO order.
                    outputList.ItemsSource = hanyoListNoNull.Where(x => !JOGAI_MOTOTEI_KBN.Contains(x.HANYO_MEISHO_KBN) && x.HANYO_MEISHO_KBN != 2).OrderBy(x => x.DISP_NO).ToArray();
                    outputList.SelectedIndex = 0;   // 見積確定を選択状態にする
                    suryo.IsEnabled = false;
                    tani.IsEnabled = false;
                    tanka.IsEnabled = false;
                    biko.IsEnabled = false;
                    relation.IsEnabled = false;
                    this.item.Visibility = Visibility.Collapsed;
                    break;
                case MODE.COPY_TANI_BIKOU:      //単位＆備考複写

                    inputList.ItemsSource = hanyoListNoNull;

                    // Selection is by value rather than position, so it does not depend on where
                    // that item sits in the list; the output list drops kbn 0 and preselects value
                    // 2.
                    inputList.SelectedValue = 1;
                    outputList.ItemsSource = hanyoListNoNull.Where(x => x.HANYO_MEISHO_KBN != 0).OrderBy(x => x.DISP_NO).ToArray();
                    outputList.SelectedValue = 2;

                    break;
                case MODE.CLEAR:    // クリア
                    // The source list is filtered only when the option code is 2, since
                    // JOGAI_MOTOTEI_KBN is empty otherwise; in that case the index-0 choice is
                    // replaced by value 3.
                    inputList.ItemsSource = hanyoListNoNull.Where(x => !JOGAI_MOTOTEI_KBN.Contains(x.HANYO_MEISHO_KBN)).OrderBy(x => x.DISP_NO).ToArray();
                    inputList.SelectedIndex = 0; // 見積計上を選択状態にする
                    {
                        ClientConstant.OPT_CODE optCode = ((App)System.Windows.Application.Current).OptionCode;
                        if (optCode == (ClientConstant.OPT_CODE)2)
                        {
                            inputList.SelectedValue = 3;
                        }
                    }
                    // The destination list is still filled here even though CLEAR collapses its
                    // row.
                    outputList.ItemsSource = hanyoListNoNull;
                    outputList.SelectedIndex = 1; // 見積確定を選択状態にする
                    // Under DALRIVO, when the estimate code is recognised by IsTeiBuken_DALRIVO,
                    // the destination drops kbn 0 and selects its first remaining item. First()
                    // requires at least one BukenInf entry.
                    if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.DALRIVO)
                    {
                        DALRIVO_common dalrivo = new DALRIVO_common();
                        if (dalrivo.IsTeiBuken_DALRIVO(this.BukenInitializeInf.BukenInf.First().MITSUMORICODE_TXT))
                        {
                            this.outputList.ItemsSource = hanyoListNoNull.Where(x => x.HANYO_MEISHO_KBN != 0);
                            outputList.SelectedIndex = 0; // 見積計上を選択状態にする
                        }
                    }
                    break;
                default:
                    // Only COPY reaches this branch, because every other mode has its own case;
                    // here the source starts at index 0 and the destination at index 1.
                    inputList.ItemsSource = hanyoListNoNull;
                    this.inputList.ItemsSource = hanyoList;
                    inputList.SelectedIndex = 0; // 見積計上を選択状態にする
                    this.outputList.ItemsSource = hanyoListNoNull;
                    outputList.SelectedIndex = 1; // 見積確定を選択状態にする
                    if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.DALRIVO)
                    {
                        DALRIVO_common dalrivo = new DALRIVO_common();
                        if (dalrivo.IsTeiBuken_DALRIVO(this.BukenInitializeInf.BukenInf.First().MITSUMORICODE_TXT))
                        {
                            this.outputList.ItemsSource = hanyoListNoNull.Where(x => x.HANYO_MEISHO_KBN != 0);
                            outputList.SelectedIndex = 0; // 見積計上を選択状態にする
                        }
                    }
                    break;
            }
            #endregion
        }
        #endregion

        #region 画面スタイル
        /// <summary>
        /// ウィンドウ内テキスト変更
        /// </summary>
        public override void setWindowText()
        {
            
            // The title, source label and message vary by mode; the labels after the switch are
            // the same for every mode.
            switch (mode)
            {
                case MODE.COPY:
                    this.Title = Resource.Display.WIN_E010_230_1;
                    this.inputTxt.Content = Resource.Display.TXT_COPY_FROM;
                    this.message.Content = Resource.Display.TXT_COPY_MSG_COPYMODE;
                    break;
                case MODE.COPY_FROM_KAKUTEI:    // 確定から削除
                case MODE.COPY_FROM_SAGYO1:     // 作業1から削除
                case MODE.COPY_TO_SAGYO2:       // 作業2へ計上
                case MODE.COPY_SPC_TO_SPC:      // 作業2から作業3へ移動
                    if (windowTitleName != null)
                    {
                        this.Title = windowTitleName;
                    }
                    else
                    {
                        this.Title = Resource.Display.WIN_E010_230_1;
                    }
                    this.inputTxt.Content = Resource.Display.TXT_COPY_FROM;
                    // Stage-moving modes shrink the window by 100 and zero rows 2 and 3 of
                    // OutGrid, which requires that grid to have at least four row definitions.
                    this.Height = this.Height - 100;
                    var nullRowHeight = new GridLength(0, GridUnitType.Pixel);
                    this.OutGrid.RowDefinitions[2].Height = nullRowHeight;
                    this.OutGrid.RowDefinitions[3].Height = nullRowHeight;
                    this.message.Content = Resource.Display.TXT_COPY_MSG_COPYMODE;
                    break;
                case MODE.COPY_TANI_BIKOU:      // 単位＆備考複写
                    this.Title = windowTitleName;
                    this.inputTxt.Content = Resource.Display.TXT_COPY_FROM;
                    this.message.Content = Resource.Display.TXT_COPY_MSG_COPYMODE;
                    break;

                case MODE.CLEAR:    // クリア
                    this.Title = Resource.Display.WIN_E010_230_2;
                    ClientConstant.OPT_CODE optCode = ((App)System.Windows.Application.Current).OptionCode;
                    // Option code 2 replaces the CLEAR title with a variant.
                    if (optCode == (ClientConstant.OPT_CODE)2)
                    {
                        this.Title = Resource.Display.WIN_E010_230_2_N;
                    }
                    this.inputTxt.Content = Resource.Display.TXT_CLEAR_TARGET;
                    // CLEAR collapses the message row and hides the message, although its text is
                    // still assigned.
                    this.messageArea.Height = new GridLength(0);     // メッセージ欄の高さを0に
                    this.message.Visibility = Visibility.Collapsed;  // メッセージを非表示に
                    this.message.Content = Resource.Display.TXT_COPY_MSG_CLEARMODE;
                    break;
            }

            this.outputTxt.Content = Resource.Display.TXT_COPY_TO;
            this.item.Header = Resource.Display.TXT_TARGET_ITEM;
            this.suryo.Content = Resource.Display.TXT_NUM;
            this.tani.Content = Resource.Display.TXT_TANI;
            this.tani2.Content = Resource.Display.TXT_TANI;
            this.tanka.Content = Resource.Display.TXT_TANKA;
            this.biko.Content = Resource.Display.TXT_REMARKS;
            this.biko2.Content = Resource.Display.TXT_REMARKS;
            this.relation.Content = Resource.Display.TXT_RELATION_OFF;
            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;
        }
        #endregion

        #region 画面制御イベント
        /// <summary>
        /// OKボタン クリックイベント
        /// </summary>
        private async void ok_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens when inputCheck fails; it has already shown its own warning.
            if (inputCheck())
            {
                var message = string.Empty;
                // The confirmation text depends on the option code, but CLEAR always uses its own
                // message regardless of option.
                ClientConstant.OPT_CODE optCode = ((App)System.Windows.Application.Current).OptionCode;
                if (optCode == (ClientConstant.OPT_CODE)2)
                {
                    message = Resource.Message.QE010_027;
                }
                else
                {
                    message = Resource.Message.QE010_018;
                }
                if (mode == MODE.CLEAR)
                {
                    message = Resource.Message.QE010_019;
                }
                MessageBoxResult msgResult = System.Windows.MessageBox.Show(message
                    , Resource.Display.DLG_QUESTION
                    , MessageBoxButton.OKCancel
                    , MessageBoxImage.Question);

                if (msgResult == MessageBoxResult.OK)
                {
                    // The server-side quantity check runs only for option code 2, for COPY and the
                    // three modes listed (not COPY_SPC_TO_SPC or COPY_TANI_BIKOU), and only when
                    // the destination kbn is 2.
                    if (((App)System.Windows.Application.Current).OptionCode == (ClientConstant.OPT_CODE)2
                        && ((mode == MODE.COPY) || (mode == MODE.COPY_FROM_KAKUTEI) || (mode == MODE.COPY_FROM_SAGYO1) || (mode == MODE.COPY_TO_SAGYO2))
                        && vmMotoTei.OutputKbn == 2)
                    {
                        var response = await EsHttpClient.Instance.SendRequestAsync<VmMotoTeiCopyClear>(this, "E010_Mitsumori.svc/CheckSuryoDecimal", vmMotoTei);
                        // Enum.Parse throws if the returned status string is not a member name of
                        // E010_CHK_SU_DECIMAL.
                        if ((ServiceStatusConstant.E010_CHK_SU_DECIMAL)Enum.Parse(typeof(ServiceStatusConstant.E010_CHK_SU_DECIMAL), ServiceUtility.GetStatus(response)) == ServiceStatusConstant.E010_CHK_SU_DECIMAL.Error)
                        {
                            System.Windows.MessageBox.Show(Resource.Message.EZ999_011,
                                                           Resource.Display.DLG_UPDATE_ERROR,
                                                           MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                        var udtDetails = ServiceUtility.GetResponseObject<IEnumerable<UdtIOMeisaiDetail>>(response);
                        // A null or empty detail list means no warning is shown and the update
                        // proceeds.
                        if (udtDetails != null && udtDetails.Count() > 0)
                        {
                            var sb = new StringBuilder();
                            sb.Append(Resource.Message.WE010_017 + Environment.NewLine);
                            // Only the first detail is written, because the loop breaks after one
                            // pass.
                            foreach (var detail in udtDetails)
                            {
                                sb.Append(Environment.NewLine +
                                          Resource.Display.TXT_SAGYO +
                                          Resource.Display.TXT_TANI +
                                          " : " +
                                          detail.TANI_NM +
                                          "    " +
                                          Resource.Display.TXT_SAGYO +
                                          Resource.Display.TXT_SURYO +
                                          " : " +
                                          string.Format("{0:0.######}", detail.MEISAI_SU.Value)
                                        );
                                break;
                            }

                            msgResult = System.Windows.MessageBox.Show(sb
                                + Environment.NewLine + Environment.NewLine
                                + Resource.Display.TXT_ELLEZA_CHK_SU_DECIMAL
                                , Resource.Display.DLG_WARNING
                                , MessageBoxButton.OKCancel
                                , MessageBoxImage.Warning);

                            // Cancelling the warning ends the handler before anything is sent for
                            // update.
                            if (msgResult != MessageBoxResult.OK)
                            {
                                return;
                            }
                        }
                    }
                    // The finally block restores the owner's busy-state view even if update
                    // throws. Both calls require the Owner to be an E010_010_InputMitsumori.
                    try
                    {
                        ((E010_010_InputMitsumori)this.Owner).PauseBusyStateView(false);
                        if (await this.update() == true)
                        {
                            // DialogResult is set only on success; on a server error the dialog
                            // stays open so the user can retry or cancel.
                            this.DialogResult = true;
                            this.Close();
                        }
                    }
                    finally
                    {
                        ((E010_010_InputMitsumori)this.Owner).PauseBusyStateViewIfAudoCalc();
                    }
                }
            }
        }

        /// <summary>
        /// 本工程複写・クリア
        /// </summary>
        private async Task<bool> update()
        {
            bool returnFlg = true;

            EsHttpClient esHttpClient = EsHttpClient.Instance;

            string url = string.Empty;
            string message = string.Empty;

            // The first switch picks the endpoint and the success message; every mode except CLEAR
            // copies.
            switch (mode)
            {
                case MODE.COPY:
                case MODE.COPY_FROM_KAKUTEI:
                case MODE.COPY_FROM_SAGYO1:
                case MODE.COPY_TO_SAGYO2:
                case MODE.COPY_SPC_TO_SPC:
                case MODE.COPY_TANI_BIKOU:
                    url = "E010_Mitsumori.svc/CopyMotoTei";
                    message = Resource.Message.IE010_042;
                    break;
                case MODE.CLEAR:
                    url = "E010_Mitsumori.svc/ClearMotoTei";
                    message = Resource.Message.IE010_043;
                    break;
            }

            // Sets the processing mode sent to the server: COPY, CLEAR and COPY_TANI_BIKOU send 0,
            // and the four stage-moving modes send 1 to 4. Only those four also carry the
            // ENV_RESET_HASU_CHOSEI setting.
            switch (mode)
            {
                case MODE.COPY:
                case MODE.CLEAR:
                    vmMotoTei.ShoriModeKbn = 0;
                    break;
                case MODE.COPY_FROM_KAKUTEI:
                    vmMotoTei.ShoriModeKbn = 1;
                    vmMotoTei.ChangeHasuDefaultFlg = Properties.Settings.Default.ENV_RESET_HASU_CHOSEI;
                    break;
                case MODE.COPY_FROM_SAGYO1:
                    vmMotoTei.ShoriModeKbn = 2;
                    vmMotoTei.ChangeHasuDefaultFlg = Properties.Settings.Default.ENV_RESET_HASU_CHOSEI;
                    break;
                case MODE.COPY_TO_SAGYO2:
                    vmMotoTei.ShoriModeKbn = 3;
                    vmMotoTei.ChangeHasuDefaultFlg = Properties.Settings.Default.ENV_RESET_HASU_CHOSEI;
                    break;
                case MODE.COPY_SPC_TO_SPC:
                    vmMotoTei.ShoriModeKbn = 4;
                    vmMotoTei.ChangeHasuDefaultFlg = Properties.Settings.Default.ENV_RESET_HASU_CHOSEI;
                    break;
                case MODE.COPY_TANI_BIKOU:
                    vmMotoTei.ShoriModeKbn = 0;
                    break;
            }
            ClientConstant.OPT_CODE optCode = ((App)System.Windows.Application.Current).OptionCode;
            // For DALRIVO the copy is sent with processing mode 99 when the output stage is 0 on
            // a non-Tei property or 1 on a Tei property, overriding the mode chosen above.
            if (optCode == ClientConstant.OPT_CODE.DALRIVO)
            {
                DALRIVO_common dalrivo = new DALRIVO_common();
                // Unlike the Loaded handler this uses FirstOrDefault, but b is dereferenced right
                // after, so an empty BukenInf still fails.
                var b = BukenInitializeInf.BukenInf.FirstOrDefault();
                // The branch is chosen by comparing URL strings, so these literals must stay
                // identical to the ones assigned in the first switch.
                if (url == "E010_Mitsumori.svc/CopyMotoTei")
                {
                    if (!dalrivo.IsTeiBuken_DALRIVO(b.MITSUMORICODE_TXT) && vmMotoTei.OutputKbn == 0)
                    {
                        vmMotoTei.ShoriModeKbn = 99;
                    }
                    else if (dalrivo.IsTeiBuken_DALRIVO(b.MITSUMORICODE_TXT) && vmMotoTei.OutputKbn == 1)
                    {
                        vmMotoTei.ShoriModeKbn = 99;
                    }
                }
                else if (url == "E010_Mitsumori.svc/ClearMotoTei")
                {
                    // Clearing stage 0 on a non-Tei property, or stage 1 on a Tei property, is
                    // redirected to the DALRIVO-specific clear endpoint.
                    if (!dalrivo.IsTeiBuken_DALRIVO(b.MITSUMORICODE_TXT) && vmMotoTei.InputKbn == 0)
                    {
                        url = "E010_Mitsumori.svc/ClearMotoTei_Dalrivo";
                    }
                    else if (dalrivo.IsTeiBuken_DALRIVO(b.MITSUMORICODE_TXT) && vmMotoTei.InputKbn == 1)
                    {
                        url = "E010_Mitsumori.svc/ClearMotoTei_Dalrivo";
                    }
                }
            }
            // The whole view model is posted, including Target, the item flags, the selected kbn
            // values and the processing mode.
            var response = await esHttpClient.SendRequestAsync<VmMotoTeiCopyClear>(this, url, vmMotoTei);

            string status = ServiceUtility.GetStatus(response);

            // Only the Error status counts as failure; any other status that parses shows the
            // mode's success message and returns true. Enum.Parse throws on an unknown status
            // string.
            if ((ServiceStatusConstant.E010_MOTOTEI_COPY_CLEAR)Enum.Parse(typeof(ServiceStatusConstant.E010_MOTOTEI_COPY_CLEAR), status) == ServiceStatusConstant.E010_MOTOTEI_COPY_CLEAR.Error)
            {
                System.Windows.MessageBox.Show(Resource.Message.EZ999_006,
                                               Resource.Display.DLG_UPDATE_ERROR,
                                               MessageBoxButton.OK, MessageBoxImage.Error);
                returnFlg = false;
            }
            else
            {

                System.Windows.MessageBox.Show(message,
                                               Resource.Display.DLG_UPDATE_RESULT,
                                               MessageBoxButton.OK, MessageBoxImage.Information);
            }

            return returnFlg;
        }



        /// <summary>
        /// キャンセルボタンクリックイベント
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closing with false tells the caller nothing was changed.
            this.DialogResult = false;
            this.Close();
        }
        #endregion

        #region 入力チェック
        /// <summary>
        /// 入力チェック
        /// </summary>
        private bool inputCheck()
        {
            // 変更項目
            if (vmMotoTei.SuryoFlg == false && vmMotoTei.TaniFlg == false && vmMotoTei.TankaFlg == false && vmMotoTei.BikoFlg == false && vmMotoTei.RelationFlg == false)
            {
                // Rejects a request where all five flags, including relation, are off; only COPY
                // and CLEAR leave these checkboxes editable by the user.
                System.Windows.MessageBox.Show(string.Format(Resource.Message.WZ999_003, Resource.Display.TXT_TARGET_ITEM),
                                    Resource.Display.DLG_INPUT_CHECK,
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Warning);
                return false;
            }

            // 区分の整合性チェック
            switch (mode)
            {
                case MODE.COPY:
                case MODE.COPY_SPC_TO_SPC:
                case MODE.COPY_TANI_BIKOU:      // 単位＆備考複写
                    // Source and destination must differ for COPY, COPY_SPC_TO_SPC and
                    // COPY_TANI_BIKOU; for example, input kbn 1 and output kbn 1 shows the
                    // warning. The other modes are not checked here.
                    if (vmMotoTei.InputKbn == vmMotoTei.OutputKbn)
                    {
                        System.Windows.MessageBox.Show(Resource.Message.WZ999_002,
                            Resource.Display.DLG_INPUT_CHECK,
                            MessageBoxButton.OK,
                            MessageBoxImage.Warning);

                        return false;
                    }
                    break;
            }

            return true;
        }
        #endregion

    }
}
