/*
 * Opens estimate panels as tabs in the window's tab pane and keeps their display-column patterns
 * current. A read-only reference panel reuses the window's current project, while an editable
 * panel uses a project picked in a selection dialog. Both paths build an E010_MitsumoriPanel and
 * run initPanelTaskAsync on it. Only if that succeeds do they wrap the panel in a ContentPane, add
 * and activate it, and then fill its pattern combo. The pattern button opens the pattern editor
 * and, if the editor reports a change, reloads patterns and redraws the panels in PanelList.
 * GetDispColPatternInfAsync fetches the pattern data from the web service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using Infragistics.Windows.DockManager;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_CLIENT.Resource;
using IG_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using Newtonsoft.Json;
using System.Net.Http;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Interaction logic for E010_Input_Mitsumori.xaml
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        /// <summary>
        /// 数量一式表示列について、画面毎に出力するエクセルレイアウトの設定項目
        /// </summary>
        E010_MitsumoriPanel.DispColPatternSetting dispColSetting;

        /// <summary>
        /// 参照パネル（読取専用で開いたパネル）かどうか
        /// </summary>
        private bool IsSanshoTargetPanel(DObjMitsumoriPanel dobjPanel)
        {
            return dobjPanel.IsReadOnly == true;
        }

        /// <summary>
        /// 参照パネル表示
        /// </summary>
        private async void OpenSanshoPanelAsync()
        {
            //既に参照パネルが開かれている場合は何もしない
            IList<DObjMitsumoriPanel> sanshoPanels = this.PanelList.Where(this.IsSanshoTargetPanel).ToList();
            // At most one reference panel may be open, so a second request returns here with no
            // message.
            if (sanshoPanels.Count() > 0)
            {
                return;
            }

            // The reference panel takes the window's bukenInfo and the base project's ProjectInf
            // instead of a dialog selection.
            E010_MitsumoriPanel mitsumoriPanel = new E010_MitsumoriPanel(this);
            mitsumoriPanel.IsReadOnly = true;
            mitsumoriPanel.BukenInfo = this.bukenInfo;
            mitsumoriPanel.ProjectInf = this.baseBuken.ProjectInf;

            // A failed initialization returns before any ContentPane exists, so no tab is added
            // for that panel.
            if (await this.initPanelTaskAsync(mitsumoriPanel) == false)
            {
                return;
            }

            ContentPane contentPane = new ContentPane();
            // The tab header is the reference label followed by both name parts, passed through
            // EscapeAccessKey before display.
            contentPane.Header = EsClientUtility.EscapeAccessKey(Display.TXT_SANSHO + this.bukenInfo.BUKEN_NM_1 + this.bukenInfo.BUKEN_NM_2);
            contentPane.Content = mitsumoriPanel;
            // Tab closing is routed through the window's shared ContentPane_Closing handler.
            contentPane.Closing += this.ContentPane_Closing;
            this.tabPane.Items.Add(contentPane);
            contentPane.Activate();
            // The combo is filled only after the pane has been added and activated.
            mitsumoriPanel.SetPatternComboBox();
        }

        /// <summary>
        /// 物件選択後、見積パネル表示
        /// </summary>
        private async void OpenBukenPanelAsync()
        {
            //物件選択画面表示
            C010_010_ProjectBuken projectBuken = new C010_010_ProjectBuken(C010_010_ProjectBuken.EDIT_FLG.SELECT, false);
            projectBuken.Owner = this;
            // If the selection dialog is cancelled, the method ends here without a message.
            if (projectBuken.ShowDialog() == false)
            {
                return;
            }

            UdtBukenInf udtBukenInf = projectBuken.SelectBuken;
            // A selection that has no project number shows an information message and opens
            // nothing.
            if (!udtBukenInf.BUKEN_NO.HasValue)
            {
                MessageBox.Show(this, string.Format(Message.IE010_030, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            //既に同じ物件が開かれている場合
            IList<DObjMitsumoriPanel> samePanels = this.PanelList.Where(x => x.BukenNo == udtBukenInf.BUKEN_NO).ToList();
            // BukenNo is compared against every open panel, so a project that is already shown
            // cannot be opened a second time.
            if (samePanels.Count() > 0)
            {
                MessageBox.Show(this, string.Format(Message.IE010_015, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            E010_MitsumoriPanel mitsumoriPanel = new E010_MitsumoriPanel(this);
            mitsumoriPanel.IsReadOnly = false;
            mitsumoriPanel.BukenInfo = udtBukenInf;
            mitsumoriPanel.ProjectInf = projectBuken.SelectProject;

            if (await this.initPanelTaskAsync(mitsumoriPanel) == false)
            {
                return;
            }

            ContentPane contentPane = new ContentPane();
            contentPane.Header = EsClientUtility.EscapeAccessKey(udtBukenInf.BUKEN_NM_1 + udtBukenInf.BUKEN_NM_2);
            contentPane.Content = mitsumoriPanel;
            contentPane.Closing += this.ContentPane_Closing;
            this.tabPane.Items.Add(contentPane);
            contentPane.Activate();
            mitsumoriPanel.SetPatternComboBox();
        }

        /// <summary>
        /// 表示列パターン一覧表示
        /// </summary>
        internal async void buttonColumnPattern_changeAsync(object sender, RoutedEventArgs e)
        {
            // The pattern that is edited is the one currently selected in the active panel's
            // combo.
            UdtIOColumnPattern columnPattern = (UdtIOColumnPattern)this.ActivePanel.HyojiRetsuCombo.SelectedItem;
            int gamenModeKbn = columnPattern.GAMEN_MODE_KBN.Value;

            //表示列パターン編集画面表示
            X030_011_DispColPattern dispColPattern = new X030_011_DispColPattern(
                columnPattern.COLUMN_PATTERN_NO,
                this.ActivePanel,
                App.Current.OptionCode == ClientConstant.OPT_CODE.ADJ ? (int?)1 : null);
            dispColPattern.Owner = this;
            dispColPattern.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            dispColPattern.ShowDialog();

            // RefleshFlg comes from the editor dialog, and without it no panel is reloaded or
            // redrawn.
            if (dispColPattern.RefleshFlg)
            {
                //表示列パターン全パネルリロード
                if (await this.RenewDispColPatternAsync() == false)
                {
                    // If the reload fails, all panels keep their previous combos and grids.
                    return;
                }

                //全パネル再取得
                E010_MitsumoriPanel mitsumoriPanel = null;
                foreach (var panel in this.PanelList)
                {
                    // Each open panel gets its combo refilled before its grid is redrawn, so the
                    // grid reflects the reloaded patterns.
                    mitsumoriPanel = panel.Panel as E010_MitsumoriPanel;
                    //再表示
                    mitsumoriPanel.SetPatternComboBox();
                    mitsumoriPanel.RefreshSpread();
                }
            }
        }

        /// <summary>
        /// 表示列パターン情報取得サービスをコールし、表示列パターンを取得
        /// </summary>
        private async System.Threading.Tasks.Task<WsDispColPatternInf> GetDispColPatternInfAsync()
        {

            WsDispColPatternPrm dispColPatternPrm = new WsDispColPatternPrm();
            dispColPatternPrm.LoginId = App.Current.loginInfo.userId;
            // The fixed screen ID, together with the login ID and option code, selects which
            // patterns the service returns.
            dispColPatternPrm.GamenId = "E010_010";
            dispColPatternPrm.Option_Cd = KengenUtility.GetOptionCode();

            var client = EsHttpClient.Instance;

            HttpResponseMessage responseMessage = await client.SendRequestAsync(this, "E010_Mitsumori.svc/GetDispColPattern", dispColPatternPrm);

            string status = ServiceUtility.GetStatus(responseMessage);
            // The status string is parsed by name into the service's status enum, and a name that
            // does not match throws.
            K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_GET_DISP_COL_PATTERN e010_Get_Disp_Col_Pattern = (K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_GET_DISP_COL_PATTERN)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_GET_DISP_COL_PATTERN), status);
            // Any status other than OK_ZERO returns null, so callers must treat null as a failed
            // fetch.
            if (e010_Get_Disp_Col_Pattern != K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_GET_DISP_COL_PATTERN.OK_ZERO)
            {
                //エラー時
                return null;
            }

            // On success, the response body is deserialized into the pattern information object
            // and returned.
            WsDispColPatternInf dispColPatternInf = ServiceUtility.GetResponseObject<WsDispColPatternInf>(responseMessage);
            return dispColPatternInf;
        }
    }
}
