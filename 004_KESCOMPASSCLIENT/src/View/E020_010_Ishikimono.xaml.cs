/*
 * Drives a ribbon dialog that collects settings for automatic 式き物 calculation, sends them to the
 * E020_Ishikimono service, and walks the user through the service's duplicate and insert
 * confirmations. On load it fetches name lists and restores the user's last choices from
 * Settings.Default into an UdtIshikimonoSettingPrm that becomes the form's DataContext. It also
 * fills the denki, eisei and kuucho grids from one material list, stamping each grid's rows with
 * its own subject code. The OK path asks CalcIshikimonoJido2 for duplicates, then calls
 * CalcIshikimonoJido with RowInsertKbn 0, and, if rows would be inserted and the user agrees,
 * repeats with RowInsertKbn 1. Settings.Default is updated only on a successful finish, and
 * DialogRet tells the caller whether the run completed. In automatic transition mode the window
 * minimizes, runs the OK path itself and then hides.
 */
namespace K_ESCOMPASS_CLIENT.View {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Net.Http;
    using System.Runtime.Serialization.Json;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using K_ESCOMPASS_CLIENT_LIB.Constant;
    using K_ESCOMPASS_CLIENT.Common.Utility;
    using K_ESCOMPASS_CLIENT.Properties;
    using K_ESCOMPASS_CLIENT.Resource;
    using K_ESCOMPASS_CLIENT.Utility;
    using BRATEFEN.Utility;
    using SYMETEC_COMMON_LIB.DataObject.UserDataType;
    using SYMETEC_COMMON_LIB.Utility;

    /// <summary>
    /// 式き物ウインドウクラス
    /// </summary>
    public partial class E020_010_Ishikimono : IG_CLIENT_CUSTOM.KXamRibbonWindow {
        #region 削除設定
        /// <summary>
        /// 次手削除設定(次手のみ)
        /// </summary>
        private const int TSUGITE_DEL_KBN_ZERO = 0;
        /// <summary>
        /// 次手削除設定(次手が0のもの)
        /// </summary>
        private const int TSUGITE_DEL_KBN_ONE = 1;
        /// <summary>
        /// 次手削除設定(削除しない)
        /// </summary>
        private const int TSUGITE_DEL_KBN_TWO = 2;

        /// <summary>
        /// 式き物削除設定(適用金額が0のもの)
        /// </summary>
        private const int ISHIKI_DEL_KBN_ZERO = 0;
        /// <summary>
        /// 式き物削除設定(スキップ欄が0のもの)
        /// </summary>
        private const int ISHIKI_DEL_KBN_ONE = 1;
        /// <summary>
        /// 式き物削除設定(削除しない)
        /// </summary>
        private const int ISHIKI_DEL_KBN_TWO = 2;

        #endregion

        #region インスタンス変数

        /// <summary>
        /// 部材一覧情報
        /// </summary>
        private IEnumerable<UdtReadIsshikiUwagakiListRet> buzaiIchiranInf;

        /// <summary>
        /// 電気部材一覧
        /// </summary>
        private IList<UdtReadIsshikiUwagakiListRet> queryBuzaiDenki;

        /// <summary>
        /// 衛生部材一覧
        /// </summary>
        private IList<UdtReadIsshikiUwagakiListRet> queryBuzaiEisei;

        /// <summary>
        /// 空調部材一覧
        /// </summary>
        private IList<UdtReadIsshikiUwagakiListRet> queryBuzaiKuucho;

        /// <summary>
        /// 式き物設定プロパティ
        /// </summary>
        public UdtIshikimonoSettingPrm ishikiSettings { get; set; }

        /// <summary>
        /// 物件番号
        /// </summary>
        private int? bukenNo { get; set; }

        /// <summary>
        /// 内訳書番号
        /// </summary>
        private long? uchiwakeNo { get; set; }

        /// <summary>
        /// 内訳範囲リスト
        /// </summary>
        private IEnumerable<UdtReadUchiwakeTreeRet> uchiwakeHani { get; set; }

        /// <summary>
        /// 科目名一覧情報
        /// </summary>
        private IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet> mototeiKbnLst { get; set; }

        /// <summary>
        /// 科目一覧情報
        /// </summary>
        private IEnumerable<UdtReadKamokuListRet> kamokuListRet { get; set; }

        #endregion

        #region プロパティ変数

        /// <summary>
        /// 画面遷移フラグ
        /// </summary>
        public int Dispmode { get; set; }

        #endregion

        #region ダイアログ戻り値

        /// <summary>
        /// ダイアログ戻り値
        /// </summary>
        public bool DialogRet { get; set; }

        #endregion




        #region イベント
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public E020_010_Ishikimono(int? bNo, long? uNo, int dispmode) {
            // InitializeComponent has to run first, because the next lines touch tabCtrl, a
            // control created from the XAML.
            InitializeComponent();
            this.bukenNo = bNo;
            this.uchiwakeNo = uNo;
            this.tabCtrl.Background = this.Background;
            // Dispmode is read at load time to decide whether the window minimizes and runs the OK
            // path without user input.
            this.Dispmode = dispmode;
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 各コントロールの表示文字をセットします。
        /// </summary>
        public override void setWindowText() {
            // Every caption here comes from the Display resource strings, so this method holds no
            // text of its own.
            this.Title = Display.WIN_E020_010;
            this.sortGroup.Header = Display.TXT_SORT_ORDER;
            this.item.Content = Display.TXT_KOMOKU_NM;
            this.asc.Content = Display.TXT_ASC;
            this.desc.Content = Display.TXT_DESC;
            this.order1.Content = Display.TXT_1ST;
            this.order2.Content = Display.TXT_2ND;
            this.order3.Content = Display.TXT_3RD;
            this.order4.Content = Display.TXT_4TH;
            this.order5.Content = Display.TXT_5TH;
            this.targetRange.Header = Display.TXT_RANGE;
            this.targetUchiwake.Header = Display.TXT_ITEM_RANGE;
            this.targetUchiwakeAll.Content = Display.TXT_ALL;
            this.targetUchiwakeSelect.Content = Display.TXT_SPECIFICATION_ITEM;
            this.uchiwakeSelect.Content = Display.BTN_ITEM_SELECT;
            this.targetCondition.Header = Display.TXT_JOKEN_RANGE;
            this.targetConditionAll.Content = Display.TXT_ALL;
            this.targetConditionNonExec.Content = Display.TXT_NON_EXEC;
            this.targetItem.Header = Display.TXT_KASHO_RANGE;
            this.romuRate.Header = Display.TXT_ROMU_RATE;
            this.romuRateSetting1.Content = Display.TXT_PRESENT_SETTING;
            this.percent.Content = Display.TXT_PERCENT;
            // The romuRate group is collapsed. setUserSettings also forces ROMU_TANKA_RT_FLG to
            // false and ROMU_TANKA_RT to 1, so that rate is not user-controlled on this screen.
            this.romuRate.Visibility = Visibility.Collapsed;

            this.masterSettings.Header = Display.TXT_MASTER_SETTING;
            this.tsugiteRateSettings.Header = Display.TXT_TSUGITE_RATE_SETTINGS;
            this.tsugiteRateSettingsDescription.Content = Display.TXT_TSUGITE_RATE_SETTINGS_DESCRIPTION;
            this.tsugiteRateSettings1.Content = Display.TXT_USE_SETTINGS;
            this.tsugiteRateSettings2.Content = Display.TXT_USE_MASTER;
            this.kohiSettings.Header = Display.TXT_KOHI_BUGAKARI_SETTINGS;
            this.kohiSettingsDescription.Content = Display.TXT_KOHI_BUGAKARI_SETTINGS_DESCRIPTION;
            this.kohiSettings1.Content = Display.TXT_USE_SETTINGS;
            this.kohiSettings2.Content = Display.TXT_USE_MASTER;
            this.ishikiPaternSettings.Header = Display.TXT_ISHIKI_PATARN_SETTINGS;
            this.ishikiPaternSettingsDescription.Content = Display.TXT_ISHIKI_PATARN_SETTINGS_DESCRIPTION;
            this.ishikiPaternSettings1.Content = Display.TXT_USE_SETTINGS;
            this.ishikiPaternSettings2.Content = Display.TXT_USE_MASTER;
            this.ishikiRateSettings.Header = Display.TXT_ISHIKI_RATE_SETTINGS;
            this.ishikiRateSettingsDescription.Content = Display.TXT_ISHIKI_RATE_SETTINGS_DESCRIPTION;
            this.ishikiRateSettings1.Content = Display.TXT_USE_SETTINGS;
            this.ishikiRateSettings2.Content = Display.TXT_USE_MASTER;
            this.romuTankaSettings.Header = Display.TXT_ROMU_TANKA_SETTINGS;
            this.romuTankaSettingsDescription.Content = Display.TXT_ROMU_TANKA_SETTINGS_DESCRIPTION;
            this.romuTankaSettings1.Content = Display.TXT_USE_SETTINGS;
            this.romuTankaSettings2.Content = Display.TXT_USE_UCHIWAKE;
            this.romuTankaSettings3.Content = Display.TXT_USE_MASTER;
            this.deleteSettings.Header = Display.TXT_DELETE_SETTINGS;
            this.updateSettings.Header = Display.TXT_UPDATE_SETTINGS;
            this.denki.Header = Display.TXT_DENKI;
            this.denkiSentaku.Header = Display.BTN_CHECKED;
            // The rate code and name headers of all three grids go through
            // CaptionChangeUtility.CaptionChange with the same first argument, 1 for the code
            // column and 0 for the name column, instead of taking the Display text directly.
            this.denkiTeiKakeritsuCd.Header = CaptionChangeUtility.CaptionChange(8650, 1, Display.TXT_SUBMIT_RATIO_CODE);
            this.denkiTeiKakeritsuNm.Header = CaptionChangeUtility.CaptionChange(8650, 0, Display.TXT_SUBMIT_RATIO);
            this.denkiMeishoCd.Header = Display.TXT_MEISHO_CD;
            this.denkiTekiyoCd.Header = Display.TXT_TEKIYO_CD;
            this.eisei.Header = Display.TXT_EISEI;
            this.eiseiSentaku.Header = Display.BTN_CHECKED;
            this.eiseiTeiKakeritsuCd.Header = CaptionChangeUtility.CaptionChange(8650, 1, Display.TXT_SUBMIT_RATIO_CODE);
            this.eiseiTeiKakeritsuNm.Header = CaptionChangeUtility.CaptionChange(8650, 0, Display.TXT_SUBMIT_RATIO);
            this.eiseiMeishoCd.Header = Display.TXT_MEISHO_CD;
            this.eiseiTekiyoCd.Header = Display.TXT_TEKIYO_CD;
            this.kuucho.Header = Display.TXT_KUCHO;
            this.kuuchoSentaku.Header = Display.BTN_CHECKED;
            this.kuuchoTeiKakeritsuCd.Header = CaptionChangeUtility.CaptionChange(8650, 1, Display.TXT_SUBMIT_RATIO_CODE);
            this.kuuchoTeiKakeritsuNm.Header = CaptionChangeUtility.CaptionChange(8650, 0, Display.TXT_SUBMIT_RATIO);
            this.kuuchoMeishoCd.Header = Display.TXT_MEISHO_CD;
            this.kuuchoTekiyoCd.Header = Display.TXT_TEKIYO_CD;
            this.tsugiteDeleteSettings.Header = Display.TXT_TSUGITE_DEL_SETTINGS;
            this.tsugiteDeleteSettingsDescription.Content = Display.TXT_TSUGITE_DEL_SETTINGS_DESCRIPTION;
            this.tsugiteDeleteSettings1.Content = Display.TXT_TSUGITE_DEL_SETTINGS_1;
            this.tsugiteDeleteSettings2.Content = Display.TXT_TSUGITE_DEL_SETTINGS_2;
            this.tsugiteDeleteSettings3.Content = Display.TXT_TSUGITE_DEL_SETTINGS_3;
            this.ishikiDeleteSettings.Header = Display.TXT_ISHIKI_DEL_SETTINGS;
            this.ishikiDeleteSettingsDescription.Content = Display.TXT_ISHIKI_DEL_SETTINGS_DESCRIPTION;
            this.ishikiDeleteSettings1.Content = Display.TXT_ISHIKI_DEL_SETTINGS_1;
            this.ishikiDeleteSettings2.Content = Display.TXT_ISHIKI_DEL_SETTINGS_2;
            this.ishikiDeleteSettings3.Content = Display.TXT_ISHIKI_DEL_SETTINGS_3;
            this.zeroSettings.Header = Display.TXT_ZERO_DELETE;
            this.zeroSettingsDescription.Content = Display.TXT_ZERO_DELETE_DESCRIPTION;
            this.zeroSettings1.Content = Display.TXT_AUTO_OFF;
            this.zeroSettings2.Content = Display.TXT_AUTO_ON;
            this.ok.Content = Display.BTN_OK;
            this.cancel.Content = Display.BTN_CANCEL;

        }

        /// <summary>
        /// ロード時イベント
        /// </summary>
        /// <param name="sender">イベント発生時</param>
        /// <param name="e">イベントデータ</param>
        private async void E020_010_Loaded(object sender, RoutedEventArgs e) {
            // DialogRet starts false so that any early Close reports failure to the caller.
            this.DialogRet = false;
            if (this.Dispmode == (int)EkenTransitionMode.Automatic) {
                // Automatic mode starts minimized and is hidden after its OK run completes.
                this.WindowState = System.Windows.WindowState.Minimized;
            }
            // setComboBoxAsync must finish before setUserSettings, because setUserSettings
            // enumerates mototeiKbnLst and only setComboBoxAsync assigns it. On failure the window
            // closes before anything else loads.
            if (!await setComboBoxAsync()) {
                MessageBox.Show(Message.EZ999_003,
                      Display.DLG_LOAD_ERROR,
                      MessageBoxButton.OK,
                      MessageBoxImage.Error);
                this.DialogRet = false;
                this.Close();
                return;
            }

            this.setUserSettings();
            // The bool result is not checked. On an NG status buzaiIchiranInf stays null and the
            // else branch below gives the three grids empty lists.
            await this.getBuzaiListAsync();

            // This result is not checked either. If the subject list is not obtained,
            // kamokuListRet stays null and every row's KAMOKU_CD becomes null.
            await this.getKamokuDataAsync();

            if (this.buzaiIchiranInf != null) {
                var recs = (from buzai in this.buzaiIchiranInf
                            select buzai).ToList();
                var kamokuFuncRet = this.kamokuListRet == null ? null : (from kamoku in this.kamokuListRet
                                     select kamoku).ToList();
                string kamokuNoDenki = null;
                string kamokuNoEisei = null;
                string kamokuNoKuucho = null;
                // Subject codes are taken by position: the first entry for denki, the second for
                // eisei, the third for kuucho. With two subjects, codes A and B, denki rows get A,
                // eisei rows get B and kuucho rows get null.
                if (kamokuFuncRet != null) {
                    kamokuNoDenki = kamokuFuncRet.Count > 0 ? kamokuFuncRet[0].KAMOKU_CD : null;
                    kamokuNoEisei = kamokuFuncRet.Count > 1 ? kamokuFuncRet[1].KAMOKU_CD : null;
                    kamokuNoKuucho = kamokuFuncRet.Count > 2 ? kamokuFuncRet[2].KAMOKU_CD : null;
                }
                // Each grid gets its own DeepCopy result over the same records. The per-grid
                // KAMOKU_CD stamping only stays distinct if these copies are separate row objects.
                this.queryBuzaiDenki = CommonUtility.DeepCopy(recs);
                foreach (var row in this.queryBuzaiDenki) {
                    row.KAMOKU_CD = kamokuNoDenki;
                }
                this.queryBuzaiEisei = CommonUtility.DeepCopy(recs);
                foreach (var row in this.queryBuzaiEisei) {
                    row.KAMOKU_CD = kamokuNoEisei;
                }
                this.queryBuzaiKuucho = CommonUtility.DeepCopy(recs);
                foreach (var row in this.queryBuzaiKuucho) {
                    row.KAMOKU_CD = kamokuNoKuucho;
                }
            } else {
                this.queryBuzaiDenki = new List<UdtReadIsshikiUwagakiListRet>();
                this.queryBuzaiEisei = new List<UdtReadIsshikiUwagakiListRet>();
                this.queryBuzaiKuucho = new List<UdtReadIsshikiUwagakiListRet>();
            }
            // The grids bind to the same lists that ok_ClickExe and rowcalcIshikiJidoRowInsert
            // later concatenate, so row edits made in a grid travel in the request.
            this.denkiSpread.ItemsSource = queryBuzaiDenki;
            this.eiseiSpread.ItemsSource = queryBuzaiEisei;
            this.kuuchoSpread.ItemsSource = queryBuzaiKuucho;

            var prm = new UdtIOProjectBukenInf { BUKEN_NO = this.bukenNo };
            // The tree helper is built but not shown, and is only asked for the range tree. This
            // gives uchiwakeHani a value before the user opens the range dialog; uchiwakeHani is
            // still null when passed in here on first load.
            Z020_010_ExportItemTree exp = new Z020_010_ExportItemTree(prm, this.uchiwakeHani, this.uchiwakeNo, false, false);
            // 内訳範囲綴を取得する
            this.uchiwakeHani = await exp.setUchiwakeTreeRet();

            // For this option code the sort order is preset: first key ORD_7, second key ORD_1,
            // keys three to five at index 0, and zeroSettings2 checked instead of zeroSettings1.
            // These are applied after setUserSettings has set the DataContext.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.OPT_K_ESTIMATE_COLLECTION01) {
                this.order1Value.SelectedValue = (int)ORD_1_CD.ORD_7;
                this.order2Value.SelectedValue = (int)ORD_2_CD.ORD_1;
                this.order3Value.SelectedIndex = 0;
                this.order4Value.SelectedIndex = 0;
                this.order5Value.SelectedIndex = 0;
                this.zeroSettings1.IsChecked = false;
                this.zeroSettings2.IsChecked = true;
            }

            // Automatic mode calls the OK body directly, passing null for the sender and the event
            // args.
            if (this.Dispmode == (int)EkenTransitionMode.Automatic) {
                object sender1 = null;
                RoutedEventArgs e1 = null;
                // If the check list has no selection yet, the code waits TIMEOUT_1SEC and rebuilds
                // the settings and the check list once. If the selection is still empty,
                // ok_ClickExe shows its warning and returns.
                if (this.targetItemList.SelectedItems.Count == 0) {
                    await Task.Delay((int)Timeout.TIMEOUT_1SEC);
                    this.setUserSettings();
                }
                await this.ok_ClickExe(sender1, e1);
                // This line is reached whether ok_ClickExe closed the window or returned early on
                // a warning or Cancel.
                this.Visibility = Visibility.Hidden;
            }

        }

        /// <summary>
        /// DBから科目名称データを取得する
        /// </summary>
        /// <returns>取得結果(True:成功,False:失敗)</returns>
        private async Task<bool> setComboBoxAsync() {
            // blnRet is never set to false; the only failure exit is the null check below.
            bool blnRet = true;
            // 科目名・補助科目名一覧情報を取得する。
            var prm = new List<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm>();
            // Both name groups are fetched in one request. HANYO_KBN_1090 feeds the sort-order
            // combos and HANYO_KBN_1 feeds the target check list.
            prm.Add(new SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm((int)HANYO_KBN_CD.HANYO_KBN_1090));   // 科目名称
            prm.Add(new SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm((int)HANYO_KBN_CD.HANYO_KBN_1));     // 項目名称
            IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet> hanyoNameRet = null;
            // 汎用名称取得
            hanyoNameRet = await this.getHanyoNameListAsync(prm);
            if (hanyoNameRet == null) {
                return false;
            }

            // The first sort key uses the list built with the last argument false. Keys two to
            // five share one list built with true, so those four combos bind the same instance.
            var order1LstRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(hanyoNameRet, (int)HANYO_KBN_CD.HANYO_KBN_1090, false);
            this.order1Value.ItemsSource = order1LstRet;

            var order2LstRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(hanyoNameRet, (int)HANYO_KBN_CD.HANYO_KBN_1090, true);
            this.order2Value.ItemsSource = order2LstRet;
            this.order3Value.ItemsSource = order2LstRet;
            this.order4Value.ItemsSource = order2LstRet;
            this.order5Value.ItemsSource = order2LstRet;

            // The list is kept in mototeiKbnLst, which setUserSettings turns into the VmCheckList
            // items of the target check list.
            var mototeiKbnLstRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(hanyoNameRet, (int)HANYO_KBN_CD.HANYO_KBN_1, false);
            this.mototeiKbnLst = mototeiKbnLstRet;
            return blnRet;
        }

        /// <summary>
        /// 汎用名称取得
        /// </summary>
        /// <param name="prm">リクエストデータ</param>
        /// <returns>汎用名称集合</returns>
        private async Task<IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet>> getHanyoNameListAsync(IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm> prm) {
            // OptionCd sends the client's option code along with the requested name groups.
            var recs = new WsHanyoMeisho {
                HanyoMeishoList = prm,
                OptionCd = KengenUtility.GetOptionCode()
            };

            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", recs);
            var status = ServiceUtility.GetStatus(response);
            // Only an NG status yields null; any other member of the status enum counts as success
            // and is deserialized. A status string that is not a member name makes Enum.Parse
            // throw instead.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.NG) {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet>>(response);
        }

        /// <summary>
        /// 内訳書範囲選択ボタン押下時イベント
        /// </summary>
        /// <param name="sender">イベント発生時</param>
        /// <param name="e">イベントデータ</param>
        private void uchiwakeSelect_Click(object sender, RoutedEventArgs e) {

            // The dialog opens seeded with the current range so earlier choices show. If
            // ShowDialog does not return true, uchiwakeHani keeps its old value.
            var prm = new UdtIOProjectBukenInf { BUKEN_NO = this.bukenNo };
            Z020_010_ExportItemTree exp = new Z020_010_ExportItemTree(prm, this.uchiwakeHani, this.uchiwakeNo, false, false);
            if (exp.ShowDialog() == true) {
                this.uchiwakeHani = exp.UchiwakeTreeRet;
            }

        }

        /// <summary>
        /// キャンセルボタン押下時イベント
        /// </summary>
        /// <param name="sender">イベント発生時</param>
        /// <param name="e">イベントデータ</param>
        private void cancel_Click(object sender, RoutedEventArgs e) {
            // ダイアログ戻り値を設定
            this.DialogRet = false;
            this.Close();
        }

        /// <summary>
        /// ＯＫボタン押下時イベント
        /// </summary>
        /// <param name="sender">イベント発生時</param>
        /// <param name="e">イベントデータ</param>
        private async void ok_Click(object sender, RoutedEventArgs e) {
            // The body lives in ok_ClickExe, a Task-returning method that E020_010_Loaded also
            // awaits in automatic mode.
            await ok_ClickExe(sender, e);
        }


        /// <summary>
        /// ＯＫボタン押下時イベント
        /// </summary>
        /// <param name="sender">イベント発生時</param>
        /// <param name="e">イベントデータ</param>
        private async Task ok_ClickExe(object sender, RoutedEventArgs e) {
            // At least one target item must be selected. Otherwise a warning is shown and nothing
            // is sent or closed, even in automatic mode.
            if (this.targetItemList.SelectedItems.Count == 0) {
                MessageBox.Show(Message.WG020_004,
                                Display.DLG_WARNING,
                                MessageBoxButton.OK,
                                MessageBoxImage.Error);
                return;
            }
            var zentaiMessage = MessageBox.Show(Message.QE020_001,
                                                Display.DLG_QUESTION,
                                                MessageBoxButton.OKCancel,
                                                MessageBoxImage.Question);

            // OK continues. Cancel returns, closing the window with DialogRet false only in
            // automatic mode, while in manual mode the dialog stays open. Any other result just
            // returns.
            switch (zentaiMessage) {
                case MessageBoxResult.OK:
                    break;
                case MessageBoxResult.Cancel:
                    if (this.Dispmode == (int)EkenTransitionMode.Automatic) {
                        //自動遷移の場合initializeでsetitemsourceを行っている場合はキャンセルで処理を終了する
                        this.DialogRet = false;
                        this.Close();
                    }
                    return;
                default:
                    return;
            }

            try {
                this.Cursor = System.Windows.Input.Cursors.Wait;
                // The request list is built in the order denki, eisei, kuucho. Concat with ToList
                // yields a new list each time, so the grids' own lists are not extended.
                IList<UdtReadIsshikiUwagakiListRet> buzaiIchiran;
                buzaiIchiran = this.queryBuzaiDenki;
                buzaiIchiran = buzaiIchiran.Concat(this.queryBuzaiEisei).ToList();
                buzaiIchiran = buzaiIchiran.Concat(this.queryBuzaiKuucho).ToList();

                // MotoTeiKbn is a deferred LINQ query over SelectedItems, producing one
                // UdtMotoTeiKbnPrm per selected item when it is enumerated during the request.
                // RowInsertKbn 0 is used before the user confirms insertion;
                // rowcalcIshikiJidoRowInsert sends 1.
                var prm = new WsIshikimonoJidoPrm {
                    SettingPrm = this.ishikiSettings,
                    UchiwakeHani = this.uchiwakeHani,
                    MotoTeiKbn = from item in this.targetItemList.SelectedItems.Cast<VmCheckList>()
                                 select new UdtMotoTeiKbnPrm(item.HanyoMeishoKbn),
                    RowInsertKbn = 0,
                    RowUwagakiKbn = buzaiIchiran,
                    CodeCheckKbn = 0,
                };

                // The colour is read from Settings.Default and put on ishikiSettings just before
                // the service calls, not in setUserSettings.
                this.ishikiSettings.ISHIKI_NASHI_COLOR = Settings.Default.ISHIKI_NASHI_COLOR;

                // The duplicate check runs first. A null result from a non-OK status is treated
                // like having no duplicates, and processing goes on.
                var duplicateRet = await this.calcIshikimonoJido2(prm);

                // The duplicate count is read through a List cast of the deserialized result.
                if ((duplicateRet != null) && (duplicateRet as List<UdtIshikiDuplicateRow>).Count > 0) {
                    // The duplicate dialog is modal and centred on this window; its modeRet is
                    // read after ShowDialog returns.
                    E020_012_IshikiRowDuplicateMessage duplicateDialogWindow = new E020_012_IshikiRowDuplicateMessage(duplicateRet);
                    duplicateDialogWindow.Owner = this;
                    duplicateDialogWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    duplicateDialogWindow.ShowDialog();
                    // Only the Cancel choice stops here; any other modeRet goes on to the
                    // calculation.
                    if (duplicateDialogWindow.modeRet == (int)ExecCheckRadioKbn.Cancel) {
                        if (this.Dispmode == (int)EkenTransitionMode.Automatic) {
                            this.DialogRet = false;
                            this.Close();
                        }
                        duplicateDialogWindow.Close();
                        return;
                    }
                    duplicateDialogWindow.Close();
                }

                // This second call still uses RowInsertKbn 0. Null means failure, a non-empty list
                // leads to the insert confirmation, and an empty list finishes successfully.
                IEnumerable<UdtIshikiInsertRow> insertDataRet = await this.calcIshikimonoJido(prm);

                // A failed calculation closes the window even in manual mode, with DialogRet false
                // and no settings written.
                if (insertDataRet == null) {
                    this.DialogRet = false;
                    this.Close();
                } else if ((insertDataRet as List<UdtIshikiInsertRow>).Count > 0) {
                    E020_011_IshikiRowInsertMessage insertDialogWindow = new E020_011_IshikiRowInsertMessage(insertDataRet);
                    insertDialogWindow.Owner = this;
                    insertDialogWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    insertDialogWindow.ShowDialog();
                    // Only the ok choice reruns with insertion. On success the settings are saved
                    // and DialogRet is true; on failure the window closes with DialogRet false and
                    // nothing is saved.
                    if (insertDialogWindow.modeRet == (int)ExecCheckRadioKbn.ok) {
                        if (await this.rowcalcIshikiJidoRowInsert(sender, e)) {
                            this.saveUserSettings();
                            this.DialogRet = true;
                            this.Close();
                        } else {
                            this.DialogRet = false;
                            this.Close();
                        }
                        insertDialogWindow.Close();
                    } else {
                        // Declining insertion still counts as success: the settings are saved and
                        // DialogRet is true.
                        this.saveUserSettings();
                        this.DialogRet = true;
                        this.Close();
                    }
                } else {
                    this.saveUserSettings();
                    this.DialogRet = true;
                    this.Close();
                }
            } finally {
                // The finally block resets the cursor even when a dialog path returns early or a
                // service call throws.
                this.Cursor = null;
            }
        }

        /// <summary>
        /// 式き物行挿入計算処理
        /// </summary>
        private async Task<bool> rowcalcIshikiJidoRowInsert(object sender, RoutedEventArgs e) {
            // Builds the same request as ok_ClickExe from the grids' current rows, but with
            // RowInsertKbn 1 and without setting CodeCheckKbn.
            IList<UdtReadIsshikiUwagakiListRet> buzaiIchiran;
            buzaiIchiran = this.queryBuzaiDenki;
            buzaiIchiran = buzaiIchiran.Concat(this.queryBuzaiEisei).ToList();
            buzaiIchiran = buzaiIchiran.Concat(this.queryBuzaiKuucho).ToList();

            var prm = new WsIshikimonoJidoPrm {
                SettingPrm = this.ishikiSettings,
                UchiwakeHani = this.uchiwakeHani,
                MotoTeiKbn = from item in this.targetItemList.SelectedItems.Cast<VmCheckList>()
                             select new UdtMotoTeiKbnPrm(item.HanyoMeishoKbn),
                RowInsertKbn = 1,
                RowUwagakiKbn = buzaiIchiran,
            };
            this.ishikiSettings.ISHIKI_NASHI_COLOR = Settings.Default.ISHIKI_NASHI_COLOR;
            // Only null versus non-null matters here: any returned list, even an empty one, counts
            // as success.
            IEnumerable<UdtIshikiInsertRow> insertDataRet = await this.calcIshikimonoJido(prm);

            if (insertDataRet == null) {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 式き物自動算出処理
        /// </summary>
        /// <param name="prm">リクエストデータ</param>
        /// <returns>式き物更新情報</returns>
        private async Task<IEnumerable<UdtIshikiInsertRow>> calcIshikimonoJido(WsIshikimonoJidoPrm prm) {
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "E020_Ishikimono.svc/CalcIshikimonoJido", prm);
            var status = ServiceUtility.GetStatus(response);
            // This is the opposite of getHanyoNameListAsync: only the OK member returns data, and
            // every other status returns null, which callers read as failure.
            if ((ServiceStatusConstant.E020_CALC_ISHHIKIMONO_JIDO)Enum.Parse(typeof(ServiceStatusConstant.E020_CALC_ISHHIKIMONO_JIDO), status) == ServiceStatusConstant.E020_CALC_ISHHIKIMONO_JIDO.OK) {
                return ServiceUtility.GetResponseObject<IEnumerable<UdtIshikiInsertRow>>(response);
            } else {
                return null;
            }
        }

        /// <summary>
        /// 式き物自動算出処理(確認のみ)
        /// </summary>
        /// <param name="prm">リクエストデータ</param>
        /// <returns>式き物更新情報</returns>
        private async Task<IEnumerable<UdtIshikiDuplicateRow>> calcIshikimonoJido2(WsIshikimonoJidoPrm prm) {
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "E020_Ishikimono.svc/CalcIshikimonoJido2", prm);
            var status = ServiceUtility.GetStatus(response);
            // Same OK-only rule as calcIshikimonoJido. A null here is passed over by ok_ClickExe
            // as having no duplicates.
            if ((ServiceStatusConstant.E020_CALC_ISHHIKIMONO_JIDO2)Enum.Parse(typeof(ServiceStatusConstant.E020_CALC_ISHHIKIMONO_JIDO2), status) == ServiceStatusConstant.E020_CALC_ISHHIKIMONO_JIDO2.OK) {
                return ServiceUtility.GetResponseObject<IEnumerable<UdtIshikiDuplicateRow>>(response);
            } else {
                return null;
            }
        }


        /// <summary>
        /// ユーザユーザ別設定を保存
        /// </summary>
        private void saveUserSettings() {
            // Sort columns go through convertInt2Str, so a column of 0 or less is stored as null.
            // Each (bool) or (int) cast of a nullable setting needs that setting to hold a value,
            // or InvalidOperationException is thrown.
            Settings.Default.ISK_SORT_COLUMN_1 = this.convertInt2Str(this.ishikiSettings.SORT_COLUMN_1);
            Settings.Default.ISK_SORT_TYPE_1 = (bool)this.ishikiSettings.SORT_TYPE_1;
            Settings.Default.ISK_SORT_COLUMN_2 = this.convertInt2Str(this.ishikiSettings.SORT_COLUMN_2);
            Settings.Default.ISK_SORT_TYPE_2 = (bool)this.ishikiSettings.SORT_TYPE_2;
            Settings.Default.ISK_SORT_COLUMN_3 = this.convertInt2Str(this.ishikiSettings.SORT_COLUMN_3);
            Settings.Default.ISK_SORT_TYPE_3 = (bool)this.ishikiSettings.SORT_TYPE_3;
            Settings.Default.ISK_SORT_COLUMN_4 = this.convertInt2Str(this.ishikiSettings.SORT_COLUMN_4);
            Settings.Default.ISK_SORT_TYPE_4 = (bool)this.ishikiSettings.SORT_TYPE_4;
            Settings.Default.ISK_SORT_COLUMN_5 = this.convertInt2Str(this.ishikiSettings.SORT_COLUMN_5);
            Settings.Default.ISK_SORT_TYPE_5 = (bool)this.ishikiSettings.SORT_TYPE_5;
            Settings.Default.ISK_TAISHO_ALREADY = (bool)this.ishikiSettings.TAISHO_ALREADY;

            // Target items are saved as a ten-slot bool array indexed by HanyoMeishoKbn, so kbn
            // values must lie in 0 to 9. Only selected items are written and every other slot
            // stays false: selecting kbn 2 and 5 gives true at indexes 2 and 5 and false at the
            // other eight.
            ArrayList targetKashoArray = new ArrayList();
            bool[] targetKasho = new bool[10];

            foreach (var item in this.targetItemList.SelectedItems.Cast<VmCheckList>()) {
                // The item's IsSelected is written rather than a plain true, so a selected item
                // whose flag is false is stored as false.
                targetKasho[(int)item.HanyoMeishoKbn] = item.IsSelected;
            }
            foreach (var item in targetKasho) {
                targetKashoArray.Add(item);
            }
            // The ArrayList form is what setUserSettings reads back from ISK_TAISHO_KASHO and
            // indexes by kbn.
            Settings.Default.ISK_TAISHO_KASHO = targetKashoArray;

            Settings.Default.ISK_ROMU_TANKA_RT_FLG = (bool)this.ishikiSettings.ROMU_TANKA_RT_FLG;
            Settings.Default.ISK_TSUGITE_RT_SETTING = (bool)this.ishikiSettings.TSUGITE_RT_SETTING;
            Settings.Default.ISK_KOHI_RT_SETTING = (bool)this.ishikiSettings.KOHI_RT_SETTING;
            Settings.Default.ISK_PATTERN_SETTING = (bool)this.ishikiSettings.ISHIKI_PATTERN_SETTING;
            Settings.Default.ISK_RT_SETTING = (bool)this.ishikiSettings.ISHIKI_RT_SETTING;
            Settings.Default.ISK_ROMU_TANKA_TN_KBN = (int)this.ishikiSettings.ROMU_TANKA_TN_KBN;

            // Each group of three radio flags maps to 0, 1 or 2, taking the first flag that is
            // true. If none is true, the stored value is left as it was.
            if (this.ishikiSettings.TSUGITE_DEL_SETTING_1 == true) {
                Settings.Default.ISK_TSUGITE_DEL_SETTING = TSUGITE_DEL_KBN_ZERO;
            } else if (this.ishikiSettings.TSUGITE_DEL_SETTING_2 == true) {
                Settings.Default.ISK_TSUGITE_DEL_SETTING = TSUGITE_DEL_KBN_ONE;
            } else if (this.ishikiSettings.TSUGITE_DEL_SETTING_3 == true) {
                Settings.Default.ISK_TSUGITE_DEL_SETTING = TSUGITE_DEL_KBN_TWO;
            }
            if (this.ishikiSettings.ISHIKI_DEL_SETTING_1 == true) {
                Settings.Default.ISK_ISHIKI_DEL_SETTING = ISHIKI_DEL_KBN_ZERO;
            } else if (this.ishikiSettings.ISHIKI_DEL_SETTING_2 == true) {
                Settings.Default.ISK_ISHIKI_DEL_SETTING = ISHIKI_DEL_KBN_ONE;
            } else if (this.ishikiSettings.ISHIKI_DEL_SETTING_3 == true) {
                Settings.Default.ISK_ISHIKI_DEL_SETTING = ISHIKI_DEL_KBN_TWO;
            }
            Settings.Default.ISK_DELETE_ZERO = (bool)this.ishikiSettings.DELETE_ZERO;
        }

        /// <summary>
        /// ユーザユーザ別設定を取得し、画面へ表示します。
        /// </summary>
        private void setUserSettings() {
            // A fresh settings object is built on each call and bound as the DataContext at the
            // end, so the automatic-mode retry in E020_010_Loaded replaces whatever was bound
            // before.
            this.ishikiSettings = new UdtIshikimonoSettingPrm();
            this.ishikiSettings.BUKEN_NO = this.bukenNo;
            // ConvertStr2Int turns a stored "3" into 3, and turns an empty, non-numeric or
            // non-positive string into null.
            this.ishikiSettings.SORT_COLUMN_1 = this.ConvertStr2Int(Settings.Default.ISK_SORT_COLUMN_1);
            this.ishikiSettings.SORT_TYPE_1 = Settings.Default.ISK_SORT_TYPE_1;
            this.ishikiSettings.SORT_COLUMN_2 = this.ConvertStr2Int(Settings.Default.ISK_SORT_COLUMN_2);
            this.ishikiSettings.SORT_TYPE_2 = Settings.Default.ISK_SORT_TYPE_2;
            this.ishikiSettings.SORT_COLUMN_3 = this.ConvertStr2Int(Settings.Default.ISK_SORT_COLUMN_3);
            this.ishikiSettings.SORT_TYPE_3 = Settings.Default.ISK_SORT_TYPE_3;
            this.ishikiSettings.SORT_COLUMN_4 = this.ConvertStr2Int(Settings.Default.ISK_SORT_COLUMN_4);
            this.ishikiSettings.SORT_TYPE_4 = Settings.Default.ISK_SORT_TYPE_4;
            this.ishikiSettings.SORT_COLUMN_5 = this.ConvertStr2Int(Settings.Default.ISK_SORT_COLUMN_5);
            this.ishikiSettings.SORT_TYPE_5 = Settings.Default.ISK_SORT_TYPE_5;
            // TAISHO_UCHIWAKE is true exactly when the window was opened with a uchiwakeNo.
            if (this.uchiwakeNo == null) {
                this.ishikiSettings.TAISHO_UCHIWAKE = false;
            } else {
                this.ishikiSettings.TAISHO_UCHIWAKE = true;
            }
            this.ishikiSettings.TAISHO_ALREADY = Settings.Default.ISK_TAISHO_ALREADY;
            // The stored array is read by HanyoMeishoKbn, so it needs an entry for every kbn in
            // mototeiKbnLst. For kbn 3, the check state comes from element 3.
            ArrayList targetKashoArray = Settings.Default.ISK_TAISHO_KASHO;
            IList<VmCheckList> targetKasho = new List<VmCheckList>();

            VmCheckList item = null;
            foreach (var list in this.mototeiKbnLst) {
                item = new VmCheckList {
                    HanyoName = list.HANYO_NM,
                    HanyoMeishoKbn = list.HANYO_MEISHO_KBN
                };
                // The cast needs a bool at that index; a stored array shorter than the largest kbn
                // plus one throws here.
                item.IsSelected = (bool)targetKashoArray[(int)item.HanyoMeishoKbn];
                targetKasho.Add(item);
            }
            this.targetItemList.ItemsSource = targetKasho;
            // The romu rate is not restored: the flag is always false and the rate is always 1,
            // whatever ISK_ROMU_TANKA_RT_FLG holds.
            this.ishikiSettings.ROMU_TANKA_RT_FLG = false;
            this.ishikiSettings.ROMU_TANKA_RT = 1M;
            this.ishikiSettings.TSUGITE_RT_SETTING = Settings.Default.ISK_TSUGITE_RT_SETTING;
            this.ishikiSettings.KOHI_RT_SETTING = Settings.Default.ISK_KOHI_RT_SETTING;
            this.ishikiSettings.ISHIKI_PATTERN_SETTING = Settings.Default.ISK_PATTERN_SETTING;
            this.ishikiSettings.ISHIKI_RT_SETTING = Settings.Default.ISK_RT_SETTING;
            this.ishikiSettings.ROMU_TANKA_TN_KBN = Settings.Default.ISK_ROMU_TANKA_TN_KBN;

            // Each delete setting turns on one of its three radio flags. A stored value outside 0
            // to 2 turns none on.
            switch (Settings.Default.ISK_TSUGITE_DEL_SETTING) {
                case TSUGITE_DEL_KBN_ZERO:
                    this.ishikiSettings.TSUGITE_DEL_SETTING_1 = true;
                    break;
                case TSUGITE_DEL_KBN_ONE:
                    this.ishikiSettings.TSUGITE_DEL_SETTING_2 = true;
                    break;
                case TSUGITE_DEL_KBN_TWO:
                    this.ishikiSettings.TSUGITE_DEL_SETTING_3 = true;
                    break;
            }
            switch (Settings.Default.ISK_ISHIKI_DEL_SETTING) {
                case ISHIKI_DEL_KBN_ZERO:
                    this.ishikiSettings.ISHIKI_DEL_SETTING_1 = true;
                    break;
                case ISHIKI_DEL_KBN_ONE:
                    this.ishikiSettings.ISHIKI_DEL_SETTING_2 = true;
                    break;
                case ISHIKI_DEL_KBN_TWO:
                    this.ishikiSettings.ISHIKI_DEL_SETTING_3 = true;
                    break;
            }
            this.ishikiSettings.DELETE_ZERO = Settings.Default.ISK_DELETE_ZERO;

            // 初期表示値
            this.ishikimono.DataContext = this.ishikiSettings;
        }

        /// <summary>
        /// INT型をSTR型へ変換します
        /// </summary>
        /// <param name="target">変換対象のINT型</param>
        private string convertInt2Str(int? target) {
            // Null is not less than 1 under lifted comparison, so it reaches ToString and comes
            // back as an empty string. 0 and negatives return null, and 4 returns "4".
            if (target < 1) {
                return null;
            } else {
                return target.ToString();
            }
        }

        /// <summary>
        /// STR型をINT型へ変換します
        /// </summary>
        /// <param name="target">変換対象のSTR型</param>
        private int? ConvertStr2Int(string target) {
            int tmp = 0;
            // Only a positive integer survives: "5" gives 5, "0" or "-2" give null, and null or
            // "x" fail TryParse and give null.
            if (int.TryParse(target, out tmp)) {
                if (tmp > 0) {
                    return tmp;
                } else {
                    return null;
                }
            } else {
                return null;
            }
        }

        #endregion

        #region 非同期
        /// <summary>
        /// 物件一覧情報を取得
        /// </summary>
        private async Task<bool> getBuzaiListAsync() {
            // 引数に物件管理情報を設定
            var prm = new UdtIOMeisaiInf();
            // bukenNo must hold a value, or .Value throws InvalidOperationException.
            prm.BUKEN_NO = this.bukenNo.Value;

            // 物件内訳名称リストを取得
            var client = EsHttpClient.Instance;
            // The first argument here is null, where the other service calls in this window pass
            // this.
            var response = await client.SendRequestAsync(null, "E012_BuzaiSelect.svc/GetIsshikiUwagakiList", prm);
            var status = ServiceUtility.GetStatus(response);
            // Only NG counts as failure, and in that case buzaiIchiranInf keeps its earlier value.
            if ((ServiceStatusConstant.E012_GET_BUZAI_LIST)Enum.Parse(typeof(ServiceStatusConstant.E012_GET_BUZAI_LIST), status) == ServiceStatusConstant.E012_GET_BUZAI_LIST.NG) {
                return false;
            }

            this.buzaiIchiranInf = ServiceUtility.GetResponseObject<IEnumerable<UdtReadIsshikiUwagakiListRet>>(response);
            return true;
        }

        /// <summary>
        /// 科目データ取得
        /// </summary>
        private async Task<bool> getKamokuDataAsync() {
            var prm = new WsDataImportBukenNoSedaiKanriNo();

            // bukenNo must hold a value here as well. sedaiKanriNo is sent as null together with
            // the application's SystemType.
            prm.bukenNo = this.bukenNo.Value;
            prm.systemType = ((App)Application.Current).SystemType;
            prm.sedaiKanriNo = null;
            var recs = prm;

            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "D000_DataImport.svc/GetKamokuList", recs);
            var status = ServiceUtility.GetStatus(response);
            // Any status other than NG counts as success. The response is materialized into an
            // array, which E020_010_Loaded then copies and indexes by position.
            if ((ServiceStatusConstant.D000_DATA_IMPORT_GET_KAMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.D000_DATA_IMPORT_GET_KAMOKU_LIST), status) != ServiceStatusConstant.D000_DATA_IMPORT_GET_KAMOKU_LIST.NG) {
                // 成功の場合
                this.kamokuListRet = ServiceUtility.GetResponseObject<IEnumerable<UdtReadKamokuListRet>>(response)
                                          .Select(item => item).ToArray();
                return true;
            } else {
                return false;
            }
        }

        #endregion
    }
}
