/*
 * Dialog that replaces a project's master unit prices with the contents of chosen masters. Loading
 * fills two master combo boxes from web services, binds udtTankaUpdate as the DataContext and
 * checks the project's haita (exclusion) record. On OK it sends the bound parameters, with the
 * optional breakdown tree, to UpdateBukenPrices. isHaitaOn records whether this window holds the
 * haita record; it decides whether changing project and closing the window send DelHaitaInfo.
 * udtTankaUpdate, udtBukenInfo and udtUchiwakeTree are rewritten together whenever another project
 * is picked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// J010_010_BukenPricesUpdate.xaml の相互作用ロジック
    /// </summary>
    public partial class J010_010_BukenPricesUpdate : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 物件マスター単価の更新パラメータ
        /// </summary>
        private UdtBukenTankaPrm udtTankaUpdate { get; set; }
        /// <summary>
        /// 内訳ツリー情報
        /// </summary>
        private IEnumerable<UdtReadUchiwakeTreeRet> udtUchiwakeTree { get; set; }
        /// <summary>
        /// 物件情報
        /// </summary>
        private UdtIOProjectBukenInf udtBukenInfo { get; set; }

        /// <summary>
        /// 配他に当物件のデータが登録されているかのフラグ
        /// </summary>
        private bool isHaitaOn { get; set; }
        /// <summary>
        /// 配他情報
        /// </summary>
        private IEnumerable<UdtUchiwakeHaitaRet> usingList { get; set; }
        /// <summary>
        /// 内訳名称設定情報
        /// </summary>
        private IEnumerable<UdtUwagakiSeteiPrm> uwagakiSeteiPrms { get; set; }
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bukenInf">物件情報</param>
        public J010_010_BukenPricesUpdate(UdtIOProjectBukenInf bukenInf)
        {
            InitializeComponent();

            // 物件単価更新パラメータ格納クラスの初期化
            udtTankaUpdate = new UdtBukenTankaPrm();
            // 物件単価更新パラメータに値を入れる
            udtTankaUpdate.BUKEN_NO = bukenInf.BUKEN_NO;
            // The two name parts are joined with no separator; string concatenation treats a null
            // part as empty.
            udtTankaUpdate.BUKEN_NM = bukenInf.BUKEN_NM_1 + bukenInf.BUKEN_NM_2;
            // The full project info is kept because the master-list query, the breakdown-tree
            // dialog and the combo preselection in Loaded all read it.
            udtBukenInfo = bukenInf;

            // Every update target starts unchecked; the select-all and clear-all buttons are the
            // other places that set these flags.
            this.setAllKyoseiKoshinCheck(false);
        }
        #endregion

        #region イベント
        /// <summary>
        /// 画面表示時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void KWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // 指定始点、定価掛率の元となった見積先の代表システム管理マスター、評価掛率の元となった見積先の代表システム管理マスターを取得
            var mstr = await this.getSelectMasterItems();
            // The two requests run one after the other. A null from either one means its service
            // status was not OK.
            var rtnList = await this.getTeikakeMasterComboAsync();
            if (mstr == null || rtnList == null)
            {
                // エラー表示して終了
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003,
                    K_ESCOMPASS_CLIENT.Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // Setting DialogResult here closes the dialog before any haita check has run, so
                // isHaitaOn is still false and Closing sends no delete.
                this.DialogResult = false;
            }
            else
            {
                // マスター指定情報取得成功
                this.selectSedaiMaster.ItemsSource = mstr;
                // The targets' DataContext is set only after both lists load, so bindings see
                // udtTankaUpdate only on success; the haita check below then enables or locks the
                // inputs.
                this.selectYosoMaster.ItemsSource = rtnList;
                this.DataContext = this.udtTankaUpdate;
            
                // 配他チェック
                await this.setBukenHaita(this.udtTankaUpdate.BUKEN_NO);

                // 選択時にDBから取得した値の設定
                if (this.selectSedaiMaster.Items.Count > 0)
                {
                    
                    // The project's saved SEDAI_KANRI_NO is preselected when it appears in the
                    // list. Otherwise the first item is used, in the order the service returned.
                    var master = mstr.FirstOrDefault(x => x.SEDAI_KANRI_NO == udtBukenInfo.SEDAI_KANRI_NO);
                    if (master != null)
                    {
                        this.selectSedaiMaster.SelectedValue = master.SEDAI_KANRI_NO;
                    }
                    else
                    {
                        this.selectSedaiMaster.SelectedIndex = 0;
                    }
                }
                if (this.selectYosoMaster.Items.Count > 0)
                {
                    // rtnList is sorted by descending SEDAI_NO, so the fallback picks the highest
                    // one. For example, 3, 5 and 4 become 5, 4 and 3, and index 0 selects 5.
                    var master = rtnList.FirstOrDefault(x => x.SEDAI_NO == udtBukenInfo.TEI_KAKERITSU_SEDAI_NO);
                    if (master != null)
                    {
                        this.selectYosoMaster.SelectedValue = master.SEDAI_NO;
                    }
                    else
                    {
                        this.selectYosoMaster.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// 画面終了時に登録した配他を削除する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void J010_010_Closing(object sender, CancelEventArgs e)
        {
            // 配他オンなら配他を解除する
            if (this.isHaitaOn)
            {
                // Closing is neither cancelled nor held back here, so the window goes on closing
                // while the delete request is awaited.
                await this.DelBukenHaitaAsync(this.udtTankaUpdate.BUKEN_NO);
            }
        }

        /// <summary>
        /// ウィンドウのキャプションを変更します。
        /// </summary>
        public override void setWindowText()
        {
            // Captions are built from resources, with the project term substituted through
            // CaptionChangeUtility.
            this.Title = string.Format(Resource.Display.WIN_J010_010,
                Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.dataObjectTitle.Content = string.Format(Resource.Display.TXT_SEL_BUKEN1,
                Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.tergetMasterTitle.Header = Resource.Display.TXT_TARGET_MASTER;
            this.mastrSedai.Content = Resource.Display.TXT_MASTER_SEDAI;
            // This label is the same text as teiKakeCd's caption with TXT_MASTER appended.
            this.yosoMasterSedai.Content = Utility.CaptionChangeUtility.CaptionChange(8650, 0,
                Resource.Display.TXT_SUBMIT_RATIO) + Resource.Display.TXT_MASTER;
            this.updateTitle.Header = Resource.Display.TXT_UPDATE_TERGET;
            this.teiKakeCd.Content = Utility.CaptionChangeUtility.CaptionChange(8650, 0, Resource.Display.TXT_SUBMIT_RATIO);
            this.kosuShubetsu.Content = Resource.Display.TXT_KOSU_SHUBETSU_1;
            this.bugakari.Content = Resource.Display.TXT_BUGAKARI;
            this.meisho.Content = Resource.Display.TXT_MEISHO;
            this.kikaku.Content = Resource.Display.TXT_KIKAKU;
            this.teika.Content = Resource.Display.TXT_TEIKA_KG;
            this.kijunTanka.Content = Resource.Display.TXT_KIJUN_TANKA;
            this.tani.Content = Resource.Display.TXT_TANI;
            this.selectAll.Content = Resource.Display.BTN_SELECT_ALL;
            this.clearAll.Content = Resource.Display.BTN_CLEAR_ALL;
            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;
        }

        /// <summary>
        /// [物件選択ボタン]クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void clickBukenSelect(object sender, RoutedEventArgs e)
        {
            // The previous number is saved so its haita record can be released once the new
            // project is known.
            int? oldBukenNo = this.udtTankaUpdate.BUKEN_NO;
            // 物件選択画面を開く
            var selectDialog = new C010_010_ProjectBuken(C010_010_ProjectBuken.EDIT_FLG.SELECT);
            bool? dialogResult = selectDialog.ShowDialog();
            // Cancelling the picker leaves the project, the haita state and the chosen breakdown
            // unchanged.
            if (dialogResult == true)
            {
                // 物件指定画面で決定したとき
                this.udtTankaUpdate.BUKEN_NO = selectDialog.BukenInf.BUKEN_NO;
                this.udtTankaUpdate.BUKEN_NM =
                    selectDialog.BukenInf.BUKEN_NM_1 + selectDialog.BukenInf.BUKEN_NM_2;
                this.udtBukenInfo = selectDialog.BukenInf;

                // 移動前の物件に配他フラグを解除に行く
                if (oldBukenNo != this.udtTankaUpdate.BUKEN_NO
                    && isHaitaOn)
                {
                    // The old record is released only when the project actually changed. Picking
                    // the same project again keeps the held record, and SetHaitaAsync runs once
                    // more for it. After this, the previous breakdown selection is cleared because
                    // it belonged to the old project.
                    await this.DelBukenHaitaAsync(oldBukenNo);
                    this.isHaitaOn = false;
                }
                // 選択内訳初期化
                this.udtUchiwakeTree = null;

                //マスター指定情報を新たに開いた物件に合わせる
                var mstr = await this.getSelectMasterItems();
                // Both lists are queried again because the master query is built from
                // udtBukenInfo, which now holds the new project.
                var rtnList = await this.getTeikakeMasterComboAsync();
                if (mstr == null || rtnList == null)
                {
                    // エラー表示して終了
                    MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003,
                        K_ESCOMPASS_CLIENT.Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    // Closing the dialog here fires Closing, which releases the new project's
                    // record if isHaitaOn is still set.
                    this.DialogResult = false;
                }
                else
                {
                    // マスター指定情報取得成功
                    this.selectSedaiMaster.ItemsSource = mstr;
                    this.selectYosoMaster.ItemsSource = rtnList;
                    // The new project's haita check decides again whether the inputs and the OK
                    // button are available.
                    await this.setBukenHaita(this.udtTankaUpdate.BUKEN_NO);

                }

            }
        }

        /// <summary>
        /// [内訳指定ボタン]クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clickUchiwakeSelect(object sender, RoutedEventArgs e)
        {
            if (this.udtBukenInfo == null) { return; }
            // The current selection is passed in; it is null until a breakdown is chosen and again
            // after a project change.
            var SelectItemForm = new Z020_010_ExportItemTree(this.udtBukenInfo, this.udtUchiwakeTree);
            bool? dialogResult = SelectItemForm.ShowDialog();
            if (dialogResult == true)
            {
                // Only a confirmed dialog replaces the selection, so cancelling keeps the previous
                // tree.
                this.udtUchiwakeTree = SelectItemForm.UchiwakeTreeRet;
            }
        }

        /// <summary>
        /// [全て選択ボタン]クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clickAllSelect(object sender, RoutedEventArgs e)
        {
            // All eight TAISHO_ flags are set on the bound parameter object at once.
            this.setAllKyoseiKoshinCheck(true);
        }

        /// <summary>
        /// [全て解除ボタン]クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clickAllClear(object sender, RoutedEventArgs e)
        {
            this.setAllKyoseiKoshinCheck(false);
        }

        /// <summary>
        /// [OKボタン]クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void clickOk(object sender, RoutedEventArgs e)
        {
            // 入力チェック
            if (!this.checkInputData()) { return; }

            // 更新確認画面
            MessageBoxResult dialogResult = MessageBox.Show("物件マスタをマスタ指定の内容で置き換えます。よろしいですか？",
                K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK,
                MessageBoxButton.OKCancel, MessageBoxImage.Information);
            // Anything but OK leaves the dialog open and sends nothing.
            if (dialogResult == MessageBoxResult.OK)
            {
                // つづけるが押されたとき
                // Webサービス
                WsBukenTankaPrm wsBukenTankaPrm = new WsBukenTankaPrm();
                // The project number comes from udtTankaUpdate.BUKEN_NO, the project currently
                // selected in this dialog, which follows a new choice made in the picker.
                wsBukenTankaPrm.BukenNo = this.udtTankaUpdate.BUKEN_NO;
                // The tree is null when no breakdown was chosen.
                wsBukenTankaPrm.UchiwakeTree = this.udtUchiwakeTree;
                // The whole bound object goes to the service, including the eight TAISHO_ flags
                // and the project name.
                wsBukenTankaPrm.BukenTankaPrm = this.udtTankaUpdate;
                // The name-setting parameters are read from UwagakiPrmUtility at send time.
                wsBukenTankaPrm.UwagakiSeteiPrm = UwagakiPrmUtility.GetUwagakiPrms();

                var httpResponse = await EsHttpClient.Instance.SendRequestAsync<WsBukenTankaPrm>(
                    this, "J010_BukenPricesUpdate.svc/UpdateBukenPrices", wsBukenTankaPrm);
                // Enum.Parse throws if the returned status is not a member name of the enum, so
                // only a recognised status reaches the comparison.
                string status = BRATEFEN.Utility.ServiceUtility.GetStatus(httpResponse);

                // 結果が正常ならば、メッセージを表示
                if ((ServiceStatusConstant.J010_BUKEN_PRICES_UPDATE)Enum.Parse(typeof(ServiceStatusConstant.J010_BUKEN_PRICES_UPDATE), status)
                    == ServiceStatusConstant.J010_BUKEN_PRICES_UPDATE.J010_BUKEN_PRICES_UPDATE_OK)
                {
                    // 複写が正常に終了しました
                    MessageBox.Show(Resource.Message.IJ010_002, Resource.Display.DLG_UPDATE_RESULT,
                        MessageBoxButton.OK, MessageBoxImage.Information);

                    // ユーザーマスター用の代表システム番号更新
                    this.updateSedaiNo();

                    // Close fires Closing, which removes the haita record this window registered.
                    this.Close();
                }
                else
                {
                    // 複写に失敗しました
                    MessageBox.Show(Resource.Message.EZ999_006, Resource.Display.DLG_UPDATE_RESULT,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }
        /// <summary>
        /// ユーザーマスター用の更新
        /// </summary>
        private void updateSedaiNo()
        {
            // The update is written into the application-wide project info, not into udtBukenInfo.
            var bkInfo = (Application.Current as App).bukenInfo;

            // The as int? conversion yields null when nothing is selected or the selected value is
            // not an int.
            bkInfo.SEDAI_KANRI_NO = this.selectSedaiMaster.SelectedValue as int?;
            bkInfo.TEI_KAKERITSU_SEDAI_NO = this.selectYosoMaster.SelectedValue as int?;
        }
        /// <summary>
        /// [キャンセルボタン]クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clickCancel(object sender, RoutedEventArgs e)
        {
            // Closing the window this way also runs Closing, so a held haita record is released.
            DialogResult = false;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>
        /// true ---　入力OK
        /// false --- 入力NG
        /// </returns>
        private bool checkInputData()
        {
            // This always returns true, so OK always goes on to the confirmation message.
            return true;
        }

        /// <summary>
        /// システム管理マスターからデータの取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtSedaiKanriRet>> getSelectMasterItems()
        {
            // The request body is a UdtBukenInf built from the current project info, so the list
            // depends on which project is selected.
            var httpResponse = await EsHttpClient.Instance.SendRequestAsync<UdtBukenInf>(
                this, "Z010_ShitenMitsumoriSedai.svc/GetShitenMitsumorikiSedaiKanri", new UdtBukenInf(this.udtBukenInfo));
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(httpResponse);

            // Any recognised status other than the OK member makes the method return null.
            if ((ServiceStatusConstant.Z010_GET_SHITEN_MITSUMORIKI_SEDAI_KANRI)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_SHITEN_MITSUMORIKI_SEDAI_KANRI), status)
                == ServiceStatusConstant.Z010_GET_SHITEN_MITSUMORIKI_SEDAI_KANRI.Z010_GET_SHITEN_MITSUMORIKI_SEDAI_KANRI_OK)
            {
                // Items are returned in service order; the Loaded fallback to index 0 depends on
                // this order.
                return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiKanriRet>>(httpResponse);
            }

            // A null return tells both callers to show the load error and close.
            return null;
        }

        /// <summary>
        /// システム管理マスターからデータの定価掛率取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtSedaiRet>> getTeikakeMasterComboAsync()
        {
            var httpResponse = await EsHttpClient.Instance.SendRequestAsync<int?>(
                this, "Z010_Sedai.svc/GetSedaiList", (int?)26);

            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(httpResponse);
            // The body is deserialized before the status is checked, but it is used only when the
            // status is OK.
            var result = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiRet>>(httpResponse);

            // On OK the list is sorted by descending SEDAI_NO and materialised with ToList.
            if ((ServiceStatusConstant.K0B0_MST_SEDAI_KANRI)Enum.Parse(typeof(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI), status)
                == ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.K0B0_MST_SEDAI_KANRI_OK)
            {
                // 代表システム管理マスターリビジョン番号で降順ソート
                return result.OrderByDescending(x => x.SEDAI_NO).ToList();
            }
            else
            {
                // A null return makes callers treat the load as failed.
                return null;
            }
        }

        /// <summary>
        /// 全て選択、全て解除の制御
        /// </summary>
        /// <param name="check"></param>
        private void setAllKyoseiKoshinCheck(bool check)
        {
            // Eight flags are set to the same value; the constructor passes false, so the dialog
            // opens with no target chosen.
            this.udtTankaUpdate.TAISHO_TEI_KAKERITSU_CD = check;
            this.udtTankaUpdate.TAISHO_KOSU_SHUBETSU_CD = check;
            this.udtTankaUpdate.TAISHO_BUGAKARI = check;
            this.udtTankaUpdate.TAISHO_MEISHO = check;
            this.udtTankaUpdate.TAISHO_TEKIYO = check;
            this.udtTankaUpdate.TAISHO_TEIKA = check;
            this.udtTankaUpdate.TAISHO_KIJUN_TANKA = check;
            this.udtTankaUpdate.TAISHO_TANI = check;
        }

        /// <summary>
        /// 配他テーブルに物件配他情報の登録、機密保持のため
        /// 物件情報を配他情報設定して編集権限をなくす
        /// </summary>
        /// <param name="bukenNo"></param>
        public async Task<bool> SetHaitaAsync(int? bukenNo)
        { 
            // 配他情報があるか調べる
            UdtKeyBukenUchiwakePrm param = new UdtKeyBukenUchiwakePrm();
            param.BUKEN_NO = bukenNo;
            // A null breakdown number makes the query cover the project as a whole rather than a
            // single breakdown.
            param.UCHIWAKE_NO = null;
            var httpResponse = await EsHttpClient.Instance.SendRequestAsync<UdtKeyBukenUchiwakePrm>(
                this, "E010_Mitsumori.svc/GetHaitaInfo", param);

            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(httpResponse);
            // Enum.Parse throws on an unrecognised status name before the comparison is reached.
            if ((ServiceStatusConstant.E010_GET_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_HAITA_INFO), status)
                == ServiceStatusConstant.E010_GET_HAITA_INFO.No_HAITA_INFO)
            {
                // With No_HAITA_INFO the flag is cleared, and the response body is kept in
                // usingList for setBukenHaita to display.
                this.isHaitaOn = false;
                // 他者が編集中ならその配他情報を格納しておく
                this.usingList = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<
                    UdtUchiwakeHaitaRet>>(httpResponse);
            }
            else
            {
                // Every other recognised status counts as holding the record; this flag is what
                // Closing and project change later test.
                this.isHaitaOn = true;
            }
            // The return value mirrors the field, so callers and later handlers see the same
            // state.
            return this.isHaitaOn;
        }
        /// <summary>
        /// 現在登録した配他を削除する
        /// </summary>
        public async Task<bool> DelBukenHaitaAsync(int? bukenNo)
        {
            // 配他テーブルから引数の物件番号のデータを削除
            var httpResponse = await EsHttpClient.Instance.SendRequestAsync<UdtKeyBukenUchiwakePrm>(
                this, "E010_Mitsumori.svc/DelHaitaInfo", new UdtKeyBukenUchiwakePrm { BUKEN_NO = bukenNo, UCHIWAKE_NO = null });

            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(httpResponse);
            // Only Get_HAITA_INFO_NG counts as failure; every other recognised status returns
            // true. Both callers ignore the result.
            if ((ServiceStatusConstant.E010_DEL_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_DEL_HAITA_INFO), status)
                == ServiceStatusConstant.E010_DEL_HAITA_INFO.Get_HAITA_INFO_NG)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 他者から編集中のデータだった時に仮で配他情報を入れる
        /// </summary>
        /// <param name="bukenNo">当物件の物件番号</param>
        /// <returns></returns>
        private async Task<bool> setBukenHaita(int? bukenNo)
        {
            // 配他情報を登録する
            bool ret = await this.SetHaitaAsync(bukenNo);
            // 配他を登録できた時
            if (ret)
            {
                // 編集できるのでtergetMasterTitleの入力を許可する
                this.tergetMasterTitle.IsEnabled = true;
                // Both group boxes are re-enabled, because an earlier check for another project
                // may have disabled them.
                this.updateTitle.IsEnabled = true;
                // OKボタンを効かせる
                this.ok.Visibility = Visibility.Visible;
                return true;
            }
            // 他者が編集中の時その物件を変更などできないので入力を不許可にする
            this.tergetMasterTitle.IsEnabled = false;
            // Disabling the two group boxes blocks edits in both, and hiding OK stops the update
            // from being sent.
            this.updateTitle.IsEnabled = false;
            // OKボタンを効かせない
            this.ok.Visibility = Visibility.Hidden;
            // 配他情報を画面で表示して早めに抜ける
            Z010_010_HaitaInfo viewHaitaInfo= new Z010_010_HaitaInfo(this.usingList);
            // The list from the failed check is shown modally, centred on this window, before the
            // method returns false.
            viewHaitaInfo.Owner = this;
            viewHaitaInfo.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            viewHaitaInfo.ShowDialog();
            return false;
        }
        #endregion
    }
}
