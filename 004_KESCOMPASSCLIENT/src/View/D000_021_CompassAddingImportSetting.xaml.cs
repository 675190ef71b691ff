/*
 * Runs a modal settings dialog for an additional import. The constructor binds a copy of the
 * incoming settings to the window grid, and setWindowText fills every label from display
 * resources. On load, and again in DataLoaded, two name groups are fetched from the Z010 service
 * and turned into fixed-size row arrays for the two grid lists; DataLoaded also fetches the budget
 * master from B010 into MstYosan. The colour button writes a chosen ARGB colour into the bound
 * settings, and OK or Cancel sets DialogResult so the caller can read compassAddingSetting
 * afterwards.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows;
using K_ESCOMPASS_CLIENT.Utility;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D000_021_CompassAddingImportSetting.xaml の相互作用ロジック
    /// </summary>
    public partial class D000_021_CompassAddingImportSetting : KXamRibbonWindow
    {
        /// <summary>
        ///  コーナーヘッダー位置
        /// </summary>
        private readonly System.Drawing.Point CornerHeader = new System.Drawing.Point(0, 0);

        /// <summary>
        /// View model bound to windowGrid; its CommonSettings carries the edited import settings,
        /// including the colour set by colorSelector_Click.
        /// </summary>
        public VmCompassAddingImportSetting compassAddingSetting { get; set; }

        /// <summary>
        /// ウインドウロードステータス
        /// </summary>
        public bool DataloadedFlg { get; set; }

        public bool PreAddFlg { get; set; }


        /// <summary>
        /// Holds the request object sent to GetYosanMst, and is replaced by the service response
        /// only when that call succeeds and the option code is not FREE.
        /// </summary>
        public WsMstYosan MstYosan { get; set; }
        /// <summary>
        /// 画面初期化処理
        /// </summary>
        /// <param name="parameter">取込設定</param>
        public D000_021_CompassAddingImportSetting(UdtDataTorikomiSeteiPrm parameter)
        {
            this.InitializeComponent();
            this.compassAddingSetting = new VmCompassAddingImportSetting();

            // The object returned by DeepCopy, not parameter itself, becomes CommonSettings, so
            // the bindings and the colour selection write to that object.
            var settings = CommonUtility.DeepCopy(parameter);
            this.compassAddingSetting.CommonSettings = settings;
            // DataContext is set last, so the bindings see a view model whose CommonSettings is
            // already filled.
            this.windowGrid.DataContext = this.compassAddingSetting;
        }


        /// <summary>
        /// ウィンドウテキスト設定処理
        /// </summary>
        public override void setWindowText()
        {
            //ウインドウ題名
            this.Title = Resource.Display.WIN_D000_021;
            //ファイル名
            this.filePathHeader.Content = Resource.Display.TXT_FILE_NAME;
            //取込条件
            this.torikomiJoken.Content = Resource.Display.TXT_TSUIKA_TORIKOMI_SETEI;
            //追加入力方法
            this.tsuikaNyuryokuHoho.Content = Resource.Display.TXT_TSUIKA_INPUT_HOHO;
            //科目ID条件
            this.kamokuIchiJoken.Header = Resource.Display.TXT_KAMOKU_ICHI_JOKEN;
            this.kamokuCdIchi.Content = Resource.Display.TXT_KAMOKU_CD_ICHI;
            this.kamokuNmIchi.Content = Resource.Display.TXT_KAMOKU_MEISHO_ICHI;
            //追加入力条件
            this.tsuikaNyuryokuJoken.Content = Resource.Display.TXT_TSUIKA_INPUT_JOKEN;
            //内外区分
            this.naigaiKbnIchi.Content = Resource.Display.TXT_NAIGAI_KBN_ICHI;
            // CornerHeader is (0,0) and the indexer takes Y before X, so this sets the text of the
            // grid's top-left corner cell.
            this.naigaiKbnList.CornerHeader[CornerHeader.Y, CornerHeader.X].Text = Resource.Display.TXT_JUNI;
            this.naigaiKbnNm.Header = Resource.Display.TXT_KBN_MEISHO;
            //仕上げ区分
            this.shiageKbnIchi.Content = Resource.Display.TXT_SHIAGE_KBN_ICHI;
            this.shiageKbnList.CornerHeader[CornerHeader.Y, CornerHeader.X].Text = Resource.Display.TXT_JUNI;
            this.shiageKbnNm.Header = Resource.Display.TXT_KBN_MEISHO;
            //明細追加位置
            this.meisaiTsuikaIchi.Header = Resource.Display.TXT_MEISAI_TSUIKA_ICHI;
            this.firstRecord.Content = Resource.Display.TXT_INS_INTO_KBN_FIRST;
            this.lastRecord.Content = Resource.Display.TXT_INS_INTO_KBN_LAST;
            //付箋を設定
            this.fusenSetei.Header = Resource.Display.TXT_FUSEN_SETEI;
            this.addFusen.Content = Resource.Display.TXT_SET_FUSEN_TSUIKA_MEISAI;
            this.colorSelector.Content = Resource.Display.BTN_DOWN_BY_SIGN;

            this.notOverWrite.Content = Resource.Display.TXT_FUSEN_NOT_OVERWRITE;
            this.overWrite.Content = Resource.Display.TXT_FUSEN_OVERWRITE;

            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;
        }

        /// <summary>
        /// ウインドウデータロード処理
        /// </summary>
        public async Task<bool> DataLoaded()
        {
            // Asks for two name groups in one request; the same codes are used below to split the
            // response into the two lists.
            IEnumerable<UdtHanyoNamePrm> hanyoNmPrm = new UdtHanyoNamePrm[] {
                        new UdtHanyoNamePrm(8290),
                        new UdtHanyoNamePrm(8300),
                    };

            var wsHanyoName = new WsHanyoMeisho()
            {
                HanyoMeishoList = hanyoNmPrm,
                OptionCd = Convert.ToInt32(KengenUtility.GetOptionCode()),
            };
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response =
                await client.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", wsHanyoName);
            string status = ServiceUtility.GetStatus(response);

            // Enum.Parse throws if the status string is not a member name of the enum, so an
            // unknown status ends this method with an exception rather than a false result.
            if (ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.SUCCESS == (ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status))
            {
                
                var listRetItem = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
                //内外区分のリストBox(Gridあり)
                var kmHtRange = Enumerable.Range(0, 2).Select(n => new UdtNaigaiKbn()).ToArray();
                // Fixed arrays of 2 and 999 rows are built first and names are copied by position,
                // so row i gets the i-th name of the group, and rows past the last returned name
                // keep whatever their constructor sets. For example, with one name returned for
                // code 8290, row 0 gets it and row 1 keeps its default.
                var meisaiIchiGroup = HanyoNameUtility.GetHanyoNameList(listRetItem, 8290, false).ToArray();
                for (int i = 0; i < meisaiIchiGroup.Length; i++)
                {
                    kmHtRange[i].NAIGAI_KBN_NM = meisaiIchiGroup[i].HANYO_NM;
                }

                this.compassAddingSetting.NaigaiKbnList = kmHtRange;

                //仕上げ区分のリストBox(Gridあり)
                var shHtRange = Enumerable.Range(0, 999).Select(n => new UdtShiageKbn()).ToArray();

                // The second group fills up to 999 rows the same way; if the name request did not
                // succeed, neither list is assigned and both keep their earlier values.
                var householdMoneyGroup = HanyoNameUtility.GetHanyoNameList(listRetItem, 8300, false).ToArray();
                for (int i = 0; i < householdMoneyGroup.Length; i++) {
                    shHtRange[i].SHIAGE_KBN_NM = householdMoneyGroup[i].HANYO_NM;
                }

                this.compassAddingSetting.ShiageKbnList = shHtRange;
            }

            MstYosan = new WsMstYosan
            {
                ShoriMode = 0
            };
            response =
                await client.SendRequestAsync(this, "B010_BangoMasterMaintenance.svc/GetYosanMst", this.MstYosan);
            // With the FREE option code the method returns true without reading the second
            // response, so DataloadedFlg stays as it was and MstYosan still holds the request
            // object.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.FREE)
            {
                return true;
            }

            status = ServiceUtility.GetStatus(response);
            if (ServiceStatusConstant.B010_GET_YOSAN_MST.SUCCESS == (ServiceStatusConstant.B010_GET_YOSAN_MST)Enum.Parse(typeof(ServiceStatusConstant.B010_GET_YOSAN_MST), status))
            {
                // DataloadedFlg is set only on this path, just before MstYosan is replaced with
                // the returned master.
                this.DataloadedFlg = true;
                this.MstYosan = ServiceUtility.GetResponseObject<WsMstYosan>(response);
            }
            else
            {
                // Only a non-success status from the budget master returns false; a non-success
                // status from the earlier name-list request does not change the result.
                return false;
            }
            return true;
        }

        /// <summary>
        /// ロードイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void D000_021_Loaded(object sender, RoutedEventArgs e)
        {            
            // Repeats the name-list load done in DataLoaded, filling the same two grid lists
            // without touching the budget master or DataloadedFlg. Because the handler is async
            // void, an exception from Enum.Parse is not returned to any caller but raised on the
            // UI synchronization context.
            IEnumerable<UdtHanyoNamePrm> hanyoNmPrm = new UdtHanyoNamePrm[] {
                        new UdtHanyoNamePrm(8290),
                        new UdtHanyoNamePrm(8300),
                    };

            var wsHanyoName = new WsHanyoMeisho()
            {
                HanyoMeishoList = hanyoNmPrm,
                OptionCd = Convert.ToInt32(KengenUtility.GetOptionCode()),
            };
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response =
                await client.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", wsHanyoName);
            string status = ServiceUtility.GetStatus(response);

            if (ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.SUCCESS == (ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status))
            {
                
                var listRetItem = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
                //内外区分のリストBox(Gridあり)
                var kmHtRange = Enumerable.Range(0, 2).Select(n => new UdtNaigaiKbn()).ToArray();
                var meisaiIchiGroup = HanyoNameUtility.GetHanyoNameList(listRetItem, 8290, false).ToArray();
                for (int i = 0; i < meisaiIchiGroup.Length; i++)
                {
                    kmHtRange[i].NAIGAI_KBN_NM = meisaiIchiGroup[i].HANYO_NM;
                }

                this.compassAddingSetting.NaigaiKbnList = kmHtRange;

                //仕上げ区分のリストBox(Gridあり)
                var shHtRange = Enumerable.Range(0, 999).Select(n => new UdtShiageKbn()).ToArray();

                var householdMoneyGroup = HanyoNameUtility.GetHanyoNameList(listRetItem, 8300, false).ToArray();
                for (int i = 0; i < householdMoneyGroup.Length; i++) {
                    shHtRange[i].SHIAGE_KBN_NM = householdMoneyGroup[i].HANYO_NM;
                }

                this.compassAddingSetting.ShiageKbnList = shHtRange;
            }
        }
        
        #region 付箋区分

        /// <summary>
        /// 付箋区分指定変更
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント</param>
        private void colorSelector_Click(object sender, RoutedEventArgs e)
        {
            KColorDialog colorDialog = new KColorDialog();

            // ShowDialog blocks until the colour dialog closes; only OK writes the colour, so
            // Cancel or any other result leaves MEISAI_COMMENT_COLOR unchanged.
            System.Windows.Forms.DialogResult dialogResult = colorDialog.ShowDialog();

            switch (dialogResult)
            {
                // 色が選択された場合
                case System.Windows.Forms.DialogResult.OK:
                    // The ARGB value is stored on the view model's CommonSettings, so it travels
                    // with the rest of the settings bound to this window.
                    this.compassAddingSetting.CommonSettings.MEISAI_COMMENT_COLOR = colorDialog.ColorARGB;
                    break;
                
                default:
                    break;
            }
        }
        #endregion

        #region ボタンクリック

        /// <summary>
        /// OKボタンイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a window shown with ShowDialog closes it and hands true to
            // the caller; no checks on the entered settings are made here.
            this.DialogResult = true;
        }

        /// <summary>
        /// Cancelボタンイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // False closes the dialog the same way; edits already written into the bound settings
            // are not undone here, so the result tells the caller whether to use them.
            this.DialogResult = false;
        }
        #endregion
    }
}
