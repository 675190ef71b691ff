/*
 * Shows a master maintenance menu for a project number passed in, and enables or disables its
 * buttons by the user's permissions and the stand-alone setting. The constructor stores the number
 * in bukenBangou, and only the project button reads it; a null number makes that button show a
 * warning instead of opening anything. Under the ESCBIZ option code, the project button first
 * fetches the project record through getBukenInfAsync and refuses to open when the record's
 * workflow status is C030 or C010. Each sub-menu button runs the same steps: make this window the
 * owner, hide it, show the child modally, then show this menu modally again once the child closes.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// B010_014_起動メニュー画面(マスタメニュー)
    /// </summary>
    public partial class B010_014_MasterSubMenu : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region プロパティ
        /// <summary>
        /// 部硬番号
        /// </summary>
        private int? bukenBangou { get; set; }
        
        #endregion
        
        #region メソッド
        /// <summary>
        /// B010_014_起動メニュー画面(マスタメニュー)を初期化する。
        /// </summary>
        public B010_014_MasterSubMenu(int? bukenNo)
        {
            InitializeComponent();
            
            // Only buken_Click reads this value, and it may be null, which that handler reports as
            // no project selected.
            bukenBangou = bukenNo;

            #region 権限チェック
            
            //権限共通
            if (!KengenUtility.HasMasterManage())
            {
                //権限共通+ユーザ単位
                if (KengenUtility.HasBukenAndMasterManage())
                {
                    // A user with the combined project-and-master permission skips every disabling
                    // step below, so all buttons stay enabled, as with full master permission.
                    return;
                }
                //マスタメンテボタンの非活性化
                this.system.IsEnabled = false;
                //標準マスタメンテボタンの非活性化
                this.hyojun.IsEnabled = false;
                // In stand-alone mode the import and Excel output buttons stay enabled even
                // without master permission; only connected clients lose them.
                if (!Properties.Settings.Default.STAND_ALONE_FLG)
                {
                    //マスタ取込
                    this.mastertorikomi.IsEnabled = false;
                    //マスタExcel出力
                    this.masterExceloutput.IsEnabled = false;
                }
            }

            #endregion
        }
        #endregion
        
        #region メソッド
        
        /// <summary>
        /// ウィンドウ毎のキャプションを設定する
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Display.WIN_B010_014;
            // The project button's caption is built by inserting the configurable project term
            // from CaptionChangeUtility into the format string, so its wording follows that
            // setting.
            this.buken.Content = string.Format(Display.BTN_BUKEN_MASTER_MNT, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.system.Content = Display.BTN_SYSTEM_MASTER_MNT;
            this.hyojun.Content = Display.BTN_HYOJUN_MASTER_MNT;
            this.end.Content = Display.BTN_CLOSE;
            this.mastertorikomi.Content= Display.BTN_MASTER_TORIKOMI;
            this.masterExceloutput.Content= Display.BTN_MASTER_EXCEL_OUPUT;
        }
        #endregion  

        #region 部硬 (物件 / プロジェクト) UD

        /// <summary>
        /// [部硬(物件/プロジェクト)UD] ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">ルーティングイベント</param>
        private async void buken_Click(object sender, RoutedEventArgs e)
        {
            //部硬選択0件
            if (!bukenBangou.HasValue)
            {
                // The warning text is formatted with the same project term used in the button
                // caption.
                MessageBox.Show(string.Format(Message.WB010_001, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // Only the ESCBIZ option code checks the project record; under any other code the
            // sub-menu opens with no service call.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.ESCBIZ)
            {
                //ボタンクリックで部硬情報を取得する
                //部硬情報取得
                //【サービス】C030_BukenUpdate.svc GetBukenInf
                UdtBukenInf bukenInf = await getBukenInfAsync(bukenBangou);
                // Null comes back when the service status is ERROR; the handler then stops without
                // opening the sub-menu or showing a message of its own.
                if (bukenInf == null)
                {
                    return;
                }

                //ワークフローステータスがC030またはC010の場合はマスタメンテへ遷移不可
                if (
                    bukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_1 == Model.Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(x => x.Key == Model.Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C030.ToString()).FirstOrDefault().Value.ToString()
                    || bukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_1 == Model.Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(x => x.Key == Model.Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C010.ToString()).FirstOrDefault().Value.ToString()
                )
                {
                    // In workflow state C030 or C010 the project master menu is blocked. Each
                    // state's comparison value comes from the status dictionary by the enum name.
                    // If getBukenInfAsync returned null on a service error, the handler has
                    // already returned before this check.
                    MessageBox.Show(Model.Z006_LanranorCustomCommon.WF_READONLY_MSG_MENU_OPCD6, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }

            }
            //部硬マスタメンテ画面を表示する
            B010_016_BukenMstSubMenu frmBukenMstMenu = new B010_016_BukenMstSubMenu(bukenBangou);
            frmBukenMstMenu.Owner = this;
            // Hiding first leaves only the child visible; ShowDialog blocks until the child
            // closes, and this menu is then shown modally again.
            this.Hide();
            frmBukenMstMenu.ShowDialog();
            this.ShowDialog();
        }
        #endregion

        #region 部硬情報取得
        /// <summary>
        /// 部硬情報取得
        /// </summary>
        /// <param name="bukenNo">部硬番号</param>
        /// <returns>部硬情報(エラー時はnull)</returns>
        private async Task<UdtBukenInf> getBukenInfAsync(int? bukenNo)
        {
            //HTTP CLIENTロジック
            EsHttpClient http = EsHttpClient.Instance;
            // Sends the nullable project number to GetBukenInf, passing this window along with the
            // request.
            HttpResponseMessage response = await http.SendRequestAsync(this, "C030_BukenUpdate.svc/GetBukenInf", bukenNo);
            var result = ServiceUtility.GetStatus(response);

            // Enum.Parse needs the status text to name a C030_GET_BUKEN_INF member; any other text
            // throws here instead of reaching the null return.
            if ((ServiceStatusConstant.C030_GET_BUKEN_INF)Enum.Parse(typeof(ServiceStatusConstant.C030_GET_BUKEN_INF), result) == ServiceStatusConstant.C030_GET_BUKEN_INF.ERROR)
            {
                return null;
            }

            // Any status other than ERROR deserializes the response body into the project record.
            return ServiceUtility.GetResponseObject<UdtBukenInf>(response);
        }
        #endregion
        
        #region システム UD

        /// <summary>
        /// システムボタンクリック時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">ルーティングイベント</param>
        private void system_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the project button, the system, standard, import and Excel output buttons
            // open their sub-menus with no arguments and no checks; the enabled state set in the
            // constructor is their only gate.
            B010_017_SystemMstSubMenu frmSystemMstMenu = new B010_017_SystemMstSubMenu();
            frmSystemMstMenu.Owner = this;
            this.Hide();
            frmSystemMstMenu.ShowDialog();
            this.ShowDialog();
        }
        #endregion

        #region 標準

        /// <summary>
        /// 標準ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">ルーティングイベント</param>
        private void hyojun_Click(object sender, RoutedEventArgs e)
        {
            B010_018_StandardMstSubMenu frmHyojunMstMenu = new B010_018_StandardMstSubMenu();
            frmHyojunMstMenu.Owner = this;
            this.Hide();
            frmHyojunMstMenu.ShowDialog();
            this.ShowDialog();
        }
        #endregion

        #region 閉じる

        /// <summary>
        /// 「閉じる」ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">ルーティングイベント</param>
        private void end_Click(object sender, RoutedEventArgs e)
        {
            // Only this handler closes the menu; the sub-menu handlers just hide it and show it
            // again.
            this.Close();
        }
        #endregion

        #region マスタ取込み

        /// <summary>
        /// 「マスタ取込み」ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">ルーティングイベント</param>
        private void mastertorikomi_Click(object sender, RoutedEventArgs e)
        {
            //マスタ取込みメニュー表示
            B010_023_MasterTorikomi_Menu frmTorikomiMenu = new B010_023_MasterTorikomi_Menu();
            frmTorikomiMenu.Owner = this;
            this.Hide();
            frmTorikomiMenu.ShowDialog();
            this.ShowDialog();
        }
        #endregion

        #region マスタExcel出力
        /// <summary>
        /// 「マスタExcel出力」ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">ルーティングイベント</param>
        private void masterExceloutput_Click(object sender, RoutedEventArgs e)
        {
            //マスタExcel出力メニュー表示
            B010_022_MasterExcelShutsuRyoku frmMasterExcelOutMenu = new B010_022_MasterExcelShutsuRyoku();
            frmMasterExcelOutMenu.Owner = this;
            this.Hide();
            frmMasterExcelOutMenu.ShowDialog();
            this.ShowDialog();
        }
        #endregion
    }
}
