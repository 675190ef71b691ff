/*
 * Maintains the yosanKamokuHenkan and yosanKoteiKaiso lists for one SHUMOKU_CD / KAMOKU_CD pair at
 * a time. On load it fetches the shumoku master, the kamoku master and the yosan master from web
 * services, then narrows the two combo boxes to pairs that have a yosanKamokuHenkan row. Picking a
 * shumoku and then a kamoku binds that row to the form and fills a grid with up to 20 deep-copied
 * yosanKoteiKaiso rows. checkInput runs before every selection change, export, preview, print, OK
 * and close, and setChangeData merges the grid copies back into yosanKoteiKaiso. changeFlg records
 * unsaved edits, and closing can send both lists through writeYosan. The lists can also be
 * exported to or imported from a zipped .hjm1 workbook, and printed or previewed as a paged Excel
 * report built by makeChohyo and setYoso.
 */
#region using

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using JalvoRia.ExcelCreator.Xlsx;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_USER;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    // 予算展開マスタ
    public partial class B010_025_KoshubetsuYosanTenkaiMst : KXamRibbonWindow
    {
        /// <summary>
        /// ExcelCreatorでExcelファイルを操作する際の基準行番号
        /// </summary>
        private int printRow;
        /// <summary>
        /// ExcelCreatorの1ページあたりの行数
        /// </summary>
        private const int PAGE_ROW = 51;
        /// <summary>
        /// ExcelCreatorの1ページあたりのデータ出力行数
        /// </summary>
        private const int DATA_ROW = 48;
        /// <summary>
        /// ExcelCreatorの1ページあたりの見出し出力行数
        /// </summary>
        private const int HEADER_ROW = 3;
        /// <summary>
        /// 出力サンプルシート名(予算展開マスタ（科目変換）)
        /// </summary>
        private const string SHEET_KAMOKU_HENKAN = "予算展開マスタ（科目変換）";
        /// <summary>
        /// 出力サンプルシート名(予算展開マスタ（固定階層）)
        /// </summary>
        private const string SHEET_KOTEI_KAISO = "予算展開マスタ（固定階層）";
        /// <summary>
        /// 出力サンプルシート書式(日付)
        /// </summary>
        private const string DATE_TIME_FORMAT = "yyyy/MM/dd";
        /// <summary>
        /// 出力サンプルシート書式(ページ描写)
        /// </summary>
        private const string PAGE_FORMAT = "PAGE{0,4}";
        /// <summary>
        /// Excelフォルダ
        /// </summary>
        private const string EXCEL_DIRECTORY = "\\Excel";

        /// <summary>
        /// Filter shared by the import and export dialogs. The chosen .hjm1 file is a zip archive
        /// that holds the workbook, not a workbook itself: export zips the temp directory into it,
        /// and import unzips it before opening the workbook.
        /// </summary>
        private const string HJM_FILTER = "エクスポートデータ (*.hjm1)|*.hjm1";
        private const string HJM_EXT = ".hjm1";

        /// <summary>
        /// These hold property names of UdtMstYosanKamokuHenkan read through
        /// CommonUtility.GetPropertyName. menuExport fills them just before it writes them as the
        /// header row of sheet 0, and the creation and update names also head sheet 1. Import skips
        /// that header row and reads by column position, so the names only label the columns.
        /// </summary>
        private string UPDATE_CD_COLUM_NAME { get; set; }
        private string CP_SHUMOKU_CD_COLUM_NAME { get; set; }
        private string CP_KAMOKU_CD_COLUM_NAME { get; set; }
        private string YOSAN_KAISO_1_COLUM_NAME { get; set; }
        private string YOSAN_KAISO_2_COLUM_NAME { get; set; }
        private string YOSAN_KAISO_3_COLUM_NAME { get; set; }
        private string KAMOKU_YOSAN_CD_COLUM_NAME { get; set; }
        private string TENKAI_FLG_COLUM_NAME { get; set; }
        private string CREATE_LOGIN_ID_COLUM_NAME { get; set; }
        private string CREATE_DT_COLUM_NAME { get; set; }
        private string CREATE_PG_COLUM_NAME { get; set; }
        private string UPDATE_LOGIN_ID_COLUM_NAME { get; set; }
        private string UPDATE_DT_COLUM_NAME { get; set; }
        private string UPDATE_PG_COLUM_NAME { get; set; }

        /// <summary>
        /// These six name UdtMstYosanKoteiKaiso properties and are set once in the constructor.
        /// YOSAN_CD_COLUM_NAME is also the name yosanCd_PropertyChanged compares against, so it
        /// must be set before any grid row raises PropertyChanged.
        /// </summary>
        private string YOSAN_KAISO_4_COLUM_NAME { get; set; }
        private string KOTEI_KAISO_NM_COLUM_NAME { get; set; }
        private string SHUMOKU_CD_COLUM_NAME { get; set; }
        private string KAMOKU_CD_COLUM_NAME { get; set; }
        private string YOSAN_CD_COLUM_NAME { get; set; }
        private string MEISAI_TENKAI_FLG_COLUM_NAME { get; set; }


        /// <summary>
        /// Each import, export and report run assigns a new XlsxCreator here and disposes it at the
        /// end of a using block, so the instance is only usable inside that block.
        /// </summary>
        private XlsxCreator creator { get; set; }

        /// <summary>
        ///     予算科目変換データ
        /// </summary>
        private List<UdtMstYosanKamokuHenkan> yosanKamokuHenkan { get; set; }
        /// <summary>
        ///     編集中の予算科目変換
        /// </summary>
        private UdtMstYosanKamokuHenkan henshuKamoku { get; set; }
        /// <summary>
        ///     予算固定階層データ
        /// </summary>
        private List<UdtMstYosanKoteiKaiso> yosanKoteiKaiso { get; set; }
        /// <summary>
        ///     予算項目データ
        /// </summary>
        private IEnumerable<UdtMstYosanKomoku> yosanKomoku { get; set; }
        /// <summary>
        ///     種目マスタ
        /// </summary>
        private IEnumerable<UdtMstShumoku> shumokuMaster { get; set; }
        /// <summary>
        ///     科目マスタ
        /// </summary>
        private IEnumerable<UdtMstKamoku> kamokuMaster { get; set; }
        /// <summary>
        ///     選択中の種目に属する科目
        /// </summary>
        private IEnumerable<UdtMstKamoku> selectKamoku { get; set; }
        /// <summary>
        ///     編集中の固定階層データ
        /// </summary>
        private List<UdtMstYosanKoteiKaiso> henshuKoteiKaisoList { get; set; }
        /// <summary>
        ///     編集前の予算科目変換
        /// </summary>
        private UdtMstYosanKamokuHenkan backUp { get; set; }
        /// <summary>
        ///     前回選択した種目
        /// </summary>
        private object oldSelectShumoku { get; set; }
        /// <summary>
        ///     前回選択した科目
        /// </summary>
        private object oldSelectKamoku { get; set; }
        /// <summary>
        /// 一時保存ディレクトリ情報
        /// </summary>
        private DirectoryInfo tempDirectory { get; set; }
        /// <summary>
        /// 一時ディレクトリ情報
        /// </summary>
        private DirectoryInfo workDirectory { get; set; }
        /// <summary>
        /// 変更時チェック用のフラグ
        /// </summary>
        private bool changeFlg { get; set; }

        /// <summary>
        ///     コンストラクタ
        /// </summary>
        public B010_025_KoshubetsuYosanTenkaiMst()
        {
            // Must run first so that the named controls used by the other handlers exist.
            InitializeComponent();

            // The instance exists only to give the property-name expressions a receiver. Its
            // values are never read.
            var koteiKaisoInf = new UdtMstYosanKoteiKaiso();

            YOSAN_KAISO_4_COLUM_NAME =
                CommonUtility.GetPropertyName(() => koteiKaisoInf.YOSAN_KAISO_4);
            KOTEI_KAISO_NM_COLUM_NAME =
                CommonUtility.GetPropertyName(() => koteiKaisoInf.KOTEI_KAISO_NM);
            SHUMOKU_CD_COLUM_NAME =
                CommonUtility.GetPropertyName(() => koteiKaisoInf.SHUMOKU_CD);
            KAMOKU_CD_COLUM_NAME =
                CommonUtility.GetPropertyName(() => koteiKaisoInf.KAMOKU_CD);
            YOSAN_CD_COLUM_NAME =
                CommonUtility.GetPropertyName(() => koteiKaisoInf.YOSAN_CD);
            MEISAI_TENKAI_FLG_COLUM_NAME =
                CommonUtility.GetPropertyName(() => koteiKaisoInf.MEISAI_TENKAI_FLG);

            // Starting with empty collections lets the LINQ lookups and list operations find
            // nothing, rather than fail on null, if a handler runs before B010_025_Loaded replaces
            // them.
            yosanKamokuHenkan = new List<UdtMstYosanKamokuHenkan>();
            yosanKoteiKaiso = new List<UdtMstYosanKoteiKaiso>();
            yosanKomoku = new List<UdtMstYosanKomoku>();
            henshuKoteiKaisoList = new List<UdtMstYosanKoteiKaiso>();
            oldSelectShumoku = null;
            oldSelectKamoku = null;
        }

        #region Method

        /// <summary>
        /// ウィンドウタイトルを設定する。
        /// </summary>
        public override void setWindowText()
        {
            // Every caption on the window, its menu items, labels, radio buttons and grid column
            // headers comes from the Display resource, so no text is hard-coded here.
            this.Title = Display.TXT_KOSHUBETSU_YOSAN_TENKAI_MST;

            menuPreview.Header = Display.BTN_PREVIEW;
            menuPrint.Header = Display.BTN_PRINT;
            menuInport.Header = Display.BTN_IMPORT;
            menuExport.Header = Display.BTN_EXPORT;

            cpShumokuText.Content = Display.TXT_COMPASS_SHUMOKU;
            cpKamokuText.Content = Display.TXT_COMPASS_KAMOKU;
            kaiso1Text.Content = Display.TXT_JIKO_YOSAN_DAI1KAISO;
            kaiso2Text.Content = Display.TXT_JIKO_YOSAN_DAI2KAISO;
            kaiso3Text.Content = Display.TXT_JIKO_YOSAN_DAI3KAISO;
            jikoCDText.Content = Display.TXT_JIKO_YOSAN_SYSTEM_CODE;

            yosanTenkaiRadio.Header = Display.TXT_YOSAN_TENKAI;
            ari.Content = Display.TXT_IT_KANJI;
            nashi.Content = Display.TXT_NOTHING_KANJI;

            meisaiTenkaiCol.Header = Resource.Display.TXT_MEISAI;
            yosanCdCol.Header = Resource.Display.TXT_YOSAN_CODE;
            komokuNameCol.Header = Resource.Display.TXT_YOSAN_NM;
        }

        #endregion

        #region Event

        /// <summary>
        /// [B010_025_KoshubetsuYosanTenkaiMst]_OnLoaded時の処理を行う。
        /// </summary>
        /// <param name="sender">
        /// WPF フレームワークによって生成された、ソースとなるイベントの semantics を表す オブジェクト の参照が渡されます。
        /// </param>
        /// <param name="e">
        /// このルーティングされたイベントに固有の状態情報およびイベント データが格納された <see cref="RoutedEventArgs"/>。
        /// </param>
        private async void B010_025_Loaded(object sender, RoutedEventArgs e)
        {
            // The three fetches run one after another and stop at the first failure. Each getter
            // has already shown an error message when it returns null. changeFlg is cleared before
            // Close so that B010_025_Closing closes the window without asking to save.
            shumokuMaster = await getMstShumoku();
            if (shumokuMaster==null)
            {
                this.changeFlg = false;
                this.Close();
            }
            else 
            {
                kamokuMaster = await getMstKamoku();
                if (kamokuMaster == null)
                {
                    this.changeFlg = false;
                    this.Close();
                }
                else 
                {
                    WsMstYosan wsYosanMst = await getYosan();
                    if (wsYosanMst == null)
                    {
                        this.changeFlg = false;
                        this.Close();
                    }
                    else
                    {
                        // The service arrays are copied into Lists because setChangeData and the
                        // import code later use RemoveAll, Add and index assignment on them.
                        yosanKamokuHenkan = wsYosanMst.KamokuHenkanList.ToList();
                        yosanKoteiKaiso = wsYosanMst.KoteiKaisoList.ToList();
                        yosanKomoku = wsYosanMst.YosanKomokuList.ToList();

                        // The join keeps only shumoku that have at least one yosanKamokuHenkan
                        // row, ordered by code. A shumoku with several rows comes out once per
                        // row, and Distinct drops these repeats because they are the same master
                        // instance. The result stays a deferred query, so it runs again each time
                        // it is enumerated.
                        shumokuMaster =
                            (from x in shumokuMaster
                             join y in yosanKamokuHenkan on x.SHUMOKU_CD equals y.CP_SHUMOKU_CD
                             orderby x.SHUMOKU_CD
                             select x
                            ).Distinct();

                        // The kamoku list is narrowed by the pair of SHUMOKU_CD and KAMOKU_CD
                        // against CP_SHUMOKU_CD and CP_KAMOKU_CD, so only pairs with a conversion
                        // row remain. ToArray fixes the result, and shumoku_SelectionChanged later
                        // filters it by the selected shumoku.
                        kamokuMaster =
                            (from x in kamokuMaster
                             join y in yosanKamokuHenkan on new { SHUMOKU = x.SHUMOKU_CD, KAMOKU = x.KAMOKU_CD } equals new { SHUMOKU = y.CP_SHUMOKU_CD, KAMOKU = y.CP_KAMOKU_CD }
                             orderby x.SHUMOKU_CD, x.KAMOKU_CD
                             select x
                            ).ToArray();

                        // henshuKamoku is still null here, so the bound fields show nothing, and
                        // setWindowControl disables the edit controls until a kamoku is picked.
                        this.DataContext = this.henshuKamoku;
                        CPShumoku.ItemsSource = this.shumokuMaster;

                        setWindowControl();
                        // Reset after setup so the window opens with no unsaved changes.
                        this.changeFlg = false;
                    }
                }
            }

        }
        #endregion

        #region Service

        /// <summary>
        ///     WebServiceにアクセスし、種目マスタを取得する
        /// </summary>
        /// <returns>
        ///     WebServiceから受け取った種目マスタ情報
        /// </returns>
        private async Task<IEnumerable<UdtMstShumoku>> getMstShumoku()
        {
            // The request asks for every generation by leaving SEDAI_NO null, and it carries a
            // single parameter object with no fields set.
            var client = EsHttpClient.Instance;
            var request = new WsMstShumokuKamokuSaimokuKey();
            request.SEDAI_NO = null;

            var prm = new UdtShumokuKamokuSaimokuPrm();
            request.ShumokuKamokuSaimokuPrm = new[] { prm };

            var response = await client.SendRequestAsync<WsMstShumokuKamokuSaimokuKey>(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstShumokuList", request);

            // Enum.Parse needs the status string to be a member name of the enum. The call fails
            // when the status is ERROR_INIT or when the response carries no list, and in both
            // cases the message box is shown and null is returned.
            var status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST), status) == ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST.ERROR_INIT ||
                            ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_011, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            var result = ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(response);

            return result;

        }

        /// <summary>
        ///     WebServiceにアクセスし、科目マスタを取得する
        /// </summary>
        /// <returns>
        ///     WebServiceから受け取った科目マスタ情報
        /// </returns>
        private async Task<IEnumerable<UdtMstKamoku>> getMstKamoku()
        {
            // Works like getMstShumoku against GetMstKamokuList, but the request carries no
            // parameter array.
            var client = EsHttpClient.Instance;
            var request = new WsMstShumokuKamokuSaimokuKey();
            request.SEDAI_NO = null;

            var response = await client.SendRequestAsync<WsMstShumokuKamokuSaimokuKey>(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstKamokuList", request);

            var status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST), status) == ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST.ERROR_INIT ||
                            ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_011, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            var result = ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response);

            return result;

        }

        /// <summary>
        ///     WebServiceにアクセスし、予算マスタを取得する
        /// </summary>
        /// <returns>
        ///     WebServiceから受け取った予算マスタ情報
        /// </returns>
        private async Task<WsMstYosan> getYosan()
        {
            // An empty WsMstYosan serves as the request. The returned object supplies the
            // KamokuHenkanList, KoteiKaisoList and YosanKomokuList that B010_025_Loaded copies
            // into its lists.
            var client = EsHttpClient.Instance;

            var response = await client.SendRequestAsync<WsMstYosan>(this, "B010_BangoMasterMaintenance.svc/GetYosanMst", new WsMstYosan());

            var status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.B010_GET_YOSAN_MST)Enum.Parse(typeof(ServiceStatusConstant.B010_GET_YOSAN_MST), status) == ServiceStatusConstant.B010_GET_YOSAN_MST.ERROR_INIT ||
                            ServiceUtility.GetResponseObject<WsMstYosan>(response) == null)
            {
                MessageBox.Show(Message.EZ999_011, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            var result = ServiceUtility.GetResponseObject<WsMstYosan>(response);

            return result;

        }
        #endregion

        #region ウィンドウコントロール設定

        /// <summary>
        ///     ウィンドウコントロールの活性 / 非活性を設定する
        /// </summary>
        private void setWindowControl()
        {
            // The code box, the expansion radio group and the grid's flag and code columns are
            // editable only while a yosanKamokuHenkan row is bound. A Locked column blocks edits
            // in the grid.
            if (henshuKamoku == null)
            {
                systemCd.IsEnabled = false;
                yosanTenkaiRadio.IsEnabled = false;
                meisaiTenkaiCol.Locked = true;
                yosanCdCol.Locked = true;
            }
            else
            {
                systemCd.IsEnabled = true;
                yosanTenkaiRadio.IsEnabled = true;
                meisaiTenkaiCol.Locked = false;
                yosanCdCol.Locked = false;
            }
        }

        #endregion

        /// <summary>
        /// [B010_025_KoshubetsuYosanTenkaiMst]_OnClosing時の処理を行う。
        /// </summary>
        /// <param name="sender">
        /// WPF フレームワークによって生成された、ソースとなるイベントの semantics を表す オブジェクト の参照が渡されます。
        /// </param>
        /// <param name="e">
        /// このルーティングされたイベントに固有の状態情報およびイベント データが格納された <see cref="RoutedEventArgs"/>。
        /// </param>
        private async void B010_025_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Moving focus to the OK button lets a control that commits its value on losing focus
            // do so before checkInput reads the bound data.
            ok.Focus();
            // When nothing is unsaved, the handler sets nothing, so the window closes.
            if (changeFlg)
            {
                var result = MessageBox.Show(MstMessage.QB010_001, Title, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                if (result == MessageBoxResult.Yes)
                {
                    // A blank KAMOKU_YOSAN_CD keeps the window open and puts the cursor back on
                    // the code box.
                    if (!checkInput())
                    {
                        e.Cancel = true;
                        systemCd.Focus();
                        return;
                    }
                    else
                    {
                        // Cancel has to be set before the await. Once the handler yields, the
                        // Closing event has already finished, so the window would close before the
                        // save result is known.
                        e.Cancel = true;
                        string status = await writeYosan();

                        // The raw status string from writeYosan is parsed here, and only
                        // ERROR_INIT counts as a failure.
                        if ((ServiceStatusConstant.B010_WRITE_YOSAN_MST)Enum.Parse(typeof(ServiceStatusConstant.B010_WRITE_YOSAN_MST), status) ==
                            ServiceStatusConstant.B010_WRITE_YOSAN_MST.ERROR_INIT)
                        {
                            // The window stays open because Cancel is already true, so the user
                            // can retry or cancel.
                            MessageBox.Show(Message.EZ999_006, Display.TXT_KOSHUBETSU_YOSAN_TENKAI_MST, MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }
                        else
                        {
                            // With changeFlg cleared, the second Close re-enters this handler,
                            // skips the prompt and lets the window close.
                            changeFlg = false;
                            Close();
                            return;
                        }
                    }
                }
                else if (result == MessageBoxResult.No)
                {
                    // Answering No closes the window and drops the unsaved edits.
                    return;
                }
                else
                {
                    // Any other answer, such as Cancel, keeps the window open.
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// WebServiceにアクセスし、予算マスタを登録する
        /// </summary>
        private async Task<string> writeYosan()
        {
            // Both lists are sent in full, and the yosan item list is not sent. ShoriMode is set
            // to 2. The status string is returned unparsed so that the caller decides what counts
            // as an error.
            var client = EsHttpClient.Instance;
            var wsMstYosan = new WsMstYosan();

            wsMstYosan.KamokuHenkanList = this.yosanKamokuHenkan.ToArray();
            wsMstYosan.KoteiKaisoList = this.yosanKoteiKaiso.ToArray();
            wsMstYosan.ShoriMode = 2;

            var response = await client.SendRequestAsync<WsMstYosan>(this, "B010_BangoMasterMaintenance.svc/WriteYosanMst", wsMstYosan);

            var status = ServiceUtility.GetStatus(response);
            return status;
        }

        /// <summary>
        /// 入力内容をチェックし、問題なければ編集内容を反映する。
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool checkInput()
        {
            // The result is true, with nothing merged, when no row is being edited: henshuKamoku
            // is null or either combo box has no selection.
            var result = true;

            if (henshuKamoku == null || CPShumoku.SelectedItem == null || CPKamoku.SelectedItem == null)
            {
                return result;
            }

            // A bound row must have a non-blank KAMOKU_YOSAN_CD. Otherwise the message is shown,
            // false is returned and nothing is merged.
            if (string.IsNullOrWhiteSpace(henshuKamoku.KAMOKU_YOSAN_CD))
            {
                MessageBox.Show(Message.EB010_025, Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                result = false;
            }
            else
            {
                // A valid row merges the grid copies into yosanKoteiKaiso, and setChangeData sets
                // changeFlg even when no field changed.
                setChangeData();
            }

            return result;
        }


        /// <summary>
        /// [menuInport]_Click時の処理を行う。
        /// </summary>
        /// <param name="sender">
        /// WPF フレームワークによって生成された、ソースとなるイベントの semantics を表す オブジェクト の参照が渡されます。
        /// </param>
        /// <param name="e">
        /// このルーティングされたイベントに固有の状態情報およびイベント データが格納された <see cref="RoutedEventArgs"/>。
        /// </param>
        private async void menuInport_Click(object sender, RoutedEventArgs e)
        {
            // The rows read in are gathered in these local lists. The window's lists are replaced
            // only after both sheets have been read without error.
            ok.Focus();
            var endImport = new List<UdtMstYosanKamokuHenkan>();
            var endKoteiKaiso = new List<UdtMstYosanKoteiKaiso>();

            UdtMstYosanKamokuHenkan kamokuHenkin;
            UdtMstYosanKoteiKaiso koteiKaisoInf;
            
            try
            {
                // The temp directory is created before the dialog, so the finally block deletes it
                // even when the user cancels.
                tempDirectory = FileUtility.CreateTempDirectory();
                var openFile = new System.Windows.Forms.OpenFileDialog()
                {
                    Title = Display.BTN_IMPORT,
                    Filter = HJM_FILTER,
                    FilterIndex = 1,

                };

                if (openFile.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                //インポート時は.hjm1を想定して、tempDirectoryに解凍する必要がある。
                var unZipFile = new FileInfo(openFile.FileName);
                // The .hjm1 file is unzipped into the temp directory, and the workbook named by
                // FILE_MST_YOSAN_TENKAI is expected inside it.
                FileUtility.UnzipFile(unZipFile, tempDirectory);

                creator = new XlsxCreator();

                using (creator)
                {

                    //解凍したtempDirectoryからResource.MstFiles.FILE_MST_YOSAN_TENKAIを取得する
                    creator.OpenBook(tempDirectory.FullName + "\\" + Resource.MstFiles.FILE_MST_YOSAN_TENKAI, "");
                    // Sheet 0 holds the yosanKamokuHenkan rows in menuExport's column order.
                    // Reading starts at row 1 to skip the header and stops at the first row whose
                    // column 0 is empty.
                    creator.SheetNo = 0;
                    var nowRow = 1;
                    //次行が空または終了文字が来るまで追加してくれる
                    while (!string.IsNullOrEmpty(creator.Pos(0, nowRow).Str))
                    {
                        // Column 6 holds the flag as 1 or 0. Unboxing with (int) and the int.Parse
                        // and DateTime.Parse calls below throw on a cell that does not convert,
                        // which abandons the whole import through the catch.
                        var writeMeisaiTenkaiFlg = (((int)creator.Pos(6, nowRow).Value) == 1);
                        kamokuHenkin = new UdtMstYosanKamokuHenkan()
                        {
                            CP_SHUMOKU_CD = (string)creator.Pos(0, nowRow).Value,
                            CP_KAMOKU_CD = (string)creator.Pos(1, nowRow).Value,
                            YOSAN_KAISO_1 = int.Parse(creator.Pos(2, nowRow).Str),
                            YOSAN_KAISO_2 = int.Parse(creator.Pos(3, nowRow).Str),
                            YOSAN_KAISO_3 = int.Parse(creator.Pos(4, nowRow).Str),
                            KAMOKU_YOSAN_CD = (string)creator.Pos(5, nowRow).Value,
                            TENKAI_FLG = writeMeisaiTenkaiFlg,
                            CREATE_LOGIN_ID = (string)creator.Pos(7, nowRow).Value,
                            CREATE_DT = DateTime.Parse(creator.Pos(8, nowRow).Value.ToString()),
                            CREATE_PG = (string)creator.Pos(9, nowRow).Value,
                            UPDATE_LOGIN_ID = (string)creator.Pos(10, nowRow).Value,
                            UPDATE_DT = DateTime.Parse(creator.Pos(11, nowRow).Value.ToString()),
                            UPDATE_PG = (string)creator.Pos(12, nowRow).Value,
                        };

                        // Each row is added in sheet order, so the imported list keeps the order
                        // in which it was exported.
                        endImport.Add(kamokuHenkin);

                        nowRow++;

                    }

                    //次行が空または終了文字が来るまで追加してくれる
                    creator.SheetNo = 1;
                    // Sheet 1 holds the yosanKoteiKaiso rows. It has the same header row and the
                    // same empty-cell stop rule, and its flag is in column 8.
                    nowRow = 1;
                    while (!string.IsNullOrEmpty(creator.Pos(0, nowRow).Str))
                    {
                        var writeMeisaiTenkaiFlg = (((int)creator.Pos(8, nowRow).Value) == 1);
                        koteiKaisoInf = new UdtMstYosanKoteiKaiso()
                        {
                            YOSAN_KAISO_1 = (int?)creator.Pos(0, nowRow).Value,
                            YOSAN_KAISO_2 = (int?)creator.Pos(1, nowRow).Value,
                            YOSAN_KAISO_3 = (int?)creator.Pos(2, nowRow).Value,
                            YOSAN_KAISO_4 = (int?)creator.Pos(3, nowRow).Value,
                            KOTEI_KAISO_NM = (string)creator.Pos(4, nowRow).Value,
                            SHUMOKU_CD = (string)creator.Pos(5, nowRow).Value,
                            KAMOKU_CD = (string)creator.Pos(6, nowRow).Value,
                            YOSAN_CD = (string)creator.Pos(7, nowRow).Value,
                            MEISAI_TENKAI_FLG = writeMeisaiTenkaiFlg,
                            CREATE_LOGIN_ID = (string)creator.Pos(9, nowRow).Value,
                            CREATE_DT = DateTime.Parse(creator.Pos(10, nowRow).Value.ToString()),
                            CREATE_PG = (string)creator.Pos(11, nowRow).Value,
                            UPDATE_LOGIN_ID = (string)creator.Pos(12, nowRow).Value,
                            UPDATE_DT = DateTime.Parse(creator.Pos(13, nowRow).Value.ToString()),
                            UPDATE_PG = (string)creator.Pos(14, nowRow).Value,
                        };

                        endKoteiKaiso.Add(koteiKaisoInf);

                        nowRow++;

                    }

                    // The book is closed with true, as in the export and report code.
                    creator.CloseBook(true);

                }
            }
            catch
            {
                // Any failure while unzipping, opening or parsing shows EC062_001 and returns. The
                // current lists are untouched because they are only replaced after this block.
                MessageBox.Show(Resource.Message.EC062_001, Title, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            finally
            {
                // This runs on success, failure and cancel alike, and the field is set to null so
                // that a later run starts fresh.
                if (tempDirectory != null)
                {
                    tempDirectory.Delete(true);
                    tempDirectory = null;
                }
            }
            // The imported lists replace the current data. yosanKomoku is not part of the file and
            // keeps the values fetched at load.
            this.yosanKamokuHenkan = endImport;
            this.yosanKoteiKaiso = endKoteiKaiso;

            // The masters are fetched again and narrowed against the imported list, using the same
            // joins as B010_025_Loaded. If a fetch returns null, its error is already shown, and
            // the combo box or kamoku list keeps its previous content.
            shumokuMaster = await getMstShumoku();
            kamokuMaster = await getMstKamoku();
            if (shumokuMaster != null)
            {
                shumokuMaster =
                   (from x in shumokuMaster
                    join y in yosanKamokuHenkan on x.SHUMOKU_CD equals y.CP_SHUMOKU_CD
                    orderby x.SHUMOKU_CD
                    select x
                   ).Distinct();
                CPShumoku.ItemsSource = this.shumokuMaster;
            }

            if (kamokuMaster != null)
            {
                kamokuMaster =
                    (from x in kamokuMaster
                     join y in yosanKamokuHenkan on new { SHUMOKU = x.SHUMOKU_CD, KAMOKU = x.KAMOKU_CD } equals new { SHUMOKU = y.CP_SHUMOKU_CD, KAMOKU = y.CP_KAMOKU_CD }
                     orderby x.SHUMOKU_CD, x.KAMOKU_CD
                     select x
                    ).ToArray();
            }

            // Clearing the shumoku selection, when one was selected, runs
            // shumoku_SelectionChanged, which drops the bound row and empties the grid.
            CPShumoku.SelectedItem = null;
            MessageBox.Show(Resource.Message.IK0N0_002);
            // The imported data exists only on the client until it is saved on close, so it counts
            // as an unsaved change.
            this.changeFlg = true;
        }

        /// <summary>
        /// [menuExport]_Click時の処理を行う。
        /// </summary>
        /// <param name="sender">
        /// WPF フレームワークによって生成された、ソースとなるイベントの semantics を表す オブジェクト の参照が渡されます。
        /// </param>
        /// <param name="e">
        /// このルーティングされたイベントに固有の状態情報およびイベント データが格納された <see cref="RoutedEventArgs"/>。
        /// </param>
        private void menuExport_Click(object sender, RoutedEventArgs e)
        {
            // checkInput runs first so that pending grid edits are merged into yosanKoteiKaiso and
            // appear in the exported file.
            ok.Focus();
            if (!checkInput())
            {
                systemCd.Focus();
                return;
            }

            #region ファイル仕様書を見て、一時保存テーブルを作る
            // The instance only gives the property-name expressions a receiver. The names become
            // the header text of both sheets.
            var henkanInf = new UdtMstYosanKamokuHenkan();

            UPDATE_CD_COLUM_NAME =
                CommonUtility.GetPropertyName(() => henkanInf.UPDATE_CD);
            CP_SHUMOKU_CD_COLUM_NAME =
                CommonUtility.GetPropertyName(() => henkanInf.CP_SHUMOKU_CD);
            CP_KAMOKU_CD_COLUM_NAME =
                CommonUtility.GetPropertyName(() => henkanInf.CP_KAMOKU_CD);
            YOSAN_KAISO_1_COLUM_NAME =
                CommonUtility.GetPropertyName(() => henkanInf.YOSAN_KAISO_1);
            YOSAN_KAISO_2_COLUM_NAME =
                CommonUtility.GetPropertyName(() => henkanInf.YOSAN_KAISO_2);
            YOSAN_KAISO_3_COLUM_NAME =
                CommonUtility.GetPropertyName(() => henkanInf.YOSAN_KAISO_3);
            KAMOKU_YOSAN_CD_COLUM_NAME =
                CommonUtility.GetPropertyName(() => henkanInf.KAMOKU_YOSAN_CD);
            TENKAI_FLG_COLUM_NAME =
                CommonUtility.GetPropertyName(() => henkanInf.TENKAI_FLG);
            CREATE_LOGIN_ID_COLUM_NAME =
                CommonUtility.GetPropertyName(() => henkanInf.CREATE_LOGIN_ID);
            CREATE_DT_COLUM_NAME =
                CommonUtility.GetPropertyName(() => henkanInf.CREATE_DT);
            CREATE_PG_COLUM_NAME =
                CommonUtility.GetPropertyName(() => henkanInf.CREATE_PG);
            UPDATE_LOGIN_ID_COLUM_NAME =
                CommonUtility.GetPropertyName(() => henkanInf.UPDATE_LOGIN_ID);
            UPDATE_DT_COLUM_NAME =
                CommonUtility.GetPropertyName(() => henkanInf.UPDATE_DT);
            UPDATE_PG_COLUM_NAME =
                CommonUtility.GetPropertyName(() => henkanInf.UPDATE_PG);
            #endregion

            //XlsxCreatorを準備
            try
            {
                string filePath = Resource.MstFiles.FILE_MST_YOSAN_TENKAI;
                // A fresh temp directory holds the workbook and then the archive. It is created
                // before the dialog, so the finally block removes it even on cancel.
                tempDirectory = FileUtility.CreateTempDirectory();
                var fileName2 =  Resource.Display.TXT_KOSHUBETSU_YOSAN_TENKAI_MST;

                System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
                // The dialog offers the window title plus .hjm1 as the default file name.
                saveFileDialog1.FileName = fileName2 + HJM_EXT;
                saveFileDialog1.Filter = HJM_FILTER;

                if (saveFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                creator = new XlsxCreator();
                using (creator)
                {
                    // The new book has two sheets: sheet 0 for yosanKamokuHenkan and sheet 1 for
                    // yosanKoteiKaiso. menuInport reads them back by these same indexes.
                    creator.CreateBook(tempDirectory.FullName + "\\" + filePath, 2, JalvoRia.ExcelCreator.xlsxVersion.ver2010);

                    #region 予算変換マスタの保存

                    creator.SheetNo = 0;

                    var writeRow = 0;

                    #region ファイル仕様書を見て保存テーブルを作る

                    creator.Pos(0, writeRow).Str = CP_SHUMOKU_CD_COLUM_NAME;
                    creator.Pos(1, writeRow).Str = CP_KAMOKU_CD_COLUM_NAME;
                    creator.Pos(2, writeRow).Str = YOSAN_KAISO_1_COLUM_NAME;
                    creator.Pos(3, writeRow).Str = YOSAN_KAISO_2_COLUM_NAME;
                    creator.Pos(4, writeRow).Str = YOSAN_KAISO_3_COLUM_NAME;
                    creator.Pos(5, writeRow).Str = KAMOKU_YOSAN_CD_COLUM_NAME;
                    creator.Pos(6, writeRow).Str = TENKAI_FLG_COLUM_NAME;
                    creator.Pos(7, writeRow).Str = CREATE_LOGIN_ID_COLUM_NAME;
                    creator.Pos(8, writeRow).Str = CREATE_DT_COLUM_NAME;
                    creator.Pos(9, writeRow).Str = CREATE_PG_COLUM_NAME;
                    creator.Pos(10, writeRow).Str = UPDATE_LOGIN_ID_COLUM_NAME;
                    creator.Pos(11, writeRow).Str = UPDATE_DT_COLUM_NAME;
                    creator.Pos(12, writeRow).Str = UPDATE_PG_COLUM_NAME;
                    #endregion
                    // Data rows start at row 1, directly under the header, which is where
                    // menuInport starts reading.
                    writeRow++;
                    foreach (var x in yosanKamokuHenkan)
                    {
                        creator.Pos(0, writeRow).Value = x.CP_SHUMOKU_CD;
                        creator.Pos(1, writeRow).Value = x.CP_KAMOKU_CD;
                        creator.Pos(2, writeRow).Value = x.YOSAN_KAISO_1;
                        creator.Pos(3, writeRow).Value = x.YOSAN_KAISO_2;
                        creator.Pos(4, writeRow).Value = x.YOSAN_KAISO_3;
                        creator.Pos(5, writeRow).Value = x.KAMOKU_YOSAN_CD;

                        // The flag is written as 1 or 0 because the import treats only an integer
                        // 1 as true.
                        if(x.TENKAI_FLG == true)
                        {
                            creator.Pos(6, writeRow).Value = 1;
                        }
                        else
                        {
                            creator.Pos(6, writeRow).Value = 0;
                        }
                        creator.Pos(7, writeRow).Value = x.CREATE_LOGIN_ID;
                        // Dates are stored as strings from ToString, and the import reads them
                        // with DateTime.Parse, so both use the current culture's date format.
                        creator.Pos(8, writeRow).Value = x.CREATE_DT.ToString();
                        creator.Pos(9, writeRow).Value = x.CREATE_PG;
                        creator.Pos(10, writeRow).Value = x.UPDATE_LOGIN_ID;
                        creator.Pos(11, writeRow).Value = x.UPDATE_DT.ToString();
                        creator.Pos(12, writeRow).Value = x.UPDATE_PG;

                        writeRow++;
                    }

                    #endregion

                    #region 予算展開条件テーブルの保存

                    //予算展開条件マスタ
                    creator.SheetName = SHEET_KAMOKU_HENKAN;
                    // The SheetName assignment just above still applies to sheet 0. Sheet 1 gets
                    // its name after its rows have been written.
                    creator.SheetNo = 1;
                    writeRow = 0;

                    #region ファイル仕様を見て保存テーブルを作る

                    creator.Pos(0, writeRow).Str = YOSAN_KAISO_1_COLUM_NAME;
                    creator.Pos(1, writeRow).Str = YOSAN_KAISO_2_COLUM_NAME;
                    creator.Pos(2, writeRow).Str = YOSAN_KAISO_3_COLUM_NAME;
                    creator.Pos(3, writeRow).Str = YOSAN_KAISO_4_COLUM_NAME;
                    creator.Pos(4, writeRow).Str = KOTEI_KAISO_NM_COLUM_NAME;
                    creator.Pos(5, writeRow).Str = SHUMOKU_CD_COLUM_NAME;
                    creator.Pos(6, writeRow).Str = KAMOKU_CD_COLUM_NAME;
                    creator.Pos(7, writeRow).Str = YOSAN_CD_COLUM_NAME;
                    creator.Pos(8, writeRow).Str = MEISAI_TENKAI_FLG_COLUM_NAME;
                    creator.Pos(9, writeRow).Str = CREATE_LOGIN_ID_COLUM_NAME;
                    creator.Pos(10, writeRow).Str = CREATE_DT_COLUM_NAME;
                    creator.Pos(11, writeRow).Str = CREATE_PG_COLUM_NAME;
                    creator.Pos(12, writeRow).Str = UPDATE_LOGIN_ID_COLUM_NAME;
                    creator.Pos(13, writeRow).Str = UPDATE_DT_COLUM_NAME;
                    creator.Pos(14, writeRow).Str = UPDATE_PG_COLUM_NAME;
                    #endregion
                    writeRow++;

                    // The column order here must match the indexes used by the sheet 1 loop in
                    // menuInport.
                    foreach (var x in yosanKoteiKaiso)
                    {
                        creator.Pos(0, writeRow).Value = x.YOSAN_KAISO_1;
                        creator.Pos(1, writeRow).Value = x.YOSAN_KAISO_2;
                        creator.Pos(2, writeRow).Value = x.YOSAN_KAISO_3;
                        creator.Pos(3, writeRow).Value = x.YOSAN_KAISO_4;
                        creator.Pos(4, writeRow).Value = x.KOTEI_KAISO_NM;
                        creator.Pos(5, writeRow).Value = x.SHUMOKU_CD;
                        creator.Pos(6, writeRow).Value = x.KAMOKU_CD;
                        creator.Pos(7, writeRow).Value = x.YOSAN_CD;
                        if (x.MEISAI_TENKAI_FLG == true)
                        {
                            creator.Pos(8, writeRow).Value = 1;
                        }
                        else
                        {
                            creator.Pos(8, writeRow).Value = 0;
                        }

                        creator.Pos(9, writeRow).Value = x.CREATE_LOGIN_ID;
                        creator.Pos(10, writeRow).Value = x.CREATE_DT.ToString();
                        creator.Pos(11, writeRow).Value = x.CREATE_PG;
                        creator.Pos(12, writeRow).Value = x.UPDATE_LOGIN_ID;
                        creator.Pos(13, writeRow).Value = x.UPDATE_DT.ToString();
                        creator.Pos(14, writeRow).Value = x.UPDATE_PG;

                        writeRow++;
                    }
                    // This names sheet 1, the sheet that is current at this point.
                    creator.SheetName = SHEET_KOTEI_KAISO;

                    #endregion

                    // The book must be closed before zipping so that the file on disk is complete.
                    creator.CloseBook(true);
                }

                //フォルダ内のファイルを圧縮して、パス名を入力者指定に戻してZIPファイル化。hjm1ファイルをクライアント側に保存させる
                var frmZipDirInf = new FileInfo(tempDirectory.FullName + "\\" + fileName2 + HJM_EXT);
                var todoufukenCsvFileInf = new FileInfo(saveFileDialog1.FileName);

                // The archive is built inside the temp directory and then moved to the chosen
                // path. An existing file at that path is deleted first so that the move does not
                // fail.
                FileUtility.ZipDirectory(tempDirectory, frmZipDirInf);
                if (File.Exists(todoufukenCsvFileInf.FullName))
                {
                    todoufukenCsvFileInf.Delete();
                }

                File.Move(frmZipDirInf.FullName, todoufukenCsvFileInf.FullName);
            }
            catch
            {
                // Any failure in the dialog, workbook, zip or move steps shows EC061_001. Nothing
                // is written to the chosen path unless the final move succeeded.
                MessageBox.Show(Resource.Message.EC061_001, Title, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            finally
            {
                // The temp directory and everything left in it are removed in every case.
                if (tempDirectory != null)
                {
                    tempDirectory.Delete(true);
                    tempDirectory = null;
                }
            }

            // This success message is reached only when no exception was raised above.
            MessageBox.Show(Resource.Message.IK0N0_001);
        }

        /// <summary>
        /// [menuPreview]_Click時の処理を行う。
        /// </summary>
        /// <param name="sender">
        /// WPF フレームワークによって生成された、ソースとなるイベントの semantics を表す オブジェクト の参照が渡されます。
        /// </param>
        /// <param name="e">
        /// このルーティングされたイベントに固有の状態情報およびイベント データが格納された <see cref="RoutedEventArgs"/>。
        /// </param>
        private void menuPreview_Click(object sender, RoutedEventArgs e)
        {
            // Focus moves and checkInput runs first so that the report reflects pending grid
            // edits.
            ok.Focus();

            if (!checkInput())
            {
                systemCd.Focus();
                return;
            }

            // makeChohyo writes the report into a fresh workDirectory, which is deleted once the
            // preview call returns.
            var newFileName = makeChohyo();
            ExcelSave.PreviewExcel(newFileName);
            workDirectory.Delete(true);
        }

        /// <summary>
        /// [menuPrint]_Click時の処理を行う。
        /// </summary>
        /// <param name="sender">
        /// WPF フレームワークによって生成された、ソースとなるイベントの semantics を表す オブジェクト の参照が渡されます。
        /// </param>
        /// <param name="e">
        /// このルーティングされたイベントに固有の状態情報およびイベント データが格納された <see cref="RoutedEventArgs"/>。
        /// </param>
        private void menuPrint_Click(object sender, RoutedEventArgs e)
        {
            ok.Focus();

            if (!checkInput())
            {
                systemCd.Focus();
                return;
            }

            // Same flow as menuPreview_Click, except that the generated workbook is sent to the
            // printer.
            var newFileName = makeChohyo();
            ExcelSave.PrintExcel(newFileName);
            workDirectory.Delete(true);
        }

        /// <summary>
        /// 帳表を出力し、帳表のパスを返す。
        /// </summary>
        /// <returns></returns>
        private string makeChohyo()
        {
            // The template is taken from the Excel folder under the application's base directory.
            // A copy is saved under the same name in a new temp directory, whose path makeChohyo
            // returns.
            var excelTemplateName = Resource.MstFiles.FILE_MST_YOSAN_TENKAI;

            var newFileName = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\') + EXCEL_DIRECTORY;
            var oldFilepath = Path.Combine(newFileName, excelTemplateName);

            workDirectory = FileUtility.CreateTempDirectory();
            var newFilepath = Path.Combine(workDirectory.FullName, excelTemplateName);

            // Rows 0 to 50 of the template are one blank page layout. Output pages are built below
            // it, starting at row 51, and the template rows are deleted at the end.
            printRow = PAGE_ROW;

            using (creator = new XlsxCreator())
            {
                // The template is passed as the second argument, and the finished book is written
                // to newFilepath.
                creator.OpenBook(newFilepath, oldFilepath);

                //値を突っ込むExcelテンプレート
                for (var i = 0; i < PAGE_ROW; i++)
                {
                    creator.RowCopy(i, printRow + i);
                }
                // A break at row 51 separates the template rows from page 1, so after the final
                // RowDelete every page begins on a new printed sheet.
                creator.Pos(0, PAGE_ROW).Break = true;

                var page = 1;

                // The first row of each page carries today's date in column 8 and the page number
                // in column 9, for example "PAGE   1".
                creator.Pos(8, printRow).Str = DateTime.Now.Date.ToString(DATE_TIME_FORMAT);
                creator.Pos(9, printRow).Str = string.Format(PAGE_FORMAT, page);

                // The three header rows of the copied page are skipped before data is written.
                printRow += HEADER_ROW;

                foreach (var item in yosanKamokuHenkan)
                {
                    // cnt estimates the rows this entry needs. It counts the yosanKoteiKaiso rows
                    // matching KAISO_1 and KAISO_2, and KAISO_3 too unless the row's KAISO_3 is 0.
                    // The minimum of 4 covers the entry's first row plus its three hierarchy rows.
                    var cnt = yosanKoteiKaiso.Where(x => x.YOSAN_KAISO_1 == item.YOSAN_KAISO_1 && x.YOSAN_KAISO_2 == item.YOSAN_KAISO_2 && (item.YOSAN_KAISO_3 == 0 || x.YOSAN_KAISO_3 == item.YOSAN_KAISO_3)).Count();
                    if (cnt <4)
                    {
                        cnt = 4;
                    }
                    // Page n spans rows 51n to 51n+50 before the template is deleted. For example,
                    // on page 1 the last row is 101, so an entry with cnt 5 at row 98 gives 103
                    // and moves to page 2.
                    if (printRow + cnt > PAGE_ROW * page + PAGE_ROW - 1)
                    {

                        // Tracing page 1: printRow becomes 101, page becomes 2, and printRow
                        // becomes 102, which is 51×2, the first row of page 2. The template is
                        // copied there, and data resumes at row 105.
                        printRow = PAGE_ROW * page + PAGE_ROW - 1;
                        page++;
                        printRow++;
                        creator.Pos(0, printRow).Break = true;

                        for (var i = 0; i < PAGE_ROW; i++)
                        {
                            creator.RowCopy(i, printRow + i);
                        }
                        creator.Pos(8, printRow).Str = DateTime.Now.Date.ToString(DATE_TIME_FORMAT);
                        creator.Pos(9, printRow).Str = string.Format(PAGE_FORMAT, page);

                        printRow += HEADER_ROW;
                    }
                    //================
                    //書き込み始め
                    //================
                    creator.Pos(0, printRow).Str = item.CP_SHUMOKU_CD;
                    // The shumoku and kamoku names are looked up in the narrowed masters. The cell
                    // gets null when no master entry matches.
                    creator.Pos(1, printRow).Str =
                        shumokuMaster
                        .Where(x => x.SHUMOKU_CD == item.CP_SHUMOKU_CD)
                        .Select(x => x.SHUMOKU_NM)
                        .FirstOrDefault();
                    creator.Pos(2, printRow).Str = item.CP_KAMOKU_CD;
                    creator.Pos(3, printRow).Str =
                        kamokuMaster
                        .Where(x => x.SHUMOKU_CD == item.CP_SHUMOKU_CD && x.KAMOKU_CD == item.CP_KAMOKU_CD)
                        .Select(x => x.KAMOKU_NM)
                        .FirstOrDefault();
                    creator.Pos(4, printRow).Str = item.KAMOKU_YOSAN_CD;
                    // The expansion flag is printed with the same words as the radio buttons.
                    if (item.TENKAI_FLG == true)
                    {
                        creator.Pos(5, printRow).Str = Resource.Display.TXT_IT_KANJI;
                    }
                    else
                    {
                        creator.Pos(5, printRow).Str = Resource.Display.TXT_NOTHING_KANJI;
                    }
                    // The entry's first row is done. KAISO_1, KAISO_2 and KAISO_3 go in column 6
                    // of the next three rows, and setYoso writes codes from the first of those
                    // rows downward.
                    printRow ++;
                    creator.Pos(6,printRow).Value = item.YOSAN_KAISO_1;
                    creator.Pos(6, printRow +1).Value = item.YOSAN_KAISO_2;
                    creator.Pos(6, printRow +2).Value = item.YOSAN_KAISO_3;
                    var kaisu = 0;
                    // setYoso advances the printRow field itself, by one row for each code it
                    // writes, and returns how many it wrote.
                    kaisu = setYoso(creator, item.YOSAN_KAISO_1, item.YOSAN_KAISO_2, item.YOSAN_KAISO_3);
                    //kaisuには出力した予算データの件数が入る
                    //2件以下の場合は階層3行分の枠を確保して罫線を引く
                    if (kaisu <= 2)
                    {
                        // The block is widened to four rows. For example, with the head at row 54
                        // and kaisu 1, printRow is 56 after setYoso and becomes 57, so the boxes
                        // cover rows 54 to 57 and the next entry starts at 58.
                        printRow += 2 - kaisu;
                        creator.Pos(0, printRow - 3, 0, printRow).Attr.Box(JalvoRia.ExcelCreator.BoxType.Box, JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
                        creator.Pos(1, printRow - 3, 1, printRow).Attr.Box(JalvoRia.ExcelCreator.BoxType.Box, JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
                        creator.Pos(2, printRow - 3, 2, printRow).Attr.Box(JalvoRia.ExcelCreator.BoxType.Box, JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
                        creator.Pos(3, printRow - 3, 3, printRow).Attr.Box(JalvoRia.ExcelCreator.BoxType.Box, JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
                        creator.Pos(4, printRow - 3, 4, printRow).Attr.Box(JalvoRia.ExcelCreator.BoxType.Box, JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
                        creator.Pos(5, printRow - 3, 5, printRow).Attr.Box(JalvoRia.ExcelCreator.BoxType.Box, JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
                        creator.Pos(6, printRow - 3, 6, printRow).Attr.Box(JalvoRia.ExcelCreator.BoxType.Box, JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
                        creator.Pos(7, printRow - 3, 7, printRow).Attr.Box(JalvoRia.ExcelCreator.BoxType.Box, JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
                        creator.Pos(8, printRow - 3, 9, printRow).Attr.Box(JalvoRia.ExcelCreator.BoxType.Box, JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
                        printRow++;
                    }
                    else
                    {
                        // For three or more codes, printRow is already past the last code. For
                        // example, with the head at row 54 and kaisu 5, printRow is 60, the boxes
                        // cover rows 54 to 59, and the next entry starts at 60. Columns 8 and 9
                        // share one box.
                        creator.Pos(0, printRow - kaisu - 1, 0, printRow - 1).Attr.Box(JalvoRia.ExcelCreator.BoxType.Box, JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
                        creator.Pos(1, printRow - kaisu - 1, 1, printRow - 1).Attr.Box(JalvoRia.ExcelCreator.BoxType.Box, JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
                        creator.Pos(2, printRow - kaisu - 1, 2, printRow - 1).Attr.Box(JalvoRia.ExcelCreator.BoxType.Box, JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
                        creator.Pos(3, printRow - kaisu - 1, 3, printRow - 1).Attr.Box(JalvoRia.ExcelCreator.BoxType.Box, JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
                        creator.Pos(4, printRow - kaisu - 1, 4, printRow - 1).Attr.Box(JalvoRia.ExcelCreator.BoxType.Box, JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
                        creator.Pos(5, printRow - kaisu - 1, 5, printRow - 1).Attr.Box(JalvoRia.ExcelCreator.BoxType.Box, JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
                        creator.Pos(6, printRow - kaisu - 1, 6, printRow - 1).Attr.Box(JalvoRia.ExcelCreator.BoxType.Box, JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
                        creator.Pos(7, printRow - kaisu - 1, 7, printRow - 1).Attr.Box(JalvoRia.ExcelCreator.BoxType.Box, JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
                        creator.Pos(8, printRow - kaisu - 1, 9, printRow - 1).Attr.Box(JalvoRia.ExcelCreator.BoxType.Box, JalvoRia.ExcelCreator.BorderStyle.Thin, System.Drawing.Color.Black);
                    }

                }
                //行削除
                creator.RowDelete(0, PAGE_ROW);
                // The print area covers columns 0 to 9 and every page row that remains after the
                // template rows are removed.
                creator.PrintArea(0, 0, 9, PAGE_ROW * page - 1);
                creator.CloseBook(true);
            }

            return newFilepath;
        }

        /// <summary>
        ///     コンボボックスの値が変わった時の処理を行なう
        /// </summary>
        /// <param name="sender">
        /// WPF フレームワークによって生成された、ソースとなるイベントの semantics を表す オブジェクト の参照が渡されます。
        /// </param>
        /// <param name="e">
        /// このルーティングされたイベントに固有の状態情報およびイベント データが格納された <see cref="RoutedEventArgs"/>。
        /// </param>
        private void shumoku_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A failed check restores the previous shumoku through SelectedCancelItem and leaves
            // the current row bound.
            if (!checkInput())
            {
                CPShumoku.SelectedCancelItem(oldSelectShumoku);
                systemCd.Focus();
            }
            else
            {
                // Leaving a shumoku drops the bound row and the grid, so setWindowControl below
                // disables editing until a kamoku is picked.
                henshuKamoku = null;
                this.DataContext = null;
                henshuKoteiKaisoList = null;
                yosanKomokuList.DataContext = null;
                yosanKomokuList.ItemsSource = null;
                // The kamoku combo box is refilled with the narrowed kamoku of the selected
                // shumoku. A null selection gives an empty list, which kamoku_SelectionChanged
                // ignores.
                selectKamoku =
                    kamokuMaster
                    .Where(x => x.SHUMOKU_CD == (string)CPShumoku.SelectedValue)
                    .ToArray();
                CPKamoku.ItemsSource = selectKamoku;

                // Recorded only after a successful change, so that the next failed check can
                // return to it.
                oldSelectShumoku = CPShumoku.SelectedItem;

                setWindowControl();
            }
        }

        /// <summary>
        ///     コンボボックスの値が変わった時の処理を行なう    
        /// </summary>
        /// <param name="sender">
        /// WPF フレームワークによって生成された、ソースとなるイベントの semantics を表す オブジェクト の参照が渡されます。
        /// </param>
        /// <param name="e">
        /// このルーティングされたイベントに固有の状態情報およびイベント データが格納された <see cref="RoutedEventArgs"/>。
        /// </param>
        private void kamoku_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // An empty item list means the shumoku selection was just cleared or has no kamoku, so
            // there is nothing to bind.
            var combo = (KComboBox)sender;

            if (combo.Items.Count == 0)
            {
                return;
            }

            // A failed check restores the previous kamoku and keeps the current row and grid.
            if (!checkInput())
            {
                CPKamoku.SelectedCancelItem(oldSelectKamoku);
                systemCd.Focus();
            }
            else
            {
                // Clearing DataContext before setting it makes the bindings refresh even when the
                // same row is picked again.
                this.DataContext = null;

                // henshuKamoku is the list element itself, not a copy, so bound edits change
                // yosanKamokuHenkan directly. backUp below lets cansel_Click undo them.
                henshuKamoku =
                yosanKamokuHenkan
                .Where(
                    x =>
                         x.CP_SHUMOKU_CD == (string)CPShumoku.SelectedValue
                      && x.CP_KAMOKU_CD == (string)CPKamoku.SelectedValue
                    )
                .FirstOrDefault();
                this.DataContext = henshuKamoku;
                //ここからデータの加工をはじめる。
                henshuKoteiKaisoList = new List<UdtMstYosanKoteiKaiso>();

                if (henshuKamoku != null)
                {
                    // The rows taken are those matching KAISO_1 and KAISO_2 whose KAISO_3 matches
                    // or is 0, and only those with a blank KOTEI_KAISO_NM. Rows that have a name
                    // are not shown in the grid.
                    var maxKaisu = yosanKoteiKaiso
                     .Where(x => x.YOSAN_KAISO_1 == henshuKamoku.YOSAN_KAISO_1 && x.YOSAN_KAISO_2 == henshuKamoku.YOSAN_KAISO_2
                     && (x.YOSAN_KAISO_3 == henshuKamoku.YOSAN_KAISO_3 || x.YOSAN_KAISO_3 == 0) && string.IsNullOrWhiteSpace(x.KOTEI_KAISO_NM)).ToList();

                    foreach (var x in maxKaisu)
                    {
                        // Deep copies keep grid edits out of yosanKoteiKaiso until setChangeData
                        // merges them.
                        henshuKoteiKaisoList.Add(CommonUtility.DeepCopy(x));
                    }
                }
                else
                {
                    // No yosanKamokuHenkan row exists for this pair, so editing stays disabled and
                    // the grid stays empty.
                    henshuKoteiKaisoList = null;
                    yosanKomokuList.DataContext = null;
                    yosanKomokuList.ItemsSource = null;
                    backUp = null;
                    setWindowControl();
                    oldSelectKamoku = CPKamoku.SelectedItem;
                    return;
                }

                //SPREADに追加
                #region 予算表示グリッドに追加
                //共通
                var colCnt = henshuKoteiKaisoList.Count();

                // This is the snapshot cansel_Click puts back into yosanKamokuHenkan.
                backUp = CommonUtility.DeepCopy(henshuKamoku);

                //予算構成階層によっては、データを表示
                colCnt = henshuKoteiKaisoList.Count();
                // The grid is padded to 20 rows. For example, with 3 existing rows and KAISO_3 =
                // 2, rows with KAISO_3 = 2 and KAISO_4 = 4 to 20 are added. With KAISO_3 = 0,
                // KAISO_3 takes the row number instead and KAISO_4 is 0. Nothing is added once 20
                // rows exist.
                int? kaiso3 = null;
                int? kaiso4 = null;
                // henshuKoteiKaisoList is never null here, because the case with no matching item
                // returns earlier.
                for (int i = colCnt + 1; i <= 20; i++)
                {
                    if (henshuKamoku.YOSAN_KAISO_3 == 0)
                    {
                        kaiso3 = i;
                        kaiso4 = 0;
                    }
                    else
                    {
                        kaiso3 = henshuKamoku.YOSAN_KAISO_3;
                        kaiso4 = i;
                    }

                    henshuKoteiKaisoList.Add
                        (
                            new UdtMstYosanKoteiKaiso()
                            {
                                YOSAN_KAISO_1 = henshuKamoku.YOSAN_KAISO_1,
                                YOSAN_KAISO_2 = henshuKamoku.YOSAN_KAISO_2,
                                YOSAN_KAISO_3 = kaiso3,
                                YOSAN_KAISO_4 = kaiso4,
                                SHUMOKU_CD = henshuKamoku.CP_SHUMOKU_CD,
                                KAMOKU_CD = henshuKamoku.CP_KAMOKU_CD,
                                MEISAI_TENKAI_FLG = false,
                            }
                        );
                }

                //変更時に予算コード用のフィールド値が変更されたらイベントハンドラ
                foreach (var x in henshuKoteiKaisoList)
                {
                    // Every row, existing or added, reports its own changes so that the name
                    // column and changeFlg stay current.
                    x.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(yosanCd_PropertyChanged);
                }
                yosanKomokuList.DataContext = henshuKoteiKaisoList;
                yosanKomokuList.ItemsSource = henshuKoteiKaisoList;

                // Only the rows copied from existing data get names here, looked up by the code in
                // grid column 1. Padded rows have no code and stay blank.
                for (var i = 0; i < colCnt; i++)
                {
                    yosanKomokuList[i, 2].Value =
                        yosanKomoku
                        .Where(x => x.YOSAN_CD == yosanKomokuList[i, 1].Value.ToString())
                        .Select(x => x.KOMOKU_NM)
                        .FirstOrDefault();
                }
                #endregion

                // Editing is enabled now that a row is bound.
                setWindowControl();

                oldSelectKamoku = CPKamoku.SelectedItem;
            }
        }

        /// <summary>
        ///     予算コードが変更されたら項目名を表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void systemCd_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The label shows the name for the typed code, or nothing if the code is unknown.
            // TextChanged also fires when binding sets the text, so picking a kamoku sets
            // changeFlg as well.
            var textbox = (KTextBox)sender;
            var hyoji =
                                     yosanKomoku
                                     .Where(x => x.YOSAN_CD == textbox.Text)
                                     .Select(x => x.KOMOKU_NM)
                                     .FirstOrDefault();

            hyojiSystemCd.Text = hyoji;

            this.changeFlg = true;
        }

        /// <summary>
        /// 変更時に予算コード用のフィールド値が変更されたらイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void yosanCd_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a change to YOSAN_CD refreshes the name, but any property change marks the data
            // as changed.
            if (e.PropertyName == YOSAN_CD_COLUM_NAME)
            {
                var change = new UdtMstYosanKoteiKaiso();
                change = (UdtMstYosanKoteiKaiso)sender;

                // The name is written to the active grid row, which is taken to be the row whose
                // code was just edited.
                var editRow = yosanKomokuList.ActiveRowIndex;


                yosanKomokuList[editRow, 2].Value =
                                     yosanKomoku
                                     .Where(x => x.YOSAN_CD == change.YOSAN_CD)
                                     .Select(x => x.KOMOKU_NM)
                                     .FirstOrDefault();
            }
            this.changeFlg = true;
        }
        /// <summary>
        ///     OK button
        /// </summary>
        /// <param name="sender">
        /// WPF フレームワークによって生成された、ソースとなるイベントの semantics を表す オブジェクト の参照が渡されます。
        /// </param>
        /// <param name="e">
        /// このルーティングされたイベントに固有の状態情報およびイベント データが格納された <see cref="RoutedEventArgs"/>。
        /// </param>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // A valid row is merged, and clearing the shumoku selection then ends editing through
            // shumoku_SelectionChanged. An invalid row keeps focus on the code box.
            if (!checkInput())
            {
                systemCd.Focus();
                return;
            }
            else
            {
                CPShumoku.SelectedItem = null;
            }
        }

        /// <summary>
        ///     Cancel button
        /// </summary>
        /// <param name="sender">
        /// WPF フレームワークによって生成された、ソースとなるイベントの semantics を表す オブジェクト の参照が渡されます。
        /// </param>
        /// <param name="e">
        /// このルーティングされたイベントに固有の状態情報およびイベント データが格納された <see cref="RoutedEventArgs"/>。
        /// </param>
        private void cansel_Click(object sender, RoutedEventArgs e)
        {
            // The bound row is found by reference and replaced with backUp. Grid edits not yet
            // merged are dropped when the selection is cleared.
            var i = 0;
            foreach (var yosanCat in this.yosanKamokuHenkan)
            {
                if (yosanCat == this.henshuKamoku)
                {
                    // The break must follow the replacement: assigning through the List indexer
                    // changes its version, and the foreach enumerator would throw on its next
                    // step.
                    this.yosanKamokuHenkan[i] = backUp;
                    break;
                }
                i++;
            }
            CPShumoku.SelectedItem = null;
        }

        /// <summary>
        /// 年度固定階層データにグリッドの値を設定する。
        /// </summary>
        private void setChangeData()
        {
            //編集中状態でなければ退避しない
            if (henshuKoteiKaisoList == null)
            {
                return;
            }

            //編集データを削除して画面中の情報で上書きする
            foreach (var forUpdate in henshuKoteiKaisoList)
            {
                // Each grid row replaces any row with the same SHUMOKU_CD, KAMOKU_CD and KAISO_1
                // to KAISO_4, so a key never appears twice after the merge.
                yosanKoteiKaiso.RemoveAll(x => x.SHUMOKU_CD == forUpdate.SHUMOKU_CD && 
                                               x.KAMOKU_CD == forUpdate.KAMOKU_CD && 
                                               x.YOSAN_KAISO_1 == forUpdate.YOSAN_KAISO_1 &&
                                               x.YOSAN_KAISO_2 == forUpdate.YOSAN_KAISO_2 &&
                                               x.YOSAN_KAISO_3 == forUpdate.YOSAN_KAISO_3 &&
                                               x.YOSAN_KAISO_4 == forUpdate.YOSAN_KAISO_4
                                               );
                yosanKoteiKaiso.Add(forUpdate);
            }

            //第4階層が0のデータには科目の予算コードを設定し、
            //固定階層名と予算コードがともに空欄のものは削除する。
            yosanKoteiKaiso
                    .Where(
                            x =>
                                 x.YOSAN_KAISO_1 == henshuKamoku.YOSAN_KAISO_1
                              && x.YOSAN_KAISO_2 == henshuKamoku.YOSAN_KAISO_2
                              && x.YOSAN_KAISO_3 == henshuKamoku.YOSAN_KAISO_3
                              && x.YOSAN_KAISO_4 == 0
                          )
                   .Select(x => x.YOSAN_CD = henshuKamoku.KAMOKU_YOSAN_CD).ToList();

            // This removes rows with neither a name nor a code. Among them are the blank padding
            // rows added in kamoku_SelectionChanged.
            yosanKoteiKaiso.RemoveAll(x => string.IsNullOrWhiteSpace(x.KOTEI_KAISO_NM) && string.IsNullOrWhiteSpace(x.YOSAN_CD));


            // The rows of this KAISO_1 to KAISO_3 without a name are renumbered in their current
            // KAISO_4 order. For example, KAISO_4 values 0, 5 and 9 become 1, 2 and 3. The Select
            // with ToList just above exists for its side effect: ToList forces the lazy query to
            // run the assignments.
            var i = 1;
            //空のデータのYOSAN_KAISO_4に順番を振っていく
            foreach (var eddata in
              yosanKoteiKaiso
                .Where(
                        x =>
                                x.YOSAN_KAISO_1 == henshuKamoku.YOSAN_KAISO_1
                             && x.YOSAN_KAISO_2 == henshuKamoku.YOSAN_KAISO_2
                             && x.YOSAN_KAISO_3 == henshuKamoku.YOSAN_KAISO_3
                             && string.IsNullOrWhiteSpace(x.KOTEI_KAISO_NM)
                      )
                .OrderBy
                (x => x.YOSAN_KAISO_4)
              )
            {

                eddata.YOSAN_KAISO_4 = i;
                i++;
            }

            // Set after every merge, so passing checkInput while editing always marks the data as
            // changed.
            changeFlg = true;
        }

        /// <summary>
        /// 該当する予算コードと項目名を帳票に出力し、出力件数を返す。
        /// </summary>
        /// <returns>出力件数</returns>
        private int setYoso(XlsxCreator creator, int? kaiso1, int? kaiso2, int? kaiso3)
        {
            // setYoso writes at the printRow field shared with makeChohyo and advances it, so the
            // caller's row position moves with each code written.
            var cnt = 0;
            IEnumerable<UdtMstYosanKoteiKaiso> kotei;

            // When the entry's KAISO_3 is 0, every row of KAISO_1 and KAISO_2 is listed regardless
            // of KAISO_3. Rows that have a KOTEI_KAISO_NM are excluded in both branches.
            if (kaiso3 == 0)
            {
                kotei =
                yosanKoteiKaiso.Where(x => x.YOSAN_KAISO_1 == kaiso1 && x.YOSAN_KAISO_2 == kaiso2 && string.IsNullOrWhiteSpace(x.KOTEI_KAISO_NM)).ToArray();
            }
            else
            {
                kotei =
                yosanKoteiKaiso.Where(x => x.YOSAN_KAISO_1 == kaiso1 && x.YOSAN_KAISO_2 == kaiso2 && x.YOSAN_KAISO_3 == kaiso3 && string.IsNullOrWhiteSpace(x.KOTEI_KAISO_NM)).ToArray();
            }
            foreach (var item in kotei)
            {
                // Column 7 gets the code and column 8 the yosan item name, which is left null when
                // the code is unknown.
                creator.Pos(7, printRow).Value = item.YOSAN_CD;
                creator.Pos(8, printRow).Value = yosanKomoku
                                        .Where(x => x.YOSAN_CD == item.YOSAN_CD)
                                        .Select(x => x.KOMOKU_NM)
                                        .FirstOrDefault();
                printRow ++;
                cnt ++ ;
            }
            return cnt;
        }

        #region 半角イベント
        private void systemCd_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // The pattern has no anchors, so the input is accepted when any character in it is an
            // ASCII letter or digit. Single typed characters are therefore limited to that set.
            e.Handled = !new System.Text.RegularExpressions.Regex("[0-9a-zA-Z]").IsMatch(e.Text);
        }

        private void systemCd_PreviewExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // A paste is allowed only when the whole clipboard text is ASCII letters and digits.
            // Empty text fails the one-or-more rule and is blocked too.
            if (e.Command == ApplicationCommands.Paste)
            {
                var clip_text = Clipboard.GetText();
                if (!System.Text.RegularExpressions.Regex.Match(clip_text, @"^[0-9a-zA-Z]+$").Success)
                {
                    e.Handled = true;
                }
            }
        }
        #endregion
    }
}
