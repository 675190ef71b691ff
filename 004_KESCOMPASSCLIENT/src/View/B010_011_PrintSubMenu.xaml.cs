/*
 * A print submenu window that fetches the current property's settings and their detail rows from
 * two server services when it loads, and keeps both in its two private properties. Each print
 * button then opens one dialog. Each handler first checks that App.Current.bukenInfo has a
 * BUKEN_NO, and if it doesn't, shows a warning and stops. Otherwise it builds a
 * UdtIOProjectBukenInf from that shared app state and shows the matching dialog modally, with this
 * window as its owner. Only the estimate handler also copies project fields and passes the cached
 * settings on, so it passes whatever the Loaded handler has stored by the time of the click.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using BRATEFEN.Utility;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// B010_011_PrintSubMenu.xaml の相互作用ロジック
    /// </summary>
    public partial class B010_011_PrintSubMenu : KXamRibbonWindow
    {
        #region プロパティ

        /// <summary>
        /// 物件設定情報
        /// </summary>
        private UdtIOBukenSetei ioBukenSetei { get; set; }

        /// <summary>
        /// 物件設定情報明細
        /// </summary>
        private IEnumerable<UdtIOBukenSeteiDetail> ioBukenSeteiDetail { get; set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public B010_011_PrintSubMenu()
        {
            InitializeComponent();

            // The per-building summary button starts hidden. A Hidden WPF element keeps its layout
            // space but takes no clicks, so munebetsu_Click can't be reached from that button
            // while it stays hidden.
            this.munebetsu.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Loaded
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private async void B010_011_Loaded(object sender, RoutedEventArgs e)
        {
            // The two requests run one after the other, and the second starts only when the first
            // has finished. Either field stays null if its call reports FATAL. Because this
            // handler is async void, a button click can arrive before both awaits have finished.
            this.ioBukenSetei = await this.getBukenSeteiAsync();
            this.ioBukenSeteiDetail = await this.getbukenseteiAsync();
        }

        #region プロテクテッドメソッド

        /// <summary>
        /// タイトルをセットする
        /// </summary>
        public override void setWindowText()
        {
            // All captions come from the Display resource class, so changing the button or title
            // text means editing those resources, not this method.
            this.Title = Display.WIN_B010_011;
            this.mitsumori.Content = Display.BTN_MITSUMORI_PRINT;
            this.shizaibunrui.Content = Display.BTN_SHIZAIBUNRUI_PRINT;
            this.shukei.Content = Display.BTN_SHUKEI_PRINT;
            this.hikaku.Content = Display.BTN_HIKAKU_PRINT;
            this.munebetsu.Content = Display.BTN_MUNEBETSU_PRINT;
            this.zairyohikaku.Content = Display.BTN_ZAIRYO_HIKAKU_PRINT;
        }

        /// <summary>
        /// 見積書印刷Click
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void mitsumori_Click(object sender, RoutedEventArgs e)
        {
            // Every print handler starts with this same guard. Without a BUKEN_NO no dialog is
            // built, and the user only sees a warning whose message WB010_001 is filled in with
            // the property caption from CaptionChangeUtility.
            if (!App.Current.bukenInfo.BUKEN_NO.HasValue)
            {
                MessageBox.Show(
                    string.Format(
                        Message.WB010_001,
                        CaptionChangeUtility.PJ_BUKEN_txt_Buken),
                    Display.DLG_WARNING,
                    MessageBoxButton.OK,
                    MessageBoxImage.Exclamation);
                return;
            }
            // 引数作る
            UdtIOProjectBukenInf project = new UdtIOProjectBukenInf(App.Current.bukenInfo);
            // Unlike the other handlers, the estimate dialog also needs the project-level fields,
            // which are copied here from App.Current.projectInfo onto the object built from
            // bukenInfo.
            project.PROJECT_NO = App.Current.projectInfo.PROJECT_NO;
            project.OYA_PROJECT_NO = App.Current.projectInfo.OYA_PROJECT_NO;
            project.PROJECT_NM = App.Current.projectInfo.PROJECT_NM;
            project.PROJECTCODE_TXT = App.Current.projectInfo.PROJECTCODE_TXT;
            project.SHITEN_CD = App.Current.projectInfo.SHITEN_CD;
            project.MITSUMORIKI_KBN = App.Current.projectInfo.MITSUMORIKI_KBN;
            UdtIOBukenSetei udtIOBukenSeteiToCopy = new UdtIOBukenSetei();
            IEnumerable<UdtIOBukenSeteiDetail> udtIOBukenSeteiDetailToCopy = new List<UdtIOBukenSeteiDetail>();
            // The dialog receives the objects cached by B010_011_Loaded. It therefore gets null if
            // that loading reported FATAL or has not finished yet.
            udtIOBukenSeteiToCopy = this.ioBukenSetei;
            udtIOBukenSeteiDetailToCopy = this.ioBukenSeteiDetail;

            var GmitsumorishoInsatsu = new G010_000_MitsuMorishoInsatsu(
                                    project,
                                    null,
                                    udtIOBukenSeteiToCopy,
                                    udtIOBukenSeteiDetailToCopy);

            // Owner ties the dialog to this window. No WindowStartupLocation is set here, unlike
            // in the other handlers, so the dialog's own default placement applies.
            GmitsumorishoInsatsu.Owner = this;
            // ShowDialog blocks until the dialog closes, and Show then makes sure this submenu is
            // visible again.
            GmitsumorishoInsatsu.ShowDialog();
            this.Show();
        }

        /// <summary>
        /// 資材分類表印刷Click
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void shizaibunrui_Click(object sender, RoutedEventArgs e)
        {
            if(!App.Current.bukenInfo.BUKEN_NO.HasValue)
            {
                MessageBox.Show(
                    string.Format(
                        Message.WB010_001,
                        CaptionChangeUtility.PJ_BUKEN_txt_Buken),
                    Display.DLG_WARNING,
                    MessageBoxButton.OK,
                    MessageBoxImage.Exclamation);
                return;
            }
            // 引数作る
            UdtIOProjectBukenInf project = new UdtIOProjectBukenInf(App.Current.bukenInfo);
            // This dialog, like the summary, per-building, comparison and material comparison
            // ones, receives only the property info built from bukenInfo, with no project fields
            // or cached settings.
            var GmitsumorishoInsatsu = new G020_010_ShizaiBunruiHyo(project);
            GmitsumorishoInsatsu.Owner = this;
            GmitsumorishoInsatsu.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            GmitsumorishoInsatsu.ShowDialog();
            this.Show();
        }

        /// <summary>
        /// 集計表印刷
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void shukei_Click(object sender, RoutedEventArgs e)
        {
            if (!App.Current.bukenInfo.BUKEN_NO.HasValue)
            {
                MessageBox.Show(
                    string.Format(
                        Message.WB010_001,
                        CaptionChangeUtility.PJ_BUKEN_txt_Buken),
                    Display.DLG_WARNING,
                    MessageBoxButton.OK,
                    MessageBoxImage.Exclamation);
                return;
            }
            // 引数作る
            UdtIOProjectBukenInf project = new UdtIOProjectBukenInf(App.Current.bukenInfo);
            var GmitsumorishoInsatsu = new G030_010_ShuKeiHyo(project);
            GmitsumorishoInsatsu.Owner = this;
            GmitsumorishoInsatsu.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            GmitsumorishoInsatsu.ShowDialog();
            this.Show();
        }

        /// <summary>
        /// 棟別集計表印刷
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void munebetsu_Click(object sender, RoutedEventArgs e)
        {
            if (!App.Current.bukenInfo.BUKEN_NO.HasValue)
            {
                MessageBox.Show(
                    string.Format(
                        Message.WB010_001,
                        CaptionChangeUtility.PJ_BUKEN_txt_Buken),
                    Display.DLG_WARNING,
                    MessageBoxButton.OK,
                    MessageBoxImage.Exclamation);
                return;
            }
            // 引数作る
            UdtIOProjectBukenInf project = new UdtIOProjectBukenInf(App.Current.bukenInfo);
            var GmitsumorishoInsatsu = new G040_010_Munebetsu_Shukeihyo(project);
            GmitsumorishoInsatsu.Owner = this;
            GmitsumorishoInsatsu.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            GmitsumorishoInsatsu.ShowDialog();
            this.Show();
        }

        /// <summary>
        /// 比較表印刷
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void hikaku_Click(object sender, RoutedEventArgs e)
        {
            if (!App.Current.bukenInfo.BUKEN_NO.HasValue)
            {
                MessageBox.Show(
                    string.Format(
                        Message.WB010_001,
                        CaptionChangeUtility.PJ_BUKEN_txt_Buken),
                    Display.DLG_WARNING,
                    MessageBoxButton.OK,
                    MessageBoxImage.Exclamation);
                return;
            }

            // 引数作る
            UdtIOProjectBukenInf project = new UdtIOProjectBukenInf(App.Current.bukenInfo);
            var GmitsumorishoInsatsu = new G050_010_HikakuHyo(project);
            GmitsumorishoInsatsu.Owner = this;
            GmitsumorishoInsatsu.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            GmitsumorishoInsatsu.ShowDialog();
            this.Show();
        }

        /// <summary>
        /// 材料比較表印刷
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void Zairyohikaku_Click(object sender, RoutedEventArgs e)
        {
            if (!App.Current.bukenInfo.BUKEN_NO.HasValue)
            {
                MessageBox.Show(
                    string.Format(
                        Message.WB010_001,
                        CaptionChangeUtility.PJ_BUKEN_txt_Buken),
                    Display.DLG_WARNING,
                    MessageBoxButton.OK,
                    MessageBoxImage.Exclamation);
                return;
            }

            // 引数作る
            UdtIOProjectBukenInf project = new UdtIOProjectBukenInf(App.Current.bukenInfo);
            var GmitsumorishoInsatsu = new G090_010_ZairyoHikakuHyo(project);
            GmitsumorishoInsatsu.Owner = this;
            GmitsumorishoInsatsu.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            GmitsumorishoInsatsu.ShowDialog();
            this.Show();
        }

        /// <summary>
        /// 物件設定情報取得のサーバへの通信を行う。
        /// </summary>
        private async Task<UdtIOBukenSetei> getBukenSeteiAsync()
        {
            var project = (App.Current.bukenInfo != null)
                            ? new UdtIOProjectBukenInf(App.Current.bukenInfo) : null;

            var httpClient = EsHttpClient.Instance;
            // Sends the result of project.GetCopy() to the GetBukenSetei operation of
            // C031_KagamiYokosho.svc through the shared EsHttpClient instance, with this window
            // passed as the first argument.
            var send = await httpClient.SendRequestAsync(
                            this,
                            "C031_KagamiYokosho.svc/GetBukenSetei",
                            project.GetCopy());

            var status = ServiceUtility.GetStatus(send);
            UdtIOBukenSetei returnValue = null;

            // The status string is parsed into the C031_GET_BUKEN_SETEI enum, and Enum.Parse
            // throws if the string names no member of it. Only FATAL counts as failure, so any
            // other status goes on to read the response body.
            if ((ServiceStatusConstant.C031_GET_BUKEN_SETEI)Enum.Parse(
                typeof(ServiceStatusConstant.C031_GET_BUKEN_SETEI), status)
                == ServiceStatusConstant.C031_GET_BUKEN_SETEI.FATAL)
            {
                // 失敗時
                return null;
            }

            // For every non-FATAL status, the response is deserialized as UdtIOBukenSetei and
            // returned to the Loaded handler, which stores it in ioBukenSetei.
            returnValue = ServiceUtility.GetResponseObject<UdtIOBukenSetei>(send);

            return returnValue;
        }

        /// <summary>
        ///  物件設定情報明細取得のサーバへの通信を行う。
        /// </summary>
        /// <returns>リスト</returns>
        private async Task<IEnumerable<UdtIOBukenSeteiDetail>> getbukenseteiAsync()
        {
            // The detail request is keyed only by the current BUKEN_NO, which the Loaded handler
            // does not check first, so a null number is sent as it is.
            WsMeisaiDetailYukoListKey key = new WsMeisaiDetailYukoListKey();
            key.bukenNo = App.Current.bukenInfo.BUKEN_NO;

            var httpClient = EsHttpClient.Instance;
            // This goes to GetBukenSeteiData on F010_Simulation.svc, a separate service from the
            // settings request above, and uses the same shared client instance.
            var send = await httpClient.SendRequestAsync(
                            this,
                            "F010_Simulation.svc/GetBukenSeteiData",
                            key);

            var status = ServiceUtility.GetStatus(send);
            IEnumerable<UdtIOBukenSeteiDetail> returnValue = null;

            // This status is parsed against Z010_GET_HANYO_NAME_LIST. FATAL returns null, every
            // other member reads the body, and Enum.Parse throws on a name outside that enum.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(
                typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status)
                == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.FATAL)
            {
                // 失敗時
                return null;
            }

            // Deserializes the body as a sequence of UdtIOBukenSeteiDetail, which mitsumori_Click
            // later hands to the estimate dialog unchanged.
            returnValue = ServiceUtility.GetResponseObject<IEnumerable<UdtIOBukenSeteiDetail>>(send);

            return returnValue;
        }

        #endregion
    }
}
