/*
 * Collects output conditions for the buildings passed to the constructor and builds a
 * cost-comparison workbook from a template. On load, it fetches general numeric settings 200, 500
 * and 600 and the branch master, binds the settings to its text boxes and pre-ticks the branches
 * saved on the last run. output_Click validates the input, asks for a path and calls createFile.
 * createFile gathers each building's cost rows and contractor data, queries unit-price history for
 * each name/summary code pair, and fills sheet 0 with price blocks and sheet 1 with ratings and
 * comments. The finished file stays in the temporary folder held by tempDirectoryInfo until
 * output_Click copies it out and deletes the folder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C042_010_ChuosenTankaJoken.xaml の相互作用ロジック
    /// </summary>
    public partial class C042_010_ChuosenTankaJoken : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region 定数
        /// <summary>
        /// Width of one building's block on sheet 0. Building k occupies columns k*21 to k*21+20.
        /// The center-line price column sits at buildingCount*21+1, for example column 43 with two
        /// buildings. On sheet 1, GENKA_MITSUMORI_COLUMN - 21 is used as row 0.
        /// </summary>
        private const int GENKA_MITSUMORI_COLUMN = 21;
        private const int GENKA_MITSUMORI_ROW = 12;
        private const int MEISAI_START_ROW = 2;
        /// <summary>
        /// Offsets inside a building's block on sheet 0, added to blockIndex*21. For the second
        /// building, the unit price goes to column 21+15 = 36 and the amount to 21+18 = 39.
        /// </summary>
        private const int TEKIYO_COLUMN = 6;
        private const int SURYO_COLUMN = 12;
        private const int TANI_COLUMN = 14;
        private const int TANKA_COLUMN = 15;
        private const int KINGAKU_COLUMN = 18;
        /// <summary>
        /// On sheet 1 each building has two columns, and values go to column*2 + HYOKA_COLUMN - 1,
        /// the right-hand column of the pair. For the third building (index 2) that is column 5.
        /// </summary>
        private const int HYOKA_COLUMN = 2;
        private const int HYOKA_ROW = 15;
        private const int HYOKA_KIJUTU_COLUMN = 1;
        /// <summary>
        /// Row indexes on sheet 1 for the contractor's trade, business area and construction
        /// record, and for the overall, expertise, quality and price ratings.
        /// </summary>
        private const int GYOSHU_ROW = 2;
        private const int JIGYO_CHIIKI_ROW = 5;
        private const int SEKO_JISEKI_BUKEN_ROW = 6;
        private const int SOGO_HYOKA_ROW = 1;
        private const int SENMONSEI_ROW = 4;
        private const int HISHITU_ROW = 9;
        private const int KAKAKU_ROW = 10;
        /// <summary>
        /// The n-th comment of a building (counting from 0) goes to row BEFORE_COMMENT_ROW + n +
        /// COMMENT_ROW_NO, which is 11 + n. Rows are inserted only from the FIRST_COMMENT_NO-th
        /// comment onward, so the first comments reuse the template's own comment rows.
        /// </summary>
        private const int COMMENT_ROW_NO = 1;
        private const int FIRST_COMMENT_NO = 4;
        private const int BEFORE_COMMENT_ROW = 10;

        /// <summary>
        /// Height given to one text line. A cell with three lines needs 13.5 * 3 = 40.5, and the
        /// code only raises a row to such a value; it never lowers one.
        /// </summary>
        private const double DEFAULT_ROW_HEIGHT = 13.5;
        #endregion

        #region フィールド
        /// <summary>
        /// Buildings handed in by the caller. Each entry becomes one block on sheet 0 and one
        /// column pair on sheet 1, in list order.
        /// </summary>
        private readonly List<UdtBukenInf> outputBukenList;
        #endregion

        #region プロパティ
        /// <summary>チェック対象年数</summary>
        private UdtHanyoSuchiRet chuosenTankaTaishoNensu { get; set; }
        /// <summary>中央線掛率設定</summary>
        private UdtHanyoSuchiRet chuosenKakeritsuSet { get; set; }
        /// <summary>発注先評価対象年数</summary>
        private UdtHanyoSuchiRet hachusakiHyokaTaishoNensu { get; set; }
        /// <summary>データソース</summary>
        private List<UdtMeisaiTankaKingaku> dataSource { get; set; }
        /// <summary>
        /// Temporary folder holding the working copy of the template. createFile assigns it, and
        /// output_Click's finally block deletes it.
        /// </summary>
        private DirectoryInfo tempDirectoryInfo { get; set; }
        /// <summary>
        /// Workbook writer opened by createFile. Every Pos, Cell, row and column call acts on the
        /// sheet currently selected by SheetNo.
        /// </summary>
        private XlsxCreator excel { get; set; }

        #endregion

        #region 初期化
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public C042_010_ChuosenTankaJoken(List<UdtBukenInf> bukenIchiran)
        {
            InitializeComponent();
            // The list is only read later, when createFile runs after the output button is
            // pressed.
            outputBukenList = bukenIchiran;
        }
        /// <summary>
        /// ウィンドウの内容を設定する
        /// </summary>
        public override void setWindowText()
        {
            // Sets the window title and every label and button caption shown here from the Display
            // resources.
            Title = Display.WIN_C042_010;

            chuosenTanka.Content           = Display.TXT_CHUOSEN_TANKA;
            chuosenTankaKako.Content       = Display.TXT_KAKO;
            chuosenTankaNen.Content        = Display.TXT_NEN_TAISHO;
            chuosenKakeritsu.Content       = Display.TXT_CHUOSEN_KAKERITSU;
            chuosenKakeritsuSetei.Content  = Display.TXT_PERCENT_SETEI;

            hachusakiHyoka.Content         = Display.TXT_HACHUSAKI_HYOKA;
            hachusakiHyokaKako.Content     = Display.TXT_KAKO;
            hachusakiHyokaNen.Content      = Display.TXT_NEN_TAISHO;

            taishoBumon.Content            = Display.TXT_TAISHO_BUMON;

            output.Content                 = Display.BTN_OUTPUT;
            cancel.Content                 = Display.BTN_CANCEL;
        }
        /// <summary>
        /// Load handler. It fetches the numeric settings before the branch list, so the text boxes
        /// have their DataContext by the time the list appears. checkInputItem depends on that
        /// binding.
        /// </summary>
        private async void C042_010_Loaded( object sender, RoutedEventArgs e)
        {
            // Setting codes requested in one call. Each is picked out afterwards with
            // GetHanyoSuchi using sub-number 1.
            List<UdtHanyoSuchiPrm> suchiKbnList = new List<UdtHanyoSuchiPrm>();
            suchiKbnList.Add(new UdtHanyoSuchiPrm(200)); // 中央線掛率
            suchiKbnList.Add(new UdtHanyoSuchiPrm(500)); // 中央線単価検索年数
            suchiKbnList.Add(new UdtHanyoSuchiPrm(600)); // 発注先評価検索年数

            // 汎用数値取得
            var suchiRetList = await HanyoSuchiUtility.GetHanyoSuchiListAsync(this, suchiKbnList);

            if (suchiRetList != null)
            {
                // These fields and the DataContexts below are the same object instances. Whatever
                // the bound text boxes write back is therefore what createFile,
                // getHachusakiHyokaListAsync and getChuosenTanka later read.
                chuosenTankaTaishoNensu = HanyoSuchiUtility.GetHanyoSuchi(suchiRetList, 500, 1);

                chuosenKakeritsuSet = HanyoSuchiUtility.GetHanyoSuchi(suchiRetList, 200, 1);

                this.hachusakiHyokaTaishoNensu = HanyoSuchiUtility.GetHanyoSuchi(suchiRetList, 600, 1);

                // DataContext
                this.writeChuosenTanka.DataContext = chuosenTankaTaishoNensu;
                this.writeChuosenKakeritsu.DataContext = chuosenKakeritsuSet;
                this.writeHachusakiHyoka.DataContext = hachusakiHyokaTaishoNensu;
            }
            else
            {
                // A failed settings fetch is reported with the same message as a failed branch
                // fetch.
                MessageBox.Show(Message.EC042_001, Display.DLG_CHUOSEN_TANKA_JOKEN,
                                    MessageBoxButton.OK, MessageBoxImage.Error);
                Close();
            }

            var shitenList = await getShitenMaster();

            if (shitenList == null)
            {
                MessageBox.Show(Message.EC042_001, Display.DLG_CHUOSEN_TANKA_JOKEN,
                                    MessageBoxButton.OK, MessageBoxImage.Error);
                Close();
            }
            else
            {
                // Codes ticked on the last successful output. This is null before the first save,
                // so an empty list stands in and Contains stays usable.
                var lastSelectedTaishoBumon = Settings.Default.TAISHO_BUMON_LAST_SELECTED ?? new ArrayList();

                // 支店リストを作成
                List<VmCheckListShiten> checkList = new List<VmCheckListShiten>();

                VmCheckListShiten checkTemp = null;
                foreach (UdtMstShiten temp in shitenList)
                {
                    checkTemp = new VmCheckListShiten()
                    {
                        Name = temp.SHITEN_NM,
                        Code = temp.SHITEN_CD
                    };
                    // ArrayList.Contains uses object equality, so a branch is pre-ticked only when
                    // its code equals a value stored earlier from VmCheckListShiten.Code.
                    if (lastSelectedTaishoBumon.Contains(temp.SHITEN_CD))
                    {
                        checkTemp.IsSelected = true;
                    }
                    else
                    {
                        checkTemp.IsSelected = false;
                    }
                    checkList.Add(checkTemp);
                }

                // The check list is the source of SelectedItems, which checkInputItem, createFile
                // and the settings save all read.
                this.taishoBumonList.ItemsSource = checkList;
            }
        }
        /// <summary>
        /// 支店マスタ取得
        /// </summary>
        private async Task<IEnumerable<UdtMstShiten>> getShitenMaster()
        {
            //通信クラスインスタンス化
            EsHttpClient communication = EsHttpClient.Instance;
            // Fetches the complete branch list; no parameter is sent.
            HttpResponseMessage response = await communication.SendRequestAsync(this,
                                                           "K0A0_MstShiten.svc/GetMstShitenList");

            string status = ServiceUtility.GetStatus(response);

            // Enum.Parse throws if the status text is not a member name of the enum. An ERROR
            // status or a null body both give null, which the load handler reports as an error.
            // The body is deserialized once for the check and again for the return value.
            if ((ServiceStatusConstant.K0A0_MST_SHITEN)Enum.Parse(
                    typeof(ServiceStatusConstant.K0A0_MST_SHITEN), status) ==
                                                ServiceStatusConstant.K0A0_MST_SHITEN.ERROR ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtMstShiten>>(response) == null)
            {
                return null;
            }
            else
            {
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMstShiten>>(response);
            }
        }
        #endregion

        #region イベント
        /// <summary>
        /// Output button handler. It validates the input, asks for a path, builds the workbook in a
        /// temporary folder and copies it out. Then it stores the ticked branches and closes the
        /// window.
        /// </summary>
        private async void output_Click(object sender, RoutedEventArgs e)
        {
            // 入力チェック
            if (!checkInputItem())
            {
                // エラー
                MessageBox.Show(Message.EC042_002, Display.DLG_INPUT_CHECK,
                                    MessageBoxButton.OK, MessageBoxImage.Error);
                // Nothing has been created yet, so returning here leaves the window open for
                // correction.
                return;
            }
            // ファイルの名前を決めて保存する
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
            sfd.Filter = "EXCEL files (*.xlsx)|*.xlsx|All Files|*.*";
            // The default name is the fixed prefix plus today's date in yyyyMMdd form, passed
            // through FileUtility.UpdateFileNameZenkaku before it is offered.
            sfd.FileName = FileUtility.UpdateFileNameZenkaku(
                                        "原価比較表_" + DateTime.Now.ToString("yyyyMMdd", CultureInfo.CurrentCulture) + ".xlsx");

            //保存場所ダイアログ
            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                //ファイル作成
                FileInfo createdFile = null;
                try
                {
                    // In most failure paths createFile returns null after showing its own message,
                    // so a second, generic failure message follows here.
                    createdFile = await createFile();
                    //生成されたファイルが取得できない場合
                    if (createdFile == null)
                    {
                        MessageBox.Show(Message.EZ999_007, "出力失敗", MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    // Overwrites any existing file at the chosen path.
                    createdFile.CopyTo(sfd.FileName, true);

                    MessageBox.Show(Message.IZ999_004, "出力完了", MessageBoxButton.OK, MessageBoxImage.Information);
                }
                catch (Exception e1)
                {
                    // Catches failures of the copy and any exception that escapes createFile,
                    // appending the exception text to the message.
                    MessageBox.Show(Message.EZ999_007 + "\n" + e1.Message, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                finally
                {
                    try
                    {
                        // Runs on every path once the dialog was confirmed, including the early
                        // returns above. The empty catch absorbs any failure, for example when no
                        // temporary folder was assigned or createFile already deleted it.
                        tempDirectoryInfo.Delete(true);
                    }
                    catch
                    {
                        ;
                    }
                }
                // 前回選択された支店を保存する
                ArrayList lastSelectedTaishoBumon = new ArrayList();
                foreach (VmCheckListShiten temp in this.taishoBumonList.SelectedItems)
                {
                    lastSelectedTaishoBumon.Add(temp.Code);
                }
                Settings.Default.TAISHO_BUMON_LAST_SELECTED = lastSelectedTaishoBumon;
                // Persisting the codes lets the next load pre-tick the same branches.
                Settings.Default.Save();
                Close();
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// Excelの生成
        /// </summary>
        private async Task<FileInfo> createFile()
        {
            // 物件ごとの原価見積と発注先評価
            List<UdtGenkaHikaku> genkaMitsumoriAndHyoka = new List<UdtGenkaHikaku>();

            // 支店コード作成
            List<UdtShitenCd> cdList = new List<UdtShitenCd>();

            // The trimmed codes of the ticked branches restrict the unit-price history query
            // below. checkInputItem guarantees at least one.
            foreach (VmCheckListShiten temp in this.taishoBumonList.SelectedItems)
            {
                UdtShitenCd listTemp = new UdtShitenCd();

                listTemp.SHITEN_CD = ((string)temp.Code).Trim();
                cdList.Add(listTemp);
            }

            // All service data is gathered per building before the workbook is touched. Any failed
            // lookup shows a specific message and aborts the whole output with null.
            foreach (UdtBukenInf bukenInf in this.outputBukenList)
            {
                // 元データ作成
                UdtGenkaHikaku hikakuTemp = new UdtGenkaHikaku();
                hikakuTemp.BUKEN_INF = bukenInf;
                // BUKEN_NO is cast to int for the request. A null result means the service
                // reported ERROR or returned no body.
                hikakuTemp.GENKA_LIST = await getMeisaiGenkaHikakuListAsync((int)bukenInf.BUKEN_NO);

                if (hikakuTemp.GENKA_LIST == null)
                {
                    MessageBox.Show("原価見積の取得に失敗しました", Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return null;
                }

                // A building without a contractor code gets an empty contractor, no ratings and an
                // empty record string. Its sheet 0 header then shows only the unrated marker, and
                // its sheet 1 rating cells read 未評価.
                if (bukenInf.KYODO_KIGYOTAI_NM == null)
                {
                    hikakuTemp.HACHUSAKI = new UdtHachusaki();
                    hikakuTemp.HACHUSAKI_HYOKA_LIST = new List<UdtReadHachusakiHyokaListRet>();
                    hikakuTemp.SEKO_JISEKI_BUKEN = string.Empty;
                }
                else
                {
                    // KYODO_KIGYOTAI_NM is sent as the contractor code to all three lookups in
                    // this branch.
                    hikakuTemp.HACHUSAKI = await getHachusakiInfAsync(bukenInf.KYODO_KIGYOTAI_NM);

                    if (hikakuTemp.HACHUSAKI == null)
                    {
                        MessageBox.Show("発注先情報の取得に失敗しました。", Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        return null;
                    }

                    hikakuTemp.HACHUSAKI_HYOKA_LIST = await getHachusakiHyokaListAsync(bukenInf.KYODO_KIGYOTAI_NM);

                    if (hikakuTemp.HACHUSAKI_HYOKA_LIST == null)
                    {
                        MessageBox.Show("発注先評価の取得に失敗しました。", Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        return null;
                    }
                    // This returns null only when the service fails. A contractor with no records
                    // gets an empty string, which is not treated as an error.
                    hikakuTemp.SEKO_JISEKI_BUKEN = await setSekoJisekiBukenListAsync(bukenInf.KYODO_KIGYOTAI_NM);


                    if (hikakuTemp.SEKO_JISEKI_BUKEN == null)
                    {
                        MessageBox.Show("施工実績物件の取得に失敗しました。", Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        return null;
                    }
                }
                genkaMitsumoriAndHyoka.Add(hikakuTemp);
            }

            var spreadHinmokuListTemp = new List<UdtGenkaHikakuListRet>();

            foreach (UdtGenkaHikaku temp in genkaMitsumoriAndHyoka)
            {
                // Pools every building's rows so the distinct coded pairs can be found across all
                // buildings at once.
                spreadHinmokuListTemp = spreadHinmokuListTemp.Concat(temp.GENKA_LIST).ToList();
            }

            // Each distinct (MEISHO_CD, TEKIYO_CD) pair with both codes non-blank becomes one row
            // group on sheet 0, ordered by name code and then summary code. For example, rows
            // (B,1), (A,2), (A,1), (A,2) give groups (A,1), (A,2), (B,1). Rows missing either code
            // go to the uncoded section instead.
            List<UdtGenkaHikakuListRet> gm_row_combo = spreadHinmokuListTemp
                            .Where(x => !string.IsNullOrWhiteSpace(x.MEISHO_CD)) // 名称CDがnullでないもの
                            .Where(x => !string.IsNullOrWhiteSpace(x.TEKIYO_CD)) // 摘要CDがnullでないもの
                            .GroupBy(s => new { s.MEISHO_CD, s.TEKIYO_CD }) // 名称CDと摘要CDにてグループ化
                            .Select(g => g.FirstOrDefault())
                            .OrderBy(x => x.MEISHO_CD)
                            .ThenBy(x => x.TEKIYO_CD)
                            .ToList();

            FileInfo createdExcel = null;

            // 切片・傾きを取得
            List<UdtSepenKatamuki> SepenKatamukiInfo = new List<UdtSepenKatamuki>();

            // One history query per group, so the number of service calls grows with the number of
            // distinct pairs.
            foreach (UdtGenkaHikakuListRet meishoTekiyo in gm_row_combo)
            {
                // A bukenNo of -1 removes the building filter. The history therefore covers every
                // building in the ticked branches within the year count from setting 500.
                WsReadMeisaiTankaKingakuPrm prm = new WsReadMeisaiTankaKingakuPrm();

                // 物件番号の条件なし
                prm.bukenNo = -1;

                // 対象年数
                prm.taishoNensu = (int?)this.chuosenTankaTaishoNensu.HANYO_SHUCHI_1_VAL;

                // 名称摘用コードリスト
                List<UdtMeishoTekiyoPrm> udtMeishoTekiyoList = new List<UdtMeishoTekiyoPrm>();
                // Each request carries exactly one code pair, the pair of the current group.
                UdtMeishoTekiyoPrm udtMeishoTekiyoTemp = new UdtMeishoTekiyoPrm();
                udtMeishoTekiyoTemp.MEISHO_CD = meishoTekiyo.MEISHO_CD;
                udtMeishoTekiyoTemp.TEKIYO_CD = meishoTekiyo.TEKIYO_CD;
                udtMeishoTekiyoList.Add(udtMeishoTekiyoTemp);
                prm.udtMeishoTekiyoPrm = udtMeishoTekiyoList;

                //支店コード
                prm.udtShitenCd = cdList;

                IEnumerable<UdtMeisaiTankaKingaku> meisaiTankaKingakuListTemp
                                = await this.getMeisaiTankaKingakuAsync(prm);

                // 取得レコードがない場合ゼロで登録する
                // 存在する場合はそのまま登録する
                if (meisaiTankaKingakuListTemp.Count() == 0)
                {
                    UdtSepenKatamuki SepenKatamukiKingakuListTemp = new UdtSepenKatamuki();
                    SepenKatamukiKingakuListTemp.MEISHO_CD = meishoTekiyo.MEISHO_CD;
                    SepenKatamukiKingakuListTemp.TEKIYO_CD = meishoTekiyo.TEKIYO_CD;
                    SepenKatamukiKingakuListTemp.SEPEN = null;
                    SepenKatamukiKingakuListTemp.KATAMUKI = null;
                    SepenKatamukiInfo.Add(SepenKatamukiKingakuListTemp);
                }
                else
                {
                    
                    // Only rows with MOTOTEI_KBN equal to 0 feed the intercept and slope
                    // calculation.
                    var orderedRows = //原価明細の金額を取得する
                        meisaiTankaKingakuListTemp.Where(x => x.MOTOTEI_KBN == 0)
                                                    .ToList();
                    // The intercept and slope may come back null or NaN. The writing loop turns
                    // either case into a center-line price of 0.
                    UdtSepenKatamuki sepenKatamuki = SeppenKatanukiUtility.getSepenKatamuki(orderedRows, 0);
                    // The rows carry no codes; the lookup below finds the entry by these.
                    sepenKatamuki.MEISHO_CD = meishoTekiyo.MEISHO_CD;
                    sepenKatamuki.TEKIYO_CD = meishoTekiyo.TEKIYO_CD;
                    SepenKatamukiInfo.Add(sepenKatamuki);
                }
            }

            // Name list 8790 supplies the labels shown next to rounded rating averages.
            var udtSopKbn = new List<UdtHanyoNamePrm>();

            udtSopKbn.Add(new UdtHanyoNamePrm(8790));
            var udtSopRslts = await getHanyoNameListAsync(udtSopKbn);

            // If the list cannot be loaded or is empty, createFile returns null without a message
            // of its own, and output_Click shows the generic failure.
            if (udtSopRslts == null) { return null; }

            var udtSops = HanyoNameUtility.GetHanyoNameList(udtSopRslts, 8790, true).ToList();

            if (udtSops.Count() <= 0) { return null; }
            
            // The writer is created only after all service data is in hand, so the failures above
            // leave no workbook or temporary folder behind.
            excel = new XlsxCreator();
            excel.Keyword = "YOUR_EXCELCREATOR_KEYWORD";
            
            try
            {
                // The template path is the executable's folder combined with the TEMPLATE_PATH
                // setting and the fixed template name. GetFullPath then normalizes it so relative
                // segments resolve.
                string dirPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

                dirPath = Path.Combine(dirPath, Settings.Default.TEMPLATE_PATH, "原価比較表.xlsx");
                dirPath = Path.GetFullPath(dirPath);

                FileInfo baseExcelInfo = new FileInfo(dirPath);

                // 雛型が存在しない場合終了
                if (!baseExcelInfo.Exists)
                {
                    MessageBox.Show(Message.EZ999_009, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return null;

                }

                // 一時フォルダを作成する
                this.tempDirectoryInfo = FileUtility.CreateTempDirectory();

                // 一時フォルダの作成に失敗
                if (tempDirectoryInfo == null)
                {
                    MessageBox.Show(Message.EZ999_007, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return null;
                }

                // 一時フォルダに雛型をコピーする
                string output = Path.Combine(this.tempDirectoryInfo.FullName, baseExcelInfo.Name);
                // Works on a copy inside the temporary folder, so the template file itself is not
                // opened for writing.
                baseExcelInfo.CopyTo(output, true);

                createdExcel = new FileInfo(output);

                // Opening errors are reported through ErrorNo rather than as an exception, hence
                // the explicit check.
                excel.OpenBook(output, string.Empty);

                if (this.excel.ErrorNo != ErrorNo.NoError)
                {
                    MessageBox.Show(Message.EZ999_010, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    try
                    {
                        // Deletes the folder at once. output_Click's finally tries again, and its
                        // empty catch absorbs the resulting error.
                        tempDirectoryInfo.Delete(true);
                    }
                    catch
                    {
                        ;
                    }
                    return null;
                }
                // Sheet 0 holds the price comparison.
                excel.SheetNo = 0;
                // Each pass clones the first 21-column block. Its columns are copied one by one
                // and inserted from column 21, then cells from columns 0–20, rows 0–12 are pasted
                // over the inserted columns, and earlier clones shift right. Three buildings need
                // two passes and end with blocks starting at columns 0, 21 and 42.
                for (int bukenNo = 1; bukenNo < genkaMitsumoriAndHyoka.Count(); bukenNo++)
                {
                    int position = GENKA_MITSUMORI_COLUMN;
                    for (int columnNo = 0; columnNo < GENKA_MITSUMORI_COLUMN; columnNo++)
                    {
                        excel.ColumnCopy(columnNo);
                        excel.ColumnInsertCopied(position);
                        position++;
                    }
                    excel.Pos(0, 0, 20, 12).Copy();
                    excel.Pos(GENKA_MITSUMORI_COLUMN, 0, 41, 12).Paste();
                }

                // Row 0 of each block gets the contractor name, followed by either the unrated
                // marker or the rounded overall rating and its label.
                int column = 0;
                foreach (UdtGenkaHikaku genkaMitsumoriAndHyokaRecord in genkaMitsumoriAndHyoka)
                {
                    if (genkaMitsumoriAndHyokaRecord.HACHUSAKI_HYOKA_LIST.Count() == 0)
                    {
                        // メイン
                        excel.Pos(column * GENKA_MITSUMORI_COLUMN, 0).Value
                            = genkaMitsumoriAndHyokaRecord.HACHUSAKI.HACHUSAKI_NM + "　(未評価)";
                    }
                    else
                    {
                        // The average overall rating is rounded to one decimal with EffectiveDigit
                        // in ROUNDING mode, then rounded to an integer to pick the label from list
                        // 8790. Ratings 3, 4 and 4 average 3.67, shown as 3.7, and select the
                        // entry with code 4. If no entry has that code, First throws and the outer
                        // catch reports the failure.
                        var sogoHyokaAve =
                            (decimal?)genkaMitsumoriAndHyokaRecord.HACHUSAKI_HYOKA_LIST.Average(x => x.SOGO_HYOKA_KBN);
                        sogoHyokaAve = CommonUtility.EffectiveDigit(sogoHyokaAve, 1, CommonUtility.EFFECTIVE_TYPE.ROUNDING);
                        var hanyoWindows = udtSops.Where(x => x.HANYO_MEISHO_KBN
                                        == (int?)CommonUtility.EffectiveDigit(sogoHyokaAve, 0, CommonUtility.EFFECTIVE_TYPE.ROUNDING));

                        excel.Pos(column * GENKA_MITSUMORI_COLUMN, 0).Value
                            = genkaMitsumoriAndHyokaRecord.HACHUSAKI.HACHUSAKI_NM
                                + "　" + sogoHyokaAve.Value.ToString("F1")
                                + "　" + hanyoWindows.First().HANYO_NM;
                    }
                    column++;
                };

                // Header of the center-line column, in row 1 one column right of the last block.
                // It names the year count from setting 500.
                excel.Pos(genkaMitsumoriAndHyoka.Count() * GENKA_MITSUMORI_COLUMN + 1, 1).Value 
                    = "過去" + ((int)this.chuosenTankaTaishoNensu.HANYO_SHUCHI_1_VAL.Value).ToString() + "年中央線単価";
                // First detail row. Each group advances it by the number of rows that group used.
                int selectedPosi = 2;

                foreach (UdtGenkaHikakuListRet meishoTekiyo in gm_row_combo)
                {
                    // maxRow is the deepest row count any building has reached so far in this
                    // group. meisaiAve[i] holds, for the i-th row, how many buildings have such a
                    // row and the sum of their quantities.
                    int maxRow = 0;
                    // Restarts at the first building's block for every group.
                    column = 0;
                    // 名称摘要ごとに金額を集計
                    List<List<decimal>> meisaiAve = new List<List<decimal>>();

                    foreach (UdtGenkaHikaku genkaMitsumoriAndHyokaRecord in genkaMitsumoriAndHyoka)
                    {
                        // 原価見積取得
                        IEnumerable<UdtGenkaHikakuListRet> spreadList = genkaMitsumoriAndHyokaRecord.GENKA_LIST;
                        // 名称摘要が同じものを取得する
                        List<UdtGenkaHikakuListRet> listRowsTemp;

                        // This building's rows for the current pair. A building with none leaves
                        // its block blank in this group.
                        listRowsTemp = spreadList.Where(x => x.MEISHO_CD == meishoTekiyo.MEISHO_CD)
                            .Where(x => x.TEKIYO_CD == meishoTekiyo.TEKIYO_CD)
                            .ToList();

                        if (listRowsTemp.Count() > 0)
                        {
                            // Rows with the same unit price merge into one line with summed
                            // quantity and amount; the names and unit come from the first row.
                            // Prices 100, 100 and 120 with quantities 2, 3 and 1 become two lines,
                            // 100 × 5 and 120 × 1. Lines keep the order in which each price first
                            // appears.
                            var orederdRowsTemp
                            = listRowsTemp.GroupBy(x => x.MEISAI_TN)
                                            .Select(x => new { MeisaiNm = x.First().MEISAI_NM,
                                                               TekiyoNm = x.First().TEKIYO_NM,
                                                               SumSu = x.Sum(y => y.MEISAI_SU),
                                                               Tani = x.First().TANI_NM,
                                                               Tanka = x.Key,
                                                               SumKg = x.Sum(y => y.MEISAI_KG) }).ToList();

                            int rowNumTemp = 0;
                            foreach (var temp in orederdRowsTemp)
                            {
                                // When this building goes deeper than any earlier one, the current
                                // row is duplicated just below. Its cells are copied across every
                                // block and four columns beyond. This keeps one formatted spare
                                // row under the written area, which the next group or the total
                                // row then uses.
                                if (rowNumTemp + 1 > maxRow)
                                {
                                    excel.RowCopy(selectedPosi + rowNumTemp);
                                    excel.RowInsertCopied(selectedPosi + rowNumTemp + 1);
                                    excel.Pos(0, selectedPosi + rowNumTemp, genkaMitsumoriAndHyoka.Count() * GENKA_MITSUMORI_COLUMN + 4, selectedPosi + rowNumTemp).Copy();
                                    excel.Pos(0, selectedPosi + rowNumTemp + 1, genkaMitsumoriAndHyoka.Count() * GENKA_MITSUMORI_COLUMN + 4, selectedPosi + rowNumTemp+1).Paste();
                                }
                                // The name goes into the block's first column, and the summary and
                                // figures go at the offsets defined by the constants.
                                excel.Pos(column * GENKA_MITSUMORI_COLUMN, selectedPosi + rowNumTemp).Value = temp.MeisaiNm;

                                // Multi-line names raise the whole row to 13.5 per line, but only
                                // when that is taller than the current height, so the tallest cell
                                // in the row decides.
                                int meishoCount = getLineNum(temp.MeisaiNm);
                                if (meishoCount > 1)
                                {
                                    var meishoColumnName = ExcelUtility.Int2Alphabet(column * GENKA_MITSUMORI_COLUMN + 1);
                                    var counteA = excel.Pos(0, selectedPosi + rowNumTemp, genkaMitsumoriAndHyoka.Count() * GENKA_MITSUMORI_COLUMN + 1, selectedPosi + rowNumTemp).RowHeight;
                                    if ((DEFAULT_ROW_HEIGHT * meishoCount) > counteA)
                                    {
                                        excel.Pos(0, selectedPosi + rowNumTemp, genkaMitsumoriAndHyoka.Count() * GENKA_MITSUMORI_COLUMN + 1, selectedPosi + rowNumTemp).RowHeight = (DEFAULT_ROW_HEIGHT * meishoCount);
                                    }
                                }

                                // The summary text follows the same height rule, checked against
                                // the height the name may already have set.
                                excel.Pos(column * GENKA_MITSUMORI_COLUMN + TEKIYO_COLUMN, selectedPosi + rowNumTemp).Value = temp.TekiyoNm;
                                int tekiyoCount = getLineNum(temp.TekiyoNm);
                                if (tekiyoCount > 1)
                                {
                                    var tekiyoColumnName = ExcelUtility.Int2Alphabet(column * GENKA_MITSUMORI_COLUMN + TEKIYO_COLUMN + 1);
                                    var countB = excel.Pos(0, selectedPosi + rowNumTemp, genkaMitsumoriAndHyoka.Count() * GENKA_MITSUMORI_COLUMN + 1, selectedPosi + rowNumTemp).RowHeight;
                                    if ((DEFAULT_ROW_HEIGHT * tekiyoCount) > countB)
                                    {
                                        excel.Pos(0, selectedPosi + rowNumTemp, genkaMitsumoriAndHyoka.Count() * GENKA_MITSUMORI_COLUMN + 1, selectedPosi + rowNumTemp).RowHeight = (DEFAULT_ROW_HEIGHT * tekiyoCount);
                                    }
                                }

                                excel.Pos(column * GENKA_MITSUMORI_COLUMN + SURYO_COLUMN, selectedPosi + rowNumTemp).Value = temp.SumSu;
                                excel.Pos(column * GENKA_MITSUMORI_COLUMN + TANI_COLUMN, selectedPosi + rowNumTemp).Value = temp.Tani;
                                excel.Pos(column * GENKA_MITSUMORI_COLUMN + TANKA_COLUMN, selectedPosi + rowNumTemp).Value = temp.Tanka;
                                // Unit price and amount are written as numbers, so the minimum
                                // scan below and the SUM formula can use them.
                                excel.Pos(column * GENKA_MITSUMORI_COLUMN + KINGAKU_COLUMN, selectedPosi + rowNumTemp).Value = temp.SumKg;
                                rowNumTemp++; // 処理済みの行を追加

                                // [0]:件数、[1]:数量合計
                                if (rowNumTemp <= maxRow)
                                {
                                    meisaiAve[rowNumTemp - 1][0] ++;
                                    meisaiAve[rowNumTemp - 1][1] += temp.SumSu;
                                }
                                else
                                {
                                    // A new deepest row starts its tally with one building.
                                    // Building A with quantities 5 and 1 plus building B with 3
                                    // give [[2, 8], [1, 1]] and maxRow 2.
                                    maxRow = rowNumTemp;
                                    meisaiAve.Add(new List<decimal> { 1, temp.SumSu });
                                    
                                }

                                
                            }
                        }
                        // Moves to the next building's block whether or not that building had rows
                        // for this pair.
                        column++;
                    }
                    // For each row of the group, this finds the lowest unit price among the blocks
                    // that have a value there and marks it red, ties included. Prices 120, 100 and
                    // 100 mark the second and third blocks. Nothing is marked when only one block
                    // has a price there.
                    for (int rowNum = 0; rowNum < maxRow; rowNum++)
                    {
                        int countTemp = 0;
                        double temp = 0;
                        List<int> min = new List<int>();
                        for (int columnNum = 0; columnNum < column; columnNum++)
                        {
                             if(excel.Pos(columnNum * GENKA_MITSUMORI_COLUMN + TANKA_COLUMN, selectedPosi + rowNum).Value != null)
                            {
                                 countTemp++;
                                // A running value of 0 means no minimum has been seen yet, so a
                                // zero price is replaced by the next price found.
                                if (excel.Pos(columnNum * GENKA_MITSUMORI_COLUMN + TANKA_COLUMN, selectedPosi + rowNum).Double < temp
                                    || temp == 0)
                                {
                                    temp = excel.Pos(columnNum * GENKA_MITSUMORI_COLUMN + TANKA_COLUMN, selectedPosi + rowNum).Double;
                                    min = new List<int>() { columnNum };
                                }
                                else if (excel.Pos(columnNum * GENKA_MITSUMORI_COLUMN + TANKA_COLUMN, selectedPosi + rowNum).Double == temp)
                                {
                                    min.Add(columnNum);
                                }
                            }                            
                        }

                        if (countTemp > 1)
                        {
                            foreach(int flg in min)
                            {
                                excel.Pos(flg * GENKA_MITSUMORI_COLUMN + TANKA_COLUMN, selectedPosi + rowNum).Attr.FontColor = Color.Red;
                            }
                        }
                    }
                    int meisaiCount = 0;
                    // Writes one center-line price per row of the group, in the column after the
                    // last block. It uses the pair's intercept and slope and that row's average
                    // quantity; for [2, 8] the quantity passed is 8 / 2 = 4.
                    foreach (List<decimal> mean in meisaiAve)
                    {
                        List<UdtSepenKatamuki> sepenKatamukiLisTemp
                                            = SepenKatamukiInfo.Where(x => x.MEISHO_CD == meishoTekiyo.MEISHO_CD)
                                                            .Where(x => x.TEKIYO_CD == meishoTekiyo.TEKIYO_CD)
                                                            .ToList();

                        // createFile added exactly one entry per pair, so First finds it.
                        UdtSepenKatamuki sepenKatamukiTemp = sepenKatamukiLisTemp.Where(x => x.MEISHO_CD == meishoTekiyo.MEISHO_CD)
                                                            .Where(x => x.TEKIYO_CD == meishoTekiyo.TEKIYO_CD)
                                                            .First();
                        if (mean[0] == 0)
                        {
                            excel.Pos(genkaMitsumoriAndHyoka.Count() * GENKA_MITSUMORI_COLUMN + 1, selectedPosi + meisaiCount).Value = 0;
                        }
                        else
                        {
                            // Null or NaN coefficients, as well as an empty history, all produce 0
                            // instead of a computed price.
                            if (sepenKatamukiTemp.SEPEN == null
                                || sepenKatamukiTemp.KATAMUKI == null)
                            {
                                excel.Pos(genkaMitsumoriAndHyoka.Count() * GENKA_MITSUMORI_COLUMN + 1, selectedPosi + meisaiCount).Value = 0;
                            }
                            else if (double.IsNaN((double)sepenKatamukiTemp.SEPEN)
                                || double.IsNaN((double)sepenKatamukiTemp.KATAMUKI))
                            {
                                excel.Pos(genkaMitsumoriAndHyoka.Count() * GENKA_MITSUMORI_COLUMN + 1, selectedPosi + meisaiCount).Value = 0;
                            }
                            else
                            {
                                excel.Pos(genkaMitsumoriAndHyoka.Count() * GENKA_MITSUMORI_COLUMN + 1, selectedPosi + meisaiCount).Value = getChuosenTanka(sepenKatamukiTemp, (double)(mean[1] / mean[0]));
                            }
                        }
                        meisaiCount ++;
                    }
                    // The next group starts right after this group's deepest row, on the spare row
                    // left by the last insertion.
                    selectedPosi = maxRow + selectedPosi;
                }

                //比較出来ない工事
                bool flg_hikaku = false;
                foreach (UdtGenkaHikaku genkaMitsumoriAndHyokaRecord in genkaMitsumoriAndHyoka)
                {
                    IEnumerable<UdtGenkaHikakuListRet> spreadList = genkaMitsumoriAndHyokaRecord.GENKA_LIST;
                    // 名称が入力されていないもの
                    if (spreadList.Where(x => string.IsNullOrWhiteSpace(x.MEISHO_CD)).Count() > 0)
                    {
                        flg_hikaku = true;
                        break;
                    }
                    if (spreadList.Where(x => string.IsNullOrWhiteSpace(x.TEKIYO_CD)).Count() > 0)
                    {
                        flg_hikaku = true;
                        break;
                    }
                }
                if (flg_hikaku)
                {
                    // Adds a separator row labelled in column 0, keeping the same spare-row
                    // pattern as the groups above.
                    excel.RowCopy(selectedPosi);
                    excel.RowInsertCopied(selectedPosi + 1);
                    excel.Pos(0, selectedPosi, genkaMitsumoriAndHyoka.Count() * GENKA_MITSUMORI_COLUMN + 4, selectedPosi).Copy();
                    excel.Pos(0, selectedPosi + 1, genkaMitsumoriAndHyoka.Count() * GENKA_MITSUMORI_COLUMN + 4, selectedPosi + 1).Paste();
                    excel.Pos(0, selectedPosi).Value = "＜以下、コード未入力＞";
                    selectedPosi ++;
                    int temColumn = 0;
                    foreach (UdtGenkaHikaku genkaMitsumoriAndHyokaRecord in genkaMitsumoriAndHyoka)
                    {

                        IEnumerable<UdtGenkaHikakuListRet> spreadList = genkaMitsumoriAndHyokaRecord.GENKA_LIST;
                        // Lists the blank-name rows, plus the rows whose summary code is blank but
                        // whose name code is present, so a row missing both codes appears once.
                        // These rows are written as they are, without merging by price.
                        IEnumerable<UdtGenkaHikakuListRet> meishoNullRows
                                            = spreadList.Where(x => string.IsNullOrWhiteSpace(x.MEISHO_CD));
                        IEnumerable<UdtGenkaHikakuListRet> tekiNullRows
                                            = spreadList.Where(x => string.IsNullOrWhiteSpace(x.TEKIYO_CD));
                        IEnumerable<UdtGenkaHikakuListRet> checkTemp = tekiNullRows.Where(x => !string.IsNullOrWhiteSpace(x.MEISHO_CD));
                        IEnumerable<UdtGenkaHikakuListRet> nonMeishoTekiyoRows = meishoNullRows.Concat(checkTemp);
                        // Rows are written one below another under the separator. Each building's
                        // rows go in its own block, after the rows of the buildings before it.
                        foreach (UdtGenkaHikakuListRet row in nonMeishoTekiyoRows)
                        {
                                excel.RowCopy(selectedPosi);
                                excel.RowInsertCopied(selectedPosi + 1);
                                excel.Pos(0, selectedPosi, genkaMitsumoriAndHyoka.Count() * GENKA_MITSUMORI_COLUMN + 4, selectedPosi).Copy();
                                excel.Pos(0, selectedPosi + 1, genkaMitsumoriAndHyoka.Count() * GENKA_MITSUMORI_COLUMN + 4, selectedPosi + 1).Paste();
                                excel.Pos(temColumn * GENKA_MITSUMORI_COLUMN, selectedPosi).Value = row.MEISAI_NM;
                                int meishoCount = getLineNum(row.MEISAI_NM);
                                if (meishoCount > 1)
                                {
                                    var meishoColumnName = ExcelUtility.Int2Alphabet(temColumn * GENKA_MITSUMORI_COLUMN + 1);
                                    var counteA = excel.Pos(0, selectedPosi, genkaMitsumoriAndHyoka.Count() * GENKA_MITSUMORI_COLUMN + 1, selectedPosi).RowHeight;
                                    if ((DEFAULT_ROW_HEIGHT * meishoCount) > counteA)
                                    {
                                        excel.Pos(0, selectedPosi, genkaMitsumoriAndHyoka.Count() * GENKA_MITSUMORI_COLUMN + 1, selectedPosi).RowHeight = (DEFAULT_ROW_HEIGHT * meishoCount);
                                    }
                                }

                                excel.Pos(temColumn * GENKA_MITSUMORI_COLUMN + TEKIYO_COLUMN, selectedPosi).Value = row.TEKIYO_NM;
                                int tekiyoCount = getLineNum(row.TEKIYO_NM);
                                if (tekiyoCount > 1)
                                {
                                    var tekiyoColumnName = ExcelUtility.Int2Alphabet(temColumn * GENKA_MITSUMORI_COLUMN + TEKIYO_COLUMN + 1);
                                    var countB = excel.Pos(0, selectedPosi, genkaMitsumoriAndHyoka.Count() * GENKA_MITSUMORI_COLUMN + 1, selectedPosi).RowHeight;
                                    if ((DEFAULT_ROW_HEIGHT * tekiyoCount) > countB)
                                    {
                                        excel.Pos(0, selectedPosi, genkaMitsumoriAndHyoka.Count() * GENKA_MITSUMORI_COLUMN + 1, selectedPosi).RowHeight = (DEFAULT_ROW_HEIGHT * tekiyoCount);
                                    }
                                }

                                excel.Pos(temColumn * GENKA_MITSUMORI_COLUMN + SURYO_COLUMN, selectedPosi).Value = row.MEISAI_SU;
                                excel.Pos(temColumn * GENKA_MITSUMORI_COLUMN + TANI_COLUMN, selectedPosi).Value = row.TANI_NM;
                                excel.Pos(temColumn * GENKA_MITSUMORI_COLUMN + TANKA_COLUMN, selectedPosi).Value = row.MEISAI_TN;
                                excel.Pos(temColumn * GENKA_MITSUMORI_COLUMN + KINGAKU_COLUMN, selectedPosi).Value = row.MEISAI_KG;
                                selectedPosi++;
                            }
                        temColumn ++;
                    }
                }

                // The spare row at selectedPosi becomes the total row. Each block's amount column
                // gets a SUM from sheet row 3, which is detail index 2, through row selectedPosi,
                // which is the last detail row. Detail indexes 2–4 give selectedPosi 5 and the
                // range rows 3 to 5. Column indexes are passed to Int2Alphabet plus one.
                for (int rowsNum = 0; rowsNum < genkaMitsumoriAndHyoka.Count(); rowsNum++)
                {
                    string sumA = "=SUM("
                            + ExcelUtility.Int2Alphabet(rowsNum * GENKA_MITSUMORI_COLUMN + KINGAKU_COLUMN + 1) + "3:"
                            + ExcelUtility.Int2Alphabet(rowsNum * GENKA_MITSUMORI_COLUMN + KINGAKU_COLUMN + 1) + selectedPosi + ")";

                    excel.Pos(rowsNum * GENKA_MITSUMORI_COLUMN + KINGAKU_COLUMN, selectedPosi).Value = sumA;
                }

                // Double bottom border under the total row across all blocks, stopping before the
                // center-line column.
                excel.Pos(0, selectedPosi, GENKA_MITSUMORI_COLUMN * genkaMitsumoriAndHyoka.Count() - 1, selectedPosi).Attr.LineBottom(BorderStyle.Double, xlColor.Black);

                // Sheet 1 holds contractor details, ratings and comments, two columns per
                // building.
                excel.SheetNo = 1;

                // Same cloning as on sheet 0, for a two-column block. Columns 0 and 1 are inserted
                // at 2, and cells from rows 0–15 are pasted over them, once for each building
                // after the first.
                for (int bukenNo = 1; bukenNo < genkaMitsumoriAndHyoka.Count(); bukenNo++)
                {
                    int position = 2;
                    for (int columnNo = 0; columnNo < 2; columnNo++)
                    {
                        excel.ColumnCopy(columnNo);
                        excel.ColumnInsertCopied(position);
                        position++;
                    }
                    excel.Pos(0, 0, 1, 15).Copy();
                    excel.Pos(2, 0, 3, 15).Paste();
                }
                column = 0;
                // Largest comment count over all buildings so far. It decides when rows must be
                // inserted and how far the merge and border below reach.
                int beforeCommantMax = 0;
                foreach (UdtGenkaHikaku genkaMitsumoriAndHyokaRecord in genkaMitsumoriAndHyoka)
                {
                    // GENKA_MITSUMORI_COLUMN - 21 is row 0, so the contractor name lands in the
                    // left column of the pair, in the top row.
                    excel.Pos(column * 2, GENKA_MITSUMORI_COLUMN - 21).Value
                        = genkaMitsumoriAndHyokaRecord.HACHUSAKI.HACHUSAKI_NM;
                    // Trade, business area and construction record go in the right-hand column of
                    // the pair.
                    excel.Pos(column * 2 + HYOKA_COLUMN - 1, GYOSHU_ROW).Value
                        = genkaMitsumoriAndHyokaRecord.HACHUSAKI.GYOSHU_NM;
                    excel.Pos(column * 2 + HYOKA_COLUMN - 1, JIGYO_CHIIKI_ROW).Value
                        = genkaMitsumoriAndHyokaRecord.HACHUSAKI.JIGYOCHIIKI_NM;

                    //施工実績物件
                    excel.Pos(column * 2 + HYOKA_COLUMN - 1, SEKO_JISEKI_BUKEN_ROW).Value
                        = genkaMitsumoriAndHyokaRecord.SEKO_JISEKI_BUKEN;

                    // 発注先評価
                    if (genkaMitsumoriAndHyokaRecord.HACHUSAKI_HYOKA_LIST.Count() == 0)
                    {
                        // 評価の記述
                        excel.Pos(column * 2 + HYOKA_COLUMN - 1, SOGO_HYOKA_ROW).Value
                                = "未評価";
                        excel.Pos(column * 2 + HYOKA_COLUMN - 1, SENMONSEI_ROW).Value
                                = "未評価";
                        excel.Pos(column * 2 + HYOKA_COLUMN - 1, HISHITU_ROW).Value
                                = "未評価";
                        excel.Pos(column * 2 + HYOKA_COLUMN - 1, KAKAKU_ROW).Value
                                = "未評価";
                    }
                    else
                    {
                        // Each of the four ratings is averaged, shown with one decimal and
                        // labelled from list 8790 by its rounded integer, as in the sheet 0
                        // header. A code without a label throws into the outer catch.
                        var sogoHyokaAve =
                                    (decimal?)genkaMitsumoriAndHyokaRecord.HACHUSAKI_HYOKA_LIST.Average(x => x.SOGO_HYOKA_KBN);
                                        sogoHyokaAve = CommonUtility.EffectiveDigit(sogoHyokaAve, 1, CommonUtility.EFFECTIVE_TYPE.ROUNDING);
                        var sogoHyokaWindows = udtSops.Where(x => x.HANYO_MEISHO_KBN
                                    == (int?)CommonUtility.EffectiveDigit(sogoHyokaAve, 0, CommonUtility.EFFECTIVE_TYPE.ROUNDING));
                        excel.Pos(column * 2 + HYOKA_COLUMN - 1, SOGO_HYOKA_ROW).Value
                                = sogoHyokaAve.Value.ToString("F1")
                                    + "　" + sogoHyokaWindows.First().HANYO_NM;

                        var senmonHyokaAve =
                                            (decimal?)genkaMitsumoriAndHyokaRecord.HACHUSAKI_HYOKA_LIST.Average(x => x.SENMONSEI_HYOKA_KBN);
                                        senmonHyokaAve = CommonUtility.EffectiveDigit(senmonHyokaAve, 1, CommonUtility.EFFECTIVE_TYPE.ROUNDING);
                        var senmonWindows = udtSops.Where(x => x.HANYO_MEISHO_KBN
                                    == (int?)CommonUtility.EffectiveDigit(senmonHyokaAve, 0, CommonUtility.EFFECTIVE_TYPE.ROUNDING));

                        excel.Pos(column * 2 + HYOKA_COLUMN - 1, SENMONSEI_ROW).Value
                                = senmonHyokaAve.Value.ToString("F1")
                                    + "　" + senmonWindows.First().HANYO_NM;

                        var hinshituHyokaAve =
                                                (decimal?)genkaMitsumoriAndHyokaRecord.HACHUSAKI_HYOKA_LIST.Average(x => x.HINSHITSU_HYOKA_KBN);
                                            hinshituHyokaAve = CommonUtility.EffectiveDigit(hinshituHyokaAve, 1, CommonUtility.EFFECTIVE_TYPE.ROUNDING);
                        var hinshituWindows = udtSops.Where(x => x.HANYO_MEISHO_KBN
                                    == (int?)CommonUtility.EffectiveDigit(hinshituHyokaAve, 0, CommonUtility.EFFECTIVE_TYPE.ROUNDING));
                        excel.Pos(column * 2 + HYOKA_COLUMN - 1, HISHITU_ROW).Value
                                = hinshituHyokaAve.Value.ToString("F1")
                                    + "　" + hinshituWindows.First().HANYO_NM;

                        var kakakuHyokaAve =
                                                (decimal?)genkaMitsumoriAndHyokaRecord.HACHUSAKI_HYOKA_LIST.Average(x => x.KAKAKU_HYOKA_KBN);
                                            kakakuHyokaAve = CommonUtility.EffectiveDigit(kakakuHyokaAve, 1, CommonUtility.EFFECTIVE_TYPE.ROUNDING);
                        var kakakuWindows = udtSops.Where(x => x.HANYO_MEISHO_KBN
                                    == (int?)CommonUtility.EffectiveDigit(kakakuHyokaAve, 0, CommonUtility.EFFECTIVE_TYPE.ROUNDING));
                        excel.Pos(column * 2 + HYOKA_COLUMN - 1, KAKAKU_ROW).Value
                                = kakakuHyokaAve.Value.ToString("F1")
                                            + "　" + kakakuWindows.First().HANYO_NM;

                        // コメント欄
                        int beforeCommantNum = 0;
                        // Only non-empty comments take a row, so beforeCommantNum counts the
                        // comments written for this building. beforeCommantMax spans all
                        // buildings, so a row is inserted only when a building goes deeper than
                        // any building before it.
                        foreach (UdtReadHachusakiHyokaListRet tempRet in genkaMitsumoriAndHyokaRecord.HACHUSAKI_HYOKA_LIST)
                        {
                            // コメントが存在する場合
                            if (!String.IsNullOrEmpty(tempRet.HYOKA_COMMENT))
                            {
                                // データが発生した場合追加
                                if ((beforeCommantNum+1) >= FIRST_COMMENT_NO
                                    && (beforeCommantNum+1 > beforeCommantMax))
                                {
                                    // From the fourth comment onward, the row of the current
                                    // comment is duplicated below it, so one spare row stays under
                                    // the comment area. For a fourth comment, row 14 is copied and
                                    // inserted at 15 before the text is written to row 14.
                                    excel.RowCopy((BEFORE_COMMENT_ROW + beforeCommantNum + 1));
                                    excel.RowInsertCopied(BEFORE_COMMENT_ROW + beforeCommantNum + 1 +1);
                                    excel.Pos(0, BEFORE_COMMENT_ROW + beforeCommantNum + 1, genkaMitsumoriAndHyoka.Count() * 2, BEFORE_COMMENT_ROW + beforeCommantNum + 1).Copy();
                                    excel.Pos(0, BEFORE_COMMENT_ROW + beforeCommantNum + 1 + 1, genkaMitsumoriAndHyoka.Count() * 2, BEFORE_COMMENT_ROW + beforeCommantNum + 1 + 1).Paste();
                                }
                                // The text is the update date in brackets, then the comment, then
                                // the anonymous marker or the author's name in brackets. UPDATE_DT
                                // must have a value; otherwise the exception reaches the outer
                                // catch and the output ends.
                                string commentText = "(";
                                commentText = commentText + tempRet.UPDATE_DT.Value.ToString("yyyy/MM/dd") +  ")"; // 更新日
                                commentText = commentText + tempRet.HYOKA_COMMENT; // 評価コメント

                                // 登録時
                                if (tempRet.TOKUMEI_FLG.GetValueOrDefault(false))
                                {
                                    commentText = commentText + "(匿名投稿)";
                                }
                                else
                                {
                                    commentText = commentText + "(" + tempRet.CREATE_USER_NM + ")";
                                }

                                // Written in the right-hand column of the pair, at row 11 + n for
                                // the n-th written comment.
                                excel.Pos((2 * column + 1), (BEFORE_COMMENT_ROW + beforeCommantNum + COMMENT_ROW_NO))
                                // 入力したコメント
                                .Value = commentText;
                                // 前回のコメント数増加
                                beforeCommantNum++;
                                if (beforeCommantNum > beforeCommantMax)
                                {
                                    beforeCommantMax = beforeCommantNum;
                                }
                            }
                        }
                    }
                    // Each building's comments start again at row 11, so comment rows are shared
                    // across the column pairs.
                    column++;
                };
                // Four or more comments leave one spare row after the last one, which is deleted
                // here. With fewer comments, beforeCommantMax is raised to 4 so the merge and
                // border cover the template's comment rows 11 to 14.
                if (beforeCommantMax >= 4)
                {
                        excel.RowDelete((BEFORE_COMMENT_ROW + beforeCommantMax + 1), 1);
                }
                else
                {
                    beforeCommantMax = 4;
                }

                for (int columnNum = 0; columnNum < genkaMitsumoriAndHyoka.Count(); columnNum++)
                {
                    // Each building's left column is merged over the comment rows, from the point
                    // passed as row 11 to row 10 + beforeCommantMax.
                    var pointStart = ExcelUtility.Point2Alphabet(new System.Drawing.Point(2 * columnNum, 11));
                    var pointEnd = ExcelUtility.Point2Alphabet(new System.Drawing.Point(((2 * columnNum + 1) - 1), 10 + beforeCommantMax));
                    var pointString = pointStart + ":" + pointEnd;

                    excel.Cell(pointString).Attr.MergeCells = true;
                }


                // Double bottom border under the last comment row, across every column pair.
                excel.Pos(0, BEFORE_COMMENT_ROW + beforeCommantMax, 2 * genkaMitsumoriAndHyoka.Count() - 1, BEFORE_COMMENT_ROW + beforeCommantMax).Attr.LineBottom(BorderStyle.Double, xlColor.Black);


                // 再計算
                excel.InitFormulaAnswer = true;
                // CloseBook(true) saves the book. The saved file is then handed to
                // ExcelUtility.RecalcExcelFile so the SUM formulas written above carry computed
                // values.
                excel.CloseBook(true);

                ExcelUtility.RecalcExcelFile(createdExcel);

                // The returned file is still inside the temporary folder. output_Click copies it
                // out and then deletes the folder.
                return createdExcel;
            }
            catch (Exception)
            {
                // Any exception while writing ends here, including a label lookup with no match.
                // The temporary folder is left for output_Click's finally to remove.
                MessageBox.Show(Message.EC010_012, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }
        }

        /// <summary>
        /// 原価比較明細取得(物件番号から原価見積の明細を取得する)
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <returns>原価比較明細リスト</returns>
        private async Task<IEnumerable<UdtGenkaHikakuListRet>> getMeisaiGenkaHikakuListAsync(int bukenNo)
        {
            //通信クラスインスタンス化
            EsHttpClient communication = EsHttpClient.Instance;
            // Sends only the building number.
            HttpResponseMessage response
                 = await communication.SendRequestAsync(this,
                                                        "E015_UchiwakeMeisaiKensakuChikan.svc/GetMeisaiGenkaData", (Int32)bukenNo);
            // Only an ERROR status maps to null. Otherwise the deserialized list is returned, and
            // createFile treats a null list as a failure too.
            string status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.E015_GET_MEISAI_GENKA_DATA)Enum.Parse(
                    typeof(ServiceStatusConstant.E015_GET_MEISAI_GENKA_DATA), status) ==
                                   ServiceStatusConstant.E015_GET_MEISAI_GENKA_DATA.ERROR)
            {
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtGenkaHikakuListRet>>(response);
        }

        /// <summary>
        /// 明細摘要取得(名称摘要から値引きを除いた明細原価金額一覧を取得する)
        /// </summary>
        /// <param name="meishoTekiyo">名称・摘要が格納されたオブジェクト</param>
        /// <returns>原価見積情報</returns>
        private async Task<IEnumerable<UdtMeisaiTankaKingaku>> getMeisaiTankaKingakuAsync(
                                                    WsReadMeisaiTankaKingakuPrm meishoTekiyo)
        {
            //通信クラスインスタンス化
            EsHttpClient communication = EsHttpClient.Instance;
            // Sends the parameter object built in createFile: year count, one code pair, branch
            // codes and building number -1.
            HttpResponseMessage response = await communication.SendRequestAsync(this,
                                                           "E015_UchiwakeMeisaiKensakuChikan.svc/GetMeisaiTankaKingaku",
                                                                meishoTekiyo);

            // An ERROR status yields null. createFile counts the result directly, so it needs a
            // list here, which may be empty.
            string status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.E015_GET_MEISAI_TANKA_KINGAKU)Enum.Parse(
                    typeof(ServiceStatusConstant.E015_GET_MEISAI_TANKA_KINGAKU), status) ==
                                   ServiceStatusConstant.E015_GET_MEISAI_TANKA_KINGAKU.ERROR)
            {
                return null;
            }
            else
            {
                // 画面へ渡された引数オブジェクトを返します。
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMeisaiTankaKingaku>>(response);
            }
        }

        /// <summary>
        /// 発注先情報取得(発注先情報を取得する)
        /// </summary>
        /// <param name="HachusakiCd">発注先コード</param>
        /// <returns>発注先情報</returns>
        private async Task<UdtHachusaki> getHachusakiInfAsync(string HachusakiCd)
        {
            //通信クラスインスタンス化
            EsHttpClient communication = EsHttpClient.Instance;
            // The contractor code is sent as a plain string.
            HttpResponseMessage response = await communication.SendRequestAsync(this,
                                                           "C030_BukenUpdate.svc/ReadMstHachusaki",
                                                           HachusakiCd);

            string status = ServiceUtility.GetStatus(response);

            // Both ERROR and MIHAKKEN become null, so a contractor code with no master record
            // stops the output just like a failed call.
            if ((ServiceStatusConstant.C030_READ_MST_HACHUSAKI)Enum.Parse(
                    typeof(ServiceStatusConstant.C030_READ_MST_HACHUSAKI), status) ==
                                   ServiceStatusConstant.C030_READ_MST_HACHUSAKI.ERROR ||
                (ServiceStatusConstant.C030_READ_MST_HACHUSAKI)Enum.Parse(
                    typeof(ServiceStatusConstant.C030_READ_MST_HACHUSAKI), status) ==
                                   ServiceStatusConstant.C030_READ_MST_HACHUSAKI.MIHAKKEN)
            {
                return null;
            }
            else
            {
                // 画面へ渡された引数オブジェクトを返します。
                return ServiceUtility.GetResponseObject<UdtHachusaki>(response);
            }
        }

        /// <summary>
        /// 施工実績物件のListを作成
        /// </summary>
        /// <param name="HachusakiCd">発注先コード</param>
        /// <returns></returns>
        private async Task<string> setSekoJisekiBukenListAsync(string HachusakiCd)
        {
            // 施工実績物件一覧リスト を作り直す処理
            var sekoJisekiBukenList = await getSekoJisekiBukenListAsync(HachusakiCd);

            // A null list means the service failed; it is passed on as null so createFile aborts.
            // An empty list becomes an empty string, which createFile accepts.
            if (sekoJisekiBukenList == null)
            {
                return null;
            }
            else
            {
                if (sekoJisekiBukenList.Count() == 0)
                {
                    return "";
                }
                else
                {
                    // 売上日の新しい順に建物名を連結する
                    var sekoJisekiTatemonoListInf = sekoJisekiBukenList.OrderByDescending(x => x.URIAGE_DT).ToList();
                    string sekoJisekiTatemonoListStr = sekoJisekiTatemonoListInf.First().TATEMONO_NM; //1件目が必ず存在するので

                    // Building names are joined with 、, newest sale date first. For records A
                    // (older) and B (newer) the result is B、A.
                    for (int i = 1; i < sekoJisekiBukenList.Count(); i++)
                    {
                        sekoJisekiTatemonoListStr = sekoJisekiTatemonoListStr + "、" + sekoJisekiTatemonoListInf[i].TATEMONO_NM;
                    }

                    return sekoJisekiTatemonoListStr;
                }
            }
        }
        /// <summary>
        /// 発注先に対する施工実績の詳細の取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtSekoJisekiTatemono>> getSekoJisekiBukenListAsync(string HachusakiCd)
        {
            //通信クラスインスタンス化
            EsHttpClient communication = EsHttpClient.Instance;
            // Looks up the construction-record buildings for the contractor code. Only an ERROR
            // status maps to null.
            HttpResponseMessage response = await communication.SendRequestAsync(this,
                                                           "C030_BukenUpdate.svc/ReadMstTatemonoSekoJiseki",
                                                           HachusakiCd);

            string status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.C030_READ_SEKO_JISEKI_BUKEN)Enum.Parse(
                    typeof(ServiceStatusConstant.C030_READ_SEKO_JISEKI_BUKEN), status) ==
                                    ServiceStatusConstant.C030_READ_SEKO_JISEKI_BUKEN.ERROR)
            {
                return null;
            }
            else
            {
                // 画面へ渡された引数オブジェクトを返します。
                return ServiceUtility.GetResponseObject<IEnumerable<UdtSekoJisekiTatemono>>(response);
            }
        }

        /// <summary>
        /// 発注先評価検索一覧情報を検索する
        /// </summary>
        /// <param name="HachusakiCd"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtReadHachusakiHyokaListRet>> getHachusakiHyokaListAsync(String HachusakiCd)
        {
            //通信クラスインスタンス化
            EsHttpClient communication = EsHttpClient.Instance;
            WsHachusakiHyokaPrm prm = new WsHachusakiHyokaPrm();
            prm.HachusakiCd = HachusakiCd;
            // The evaluation window in years comes from setting 600, with the value currently held
            // by the bound object.
            prm.TaishoNensu = (int?)this.hachusakiHyokaTaishoNensu.HANYO_SHUCHI_1_VAL;

            HttpResponseMessage response = await communication.SendRequestAsync(this,
                                                           "E015_UchiwakeMeisaiKensakuChikan.svc/GetHachusakiHyokaList",
                                                           prm);
            string status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.E015_GET_HACHUSAKI_HYOKA_LIST)Enum.Parse(
                    typeof(ServiceStatusConstant.E015_GET_HACHUSAKI_HYOKA_LIST), status) ==
                                   ServiceStatusConstant.E015_GET_HACHUSAKI_HYOKA_LIST.ERROR)
            {
                return null;
            }
            // 画面へ渡された引数オブジェクトを返します。
            return ServiceUtility.GetResponseObject<IEnumerable<UdtReadHachusakiHyokaListRet>>(response);
        }

        /// <summary>
        /// 区分名マスタ情報を複数取得する
        /// </summary>
        /// <param name="kbnMeiList">区分名</param>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(
                                                                        IEnumerable<UdtHanyoNamePrm> kbnMeiList)
        {
            // Web送信用DataObject情報格納
            var dataObjectHanyoMeisho = new WsHanyoMeisho();

            // 一般汎用名称取得
            dataObjectHanyoMeisho.HanyoMeishoList = kbnMeiList;

            // オプションコードを設定します。
            dataObjectHanyoMeisho.OptionCd = KengenUtility.GetOptionCode();

            // 通信処理
            var communication = EsHttpClient.Instance;
            // The requested name-list codes are sent together with the option code from
            // KengenUtility.
            var response = await communication.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList",
                                                                dataObjectHanyoMeisho);

            // Only an ERROR status maps to null. createFile also stops when the list has no
            // entries for code 8790.
            var status = ServiceUtility.GetStatus(response);

            // サービスが失敗した場合はnullを返却
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(
                    typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST),
                    status) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ERROR)
            {
                return null;
            }
            else
            {
                // 正常終了の場合は、戻り値を格納して返却
                var dataObjectHanyoName
                    = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);

                return dataObjectHanyoName;
            }
        }

        /// <summary>
        /// 中央線単価の取得
        /// </summary>
        /// <param name="sepenKatamuki">切片・傾き</param>
        /// <param name="suryo">数量</param>
        private double getChuosenTanka(UdtSepenKatamuki sepenKatamuki,
                                                            double suryo)
        {
            // Guards the division below. A missing intercept or slope, or a slope times quantity
            // of exactly 1, which would make the denominator zero, gives 0.
            if (sepenKatamuki.KATAMUKI == null
                || sepenKatamuki.SEPEN == null
                || sepenKatamuki.KATAMUKI * suryo == 1)
            {
                return 0;
            }

            // 中央線単価を計算
            double outputChuosenTanka = (double)sepenKatamuki.SEPEN.Value * (double)(this.chuosenKakeritsuSet.HANYO_SHUCHI_1_VAL.Value)
                                        / (1 - (double)sepenKatamuki.KATAMUKI.Value * suryo);

            // The result is intercept × coefficient from setting 200 / (1 − slope × quantity).
            // Intercept 1000, coefficient 1.1, slope 0.01 and quantity 20 give 1000 × 1.1 / 0.8 =
            // 1375.
            return outputChuosenTanka;

        }



        #region 入力チェック
        /// <summary>
        /// 入力されたテキストボックスの値が存在するかどうかをチェックする
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        private Boolean checkInputItem()
        {
            // Reads the values back through DataContext, so the load handler must already have
            // bound them. Each year count must be present, positive and whole, so 0, -1 and 2.5
            // all fail.
            var meiChuosenTankaTaishoNensu = ((UdtHanyoSuchiRet)this.writeChuosenTanka.DataContext).HANYO_SHUCHI_1_VAL;
            if (meiChuosenTankaTaishoNensu == null
                || meiChuosenTankaTaishoNensu <= 0
                || meiChuosenTankaTaishoNensu != (int)meiChuosenTankaTaishoNensu)
            {
                return false;
            }

            // The contractor evaluation years from setting 600 follow the same rule.
            var meiHachusakiHyokaTaishoNensu = ((UdtHanyoSuchiRet)this.writeHachusakiHyoka.DataContext).HANYO_SHUCHI_1_VAL;
            if (meiHachusakiHyokaTaishoNensu == null
                || meiHachusakiHyokaTaishoNensu <= 0
                || meiHachusakiHyokaTaishoNensu != (int)meiHachusakiHyokaTaishoNensu)
            {
                return false;
            }

            // 対象部門が存在しない場合
            if(this.taishoBumonList.SelectedItems.Count == 0)
            {
                return false;
            }

            return true;
        }
        #endregion
        /// <summary>
        /// キャンセルボタンが押されたときの動き
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes without saving the branch selection.
            Close();
        }
        /// <summary>
        /// 行数をカウントする
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private int getLineNum(string str)
        {
            // Counts lines as the number of newline characters plus one, unless the text ends with
            // a newline. "a\nb" gives 2, and "a\nb\n" also gives 2. Null or empty text gives 0.
            if (String.IsNullOrEmpty(str))
            {
                return 0;
            }

            var count = str.Length;
            var lastIndex = 0;
            var lineNum = 0;
            for (var i = 0; i < count; i++)
            {
                if (str[i] == '\n')
                {
                    lineNum++;
                    lastIndex = i;
                }
            }
            // lastIndex starts at 0, so one-character text without a newline also returns 0.
            // Callers act only on results above 1, so results of 0 and 1 both leave the row height
            // unchanged.
            if (lastIndex == (count - 1))
            {
                return lineNum;
            }
            else
            {
                return lineNum + 1;
            }
        }
        #endregion

        #region テキストボックスの入力値を制限する
        /// <summary>
        /// 数値入力テキストのキー入力の制限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void intTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Lets Return, Tab and the digit keys on both the main row and the numeric pad pass
            // unchanged.
            switch (e.Key)
            {
                case Key.Return:

                    break;
                case Key.Tab:
                    break;
                case Key.D0:
                    break;
                case Key.D1:
                    break;
                case Key.D2:
                    break;
                case Key.D3:
                    break;
                case Key.D4:
                    break;
                case Key.D5:
                    break;
                case Key.D6:
                    break;
                case Key.D7:
                    break;
                case Key.D8:
                    break;
                case Key.D9:
                    break;
                case Key.NumPad0:
                    break;
                case Key.NumPad1:
                    break;
                case Key.NumPad2:
                    break;
                case Key.NumPad3:
                    break;
                case Key.NumPad4:
                    break;
                case Key.NumPad5:
                    break;
                case Key.NumPad6:
                    break;
                case Key.NumPad7:
                    break;
                case Key.NumPad8:
                    break;
                case Key.NumPad9:
                    break;
                default:
                    // Any other key, including Backspace, Delete, the arrow keys and the decimal
                    // point, is marked handled.
                    e.Handled = true;
                    break;
            }
        }
        #endregion
    }
}
