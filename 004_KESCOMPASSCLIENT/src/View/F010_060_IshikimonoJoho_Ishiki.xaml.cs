/*
 * Shows the lump-sum rows of one estimate item in a spread grid, lets the user edit each row's
 * rate and lump-sum rate, and writes those edits back into the simulation data handed over by the
 * owner window. On load, display_do builds the rows from simulationCalcData and the
 * constructor-filtered detail list through getIshiki_Ishiki and createIshikiJoho_Data. It then
 * creates the DataTable, puts a total row at index 0, appends the data rows from index 1 and fills
 * the totals with setTotalRow. Committed edits recompute amount B for the row, refresh the total
 * row and record the cell in modifiedCell. On closing with unsaved edits, doSave maps each edited
 * row back to detail numbers and rewrites TEIKA_RT or ISHIKI_KAKE_RT in place, and calcRenew
 * publishes the destination details through updateCalcData_Ishiki. Rates are held as fractions but
 * shown multiplied by get100IfPercentDisp, so reads and writes of rate cells convert by that
 * factor, except the lump-sum rate when shijizai_tankaflg is set.
 */
#region <<使用name空間参照>>
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
#endregion

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// F010_060_IshikimonoJoho.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_060_IshikimonoJoho_Ishiki : KXamRibbonWindow {

        #region << 定数 >>
        #region << DataSetテーブルのコード名 >>
        /// <summary>
        /// Each value is both a DataTable column name and the binding path used in setspread_data,
        /// and setrowdata writes row fields by these names.
        /// </summary>
        private const string DT_TEI_KAKERITSU_CD = "TEI_KAKERITSU_CD";
        private const string DT_TOTAL_FLG = "TOTAL_FLG";
        private const string DT_JIDO_SAKUSEI_FLG = "JIDO_SAKUSEI_FLG";
        private const string DT_YOTO_CD = "YOTO_CD";
        private const string DT_YOTO_NM = "YOTO_NM";
        private const string DT_YOTO_DISP_NO = "YOTO_DISP_NO";
        private const string DT_SEKO_CD = "SEKO_CD";
        private const string DT_SEKO_NM = "SEKO_NM";

        private const string DT_SEKO_DISP_NO = "SEKO_DISP_NO";
        /// <summary>
        /// The constant names differ from their values: DT_KINGAKU_A is the FROM_KG column,
        /// DT_KGB_KAKERITSU is TO_KAKE_RT and DT_KINGAKU_B is TO_KG.
        /// </summary>
        private const string DT_KINGAKU_A = "FROM_KG";
        private const string DT_KGA_KAKERITSU = "FROM_KAKE_RT";
        private const string DT_TEIKA = "TEIKA_KG_KG";
        private const string DT_KIJUN_TANKA = "KIJUN_TANKA";
        private const string DT_KGB_KAKERITSU = "TO_KAKE_RT";
        private const string DT_KINGAKU_B = "TO_KG";
        private const string DT_TO_ISHIKI_RT = "TO_ISHIKI_RT";
        private const string DT_MEISAI_CNT = "MEISAI_COUNT_SU";
        private const string DT_INITIAL_TO_KAKE_RT = "INITIAL_TO_KAKE_RT";
        /// <summary>
        /// This name holds the INITIAL_TO_ISHIKI_RT column, filled from the record's
        /// INITIAL_TO_ISHIKI_RT in setrowdata.
        /// </summary>
        private const string DT_INITIAL_YAKAN_WARIMASHI_RT = "INITIAL_TO_ISHIKI_RT";
        #endregion << DataSetテーブルのコード名 >>

        #region <<フォーマット書式>>
        // FORMATの数値によって３桁区切りの位置は変わらないので注意
        private const string FORMAT1 = "###,###,###,##0,,,-,";
        /// <summary>
        /// Used through NumberFieldSet in setspread_data: FORMAT3 for the two editable rate columns
        /// in percent display, FORMAT10 for them otherwise, FORMAT4 for amounts and counts, and
        /// FORMAT1 for the hidden display numbers.
        /// </summary>
        private const string FORMAT2 = "###0.00,,,,";
        private const string FORMAT3 = "###,###,###,##0.0,,%,-,%";
        private const string FORMAT4 = "###,###,###,##0,,円,-,円";
        private const string FORMAT9 = "###,###,###,##0.00,,,-,";
        private const string FORMAT10 = "###,###,###,##0.000,,,-,";
        #endregion <<フォーマット書式>>

        #region <<文字定数>>
        private const string COLON = ":";
        private const string PERCENT = "%";
        private const string COMMA = ",";
        /// <summary>
        /// Label written into YOTO_NM of row 0 by addTotalRow.
        /// </summary>
        private const string ROW_TOTAL = "計";
        /// <summary>
        /// Default group title, replaced in setspread_data by the display name of a NET_KBN entry
        /// in bukenSeteiDetail when one exists.
        /// </summary>
        private const string NET_HEADER = "NET";
        private const string GAIBU_HEADER = "協力会社見積";
        private const string TEISHUTSU_HEADER = "提出";
        #endregion <<文字定数>>

        #region <<区分>>
        /// <summary>
        /// Compared with detail MOTO_TEI_KBN values and with sourceKbn and destKbn; NET_KBN details
        /// supply the quantities in meisaiSuList and GAIBU_KBN details the weights for amount A.
        /// </summary>
        private const int NET_KBN = 0; // NET
        private const int TEISHUTSU_KBN = 1; // 提出
        private const int GAIBU_KBN = 90; // 協力会社見積
        #endregion <<区分>>

        #endregion << 定数 >>

        #region << 列定義 >>
        /// <summary>
        /// Values are grid column indexes and must follow the order in which createDispDataTable
        /// adds columns, because the grid takes its column count from the table and every cell is
        /// addressed by this enum.
        /// </summary>
        private enum COL_ISHIKIMONO_JOHO_ISHIKI : int {
            TEI_KAKERITSU_CD = 0,
            TOTAL_FLG = 1,
            JIDO_SAKUSEI_FLG = 2,
            YOTO_CD = 3,
            YOTO_NM = 4,
            YOTO_DISP_NO = 5,
            SEKO_CD = 6,
            SEKO_NM = 7,
            SEKO_DISP_NO = 8,
            FROM_KG = 9,
            FROM_KAKE_RT = 10,
            TEIKA_KG_KG = 11,
            KIJUN_TANKA = 12,
            TO_KAKE_RT = 13,
            TO_KG = 14,
            TO_ISHIKI_RT = 15,
            MEISAI_COUNT_SU = 16,
            INITIAL_TO_KAKE_RT = 17,
            INITIAL_TO_ISHIKI_RT = 18,
        }
        #endregion << 列定義 >>

        #region << メンバ変数 >>

        private System.Nullable<int> buken_No = null;

        private System.Nullable<int> shukeikbn = null;

        /// <summary> 物件情報 </summary>
        private UdtBukenInf bukenInfo {
            get;
            set;
        }

        /// <summary> 遷移確定元区分 </summary>
        private int inMotoKbn;

        /// <summary> 遷移確定先区分 </summary>
        private int outMotoKbn;

        /// <summary> 決定掛率商談詳細情報 </summary>
        private IEnumerable<UdtIOBukenSeteiDetail> bukenSeteiDetail;

        /// <summary>
        /// Pre-edit TO_KAKE_RT, TO_ISHIKI_RT and TO_KG per grid row, keyed from 1 because row 0 is
        /// the total row; doSave looks up the old rates by row to find the details that still carry
        /// them.
        /// </summary>
        private List<KeyValuePair<int, decimal?>> oldToKakeRt { get; set; }
        private List<KeyValuePair<int, decimal?>> oldToIshikiRt { get; set; }
        private List<KeyValuePair<int, decimal?>> oldKingakuB { get; set; }
        /// <summary>
        /// MEISAI_NO to MEISAI_SU of NET_KBN details, rebuilt by createIshikiJoho_Data and used
        /// there as the quantity that multiplies each lump-sum amount.
        /// </summary>
        private IList<KeyValuePair<long?, decimal?>> meisaiSuList { get; set; }
        private IList<KeyValuePair<long?, decimal?>> meisaiSuList90 { get; set; }
        private IList<KeyValuePair<long?, decimal?>> meisaiBaisuList { get; set; }
        private int[] selectedKeyValue { get; set; }

        /// <summary> 選択したNode </summary>
        private VmTree<DObjSimulationTree> newSelectNode { get; set; }
        /// <summary>
        /// Number of grouped rows from the last createIshikiJoho_Data run, total row not counted.
        /// </summary>
        private int totalLines;


        /// <summary>
        /// Pre-edit cell values captured in CellBeginEdit and compared in CellEditEnded; each keeps
        /// the last value captured for its own column, whatever the row.
        /// </summary>
        private decimal? oldNETkakeritsu { get; set; }
        private decimal? oldNETishikikonkyo { get; set; }


        /// <summary>
        /// ishikiMonoSumValue is set from the total row's TO_KG after each rate edit;
        /// ishikiKakeRtAve (a fraction) and ishikiKonkyoAve (display units) are set by
        /// getKakeritsuValue.
        /// </summary>
        public decimal? ishikiMonoSumValue { get; set; }
        public decimal? ishikiKonkyoAve { get; set; }
        public decimal? ishikiKakeRtAve { get; set; }

        /// <summary> テーブルデータ</summary>
        private DataTable spreadTable { get; set; }
        /// <summary>
        /// 100 in percent display and 1 otherwise, so a stored 0.85 is shown as 85; Owner must be
        /// an F010_010_SimulationNew or the cast throws, which it is first reached through Loaded.
        /// </summary>
        private decimal get100IfPercentDisp => ((F010_010_SimulationNew)Owner).TeikaRtDispType == F010_010_SimulationNew.TEIKA_RT_DISP_TYPE.PERCENT ? 100 : 1;

        /// <summary> 計算フラグ</summary>
        private bool? keisanFlag { get; set; }
        /// <summary> SimulationCalcData </summary>
        private WsSimulationCalcData simulationCalcData { get; set; }

        /// <summary> SimulationCalcData </summary>
        public WsSimulationCalcData changed_SimulationCalcData { get; set; }

        /// <summary> SimulationCalcData </summary>
        public WsSimulationCalcData updateCalcData_Ishiki { get; set; }

        /// <summary> SimulationData </summary>
        private WsSimulationData simulationData { get; set; }
        /// <summary> SimulationData </summary>
        public WsSimulationData changed_SimulationData { get; set; }
        /// <summary> SimulationData </summary>
        public WsSimulationData changed_SimData { get; set; }

        /// <summary> Meisai_Inf_Yukoリスト </summary>
        private IEnumerable<UdtIOMeisaiInfYuko> meisaiInfYukoList { get; set; }
        /// <summary> Meisai_Detailリスト </summary>
        private IEnumerable<UdtIOMeisaiDetailYuko> meisaiDetailYukoList { get; set; }

        /// <summary> 表示データ</summary>
        private IEnumerable<UdtSetsubiSimIshikiIshiki> ishikiData { get; set; }

        /// <summary> 保存フラグ</summary>
        public bool saveFlag { get; set; } = false;
        /// <summary> 明細保存フラグ</summary>
        public bool saveFlag_meisaiDetail { get; set; } = false;
        /// <summary> 一式保存フラグ</summary>
        public bool saveFlag_ishikiDetail { get; set; } = false;

        /// <summary>更新チェック</summary>
        private bool updateChkFlg { get; set; } = false;

        /// <summary> 見積番号 </summary>
        private string keyData { get; set; }

        /// <summary> 大分類名称 </summary>
        private string keyName { get; set; }

        /// <summary>決定掛率で選択された物件汎用区分6</summary>
        private bool shijizai_tankaflg { get; set; }

        /// <summary>
        /// Every committed edit adds its cell here once, in edit order, even when the value did not
        /// change; doSave works only from this list.
        /// </summary>
        private List<CellPosition> modifiedCell = new List<CellPosition>();

        private List<string> yotoName = new List<string>();
        private List<string> yotoCode = new List<string>();

        private List<int> kakeritsuRow = new List<int>();
        private List<int> ishikiKonkyoRow = new List<int>();
        private List<int> kingakuB_Row = new List<int>();

        /// <summary> 見積元区分</summary>
        private int sourceKbn { get; set; }
        /// <summary> 見積先区分</summary>
        private int destKbn { get; set; }
        /// <summary>
        /// Target rate from the caller; Loaded multiplies it by 100 in percent display, so code
        /// that uses it divides by get100IfPercentDisp.
        /// </summary>
        private decimal? sakiisikiRt { get; set; }
        private decimal? teikaKG = 0;
        private decimal? kijunTn = 0;

        /// <summary>
        /// Set by getKg: Total_fromKG_0 holds the MEISAI_KG sum of the GAIBU_KBN details and
        /// Total_fromKG_90 the sum over meisaiDetailYukoListMoto; row amounts A split
        /// Total_fromKG_90 by each detail's share of Total_fromKG_0.
        /// </summary>
        private decimal? Total_fromKG_0 = 0;
        private decimal? Total_fromKG_90 = 0;

        #endregion << メンバ変数 >>

        #region <<コンストラクタ>>
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="keyData">見積番号</param>
        /// <param name="keyName">大分類名称</param>
        public F010_060_IshikimonoJoho_Ishiki(string keyData, string keyName, string teikakeCD, bool? calculate, WsSimulationData simulData, WsSimulationCalcData data, bool shijizai_tanka_flg, int source, int destination, decimal? sakiishikirt, IEnumerable<UdtIOBukenSeteiDetail> enumerable) {
            this.keyData = keyData;
            this.keyName = keyName;
            this.oldToKakeRt = new List<KeyValuePair<int, decimal?>>();
            this.oldToIshikiRt = new List<KeyValuePair<int, decimal?>>();
            this.oldKingakuB = new List<KeyValuePair<int, decimal?>>();
            keisanFlag = calculate;
            simulationData = simulData;
            // Where is deferred, so the teikakeCD filter is applied again on each enumeration and
            // follows later changes to simData.meisaiInfYukoList.
            meisaiInfYukoList = simulData.meisaiInfYukoList.Where(simData => simData.TEI_KAKERITSU_CD == teikakeCD);
            simulationCalcData = data;
            shijizai_tankaflg = shijizai_tanka_flg;
            sourceKbn = source;
            destKbn = destination;
            sakiisikiRt = sakiishikirt;
            bukenSeteiDetail = enumerable;

            InitializeComponent();
        }
        #endregion <<コンストラクタ>>

        /// <summary>
        /// ロード
        /// </summary>
        private async void F010_060_Loaded_Ishiki(object sender,RoutedEventArgs e) {

            // 物件情報
            bukenInfo = ((App)Application.Current).bukenInfo;

            // 表示
            this.sakiisikiRt = ((F010_010_SimulationNew)Owner).TeikaRtDispType == F010_010_SimulationNew.TEIKA_RT_DISP_TYPE.PERCENT ? this.sakiisikiRt * 100 : this.sakiisikiRt;

            // sakiisikiRt was scaled just before this; createIshikiJoho_Data reads the scaled
            // value and divides it back, e.g. 0.9 becomes 90 here and returns as 0.9 in
            // TO_KAKE_RT.
            await this.display_do();

            // Cleared after display so loading never counts as an unsaved change; only
            // CellEditEnded sets it, and execClose asks about saving only when it is set.
            this.updateChkFlg = false;
        }

        #region <<ウィンドウタイトルを設定>>
        /// <summary>
        /// ウィンドウタイトルを設定
        /// </summary>
        public override void setWindowText() {
            this.Title = "一式物情報";
        }
        #endregion <<ウィンドウタイトルを設定>>

        /// <summary>
        /// 表示処理
        /// </summary>
        private async Task display_do() {
            // 要素置場コード
            this.lbl_YousoCdVal.Content = keyData;
            // 要素置場名
            this.lbl_YousoNmVal.Content = keyName;

            // The change outputs are emptied here and only doSave fills them again, so they stay
            // null until a save runs.
            this.changed_SimulationCalcData = null;
            this.changed_SimulationData = null;
            this.spd_ishikiMonoJoho_Ishiki.ItemsSource = null;

            // Besides the rows, this fills meisaiSuList, Total_fromKG_0, Total_fromKG_90 and
            // totalLines, which setTotalRow and later steps read.
            IEnumerable<UdtSetsubiSimIshikiIshiki> ichikiData = getIshiki_Ishiki(simulationData);

            // Kept so refInputValue can write edits into the same record objects; the ordered
            // sequence is lazy over a finished list, so each enumeration yields those same
            // objects.
            this.ishikiData = ichikiData;

            // Adds the total row first so it becomes row 0 and the data rows from setrowValue
            // start at row 1, matching the keys of the old-value lists.
            createDisplayDispOnly();

            // 行に値をセットする
            setrowValue(ichikiData);

            // Needs the total row's TOTAL_FLG and all data rows in place, so it runs after both.
            setTotalRow();

            // 表示
            setVisibility(Visibility.Visible);
            // 枠線設定
            setBorder();

            // 背景色
            setBackground();
        }

        /// <summary>
        /// The table must exist before setspread_data binds the grid to it, and addTotalRow writes
        /// grid cells of row 0, so the binding has to come first.
        /// </summary>
        private void createDisplayDispOnly() {
            createDispDataTable();
            setspread_data(this.spd_ishikiMonoJoho_Ishiki);

            addTotalRow();
        }

        /// <summary>
        /// 表示用のDataTableを作成する
        /// </summary>
        private void createDispDataTable() {

            // データ型定義
            Type stType = typeof(String);
            Type intType = typeof(int);
            Type deType = typeof(decimal);
            Type boType = typeof(bool);

            // テーブル定義
            DataTable dt = new DataTable();

            // 列定義（列追加時は以下を参照して追加）
            DataColumn column = new DataColumn(DT_TEI_KAKERITSU_CD,stType); // 定掛率コード
            dt.Columns.Add(column);
            column = new DataColumn(DT_TOTAL_FLG, boType); // 合計行フラグ
            dt.Columns.Add(column);
            column = new DataColumn(DT_JIDO_SAKUSEI_FLG,boType); // 自動作成フラグ
            dt.Columns.Add(column);
            column = new DataColumn(DT_YOTO_CD,stType); // 要素置場コード
            dt.Columns.Add(column);
            column = new DataColumn(DT_YOTO_NM,stType); // 要素置場名
            dt.Columns.Add(column);
            column = new DataColumn(DT_YOTO_DISP_NO,intType); // 要素置場表示順
            dt.Columns.Add(column);
            column = new DataColumn(DT_SEKO_CD,stType); // 施工箇所置場コード
            dt.Columns.Add(column);
            column = new DataColumn(DT_SEKO_NM,stType); // 施工箇所置場名
            dt.Columns.Add(column);
            column = new DataColumn(DT_SEKO_DISP_NO,intType); // 施工箇所置場表示順
            dt.Columns.Add(column);
            column = new DataColumn(DT_KINGAKU_A,deType); // 金額A
            dt.Columns.Add(column);
            column = new DataColumn(DT_KGA_KAKERITSU,deType); // 金額Aの掛率（掛率）
            dt.Columns.Add(column);
            column = new DataColumn(DT_TEIKA,deType); // 定価（定価金 金）
            dt.Columns.Add(column);
            column = new DataColumn(DT_KIJUN_TANKA,deType); // 基準単価
            dt.Columns.Add(column);
            column = new DataColumn(DT_KGB_KAKERITSU,deType); // 見積Bの掛率（掛率）
            dt.Columns.Add(column);
            column = new DataColumn(DT_KINGAKU_B,deType); // 金額B
            dt.Columns.Add(column);
            column = new DataColumn(DT_TO_ISHIKI_RT,deType); // 他物件のの一式ルート（一式率）
            dt.Columns.Add(column);
            // This column is int, so setTotalRow reads it as int? while the other numeric cells
            // are read as decimal?.
            column = new DataColumn(DT_MEISAI_CNT,intType); // 明細件数（明細件数）
            dt.Columns.Add(column);

            // Hidden columns that carry each row's initial rates; the grid never shows them.
            column = new DataColumn(DT_INITIAL_TO_KAKE_RT, deType); // 他物件の 初期掛率
            dt.Columns.Add(column);
            column = new DataColumn(DT_INITIAL_YAKAN_WARIMASHI_RT, deType); // 他物件の 初期一式ルート
            dt.Columns.Add(column);

            // フィールド変更
            this.spreadTable = dt;
        }


        /// <summary>
        /// スプレッドにデータを設定する
        /// </summary>
        /// <param name="spd">スプレッド</param>
        private void setspread_data(KSpreadGrid spd) {
            DataTable dt = spreadTable;

            // One grid column per table column, 19 in all, with two header rows: group titles
            // above, column titles below.
            spd.ColumnCount = dt.Columns.Count;
            spd.ColumnHeader.RowCount = 2;

            NumberCellType cellTypemini = new NumberCellType() { SpinButtonVisibility = CellButtonVisibility.Never, AllowDeleteToNull = true };
            cellTypemini.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(FORMAT1);
            cellTypemini.MaxValue = new decimal(999999999999);
            cellTypemini.MinValue = new decimal(-999999999999);

            NumberCellType cellTypemini2 = new NumberCellType() { SpinButtonVisibility = CellButtonVisibility.Never, AllowDeleteToNull = true };
            cellTypemini2.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(FORMAT2);
            // decimal(lo, mid, hi, isNegative, scale): 999999 at scale 2 gives a range of -9999.99
            // to 9999.99.
            cellTypemini2.MaxValue = new decimal(999999,0,0,false,2);
            cellTypemini2.MinValue = new decimal(999999,0,0,true,2);

            NumberCellType cellType1 = new NumberCellType() { SpinButtonVisibility = CellButtonVisibility.Never, AllowDeleteToNull = false };
            cellType1.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(FORMAT3);
            // Percent rate cells: 99999 at scale 1 allows -9999.9 to 9999.9.
            cellType1.MaxValue = new decimal(99999,0,0,false,1);
            cellType1.MinValue = new decimal(99999,0,0,true,1);
            

            NumberCellType cellType2 = new NumberCellType() { SpinButtonVisibility = CellButtonVisibility.Never, AllowDeleteToNull = false };
            cellType2.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(FORMAT4);
            cellType2.MaxValue = new decimal(999999999999);
            cellType2.MinValue = new decimal(-999999999999);

            NumberCellType cellType3 = new NumberCellType() { SpinButtonVisibility = CellButtonVisibility.Never, AllowDeleteToNull = false };
            cellType3.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(FORMAT9);
            // 9999 at scale 2 gives -99.99 to 99.99.
            cellType3.MaxValue = new decimal(9999,0,0,false,2);
            cellType3.MinValue = new decimal(9999,0,0,true,2);
            cellType3.AllowSpin = false;

            NumberCellType cellType3_0 = new NumberCellType() {SpinButtonVisibility = CellButtonVisibility.Never, AllowDeleteToNull = false };
            cellType3_0.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(FORMAT10);
            // Plain rate cells: 99999 at scale 3 allows -99.999 to 99.999, with the three places
            // setrowdata rounds to.
            cellType3_0.MaxValue = new decimal(99999,0,0,false,3);
            cellType3_0.MinValue = new decimal(99999,0,0,true,3);
            cellType3_0.AllowSpin = false;

            TextCellType cellType5 = new TextCellType();
            cellType5.Multiline = false;

            // Percent display gives both editable rate columns the one-decimal percent type,
            // otherwise the three-decimal type, matching the 1 or 3 places used by setrowdata.
            bool has_ichiki_definedRT = ((F010_010_SimulationNew)Owner).TeikaRtDispType == F010_010_SimulationNew.TEIKA_RT_DISP_TYPE.PERCENT;

            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.TEI_KAKERITSU_CD].CellType = cellType5;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.TOTAL_FLG].CellType = cellType5;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.JIDO_SAKUSEI_FLG].CellType = cellType5;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.YOTO_CD].CellType = cellType5;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.YOTO_NM].CellType = cellType5;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.YOTO_DISP_NO].CellType = cellTypemini;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.SEKO_CD].CellType = cellType5;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.SEKO_NM].CellType = cellType5;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.SEKO_DISP_NO].CellType = cellTypemini;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.FROM_KG].CellType = cellType2;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.FROM_KAKE_RT].CellType = cellType5;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.TEIKA_KG_KG].CellType = cellType2;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.KIJUN_TANKA].CellType = cellType2;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KAKE_RT].CellType = has_ichiki_definedRT ? cellType1 : cellType3_0;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KG].CellType = cellType2;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_ISHIKI_RT].CellType = has_ichiki_definedRT ? cellType1 : cellType3_0;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.MEISAI_COUNT_SU].CellType = cellType2;

            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.INITIAL_TO_KAKE_RT].CellType = cellType2;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.INITIAL_TO_ISHIKI_RT].CellType = cellType2;
            
            // Each column is bound by field name to the rows of dt.DefaultView, which becomes the
            // ItemsSource below.
            Binding bind1 = new Binding() { Path = new PropertyPath(DT_TEI_KAKERITSU_CD) };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.TEI_KAKERITSU_CD].DataField = new BindingDataField() { Binding = bind1 };
            // Hidden columns are still read by code: refInputValue, both getMeisaiNo overloads and
            // doSave read the codes and names, and setTotalRow reads TOTAL_FLG.
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.TEI_KAKERITSU_CD].IsVisible = false;
            Binding bind2 = new Binding() { Path = new PropertyPath(DT_TOTAL_FLG) };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.TOTAL_FLG].DataField = new BindingDataField() { Binding = bind2 };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.TOTAL_FLG].IsVisible = false;
            Binding bind3 = new Binding() { Path = new PropertyPath(DT_JIDO_SAKUSEI_FLG) };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.JIDO_SAKUSEI_FLG].DataField = new BindingDataField() { Binding = bind3 };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.JIDO_SAKUSEI_FLG].IsVisible = false;
            Binding bind4 = new Binding() { Path = new PropertyPath(DT_YOTO_CD) };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.YOTO_CD].DataField = new BindingDataField() { Binding = bind4 };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.YOTO_CD].IsVisible = false;
            Binding bind5 = new Binding() { Path = new PropertyPath(DT_YOTO_NM) };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.YOTO_NM].DataField = new BindingDataField() { Binding = bind5 };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.YOTO_NM].Header = Resource.Display.TXT_YOTO;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.YOTO_NM].IsVisible = true;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.YOTO_NM].Width = 90.0;
            Binding bind6 = new Binding() { Path = new PropertyPath(DT_YOTO_DISP_NO) };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.YOTO_DISP_NO].DataField = new BindingDataField() { Binding = bind6 };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.YOTO_DISP_NO].IsVisible = false; // 表示しない
            Binding bind7 = new Binding() { Path = new PropertyPath(DT_SEKO_CD) };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.SEKO_CD].DataField = new BindingDataField() { Binding = bind7 };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.SEKO_CD].IsVisible = false;
            Binding bind8 = new Binding() { Path = new PropertyPath(DT_SEKO_NM) };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.SEKO_NM].DataField = new BindingDataField() { Binding = bind8 };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.SEKO_NM].Header = Resource.Display.TXT_SEKO;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.SEKO_NM].IsVisible = true;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.SEKO_NM].Width = 90.0;
            Binding bind9 = new Binding() { Path = new PropertyPath(DT_SEKO_DISP_NO) };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.SEKO_DISP_NO].DataField = new BindingDataField() { Binding = bind9 };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.SEKO_DISP_NO].IsVisible = false; // 表示しない
            Binding bind10 = new Binding() { Path = new PropertyPath(DT_KINGAKU_A) };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.FROM_KG].DataField = new BindingDataField() { Binding = bind10 };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.FROM_KG].Header = Resource.Display.TXT_F010_KGA;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.FROM_KG].IsVisible = true;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.FROM_KG].Width = 80.0;
            Binding bind11 = new Binding() { Path = new PropertyPath(DT_KGA_KAKERITSU) };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.FROM_KAKE_RT].DataField = new BindingDataField() { Binding = bind11 };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.FROM_KAKE_RT].Header = Resource.Display.TXT_KAKERITSU;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.FROM_KAKE_RT].IsVisible = true;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.FROM_KAKE_RT].Width = 45.0;
            Binding bind12 = new Binding() { Path = new PropertyPath(DT_TEIKA) };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.TEIKA_KG_KG].DataField = new BindingDataField() { Binding = bind12 };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.TEIKA_KG_KG].Header = Resource.Display.TXT_F010_4_02;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.TEIKA_KG_KG].IsVisible = true;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.TEIKA_KG_KG].Width = 80.0;
            Binding bind13 = new Binding() { Path = new PropertyPath(DT_KIJUN_TANKA) };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.KIJUN_TANKA].DataField = new BindingDataField() { Binding = bind13 };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.KIJUN_TANKA].Header = Resource.Display.TXT_KIJUN_TANKA;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.KIJUN_TANKA].IsVisible = true;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.KIJUN_TANKA].Width = 80.0;
            Binding bind14 = new Binding() { Path = new PropertyPath(DT_KGB_KAKERITSU) };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KAKE_RT].DataField = new BindingDataField() { Binding = bind14 };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KAKE_RT].Header = Resource.Display.TXT_KAKERITSU;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KAKE_RT].IsVisible = true;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KAKE_RT].Width = 45.0;
            Binding bind15 = new Binding() { Path = new PropertyPath(DT_KINGAKU_B) };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KG].DataField = new BindingDataField() { Binding = bind15 };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KG].Header = Resource.Display.TXT_F010_KGB;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KG].IsVisible = true;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KG].Width = 80.0;
            Binding bind16 = new Binding() { Path = new PropertyPath(DT_TO_ISHIKI_RT) };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_ISHIKI_RT].DataField = new BindingDataField() { Binding = bind16 };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_ISHIKI_RT].Header = Resource.Display.TXT_F010_4_03;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_ISHIKI_RT].IsVisible = true;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_ISHIKI_RT].Width = 70.0;
            Binding bind17 = new Binding() { Path = new PropertyPath(DT_MEISAI_CNT) };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.MEISAI_COUNT_SU].DataField = new BindingDataField() { Binding = bind17 };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.MEISAI_COUNT_SU].Header = Resource.Display.TXT_F010_4_10;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.MEISAI_COUNT_SU].IsVisible = true;
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.MEISAI_COUNT_SU].Width = 45.0;
            Binding bind18 = new Binding() { Path = new PropertyPath(DT_INITIAL_TO_KAKE_RT) };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.INITIAL_TO_KAKE_RT].DataField = new BindingDataField() { Binding = bind18 };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.INITIAL_TO_KAKE_RT].IsVisible = false; // 表示しない
            Binding bind19 = new Binding() { Path = new PropertyPath(DT_INITIAL_YAKAN_WARIMASHI_RT) };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.INITIAL_TO_ISHIKI_RT].DataField = new BindingDataField() { Binding = bind19 };
            spd.Columns[(int)COL_ISHIKIMONO_JOHO_ISHIKI.INITIAL_TO_ISHIKI_RT].IsVisible = false; // 表示しない

            // Header row 0 holds group titles: YOTO_NM and SEKO_NM span both rows, FROM_KG spans
            // amount A and its rate, TEIKA_KG_KG spans list and base price, and TO_KAKE_RT spans
            // rate, amount B and lump-sum rate.
            spd.ColumnHeader.Cells[0,(int)COL_ISHIKIMONO_JOHO_ISHIKI.YOTO_NM].RowSpan = 2;

            spd.ColumnHeader.Cells[0,(int)COL_ISHIKIMONO_JOHO_ISHIKI.SEKO_NM].RowSpan = 2;
            spd.ColumnHeader.Cells[0,(int)COL_ISHIKIMONO_JOHO_ISHIKI.FROM_KG].ColumnSpan = 2;

            #region << ProcessingNumber:J21 NET見積以外を表示させない >>

            spd.ColumnHeader.Cells[0,(int)COL_ISHIKIMONO_JOHO_ISHIKI.TEIKA_KG_KG].ColumnSpan = 2;
            spd.ColumnHeader.Cells[0,(int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KAKE_RT].ColumnSpan = 3;

            // The NET title defaults to NET_HEADER and takes the display name of the first
            // bukenSeteiDetail entry with MOTO_TEI_KBN equal to NET_KBN, if there is one.
            var header0 = NET_HEADER;

            if (bukenSeteiDetail.Any()) {
                var npq = 
                    this.bukenSeteiDetail
                    .FirstOrDefault(x => x.MOTO_TEI_KBN == NET_KBN);
                if (npq != null) {
                    header0 = npq.HYOJIYO_RETSU_MEISHO;
                }
            }

            // Source title: NET_KBN uses header0, TEISHUTSU_KBN the fixed submission title, and
            // any other value, GAIBU_KBN included, the partner quotation title.
            if (sourceKbn == NET_KBN) {
                spd.ColumnHeader.Cells[0,(int)COL_ISHIKIMONO_JOHO_ISHIKI.FROM_KG].Value = header0;
            } else if (sourceKbn == TEISHUTSU_KBN) {
                spd.ColumnHeader.Cells[0,(int)COL_ISHIKIMONO_JOHO_ISHIKI.FROM_KG].Value = TEISHUTSU_HEADER;
            } else {
                spd.ColumnHeader.Cells[0,(int)COL_ISHIKIMONO_JOHO_ISHIKI.FROM_KG].Value = GAIBU_HEADER;
            }

            spd.ColumnHeader.Cells[0,(int)COL_ISHIKIMONO_JOHO_ISHIKI.TEIKA_KG_KG].Value = "定価・基準単価";

            // Destination title: TEISHUTSU_KBN shows the submission title; both other branches
            // show header0.
            if (destKbn == TEISHUTSU_KBN) {
                spd.ColumnHeader.Cells[0,(int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KAKE_RT].Value = TEISHUTSU_HEADER;
            } else if (destKbn == NET_KBN) {
                spd.ColumnHeader.Cells[0,(int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KAKE_RT].Value = header0;
            } else {
                spd.ColumnHeader.Cells[0,(int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KAKE_RT].Value = header0;
            }

            spd.ColumnHeader.Cells[0,(int)COL_ISHIKIMONO_JOHO_ISHIKI.MEISAI_COUNT_SU].RowSpan = 2;

            #endregion << ProcessingNumber:J21 NET見積以外を表示させない >>

            // Bound once all columns are set up; addTotalRow and setrowValue then add rows to dt,
            // which the grid shows through this view.
            spd.ItemsSource = dt.DefaultView;

            spd.ColumnHeader.Rows[0].Background = Brushes.White;
            spd.ColumnHeader.Rows[1].Background = Brushes.White;

            spd.ColumnHeader.Rows[0].Foreground = Brushes.Black;
            spd.ColumnHeader.Rows[1].Foreground = Brushes.Black;
        }

        #region <<配色指定設定>>

        /// <summary>
        /// 配色背景色
        /// </summary>
        private void setBackground() {

            // Row 0 stays fully locked and keeps the green set by addTotalRow; data rows are
            // locked except the white TO_KAKE_RT and TO_ISHIKI_RT cells, so user edits can reach
            // only those two columns.
            for ( var i = 0; i < spd_ishikiMonoJoho_Ishiki.RowCount; i++ ) {
                if ( i > 0 ) {
                    // 内訳行
                    spd_ishikiMonoJoho_Ishiki.Rows[i].Background = Brushes.LightCyan;
                    spd_ishikiMonoJoho_Ishiki.Rows[i].Locked = true;

                    spd_ishikiMonoJoho_Ishiki[i, (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KAKE_RT].Background = Brushes.White;
                    spd_ishikiMonoJoho_Ishiki[i, (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KAKE_RT].Locked = false;


                    spd_ishikiMonoJoho_Ishiki[i,(int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_ISHIKI_RT].Background = Brushes.White;
                    spd_ishikiMonoJoho_Ishiki[i,(int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_ISHIKI_RT].Locked = false;
                } else {
                    spd_ishikiMonoJoho_Ishiki.Rows[i].Locked = true;
                }
            }
        }
        #endregion <<配色指定設定>>

        #region <<表示設定>>
        /// <summary>
        /// 表示を行います。
        /// </summary>
        /// <param name="value">表示または非表示。</param>
        private void setVisibility(Visibility value) {
            this.spd_ishikiMonoJoho_Ishiki.Visibility = value;
        }
        #endregion <<表示設定>>

        #region <<行データ設定>>
        /// <summary>
        /// 行に値をセットする
        /// </summary>
        /// <param name="simIshikiIshiki">表示データ</param>
        private void setrowValue(IEnumerable<UdtSetsubiSimIshikiIshiki> simIshikiIshiki) {
            DataTable dt = spreadTable;
            // Starts at 1 because addTotalRow already placed the total row at index 0; the keys
            // must equal grid row numbers for the lookups in doSave.
            int rowIndex = 1;

            foreach (UdtSetsubiSimIshikiIshiki record in simIshikiIshiki) {
                DataRow row = dt.NewRow();
                setrowdata(row, record);
                dt.Rows.Add(row);

                // 変更前の値を保持
                oldToKakeRt.Add(new KeyValuePair<int, decimal?>(rowIndex, record.TO_KAKE_RT));
                oldToIshikiRt.Add(new KeyValuePair<int, decimal?>(rowIndex, record.TO_ISHIKI_RT));
                oldKingakuB.Add(new KeyValuePair<int, decimal?>(rowIndex, record.TO_KG));
                rowIndex++;
            }
        }

        /// <summary>
        /// 1行分の値をDataRowにセットする
        /// </summary>
        /// <param name="row">DataRow</param>
        /// <param name="record">表示データ</param>
        private void setrowdata(DataRow row, UdtSetsubiSimIshikiIshiki record) {
            // Rate decimal places: one in percent display (85.0), three otherwise (0.850).
            var rtDigit = ((F010_010_SimulationNew)Owner).TeikaRtDispType == F010_010_SimulationNew.TEIKA_RT_DISP_TYPE.PERCENT ? 1 : 3;

            if (record.TEI_KAKERITSU_CD == null) {
                row[DT_TEI_KAKERITSU_CD] = DBNull.Value;
            } else {
                row[DT_TEI_KAKERITSU_CD] = record.TEI_KAKERITSU_CD;
            }

            if (record.TOTAL_FLG == null) {
                row[DT_TOTAL_FLG] = DBNull.Value;
            } else {
                row[DT_TOTAL_FLG] = record.TOTAL_FLG;
            }

            if (record.JIDO_SAKUSEI_FLG == null) {
                row[DT_JIDO_SAKUSEI_FLG] = DBNull.Value;
            } else {
                row[DT_JIDO_SAKUSEI_FLG] = record.JIDO_SAKUSEI_FLG;
            }

            // No null check is needed for the codes: the grouping in createIshikiJoho_Data has
            // already turned null codes into "000".
            row[DT_YOTO_CD] = record.YOTO_CD;
            row[DT_SEKO_CD] = record.SEKO_CD;

            if (record.INITIAL_TO_KAKE_RT == null) {
                row[DT_INITIAL_TO_KAKE_RT] = DBNull.Value;
            } else {
                row[DT_INITIAL_TO_KAKE_RT] = record.INITIAL_TO_KAKE_RT;
            }

            if (record.INITIAL_TO_ISHIKI_RT == null) {
                row[DT_INITIAL_YAKAN_WARIMASHI_RT] = DBNull.Value;
            } else {
                row[DT_INITIAL_YAKAN_WARIMASHI_RT] = record.INITIAL_TO_ISHIKI_RT;
            }

            if (record.YOTO_NM == null) {
                row[DT_YOTO_NM] = DBNull.Value;
            } else {
                row[DT_YOTO_NM] = record.YOTO_NM;
            }

            if (record.SEKO_NM == null) {
                row[DT_SEKO_NM] = DBNull.Value;
            } else {
                row[DT_SEKO_NM] = record.SEKO_NM;
            }

            // 金額A
            row[DT_KINGAKU_A] = nullDecToZero(record.FROM_KG);

            // 金額Aの掛率
            if (record.TEIKA_KG_KG != null) {
                // Amount A rate is FROM_KG / TEIKA_KG_KG, or FROM_KG / KIJUN_TANKA when the list
                // price is 0, scaled and rounded up; it is 0 when FROM_KG is 0 or both divisors
                // are 0. Rows built here carry list price 0 and take the KIJUN_TANKA path: 2400
                // over 3000 is 0.8, shown as 80.0 in percent display.
                if (record.FROM_KG != 0) {
                    if (record.TEIKA_KG_KG == 0) {
                        if (record.KIJUN_TANKA != null && record.KIJUN_TANKA != 0) {
                            row[DT_KGA_KAKERITSU] = CommonUtility.EffectiveDigit(nullDecToZero(record.FROM_KG) / nullDecToZero(record.KIJUN_TANKA) * get100IfPercentDisp, rtDigit, CommonUtility.EFFECTIVE_TYPE.ROUNDUP);
                        } else {
                            row[DT_KGA_KAKERITSU] = 0M;
                        }
                    } else {
                        row[DT_KGA_KAKERITSU] = CommonUtility.EffectiveDigit(nullDecToZero(record.FROM_KG) / nullDecToZero(record.TEIKA_KG_KG) * get100IfPercentDisp, rtDigit, CommonUtility.EFFECTIVE_TYPE.ROUNDUP);
                    }
                } else {
                    row[DT_KGA_KAKERITSU] = 0M;
                }
            }

            // 定価
            row[DT_TEIKA] = nullDecToZero(record.TEIKA_KG_KG);

            // 基準単価
            row[DT_KIJUN_TANKA] = nullDecToZero(record.KIJUN_TANKA);

            // 金額Bの掛率
            if (record.TO_KAKE_RT == null) {
                // A null rate is shown as 0; otherwise it is scaled and rounded up, e.g. 0.8567
                // becomes 85.67 before rounding to one place in percent display.
                row[DT_KGB_KAKERITSU] = nullDecToZero(record.TO_KAKE_RT);
            } else {
                row[DT_KGB_KAKERITSU] = CommonUtility.EffectiveDigit(record.TO_KAKE_RT * get100IfPercentDisp, rtDigit, CommonUtility.EFFECTIVE_TYPE.ROUNDUP);
            }

            // 金額B
            if (record.TO_KG == null) {
                row[DT_KINGAKU_B] = DBNull.Value;
            } else {
                // Amount B is recomputed from the raw fractions, and TO_KG only decides between
                // blank and value: base 3000 × rate 0.85 × lump-sum rate 1.05 = 2677.5 before
                // roundUpDown; a null factor makes the product null, which roundUpDown turns into
                // 0.
                var kakeRt = CommonUtility.EffectiveDigit(record.TO_KAKE_RT, 3, CommonUtility.EFFECTIVE_TYPE.ROUNDUP);
                row[DT_KINGAKU_B] = roundUpDown(record.KIJUN_TANKA * kakeRt * record.TO_ISHIKI_RT);
            }

            // 一式率
            if (record.TO_ISHIKI_RT == null) {
                // With shijizai_tankaflg the lump-sum rate is shown unscaled, and CellEditEnded,
                // getKakeritsuValue and doSave skip the same division in that case.
                row[DT_TO_ISHIKI_RT] = nullDecToZero(record.TO_ISHIKI_RT);
            } else if (shijizai_tankaflg) {
                row[DT_TO_ISHIKI_RT] = record.TO_ISHIKI_RT;
            } else {
                row[DT_TO_ISHIKI_RT] = record.TO_ISHIKI_RT * get100IfPercentDisp;
            }

            // 明細件数
            if (record.MEISAI_COUNT_SU == null) {
                row[DT_MEISAI_CNT] = DBNull.Value;
                return;
            }
            row[DT_MEISAI_CNT] = record.MEISAI_COUNT_SU;
        }
        #endregion <<行データ設定>>

        #region <<枠線設定>>
        /// <summary>
        /// 枠線設定
        /// </summary>
        private void setBorder() {
            var spd = this.spd_ishikiMonoJoho_Ishiki;
            // Right borders close each group: location columns, the amount A pair, the price pair,
            // the amount B group and the count.
            var borderColumns = new[] {
                COL_ISHIKIMONO_JOHO_ISHIKI.YOTO_NM,
                COL_ISHIKIMONO_JOHO_ISHIKI.SEKO_NM,
                COL_ISHIKIMONO_JOHO_ISHIKI.FROM_KAKE_RT,
                COL_ISHIKIMONO_JOHO_ISHIKI.KIJUN_TANKA,
                COL_ISHIKIMONO_JOHO_ISHIKI.TO_ISHIKI_RT,
                COL_ISHIKIMONO_JOHO_ISHIKI.MEISAI_COUNT_SU
            };

            foreach (var col in borderColumns) {
                // Drawn on body and header separately so each line runs through both header rows.
                spd.SetBorder(spd.Columns[(int)col].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Right);
                spd.ColumnHeader.SetBorder(spd.Columns[(int)col].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Right);
            }
        }
        #endregion <<枠線設定>>


        /// <summary>
        /// 表示用の一式データを取得する
        /// </summary>
        private IEnumerable<UdtSetsubiSimIshikiIshiki> getIshiki_Ishiki(WsSimulationData simulationData) {
            IEnumerable<UdtSetsubiSimIshikiIshiki> result = null;

            var meisai_cnt = simulationData.meisaiInfYukoList.Count();

            // Builds from the constructor's teikakeCD-filtered field, not from the list on the
            // simulationData parameter, whose list is only counted.
            result = createIshikiJoho_Data(meisaiInfYukoList);
            return result;
        }

        /// <summary>
        /// 一式データを明細ごとに集計して作成する
        /// </summary>
        /// <param name="meisaiInfYukoList">明細情報</param>
        /// <returns>表示データ</returns>
        private IEnumerable<UdtSetsubiSimIshikiIshiki> createIshikiJoho_Data(IEnumerable<UdtIOMeisaiInfYuko> meisaiInfYukoList) {

            var ishiki_data = new List<UdtSetsubiSimIshikiIshiki>();
            var cnt = 0;
            var meisaiNoList = new List<Tuple<long?, long?, string, string, decimal?>>();
            var kakeRTList = new List<Tuple<long?, long?, string, string, decimal?>>();
            var ishikiKakeRt = new List<Tuple<long?, long?, string, string, decimal?>>();
            var konkyoRtList = new List<Tuple<long?, long?, string, string, decimal?>>();
            var ichiki_data = new List<Tuple<long?, UdtIOMeisaiDetailYuko>>();

            // Pass one, per lump-sum detail: pair its MEISAI_NO with each destination detail whose
            // MEISAI_NO equals its HASEI_SAKI_MEISAI_NO (these pairs later supply TO_KAKE_RT),
            // then record the seko and yoto location of each filtered detail with the same
            // MEISAI_NO together with the lump-sum rate.
            foreach (UdtIshikiDetail ishiki_data_item in this.simulationCalcData.ishikiDetailListSaki) {
                foreach (UdtIOMeisaiDetailYuko ichiki_data_item in this.simulationCalcData.meisaiDetailYukoListSaki) {
                    // Null entries in meisaiDetailYukoListSaki are skipped.
                    if ((object)ichiki_data_item != null) {
                        if (ichiki_data_item.MEISAI_NO == ishiki_data_item.HASEI_SAKI_MEISAI_NO) {
                            ichiki_data.Add(new Tuple<long?, UdtIOMeisaiDetailYuko>(ishiki_data_item.MEISAI_NO, ichiki_data_item));
                        }
                    }
                }

                foreach (var meisaiInfYukoItem in meisaiInfYukoList.Where(xx => xx.MEISAI_NO == ishiki_data_item.MEISAI_NO)) {
                    konkyoRtList.Add(new Tuple<long?, long?, string, string, decimal?>(meisaiInfYukoItem.MEISAI_NO, ishiki_data_item.HASEI_SAKI_MEISAI_NO?? null, meisaiInfYukoItem.SEKO_CD, meisaiInfYukoItem.SEKO_NM, ishiki_data_item.ISHIKI_KAKE_RT));
                    kakeRTList.Add(new Tuple<long?, long?, string, string, decimal?>(meisaiInfYukoItem.MEISAI_NO,ishiki_data_item.HASEI_SAKI_MEISAI_NO?? null,meisaiInfYukoItem.YOTO_CD,meisaiInfYukoItem.YOTO_NM,ishiki_data_item.ISHIKI_KAKE_RT));
                }
            }

            // Tuple equality compares all five items, so Distinct removes entries repeated when
            // the same detail matched more than once.
            konkyoRtList = konkyoRtList.Select((Tuple<long?, long?, string, string, decimal?> a) => a).Distinct().ToList();
            kakeRTList = kakeRTList.Select((Tuple<long?, long?, string, string, decimal?> a) => a).Distinct().ToList();
            {
                var lopnum = new List<Tuple<long?, long?, decimal?>>();
                foreach (Tuple<long?, long?, string, string, decimal?> item in konkyoRtList) {
                    lopnum.Add(new Tuple<long?, long?, decimal?>(item.Item1, item.Item2, item.Item5));
                }
                foreach (Tuple<long?, long?, string, string, decimal?> item2 in kakeRTList) {
                    lopnum.Add(new Tuple<long?, long?, decimal?>(item2.Item1, item2.Item2, item2.Item5));
                }

                // Both lists were filled in the same loop with the same first, second and fifth
                // items, so lopnum ends up holding each (MEISAI_NO, HASEI_SAKI_MEISAI_NO, rate)
                // triple once; each triple becomes one unmerged row below.
                lopnum = lopnum.Select((Tuple<long?, long?, decimal?> a) => a).Distinct().ToList();
                var meisaiDetailList = new List<UdtIOMeisaiDetailYuko>();

                var ichiki_matome = new List<UdtIOMeisaiDetailYuko>();

                var tempichiki_matome = new List<UdtIOMeisaiDetailYuko>();

                var tempichiki_hazu = new List<UdtIOMeisaiInfYuko>();
                // For each triple gather from the unfiltered simulationData lists: NET_KBN details
                // for quantities, GAIBU_KBN details for amount A weights, and the info records for
                // flags and codes.
                foreach (var item3 in lopnum) {

                    foreach (var item5 in simulationData.meisaiDetailYukoList) {
                        if (item3.Item1 == item5.MEISAI_NO && item5.MOTO_TEI_KBN == NET_KBN) {
                            tempichiki_matome.Add(item5);
                        }
                        if (item3.Item1 == item5.MEISAI_NO && item5.MOTO_TEI_KBN == GAIBU_KBN) {
                            ichiki_matome.Add(item5);
                        }

                    }

                    foreach (var item4 in simulationData.meisaiInfYukoList) {
                        if (item3.Item1 == item4.MEISAI_NO) {
                            tempichiki_hazu.Add(item4);
                        }
                    }
                }

                // A MEISAI_NO found in several triples adds the same objects more than once;
                // Distinct drops those repeats.
                tempichiki_hazu = tempichiki_hazu.Select((UdtIOMeisaiInfYuko a) => a).Distinct().ToList();
                tempichiki_matome = tempichiki_matome.Select((UdtIOMeisaiDetailYuko a) => a).Distinct().ToList();
                ichiki_matome = ichiki_matome.Select((UdtIOMeisaiDetailYuko a) => a).Distinct().ToList();

                // Lookups below take the first MEISAI_SU per number; a number with no NET_KBN
                // detail gets the default pair, whose null value counts as quantity 0.
                meisaiSuList = new List<KeyValuePair<long?,decimal?>>();
                foreach(var item in tempichiki_matome) {
                    meisaiSuList.Add(new KeyValuePair<long?, decimal?>(item.MEISAI_NO, item.MEISAI_SU));
                }

                meisaiSuList90 = new List<KeyValuePair<long?, decimal?>>();
                foreach (var item in ichiki_matome) {
                    meisaiSuList90.Add(new KeyValuePair<long?, decimal?>(item.MEISAI_NO, item.MEISAI_SU));
                }

                // Must run before the row loop, which divides by Total_fromKG_0 and multiplies by
                // Total_fromKG_90.
                getKg(lopnum, ichiki_matome);
                // Builds one row per triple; rows that share a location and initial rates are
                // merged by the grouping after this loop.
                foreach (var data44 in lopnum) {
                    var flag = false;
                    var temp2 = new UdtSetsubiSimIshikiIshiki();
                    decimal? TEIKA_KG_KG = 0;
                    decimal? KIJUN_TANKA = 0;
                    decimal? TO_KG = 0;
                    decimal? FROM_KG = 0;

                    // When several entries match, the last one decides the seko location, and
                    // likewise the yoto location in the next loop.
                    foreach (var item in konkyoRtList) {
                        if (item.Item1 == data44.Item1) {

                            temp2.SEKO_CD = item.Item3;
                            temp2.SEKO_NM = item.Item4;

                        }
                    }

                    foreach (var item in kakeRTList) {
                        if (item.Item1 == data44.Item1) {

                            temp2.YOTO_CD = item.Item3;
                            temp2.YOTO_NM = item.Item4;

                        }
                    }

                    // Sums the lump-sum details with this MEISAI_NO and rate, times the NET_KBN
                    // quantity: ISHIKI_KG 1200 and MOTODATA_KG 1000 at quantity 3 add 3600 to
                    // TO_KG and 3000 to KIJUN_TANKA. HASEI_SAKI_MEISAI_NO plays no part here, and
                    // a null ISHIKI_KG or MOTODATA_KG makes its running total null.
                    foreach (var ishiki_detail in this.simulationCalcData.ishikiDetailListSaki) {

                        if (data44.Item1 == ishiki_detail.MEISAI_NO) {
                            if (data44.Item3 == ishiki_detail.ISHIKI_KAKE_RT) {

                                var meisaiSU = meisaiSuList.FirstOrDefault(xx => xx.Key == ishiki_detail.MEISAI_NO).Value;
                                var sum_kg_tmp = TO_KG;
                                var ishiki_kg = ishiki_detail.ISHIKI_KG * nullDecToZero(meisaiSU);
                                TO_KG = sum_kg_tmp + ishiki_kg;

                                var sum_kg_tmp2 = KIJUN_TANKA;
                                var ishiki_kg2 = ishiki_detail.MOTODATA_KG * nullDecToZero(meisaiSU);
                                KIJUN_TANKA = sum_kg_tmp2 + ishiki_kg2;

                                temp2.TO_ISHIKI_RT = ishiki_detail.ISHIKI_KAKE_RT;
                                temp2.INITIAL_TO_ISHIKI_RT = ishiki_detail.ISHIKI_KAKE_RT;
                            }
                        }
                    }
                    // The last matching destination detail decides the rate, and flag records that
                    // one was found.
                    foreach (var item2 in ichiki_data) {
                        if (item2.Item1 == data44.Item1) {
                            // A target rate passed in from the caller overrides the detail's
                            // TEIKA_RT whenever they differ. sakiisikiRt has already been
                            // multiplied by 100 in Loaded when percent display is on, so dividing
                            // by get100IfPercentDisp undoes that here.
                            if (sakiisikiRt != null && item2.Item2.TEIKA_RT != this.sakiisikiRt) {
                                temp2.TO_KAKE_RT = this.sakiisikiRt / get100IfPercentDisp;
                            } else {
                                temp2.TO_KAKE_RT = item2.Item2.TEIKA_RT;
                            }

                            temp2.INITIAL_TO_KAKE_RT = item2.Item2.TEIKA_RT; //初期下代掛率
                            flag = true;
                        }
                    }

                    // Amount A shares out the Moto total by GAIBU_KBN weight: MEISAI_KG 100 out of
                    // Total_fromKG_0 500 is 0.2, and 0.2 × Total_fromKG_90 2000 adds 400; with
                    // Total_fromKG_0 at 0, FROM_KG stays 0.
                    foreach (var item2 in ichiki_matome) {
                        if (item2.MEISAI_NO == data44.Item1) {
                            if (Total_fromKG_0 != 0) {
                                var bili = nullDecToZero(item2.MEISAI_KG) / Total_fromKG_0;
                                var tmp_kg = bili * Total_fromKG_90;

                                FROM_KG = FROM_KG + tmp_kg;
                            }

                        }
                    }

                    // TOTAL_FLG false marks a data row, and the code and auto-created flag come
                    // from the last matching info record; without a match TOTAL_FLG stays null,
                    // which setTotalRow also treats as a data row.
                    foreach (var item2 in tempichiki_hazu) {
                        if (data44.Item1 == item2.MEISAI_NO) {
                            temp2.TOTAL_FLG = false;
                            temp2.TEI_KAKERITSU_CD = item2.TEI_KAKERITSU_CD;
                            temp2.JIDO_SAKUSEI_FLG = item2.JIDO_SAKUSEI_FLG;
                        }
                    }
                    // The local list price is never added to, so each row carries TEIKA_KG_KG 0.
                    temp2.TEIKA_KG_KG = TEIKA_KG_KG;
                    temp2.KIJUN_TANKA = KIJUN_TANKA;
                    temp2.TO_KG = TO_KG;
                    temp2.FROM_KG = FROM_KG;
                    // Without a destination detail, TO_KAKE_RT stays null and only the initial
                    // rate comes from the caller's target rate.
                    if (flag == false) {
                        temp2.INITIAL_TO_KAKE_RT = sakiisikiRt / get100IfPercentDisp;
                    }

                    ishiki_data.Add(temp2);
                    cnt++;
                }

                var temp = new List<UdtSetsubiSimIshikiIshiki>();
                IEnumerable<UdtSetsubiSimIshikiIshiki> result = null;

                // Groups by location, with null codes as "000", and by both initial rates, so one
                // location with different initial rates gives separate rows; amounts are summed
                // (Sum skips nulls and gives 0 when all are null) and the other fields take the
                // group's first value.
                var temp3 =
                    from item in ishiki_data
                    where (object)item != null
                    group item by new {
                        sekoName = item.SEKO_NM,
                        sekoCode = item.SEKO_CD == null ? "000" : item.SEKO_CD,
                        yotoName = item.YOTO_NM,
                        yotoCode = item.YOTO_CD == null ? "000" : item.YOTO_CD,
                        initialToKakeRT = item.INITIAL_TO_KAKE_RT,
                        initiailToIshikiRT = item.INITIAL_TO_ISHIKI_RT
                    } into y
                    select new {
                        teiKakeritsuCD = from z in y
                                         select z.TEI_KAKERITSU_CD,
                        totalFLG = from z in y
                                   select z.TOTAL_FLG,
                        jidoSakuseiFLG = from z in y
                                         select z.JIDO_SAKUSEI_FLG,
                        yotoCD = y.Key.yotoCode,
                        yotoNM = y.Key.yotoName,
                        sekoCD = y.Key.sekoCode,
                        sekoNM = y.Key.sekoName,
                        fromKG = y.Sum((UdtSetsubiSimIshikiIshiki z) => z.FROM_KG),
                        fromKakeRT = from z in y
                                     select z.FROM_KAKE_RT,
                        teikaKG = y.Sum((UdtSetsubiSimIshikiIshiki z) => z.TEIKA_KG_KG),
                        kijunTN = y.Sum((UdtSetsubiSimIshikiIshiki z) => z.KIJUN_TANKA),
                        toKakeRT = from z in y
                                   select z.TO_KAKE_RT,
                        toKG = y.Sum((UdtSetsubiSimIshikiIshiki z) => z.TO_KG),
                        toIshikiRT = from z in y
                                     select z.TO_ISHIKI_RT,
                        meisaiCnt = y.Count(),
                        initialToKakeRT = from z in y
                                          select z.TO_KAKE_RT,
                        initiailToIshikiRT = from z in y
                                             select z.TO_ISHIKI_RT
                    };

                var counter = 0;
                foreach (var item in temp3) {

                    var temp6 = new UdtSetsubiSimIshikiIshiki();
                    temp6.TEI_KAKERITSU_CD = item.teiKakeritsuCD.FirstOrDefault();
                    temp6.TOTAL_FLG = item.totalFLG.FirstOrDefault();
                    temp6.JIDO_SAKUSEI_FLG = item.jidoSakuseiFLG.FirstOrDefault();
                    temp6.YOTO_CD = item.yotoCD;
                    temp6.YOTO_NM = item.yotoNM;
                    temp6.SEKO_CD = item.sekoCD;
                    temp6.SEKO_NM = item.sekoNM;
                    temp6.FROM_KG = item.fromKG;
                    temp6.FROM_KAKE_RT = item.fromKakeRT.FirstOrDefault();
                    temp6.TEIKA_KG_KG = item.teikaKG;
                    temp6.KIJUN_TANKA = item.kijunTN;
                    temp6.TO_KAKE_RT = item.toKakeRT.FirstOrDefault();
                    temp6.TO_KG = item.toKG;
                    temp6.TO_ISHIKI_RT = item.toIshikiRT.FirstOrDefault();
                    // Counts merged triples, not distinct detail numbers.
                    temp6.MEISAI_COUNT_SU = item.meisaiCnt;
                    // The projection above fills both initial fields from the group's first
                    // TO_KAKE_RT and TO_ISHIKI_RT, not from the INITIAL_ values used in the key.
                    temp6.INITIAL_TO_KAKE_RT = item.initialToKakeRT.FirstOrDefault();
                    temp6.INITIAL_TO_ISHIKI_RT = item.initiailToIshikiRT.FirstOrDefault();

                    counter++;
                    temp.Add(temp6);
                }

                totalLines = temp.Count;

                // 施工箇所コード順に表示
                result = temp.OrderBy(a => a.SEKO_CD).ThenBy(a => a.YOTO_CD);

                // The OrderBy over temp is deferred: each enumeration sorts again by SEKO_CD then
                // YOTO_CD, so "000" codes come first, and it yields the same objects that
                // refInputValue edits.
                return result;
            }
        }


        
        /// <summary>
        /// Null entries and null MEISAI_KG count as 0, so an empty list gives 0; Total_fromKG_0
        /// receives the GAIBU_KBN total and Total_fromKG_90 the meisaiDetailYukoListMoto total.
        /// </summary>
        private void getKg(List<Tuple<long?, long?, decimal?>> meisaiNoList, List<UdtIOMeisaiDetailYuko> meisai_Detail_90) {
            decimal? teiKaKG = 0;
            decimal? teiKaKG_90 = 0;
            foreach (var item in this.simulationCalcData.meisaiDetailYukoListMoto) {

                if (item != null) {

                    var sum_kg = teiKaKG;
                    var detail_kg = nullDecToZero(item.MEISAI_KG);
                    teiKaKG = sum_kg + detail_kg;
                } else {
                    teiKaKG = teiKaKG + 0;
                }
            }

            foreach (var item in meisai_Detail_90) {

                if (item != null) {

                    var sum_kg = teiKaKG_90;
                    var detail_kg = nullDecToZero(item.MEISAI_KG);
                    teiKaKG_90 = sum_kg + detail_kg;
                } else {
                    teiKaKG_90 = teiKaKG_90 + 0;
                }
            }

            Total_fromKG_0 = teiKaKG_90;
            Total_fromKG_90 = teiKaKG;
        }

        /// <summary>
        /// 編集開始前
        /// </summary>
        private void spd_ishikiMonoJoho_Ishiki_CellBeginEdit(object sender, SpreadCellBeginEditEventArgs e) {
            KSpreadGrid spd = (KSpreadGrid)sender;
            CellPosition pos = e.CellPosition;

            // Captures the value before editing for the two editable rate columns; only the field
            // for the edited column is refreshed, so the other keeps the value from the last edit
            // of its own column.
            if(pos.Column == (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KAKE_RT || pos.Column == (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_ISHIKI_RT) {
                if (pos.Column == (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KAKE_RT) {
                    oldNETkakeritsu = (decimal?)spd.Cells[pos.Row,pos.Column].Value;
                }

                if(pos.Column == (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_ISHIKI_RT) {
                    oldNETishikikonkyo = (decimal?)spd.Cells[pos.Row,pos.Column].Value;
                }
            }
        }

        /// <summary>
        /// 編集終了
        /// </summary>
        private void spd_ishikiMonoJoho_Ishiki_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e) {
            KSpreadGrid spd = (KSpreadGrid)sender;

            // A cancelled edit changes nothing and is not recorded.
            if (e.EditAction == SpreadEditAction.Cancel) {
                return;
            }

            CellPosition pos = e.CellPosition;

            // Runs before amount B is recomputed below, so when keisanFlag is true the record
            // receives the TO_KG shown before this edit.
            refInputValue(pos);

            // The cell is recorded before any check on its value, so doSave visits it even if the
            // value ended unchanged; Contains keeps repeat edits of a cell from adding it twice.
            if (!modifiedCell.Contains(pos)) {
                modifiedCell.Add(pos);
            }

            

            if(pos.Column == (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KAKE_RT || pos.Column == (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_ISHIKI_RT) {
                // Returns early only when the new value equals both stored old values, one of
                // which comes from the other column's last edit, or is null before any.
                if(oldNETkakeritsu == (decimal?)spd.Cells[pos.Row,pos.Column].Value && oldNETishikikonkyo == (decimal?)spd.Cells[pos.Row,pos.Column].Value) {
                    return;
                }

                // Marks unsaved changes, so closing asks whether to save.
                updateChkFlg = true;

                if (pos.Column == (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KAKE_RT) {
                    if (!kakeritsuRow.Contains(pos.Row)) {
                        kakeritsuRow.Add(pos.Row);

                    }
                }

                if (pos.Column == (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_ISHIKI_RT) {
                    if (!ishikiKonkyoRow.Contains(pos.Row)) {
                        ishikiKonkyoRow.Add(pos.Row);
                    }
                }

                // Cell values are display-scaled: the rate is divided by get100IfPercentDisp, and
                // so is the lump-sum rate unless shijizai_tankaflg is set; base 3000, rate 85.0
                // and lump-sum rate 105.0 in percent display give 3000 × 0.85 × 1.05 = 2677.5
                // before the ROUNDDOWN at 0 places. Empty cells count as 0.
                decimal? KIJUN_TANKA = nullDecToZero((decimal?)spd.Cells[pos.Row, (int)COL_ISHIKIMONO_JOHO_ISHIKI.KIJUN_TANKA].Value);
                decimal? TO_KAKE_RT = nullDecToZero((decimal?)spd.Cells[pos.Row, (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KAKE_RT].Value);

                decimal? TO_ISHIKI_RT = nullDecToZero((decimal?)spd.Cells[pos.Row, (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_ISHIKI_RT].Value);

                decimal? toKG = null;

                if (shijizai_tankaflg) {
                    toKG = (KIJUN_TANKA * (nullDecToZero(TO_KAKE_RT) / get100IfPercentDisp)) * TO_ISHIKI_RT;
                } else {
                    toKG = (KIJUN_TANKA * (nullDecToZero(TO_KAKE_RT) / get100IfPercentDisp)) * (TO_ISHIKI_RT / get100IfPercentDisp);
                }

                var toValue = CommonUtility.EffectiveDigit(toKG, 0, CommonUtility.EFFECTIVE_TYPE.ROUNDDOWN);

                int valueInt = 0;
                // The cell is written only when the result's text parses as an int, so an amount
                // beyond the int range leaves the old TO_KG in place.
                if (int.TryParse(toValue.ToString(), out valueInt)) {
                    spd.Cells[pos.Row, (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KG].Value = toValue;
                }

                if (!kingakuB_Row.Contains(pos.Row)) {
                    kingakuB_Row.Add(pos.Row);
                }

                // Recomputes totals and averages from the grid, then exposes the new total amount
                // B.
                setTotalRow();

                ishikiMonoSumValue = (decimal?)spd.Cells[0, (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KG].Value;
            }

            
        }

        /// <summary>
        /// 入力値を表示データに反映する
        /// </summary>
        /// <param name="pos"></param>
        private void refInputValue(CellPosition pos) {
            var spd = this.spd_ishikiMonoJoho_Ishiki;

            // Finds display records by the row's codes and names; the casts to object make ==
            // compare references, not string contents, and only the first match is updated.
            var refNode = (from data in this.ishikiData
                           where (object)data.YOTO_CD == spd.Cells[pos.Row, (int)COL_ISHIKIMONO_JOHO_ISHIKI.YOTO_CD].Value
                                && (object)data.YOTO_NM == spd.Cells[pos.Row, (int)COL_ISHIKIMONO_JOHO_ISHIKI.YOTO_NM].Value
                                && (object)data.SEKO_CD == spd.Cells[pos.Row, (int)COL_ISHIKIMONO_JOHO_ISHIKI.SEKO_CD].Value
                                && (object)data.SEKO_NM == spd.Cells[pos.Row, (int)COL_ISHIKIMONO_JOHO_ISHIKI.SEKO_NM].Value
                           select data).ToList();

            if (refNode.Count() > 0) {
                var dcurrentData = refNode.First();
                if (pos.Column == (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KAKE_RT) {
                    refNode.First().TO_KAKE_RT = (decimal?)spd.Cells[pos.Row, (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KAKE_RT].Value;
                }
                if (pos.Column == (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_ISHIKI_RT) {
                    refNode.First().TO_ISHIKI_RT = (decimal?)spd.Cells[pos.Row, (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_ISHIKI_RT].Value;
                }
                // keisanFlag is the constructor's calculate argument.
                if (this.keisanFlag == true) {
                    refNode.First().TO_KG = (decimal?)spd.Cells[pos.Row, (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KG].Value;
                }
            }
        }

        /// <summary>
        /// 提出のための合計行を作成します。
        /// </summary>
        private void addTotalRow() {
            var spd = this.spd_ishikiMonoJoho_Ishiki;
            spreadTable.NewRow();
            // The first row added to spreadTable, so grid row 0; setBackground, setTotalRow and
            // the row keys starting at 1 rely on that position.
            DataRow drDataSource2 = spreadTable.NewRow();

            spreadTable.Rows.Add(drDataSource2);

            spd.Rows[0].Background = Brushes.MediumSeaGreen;

            spd.Cells[0, (int)COL_ISHIKIMONO_JOHO_ISHIKI.YOTO_NM].Value = ROW_TOTAL;
            
            // setTotalRow casts this cell to bool, so it has to be set before setTotalRow runs.
            spd.Cells[0, (int)COL_ISHIKIMONO_JOHO_ISHIKI.TOTAL_FLG].Value = true;
        }

        #region << 空文字をnullに変換する >>
        /// <summary>
        /// 空文字をnullに変換します。
        /// </summary>
        /// <param name="strVal">文字列</param>
        /// <returns></returns>
        private string nullStringToNull(string strVal) {
            var retutn = strVal;

            // Null, empty or white-space text becomes null; other text is returned unchanged, so "
            // " gives null and " a" stays " a".
            if (string.IsNullOrEmpty(strVal) || string.IsNullOrWhiteSpace(strVal)) {
                retutn = null;
            }

            return retutn;
        }
        #endregion << 空文字をnullに変換する >>

        #region << nullをzeroに変換する >>
        /// <summary>
        /// nullをzeroに変換します。
        /// </summary>
        /// <param name="intValue">Int型</param>
        /// <returns></returns>
        private int nullIntToZero(int? intValue) {
            var returnValue = intValue ?? 0;

            return returnValue;
        }

        /// <summary>
        /// nullをzeroに変換します。
        /// </summary>
        /// <param name="intValue">Decimal型</param>
        /// <returns></returns>
        private decimal nullDecToZero(decimal? intValue) {
            var returnValue = intValue ?? 0;

            return returnValue;
        }
        #endregion << nullをzeroに変換する >>
        #region << 金額の丸め >>
        /// <summary>
        /// 金額を丸める
        /// </summary>
        private decimal? roundValue(decimal? value) {
            decimal? result;

            // Null and 0 both give 0.
            if (value == null || value == 0) {
                return 0;
            }

            var weight = 1M;
            // m is the fraction with the sign of value: 12.6 has m 0.6 and gives 13, 12.4 gives
            // 12, and -2.7 has m -0.7, fails the 0.5 test and gives -2.
            var m = value % weight;
            decimal? temp = 0M;

            // 金額小数第1位を丸める
            if (m != 0) {
                if (m >= weight / 2) {
                    temp = (value - m) + weight;
                } else {
                    temp = value - m;
                }
            } else {
                temp = value;
            }

            result = temp;

            return result;
        }

        #endregion

        /// <summary>
        /// Rounds to a whole number by picking ROUNDUP or ROUNDDOWN at 0 places from the fraction:
        /// 2677.5 has m 0.5 and goes up, 2677.4 goes down; a negative value with a fraction has
        /// negative m and takes ROUNDDOWN. Null and 0 give 0.
        /// </summary>
        private decimal? roundUpDown(decimal? value) {
            // 四捨五入を行う
            decimal? result;

            if (value == null || value == 0) {
                return 0;
            }

            var weight = 1M; // 桁
            var m = value % weight;

            decimal? temp = 0M;

            if (m != 0) {
                if (m >= weight / 2) {
                    temp = CommonUtility.EffectiveDigit(value, 0, CommonUtility.EFFECTIVE_TYPE.ROUNDUP);
                } else {
                    temp = CommonUtility.EffectiveDigit(value, 0, CommonUtility.EFFECTIVE_TYPE.ROUNDDOWN);
                }
            } else {
                temp = value.Value;
            }

            result = temp;

            return result;
        }

        #region <<ウィンドウClosingイベント>>
        /// <summary>
        /// ウィンドウClosingイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void F010_060_Closing_Ishiki(object sender,System.ComponentModel.CancelEventArgs e) {
            // execClose contains no await, so it runs to completion inside this handler and its
            // e.Cancel is in place before closing goes on.
            execClose(e);
        }

        /// <summary>
        /// ウィンドウクローズ実施
        /// </summary>
        /// <param name="e">キャンセルイベント引数</param>
        private async void execClose(System.ComponentModel.CancelEventArgs e) {
            // Without edits the window closes without asking.
            if (updateChkFlg) {
                MessageBoxResult result = MessageBox.Show(Resource.Message.IF010_001, Resource.Display.DLG_INFORMATION, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                switch (result) {
                    case MessageBoxResult.Yes:

                        // doSave returns true when at least one detail rate was rewritten; false
                        // shows an error and keeps the window open.
                        var res = this.doSave();

                        // 保存失敗
                        if (!res) {
                            MessageBox.Show(Resource.Message.EZ999_006, Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                            e.Cancel = true;
                        }

                        // Set after Yes whichever way doSave went; No sets it false, and Cancel
                        // keeps the window open without touching it.
                        this.saveFlag = true;

                        break;
                    case MessageBoxResult.No:
                        this.saveFlag = false;
                        break;
                    case MessageBoxResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }
        #endregion <<ウィンドウClosingイベント>>

        /// <summary>
        /// 指定行に該当する明細番号を取得する
        /// </summary>
        /// <param name="rowList">行リスト</param>
        private List<long?> getMeisaiNo(List<int> rowList) {
            // Collects MEISAI_NO of each calc-data info record whose yoto and seko code and name
            // match a given row, null codes read as "000" as in the grouping; a number repeats
            // when several rows match the same record.
            var spd = this.spd_ishikiMonoJoho_Ishiki;
            var yukoList = simulationCalcData.meisaiInfYukoList;
            var meisaiNoList = new List<long?>();
            var tempList = simulationCalcData.meisaiDetailYukoListSaki;

            foreach (var item in rowList) {
                foreach (var obj in yukoList) {
                    var yotoCD = (string)spd.Cells[item, (int)COL_ISHIKIMONO_JOHO_ISHIKI.YOTO_CD].Value;
                    var yotoNM = (string)spd.Cells[item, (int)COL_ISHIKIMONO_JOHO_ISHIKI.YOTO_NM].Value;
                    var sekoCD = (string)spd.Cells[item, (int)COL_ISHIKIMONO_JOHO_ISHIKI.SEKO_CD].Value;
                    var sekoNM = (string)spd.Cells[item, (int)COL_ISHIKIMONO_JOHO_ISHIKI.SEKO_NM].Value;

                    if (yotoCD == (obj.YOTO_CD == null ? "000" : obj.YOTO_CD) && yotoNM == obj.YOTO_NM) {
                        if (sekoCD == (obj.SEKO_CD == null ? "000" : obj.SEKO_CD) && sekoNM == obj.SEKO_NM) {
                            meisaiNoList.Add(obj.MEISAI_NO);
                        }
                    }
                }
            }

            return meisaiNoList;
        }

        #region <<保存処理>>
        /// <summary>
        /// 保存処理
        /// </summary>
        private bool doSave() {

            var spd = this.spd_ishikiMonoJoho_Ishiki;
            // The change outputs are assigned from the inputs before the rewrites below, which
            // change detail objects held in simulationCalcData's lists.
            this.changed_SimulationCalcData = this.simulationCalcData;
            this.changed_SimulationData = this.simulationData; //WsSimulationDataのロード
            this.changed_SimData = new WsSimulationData();

            var meisaiDetailList = new List<UdtIOMeisaiDetailYuko>();
            var ishikiDetailList = new List<UdtIshikiDetail>();
            decimal? TEIKA_KAKERITSU = 0;
            decimal? ISHIKI_KAKERITSU = 0;
            decimal? TO_KAKERITSU = 0;
            decimal? TO_ISHIKI_RT = 0;
            IEnumerable<long?> meisaiList = new List<long?>();
            List<long?> concernMeisai = new List<long?>();

            string yotoCD = string.Empty;
            string yotoNM = string.Empty;
            string sekoCD = string.Empty;
            string sekoNM = string.Empty;
            bool flag = false;
            var rowMeisaiList = new Dictionary<int, List<long?>>();
            List<CellPosition> rowList = new List<CellPosition>();
            rowList = this.modifiedCell;
            // Walks edited cells in edit order; a row edited in both rate columns is visited twice
            // but looked up once.
            foreach (var cellPos in rowList) {

                // Pre-edit raw rates for the row; a row with no entry gets the default pair and so
                // null.
                TEIKA_KAKERITSU = this.oldToKakeRt.FirstOrDefault<KeyValuePair<int, decimal?>>((KeyValuePair<int, decimal?> a) => a.Key == cellPos.Row).Value;
                ISHIKI_KAKERITSU = this.oldToIshikiRt.FirstOrDefault<KeyValuePair<int, decimal?>>((KeyValuePair<int, decimal?> a) => a.Key == cellPos.Row).Value;
                TO_ISHIKI_RT = this.oldKingakuB.FirstOrDefault<KeyValuePair<int, decimal?>>((KeyValuePair<int, decimal?> a) => a.Key == cellPos.Row).Value;

                yotoCD = (string)spd.Cells[cellPos.Row, (int)COL_ISHIKIMONO_JOHO_ISHIKI.YOTO_CD].Value;
                yotoNM = (string)spd.Cells[cellPos.Row, (int)COL_ISHIKIMONO_JOHO_ISHIKI.YOTO_NM].Value;
                sekoCD = (string)spd.Cells[cellPos.Row, (int)COL_ISHIKIMONO_JOHO_ISHIKI.SEKO_CD].Value;
                sekoNM = (string)spd.Cells[cellPos.Row, (int)COL_ISHIKIMONO_JOHO_ISHIKI.SEKO_NM].Value;

                // New values are read from the cells in display units and divided when stored
                // below.
                TO_KAKERITSU = (decimal?)spd.Cells[cellPos.Row, (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KAKE_RT].Value;//下代掛率
                TO_ISHIKI_RT = (decimal?)spd.Cells[cellPos.Row, (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_ISHIKI_RT].Value;//一式ルート

                // Matching details are those whose location pair fits this row and whose lump-sum
                // rate equals the pre-edit rate. They are found once per row, before any rewrite.
                if (!rowMeisaiList.ContainsKey(cellPos.Row)) {
                    rowMeisaiList[cellPos.Row] = getMeisaiNo(yotoCD, yotoNM, sekoCD, sekoNM, TEIKA_KAKERITSU, ISHIKI_KAKERITSU);
                }
                meisaiList = rowMeisaiList[cellPos.Row];

                //↓修正対象テーブル情報
                if (cellPos.Column == (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KAKE_RT) { // TO_KAKE_RT

                    // A rate edit rewrites TEIKA_RT on each destination detail that a lump-sum
                    // detail of the row points at through HASEI_SAKI_MEISAI_NO, e.g. 85.0 in
                    // percent display is stored as 0.85; each detail is rewritten and listed once.
                    foreach (var concernMeisaiNo in meisaiList) {

                        foreach (var item1 in simulationCalcData.meisaiDetailYukoListSaki) {
                            foreach (var item2 in simulationCalcData.ishikiDetailListSaki) {
                                //null判定
                                if (item1 != null) {

                                    if (concernMeisaiNo == item2.MEISAI_NO && item2.HASEI_SAKI_MEISAI_NO == item1.MEISAI_NO) {
                                        if (!meisaiDetailList.Contains(item1)) {
                                            item1.TEIKA_RT = TO_KAKERITSU / get100IfPercentDisp;
                                            meisaiDetailList.Add(item1);
                                        }
                                        flag = true;
                                        this.saveFlag_meisaiDetail = true;
                                    }
                                }
                            }
                        }
                    }
                }

                // A lump-sum rate edit rewrites only the lump-sum details whose rate still equals
                // the pre-edit value, stored unscaled when shijizai_tankaflg is set and divided by
                // get100IfPercentDisp otherwise, so 110.0 becomes 1.1.
                if (cellPos.Column == (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_ISHIKI_RT) {

                    foreach (var concernMeisaiNo in meisaiList) {
                        foreach (var item2 in simulationCalcData.ishikiDetailListSaki.Where(xx => xx.MEISAI_NO == concernMeisaiNo)) {
                            if (item2.ISHIKI_KAKE_RT == ISHIKI_KAKERITSU) {
                                if (shijizai_tankaflg) {
                                    item2.ISHIKI_KAKE_RT = TO_ISHIKI_RT;
                                } else {
                                    item2.ISHIKI_KAKE_RT = TO_ISHIKI_RT / get100IfPercentDisp;
                                }
                                if (!ishikiDetailList.Contains(item2)) {
                                    ishikiDetailList.Add(item2);
                                }
                                flag = true;
                                this.saveFlag_ishikiDetail = true;

                            }

                        }
                    }
                }
            }
            //見積nｏごとの一式明細の対象値を再編集
            changed_SimData.meisaiDetailYukoList = meisaiDetailList;

            // calcRenew fills updateCalcData_Ishiki with the destination details carrying the
            // rewritten rates.
            calcRenew(meisaiDetailList, ishikiDetailList);

            // False when no detail matched any edit; execClose then reports a save error.
            return flag;
        }
        #endregion <<保存処理>>

        /// <summary>
        /// 用途・施工箇所と一式率に該当する明細番号を取得する
        /// </summary>
        private List<long?> getMeisaiNo(string yotoCd, string yotoNm, string sekoCd, string sekoNm, decimal? netKakeRT, decimal? ishikiKonkyo) {
            var meisaiNoList = new List<long?>();
            long? meisaiNo = null;

            // Searches the unfiltered simulationData.meisaiInfYukoList, reading null codes as
            // "000" to match the row keys made by the grouping.
            foreach (var item in this.simulationData.meisaiInfYukoList) {
                if (yotoCd == (item.YOTO_CD == null ? "000" : item.YOTO_CD) && yotoNm == item.YOTO_NM) {
                    if (sekoCd == (item.SEKO_CD == null ? "000" : item.SEKO_CD) && sekoNm == item.SEKO_NM) {
                        // meisaiNo keeps the last match across iterations. Only the item that set
                        // it adds its MEISAI_NO, when that detail has the rate.
                        meisaiNo = item.MEISAI_NO;
                    }
                }

                // Each number is added at most once, in list order, because of the Contains check.
                foreach (var item2 in this.simulationCalcData.ishikiDetailListSaki.Where(y => y.MEISAI_NO == meisaiNo && meisaiNo == item.MEISAI_NO && y.ISHIKI_KAKE_RT == ishikiKonkyo)) {
                    if (!meisaiNoList.Contains(item.MEISAI_NO)) {
                        meisaiNoList.Add(item.MEISAI_NO);
                    }
                }
            }

            return meisaiNoList;
        }



        #region <<集計行更新処理>>

        /// <summary>
        /// 集計行セット
        /// </summary>
        private void setTotalRow() {

            //合計行
            bool shukeigyou = (bool)this.spd_ishikiMonoJoho_Ishiki.Cells[0, (int)COL_ISHIKIMONO_JOHO_ISHIKI.TOTAL_FLG].Value;

            // Row 0 must hold the TOTAL_FLG true set by addTotalRow, since the cast to bool needs
            // a value in that cell.
            if (shukeigyou) {
                var rowCount = this.spd_ishikiMonoJoho_Ishiki.RowCount;

                decimal? totalKingakuA = 0;
                decimal? totalToKakeRt = 0;

                decimal? tmpTotalKingakuB = 0;
                decimal? tmpTotalTeikaKg = 0;
                decimal? tmpTotalKijunTn = 0;
                decimal? tmpIshikiKonkyo = 0;
                int meisaiSum = 0;

                // Sums data rows from 1 on; a TOTAL_FLG of false or null marks a data row, and
                // true is skipped.
                for (var i = 1; i < rowCount; i++) {

                    var kuni = (bool?)this.spd_ishikiMonoJoho_Ishiki.Cells[i, (int)COL_ISHIKIMONO_JOHO_ISHIKI.TOTAL_FLG].Value;
                    if (!kuni.GetValueOrDefault() || kuni == null) {
                        #region <<その他行計算>>
                        //行金額A/列金額A
                        var tempKingakutmpA = (decimal)this.nullDecToZero((decimal?)this.spd_ishikiMonoJoho_Ishiki.Cells[i, (int)COL_ISHIKIMONO_JOHO_ISHIKI.FROM_KG].Value);
                        var tempKingakutmpB = totalKingakuA + (tempKingakutmpA);
                        totalKingakuA = tempKingakutmpB;

                        //行下金額/列下金額
                        var tempKingakutmpC = (decimal)this.nullDecToZero((decimal?)this.spd_ishikiMonoJoho_Ishiki.Cells[i, (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KG].Value);
                        var tempKingakutmpD = tmpTotalKingakuB + (tempKingakutmpC);
                        tmpTotalKingakuB = tempKingakutmpD;

                        //行上金額/列上金額
                        var tempKingakutmpD2 = (decimal)this.nullDecToZero((decimal?)this.spd_ishikiMonoJoho_Ishiki.Cells[i, (int)COL_ISHIKIMONO_JOHO_ISHIKI.TEIKA_KG_KG].Value);
                        var tempKingakutmpD3 = tmpTotalTeikaKg + (tempKingakutmpD2);
                        tmpTotalTeikaKg = tempKingakutmpD3;
                        //行上基準単価/列上基準単価
                        var tempKingakutmpD4 = (decimal)this.nullDecToZero((decimal?)this.spd_ishikiMonoJoho_Ishiki.Cells[i, (int)COL_ISHIKIMONO_JOHO_ISHIKI.KIJUN_TANKA].Value);
                        var tempKingakutmpD5 = tmpTotalKijunTn + (tempKingakutmpD4);
                        tmpTotalKijunTn = tempKingakutmpD5;
                        //行一式率/列一式率
                        var tempishiki = (decimal)nullDecToZero((decimal?)this.spd_ishikiMonoJoho_Ishiki.Cells[i, (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_ISHIKI_RT].Value);
                        var tempishikiKingaku = tmpIshikiKonkyo + (tempishiki);
                        tmpIshikiKonkyo = tempishikiKingaku;
                        //行掛率合計
                        var tempKingakutmpD8 = (decimal)this.nullDecToZero((decimal?)this.spd_ishikiMonoJoho_Ishiki.Cells[i, (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KAKE_RT].Value);
                        var tempKingakutmpD9 = totalToKakeRt + (tempKingakutmpD8);
                        totalToKakeRt = tempKingakutmpD9;
                        // The count is int? in the grid, so it is read apart from the decimal
                        // amounts.
                        meisaiSum = nullIntToZero((int?)this.spd_ishikiMonoJoho_Ishiki.Cells[i, (int)COL_ISHIKIMONO_JOHO_ISHIKI.MEISAI_COUNT_SU].Value) + meisaiSum;

                        #endregion << その他行計算 >>
                    }


                }
                //行表示
                spd_ishikiMonoJoho_Ishiki.Cells[0,(int)COL_ISHIKIMONO_JOHO_ISHIKI.TEIKA_KG_KG].Value = tmpTotalTeikaKg;
                spd_ishikiMonoJoho_Ishiki.Cells[0,(int)COL_ISHIKIMONO_JOHO_ISHIKI.KIJUN_TANKA].Value = tmpTotalKijunTn;
                // Total amount A is the meisaiDetailYukoListMoto total from getKg, not the sum of
                // the rows.
                spd_ishikiMonoJoho_Ishiki.Cells[0,(int)COL_ISHIKIMONO_JOHO_ISHIKI.FROM_KG].Value = Total_fromKG_90;
                spd_ishikiMonoJoho_Ishiki.Cells[0,(int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KG].Value = CommonUtility.EffectiveDigit(tmpTotalKingakuB, 0, CommonUtility.EFFECTIVE_TYPE.AUTO);
                spd_ishikiMonoJoho_Ishiki.Cells[0,(int)COL_ISHIKIMONO_JOHO_ISHIKI.MEISAI_COUNT_SU].Value = meisaiSum;

                // Writes the total row's rate and the two averages from the summed amount B.
                this.getKakeritsuValue(tmpTotalKingakuB, tmpIshikiKonkyo);

                // 合計行の金額Aの掛率
                if (totalKingakuA != null) {
                    // Total amount A rate is total-row FROM_KG over the sum of row FROM_KG, scaled
                    // and given 0 places in percent display or 3 otherwise: 2000 over 1600 is
                    // 1.25, shown as 125.
                    if (totalKingakuA != 0) {
                        for (var i = 1; i < rowCount; i++) {
                            var kingakuA = this.nullDecToZero((decimal?)spd_ishikiMonoJoho_Ishiki.Cells[0, (int)COL_ISHIKIMONO_JOHO_ISHIKI.FROM_KG].Value);
                            this.spd_ishikiMonoJoho_Ishiki.Cells[0, (int)COL_ISHIKIMONO_JOHO_ISHIKI.FROM_KAKE_RT].Value = CommonUtility.EffectiveDigit(kingakuA / totalKingakuA * get100IfPercentDisp, ((F010_010_SimulationNew)Owner).TeikaRtDispType == F010_010_SimulationNew.TEIKA_RT_DISP_TYPE.PERCENT ? 0 : 3, CommonUtility.EFFECTIVE_TYPE.AUTO);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Computes the base-price-weighted lump-sum rate and the rate implied by the total amount
        /// B, for the total row and the public averages.
        /// </summary>
        private void getKakeritsuValue(decimal? totalKingakuB, decimal? ishikiKonkyo) {
            var rowCount = this.spd_ishikiMonoJoho_Ishiki.RowCount;

            decimal? tempKigoto = 0;
            decimal? tempKigoto2 = 0;
            decimal? tempKigoto3 = 0;
            decimal? count = 0;
            decimal? count2 = 0;

            for (var i = 1; i < rowCount; i++) {

                var kuni = (bool?)this.spd_ishikiMonoJoho_Ishiki.Cells[i, (int)COL_ISHIKIMONO_JOHO_ISHIKI.TOTAL_FLG].Value;
                if (!kuni.GetValueOrDefault() || kuni == null) {

                    tempKigoto = (decimal)this.nullDecToZero((decimal?)this.spd_ishikiMonoJoho_Ishiki.Cells[i, (int)COL_ISHIKIMONO_JOHO_ISHIKI.KIJUN_TANKA].Value);
                    tempKigoto2 = (decimal)this.nullDecToZero((decimal?)this.spd_ishikiMonoJoho_Ishiki.Cells[i, (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_ISHIKI_RT].Value);

                    // count sums KIJUN_TANKA × lump-sum rate as a fraction (the cell value as it
                    // is when shijizai_tankaflg is set), and count2 sums KIJUN_TANKA.
                    if (shijizai_tankaflg) {
                        var tempKigoto5 = count;
                        var tempKigoto6 = tempKigoto * tempKigoto2; // 基準単価*一式率
                        var tempKigoto7 = tempKigoto5 + tempKigoto6;

                        count = tempKigoto7;
                    } else {
                        var tempKigoto5 = count;
                        var tempKigoto6 = tempKigoto * (tempKigoto2 / get100IfPercentDisp); // 基準単価*一式率
                        var tempKigoto7 = tempKigoto5 + tempKigoto6;

                        count = tempKigoto7;
                    }

                    var tempKigoto4 = count2;
                    tempKigoto4 = tempKigoto4 + tempKigoto; //基準単価・・・列ごとの総合計

                    count2 = tempKigoto4;
                }
            }

            if (count != null) {

                // A nonzero count needs a nonzero KIJUN_TANKA, so count2 is nonzero below. Percent
                // example: rows 1000 at 105.0 and 3000 at 110.0 give count 1050 + 3300 = 4350 and
                // count2 4000; amount B 3480 gives 3480 / 4350 = 0.8, shown as 80.0, and the
                // average lump-sum rate is 4350 / 4000 × 100 = 108.75 before rounding up.
                if (count != 0) {

                    tempKigoto3 = CommonUtility.EffectiveDigit(((totalKingakuB / count) * get100IfPercentDisp), ((F010_010_SimulationNew)Owner).TeikaRtDispType == F010_010_SimulationNew.TEIKA_RT_DISP_TYPE.PERCENT ? 1 : 3, CommonUtility.EFFECTIVE_TYPE.ROUNDUP);
                    this.spd_ishikiMonoJoho_Ishiki.Cells[0, (int)COL_ISHIKIMONO_JOHO_ISHIKI.TO_KAKE_RT].Value = tempKigoto3;
                    // Stored again as a fraction, e.g. 80.0 becomes 0.8.
                    this.ishikiKakeRtAve = tempKigoto3 / get100IfPercentDisp;

                    decimal? tempIshiki;
                    if (shijizai_tankaflg) {
                        tempIshiki = count / count2;
                    } else {
                        tempIshiki = count / count2 * get100IfPercentDisp;
                    }

                    //見積→一式率
                    this.ishikiKonkyoAve = CommonUtility.EffectiveDigit(tempIshiki, ((F010_010_SimulationNew)Owner).TeikaRtDispType == F010_010_SimulationNew.TEIKA_RT_DISP_TYPE.PERCENT ? 1 : 3, CommonUtility.EFFECTIVE_TYPE.ROUNDUP);
                    return;
                }
            }

            // When count is 0 the total rate cell is left as it was and the average lump-sum rate
            // is the plain, unrounded mean of the row values in display units: 210.0 over 2 rows
            // gives 105.0; a grid with only the total row leaves it unchanged.
            if (rowCount - 1 != 0) {
                this.ishikiKonkyoAve = ishikiKonkyo / (rowCount - 1);
            }
        }

        #endregion<集計行更新処理>

        #region <<量に関わるfromData有無チェック>>

        /// <summary>
        /// 量に関わるfromData有無チェック
        /// </summary>
        /// <returns></returns>
        private bool hasFromData(IEnumerable<UdtIOMeisaiDetailYuko> calcData) {
            var result = false;

            var totalCnt = 0;
            var nullCnt = 0;

            totalCnt = calcData.Count();

            foreach (UdtIOMeisaiDetailYuko record in calcData) {
                if (record == null) {
                    nullCnt++;
                }
            }

            // True when at least one record is not null; an empty sequence gives false because
            // both counts are 0.
            if (nullCnt == totalCnt) {
                result = false;
            } else {
                result = true;
            }

            return result;
        }
        #endregion <<量に関わるfromData有無チェック>>


        #region <<再計算>>
        /// <summary>
        /// 再計算
        /// </summary>
        private WsSimulationCalcData calcRenew(List<UdtIOMeisaiDetailYuko> updMeiDetail, List<UdtIshikiDetail> upIshikiDetail) {

            var result = new WsSimulationCalcData();
            this.updateCalcData_Ishiki = new WsSimulationCalcData();

            var temp = new List<UdtIOMeisaiDetailYuko>();
            var temp2 = new List<UdtIshikiDetail>();
            var temp3 = new List<UdtIOMeisaiDetailYuko>();

            // A new list over the same detail objects, so the TEIKA_RT assignments below also
            // change the objects inside simulationCalcData.
            temp = this.simulationCalcData.meisaiDetailYukoListSaki.Select(metDetail => metDetail).ToList();

            #region <<明細伝播>>
            // Each update's TEIKA_RT is copied to every destination detail with the same
            // MEISAI_NO; an update that differs from some item's number goes into temp3, so
            // updates end up first in the result.
            foreach (var item in temp) {

                if (updMeiDetail.Count > 0 && (item != null)) {
                    foreach (var up in updMeiDetail) {
                        if (item.MEISAI_NO == up.MEISAI_NO) {
                            item.TEIKA_RT = up.TEIKA_RT;
                        } else {
                            if (!temp3.Contains(up)) {
                                temp3.Add(up);
                            }
                            continue;
                        }
                    }
                }
            }

            // The remaining details follow in list order; Contains drops repeats, so an update
            // already placed and repeated nulls appear once, and with no updates the result is the
            // original list without repeats.
            foreach (var item in temp) {
                if (!temp3.Contains(item)) {
                    temp3.Add(item);
                }
            }
            result.meisaiDetailYukoListSaki = temp3;
            this.updateCalcData_Ishiki.meisaiDetailYukoListSaki = result.meisaiDetailYukoListSaki;
            #endregion << 明細伝播 >>
            return result;
        }
        #endregion <<再計算>>

    }
}
