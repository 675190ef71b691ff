/*
 * Drives the main menu window. On load it binds a recent-property list to the list box, shows a
 * Shift_JIS notice file, and fetches caption strings and system information from the server
 * through EsHttpClient. Most button handlers hide this window while a child window runs modally,
 * then show it again, and some also refresh the history or the system information. The selected
 * project and property live on the App object (projectInfo, bukenInfo), which this menu reads and
 * also writes when a history entry is double-clicked. Each service helper sends a request,
 * Enum.Parses the returned status string against a status enum specific to that call, and returns
 * null or false on FAILURE. The estimate-input button uses isMitsumorishoDoing as a re-entry
 * guard, which the estimate window's Closed handler clears.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Windows;
using System.Windows.Controls;
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using MessageBox = System.Windows.MessageBox;
using System.Windows.Media;
using SYMETEC_CLIENT_CUSTOM;
using System.Collections.Generic;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Model;
using System.Net.Http;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using Microsoft.Win32;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// B010_010_EscortMenu.xaml の相互作用ロジック
    /// </summary>
    public partial class B010_010_EscortMenu : KXamRibbonWindow
    {
        /// <summary>ファイル選択ダイアログ</summary>
        protected OpenFileDialog opendiag { get; set; }
        /// <summary>物件履歴の最大件数</summary>
        private const int BUKEN_RIREKI_MAX_COUNT = 20;
        /// <summary>物件履歴</summary>
        private ObservableCollection<UdtBukenRirekiRet> bukenRireki;
        /// <summary>見積書起動中の場合は多重起動させない</summary>
        private bool isMitsumorishoDoing;
        /// <summary>インフォメーションファイル</summary>
        private string INFOMATION_FILE_PATH = ".\\infomation.txt";
        #region コンストラクタ(初期化)----------------------------------------------

        /// <summary>
        /// コンストラクタ処理
        /// </summary>
        public B010_010_EscortMenu()
        {
            // InitializeComponent creates the named XAML elements, so it must run before
            // systemImage or any other named control is touched.
            InitializeComponent();
            
            //ロゴ画像を外部参照に設定する
            Assembly asm = Assembly.Load("SYSTEM_LIB");
            // The logo is read as a manifest resource stream from the SYSTEM_LIB assembly.
            // Assembly.Load throws if that assembly cannot be found, and a missing resource name
            // gives a null stream, which BitmapFrame.Create rejects with an exception.
            systemImage.Source = BitmapFrame.Create(asm.GetManifestResourceStream("SYSTEM_LIB.img.system_01.png"));
        }

        /// <summary>
        /// メニュー画面起動時に権限・システム情報をマスタで取得、画面に表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void B010_010_Loaded(object sender, RoutedEventArgs e)
        {
            //バージョン表示
            version.Content = VersionUtility.GetVersion();

            // The collection is created and bound before the first fetch so that getBukenRireki
            // can refill it in place and the list box updates through change notifications.
            // getBukenRireki calls Clear on this field, so it must not run before this line.
            bukenRireki = new ObservableCollection<UdtBukenRirekiRet>();
            bukenList.ItemsSource = bukenRireki;
            // The history is awaited before the captions are requested. On a FAILURE status or a
            // null body the list stays empty and loading carries on.
            await getBukenRireki();

            //ご担当者よりのインフォメーション
            getInfomationText(Settings.Default.INFORMATION_PATH);
            // 見積書出力起動中の場合は多重起動させない
            this.isMitsumorishoDoing = false;

            // 画面制御用汎用文字列取得
            IList<UdtHanyoNamePrm> kbnMeiList = new List<UdtHanyoNamePrm>();
            // All three categories are requested in one call. The reply mixes rows from every
            // requested category, and the rows are split by CATEGORY_NO below.
            kbnMeiList.Add(new UdtHanyoNamePrm(2));    // プロジェクト
            kbnMeiList.Add(new UdtHanyoNamePrm(8650)); // Buken項目名
            kbnMeiList.Add(new UdtHanyoNamePrm(5));    // 物件
            var hanyoNameList = await getHanyoNameListAsync(kbnMeiList);
            // If getHanyoNameListAsync returns null on a FAILURE status, the captions keep their
            // current values.
            if (hanyoNameList != null)
            {
                // Rows of categories 2 and 8650 become the caption replacement list. Category 5
                // rows reach initPjBukenTxt only if CategoryConstant.PJ_BUKEN_KBN has that value,
                // because the second filter compares against the constant rather than a literal.
                CaptionChangeUtility.captionChangeList = hanyoNameList.Where(x => x.CATEGORY_NO == 2 || x.CATEGORY_NO == 8650).ToList();
                // initPjBukenTxt supplies the PJ_BUKEN_txt_Project and PJ_BUKEN_txt_Buken words
                // that setWindowText and the warning messages format into their texts.
                CaptionChangeUtility.initPjBukenTxt(hanyoNameList.Where(x => x.CATEGORY_NO == CategoryConstant.PJ_BUKEN_KBN).ToList());
            }

            // System name and last-update date are loaded last, after the history and captions
            // have been awaited.
            await getSystemCommonInf();
        }

        /// <summary>
        /// システム共通情報のリストとシステム共通情報作成処理を取得・設定
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getSystemCommonInf()
        {
            #region システム情報名を取得・設定

            // Category 8660 is requested on its own. Only the HANYO_NM of the first row returned
            // is displayed, and any further rows are ignored.
            List<UdtHanyoNamePrm> kbnMeiListMitsumoriJohoHenkoKbn = new List<UdtHanyoNamePrm>();
            kbnMeiListMitsumoriJohoHenkoKbn.Add(new UdtHanyoNamePrm(8660));

            var mitsumoriJohoHenkoKbn = await getHanyoNameListAsync(kbnMeiListMitsumoriJohoHenkoKbn);

            // A null result (FAILURE status) or an empty result leaves sysName
            // unchanged.
            if (mitsumoriJohoHenkoKbn != null && mitsumoriJohoHenkoKbn.Any())
                // システム情報表示(システム情報名)
                sysName.Content = mitsumoriJohoHenkoKbn.First().HANYO_NM;
            // システム情報表示(システム更新日付)
            sysUpdateDate.Content = await getSystemCommonLastUpdateTime();

            #endregion

            // The only return is true, so callers await this method purely for its effect on
            // sysName and sysUpdateDate.
            return true;
        }

        /// <summary>
        /// システム共通最終更新日時取得処理
        /// </summary>
        /// <returns></returns>
        async Task<DateTime?> getSystemCommonLastUpdateTime()
        {
            // EsHttpClient.Instance is a shared instance, so this call and the other service
            // helpers in this window all send through the same client object.
            var httpClient = EsHttpClient.Instance;
            HttpResponseMessage response = await httpClient.SendRequestAsync(
               this,
               "B010_EscortMenu.svc/GetLastUpdateSystemCommon");
            var status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status string is null or matches neither a member name nor
            // a number of B010_GET_SYS_COMMON_DATE. Such a status surfaces as an exception in the
            // awaiting handler rather than as a null date.
            if ((ServiceStatusConstant.B010_GET_SYS_COMMON_DATE)Enum.Parse(typeof(ServiceStatusConstant.B010_GET_SYS_COMMON_DATE), status) == ServiceStatusConstant.B010_GET_SYS_COMMON_DATE.FAILURE
               || ServiceUtility.GetResponseObject<DateTime?>(response) == null)
            {
                // A null DateTime? assigned to sysUpdateDate.Content leaves the label showing
                // nothing.
                return default(DateTime?);
            }
            return ServiceUtility.GetResponseObject<DateTime?>(response);
        }

        /// <summary>
        /// 画面のテキスト情報を設定
        /// </summary>
        public override void setWindowText()
        {
            // This override sets every fixed label from resource strings. The texts that use the
            // property or project word take whatever CaptionChangeUtility holds at the moment this
            // method runs.
            Title = Resource.Display.WIN_B010_010;
            end.Content = Resource.Display.BTN_END;
            // BTN_PROJECT is formatted with two arguments, the project word first and the property
            // word second.
            projectBuken.Content = string.Format(Resource.Display.BTN_PROJECT, CaptionChangeUtility.PJ_BUKEN_txt_Project, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            mitsumorisho.Content = Resource.Display.BTN_INPUT_MITSUMORI;
            simulation.Content = Resource.Display.BTN_SIMULATION;
            print.Content = Resource.Display.BTN_KAKUSHU_PRINT;
            tokushu.Content = Resource.Display.BTN_TOKUSHU;
            dataOutput.Content = Resource.Display.BTN_DATA_OUTPUT;
            dataInput.Content = Resource.Display.BTN_DATA_INPUT;
            dataEdit.Content = Resource.Display.BTN_DATA_EDIT;
            utility.Content = Resource.Display.BTN_UTILITY;
            master.Content = Resource.Display.BTN_MASTER;
            option.Content = Resource.Display.BTN_USER_OPTION;
            bunsekihyo.Content = Resource.Display.BTN_BUNSEKIHYO;
            // No6オプションの場合、工事件名の見出しを表示
            ClientConstant.OPT_CODE optCode = ((App)Application.Current).OptionCode;
            // Under teldalix both group headers use fixed resource texts with no placeholder.
            // Every other option code formats the property word into TXT_CURRENT_BUKEN and
            // TXT_BUKEN_RIREKI.
            if (optCode == ClientConstant.OPT_CODE.teldalix)
            {
                currentBukenGrp.Header = Resource.Display.TXT_CURRENT_KOJIKENMEI;
                bukenListGrp.Header = Resource.Display.TXT_KOJIKENMEI_RIREKI;
            }
            else
            {
                currentBukenGrp.Header = string.Format(Resource.Display.TXT_CURRENT_BUKEN, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
                bukenListGrp.Header = string.Format(Resource.Display.TXT_BUKEN_RIREKI, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            }
            infomationGrp.Header = Resource.Display.TXT_INFOMATION;
            infomationSelect.Header = Resource.Display.TXT_INFORMATION_SELECT;
            sysUpdateContent.Content = Resource.Display.TXT_SYSTEM_LAST_UPDATE;

            // No12オプションの場合、分析表ボタンを非表示
            if(((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.belsavex)
            {
                // Collapsed rather than Hidden, so the analysis button also gives up its layout
                // space in the ribbon.
                bunsekihyo.Visibility = Visibility.Collapsed;
            }
        }
        #endregion

        #region イベント(初期化)----------------------------------------------------

        /// <summary>
        /// テスト用ボタンクリック(システム種別0)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KButton_Click(object sender, RoutedEventArgs e)
        {
            // The project/property picker must be confirmed first. A false dialog result returns
            // before SystemType is touched and before any estimate window is built.
            C010_010_ProjectBuken frmProjectBuken = new C010_010_ProjectBuken(C010_010_ProjectBuken.EDIT_FLG.UPDATE, true, true);
            frmProjectBuken.Owner = this;
            if (frmProjectBuken.ShowDialog() == false)
            {
                return;
            }

            ((App)Application.Current).SystemType = 0;

            // SystemType 0 is set before the estimate window is constructed. The menu is hidden
            // only while the modal dialog runs and is shown again as soon as ShowDialog returns.
            E010_010_InputMitsumori form = new E010_010_InputMitsumori();
            this.Hide();
            form.Owner = this;
            form.ShowDialog();
            this.Show();
        }

        /// <summary>
        /// テスト用ボタンクリック(システム種別1)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KButton_Click_1(object sender, RoutedEventArgs e)
        {
            // Same flow as KButton_Click, except that SystemType becomes 1 after a confirmed pick.
            C010_010_ProjectBuken frmProjectBuken = new C010_010_ProjectBuken(C010_010_ProjectBuken.EDIT_FLG.UPDATE, true, true);
            frmProjectBuken.Owner = this;
            if (frmProjectBuken.ShowDialog() == false)
            {
                return;
            }

            ((App)Application.Current).SystemType = 1;

            // The menu is hidden for the whole modal run of the estimate window.
            E010_010_InputMitsumori form = new E010_010_InputMitsumori();
            this.Hide();
            form.Owner = this;
            form.ShowDialog();
            this.Show();
        }

        /// <summary>
        /// [マスターメインテ（仮）］ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KButton_Click_2(object sender, RoutedEventArgs e)
        {
            // Show rather than ShowDialog, so this window is modeless and the menu stays visible
            // and usable beside it.
            TestMstMainteWindow test = new TestMstMainteWindow();
            test.Show();
        }

        /// <summary>
        /// ［テスト画面］ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KButton_Click_3(object sender, RoutedEventArgs e)
        {
            // Also modeless. A window left open here counts as another open window when
            // B010_010_EscortMenu_Closed checks Application.Current.Windows.
            TestWindow test = new TestWindow();
            test.Show();        
        }

        /// <summary>
        /// 「終了」ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void end_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 「プロジェクト／物件一覧」ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void projectBuken_Click(object sender, RoutedEventArgs e)
        {
            // The picker runs while the menu is hidden. On a true result, the current property
            // name is rebuilt from App.bukenInfo and the history is reloaded.
            C010_010_ProjectBuken form = new C010_010_ProjectBuken(C010_010_ProjectBuken.EDIT_FLG.UPDATE, true, true);
            this.Hide();
            form.Owner = this;
            if (form.ShowDialog() == true)
            {
                // The displayed name is BUKEN_NM_1 followed directly by BUKEN_NM_2 with no
                // separator. String concatenation treats a null part as empty, so "ABC" + null
                // gives "ABC".
                currentBuken.Text = ((App)Application.Current).bukenInfo.BUKEN_NM_1 + ((App)Application.Current).bukenInfo.BUKEN_NM_2;

                await getBukenRireki();
            }

            // The system information is reloaded after both confirm and cancel, before the menu
            // reappears.
            await getSystemCommonInf();
            this.Show();
        }

        /// <summary>
        /// 「見積書入力」ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void mitsumorisho_Click(object sender, RoutedEventArgs e)
        {
            // The flag is set before the first await. A second click that arrives while
            // CreateInputMitsumoriAsync is still running, or while the estimate window is open,
            // returns at this line.
            if (this.isMitsumorishoDoing) return;

            this.isMitsumorishoDoing = true;
            // On a null result the method clears isMitsumorishoDoing and returns, so later
            // clicks can try again.
            var form = await E010_MitsumoriCommon.CreateInputMitsumoriAsync(this, 0);
            if (form == null)
            {
                this.isMitsumorishoDoing = false;
                // The load-error message is owned by this window and is shown after the guard flag
                // has already been cleared.
                MessageBox.Show(this,Resource.Message.EZ999_003,Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // The menu is not shown again after ShowDialog in this handler. Visibility is restored
            // by E010_010_InputMitsumori_Closed.
            this.Visibility = Visibility.Hidden;

            // Removing the handler before adding it leaves exactly one subscription, even if the
            // returned form is already subscribed. This way the close handler cannot run twice for
            // one close.
            form.Closed -= this.E010_010_InputMitsumori_Closed;
            form.Closed += this.E010_010_InputMitsumori_Closed;
            form.Owner = this;
            // The code below this line runs once the estimate window has finished its modal run.
            form.ShowDialog();

            // No6オプションの場合、物件情報を再取得
            if(((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.teldalix)
            {

                // Only reloads when a property is selected; getBukenInfAsync may return null,
                // in which case the current property info is kept.
                if (((App)(Application.Current)).bukenInfo.BUKEN_NO != null)
                {
                    // The server copy replaces the whole App.bukenInfo object rather than updating
                    // individual fields, and the displayed name is rebuilt from it.
                    var reloadedBukenInf = await getBukenInfAsync(((App)Application.Current).bukenInfo.BUKEN_NO);
                    if (reloadedBukenInf != null)
                    {
                        ((App)Application.Current).bukenInfo = reloadedBukenInf;
                        currentBuken.Text = ((App)Application.Current).bukenInfo.BUKEN_NM_1 + ((App)Application.Current).bukenInfo.BUKEN_NM_2;
                    }

                }

            }
        }

        /// <summary>
        /// 子画面クローズイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void E010_010_InputMitsumori_Closed(object sender, EventArgs e)
        {
            // Restores the menu, reloads the history and shows the current property name, then
            // clears isMitsumorishoDoing. The flag is cleared only after the history await, so a
            // click during that reload is still ignored.
            this.Visibility = Visibility.Visible;

            await getBukenRireki();

            currentBuken.Text = ((App)Application.Current).bukenInfo.BUKEN_NM_1 + ((App)Application.Current).bukenInfo.BUKEN_NM_2;

            this.isMitsumorishoDoing = false;
            // The system information is reloaded last, after the guard has been released.
            await getSystemCommonInf();            
        }

        /// <summary>
        /// 子画面クローズ中イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void E010_010_InputMitsumori_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Performs the same visibility, history and name refresh as the Closed handler and
            // clears the guard flag, but does not reload the system information. It never sets
            // e.Cancel, so the close goes ahead.
            this.Visibility = Visibility.Visible;     

            await getBukenRireki();           

            currentBuken.Text = ((App)Application.Current).bukenInfo.BUKEN_NM_1 + ((App)Application.Current).bukenInfo.BUKEN_NM_2;

            this.isMitsumorishoDoing = false;            
        }

        /// <summary>
        /// 「用途別シミュレーション」ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simulation_Click(object sender, RoutedEventArgs e)
        {
            // The property number is checked before any window is built. Without it, the WB010_001
            // warning is shown with the property word and nothing opens.
            int? bukenNo = ((App)Application.Current).bukenInfo.BUKEN_NO;
            if (!bukenNo.HasValue)
            {
                MessageBox.Show(string.Format(Resource.Message.WB010_001, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            //ログイン者のオプションコードによって画面を切り替え
            KXamRibbonWindow form;
            ClientConstant.OPT_CODE optCode = ((App)Application.Current).OptionCode;

            // Both the jalrozo path and the other path construct F010_010_SimulationNew with a
            // null argument.
            if (optCode == ClientConstant.OPT_CODE.jalrozo)
            {
                form = new F010_010_SimulationNew(null);
            }
            else
            {
                form = new F010_010_SimulationNew(null);
            }

            // The menu is hidden for the modal run and shown again afterwards. Nothing is
            // refreshed on return.
            this.Hide();
            form.Owner = this;
            form.ShowDialog();
            this.Show();
        }

        /// <summary>
        /// ［印刷］ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void print_Click(object sender, RoutedEventArgs e)
        {
            // The print sub-menu runs modally while the menu is hidden. No data is reloaded when
            // it returns.
            B010_011_PrintSubMenu form = new B010_011_PrintSubMenu();

            this.Hide();
            form.Owner = this;
            form.ShowDialog();
            this.Show();
        }

        /// <summary>
        /// 「特殊」ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void tokushu_Click(object sender, RoutedEventArgs e)
        {
            // No6オプションの場合、物件情報を取得して、ワークフロー状態が読取専用ならエラー
            if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.teldalix)
            {
                // Under teldalix, a null App.bukenInfo returns silently with no message. Otherwise
                // the property is fetched fresh so the check uses the server's current workflow
                // state instead of the cached object.
                if (((App)Application.Current).bukenInfo != null)
                {
                    var bukenInf = await getBukenInfAsync(((App)Application.Current).bukenInfo.BUKEN_NO);

                    // getBukenInfAsync returns null on a FAILURE status. That case is reported
                    // with WB010_001, the same warning shown when no property number is set.
                    if (bukenInf == null)
                    {
                        MessageBox.Show(string.Format(Resource.Message.WB010_001, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    else if (K_ESCOMPASS_CLIENT.Model.Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(x => x.Key == Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C030.ToString()).FirstOrDefault().Value.ToString() == bukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_1
                        || K_ESCOMPASS_CLIENT.Model.Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(x => x.Key == Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C010.ToString()).FirstOrDefault().Value.ToString() == bukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_1)
                    {
                        // Reached when SOKATSU_SONOTA_YOBI_MIDASHI_1 equals the dictionary value
                        // stored under key C030 or key C010 of WF_STATUS_ENUM_OPCD_6. Those two
                        // states block the sub-menu and show WF_READONLY_MSG_MENU_OPCD6 instead.
                        MessageBox.Show(K_ESCOMPASS_CLIENT.Model.Z006_LanranorCustomCommon.WF_READONLY_MSG_MENU_OPCD6, Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                }
                else
                {
                    return;
                }
                
            }

            // Reached for every non-teldalix option code without any server call, or under
            // teldalix once the property passes the workflow check.
            B010_012_TokushuSubMenu form = new B010_012_TokushuSubMenu();

            this.Hide();
            form.Owner = this;
            form.ShowDialog();
            this.Show();
        }
       
        /// <summary>
        /// 「データ出力」ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataOutput_Click(object sender, RoutedEventArgs e)
        {
            #region 物件情報設定
            // 直前に出力した物件情報を設定する
            var udtIOProjectBukenInf = new UdtIOProjectBukenInf();

            // When no property is selected, a UdtIOProjectBukenInf built with its parameterless
            // constructor is used. Otherwise the object is built from App.bukenInfo.
            if (((App)Application.Current).bukenInfo != null && ((App)Application.Current).bukenInfo.BUKEN_NO != null)
            {
                udtIOProjectBukenInf = new UdtIOProjectBukenInf(((App)Application.Current).bukenInfo);
            }

            #endregion

            // HAITA_MODE_KBN is read from the object just built, so it comes from App.bukenInfo
            // only when a property number was set. The middle argument 0 is passed as is.
            H000_010_DataExport form = new H000_010_DataExport(udtIOProjectBukenInf, 0, udtIOProjectBukenInf.HAITA_MODE_KBN);
            this.Hide();
            form.Owner = this;
            form.ShowDialog();
            this.Show();
        }

        /// <summary>
        /// データ入力イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void dataInput_Click(object sender, RoutedEventArgs e)
        {
            #region 物件情報設定
            // 直前に出力した物件情報を設定する
            var udtIOProjectBukenInf = default(UdtIOProjectBukenInf);

            // Here the object stays null when bukenInfo is null, and a non-null bukenInfo is
            // copied even when its BUKEN_NO is null. D000_010_DataImport receives whichever of
            // these results applies, together with -1.
            if (((App)Application.Current).bukenInfo != null)
            {
                udtIOProjectBukenInf = new UdtIOProjectBukenInf(((App)Application.Current).bukenInfo);
            }
            #endregion
            // No6オプションの場合、物件情報を取得して、ワークフロー状態が読取専用ならエラー
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.teldalix)
            {
                // Under teldalix the property is fetched fresh and its workflow state is checked
                // the same way as in tokushu_Click, before the import window is created.
                var bukenInf = await getBukenInfAsync(((App)Application.Current).bukenInfo.BUKEN_NO);

                if (bukenInf == null)
                {
                    MessageBox.Show(string.Format(Resource.Message.WB010_001, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                else if (K_ESCOMPASS_CLIENT.Model.Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(x => x.Key == Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C030.ToString()).FirstOrDefault().Value.ToString() == bukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_1
                    || K_ESCOMPASS_CLIENT.Model.Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(x => x.Key == Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C010.ToString()).FirstOrDefault().Value.ToString() == bukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_1)
                {
                    // The import window is not created when the property is in the C030 or C010
                    // workflow state.
                    MessageBox.Show(K_ESCOMPASS_CLIENT.Model.Z006_LanranorCustomCommon.WF_READONLY_MSG_MENU_OPCD6, Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }

            }

            D000_010_DataImport form = new D000_010_DataImport(udtIOProjectBukenInf, -1);

            this.Hide();
            form.Owner = this;
            // This is the only handler here that centres the child window on its owner.
            form.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            form.ShowDialog();
            this.Show();
        }

        /// <summary>
        /// 「データ編集」ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataEdit_Click(object sender, RoutedEventArgs e)
        {
            #region 「データ編集」ボタンクリック
            // The dialog is stored in the opendiag property rather than a local, and the same
            // object is passed whole to X060_011_ExcelKakoShoriNew.
            opendiag = new OpenFileDialog();
            // ファイルフィルタリングするファイル名の特徴を定義する
            opendiag.Filter = "ExcelまたはCSV(*.xlsx, *.csv)|*.xlsx; *.csv;";
            // Cancelling makes ShowDialog return false. The handler then ends without changing the
            // cursor or hiding the menu.
            if ((bool)opendiag.ShowDialog())
            {
                // The wait cursor covers window construction and LoadSpread and is reset before
                // the window is shown, so it does not stay on while the user works in the Excel
                // window.
                Mouse.OverrideCursor = Cursors.Wait;
                // Excel加工画面作成
                X060_011_ExcelKakoShoriNew form060 = new X060_011_ExcelKakoShoriNew(opendiag);
                form060.Owner = this;
                // スプレッド読込
                form060.LoadSpread();

                Mouse.OverrideCursor = null;

                // クローズ後処理登録
                form060.Closed += SubFormClosed;
                // Unlike the other handlers, the menu is brought back by SubFormClosed from the
                // window's Closed event. That handler is attached before ShowDialog so it is in
                // place when the window closes.
                this.Hide();
                form060.ShowDialog();
            }
            #endregion
        }

        /// <summary>
        /// SUBFORM終了後処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SubFormClosed(object sender, EventArgs e)
        {
            // Subscribed only to the Excel processing window opened in dataEdit_Click. It shows
            // the menu again without refreshing anything.
            Show();
        }

        /// <summary>
        /// 「ユーティリティ」ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void utility_Click(object sender, RoutedEventArgs e)
        {
            // The utility sub-menu runs modally while the menu is hidden. Nothing is reloaded when
            // it returns.
            B010_013_UtilitySubMenu form = new B010_013_UtilitySubMenu();

            this.Hide();
            form.Owner = this;
            form.ShowDialog();
            this.Show();
        }

        /// <summary>
        /// 「マスタ」ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void master_Click(object sender, RoutedEventArgs e)
        {
            // The current property number, which may be null, is passed to the master sub-menu.
            // After it closes, the system information is reloaded while the menu is still hidden.
            B010_014_MasterSubMenu form = new B010_014_MasterSubMenu(((App)Application.Current).bukenInfo.BUKEN_NO);

            this.Hide();
            form.Owner = this;
            form.ShowDialog();
            await getSystemCommonInf();

            this.Show();
        }

        /// <summary>
        /// 「個人オプション設定」ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void option_Click(object sender, RoutedEventArgs e)
        {
            // The personal option sub-menu runs modally while the menu is hidden. Nothing is
            // refreshed afterwards.
            B010_015_KojinSubMenu form = new B010_015_KojinSubMenu();

            this.Hide();
            form.Owner = this;
            form.ShowDialog();
            this.Show();
        }

        private void company_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// 物件履歴ダブルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void bukenList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Walks up the visual tree from the clicked element so that only double-clicks inside
            // a ListBoxItem act. Clicks on empty list space or the scrollbar climb to null and do
            // nothing.
            DependencyObject o1 = (DependencyObject)e.OriginalSource;
            while (o1 != null)
            {
                if (o1.GetType() == typeof(ListBoxItem))
                {
                    // The entry is taken from SelectedItem rather than from the ListBoxItem found,
                    // relying on the first click of the double-click having selected it.
                    if (bukenList.SelectedItem != null)
                    {
                        var selectedItem = bukenList.SelectedItem as UdtBukenRirekiRet;
                        // Fresh server data decides the switch. A null result (FAILURE status) or
                        // a row with DELETE_FLG true shows IC010_008 and leaves the current
                        // selection untouched.
                        var target = await getProjectBukenInfAsync(selectedItem.BUKEN_NO);

                        if (target == null || target.DELETE_FLG == true)
                        {
                            MessageBox.Show(Resource.Message.IC010_008,Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }      

                        ((App)Application.Current).projectInfo.PROJECT_NM = target.PROJECT_NM;
                        ((App)Application.Current).projectInfo.PROJECT_NO = target.PROJECT_NO;
                        ((App)Application.Current).projectInfo.OYA_PROJECT_NO = target.OYA_PROJECT_NO;
                        ((App)Application.Current).projectInfo.PROJECT_NM = target.PROJECT_NM;
                        ((App)Application.Current).projectInfo.PROJECTCODE_TXT = target.PROJECTCODE_TXT;
                        (App.Current as App).projectInfo.SHITEN_CD = target.SHITEN_CD;
                        //見積書/見積書(自動)提案書出力区分 取得用
                        (App.Current as App).projectInfo.MITSUMORIKI_KBN = target.MITSUMORIKI_KBN;

                        ((App)Application.Current).bukenInfo.BUKEN_NO = target.BUKEN_NO;
                        ((App)Application.Current).bukenInfo.PROJECT_NO = target.PROJECT_NO;
                        ((App)Application.Current).bukenInfo.BUKEN_NM_1 = target.BUKEN_NM_1;
                        ((App)Application.Current).bukenInfo.BUKEN_NM_2 = target.BUKEN_NM_2;
                        ((App)Application.Current).bukenInfo.SEDAI_KANRI_NO = target.SEDAI_KANRI_NO;
                        ((App)Application.Current).bukenInfo.TEI_KAKERITSU_SEDAI_NO = target.TEI_KAKERITSU_SEDAI_NO;
                        ((App)Application.Current).bukenInfo.MITSUMORICODE_TXT = target.MITSUMORICODE_TXT;
                        // No12カスタムの場合
                        if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.belsavex)
                        {
                            ((App)Application.Current).bukenInfo.KYODO_KIGYOTAI_NM = target.KYODO_KIGYOTAI_NM;
                            ((App)Application.Current).bukenInfo.HACHUSAKI_NM = target.HACHUSAKI_NM;
                            ((App)Application.Current).bukenInfo.SOKATSU_ARARI_NYURYOKUZUMI_FLG = target.SOKATSU_ARARI_NYURYOKUZUMI_FLG;
                        }
                        // The fields above are copied one by one into the existing App projectInfo
                        // and bukenInfo objects instead of replacing them, so other holders of
                        // those objects see the change. Fields not listed keep their values from
                        // the previous property, including the three belsavex fields under other
                        // option codes.
                        currentBuken.Text = ((App)Application.Current).bukenInfo.BUKEN_NM_1 + ((App)Application.Current).bukenInfo.BUKEN_NM_2;
                        // SetBukenRireki records the choice on the server and its result is not
                        // checked. getBukenRireki then reloads the list, so the order shown is the
                        // server's.
                        await setBukenRireki(selectedItem.BUKEN_NO);
                        // 物件一覧リフレッシュ
                        await getBukenRireki();

                        // 前回選択情報を保存する
                        if (((App)Application.Current).SystemType == 1)
                        {
                            // Only when SystemType is 1 are the last-selected folder, project and
                            // property numbers stored in user settings, with 0 standing for a
                            // missing value (OYA_PROJECT_NO null stores 0). This handler does not
                            // call Save.
                            if (target.OYA_PROJECT_NO.HasValue)
                                Settings.Default.FOLDER_NO_PJBK_LIST_LAST_SELECTED = target.OYA_PROJECT_NO.Value;
                            else
                                Settings.Default.FOLDER_NO_PJBK_LIST_LAST_SELECTED = 0;

                            if (target.PROJECT_NO.HasValue)
                                Settings.Default.PROJECT_NO_PJBK_LIST_LAST_SELECTED = target.PROJECT_NO.Value;
                            else
                                Settings.Default.PROJECT_NO_PJBK_LIST_LAST_SELECTED = 0;

                            if (target.BUKEN_NO.HasValue)
                                Settings.Default.BUKEN_NO_PJBK_LIST_LAST_SELECTED = target.BUKEN_NO.Value;
                            else
                                Settings.Default.BUKEN_NO_PJBK_LIST_LAST_SELECTED = 0;

                            // 排他モード区分
                            ((App)Application.Current).bukenInfo.HAITA_MODE_KBN = target.HAITA_MODE_KBN;
                        }

                        // Returns after handling the first ListBoxItem ancestor. HAITA_MODE_KBN is
                        // copied only in the SystemType 1 branch above.
                        return;
                    }
                    // A ListBoxItem was hit but nothing is selected, so the walk stops without any
                    // action.
                    return;
                }
                // VisualTreeHelper.GetParent returns null at the root of the tree, which ends the
                // loop.
                o1 = (DependencyObject)VisualTreeHelper.GetParent(o1);
            }
        }

        /// <summary>
        /// 汎用名称取得
        /// </summary>
        /// <param name="kbnMeiList">区分名リスト</param>
        /// <returns>区分名リストの結果データ</returns>
        async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IEnumerable<UdtHanyoNamePrm> kbnMeiList)
        {
            // The category list and the option code from KengenUtility travel together in one
            // WsHanyoMeisho body.
            var dto = new WsHanyoMeisho();
            dto.HanyoMeishoList = kbnMeiList;
            dto.OptionCd = KengenUtility.GetOptionCode();

            var httpClient = EsHttpClient.Instance;
            // The response body is returned as is, so it can also be null or empty when the status
            // is not FAILURE. Callers check for that themselves.
            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", dto);
            var status = ServiceUtility.GetStatus(response);
            // Returns null on FAILURE.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.FAILURE)
                return null;
            else
                return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
        }

        /// <summary>
        /// メインメニューが持つ案件・物件情報 (分析表等と同じくアプリケーションの選択中の案件・物件)
        /// </summary>
        public Tuple<UdtProjectInf, UdtBukenInf> GetData()
        {
            // Returns the App's current objects themselves, so a caller that changes them changes
            // the menu's selection too.
            return Tuple.Create(((App)Application.Current).projectInfo, ((App)Application.Current).bukenInfo);
        }

        /// <summary>
        /// 物件情報取得
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <returns>物件情報取得結果</returns>
        private async Task<UdtBukenInf> getBukenInfAsync(int? bukenNo)
        {
            var httpClient = EsHttpClient.Instance;
            // The nullable property number is sent as the body. Any status other than FAILURE
            // returns the deserialized UdtBukenInf.
            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "C030_BukenUpdate.svc/GetBukenInf", bukenNo);
            var status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.C030_GET_BUKEN_INF)Enum.Parse(typeof(ServiceStatusConstant.C030_GET_BUKEN_INF), status) == ServiceStatusConstant.C030_GET_BUKEN_INF.FAILURE)
                return null;
            else
                return ServiceUtility.GetResponseObject<UdtBukenInf>(response);
        }

        /// <summary>
        /// インフォメーションファイルを変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void infomationSelect_Click(object sender, RoutedEventArgs e)
        {
            // This local dialog shadows the opendiag property, so the property keeps whatever
            // dataEdit_Click last stored in it.
            OpenFileDialog opendiag = new OpenFileDialog();
            opendiag.Title = "設定";
            opendiag.Filter = "TEXT files (*.txt)|*.txt";
            // 開くファイルのファイル名をダイアログから取得する
            if (opendiag.ShowDialog() == true)
            {
                // The chosen path goes into the field and into the INFORMATION_PATH setting, which
                // is saved at once. B010_010_Loaded reads that setting, not the field, so the same
                // file is shown on the next start.
                INFOMATION_FILE_PATH = opendiag.FileName;
                Settings.Default.INFORMATION_PATH = INFOMATION_FILE_PATH;
                Settings.Default.Save();
                getInfomationText(INFOMATION_FILE_PATH);
            }
        }
        /// <summary>
        /// プロジェクト物件情報取得
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <returns>物件情報取得結果</returns>
        private async Task<UdtIOProjectBukenInf> getProjectBukenInfAsync(int? bukenNo)
        {
            var httpClient = EsHttpClient.Instance;
            // Returns null on a FAILURE status. bukenList_MouseDoubleClick treats that the same as
            // a deleted property.
            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "B010_EscortMenu.svc/GetProjectBukenInf", bukenNo);
            var status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.B010_GET_PROJECT_BUKEN_INF)Enum.Parse(typeof(ServiceStatusConstant.B010_GET_PROJECT_BUKEN_INF), status) == ServiceStatusConstant.B010_GET_PROJECT_BUKEN_INF.FAILURE)
                return null;
            else
                return ServiceUtility.GetResponseObject<UdtIOProjectBukenInf>(response);
        }

        /// <summary>
        /// インフォメーション情報設定
        /// </summary>
        private void getInfomationText(string path)
        {
            // A missing file or any read error leaves the information text unchanged with no
            // message. Encoding.GetEncoding sits inside the try, so failing to obtain Shift_JIS is
            // swallowed the same way.
            if (File.Exists(path))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(path, Encoding.GetEncoding("Shift_JIS")))
                    {
                        infomation.Text = sr.ReadToEnd();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 物件の最近履歴を取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getBukenRireki()
        {
            var httpClient = EsHttpClient.Instance;
            // The maximum count of 20 is sent to the server as an int?. The client adds every row
            // returned without trimming the list itself.
            HttpResponseMessage response = await httpClient.SendRequestAsync<int?>(this, "B010_EscortMenu.svc/GetBukenRireki", BUKEN_RIREKI_MAX_COUNT);
            var status = ServiceUtility.GetStatus(response);
            // On FAILURE or a null body the method returns false before Clear, so the list keeps
            // its previous entries.
            if ((ServiceStatusConstant.B010_GET_BUKEN_RIREKI_RET)Enum.Parse(typeof(ServiceStatusConstant.B010_GET_BUKEN_RIREKI_RET), status) == ServiceStatusConstant.B010_GET_BUKEN_RIREKI_RET.FAILURE ||
               ServiceUtility.GetResponseObject<IEnumerable<UdtBukenRirekiRet>>(response) == null)
                return false;

            // Clearing and refilling in place keeps the same collection bound to bukenList.
            // Assigning a new collection to the field would leave the list box showing the old
            // one.
            bukenRireki.Clear();
            foreach (UdtBukenRirekiRet rireki in ServiceUtility.GetResponseObject<IEnumerable<UdtBukenRirekiRet>>(response))
            {
                bukenRireki.Add(rireki);
            }
            return true;
        }

        /// <summary>
        /// 物件の最近履歴を更新、追加、先頭に移動
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <returns></returns>
        private async Task<bool> setBukenRireki(int? bukenNo)
        {
            var httpClient = EsHttpClient.Instance;
            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "B010_EscortMenu.svc/SetBukenRireki", bukenNo);
            var status = ServiceUtility.GetStatus(response);
            // Only a SUCCESS status returns true, and every other parsed status returns false.
            if ((ServiceStatusConstant.B010_SET_BUKEN_RIREKI)Enum.Parse(typeof(ServiceStatusConstant.B010_SET_BUKEN_RIREKI), status) == ServiceStatusConstant.B010_SET_BUKEN_RIREKI.SUCCESS)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 「分析表」ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void bunsekihyo_Click(object sender, RoutedEventArgs e)
        {
            #region 権限チェック
            // The property number is checked for every option code before the teldalix workflow
            // check and before the analysis window is built.
            var bukenNo = ((App)Application.Current).bukenInfo.BUKEN_NO;
            if (!bukenNo.HasValue)
            {
                MessageBox.Show(string.Format(Resource.Message.WB010_001, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            // No6オプションの場合、物件情報を取得して、ワークフロー状態が読取専用ならエラー
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.teldalix)
            {
                
                    // Under teldalix the property is fetched fresh from the server instead of
                    // using the cached App.bukenInfo.
                    var bukenInf = await getBukenInfAsync(((App)Application.Current).bukenInfo.BUKEN_NO);

                    if (bukenInf == null)
                    {
                        MessageBox.Show(string.Format(Resource.Message.WB010_001, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    else if (K_ESCOMPASS_CLIENT.Model.Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(x => x.Key == Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C030.ToString()).FirstOrDefault().Value.ToString() == bukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_1
                        || K_ESCOMPASS_CLIENT.Model.Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(x => x.Key == Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C010.ToString()).FirstOrDefault().Value.ToString() == bukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_1)
                    {
                        // The read-only workflow states C030 and C010 stop the analysis window
                        // from opening.
                        MessageBox.Show(K_ESCOMPASS_CLIENT.Model.Z006_LanranorCustomCommon.WF_READONLY_MSG_MENU_OPCD6, Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                
            }
            #endregion

            // The window is created from BUKEN_NO.Value, the same number checked for a value at
            // the top of the handler.
            G060_010_BunsekiHyoOutput wb = new G060_010_BunsekiHyoOutput(((App)Application.Current).bukenInfo.BUKEN_NO.Value);

            this.Hide();
            wb.Owner = this;

            wb.ShowDialog();
            this.Show();
        }

        /// <summary>
        /// 統計情報
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toukei_Click(object sender, RoutedEventArgs e)
        {
            // The statistics window is X050_010_ExcelEdit with the argument 1. It runs modally
            // while the menu is hidden.
            X050_010_ExcelEdit form = new X050_010_ExcelEdit(1);
            this.Hide();
            form.Owner = this;
            form.ShowDialog();
            this.Show();
        }

        /// <summary>
        /// EscortMenuウィンドウのClosedイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">実行イベント</param>
        private void B010_010_EscortMenu_Closed(object sender, EventArgs e)
        {
            // b becomes true as soon as any window other than this menu is still listed in
            // Application.Current.Windows; for example, a TestWindow left open from
            // KButton_Click_3. Shutdown is called only in that case and ends the application along
            // with those windows.
            bool b = false;
            foreach (Window win in Application.Current.Windows)
            {
                if (this != win)
                {
                    b = true;
                    break;
                }
            }

            //他のウィンドウが残っている場合はアプリケーションを終了する
            if (b)
            {
                Application.Current.Shutdown();
            }
        }
        #endregion
    }
}
