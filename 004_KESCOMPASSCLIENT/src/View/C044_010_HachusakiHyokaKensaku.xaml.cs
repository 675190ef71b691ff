/*
 * Runs a search screen for 発注先評価 posts. On load it fills eight rating-range combo boxes from one
 * name list fetched from a web service. The search button validates kensakuJoken, posts it to the
 * service and shows the returned rows in hachusakiHyokaList. kensakuList is the shared state: each
 * search replaces it, the grid shows it, and CSV export copies from it. Export works in two
 * passes: rows are first written into a temporary xlsx book, then each cell is read back as text,
 * quoted and written as UTF-8 lines before the file is copied to the chosen path. Delete and edit
 * act only on a single selected row that checkUserId allows, and delete, edit and new post all
 * re-run the search with the current conditions afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Forms;
using System.Collections.ObjectModel;

using BRATEFEN.Utility;
using BRATEFEN.Common;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;

using Newtonsoft.Json;
using JalvoRia.ExcelCreator.Xlsx;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C044_010_HachusakiHyokaKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class C044_010_HachusakiHyokaKensaku : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 出力処理結果
        /// </summary>
        public enum RET_OUTPUT
        {
            /// <summary>
            /// Excel出力正常
            /// </summary>
            XLSX_OUTPUT_OK = 0,
            /// <summary>
            /// Excel出力異常
            /// </summary>
            XLSX_OUTPUT_NG,
            /// <summary>
            /// Excel出力キャンセル
            /// </summary>
            XLSX_OUTPUT_CANCEL
        }

        /// <summary>
        /// 初期行
        /// </summary>
        private const int INIT_LINE = 1;

        /// <summary>
        /// 列名取得用
        /// </summary>
        private const int NO_COLUMN_INIT_LINE = 0;

        /// <summary>
        /// ダブルクォート
        /// </summary>
        private const string DOUBLE_QUOTATION = "\"";

        /// <summary>
        /// ダブルクォート二つ
        /// </summary>
        private const string DOUBLE_QUOTATION_TWO = "\"\"";

        /// <summary>
        /// Combobox用
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> retHanyoNameList { get; set; }

        /// <summary>
        /// 検索情報
        /// </summary>
        private UdtHachusakiHyokaKensakuPrm kensakuJoken { get; set; }

        /// <summary>
        /// 検索結果一覧
        /// </summary>
        private IEnumerable<UdtHachusakiHyokaKensakuList> kensakuList { get; set; }

        /// <summary>
        /// CSVヘッダ列名リスト
        /// </summary>
        private IList<string> columnNameList { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public C044_010_HachusakiHyokaKensaku()
        {
            // InitializeComponent must run first because the named controls kensakuArea and
            // hachusakiHyokaList are null until it returns.
            InitializeComponent();
            // 検索条件インスタンス生成
            this.kensakuJoken = new UdtHachusakiHyokaKensakuPrm();
            // kensakuArea's DataContext is the condition object, so bindings under it read and
            // write its properties, which checkInputItem checks and the search request sends as
            // they are.
            this.kensakuArea.DataContext = this.kensakuJoken;
            // 検索結果一覧インスタンス生成
            this.kensakuList = new ObservableCollection<UdtHachusakiHyokaKensakuList>();
            // This empty collection is only a starting value; each successful search assigns a new
            // collection to both kensakuList and the grid's ItemsSource.
            this.hachusakiHyokaList.ItemsSource = this.kensakuList;
        }

        /// <summary>
        /// 画面の要素のテキストを言語に応じて切り替える
        /// </summary>
        public override void setWindowText()
        {
            // Every label, button caption and column header is read from the display resources, so
            // the window follows the current language.
            this.Title = K_ESCOMPASS_CLIENT.Resource.Display.WIN_C044_010;
            this.hachusakiCd.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_HACHUSAKI_CD;
            this.hachusakiKensakuKey.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_HACHUSAKI_KENSAKUKEY;
            this.hachusakiNm.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_HACHUSAKI_NM;
            this.tokoshaCd.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TOKOSHA_CD;
            this.tokoshaKensakuKey.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TOKOSHA_KENSAKUKEY;
            this.tokoshaNm.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TOKOSYA_NM;
            this.gyoshu.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_GYOSHU;
            this.jigyoChiiki.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_JIGYOCHIIKI;
            this.sogoHyoka.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SOGO_HYOKA;
            this.sogoHyokaAida.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TILDE;
            this.senmonsei.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SENMONSEI;
            this.senmonseiAida.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TILDE;
            this.hinshitsu.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_HINSHITSU;
            this.hinshitsuAida.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TILDE;
            this.kakaku.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAKAKU_LEVEL_INSHO;
            this.kakakuAida.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TILDE;
            this.comment.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_COMMENT;
            this.sekoJisekiBuken.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SEKO_JISEKI_BUKEN;
            this.kensaku.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_SEARCH;
            // The grid headers use the same resource strings that createColumnNameList uses as CSV
            // header captions, so grid and export show the same names.
            this.hachusakiCdColumn.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_HACHUSAKI_CD;
            this.hachusakiNmColumn.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_HACHUSAKI_NM;
            this.tokoshaColumn.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TOKOSHA;
            this.sogoHyokaColumn.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SOGO_HYOKA;
            this.gyoshuColumn.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_GYOSHU;
            this.senmonseiColumn.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SENMONSEI;
            this.jigyoChiikiColumn.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_JIGYOCHIIKI;
            this.hinshitsuColumn.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_HINSHITSU;
            this.kakakuColumn.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAKAKU_LEVEL_INSHO;
            this.commentColumn.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_COMMENT;
            this.tokoDtColumn.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TOKOBI;
            //投稿日列の形式を変更
            GrapeCity.Windows.SpreadGrid.DateTimeCellType tokoDtCellType =
              new GrapeCity.Windows.SpreadGrid.DateTimeCellType();
            // The posted-date column uses FMT_DATETIME_YMD, the same format outputCsv uses for the
            // date column, and the hidden drop-down button keeps the picker from appearing.
            tokoDtCellType.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.DateFieldSet(K_ESCOMPASS_CLIENT.Resource.Display.FMT_DATETIME_YMD);
            tokoDtCellType.DropDownButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Never;
            this.tokoDtColumn.CellType = tokoDtCellType;
            this.csvOutput.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CSV_OUTPUT;
            this.delete.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_TOKO_DELETE;
            this.shinkiToko.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_SHINKI_TOKO;
            this.henshu.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_EDIT;
            this.close.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CLOSE;
        }

        /// <summary>
        /// 画面ロード時処理
        /// </summary>
        private async void C044_010_Loaded(object sender, RoutedEventArgs e)
        {
            // If the rating name list cannot be loaded or comes back empty, the window reports the
            // error and closes, because the search form needs those combo boxes.
            if (!await setComboAsync())
            {
                System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003
                              , K_ESCOMPASS_CLIENT.Resource.Display.DLG_GET_ERROR
                              , MessageBoxButton.OK
                              , MessageBoxImage.Error);
                this.Close();
            }
            // ボタンを非活性に設定
            this.csvOutput.IsEnabled = false;
            // CSV, delete and edit stay disabled until setSearchHachusakiHyokaAsync returns at
            // least one row, because each of them works on grid content.
            this.delete.IsEnabled = false;
            this.henshu.IsEnabled = false;
        }

        /// <summary>
        /// Combo用非同期処理
        /// </summary>
        private async Task<bool> setComboAsync()
        {
            // 汎用名称リスト取得
            // 総合評価
            List<UdtHanyoNamePrm> kbnMeiList = new List<UdtHanyoNamePrm>();
            // Only one name category is requested, and the same value filters the response below;
            // if the two differed, comboList would be empty and loading would fail.
            kbnMeiList.Add(new UdtHanyoNamePrm(8790));
            // The raw response is kept in retHanyoNameList; null means the service reported an
            // error, which makes loading fail.
            this.retHanyoNameList = await this.getHanyoNameListAsync(kbnMeiList);
            if (this.retHanyoNameList == null)
            {
                return false;
            }

            // GetHanyoNameList narrows the response to entries of that category, and all four
            // rating ranges share the resulting list.
            IEnumerable<UdtHanyoNameRet> comboList = HanyoNameUtility.GetHanyoNameList(this.retHanyoNameList, 8790, true);

            if (comboList.Count() > 0)
            {
                // The same enumerable feeds all eight combo boxes (a From and a To for each of
                // four ratings), so every rating range offers identical values.
                this.selectSogoHyokaFrom.ItemsSource = comboList;
                this.selectSogoHyokaTo.ItemsSource = comboList;

                this.selectSenmonseiFrom.ItemsSource = comboList;
                this.selectSenmonseiTo.ItemsSource = comboList;

                this.selectHinshitsuFrom.ItemsSource = comboList;
                this.selectHinshitsuTo.ItemsSource = comboList;

                this.selectKakakuFrom.ItemsSource = comboList;
                this.selectKakakuTo.ItemsSource = comboList;
            }
            else
            {
                // An empty list counts as failure just like a service error, so C044_010_Loaded
                // closes the window in both cases.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 汎用リスト取得処理
        /// </summary>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IEnumerable<UdtHanyoNamePrm> kbnMeiList)
        {
            // The request carries the wanted category list together with the option code from
            // KengenUtility.
            WsHanyoMeisho sendData = new WsHanyoMeisho();
            sendData.HanyoMeishoList = kbnMeiList;
            sendData.OptionCd = KengenUtility.GetOptionCode();
            var http = EsHttpClient.Instance;
            // The window itself is passed as the first argument together with the service path and
            // the payload; the status is read from the response separately from the body.
            var response = await http.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", sendData);
            var statusCode = ServiceUtility.GetStatus(response);
            // The status string is parsed into the Z010 status enum. Only SERVICE_ERROR maps to
            // null; any other status counts as success and the body is deserialized as the name
            // list.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), statusCode) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.SERVICE_ERROR)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
        }

        /// <summary>
        /// 検索ボタン押下時処理
        /// </summary>
        private async void kensaku_Click(object sender, RoutedEventArgs e)
        {
            // Validation runs before the cursor or window state changes, so a rejected input
            // leaves the form editable with no wait cursor.
            if (!this.checkInputItem()) { return; }

            try
            {
                // The wait cursor and the disabled window block a second click while the request
                // is pending. The finally block restores both even if the search throws.
                Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                this.IsEnabled = false;
                // A false result means the service reported an error; the grid then keeps its
                // previous rows and button states.
                if (!await this.setSearchHachusakiHyokaAsync())
                {
                    System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_011
                                  , K_ESCOMPASS_CLIENT.Resource.Display.DLG_GET_ERROR
                                  , MessageBoxButton.OK
                                  , MessageBoxImage.Error);
                }
            }
            finally
            {
                this.IsEnabled = true;
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        private bool checkInputItem()
        {
            // SJIS文字数チェック
            Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");

            // 発注先CDの桁数チェック
            if (this.kensakuJoken.HACHUSAKI_CD != null && sjisEnc.GetByteCount(this.kensakuJoken.HACHUSAKI_CD) > 6)
            {
                // HACHUSAKI_CD is limited by Shift_JIS byte count rather than character count. A
                // half-width character counts one byte and a full-width one two, so "ABC123"
                // passes at 6 bytes, three full-width characters also reach 6 and pass, and four
                // reach 8 and fail.
                System.Windows.MessageBox.Show(@"発注先CDは半角6文字までで入力してください。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_ERROR, System.Windows.MessageBoxButton.OK, MessageBoxImage.Exclamation);

                // Checks stop at the first failing field, so only one message appears per click
                // and later fields are not examined.
                return false;
            }

            // 発注先検索キーの桁数チェック
            if (this.kensakuJoken.HACHUSAKI_KENSAKU_KEY != null && this.kensakuJoken.HACHUSAKI_KENSAKU_KEY.Length > 10)
            {
                // Key and name fields are measured with string.Length, so full-width and
                // half-width characters count the same; a null field skips its check.
                System.Windows.MessageBox.Show(@"発注先検索キーは10文字までで入力してください。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_ERROR, System.Windows.MessageBoxButton.OK, MessageBoxImage.Exclamation);

                return false;
            }

            // 発注先名の桁数チェック
            if (this.kensakuJoken.HACHUSAKI_NM != null && this.kensakuJoken.HACHUSAKI_NM.Length > 50)
            {
                System.Windows.MessageBox.Show(@"発注先名は50文字までで入力してください。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_ERROR, System.Windows.MessageBoxButton.OK, MessageBoxImage.Exclamation);

                return false;
            }

            // 投稿者CDの桁数チェック
            if (this.kensakuJoken.CREATE_LOGIN_ID != null && sjisEnc.GetByteCount(this.kensakuJoken.CREATE_LOGIN_ID) > 4)
            {
                // CREATE_LOGIN_ID follows the same Shift_JIS byte rule as HACHUSAKI_CD, capped at
                // 4 bytes, so two full-width characters are the most it accepts.
                System.Windows.MessageBox.Show(@"投稿者CDは半角4文字までで入力してください。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_ERROR, System.Windows.MessageBoxButton.OK, MessageBoxImage.Exclamation);

                return false;
            }

            // 投稿者検索キーの桁数チェック
            if (this.kensakuJoken.TOKOSHA_KENSAKU_KEY != null && this.kensakuJoken.TOKOSHA_KENSAKU_KEY.Length > 10)
            {
                System.Windows.MessageBox.Show(@"投稿者検索キーは10文字までで入力してください。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_ERROR, System.Windows.MessageBoxButton.OK, MessageBoxImage.Exclamation);

                return false;
            }

            // 投稿者名の桁数チェック
            if (this.kensakuJoken.CREATE_USER_NM != null && this.kensakuJoken.CREATE_USER_NM.Length > 50)
            {
                System.Windows.MessageBox.Show(@"投稿者名は50文字までで入力してください。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_ERROR, System.Windows.MessageBoxButton.OK, MessageBoxImage.Exclamation);

                return false;
            }

            // 業種の桁数チェック
            if (this.kensakuJoken.GYOSHU_NM != null && this.kensakuJoken.GYOSHU_NM.Length > 1024)
            {
                // GYOSHU_NM and JIGYOCHIIKI_NM are checked by character count against 1024, the
                // same way as the 50-character name fields.
                System.Windows.MessageBox.Show(@"業種は1024文字までで入力してください。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_ERROR, System.Windows.MessageBoxButton.OK, MessageBoxImage.Exclamation);

                return false;
            }

            // 事業地域の桁数チェック
            if (this.kensakuJoken.JIGYOCHIIKI_NM != null && this.kensakuJoken.JIGYOCHIIKI_NM.Length > 1024)
            {
                System.Windows.MessageBox.Show(@"事業地域は1024文字までで入力してください。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_ERROR, System.Windows.MessageBoxButton.OK, MessageBoxImage.Exclamation);

                return false;
            }

            // 施工実績物件の桁数チェック
            if (this.kensakuJoken.SEKO_JISEKI_BUKEN != null && this.kensakuJoken.SEKO_JISEKI_BUKEN.Length > 50)
            {
                System.Windows.MessageBox.Show(@"施工実績物件は50文字までで入力してください。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_ERROR, System.Windows.MessageBoxButton.OK, MessageBoxImage.Exclamation);

                return false;
            }

            // 総合評価区分
            if (this.kensakuJoken.SOGO_HYOKA_KBN_FROM != null
                && this.kensakuJoken.SOGO_HYOKA_KBN_TO != null
                && this.kensakuJoken.SOGO_HYOKA_KBN_FROM > this.kensakuJoken.SOGO_HYOKA_KBN_TO)
            {
                // A reversed range is swapped in kensakuJoken instead of being rejected: FROM 4
                // and TO 2 become FROM 2 and TO 4. If either end is null, no swap happens.
                int? swap = this.kensakuJoken.SOGO_HYOKA_KBN_FROM;
                this.kensakuJoken.SOGO_HYOKA_KBN_FROM = this.kensakuJoken.SOGO_HYOKA_KBN_TO;
                this.kensakuJoken.SOGO_HYOKA_KBN_TO = swap;
            }

            // 専門性
            if (this.kensakuJoken.SENMONSEI_HYOKA_KBN_FROM != null
                && this.kensakuJoken.SENMONSEI_HYOKA_KBN_TO != null
                && this.kensakuJoken.SENMONSEI_HYOKA_KBN_FROM > this.kensakuJoken.SENMONSEI_HYOKA_KBN_TO)
            {
                // Same swap for the SENMONSEI range. Because kensakuJoken itself is changed, later
                // re-searches after delete, edit or new post reuse the corrected order.
                int? swap = this.kensakuJoken.SENMONSEI_HYOKA_KBN_FROM;
                this.kensakuJoken.SENMONSEI_HYOKA_KBN_FROM = this.kensakuJoken.SENMONSEI_HYOKA_KBN_TO;
                this.kensakuJoken.SENMONSEI_HYOKA_KBN_TO = swap;
            }

            // 品質
            if (this.kensakuJoken.HINSHITSU_HYOKA_KBN_FROM != null
                && this.kensakuJoken.HINSHITSU_HYOKA_KBN_TO != null
                && this.kensakuJoken.HINSHITSU_HYOKA_KBN_FROM > this.kensakuJoken.HINSHITSU_HYOKA_KBN_TO)
            {
                // Same swap for the HINSHITSU range, applied only when both ends are set.
                int? swap = this.kensakuJoken.HINSHITSU_HYOKA_KBN_FROM;
                this.kensakuJoken.HINSHITSU_HYOKA_KBN_FROM = this.kensakuJoken.HINSHITSU_HYOKA_KBN_TO;
                this.kensakuJoken.HINSHITSU_HYOKA_KBN_TO = swap;
            }

            // 価格
            if (this.kensakuJoken.KAKAKU_HYOKA_KBN_FROM != null
                && this.kensakuJoken.KAKAKU_HYOKA_KBN_TO != null
                && this.kensakuJoken.KAKAKU_HYOKA_KBN_FROM > this.kensakuJoken.KAKAKU_HYOKA_KBN_TO)
            {
                // Same swap for the KAKAKU range, applied only when both ends are set.
                int? swap = this.kensakuJoken.KAKAKU_HYOKA_KBN_FROM;
                this.kensakuJoken.KAKAKU_HYOKA_KBN_FROM = this.kensakuJoken.KAKAKU_HYOKA_KBN_TO;
                this.kensakuJoken.KAKAKU_HYOKA_KBN_TO = swap;
            }

            // Reaching this point means all length checks passed; the swaps above never cause a
            // failure.
            return true;
        }

        /// <summary>
        /// 発注先評価一覧検索取得処理
        /// </summary>
        private async Task<bool> setSearchHachusakiHyokaAsync()
        {
            // 発注先評価一覧検索
            IEnumerable<UdtHachusakiHyokaKensakuList> getData = await this.searchHachusakiHyokaKensakuAsync();
            // A null result means a service error. Returning before kensakuList is touched keeps
            // the previously shown rows and button states.
            if (getData == null)
            {
                return false;
            }

            // 発注先評価一覧検索格納
            this.kensakuList = getData;

            if (this.kensakuList != null)
            {
                // Each search wraps its result in a new ObservableCollection, and that same
                // collection becomes the grid's source below.
                this.kensakuList = new ObservableCollection<UdtHachusakiHyokaKensakuList>(this.kensakuList);
                // 匿名対応
                foreach (var data in this.kensakuList)
                {
                    // For rows flagged TOKUMEI_FLG, the poster name is overwritten with a fixed
                    // anonymous label. Because CSV export copies from kensakuList, the exported
                    // file shows this label instead of the name.
                    if (data.TOKUMEI_FLG == true)
                    {
                        data.CREATE_USER_NM = "匿名投稿";
                    }
                }
            }
            this.hachusakiHyokaList.ItemsSource = this.kensakuList;

            // Button state follows the grid's row count after rebinding: zero rows disable CSV,
            // edit and delete, and any rows enable all three.
            if (this.hachusakiHyokaList.RowCount == 0)
            {
                this.csvOutput.IsEnabled = false;
                this.henshu.IsEnabled = false;
                this.delete.IsEnabled = false;
            }
            else
            {
                this.csvOutput.IsEnabled = true;
                this.henshu.IsEnabled = true;
                this.delete.IsEnabled = true;
            }

            return true;
        }

        /// <summary>
        /// 発注先評価一覧検索取得処理
        /// </summary>
        private async Task<IEnumerable<UdtHachusakiHyokaKensakuList>> searchHachusakiHyokaKensakuAsync()
        {
            var http = EsHttpClient.Instance;
            // The whole kensakuJoken object, after the swaps in checkInputItem, is sent as the
            // request body.
            var response = await http.SendRequestAsync(this, "C030_BukenUpdate.svc/ReadMstHachusakiHyoka", this.kensakuJoken);
            var statusCode = ServiceUtility.GetStatus(response);
            // Only SERVICE_ERROR yields null; every other status returns the deserialized list,
            // which setSearchHachusakiHyokaAsync then treats as success.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C030_HACHUSAKI_HYOKA_KENSAKU)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C030_HACHUSAKI_HYOKA_KENSAKU), statusCode) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C030_HACHUSAKI_HYOKA_KENSAKU.SERVICE_ERROR)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtHachusakiHyokaKensakuList>>(response);
        }

        /// <summary>
        /// CSV出力ボタン押下時処理
        /// </summary>
        private void csvOutput_Click(object sender, RoutedEventArgs e)
        {
            // OK shows a completion message, NG shows an error message, and CANCEL (save dialog
            // dismissed) shows nothing.
            switch (outputCsv())
            {
                case RET_OUTPUT.XLSX_OUTPUT_OK:
                    System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IC010_006
                          , K_ESCOMPASS_CLIENT.Resource.Display.DLG_INFORMATION
                          , MessageBoxButton.OK, MessageBoxImage.Information);
                    break;
                case RET_OUTPUT.XLSX_OUTPUT_NG:
                    System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EC010_011
                          , K_ESCOMPASS_CLIENT.Resource.Display.DLG_ERROR
                          , MessageBoxButton.OK
                          , MessageBoxImage.Error);
                    break;
                case RET_OUTPUT.XLSX_OUTPUT_CANCEL:
                    break;
            }
        }

        /// <summary>
        /// csvファイル出力処理
        /// </summary>
        private RET_OUTPUT outputCsv()
        {
            try
            {
                // Any dialog result other than OK returns CANCEL without creating any file.
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "CSV files (*.csv)|*.csv";
                if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // 列明記入
                    createColumnNameList();
                    // columnDictionary maps each header caption to its zero-based column index in
                    // list order: TXT_HACHUSAKI_CD to 0, TXT_HACHUSAKI_NM to 1, and so on up to
                    // TXT_TOKOBI at 10. Two identical captions would make ToDictionary throw, and
                    // the outer catch would turn that into NG.
                    var columnDictionary = columnNameList.Select((n, index) => new { n, index }).ToDictionary(n => n.n, n => n.index);

                    // 一時ファイルを作成
                    var tempDir = FileUtility.CreateTempDirectory();
                    // A null temp directory means there is no work area, so export stops before
                    // any book is created.
                    if (tempDir == null)
                    {
                        return RET_OUTPUT.XLSX_OUTPUT_NG;
                    }

                    string tempFilepathXlsx;
                    XlsxCreator xlsxCreator = new XlsxCreator();
                    IEnumerable<UdtHachusakiHyokaKensakuList> rowData;
                    try
                    {
                        // Excelブック生成
                        xlsxCreator.CreateBook(tempDir.FullName + @"\MiddleFile.xlsx", 1, JalvoRia.ExcelCreator.xlsxVersion.ver2013);
                        // The intermediate book is created with one sheet in the temp directory.
                        // ErrorNo is checked after each library call, because the library reports
                        // failures through it.
                        if (xlsxCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.NoError)
                        {
                            return RET_OUTPUT.XLSX_OUTPUT_NG;
                        }

                        // 列明記入
                        var writePos = new System.Drawing.Point(-1, NO_COLUMN_INIT_LINE);
                        // Row 0 holds the header captions; only the Y of writePos is used, so its
                        // X of -1 has no effect.
                        xlsxCreator.RowClear(writePos.Y);
                        foreach (var column in columnDictionary)
                        {
                            // Header cells are placed by dictionary value, so the column order in
                            // the sheet is exactly the order of createColumnNameList.
                            xlsxCreator.Pos(column.Value, writePos.Y).Str = column.Key;
                        }

                        // データ記入
                        var writeRow = INIT_LINE;
                        // Rows come from a deep copy of kensakuList, so the export holds the same
                        // rows the grid shows, including anonymised poster names, without using
                        // the bound objects.
                        rowData = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(kensakuList);
                        foreach (var row in rowData)
                        {
                            foreach (var column in columnDictionary)
                            {
                                // Each cell's field is chosen by comparing its header caption with
                                // the resource strings. The four ratings are written through Value
                                // and every other field through Str.
                                if (column.Key == K_ESCOMPASS_CLIENT.Resource.Display.TXT_HACHUSAKI_CD)
                                {
                                    xlsxCreator.Pos(column.Value, writeRow).Str = row.HACHUSAKI_CD;
                                }
                                else if (column.Key == K_ESCOMPASS_CLIENT.Resource.Display.TXT_HACHUSAKI_NM)
                                {
                                    xlsxCreator.Pos(column.Value, writeRow).Str = row.HACHUSAKI_NM;
                                }
                                else if (column.Key == K_ESCOMPASS_CLIENT.Resource.Display.TXT_TOKOSHA)
                                {
                                    xlsxCreator.Pos(column.Value, writeRow).Str = row.CREATE_USER_NM;
                                }
                                else if (column.Key == K_ESCOMPASS_CLIENT.Resource.Display.TXT_SOGO_HYOKA)
                                {
                                    xlsxCreator.Pos(column.Value, writeRow).Value = row.SOGO_HYOKA_KBN;
                                }
                                else if (column.Key == K_ESCOMPASS_CLIENT.Resource.Display.TXT_GYOSHU)
                                {
                                    xlsxCreator.Pos(column.Value, writeRow).Str = row.GYOSHU_NM;
                                }
                                else if (column.Key == K_ESCOMPASS_CLIENT.Resource.Display.TXT_SENMONSEI)
                                {
                                    xlsxCreator.Pos(column.Value, writeRow).Value = row.SENMONSEI_HYOKA_KBN;
                                }
                                else if (column.Key == K_ESCOMPASS_CLIENT.Resource.Display.TXT_JIGYOCHIIKI)
                                {
                                    xlsxCreator.Pos(column.Value, writeRow).Str = row.JIGYOCHIIKI_NM;
                                }
                                else if (column.Key == K_ESCOMPASS_CLIENT.Resource.Display.TXT_HINSHITSU)
                                {
                                    xlsxCreator.Pos(column.Value, writeRow).Value = row.HINSHITSU_HYOKA_KBN ;
                                }
                                else if (column.Key == K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAKAKU_LEVEL_INSHO)
                                {
                                    xlsxCreator.Pos(column.Value, writeRow).Value = row.KAKAKU_HYOKA_KBN;
                                }
                                else if (column.Key == K_ESCOMPASS_CLIENT.Resource.Display.TXT_COMMENT)
                                {
                                    xlsxCreator.Pos(column.Value, writeRow).Str = row.HYOKA_COMMENT;
                                }
                                else if (column.Key == K_ESCOMPASS_CLIENT.Resource.Display.TXT_TOKOBI)
                                {
                                    // The posted date is written as text in FMT_DATETIME_YMD, the
                                    // same format the grid column shows.
                                    xlsxCreator.Pos(column.Value, writeRow).Str = row.CREATE_DT.Value.ToString(K_ESCOMPASS_CLIENT.Resource.Display.FMT_DATETIME_YMD);
                                }

                                // ErrorNo is checked after every cell, so the first failed write
                                // ends the export with NG while the finally still closes the book.
                                if (xlsxCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.NoError)
                                {
                                    return RET_OUTPUT.XLSX_OUTPUT_NG;
                                }
                            }

                            // writeRow starts at INIT_LINE (1), so N result rows fill sheet rows 1
                            // to N under the header.
                            writeRow++;
                        }

                        tempFilepathXlsx = tempDir.FullName + @"\MiddleFile.xlsx";
                    }
                    catch (Exception)
                    {
                        return RET_OUTPUT.XLSX_OUTPUT_NG;
                    }
                    finally
                    {
                        // The book is closed on every path out of this block, including the early
                        // NG returns.
                        xlsxCreator.CloseBook(true);
                    }

                    if (string.IsNullOrEmpty(tempFilepathXlsx))
                    {
                        return RET_OUTPUT.XLSX_OUTPUT_NG;
                    }

                    string tempFilepathCsv;
                    FileStream fs = null;
                    try
                    {
                        // The saved book is reopened so each cell can be read back through Str,
                        // giving one string per cell whether it was written as a string or as a
                        // value.
                        xlsxCreator.ReadBook(tempDir.FullName + @"\MiddleFile.xlsx");
                        if (xlsxCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.NoError)
                        {
                            return RET_OUTPUT.XLSX_OUTPUT_NG;
                        }
                        fs = new FileStream(tempDir.FullName + @"\MiddleFile.csv", FileMode.Create, FileAccess.Write);
                        IList<string> sysList = new List<string>();
                        string viewDatas = string.Empty;
                        string cellInfo = string.Empty;
                        // The loop bound is inclusive because row 0 is the header and rows 1 to
                        // rowData.Count() hold the data, so 3 result rows give 4 CSV lines.
                        for (int i = 0; i <= rowData.Count(); i++)
                        {
                            for (int j = 0; j < columnDictionary.Count(); j++)
                            {
                                // Columns are read by index 0 to columnDictionary.Count() - 1,
                                // matching the header positions written earlier.
                                cellInfo = xlsxCreator.Pos(j, i).Str;
                                if (xlsxCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.NoError)
                                {
                                    return RET_OUTPUT.XLSX_OUTPUT_NG;
                                }

                                bool mFlg = false;
                                // Header cells (i == 0) are always quoted. In data rows the four
                                // rating columns skip convertCsvData and are written unquoted,
                                // while every other field is escaped and quoted.
                                if (i > 0)
                                {
                                    if (j == columnDictionary[K_ESCOMPASS_CLIENT.Resource.Display.TXT_SOGO_HYOKA])
                                    {
                                        mFlg = true;
                                    }
                                    else if (j == columnDictionary[K_ESCOMPASS_CLIENT.Resource.Display.TXT_SENMONSEI])
                                    {
                                        mFlg = true;
                                    }
                                    else if (j == columnDictionary[K_ESCOMPASS_CLIENT.Resource.Display.TXT_HINSHITSU])
                                    {
                                        mFlg = true;
                                    }
                                    else if (j == columnDictionary[K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAKAKU_LEVEL_INSHO])
                                    {
                                        mFlg = true;
                                    }
                                }

                                if (!mFlg)
                                {
                                    cellInfo = convertCsvData(cellInfo);
                                }

                                // A comma follows every field except the last, so 11 columns give
                                // 10 commas per line and no trailing separator.
                                if (j < columnDictionary.Count() - 1)
                                {
                                    cellInfo += ",";
                                }

                                viewDatas += cellInfo;
                            }
                            sysList.Add(viewDatas);

                            // viewDatas is cleared after each row so the next line starts empty.
                            viewDatas = string.Empty;
                        }

                        if (sysList == null)
                        {
                            return RET_OUTPUT.XLSX_OUTPUT_NG;
                        }

                        // Encoding.UTF8 writes a byte order mark at the start of the file, and
                        // WriteLine ends each line with the platform newline.
                        using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                        {
                            foreach (string lines in sysList)
                            {
                                sw.WriteLine(lines);
                            }
                            sw.Close();
                        }

                        tempFilepathCsv = tempDir.FullName + @"\MiddleFile.csv";
                    }
                    catch (Exception)
                    {
                        return RET_OUTPUT.XLSX_OUTPUT_NG;
                    }
                    finally
                    {
                        // The book reopened for reading is closed and the file stream is released
                        // whether the conversion succeeded or not.
                        xlsxCreator.CloseBook(true);
                        if (fs != null)
                        {
                            fs.Close();
                        }
                    }

                    if (string.IsNullOrEmpty(tempFilepathCsv))
                    {
                        return RET_OUTPUT.XLSX_OUTPUT_NG;
                    }

                    // 指定したファイル名で保存
                    File.Copy(tempFilepathCsv, sfd.FileName, true);

                    // 一時ファイルを削除
                    tempDir.Delete(true);
                    // Success is reported only after the CSV has been copied over the chosen path,
                    // replacing any existing file, and the temp directory has been removed.
                    return RET_OUTPUT.XLSX_OUTPUT_OK;
                }
                else
                {
                    return RET_OUTPUT.XLSX_OUTPUT_CANCEL;
                }
            }
            catch
            {
                // Any exception not handled inside, such as one from the dialog, the header
                // mapping, the copy or the delete, becomes NG.
                return RET_OUTPUT.XLSX_OUTPUT_NG;
            }
        }

        /// <summary>
        /// 特殊文字列の変換
        /// </summary>
        private string convertCsvData(string cellInfo)
        {
            // 初期化
            if (string.IsNullOrEmpty(cellInfo))
            {
                // Null and empty input both become an empty string, so the result is at least a
                // pair of quotes.
                cellInfo = string.Empty;
            }

            // ダブルクォートを変換
            if (cellInfo.IndexOf(DOUBLE_QUOTATION) >= 0)
            {
                // Embedded quotes are doubled, as CSV quoting requires: a"b becomes a""b.
                cellInfo = cellInfo.Replace(DOUBLE_QUOTATION, DOUBLE_QUOTATION_TWO);
            }

            // 改行コードExcel2013以前対応
            if (cellInfo.IndexOf("\r\n") >= 0)
            {
                // Only the CRLF pair is removed; a lone LF or CR stays inside the quoted field.
                // Trace: a"b, CRLF, c becomes a""b, CRLF, c, then a""bc, and finally "a""bc" after
                // quoting.
                cellInfo = cellInfo.Replace("\r\n", string.Empty);
            }

            // ダブルクォート付与
            return DOUBLE_QUOTATION + cellInfo + DOUBLE_QUOTATION;
        }

        /// <summary>
        /// CSVヘッダ列名リスト作成
        /// </summary>
        private void createColumnNameList()
        {
            // The list is rebuilt on every export. Its order fixes both the CSV column order and
            // the indices in columnDictionary. Each entry also needs a matching branch in
            // outputCsv's field selection, otherwise no value is written to that column.
            this.columnNameList = new List<string>();
            this.columnNameList.Add(K_ESCOMPASS_CLIENT.Resource.Display.TXT_HACHUSAKI_CD);
            this.columnNameList.Add(K_ESCOMPASS_CLIENT.Resource.Display.TXT_HACHUSAKI_NM);
            this.columnNameList.Add(K_ESCOMPASS_CLIENT.Resource.Display.TXT_TOKOSHA);
            this.columnNameList.Add(K_ESCOMPASS_CLIENT.Resource.Display.TXT_SOGO_HYOKA);
            this.columnNameList.Add(K_ESCOMPASS_CLIENT.Resource.Display.TXT_GYOSHU);
            this.columnNameList.Add(K_ESCOMPASS_CLIENT.Resource.Display.TXT_SENMONSEI);
            this.columnNameList.Add(K_ESCOMPASS_CLIENT.Resource.Display.TXT_JIGYOCHIIKI);
            this.columnNameList.Add(K_ESCOMPASS_CLIENT.Resource.Display.TXT_HINSHITSU);
            this.columnNameList.Add(K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAKAKU_LEVEL_INSHO);
            this.columnNameList.Add(K_ESCOMPASS_CLIENT.Resource.Display.TXT_COMMENT);
            this.columnNameList.Add(K_ESCOMPASS_CLIENT.Resource.Display.TXT_TOKOBI);
        }

        /// <summary>
        /// 削除ボタン押下時処理
        /// </summary>
        private async void delete_Click(object sender, RoutedEventArgs e)
        {
            // 複数選択
            if (this.hachusakiHyokaList.SelectedItems.Count != 1)
            {
                // Delete requires exactly one selected row; zero or several selections stop here,
                // before checkUserId reads SelectedItem.
                System.Windows.MessageBox.Show(@"発注先評価を1件選択してください。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_TOKO_SAKUJO, System.Windows.MessageBoxButton.OK, MessageBoxImage.Exclamation);

                return;
            }

            // 削除権限チェック
            if (!this.checkUserId())
            {
                // checkUserId decides whether the selected post may be changed, and the
                // confirmation appears only after it passes.
                System.Windows.MessageBox.Show(@"選択した投稿は削除できません。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_TOKO_SAKUJO, System.Windows.MessageBoxButton.OK, MessageBoxImage.Exclamation);

                return;
            }

            // 削除確認メッセージ表示
            MessageBoxResult result = System.Windows.MessageBox.Show(
                @"投稿を削除します。よろしいですか？"
              , K_ESCOMPASS_CLIENT.Resource.Display.DLG_DELETE_CHECK
              , System.Windows.MessageBoxButton.OKCancel, MessageBoxImage.Question);
            // Any answer other than OK, including closing the dialog, cancels without sending a
            // request.
            if (result != MessageBoxResult.OK)
            {
                return;
            }

            try
            {
                Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
                this.IsEnabled = false;
                // On failure the method returns inside the try, so the finally still re-enables
                // the window and clears the cursor.
                if (!await this.deleteHachusakiHyokaAsync())
                {
                    System.Windows.MessageBox.Show(@"投稿の削除に失敗しました。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_TOKO_SAKUJO, System.Windows.MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                System.Windows.MessageBox.Show(@"投稿を削除しました。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_TOKO_SAKUJO, System.Windows.MessageBoxButton.OK, MessageBoxImage.Information);

                // 再び検索
                if (!await setSearchHachusakiHyokaAsync())
                {
                    // After a successful delete the list is refreshed with the current
                    // kensakuJoken so the deleted row disappears. A failed refresh only reports an
                    // error, because the delete has already happened.
                    System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_011, K_ESCOMPASS_CLIENT.Resource.Display.DLG_GET_ERROR, System.Windows.MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            finally
            {
                this.IsEnabled = true;
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// 発注先評価削除処理
        /// </summary>
        private async Task<bool> deleteHachusakiHyokaAsync()
        {
            // 発注先評価削除
            var http = EsHttpClient.Instance;
            // Only the HACHUSAKI_HYOKA_NO value of the selected row is sent as the request body,
            // not the whole row.
            var response = await http.SendRequestAsync(this, "C030_BukenUpdate.svc/DeleteHachusakiHyoka"
                                                     , ((UdtHachusakiHyokaKensakuList)this.hachusakiHyokaList.SelectedItem).HACHUSAKI_HYOKA_NO.Value);
            var statusCode = ServiceUtility.GetStatus(response);
            // Only SERVICE_ERROR counts as failure; any other status is reported to the caller as
            // a successful delete.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C030_HACHUSAKI_DELETE)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C030_HACHUSAKI_DELETE), statusCode) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C030_HACHUSAKI_DELETE.SERVICE_ERROR)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 新規投稿ボタンを押下時処理
        /// </summary>
        private async void shinkiToko_Click(object sender, RoutedEventArgs e)
        {
            // 新規投稿画面
            C043_010_HachusakiHyokaUpdate c043 = new C043_010_HachusakiHyokaUpdate(null);
            // Passing null opens the update window with no existing post, while henshu_Click
            // passes a parameter that carries HACHUSAKI_HYOKA_NO.
            c043.Owner = this;
            // The list is refreshed only when the dialog returns true; cancelling or closing it
            // leaves the grid as it was.
            if (c043.ShowDialog() == true)
            {
                // 再び検索
                if (!await setSearchHachusakiHyokaAsync())
                {
                    System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_011, K_ESCOMPASS_CLIENT.Resource.Display.DLG_GET_ERROR, System.Windows.MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }

            return;
        }

        /// <summary>
        /// 編集ボタン押下時処理
        /// </summary>
        private async void henshu_Click(object sender, RoutedEventArgs e)
        {
            // 複数行選択
            if (this.hachusakiHyokaList.SelectedItems.Count != 1)
            {
                System.Windows.MessageBox.Show(@"発注先評価を1件選択してください。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_HACHUSAKI_HYOKA_HENSHU, System.Windows.MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // 編集権限チェック
            if (!checkUserId())
            {
                System.Windows.MessageBox.Show(@"選択した投稿は編集できません。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_HACHUSAKI_HYOKA_HENSHU, System.Windows.MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // 編集対象パラメータ作成
            UdtHachusakiHyoka d033Prm = new UdtHachusakiHyoka();
            // Only HACHUSAKI_HYOKA_NO is filled in here; the update window receives no other field
            // of the selected row.
            d033Prm.HACHUSAKI_HYOKA_NO = ((UdtHachusakiHyokaKensakuList)this.hachusakiHyokaList.SelectedItem).HACHUSAKI_HYOKA_NO;

            // 発注先評価編集画面
            C043_010_HachusakiHyokaUpdate c043 = new C043_010_HachusakiHyokaUpdate(d033Prm);
            c043.Owner = this;
            // As with a new post, the list is re-searched with the current conditions only when
            // the update window returns true.
            if (c043.ShowDialog() == true)
            {
                // 再び検索
                if (!await setSearchHachusakiHyokaAsync())
                {
                    System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_011, K_ESCOMPASS_CLIENT.Resource.Display.DLG_GET_ERROR, System.Windows.MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }

            return;
        }

        /// <summary>
        /// キャンセルボタン押下時処理
        /// </summary>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            // The window closes directly, without a confirmation and without touching the search
            // results.
            this.Close();

            return;
        }

        /// <summary>
        /// ユーザーIDと作成者IDの照合
        /// </summary>
        private bool checkUserId()
        {
            // 管理者権限者チェック
            if (((App)System.Windows.Application.Current).loginInfo.kengenKbn == 3)
            {
                // A kengenKbn of 3 allows edit and delete on any post, whoever posted it.
                return true;
            }

            // ログインユーザーと投稿者が一致していれば削除・編集可能
            if (((UdtHachusakiHyokaKensakuList)(this.hachusakiHyokaList.SelectedItem)).CREATE_LOGIN_ID == ((App)System.Windows.Application.Current).loginInfo.userId)
            {
                // Otherwise the selected row's CREATE_LOGIN_ID must equal the logged-in userId.
                // Callers confirm exactly one selection first, because SelectedItem is read here
                // directly.
                return true;
            }

            return false;
        }
    }
}
