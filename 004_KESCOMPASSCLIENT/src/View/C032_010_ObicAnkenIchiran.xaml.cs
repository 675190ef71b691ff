/*
 * Shows a dialog that reads a list of order records from a web service, lets the user pick exactly
 * one, and registers it as a new project under an optional parent project number. On load and on
 * reload, setObicAnkenListAsync calls getObicAnkenListAsync and binds the result to the grid; a
 * null result stands for a service error. The ok handler calls updateProjectBukenAsync. That
 * method first reads the parent project when parentNo is set, then builds one project record from
 * the parent and the selected row, posts it, and stores the returned record in
 * SELECT_UdtProjectInf. DialogResult is set to true only after a successful registration, and to
 * false on close or on a failed initial load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections;
using System.Net.Http;
using System.Threading.Tasks;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// OBIC案件一覧
    /// </summary>
    public partial class C032_010_ObicAnkenIchiran : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region プロパティ
        #region 親工番

        /// <summary>
        /// 工番
        /// </summary>
        private int? parentNo { get; set; }

        #endregion

        #region 登録プロジェクト情報

        /// <summary>
        /// Filled by updateProjectBukenAsync from the write response, so a caller can read the
        /// registered project here after the dialog returns true.
        /// </summary>
        public UdtProjectInf SELECT_UdtProjectInf { get; set; }
        #endregion
        #endregion

        #region コンストラクタ
        /// <summary>
        /// OBIC案件一覧画面クラスのコンストラクタ
        /// </summary>
        public C032_010_ObicAnkenIchiran(int? parentNo)
        {
            #region 引数渡された場合
            InitializeComponent();
            #region 親工番
            // Only stored here; it is first used when the user confirms a selection in
            // updateProjectBukenAsync.
            this.parentNo = parentNo;
            #endregion
            #endregion
        }
        #endregion

        /// <summary>
        /// ウィンドウ上の文字列を表示する
        /// </summary>
        public override void setWindowText()
        {
            #region ウィンドウ
            this.Title = Resource.Display.WIN_C032_010;
            #endregion

            #region ボタン
            reload.Content = Resource.Display.BTN_SAI_HYOJI;
            ok.Content = Resource.Display.BTN_OK;
            close.Content = Resource.Display.BTN_CLOSE;
            #endregion

            #region リスト
            juchuBango.Header = Resource.Display.TXT_JUCHU_BANGO;
            bukenmei.Header = Resource.Display.TXT_BUKEN_MEI_OP12;
            // The department header is the only column caption given as a literal instead of a
            // display resource.
            bumon.Header = "部門";
            tantosha.Header = Resource.Display.TXT_TANTOSHA;
            gyoshu.Header = Resource.Display.TXT_GYOSHU_KUBUN;
            chumonshaCode.Header = Resource.Display.TXT_CHUMONSHA_CODE;
            chumonshaName.Header = Resource.Display.TXT_CHUMONSHA;
            sagyokenme.Header = Resource.Display.TXT_SAGYO_KENMEI;
            chumonToritsugiCode.Header = Resource.Display.TXT_CHUMON_TORITSUGI_CODE;
            chumonToritsugiName.Header = Resource.Display.TXT_CHUMON_TORITSUGI;
            kikanKaishiDt.Header = Resource.Display.TXT_KIKAN_KAISHIBI;
            kikanShuryoDt.Header = Resource.Display.TXT_KIKAN_SHURYOBI;
            uriageDt.Header = Resource.Display.TXT_URIAGEBI;

            // Each of the three date columns gets its own date cell type instance, each formatted
            // with FMT_DATETIME_YMD and showing a drop-down button.
            var dtfkikanKaishiDt = new GrapeCity.Windows.SpreadGrid.DateTimeCellType();
            dtfkikanKaishiDt.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.DateFieldSet(Resource.Display.FMT_DATETIME_YMD);
            dtfkikanKaishiDt.DropDownButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Show;
            kikanKaishiDt.CellType = dtfkikanKaishiDt;
            var dtfkikanShuryoDt = new GrapeCity.Windows.SpreadGrid.DateTimeCellType();
            dtfkikanShuryoDt.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.DateFieldSet(Resource.Display.FMT_DATETIME_YMD);
            dtfkikanShuryoDt.DropDownButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Show;
            kikanShuryoDt.CellType = dtfkikanShuryoDt;
            var dtfuriageDt = new GrapeCity.Windows.SpreadGrid.DateTimeCellType();
            dtfuriageDt.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.DateFieldSet(Resource.Display.FMT_DATETIME_YMD);
            dtfuriageDt.DropDownButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Show;
            uriageDt.CellType = dtfuriageDt;
            #endregion
        }

        /// <summary>
        /// 画面ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void C032_010_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // A failed first read shows a load error and sets DialogResult to false, which ends a
            // modally shown dialog, so the caller sees it as cancelled.
            if (!await this.setObicAnkenListAsync())
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                this.DialogResult = false;
                return;
            }

        }

        /// <summary>
        /// OBIC案件一覧の情報を読み込みます。
        /// </summary>
        private async Task<bool> setObicAnkenListAsync()
        {
            #region OBIC案件一覧データ読み込み

            // On a null result the grid's ItemsSource is left untouched, so a failed reload keeps
            // the rows that were already shown.
            IEnumerable<UdtReadMstJuchuRet> UdtReadMstJuchuRet = await this.getObicAnkenListAsync();
            if (UdtReadMstJuchuRet == null)
            {
                return false;
            }

            this.obicAnken.ItemsSource = UdtReadMstJuchuRet;
            #endregion

            return true;
        }

        private async Task<IEnumerable<UdtReadMstJuchuRet>> getObicAnkenListAsync()
        {
            var client = EsHttpClient.Instance;

            // The read request carries no body; only the window and the service path are passed.
            HttpResponseMessage httpResponseMessage = await client.SendRequestAsync(this, "C010_ProjectBuken.svc/ReadMstJuchu");

            // The status text is parsed into the C010 status enum. Only ReadMstJuchu_Error yields
            // null; any other status goes on to deserialize the response body as the list.
            String buff = BRATEFEN.Utility.ServiceUtility.GetStatus(httpResponseMessage);
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C010_READ_MST_JUCHU)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C010_READ_MST_JUCHU), buff) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C010_READ_MST_JUCHU.ReadMstJuchu_Error)
            {
                return null;
            }

            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtReadMstJuchuRet>>(httpResponseMessage);
        }

        /// <summary>
        /// OBIC案件一覧再表示のクリックイベント
        /// </summary>
        private async void reload_Click(object sender, RoutedEventArgs e)
        {
            // Unlike a load failure, a failed reload only shows a redisplay error and leaves the
            // dialog open.
            if (!await this.setObicAnkenListAsync())
            {
                MessageBox.Show(Resource.Message.EC000_001, Resource.Display.DLG_REDISPLAY_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
        }

        private async void ok_Click(object sender, RoutedEventArgs e)
        {
            #region 付与確認
            // Exactly one row must be selected. Zero rows and several rows both produce the same
            // warning and stop here.
            if (this.obicAnken.SelectedItems.Count != 1)
            {
                MessageBox.Show(Resource.Message.WC032_001, Resource.Display.DRG_OBIC_ANKEN, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // The confirmation text appends the selected row's PROJECT_NM. Only Cancel aborts; OK
            // continues to registration.
            MessageBoxResult mssageBoxResult = MessageBox.Show(
                   String.Format("OBIC案件をK-ESCORTに追加します。よろしいですか？\n\n{0}", ((UdtReadMstJuchuRet)this.obicAnken.SelectedItem).PROJECT_NM),
                   Resource.Display.DRG_OBIC_ANKEN,
                   MessageBoxButton.OKCancel,
                   MessageBoxImage.Question);
            if (mssageBoxResult == MessageBoxResult.Cancel)
            {
                return;
            }
            #endregion

            try
            {
                // The wait cursor and the disabled window block a second click while the request
                // runs. The finally block restores both on every exit, including the early return
                // on failure and any exception.
                Mouse.OverrideCursor = Cursors.Wait;
                this.IsEnabled = false;

                #region プロジェクト工番の登録
                // SelectedItem is the single row the count check above guaranteed.
                var updateProjectBukenReturn = await this.updateProjectBukenAsync((UdtReadMstJuchuRet)this.obicAnken.SelectedItem);
                if (!updateProjectBukenReturn)
                {
                    //プロジェクト工番登録に失敗しました。
                    MessageBox.Show(Resource.Message.WC032_002, Resource.Display.DRG_OBIC_ANKEN, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                #endregion

                // The success message comes first; setting DialogResult to true then closes the
                // dialog with a positive result.
                MessageBox.Show(Resource.Message.WC032_003, Resource.Display.DRG_OBIC_ANKEN, MessageBoxButton.OK, MessageBoxImage.Information);
                this.DialogResult = true;
            }
            finally
            {
                this.IsEnabled = true;
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// プロジェクト工番を更新します
        /// </summary>
        private async Task<bool> updateProjectBukenAsync(UdtReadMstJuchuRet selectObicAnken)
        {
            // The record is built from two sources: the parent project supplies the parent number
            // and estimate category, and the selected row supplies the code, name, person in
            // charge and branch.
            var udtProjectInf = new UdtProjectInf();
            // A null parentNo skips the service call entirely. Only a failed lookup, which
            // getProjectInfAsync reports as null, makes this method return false.
            UdtProjectInf getProjectInfData = parentNo != null ? await this.getProjectInfAsync(this.parentNo) : new UdtProjectInf();
            if (getProjectInfData == null)
            {
                return false;
            }
            // The parent's PROJECT_NO becomes this project's OYA_PROJECT_NO, linking the new
            // project under the parent.
            udtProjectInf.OYA_PROJECT_NO = getProjectInfData.PROJECT_NO;
            udtProjectInf.MITSUMORIKI_KBN = getProjectInfData.MITSUMORIKI_KBN;
            // The selected row's MITSUMORICODE_TXT is stored as the project code, and its
            // BUKEN_TANTO_USER_NM as the person-in-charge name.
            udtProjectInf.PROJECTCODE_TXT = selectObicAnken.MITSUMORICODE_TXT;
            udtProjectInf.PROJECT_NM = selectObicAnken.PROJECT_NM;
            udtProjectInf.BUKEN_TANTO_LOGIN_ID = selectObicAnken.BUKEN_TANTO_LOGIN_ID;
            udtProjectInf.BUKEN_TANTO_NM = selectObicAnken.BUKEN_TANTO_USER_NM;
            udtProjectInf.SHITEN_CD = selectObicAnken.SHITEN_CD;
            // These four fields get fixed values regardless of which row was chosen; the new
            // project is marked as a parent project and not as a composite one.
            udtProjectInf.PROJECT_COLOR = -1;
            udtProjectInf.OYA_BUKEN_FLG = true;
            udtProjectInf.KANMIN_KBN = 9;
            udtProjectInf.FUKUGO_FLG = false;

            #region プロジェクト情報の登録
            var client = EsHttpClient.Instance;
            // No permitted users are sent; the list is a zero-length array rather than null.
            var permissionUserList = new UdtPermitedUserList[0];
            WsIOProjectBuken wsIOProjectBuken = new WsIOProjectBuken()
                                        {
                                            ProjectInf = new UdtProjectInf[] { udtProjectInf }.AsEnumerable(),
                                            PermitedUserList = permissionUserList,
                                            OptionCode = KengenUtility.GetOptionCode()
                                        };

            HttpResponseMessage httpResponseMessage = await client.SendRequestAsync<WsIOProjectBuken>(this, "C020_ProjectUpdate.svc/WriteProjectInf", wsIOProjectBuken);

            String buff = BRATEFEN.Utility.ServiceUtility.GetStatus(httpResponseMessage);
            // Any failure name (UpdateProjectInf_Error shares ERROR's value) counts as failure; any other
            // status is taken as a completed registration.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C020_UPDATE_PROJECT_INF)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C020_UPDATE_PROJECT_INF), buff) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C020_UPDATE_PROJECT_INF.UpdateProjectInf_Error)
            {
                return false;
            }

            // On success the response body, not the local udtProjectInf, becomes
            // SELECT_UdtProjectInf, so any values the server filled in are what the caller sees.
            this.SELECT_UdtProjectInf = BRATEFEN.Utility.ServiceUtility.GetResponseObject<UdtProjectInf>(httpResponseMessage);

            #endregion

            return true;
        }

        /// <summary>
        /// プロジェクト情報を取得します。
        /// </summary>
        private async Task<UdtProjectInf> getProjectInfAsync(int? projectNo)
        {
            #region プロジェクト情報を取得する

            // The lookup sends the project number together with the same option code from
            // KengenUtility that the write request uses.
            WsSearchProjectBuken wsSearchProjectBuken = new WsSearchProjectBuken();
            wsSearchProjectBuken.ProjectNo = projectNo;
            wsSearchProjectBuken.OptionCode = KengenUtility.GetOptionCode();

            var client = EsHttpClient.Instance;

            HttpResponseMessage httpResponseMessage = await client.SendRequestAsync<WsSearchProjectBuken>(this, "C000_Common.svc/GetProjectInf", wsSearchProjectBuken);

            String buff = BRATEFEN.Utility.ServiceUtility.GetStatus(httpResponseMessage);
            // Only GetProjectInf_Error maps to null; every other status deserializes the body as
            // the project record.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C000_GET_PROJECT_INF)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C000_GET_PROJECT_INF), buff) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C000_GET_PROJECT_INF.GetProjectInf_Error)
            {
                return null;
            }

            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<UdtProjectInf>(httpResponseMessage);
            #endregion
        }

        /// <summary>
        /// 閉じるクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            // Closing sends nothing to the service and leaves SELECT_UdtProjectInf as it was.
            this.DialogResult = false;
        }

    }
}
