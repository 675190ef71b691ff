/*
 * Loads the data a column-pattern screen needs and adds new column patterns, using web service
 * calls through the shared EsHttpClient. executeOnLoadProc runs three loaders in order
 * (calculation patterns, column patterns, then general name lists) and stops at the first one that
 * returns false. Each loader shows a load error box only when the service status parses to
 * OTHER_ERR. insertColPatternAsync builds a new pattern from the columns on display, saves it
 * through DispMasterSave, then reloads with setColPatternAsync and selects the last entry. With
 * the CTI_PELDEVAN option in screen mode 0, the shared default login ID replaces the user's own ID
 * on both read and insert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using GrapeCity.Windows.SpreadGrid;
using System.Net.Http;
using SYMETEC_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// X030_011_DispColPattern.xaml の相互作用ロジック
    /// </summary>
    public partial class X030_011_DispColPattern : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 計算パターンを取得・バインドします。
        /// </summary>
        private async Task<bool> setCalcPtnList()
        {
            // The option code from KengenUtility is sent as the request body, and the returned
            // list is stored in calcPtnList.
            EsHttpClient client = EsHttpClient.Instance;
            int optionCd = KengenUtility.GetOptionCode();
            HttpResponseMessage response = await client.SendRequestAsync(this, "E016_MstKeisanPattern.svc/GetMstKeisanPattern", optionCd);
            string statusE016 = ServiceUtility.GetStatus(response);

            // The status text is parsed into the E016 enum. Only OTHER_ERR counts as a failure, so
            // any other status falls through and the response body is read as the pattern list.
            if ((ServiceStatusConstant.E016_GET_KEISAN_PATTERN_LIST)Enum.Parse(typeof(ServiceStatusConstant.E016_GET_KEISAN_PATTERN_LIST), statusE016) == ServiceStatusConstant.E016_GET_KEISAN_PATTERN_LIST.OTHER_ERR)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            this.calcPtnList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstKeisanPattern>>(response);

            return true;
        }   //*******************   setCalcPtnLis   *******************

        /// <summary>
        /// 初期表示イベント
        /// </summary>
        private async Task<bool> executeOnLoadProc()
        {
            // The steps run in sequence, and the first false return skips the rest. For example, a
            // failed calculation-pattern load leaves the column patterns and name lists unloaded.
            // Each failing step has already shown its own message.
            if (await this.setCalcPtnList() == false)
            {
                return false;
            }

            if (await this.setColPatternAsync() == false)
            {
                return false;
            }

            if (await this.setHanyoNameList() == false)
            {
                return false;
            }

            // For the CTI_PELDEVAN option in screen mode 0, the embedded panel gets a fresh view
            // model with an empty width map before it is used.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.CTI_PELDEVAN)
            {
                if (this.GamenMode == 0)
                {
                    this.mitPanel.ViewModel = new VmMitsumoriInput();
                    this.mitPanel.ViewModel.SpreadWidthInfo = new Dictionary<string, double>();
                }
            }

            return true;
        }   //*******************   executeOnLoadProc   *******************

        /// <summary>
        /// 範囲名称リストをバインドします。
        /// </summary>
        private async Task<bool> setHanyoNameList()
        {
            // All four code groups are fetched in one request and split on the client afterwards,
            // so a group added here also needs a matching GetHanyoNameList call below.
            IList<UdtHanyoNamePrm> hanyoNamePrmList = new List<UdtHanyoNamePrm>();
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(1)); // 営業所
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(2)); // 見積提出区分
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(2950)); // 内訳計算項目
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(2955)); // 明細計算項目

            WsHanyoMeisho prm = new WsHanyoMeisho();
            prm.HanyoMeishoList = hanyoNamePrmList;
            prm.OptionCd = KengenUtility.GetOptionCode();

            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", prm);
            string status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.OTHER_ERR)
            {
                MessageBox.Show(
                    Message.EZ999_003,
                    Display.DLG_LOAD_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);

                return false;
            }

            IEnumerable<UdtHanyoNameRet> hanyoNameList = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);

            // Groups 1 and 2 are passed together to build the single list that both MotoTei combo
            // columns show.
            int[] teikbnsho = { 1, 2 };

            this.netTeiKbnList = HanyoNameUtility.GetHanyoNameList(hanyoNameList, teikbnsho);

            // The cast requires the MotoTei column to be defined with a ComboBoxCellType. The
            // breakdown column and the detail column share the same list instance as their items
            // source.
            ComboBoxCellType cellTypeComboBox = (ComboBoxCellType)this.uchiwakeDispColumn_MotoTei.CellType;
            cellTypeComboBox.ItemsSource = this.netTeiKbnList;

            ComboBoxCellType cellTypeComboBox2 = (ComboBoxCellType)this.meisaiDispColumn_MotoTei.CellType;
            cellTypeComboBox2.ItemsSource = this.netTeiKbnList;

            // 内訳・明細の計算項目用範囲コンボリストの設定
            this.uchiwakeCalcItemList = HanyoNameUtility.GetHanyoNameList(hanyoNameList, 2950);
            this.meisaiCalcItemList = HanyoNameUtility.GetHanyoNameList(hanyoNameList, 2955);

            return true;
        }   //*******************   setHanyoNameList   *******************

        /// <summary>
        /// 列選択のコンボ選択時に一覧を再描画します。
        /// </summary>
        private async Task<bool> setColPatternAsync()
        {
            // The screen ID "E010_010" and mode 0 must match the values that insertColPatternAsync
            // writes, because this read returns only patterns stored under the same keys.
            WsDispColPatternPrm param = new WsDispColPatternPrm();
            /// ログインユーザーID
            param.LoginId = App.Current.loginInfo.userId;
            /// 画面ID
            param.GamenId = "E010_010";
            /// 画面モード
            param.GamenModeKbn = 0;
            /// 規定のログインIDを指定
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.CTI_PELDEVAN)
            {
                if (this.GamenMode == 0)
                {
                    // In CTI_PELDEVAN mode 0, the shared default patterns are read instead of the
                    // user's own. This must match the LOGIN_ID written on insert, or a new pattern
                    // would not come back on reload.
                    param.LoginId = "(DEFAULT_SETTING)";
                }
            }

            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync(this, "X030_DispColPattern.svc/GetColPattern", param);
            string statusE041 = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.X030_GET_COL_PATTERN)Enum.Parse(typeof(ServiceStatusConstant.X030_GET_COL_PATTERN), statusE041) == ServiceStatusConstant.X030_GET_COL_PATTERN.OTHER_ERR)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // Each loaded pattern is flagged "U" as an existing row and given the propertyChanged
            // handler, so later edits are tracked. This happens after ItemsSource is assigned but
            // before the selection below changes.
            IEnumerable<UdtIOColumnPattern> ptn = ServiceUtility.GetResponseObject<IEnumerable<UdtIOColumnPattern>>(response);
            
            this.pattern.ItemsSource = ptn;

            foreach (UdtIOColumnPattern pattern in ptn)
            {
                pattern.UPDATE_CD = "U";
                pattern.PropertyChanged += this.propertyChanged;
            }

            // コンボ表示	
            if (this.patternNo != null)
            {
                // A pending patternNo is applied once and then cleared, so a later reload with no
                // new request falls back to the first entry.
                this.pattern.SelectedValue = this.patternNo;

                this.patternNo = null;
            }
            else
            {
                this.pattern.SelectedIndex = 0;
            }

            this.delete.IsEnabled = true;

            return true;
        }   //*******************   setColPatternAsync    *******************

        /// <summary>
        /// 列パターンを新規登録します。
        /// </summary>
        /// <param name="ptrName">列パターン名称</param>
        /// <returns></returns>
        private async Task<bool> insertColPatternAsync(string ptrName)
        {
            WsDispColPatternPrm insParam = new WsDispColPatternPrm();
            /// 画面ID
            insParam.GamenId = "E010_010";
            /// 画面モード
            insParam.GamenModeKbn = 0;
            // No pattern number exists yet. The new pattern and its details carry -1 in
            // COLUMN_PATTERN_NO until they are saved.
            insParam.ColPtnNo = null;

            ///*** 新規列パターン情報を設定 ***
            this.selectedColPtn = new UdtIOColumnPattern();
            // "I" marks the row for insert, as opposed to the "U" that setColPatternAsync puts on
            // loaded rows. LOGIN_ID follows the same default-setting rule as the read, so the new
            // row is found again on reload.
            this.selectedColPtn.UPDATE_CD = "I";
            this.selectedColPtn.LOGIN_ID = App.Current.loginInfo.userId;
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.CTI_PELDEVAN)
            {
                if (this.GamenMode == 0)
                {
                    this.selectedColPtn.LOGIN_ID = "(DEFAULT_SETTING)";
                }
            }
            this.selectedColPtn.GAMEN_ID = insParam.GamenId;
            this.selectedColPtn.GAMEN_MODE_KBN = insParam.GamenModeKbn;
            this.selectedColPtn.COLUMN_PATTERN_NO = -1;
            this.selectedColPtn.COLUMN_PATTERN_NM = ptrName;
            // The new pattern goes after the current maximum display order; for example, orders 1,
            // 2 and 5 give 6. An empty pattern list gives 1.
            this.selectedColPtn.DISP_NO = ((IEnumerable<UdtIOColumnPattern>)this.pattern.ItemsSource).Select(x => x.DISP_NO).DefaultIfEmpty().Max() + 1;

            // 表示中の列パターン詳細情報をディープコピー
            // With no pattern yet, none was selected, and the new pattern starts with no columns.
            this.selectedDetail = CommonUtility.DeepCopy(this.selectedDetail) ?? new System.Collections.ObjectModel.ObservableCollection<UdtIOColumnPatternDetail>();

            // 列情報クラスの新規フラグを設定する
            foreach (UdtIOColumnPatternDetail detail in this.selectedDetail)
            {
                // Each copied column is re-tagged as an insert under the new pattern. The saved
                // pattern therefore starts with the same columns as the one on display, while the
                // deep copy leaves the displayed pattern's own detail objects unchanged.
                detail.UPDATE_CD = "I";
                detail.LOGIN_ID = App.Current.loginInfo.userId;
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.CTI_PELDEVAN)
                {
                    if (this.GamenMode == 0)
                    {
                        detail.LOGIN_ID = "(DEFAULT_SETTING)";
                    }
                }
                detail.GAMEN_ID = insParam.GamenId;
                detail.COLUMN_PATTERN_NO = -1;
            }

            ///*** 選択列ヘッダー情報クラスのジェネリックリストをインスタンス化 ***
            this.selectedColHeader = new List<UdtIOColumnPatternHeader>();

            ///*** 内訳・明細選択列ヘッダー情報クラスのジェネリックリストをインスタンス化 ***
            this.uchiwakeSelectedColHeader = new List<UdtIOColumnPatternHeader>();
            this.meisaiSelectedColHeader = new List<UdtIOColumnPatternHeader>();

            /// 登録処理実行
            CommonConstant.RESULT result = await this.DispMasterSave();

            // エラー時はメッセージ出力し処理中断
            if (result != CommonConstant.RESULT.OK)
            {
                // Any result other than OK stops here with an update error, and the pattern list
                // is not reloaded.
                MessageBox.Show(
                    Message.EZ999_006,
                    Display.DLG_UPDATE_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return false;
            }

            /// 再描画処理実行
            await this.setColPatternAsync();

            // 新規作成した列パターンを選択
            this.pattern.SelectedIndex = ((IEnumerable<UdtIOColumnPattern>)this.pattern.ItemsSource).Count() - 1;

            // Reaching here means the save succeeded. The reload's own false result is not
            // checked, and the selection made above picks the last entry of the reloaded list,
            // overriding whatever setColPatternAsync chose. An empty list gives index -1, which
            // means no selection.
            return true;
        }   //*******************   insertColPatternAsync   *******************
    }
}
