/*
 * Lets the user pick or enter a learning company, then either hands it back to the master
 * maintenance screen or opens the registration window from the estimate panel, depending on the
 * DISPLAY_MODE passed in. On load, the company list is fetched for the panel's branch (SHITEN_CD),
 * or unfiltered in maintenance mode, and the source choices come from the generic name service. On
 * OK, the typed name is matched against the loaded list, and a new company is registered through
 * the service only when no match exists. In estimate panel mode, the last chosen company number
 * and source kbn are kept in Settings so the next opening preselects them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Constant;

using SYMETEC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;

using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E120_010_GakushuMasterTorokuSelectKaisha.xaml の相互作用ロジック
    /// </summary>
    public partial class E120_010_GakushuMasterTorokuSelectKaisha : KXamRibbonWindow
    {

        /// <summary>
        /// Fixed in the constructor. It decides which input control is visible, whether names are
        /// filtered by branch, whether duplicate names are rejected and what happens after OK.
        /// </summary>
        public enum DISPLAY_MODE
        {
            MASTER_MAINTENANCE = 0,
            MITSUMORI_PANEL = 1,
        }


        /// <summary>
        /// 学習会社一覧と登録元の選択肢を取得
        /// </summary>
        private async void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The two requests run one after the other. The list result is ignored, so a failed or
            // empty list still lets the source choices load.
            await getGakushuKaishaList();

            await setGaibuHeader();
        }


        /// <summary>
        /// 見積パネル
        /// </summary>
        private E010_MitsumoriPanel mitsumoriPanel { get; set; }

        /// <summary>
        /// 画面入力情報を格納するビューモデル
        /// </summary>
        private VmGakushuMasterToroku vmGakushu { get; set; }

        /// <summary>
        /// モーダル画面を制御するための申請画面への参照を保持
        /// </summary>
        public E120_010_GakushuMasterToroku WinRegistGakushuMaster { get; set; }

        /// <summary>
        /// Set once in the constructor and read by every handler. It is never changed afterwards.
        /// </summary>
        private DISPLAY_MODE mode { get; set; }

        /// <summary>
        /// Filled only in MASTER_MAINTENANCE mode, just before the window closes, so the caller can
        /// read the chosen number and name once it returns. Both stay null when the user cancels.
        /// </summary>
        public int? NewKaishaNo { get; set; }
        public string NewKaishaNm { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mWindow">見積パネルへの参照</param>
        /// <param name="mode">表示モード</param>
        public E120_010_GakushuMasterTorokuSelectKaisha(E010_MitsumoriPanel mWindow, DISPLAY_MODE mode)
        {
            this.InitializeComponent();

            mitsumoriPanel = mWindow;

            vmGakushu = new VmGakushuMasterToroku();
            this.DataContext = vmGakushu;

            this.mode = mode;
            
            switch (this.mode)
            {
                case DISPLAY_MODE.MITSUMORI_PANEL:
                    torokuSaki.Visibility = Visibility.Visible;
                    torokuSakiText.Visibility = Visibility.Hidden;

                    // In panel mode with the LITIGATION option, the source row is collapsed and
                    // the combo box disabled. setGaibuHeader then fixes its value to 90 for this
                    // option.
                    switch (((App)Application.Current).OptionCode)
                    {
                        case ClientConstant.OPT_CODE.LITIGATION:
                            // ソトコボ用単独仕様は非表示
                            todahiddenrow.Height = new GridLength(0);
                            torokusuruMototei.IsEnabled = false;

                            break;
                        default:
                            break;
                    }
                    break;

                // Maintenance mode shows the free text box instead of the drop-down. It always
                // hides and disables the source choice, so no default is set for it in
                // setGaibuHeader.
                case DISPLAY_MODE.MASTER_MAINTENANCE:
                    torokuSaki.Visibility = Visibility.Hidden;
                    torokuSakiText.Visibility = Visibility.Visible;

                    // ソトコボ用単独仕様は非表示
                    todahiddenrow.Height = new GridLength(0);
                    torokusuruMototei.IsEnabled = false;
                    break;

                default:
                    break;
            }
            
        }

        /// <summary>
        /// 画面に表示する文言に言語リソースの値をセットする。
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Display.WIN_E120_010_1;
            torokuSakiLabel.Text = Display.TXT_TOROKU_SAKI;
            ok.Content = Display.BTN_OK;
            cancel.Content = Display.BTN_CANCEL;
        }

        /// <summary>
        /// 確定ボタン押下
        /// </summary>
        private async void ok_Click(object sender, RoutedEventArgs e)
        {
            // What happens to the window is decided inside showMeisaiGakushuToroku (close, hide or
            // stay open after a warning), so nothing more is done with the flag here.
            if (await showMeisaiGakushuToroku())
            {
                return;
            }
        }

        /// <summary>
        /// Returns true only when the follow-up registration window was opened. It returns false
        /// after a validation warning, after a failed registration, and after the maintenance path
        /// has closed this window.
        /// </summary>
        private async Task<bool> showMeisaiGakushuToroku()
        {
            // Blank or whitespace-only names are rejected before any service call.
            if (string.IsNullOrWhiteSpace(vmGakushu.SelectedGakushuKaishaNm))
            {
                MessageBox.Show(this, Message.WE120_001, Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            switch (this.mode)
            {
                case DISPLAY_MODE.MASTER_MAINTENANCE:
                    // In maintenance mode the name must be new. An exact match against the loaded
                    // list blocks it, so registIfNeeded always goes on to create a company here.
                    // Panel mode allows existing names and reuses their numbers.
                    if (vmGakushu.GakushuKaishaList.Any(x => x.TOROKU_KAISHA_NM == vmGakushu.SelectedGakushuKaishaNm))
                    {
                        MessageBox.Show(this, "登録済みの名称です。", Title, MessageBoxButton.OK, MessageBoxImage.Warning);
                        return false;
                    }
                    break;
                case DISPLAY_MODE.MITSUMORI_PANEL:
                    break;
                default:
                    break;
            }

            int? knsKaishaNo = null;
            
            // Returns null when registration fails. In panel mode that null leads to the false
            // branch below, and this window stays open.
            knsKaishaNo = await registIfNeeded();

            switch (this.mode)
            {
                case DISPLAY_MODE.MASTER_MAINTENANCE:
                    vmGakushu.SelectGakushuKaishaNo = knsKaishaNo;

                    this.NewKaishaNo = knsKaishaNo;
                    this.NewKaishaNm = vmGakushu.SelectedGakushuKaishaNm;

                    this.Close();

                    break;
                case DISPLAY_MODE.MITSUMORI_PANEL:
                    if (knsKaishaNo.HasValue)
                    {
                        WinRegistGakushuMaster = new E120_010_GakushuMasterToroku(mitsumoriPanel, knsKaishaNo, vmGakushu.TorokusuruMotoTeiKbn);

                        WinRegistGakushuMaster.Owner = this;
                        WinRegistGakushuMaster.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        WinRegistGakushuMaster.Show();

                        // Hidden rather than closed because this window is the new window's Owner.
                        // In WPF, closing an owner also closes the windows it owns.
                        this.Hide();

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                default:
                    return false;
            }

            return false;
        }

        /// <summary>
        /// Resolves the selected name to a company number. For example, if "A" is already in the
        /// list with number 5, it returns 5 without any request. For an unknown name it sends an
        /// insert (UPDATE_CD "I", no number) and returns the number from the response, or null if
        /// the status is ERROR. A status string that is not a member of the enum makes Enum.Parse
        /// throw.
        /// </summary>
        private async Task<int?> registIfNeeded()
        {
            var selectedKaisha = vmGakushu.GakushuKaishaList.FirstOrDefault(x => x.TOROKU_KAISHA_NM == vmGakushu.SelectedGakushuKaishaNm);

            int? resultKaishaNo = selectedKaisha?.TOROKU_KAISHA_NO;

            if (!resultKaishaNo.HasValue)
            {
                var udtInput = new UdtMstMeisaiGakushuKaisha();

                udtInput.KENCHIKU_SETSUBI_KBN = 0;
                // The new company is tied to the estimate's branch only in panel mode. In
                // maintenance mode it has no branch, which matches how getGakushuKaishaList
                // filters.
                udtInput.SHITEN_CD = this.mode == DISPLAY_MODE.MITSUMORI_PANEL ? this.mitsumoriPanel.BukenInfo.SHITEN_CD : null;
                udtInput.TOROKU_KAISHA_NM = torokuSaki.Text;
                udtInput.TOROKU_KAISHA_NO = null;
                udtInput.UPDATE_CD = "I";

                var esClient = EsHttpClient.Instance;
                var response = await esClient.SendRequestAsync(this, "E120_MeisaiGakushuToroku.svc/SetGakushuKaisha", udtInput);

                var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

                // 結果が失敗の場合
                if ((ServiceStatusConstant.E120_SET_MEISAI_GAKUSHU_TOROKU_GAISHA)Enum.Parse(typeof(ServiceStatusConstant.E120_SET_MEISAI_GAKUSHU_TOROKU_GAISHA), status) ==
                    ServiceStatusConstant.E120_SET_MEISAI_GAKUSHU_TOROKU_GAISHA.ERROR)
                {
                    return null;
                }

                resultKaishaNo = BRATEFEN.Utility.ServiceUtility.GetResponseObject<int?>(response);
            }

            switch (this.mode)
            {
                case DISPLAY_MODE.MITSUMORI_PANEL:
                    // These in-memory Settings values are read back by getGakushuKaishaList and
                    // setGaibuHeader to preselect the company and the source the next time the
                    // window opens.
                    Properties.Settings.Default.LAST_TOROKUSAKI_KAISHA_NO = resultKaishaNo.Value;
                    Properties.Settings.Default.LAST_TOROKUSURU_GAKUSHU_MOTOTEI_KBN = vmGakushu.TorokusuruMotoTeiKbn.Value;
                    break;
                default:
                    break;
            }

            return resultKaishaNo;
        }

        /// <summary>
        /// 閉じるボタン押下
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        
        /// <summary>
        /// 学習会社一覧を取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getGakushuKaishaList()
        {
            var esClient = EsHttpClient.Instance;
            var response = await esClient.SendRequestAsync(this, "E120_MeisaiGakushuToroku.svc/GetMeisaiGakushuKaishaList",
                this.mode == DISPLAY_MODE.MITSUMORI_PANEL ? this.mitsumoriPanel.BukenInfo.SHITEN_CD : null);

            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

            // 結果が失敗の場合
            if ((ServiceStatusConstant.E120_GET_MEISAI_GAKUSHU_KAISHA_LIST)Enum.Parse(typeof(ServiceStatusConstant.E120_GET_MEISAI_GAKUSHU_KAISHA_LIST), status) ==
                ServiceStatusConstant.E120_GET_MEISAI_GAKUSHU_KAISHA_LIST.ERROR)
            {
                return false;
            }
            var result = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtMeisaiGakushuKaishaRet>>(response);

            if (result.Any())
            {
                vmGakushu.GakushuKaishaList = new System.Collections.ObjectModel.ObservableCollection<UdtMeisaiGakushuKaishaRet>(result);
            }
            else
            {
                vmGakushu.GakushuKaishaList = new System.Collections.ObjectModel.ObservableCollection<UdtMeisaiGakushuKaishaRet>();

                return false;
            }

            switch (this.mode)
            {
                case DISPLAY_MODE.MITSUMORI_PANEL:

                    // A negative saved number means nothing was stored yet, so the first company
                    // is selected. A saved number that is no longer in the list leaves the
                    // selection unchanged.
                    var lastTorokusakiNo = Settings.Default.LAST_TOROKUSAKI_KAISHA_NO;
                    if (lastTorokusakiNo < 0)
                    {
                        vmGakushu.SelectGakushuKaishaNo = vmGakushu.GakushuKaishaList.First().TOROKU_KAISHA_NO;
                    }
                    else
                    {
                        var selectedKaisha = vmGakushu.GakushuKaishaList.FirstOrDefault(x => x.TOROKU_KAISHA_NO == lastTorokusakiNo);

                        if (selectedKaisha != null)
                        {
                            if (selectedKaisha.TOROKU_KAISHA_NO.HasValue)
                            {
                                vmGakushu.SelectGakushuKaishaNo = selectedKaisha.TOROKU_KAISHA_NO;
                            }
                            else
                            {
                                vmGakushu.SelectGakushuKaishaNo = vmGakushu.GakushuKaishaList.First().TOROKU_KAISHA_NO;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }


            return true;
        }

        /// <summary>
        /// In panel mode this clears the panel's reference to this window, so the panel no longer
        /// holds a window that has closed.
        /// </summary>
        private void KXamRibbonWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.mode == DISPLAY_MODE.MITSUMORI_PANEL)
            {
                mitsumoriPanel.WinSelectTrokukaisha = null;
            }
        }


        /// <summary>
        /// 登録元の選択肢を設定する
        /// </summary>
        private async Task setGaibuHeader()
        {
            // Requests generic names for kbn 1 and 2. Only the entries whose HANYO_MEISHO_KBN is 1
            // or 90 are then kept as choices.
            var kbnMeiList = new List<UdtHanyoNamePrm>();
            kbnMeiList.Add(new UdtHanyoNamePrm(1));
            kbnMeiList.Add(new UdtHanyoNamePrm(2));

            var hanyoMeiList = await this.getHanyoNameListAsync(kbnMeiList);

            if (hanyoMeiList == null)
            {
                return;
            }

            // Only kbn 1 and 90 are offered, in ascending order, so SelectedIndex 0 picks kbn 1. A
            // null list from a failed request leaves the choices unset.
            var resultList = hanyoMeiList
                .Where(i => i.HANYO_MEISHO_KBN == 1
                         || i.HANYO_MEISHO_KBN == 90)
                .OrderBy(i => i.HANYO_MEISHO_KBN)
                .ToList();

            this.torokusuruMototei.ItemsSource = resultList;

            switch (this.mode)
            {
                case DISPLAY_MODE.MITSUMORI_PANEL:  // 材料見積からの設定

                    // With the LITIGATION option, 90 is always selected. Otherwise the saved kbn
                    // is selected; when none is saved (null), the first entry is selected, which
                    // after sorting is kbn 1.
                    switch (((App)Application.Current).OptionCode)
                    {
                        case ClientConstant.OPT_CODE.LITIGATION:
                            // ソトコボ用単独仕様はデフォルトが登録先２
                            torokusuruMototei.SelectedValue = 90;
                            break;
                        default:
                            // メモリに保存されている登録先が取得できた際は、その登録先を設定する。
                            var lastKbn = Settings.Default.LAST_TOROKUSURU_GAKUSHU_MOTOTEI_KBN;
                            if (lastKbn == null)
                            {
                                torokusuruMototei.SelectedIndex = 0;
                            }
                            else
                            {
                                torokusuruMototei.SelectedValue = lastKbn;
                            }
                            break;
                    }

                    break;
                case DISPLAY_MODE.MASTER_MAINTENANCE:   // 学習マスタメンテからの設定
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Sends the requested kbn list together with the current option code to the generic name
        /// service. It returns null on an ERROR status, which callers treat as "no choices", and
        /// otherwise returns the deserialized rows unchanged.
        /// </summary>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IEnumerable<UdtHanyoNamePrm> kbnMeiList)
        {
            var param = new WsHanyoMeisho();

            param.HanyoMeishoList = kbnMeiList;
            param.OptionCd = KengenUtility.GetOptionCode();

            //サービス通信
            var esClient = EsHttpClient.Instance;
            var response = await esClient.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", param);

            // エラーチェック
            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) ==
                ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ERROR)
            {
                return null;
            }

            //レスポンス取得
            var result = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);

            return result;
        }

    }
}
