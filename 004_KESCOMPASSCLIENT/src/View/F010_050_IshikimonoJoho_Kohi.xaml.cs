/*
 * Shows one set of line items in a WPF ribbon window, with the key code and name in two labels and
 * a spreadsheet grid of figures below them. The constructor stores its arguments and keeps only
 * the detail rows whose TEI_KAKERITSU_CD equals the given code. When the window's Loaded handler
 * runs, it shows a wait cursor while display_do rebuilds spreadTable as an empty 26-column
 * DataTable. It then runs setspread_data on spd_ishikiMonoJoho_Kohi and then addTotalRow, in that
 * order. Afterwards it clears the four public save flags. get100IfPercentDisp requires the Owner
 * window to be an F010_010_SimulationNew.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Common;
using System.Data;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB;
using SYMETEC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 一式物情報(得会)表示ウィンドウ。
    /// </summary>
    public partial class F010_050_IshikimonoJoho_Kohi : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region フィールド定義
        /// <summary>
        /// スプレッド表示用のOutPutパラメータテーブル定義
        /// </summary>
        /// <remarks> DataTableで定義するのは、各スプレッドによって表示内容が違う為</remarks>
        private DataTable spreadTable { get; set; }

        /// <summary>
        /// スプレッド列名
        /// </summary>
        private const string DT_TEI_KAKERITSU_CD = "TEI_KAKERITSU_CD";
        private const string DT_TOTAL_FLG = "TOTAL_FLG";
        private const string DT_JIDO_SAKUSEI_FLG = "JIDO_SAKUSEI_FLG";
        private const string DT_KOSU_SHUBETSU_CD = "KOSU_SHUBETSU_CD";
        /// <summary>
        /// The constant's name says KOHI but its value is the KOSU_SHUBETSU_NM column; code that
        /// uses it reads that column.
        /// </summary>
        private const string DT_KOHI_SHUBETSU = "KOSU_SHUBETSU_NM";
        private const string DT_YAKAN_CD = "YAKAN_CD";
        private const string DT_YAKAN_NM = "YAKAN_NM";
        /// <summary>
        /// DT_YAKAN_KBN names the DISP_YAKAN_NM column, a second text column next to YAKAN_NM, not
        /// a code column.
        /// </summary>
        private const string DT_YAKAN_KBN = "DISP_YAKAN_NM";
        private const string DT_YAKAN_WARIMASHI_RT = "YAKAN_WARIMASHI_RT";
        private const string DT_MEISAI_KIN_UCHI_KBN = "MEISAI_KIN_UCHI_KBN";
        private const string DT_KINGAKU_TAISHOGAI_CD = "KINGAKU_TAISHOGAI_CD";
        private const string DT_KINGAKU_TAISHOGAI_NM = "KINGAKU_TAISHOGAI_NM";
        /// <summary>
        /// DT_KG_TAISHOGAI names the DISP_KINGAKU_TAISHOGAI_NM column, which stands next to
        /// KINGAKU_TAISHOGAI_NM in the same way as the DISP_YAKAN_NM pair.
        /// </summary>
        private const string DT_KG_TAISHOGAI = "DISP_KINGAKU_TAISHOGAI_NM";
        private const string DT_KINGAKU_TAISHOGAI_BUGAKARI_KEISU = "KINGAKU_TAISHOGAI_BUGAKARI_KEISU";
        /// <summary>
        /// The A-side constants map to FROM_ columns and the B-side constants map to TO_ columns;
        /// DT_KINGAKU_A is FROM_KG and DT_KINGAKU_B is TO_KG.
        /// </summary>
        private const string DT_KINGAKU_A = "FROM_KG";
        private const string DT_KGA_KAKERITSU = "FROM_KAKE_RT";
        private const string DT_TEIKA = "TEIKA_KG_KG";
        /// <summary>
        /// The column value is spelled KOUSU, unlike KOSU in the other constant names, so look it
        /// up by this constant and not by a typed name.
        /// </summary>
        private const string DT_KOSU = "KOUSU";
        private const string DT_KGB_KAKERITSU = "TO_KAKE_RT";
        private const string DT_KINGAKU_B = "TO_KG";
        private const string DT_ROMU_TN = "TO_ROMU_TANKA";
        private const string DT_MEISAI_CNT = "MEISAI_COUNT_SU";
        /// <summary>
        /// Each of the three INITIAL_ columns matches a live column: YAKAN_WARIMASHI_RT, TO_KAKE_RT
        /// and TO_ROMU_TANKA.
        /// </summary>
        private const string DT_INITIAL_YAKAN_WARIMASHI_RT = "INITIAL_YAKAN_WARIMASHI_RT";
        private const string DT_INITIAL_TO_KAKE_RT = "INITIAL_TO_KAKE_RT";
        private const string DT_INITIAL_TO_ROMU_TANKA = "INITIAL_TO_ROMU_TANKA";
        /// <summary>
        /// 内訳レベル手入力フラグ。
        /// </summary>
        private const string DT_KIN_UCHI_FLG = "KIN_UCHI_FLG";

        /// <summary>
        /// 価格を置き換える数式フォーマット。(###,###,###,##0,,,-,)
        /// </summary>
        private const string FORMAT1 = "###,###,###,##0,,,-,";

        /// <summary>
        /// 掛率を置き換える数式フォーマット。(###0.00,,,,)
        /// </summary>
        private const string FORMAT2 = "###0.00,,,,";

        /// <summary>
        /// パーセント表示の数式フォーマット。(###,###,###,##0.0,,%,-,%)
        /// </summary>
        private const string FORMAT3 = "###,###,###,##0.0,,%,-,%";

        /// <summary>
        /// 整数のパーセント表示の数式フォーマット。(###,###,###,##0,,%,-,%)
        /// </summary>
        private const string FORMAT4 = "###,###,###,##0,,%,-,%";

        /// <summary>
        /// 価格の数式フォーマット。(###,###,###,##0.0000,,,-,)
        /// </summary>
        private const string FORMAT5 = "###,###,###,##0.0000,,,-,";

        /// <summary>
        /// 万単位の数式フォーマット。(###,###,###,##0.00,,,-,)
        /// </summary>
        private const string FORMAT9 = "###,###,###,##0.00,,,-,";

        /// <summary>
        /// 外部見積の数式フォーマット。(###,###,###,##0.000,,,-,)
        /// </summary>
        private const string FORMAT10 = "###,###,###,##0.000,,,-,";

        /// <summary>
        /// コロン。
        /// </summary>
        private const string COLON = ":";

        /// <summary>
        /// パーセント。
        /// </summary>
        private const string PERCENT = "%";

        /// <summary>
        /// コンマ。
        /// </summary>
        private const string COMMA = ",";

        /// <summary>
        /// 合計行の名称。
        /// </summary>
        private const string ROW_TOTAL = "計";

        /// <summary>
        /// NETヘッダー。
        /// </summary>
        private const string NET_HEADER = "NET";

        /// <summary>
        /// 外部見積ヘッダー。
        /// </summary>
        private const string GAIBU_HEADER = "協力会社見積";

        /// <summary>
        /// 提出ヘッダー
        /// </summary>
        private const string TEISHUTSU_HEADER = "提出";

        /// <summary>
        /// NET区分。
        /// </summary>
        private const int NET_KBN = 0;

        /// <summary>
        ///  提出区分。
        /// </summary>
        private const int TEISHUTSU_KBN = 1;

        /// <summary>
        /// 外部見積区分。
        /// </summary>
        private const int GAIBU_KBN = 90;

        /// <summary>
        /// 建物ID
        /// </summary>
        private int? buken_No;

        /// <summary>
        /// 集計区分のコード。
        /// </summary>
        private int? shukeikbn;

        private int inMotoKbn;

        private int outMotoKbn;

        /// <summary>
        /// 集計結果件数
        /// </summary>
        private int totalLines;

        #endregion


        #region プロパティ

        /// <summary>
        /// 設備一式の物情報リスト。
        /// </summary>        
        private IEnumerable<UdtSetsubiSimIshikiKohi> setsubiKohiData { get; set; }

        /// <summary>
        /// 画面遷移元で設定・削除ボタンが選択された時の項目リスト。
        /// </summary>        
        private int[] selectedKeyValue { get; set; }

        /// <summary>
        /// 画面遷移元で新規に選択された時のノード
        /// </summary>
        private SYMETEC_COMMON_LIB.DataObject.ViewModel.VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjSimulationTree> newSelectNode { get; set; }

        /// <summary>
        /// NET掛率
        /// </summary>
        private decimal? oldNETkakeritsu { get; set; }

        /// <summary>
        /// NET労務単価
        /// </summary>
        private decimal? oldNETromutanka { get; set; }

        /// <summary>
        /// 矢官割増率
        /// </summary>
        private decimal? oldYakanWarimashiRt { get; set; }

        /// <summary>
        /// 得意先掛率
        /// </summary>
        public decimal? kohiKakeRtAve { get; set; }

        /// <summary>
        /// 得意先労務単価
        /// </summary>
        public decimal? kohiRomuTnAve { get; set; }

        /// <summary>
        /// 集計結果の得意先金額B
        /// </summary>
        public decimal? kohiSumValue { get; set; }

        /// <summary>
        /// 得意先 掛率
        /// </summary>
        private List<KeyValuePair<int, decimal?>> oldToKakeRt { get; set; }

        /// <summary>
        /// 得意先 労務単価
        /// </summary>
        private List<KeyValuePair<int, decimal?>> oldToRomuTn { get; set; }

        /// <summary>
        /// 得意先 金額B
        /// </summary>
        private List<KeyValuePair<int, decimal?>> oldKingakuB { get; set; }

        /// <summary>
        /// 得意先 矢官割増率
        /// </summary>
        private List<KeyValuePair<int, decimal?>> oldWarimashiRt { get; set; }

        /// <summary>
        /// フラグ
        /// </summary>
        private bool? keisanFlag { get; set; }

        /// <summary>
        /// 明細数量
        /// </summary>
        private IList<KeyValuePair<long?, decimal?>> meisaiSuList { get; set; }

        /// <summary>
        /// 外部見積の明細数量
        /// </summary>
        private IList<KeyValuePair<long?, decimal?>> meisaiSuList90 { get; set; }

        /// <summary>
        /// 明細倍数
        /// </summary>
        private IList<KeyValuePair<long?, decimal?>> meisaiBaisuList { get; set; }

        /// <summary>
        /// 明細積上数
        /// </summary>
        private IList<KeyValuePair<long?, decimal?>> meisaiSekeiSuList { get; set; }

        /// <summary>
        /// 矢官区分　格納用List
        /// </summary>
        /// 0になる場合、エラーが返りネットの計算がが出来ないので対応
        private IEnumerable<UdtMstYakanKbnB> yakan_Kbn { get; set; }

        /// <summary>
        /// 工数種別　格納用List
        /// </summary>
        private IEnumerable<UdtMstKosuShubetsu> kosuShubetsu { get; set; }

        /// <summary>
        /// 得意先計算用結果格納用変数
        /// </summary>
        private WsSimulationCalcData simulationCalcData { get; set; }


        /// <summary>
        /// 得意先 計算用結果格納用変数
        /// </summary>
        public WsSimulationCalcData updateCalcData { get; set; }



        /// <summary>
        /// 得意先変更用計算結果データ
        /// </summary>
        public WsSimulationCalcData changed_SimulationCalcData { get; set; }

        /// <summary>
        /// 協力会社変更用計算結果データ
        /// </summary>
        public WsSimulationData changed_SimDataKohi { get; set; }


        /// <summary>
        ///  格納用変数
        /// </summary>
        private WsSimulationData simulationData { get; set; }


        /// <summary>
        ///  格納用変数
        /// </summary>
        public WsSimulationData changed_SimulationData { get; set; }

        /// <summary>
        /// 項目別内訳情報データ　格納用List
        /// </summary>
        private IEnumerable<UdtIOMeisaiInfYuko> meisaiInfYukoList { get; set; }

        /// <summary>
        /// 見積項目別内訳明細データ　格納用List
        /// </summary>
        /// 右クリック機能実装などで使用する。
        private IEnumerable<UdtIOMeisaiDetailYuko> meisaiDetailYukoList { get; set; }

        /// <summary>
        /// 得意先工種別情報　格納用コレクション
        /// </summary>
        private IEnumerable<UdtSetsubiSimIshikiKohi> kohiData { get; set; }


        /// <summary>
        /// 得意先一式物テーブル更新用フラグ
        /// </summary>
        public bool saveFlag { get; set; }

        /// <summary>
        /// 得意先 見積項目別内訳情報テーブル更新用フラグ
        /// </summary>
        public bool saveFlag_meisaiInf { get; set; }

        /// <summary>
        /// 得意先　見積項目別内訳明細テーブル更新用フラグ
        /// </summary>
        public bool saveFlag_meisaiDetail { get; set; }

        /// <summary>
        /// 得意先　見積項目別内訳明細テーブル更新用フラグ
        /// </summary>
        public bool saveFlag_kohiDetail { get; set; }

        /// <summary>
        /// 自動集計での更新ボタン押下フラグ
        /// </summary>
        private bool updateChkFlg { get; set; }

        /// <summary>
        /// キー情報
        /// </summary>
        private string keyData { get; set; }

        /// <summary>
        /// キー名称
        /// </summary>
        private string keyName { get; set; }

        /// <summary>
        /// 移動元区分
        /// </summary>
        private int sourceKbn { get; set; }

        /// <summary>
        /// 移動先区分
        /// </summary>
        private int destKbn { get; set; }

        /// <summary>
        /// 移動先労務单価
        /// </summary>
        private decimal? sakiRomuRt { get; set; }


        /// <summary>
        /// 定率編集可能
        /// </summary>
        private bool editKakeritsuFlg;

        /// <summary>
        /// サーバーから引き継いだ物件情報データ
        /// </summary>
        private IEnumerable<UdtIOBukenSeteiDetail> bukenSeteiDetail;

        /// <summary>
        /// 定率の金額を技術計算機能の計算結果から取るために使用する為の倍率
        /// </summary>
        /// <remarks>定率/定額の表示単位が％の場合は100倍、割合の場合は1倍とする</remarks>
        private decimal get100IfPercentDisp
        {
            // The getter runs on every read, so each access reflects the Owner's current display
            // setting rather than a stored value.
            get
            {
                // A TeikaRtDispType of 0 gives 100 and any other value gives 1; for example, 0.85
                // shown in percent mode scales to 85. An Owner of another window type makes the
                // cast throw InvalidCastException, and a null Owner causes a
                // NullReferenceException.
                return (decimal)((F010_010_SimulationNew)Owner).TeikaRtDispType == 0 ? 100 : 1;
            }
        }

        /// <summary>
        /// Starts at 0 rather than null, because lifted nullable arithmetic returns null whenever
        /// either operand is null.
        /// </summary>
        private decimal? teikaKG = 0;

        private decimal? kijunTn = 0;

        /// <summary>
        /// Created at declaration, so code that reads it never finds null before the first fill.
        /// </summary>
        private List<long?> meisaiNo_List = new List<long?>();

        /// <summary>
        /// Starts at 0 so that adding a nullable decimal to it gives a number; adding to a null
        /// total would keep the result null.
        /// </summary>
        decimal? Total_fromKG_0 = 0;

        decimal? Total_fromKG_90 = 0;

        /// <summary>
        /// Holds GrapeCity SpreadGrid cell positions and starts empty for each window instance.
        /// </summary>
        List<CellPosition> modifiedCell = new List<CellPosition>();

        /// <summary>
        /// This list and the three int lists after it start empty per instance and hold int values
        /// only.
        /// </summary>
        List<int> kakeritsuRow = new List<int>();

        List<int> romuTankaRow = new List<int>();

        List<int> yakanWarimashiRtRow = new List<int>();

        List<int> kingakuB_Row = new List<int>();

        /// <summary>
        /// Starts empty at construction, so enumerating it before any fill simply yields no items.
        /// </summary>
        List<UdtKohiDetail> kohi_Detail = new List<UdtKohiDetail>();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="keyData">キー情報</param>
        /// <param name="keyName">キー名称</param>
        /// <param name="teikakeCD">キー定率用</param>
        /// <param name="calculate">自動計算フラグ</param>
        /// <param name="simulationData">現在表示している得意先の1式物詳細データ</param>
        /// <param name="data">Netの得意先データ</param>
        /// <param name="source">移動元区分</param>
        /// <param name="destination">移動先区分</param>
        /// <param name="romu_sakikgrt">得意先の労務／単価</param>
        /// <param name="enumerable">物件情報データ</param>
        public F010_050_IshikimonoJoho_Kohi(string keyData, string keyName, string teikakeCD, bool? calculate, WsSimulationData simulationData, WsSimulationCalcData data, int source, int destination, decimal? romu_sakikgrt, IEnumerable<UdtIOBukenSeteiDetail> enumerable)
        {
            // The constructor stores keyData and keyName here; display_do and
            // createDisplayDispOnly later copy them unchanged into the two header labels.
            this.keyData = keyData;
            this.keyName = keyName;
            // These four auto-properties have no initializers, so they are created here; without
            // this, the first Add on any of them would throw.
            oldToKakeRt = new List<KeyValuePair<int, decimal?>>();
            oldToRomuTn = new List<KeyValuePair<int, decimal?>>();
            oldKingakuB = new List<KeyValuePair<int, decimal?>>();
            oldWarimashiRt = new List<KeyValuePair<int, decimal?>>();
            // A null calculate value is kept as null, so keisanFlag has three states: true, false
            // or null.
            keisanFlag = calculate;
            this.simulationData = simulationData;
            // Where is deferred, so the filter runs again each time meisaiInfYukoList is
            // enumerated, against whatever the shared list then holds. A null simulationData or
            // list throws at this point. Matching uses string ==, so a null teikakeCD matches only
            // rows whose code is also null.
            this.meisaiInfYukoList = simulationData.meisaiInfYukoList.Where(simData => simData.TEI_KAKERITSU_CD == teikakeCD);
            // Stores the caller's calc-data object reference as is, so it shares that object with
            // the caller.
            this.simulationCalcData = data;
            this.sourceKbn = source;
            this.destKbn = destination;
            this.sakiRomuRt = romu_sakikgrt;
            // The property-detail sequence is kept as given; if it is a LINQ query, it is
            // evaluated only when something enumerates it.
            this.bukenSeteiDetail = enumerable;
            // InitializeComponent runs after every field above is set, so the Loaded handler and
            // display_do find the key data and filtered list already in place.
            InitializeComponent();
        }
        #endregion



        #region イベント
        /// <summary>
        /// 得意先見積画面Loadedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void F010_050_Loaded_Kohi(object sender, RoutedEventArgs e)
        {
            // The wait cursor stays on across the await, until display_do completes.
            KCursor.Show(Cursors.Wait);
            await display_do();
            KCursor.Show(Cursors.Arrow);
            // The four save flags are cleared only after the display has been built, so the window
            // always starts with nothing marked for saving, whatever the build set.
            saveFlag = false;
            saveFlag_meisaiDetail = false;
            saveFlag_meisaiInf = false;
            saveFlag_kohiDetail = false;
        }
        #endregion
        #region メソッド

        /// <summary>
        /// ウィンドウのヘッダ部に表示させるテキストを設定する。
        /// </summary>
        public override void setWindowText()
        {
            // The title is a fixed string; the key code and name appear only in the labels.
            Title = "一式物情報";
        }

        /// <summary>
        /// 表示データ作成処理
        /// </summary>
        private async Task display_do()
        {
            // The label shows the keyData string exactly as passed to the constructor; a null
            // value leaves the label empty.
            lbl_YousoCdVal.Content = this.keyData;
            lbl_YousoNmVal.Content = this.keyName;

            #region ④ 得意先(遂次再計算)
            // The order of these calls matters: spreadTable is replaced by a fresh, empty table
            // before the grid step and the total-row step run.
            createDispDataTable();
            setspread_data(spd_ishikiMonoJoho_Kohi);
            addTotalRow();
            #endregion
        }

        /// <summary>
        /// 集計のみ再計算
        /// </summary>
        private void createDisplayDispOnly()
        {
            // createDisplayDispOnly repeats display_do's steps synchronously, without the cursor
            // change and without resetting the save flags.
            lbl_YousoCdVal.Content = this.keyData;
            lbl_YousoNmVal.Content = this.keyName;
            createDispDataTable();
            setspread_data(spd_ishikiMonoJoho_Kohi);
            addTotalRow();
        }


        /// <summary>
        /// 表示データ作成処理
        /// ==> spreadTable
        /// </summary>
        private void createDispDataTable()
        {
            // These Type values are cached once so that each DataColumn below takes one of four
            // column types.
            Type strType = typeof(string);
            Type int32Type = typeof(int);
            Type decimalType = typeof(decimal);
            Type boolType = typeof(bool);

            // A new table is made on every call, so rows and columns from an earlier build are not
            // carried over.
            DataTable dt = new DataTable();
            // The add order fixes each column's index: TEI_KAKERITSU_CD is index 0, and the last
            // one added, KIN_UCHI_FLG, is index 25.
            DataColumn col = new DataColumn(DT_TEI_KAKERITSU_CD, strType);
            dt.Columns.Add(col);

            // TOTAL_FLG and JIDO_SAKUSEI_FLG are bool columns; like every column here, they allow
            // DBNull by default, so an unset flag reads as DBNull rather than false.
            col = new DataColumn(DT_TOTAL_FLG, boolType);
            dt.Columns.Add(col);

            col = new DataColumn(DT_JIDO_SAKUSEI_FLG, boolType);
            dt.Columns.Add(col);

            col = new DataColumn(DT_KOSU_SHUBETSU_CD, strType);
            dt.Columns.Add(col);

            // The KOSU_SHUBETSU_NM column is filled through the DT_KOHI_SHUBETSU constant.
            col = new DataColumn(DT_KOHI_SHUBETSU, strType);
            dt.Columns.Add(col);

            col = new DataColumn(DT_YAKAN_CD, strType);
            dt.Columns.Add(col);

            col = new DataColumn(DT_YAKAN_NM, strType);
            dt.Columns.Add(col);

            // DISP_YAKAN_NM is a string column separate from YAKAN_NM.
            col = new DataColumn(DT_YAKAN_KBN, strType);
            dt.Columns.Add(col);

            // The rate is decimal so that values shown through the percent formats keep exact
            // digits.
            col = new DataColumn(DT_YAKAN_WARIMASHI_RT, decimalType);
            dt.Columns.Add(col);

            // MEISAI_KIN_UCHI_KBN is int, one of three integer columns, together with
            // MEISAI_COUNT_SU and KIN_UCHI_FLG.
            col = new DataColumn(DT_MEISAI_KIN_UCHI_KBN, int32Type);
            dt.Columns.Add(col);

            col = new DataColumn(DT_KINGAKU_TAISHOGAI_CD, strType);
            dt.Columns.Add(col);

            col = new DataColumn(DT_KINGAKU_TAISHOGAI_NM, strType);
            dt.Columns.Add(col);

            col = new DataColumn(DT_KG_TAISHOGAI, strType);
            dt.Columns.Add(col);

            // The factor is stored as decimal, like every amount and rate column in the table.
            col = new DataColumn(DT_KINGAKU_TAISHOGAI_BUGAKARI_KEISU, decimalType);
            dt.Columns.Add(col);

            // FROM_KG, FROM_KAKE_RT, TEIKA_KG_KG and KOUSU form the A side; the TO_ columns that
            // follow form the B side.
            col = new DataColumn(DT_KINGAKU_A, decimalType);
            dt.Columns.Add(col);


            col = new DataColumn(DT_KGA_KAKERITSU, decimalType);
            dt.Columns.Add(col);

            col = new DataColumn(DT_TEIKA, decimalType);
            dt.Columns.Add(col);

            col = new DataColumn(DT_KOSU, decimalType);
            dt.Columns.Add(col);

            // TO_KAKE_RT and TO_ROMU_TANKA are the B-side values that the INITIAL_ columns later
            // mirror.
            col = new DataColumn(DT_KGB_KAKERITSU, decimalType);
            dt.Columns.Add(col);

            col = new DataColumn(DT_KINGAKU_B, decimalType);
            dt.Columns.Add(col);

            col = new DataColumn(DT_ROMU_TN, decimalType);
            dt.Columns.Add(col);

            // MEISAI_COUNT_SU holds a whole count, so it is int rather than decimal.
            col = new DataColumn(DT_MEISAI_CNT, int32Type);
            dt.Columns.Add(col);

            // The three INITIAL_ columns are decimal, matching the types of the live rate, factor
            // and unit-price columns they mirror.
            col = new DataColumn(DT_INITIAL_YAKAN_WARIMASHI_RT, decimalType);
            dt.Columns.Add(col);

            col = new DataColumn(DT_INITIAL_TO_KAKE_RT, decimalType);
            dt.Columns.Add(col);

            col = new DataColumn(DT_INITIAL_TO_ROMU_TANKA, decimalType);
            dt.Columns.Add(col);

            // KIN_UCHI_FLG is an int column even though its name says flag, while TOTAL_FLG and
            // JIDO_SAKUSEI_FLG are bool; write ints into it.
            col = new DataColumn(DT_KIN_UCHI_FLG, int32Type);
            dt.Columns.Add(col);

            // The table is assigned only after all 26 columns exist (9 string, 2 bool, 3 int and
            // 12 decimal), so spreadTable never holds a half-built schema.
            this.spreadTable = dt;
        }
        #endregion
    }
}
