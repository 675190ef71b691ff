/*
 * Builds a read-only comparison grid for one property, set between a source and a destination
 * category chosen on the calling screen, and saves the user's per-row comments and a rounding code
 * through the F010_Simulation web service. The constructor copies the caller's total row, table,
 * combo selections, rate dictionary and property info into fields. Loading then runs in a fixed
 * order: fetch the stored records, fill the rounding combo, build and bind the table, and compute
 * the rounded destination total and the per-area price from that total. Only the comment column
 * can be edited, by typing, pasting, Delete or Backspace. Any edit to the bound table or the
 * rounding combo sets shouldSave, and closing the window then writes all comments back.
 */
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;
using GrapeCity.Windows.SpreadGrid.Editors;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using CommonUtility = SYMETEC_COMMON_LIB.Utility.CommonUtility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// F010_020_GENKASHUKEI_TODAのビジネスロジックを記述する partial class
    /// </summary>
    public partial class F010_020_Genkashukei_Torravio : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region コンスト
        /// <summary>
        /// Column names used both to read the caller's spreadTable rows and to build the local
        /// table in setspreaddata. Both tables must use identical names, because
        /// createNewRowFromDataRow copies values column-for-column by these constants.
        /// </summary>
        private const string DT_SHUKEI_1_CODE_TXT = "SHUKEI_1_CODE_TXT";
        private const string DT_SHUKEI_2_CODE_TXT = "SHUKEI_2_CODE_TXT";
        private const string DT_SHUKEI_3_CODE_TXT = "SHUKEI_3_CODE_TXT";
        private const string DT_SHUKEI_4_CODE_TXT = "SHUKEI_4_CODE_TXT";
        private const string DT_SHUKEI_5_CODE_TXT = "SHUKEI_5_CODE_TXT";
        private const string DT_SHUKEI_6_CODE_TXT = "SHUKEI_6_CODE_TXT";
        private const string DT_SHUKEI_7_CODE_TXT = "SHUKEI_7_CODE_TXT";
        private const string DT_SHUKEI_8_CODE_TXT = "SHUKEI_8_CODE_TXT";
        private const string DT_SHUKEI_9_CODE_TXT = "SHUKEI_9_CODE_TXT";
        private const string DT_SHUKEI_10_CODE_TXT = "SHUKEI_10_CODE_TXT";
        /// <summary>
        /// Names for code, name and display-order columns. setspreaddata adds only some of them to
        /// the local table; the rest are listed so this form shares its column vocabulary with
        /// related screens.
        /// </summary>
        private const string DT_CHOTATSU_BUNRUI_CD = "CHOTATSU_BUNRUI_CD";
        private const string DT_CHOTATSU_BUNRUI_NM = "CHOTATSU_BUNRUI_NM";
        private const string DT_TEI_KAKERITSU_CD = "TEI_KAKERITSU_CD";
        private const string DT_TEI_KAKERITSU_NM = "TEI_KAKERITSU_NM";
        private const string DT_TEI_KAKERITSU_DISP_NO = "TEI_KAKERITSU_DISP_NO";
        private const string DT_BUNYA_CD = "BUNYA_CD";
        private const string DT_BUNYA_NM = "BUNYA_NM";
        private const string DT_BUNYA_DISP_NO = "BUNYA_DISP_NO";
        private const string DT_DAIBUNRUI_CD = "DAIBUNRUI_CD";
        private const string DT_DAIBUNRUI_NM = "DAIBUNRUI_NM";
        private const string DT_DAIBUNRUI_DISP_NO = "DAIBUNRUI_DISP_NO";
        private const string DT_CHUBUNRUI_CD = "CHUBUNRUI_CD";
        private const string DT_CHUBUNRUI_NM = "CHUBUNRUI_NM";
        private const string DT_CHUBUNRUI_DISP_NO = "CHUBUNRUI_DISP_NO";
        private const string DT_SHOBUNRUI_CD = "SHOBUNRUI_CD";
        private const string DT_SHOBUNRUI_NM = "SHOBUNRUI_NM";
        private const string DT_SHOBUNRUI_DISP_NO = "SHOBUNRUI_DISP_NO";
        private const string DT_SAIBUNRUI_CD = "SAIBUNRUI_CD";
        private const string DT_SAIBUNRUI_NM = "SAIBUNRUI_NM";
        private const string DT_SAIBUNRUI_DISP_NO = "SAIBUNRUI_DISP_NO";
        private const string DT_SHUMOKU_CD = "SHUMOKU_CD";
        private const string DT_SHUMOKU_NM = "SHUMOKU_NM";
        private const string DT_SHUMOKU_DISP_NO = "SHUMOKU_DISP_NO";
        private const string DT_KAMOKU_CD = "KAMOKU_CD";
        private const string DT_KAMOKU_NM = "KAMOKU_NM";
        private const string DT_KAMOKU_DISP_NO = "KAMOKU_DISP_NO";
        private const string DT_SAIMOKU_CD = "SAIMOKU_CD";
        private const string DT_SAIMOKU_NM = "SAIMOKU_NM";
        private const string DT_SAIMOKU_DISP_NO = "SAIMOKU_DISP_NO";
        private const string DT_SOZAI_KIKI_KBN = "SOZAI_KIKI_KBN";
        private const string DT_SOZAI_KIKI_KBN_NM = "SOZAI_KIKI_KBN_NM";
        private const string DT_SOZAI_KIKI_DISP_NO = "SOZAI_KIKI_DISP_NO";
        private const string DT_MAKER_CD = "MAKER_CD";
        private const string DT_MAKER_NM = "MAKER_NM";
        /// <summary>
        /// Amount and rate column names. IN_KG and OUT_KG are the source and destination amounts,
        /// IN_RT and OUT_TANKA_KAKE_RT the matching rates; all four are shown in the grid.
        /// </summary>
        private const string DT_TEIKA_KG = "TEIKA_KG";
        private const string DT_TEIKA_KG_SUM = "TEIKA_KG_SUM";
        private const string DT_INPUT_KG = "INPUT_KG";
        private const string DT_IN_TEIKA_RT = "IN_TEIKA_RT";
        private const string DT_IN_KG = "IN_KG";
        private const string DT_IN_RT = "IN_RT";
        private const string DT_IN_KEISU = "IN_KEISU";
        private const string DT_OUT_TEIKA_RT = "OUT_TEIKA_RT";
        private const string DT_OUT_TANKA_KAKE_RT = "OUT_TANKA_KAKE_RT";
        private const string DT_OUT_SU_RT = "OUT_SU_RT";
        private const string DT_OUT_KG = "OUT_KG";
        private const string DT_OUT_INPUT_KG = "OUT_INPUT_KG";
        private const string DT_OUT_GROUP_CD = "OUT_GROUP_CD";
        private const string DT_OUT_GROUP_NM = "OUT_GROUP_NM";
        private const string DT_OUT_GROUP_KG = "OUT_GROUP_KG";
        private const string DT_ZOUGEN = "ZOUGEN";
        private const string DT_MEISAI_LINE_CNT = "MEISAI_LINE_CNT";
        /// <summary>
        /// Theoretical value and its difference. Both are copied unchanged from the caller's rows
        /// and from cells 24 and 23 of the caller's total row.
        /// </summary>
        private const string DT_RIRONVAL = "RIRONVAL";
        private const string DT_RIRONVAL_SAGAKU = "RIRONVAL_SAGAKU";
        private const string DT_WARIKAKE = "WARIKAKE";
        private const string DT_COMMENT = "COMMENT";
        private const string DT_JIDO_SAKUSEI_FLG = "JIDO_SAKUSEI_FLG";
        private const string DT_MEISAI_SHUBETSU_KBN = "MEISAI_SHUBETSU_KBN";
        private const string DT_SIM_SU_RT_UMU_FLG = "SIM_SU_RT_UMU_FLG";
        /// <summary>
        /// Flag and index column names. Each one gets a column in the local table but is never
        /// bound to the grid.
        /// </summary>
        private const string DT_ROW_NO = "ROW_NO";
        private const string DT_IS_PINK = "IS_PINK";
        private const string DT_GROUP_NO = "GROUP_NO";
        /// <summary>
        /// GENKASHUKEI_NO is held as a string column. getComment and createNewRowFromDataRow
        /// therefore parse it back to int before matching it against service records or dictionary
        /// keys.
        /// </summary>
        private const string DT_GENKASHUKEI_NO = "GENKASHUKEI_NO";
        /// <summary>
        /// The constant's value differs from its name. Whatever column the caller's table names
        /// SATEI_TN is read as the base unit price, and the local table uses the same name for it.
        /// </summary>
        private const string DT_KIJUN_TANKA = "SATEI_TN";
        private const string DT_ISHIKI_JOUHOU = "ISHIKIMONO_JOHO";
        /// <summary>
        /// Columns whose values are never set. They exist only so the local table carries the same
        /// column set as related screens.
        /// </summary>
        private const string DT_DIFF_RT_ISHIKI_KONKYO_INI = "DIFF_RT_ISHIKI_KONKYO_INI";
        private const string DT_HJ_RT = "HJ_RT";
        private const string DT_L_RT = "L_RT";
        private const string DT_M_RT = "M_RT";
        private const string DT_S_RT = "S_RT";
        private const string DT_REF = "REF";
        private const string DT_SHOKEIHI_SHUBETSU_KBN = "SHOKEIHI_SHUBETSU_KBN";
        private const string DT_SHIJIZAI_IKATSU_SHORI_KBN = "SHIJIZAI_IKATSU_SHORI_KBN";
        private const string DT_ISHIKI_EDIT_KBN = "ISHIKI_EDIT_KBN";
        /// <summary>
        /// Composition ratio columns. Each row's value is its source or destination amount as a
        /// percentage of the total row's amount; setspreaddata fills them in after all rows exist.
        /// </summary>
        private const string DT_MOTO_HIRITSU = "MOTO_HIRITSU";
        private const string DT_SAKI_HIRITSU = "SAKI_HIRITSU";
        /// <summary>
        /// NumericFormat ###,###,###,##0,,,-,
        /// </summary>
        private const string FORMAT1 = "###,###,###,##0,,,-,";
        /// <summary>
        /// NumericFormat ###,###,###,##0.00,,%,-,%
        /// </summary>
        private const string FORMAT2 = "###,###,###,##0.00,,%,-,%";
        /// <summary>
        /// NumericFormat ###,###,###,##0.0,,%,-,%
        /// </summary>
        private const string FORMAT2_1 = "###,###,###,##0.0,,%,-,%";
        /// <summary>
        /// NumericFormat ###0.0,,,,
        /// </summary>
        private const string FORMAT3 = "###0.0,,,,";
        /// <summary>
        /// NumericFormat ###,###,##0.##########,,,-,
        /// </summary>
        private const string FORMAT4 = "###,###,##0.##########,,,-,";
        /// <summary>
        /// NumericFormat ###0.00,,,,
        /// </summary>
        private const string FORMAT5 = "###0.00,,,,";
        /// <summary>
        /// NumericFormat ###,###,###,##0.0,,%,-,%
        /// </summary>
        private const string FORMAT6 = "###,###,###,##0.0,,%,-,%";
        /// <summary>
        /// NumericFormat ###,###,###,##0.0000,,,-,
        /// </summary>
        private const string FORMAT7 = "###,###,###,##0.0000,,,-,";
        /// <summary>
        /// NumericFormat ###,###,###,##0,,円,-,円
        /// </summary>
        private const string FORMAT8 = "###,###,###,##0,,円,-,円";
        /// <summary>
        /// NumericFormat ###,###,###,##0.000,,,-,
        /// </summary>
        private const string FORMAT9 = "###,###,###,##0.000,,,-,";
        /// <summary>
        /// 小数点３桁
        /// </summary>
        private const string F3 = "f3";
        /// <summary>
        /// CellStyleName meisaiGroup
        /// </summary>
        private const string MEISAI_GROUP = "meisaiGroup";
        /// <summary>
        /// Relation
        /// </summary>
        private const string RELATION = "Relation";
        /// <summary>
        /// MEISAI_NO
        /// </summary>
        private const string MEISAI_NO = "MEISAI_NO";

        /// <summary>
        /// スラッシュ
        /// </summary>
        private const string SLASH = "/";
        /// <summary>
        /// マイナス
        /// </summary>
        private const string MINUS = "-";
        /// <summary>
        /// コンマ空白
        /// </summary>
        private const string COMMA = ", ";
        /// <summary>
        /// 読点
        /// </summary>
        private const string COMMA_NOSPACE = "、";
        /// <summary>
        /// コロン記号
        /// </summary>
        private const string COLON_SYMBOL = "：";
        /// <summary>
        /// コロン
        /// </summary>
        private const string COLON = ":";
        /// <summary>
        /// パーセント記号
        /// </summary>
        private const string PERCENT = "%";
        /// <summary>
        /// アスタリスク記号
        /// </summary>
        private const string ASTERISK = "*";
        /// <summary>
        /// 現場集計
        /// </summary>
        private const string GENKASHUKEI_ROMU = "700";
        /// <summary>
        /// SUM
        /// </summary>
        private const string SUM = "SUM({0})";
        /// <summary>
        /// ROOT
        /// </summary>
        private const string ROOT = "ROOT";

        /// <summary>
        /// "合計"
        /// </summary>
        private const string TOTAL = "合計";

        /// <summary>
        /// "シミュレーション_"
        /// </summary>
        private const string SIMULATION_FILE = "シミュレーション_";

        /// <summary>
        /// EXCEL_FORMAT (#,##0.0%)
        /// </summary>
        private const string EXCEL_FORMAT_PRCNT = "#,##0.0%";
        /// <summary>
        /// EXCEL_FORMAT2
        /// </summary>
        private const string EXCEL_FORMAT_PRCNT_2 = "#,000.0#%";
        /// <summary>
        /// EXCEL_FORMAT3
        /// </summary>
        private const string EXCEL_FORMAT_DECIMAL = "#,##0.000;[赤]-#,##0.000";
        /// <summary>
        /// EXCEL_FORMAT1
        /// </summary>
        private const string EXCEL_FORMAT1 = "###,###,###,##0";
        /// <summary>
        /// EXCEL_DECIMAL_FORMAT
        /// </summary>
        private const string EXCEL_DECIMAL_FORMAT = "#,##0.000_ ";
        #endregion
        #region フィールド
        /// <summary>
        /// データ加工前のテーブル
        /// </summary>
        private System.Data.DataTable spreadTable;
        /// <summary>
        /// データ加工後のテーブル
        /// </summary>
        private System.Data.DataTable dataTable;
        /// <summary>
        /// 呼出し元コンボボックス
        /// </summary>
        private KComboBox kComboBox1;
        /// <summary>
        /// 反映先コンボボックス
        /// </summary>
        private KComboBox kComboBox2;
        /// <summary>
        /// dictionary
        /// </summary>
        private Dictionary<int?, Dictionary<string, decimal?>> dictionary;
        /// <summary>
        /// グリッドの合計行
        /// </summary>
        private GrapeCity.Windows.SpreadGrid.Row totalRow;
        #endregion
        #region プロパティ
        /// <summary>
        /// 変更を保存すべきかのフラグ
        /// </summary>
        private bool shouldSave { get; set; }
        /// <summary>
        /// 物件情報
        /// </summary>
        private UdtBukenInf bukenInfo { get; set; }
        /// <summary>
        /// 現場集計情報格納
        /// </summary>
        private WsGenkaShukeiT data { get; set; }
        /// <summary>
        /// データ元
        /// </summary>
        private ObservableCollection<UdtIOSimulationDispOnly> dataSource { get; set; }
        /// <summary>
        /// リスト
        /// </summary>
        public IList<WsSimulationCalcData> list { get; set; }
        /// <summary>
        /// ウィンドウ閉じるときのフラグ
        /// </summary>
        public bool canClosing { get; set; }
        /// <summary>
        /// 呼出し元コンボボックス選択文字列
        /// </summary>
        private string source { get; set; }
        /// <summary>
        /// 呼出し元コンボボックスvalue
        /// </summary>
        private int? sourceValue { get; set; }
        /// <summary>
        /// 反映先コンボボックス選択文字列
        /// </summary>
        private string dest { get; set; }
        /// <summary>
        /// 反映先コンボボックスvalue
        /// </summary>
        private int? destValue { get; set; }
        #endregion
        #region プロパティ
        #region DispSpread
        /// <summary>
        /// データスプレッド
        /// </summary>
        public GrapeCity.Windows.SpreadGrid.GcSpreadGrid DispSpread
        {
            // Exposes the form's grid so calling code can read what this window displays.
            get { return this.simulationSpread; }
        }
        #endregion

        #region TsuboTanka
        /// <summary>
        /// 坪単価
        /// </summary>
        public string TsuboTanka
        {
            // Returns whatever text calcTsuboTanka last wrote. That method leaves the text
            // untouched when the floor area is missing, zero or non-positive after conversion, or
            // when the rounded total cannot be parsed.
            get { return this.tsuboTanka.Text; }
        }
        #endregion

        #region GenkaAratameKei
        /// <summary>
        /// 現場あらため計
        /// </summary>
        public string GenkaAratameKei
        {
            // Returns the rounded destination total as formatted by calcAratameKei, with thousands
            // separators and no decimals.
            get { return this.aratameKei.Text; }
        }
        #endregion
        #endregion
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public F010_020_Genkashukei_Torravio()
        {
            // Creates the controls declared in XAML (simulationSpread, hasuKbn, aratameKei,
            // tsuboTanka), which every other member reads. The parameterised constructor chains
            // here with : this() so the controls exist before its body touches simulationSpread.
            this.InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="totalRow">グリッドの合計行</param>
        /// <param name="dataTable">データ加工前のテーブル</param>
        /// <param name="kComboBox1">呼出し元コンボボックス</param>
        /// <param name="kComboBox2">反映先コンボボックス</param>
        /// <param name="dictionary">現場ごとおよび項目のコレクション</param>
        /// <param name="udtBukenInf">物件情報</param>
        public F010_020_Genkashukei_Torravio(GrapeCity.Windows.SpreadGrid.Row totalRow, System.Data.DataTable dataTable, KComboBox kComboBox1
            , KComboBox kComboBox2, Dictionary<int?, Dictionary<string, decimal?>> dictionary, UdtBukenInf udtBukenInf) : this()
        {
            //ウィンドウを非表示
            this.Visibility = Visibility.Hidden;
            //ヘッダ
            this.Title = Resource.Display.BTN_GENKASHUKEI_SANSYO;
            // The window stays disabled until setWindowDetail has loaded data and built the grid;
            // it is re-enabled at the end of that method only on success.
            this.IsEnabled = false;

            // BUKEN_NO is used as the key for both service calls and for new records, and
            // NOBEYUKA_MENSEKI is the floor area used in calcTsuboTanka.
            this.bukenInfo = udtBukenInf;
            // Starts clean; only dt_ColumnChanged and hasuKbn_SelectionChanged set this, and
            // KXamRibbonWindow_Closing writes to the service only when it is true.
            this.shouldSave = false;
            // Kept collapsed until setspreaddata has bound it, so a half-configured grid is never
            // shown.
            this.simulationSpread.Visibility = Visibility.Collapsed;

            // This is the caller's table. setspreaddata copies only rows whose TEI_KAKERITSU_CD is
            // an asterisk, and it does not modify this table.
            this.spreadTable = dataTable;
            // The combo texts and values are captured once here, so later changes on the caller's
            // combos do not reach this window. The values are cast with as int?, so a non-integer
            // selection becomes null, and the .Value reads in getGenkashukeiDataAsync and
            // writeGenkaShukei would then throw InvalidOperationException.
            this.dest = kComboBox2.Text;
            this.destValue = (kComboBox2.SelectedValue as int?);
            this.source = kComboBox1.Text;
            this.sourceValue = (kComboBox1.SelectedValue as int?);
            // The outer key is the genkashukei number and the inner key a column name.
            // createNewRowFromDataRow reads IN_RT and OUT_TANKA_KAKE_RT from it for every copied
            // row, so each such number must be present as a key.
            this.dictionary = dictionary;
            // A row of the caller's grid. createNewRowFromSpreadRow reads it by fixed cell
            // positions, and setspreaddata reads cell 8 again for the adjusted base unit price.
            this.totalRow = totalRow;
        }
        #endregion
        #region メソッド
        #region ウインドウタイトル設定
        /// <summary>
        /// ウインドウタイトル設定
        /// </summary>
        public override void setWindowText()
        {
        }
        #endregion

        #region イベント

        #region Window_Loaded
        /// <summary>
        /// Window_Loaded
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時の引数</param>
        private async void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The window is made visible after the await whether or not loading succeeded; on
            // failure it stays disabled and the grid stays collapsed.
            await this.setWindowDetail();
            this.Visibility = Visibility.Visible;
        }
        #endregion

        #region GetDispData
        /// <summary>
        /// GetDispData
        /// </summary>
        /// <returns></returns>
        public async Task<bool> GetDispData()
        {
            // Loads the same way as the Loaded handler but does not change visibility. It returns
            // true even when setWindowDetail returned false.
            await this.setWindowDetail();
            return true;
        }
        #endregion

        #region setWindowDetail
        /// <summary>
        /// setWindowDetail
        /// </summary>
        /// <returns>true</returns>
        private async Task<bool> setWindowDetail()
        {
            //現場集計マスタ情報取得
            this.data = await this.getGenkashukeiDataAsync();
            // A null result means the service reported ERROR. The method stops before any control
            // is filled, leaving the window disabled.
            if (this.data == null)
            {
                return false;
            }

            //端数区分セット
            this.setHasuKbnList();
            //データセット

            this.setspreaddata();

            //あらため計算
            this.calcAratameKei();

            //坪単価計算
            this.calcTsuboTanka();

            this.simulationSpread.Visibility = Visibility.Visible;
            this.IsEnabled = true;
            return true;
        }
        #endregion

        #region 坪単価計算
        /// <summary>
        /// 坪単価計算
        /// </summary>
        private void calcTsuboTanka()
        {
            decimal decAratameKei;

            // The text was produced with the "#,0" format, so it contains group separators, which
            // decimal.TryParse accepts in the current culture. An empty text, written when the
            // total is null, fails the parse and leaves the price unchanged.
            if (decimal.TryParse(this.aratameKei.Text, out decAratameKei))
            {
                // A missing or zero floor area skips the calculation instead of dividing by zero.
                if (this.bukenInfo.NOBEYUKA_MENSEKI != null && this.bukenInfo.NOBEYUKA_MENSEKI != 0)
                {
                    // 延床面積を床面積㎡へと変換
                    decimal? yukaShukeiValue = ChangeValueUtility.ChangeArea(this.bukenInfo.NOBEYUKA_MENSEKI);

                    // 延床面積が0以下のとき
                    if (yukaShukeiValue <= 0 && yukaShukeiValue != null)
                    {
                        return;
                    }

                    // For example, a rounded total of "1,234,567" and a converted area of 100 give
                    // 12345.67, which "#,0" then shows as "12,346".
                    decimal? decTsuboTankaRes = decAratameKei / yukaShukeiValue;
                    this.tsuboTanka.Text = this.toStringDecimalFormat(decTsuboTankaRes);
                }
            }
        }
        #endregion

        #region 現場あらため計数計算
        /// <summary>
        /// 現場あらため計数計算
        /// </summary>
        private void calcAratameKei()
        {
            // HasuKeisan is built fresh on every call from the detail list returned by the
            // service, so a repeated click uses the same rules each time.
            var hasu = new HasuKeisan();

            hasu.Initialize(data.HasuKbnDetailList);

            // Row 0 is the total row and column 8 (COL_SAKI_KG) is its destination amount. The
            // value is adjusted by the rounding rule whose code is selected in hasuKbn.
            var num1 = hasu.AdjustNumeric(this.simulationSpread.Rows[0].Cells[(int)COL_SIMU.COL_SAKI_KG].Value as decimal?, this.hasuKbn.SelectedValue as string);

            // Written as "#,0" text. calcTsuboTanka parses this text back, so it must run after
            // this method.
            this.aratameKei.Text = this.toStringDecimalFormat(num1);
        }
        #endregion

        #region getGenkashukeiDataAsync
        /// <summary>
        /// getGenkashukeiDataAsync
        /// </summary>
        /// <returns>WsGenkaShukeiT</returns>
        private async Task<WsGenkaShukeiT> getGenkashukeiDataAsync()
        {
            //現場集計サービス引数
            var param = new WsMeisaiDetailYukoListKey();
            // BUKEN_NO and both captured combo values must be non-null here, or .Value throws
            // before the request is sent.
            param.bukenNo = this.bukenInfo.BUKEN_NO.Value;
            param.inMotoTeiKbn = this.sourceValue.Value;
            param.outMotoTeiKbn = this.destValue.Value;

            //現場集計サービス実行
            EsHttpClient client = EsHttpClient.Instance;
            // Posts the key to the GetGenkashukeiT operation. The status text in the response
            // decides whether the body is read.
            var response = await client.SendRequestAsync(this, "F010_Simulation.svc/GetGenkashukeiT", param);
            var status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status text is not a member name of the enum. Only ERROR
            // produces null; every other status goes on to read the body.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.F010_GET_SIMULATION_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.F010_GET_SIMULATION_LIST), status) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.F010_GET_SIMULATION_LIST.ERROR)
            {
                return null;
            }

            // Assigned here and again by setWindowDetail from the return value, so this.data is
            // already set when this method returns.
            this.data = ServiceUtility.GetResponseObject<WsGenkaShukeiT>(response);

            //該当データがない場合、初期化
            if (!this.data.GenkaShukeiList.Any())
            {
                this.data.GenkaShukeiList = new List<UdtIOSimulationGenkashukeiT>
                {
                    new UdtIOSimulationGenkashukeiT()
                    {
                        BUKEN_NO = this.bukenInfo.BUKEN_NO,
                        SIM_HASU_CHOSEI_CD = "000",
                        SIM_GROUP_KBN = 12,
                        SIM_GENKASHUKEI_NO = -1,
                        SIM_FROM_MOTO_TEI_KBN = sourceValue,
                        SIM_TO_MOTO_TEI_KBN = destValue,
                    }
                };
            }

            return this.data;
        }
        #endregion

        #region KButton_Click
        /// <summary>
        /// KButton_Click
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時の引数</param>
        private void KButton_Click(object sender, RoutedEventArgs e)
        {
            //あらため計算
            this.calcAratameKei();

            //坪単価計算
            this.calcTsuboTanka();
        }
        #endregion

        #region setHasuKbnList
        /// <summary>
        /// setHasuKbnList
        /// </summary>
        private void setHasuKbnList()
        {
            // Fills the rounding combo from the service list before any selection is made, so the
            // SelectedValue assignments below can match an item.
            this.hasuKbn.ItemsSource = this.data.HasuKubnList;

            if (this.data.GenkaShukeiList.Any())
            {
                // The record numbered -1 holds the rounding code saved for this property and
                // category pair; if it exists, its code becomes the selection.
                var s = this.data.GenkaShukeiList.FirstOrDefault(x => x.SIM_GENKASHUKEI_NO == -1);
                if (s != null)
                {
                    this.hasuKbn.SelectedValue = s.SIM_HASU_CHOSEI_CD;
                }

                // When no record supplied a usable code, or the code matched no item and left the
                // selection empty, the first list entry is chosen so calcAratameKei has a rule to
                // apply.
                if (string.IsNullOrWhiteSpace(this.hasuKbn.SelectedValue as string))
                {
                    this.hasuKbn.SelectedValue = this.data.HasuKubnList.Cast<object>().FirstOrDefault();
                }
            }
        }
        #endregion

        #region KXamRibbonWindow_Closing
        /// <summary>
        /// KXamRibbonWindow_Closing
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時の引数</param>
        private async void KXamRibbonWindow_Closing(object sender, CancelEventArgs e)
        {
            // Writes only after an edit to the table or the rounding combo. The handler does not
            // set e.Cancel, so the write is started while the close proceeds.
            if (this.shouldSave == true)
            {
                await this.writeGenkaShukei();
            }
        }
        #endregion

        #region writeGenkaShukei
        /// <summary>
        /// writeGenkaShukei
        /// </summary>
        /// <returns>true</returns>
        private async Task<bool> writeGenkaShukei()
        {
            // Walks every grid row, the total row included, and copies its comment onto the
            // matching record in data.GenkaShukeiList; that list is then sent whole.
            foreach (var row in this.simulationSpread.Rows)
            {
                // A null number becomes an empty string, so TryParse fails and the row is handled
                // by the else branch below.
                var no = row.Cells[(int)COL_SIMU.COL_GENKA_SHUKEI_NO].Value ?? string.Empty;
                int num;

                // Rows with an integer number update the record with that number. For example, row
                // "3" with no stored record adds a new record numbered 3 carrying the comment and
                // the current combo values.
                if (int.TryParse(no.ToString(), out num))
                {
                    var obj = this.data.GenkaShukeiList.FirstOrDefault(x => x.SIM_GENKASHUKEI_NO == num);

                    if (obj != null)
                    {
                        obj.SIM_COMMENT = row.Cells[(int)COL_SIMU.COL_COMMENT].Value as string;
                    }
                    else
                    {
                        // The new record gets group 12 and the captured source and destination
                        // values, matching the ShukeiKey sent below and the placeholder created in
                        // getGenkashukeiDataAsync.
                        var row1 = new UdtIOSimulationGenkashukeiT()
                        {
                            SIM_GENKASHUKEI_NO = num,
                            SIM_COMMENT = row.Cells[(int)COL_SIMU.COL_COMMENT].Value as string,
                            SIM_FROM_MOTO_TEI_KBN = this.sourceValue,
                            SIM_TO_MOTO_TEI_KBN = this.destValue,
                            SIM_GROUP_KBN = 12,
                            BUKEN_NO = this.bukenInfo.BUKEN_NO,
                        };


                        this.data.GenkaShukeiList.Add(row1);
                    }
                }
                else
                {
                    // A row without an integer number stores its comment and the rounding code on
                    // the first record. getComment reads that same record for such rows, so the
                    // two stay in step. The list always has at least one entry after
                    // getGenkashukeiDataAsync, so first is not null here.
                    var first = this.data.GenkaShukeiList.FirstOrDefault();
                    first.SIM_COMMENT = row.Cells[(int)COL_SIMU.COL_COMMENT].Value as string;
                    // With nothing selected in the rounding combo, the same "000" code as the
                    // placeholder record is saved.
                    first.SIM_HASU_CHOSEI_CD = this.hasuKbn.SelectedValue as string ?? "000";
                }
            }

            // Sends every record, changed or not, keyed by property, source and destination, with
            // the same group key 12 used for the records.
            var param = new WsGenkaShukeiT()
            {
                GenkaShukeiList = this.data.GenkaShukeiList
                , BukenNo = this.bukenInfo.BUKEN_NO.Value
                , InMotoTeiKbn = this.sourceValue.Value
                , OutMotoTeiKbn = this.destValue.Value
                , ShukeiKey = 12
            };

            //現場集計サービス実行
            EsHttpClient client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "F010_Simulation.svc/WriteGenkashukeiT", param);
            var status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status is not a member name. Otherwise the method returns
            // true whatever the status.
            var enumF05WriteAtenaddDu = (K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.F010_GET_SIMULATION_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.F010_GET_SIMULATION_LIST), status);

            return true;
        }
        #endregion

        #region dt_ColumnChanged
        /// <summary>
        /// dt_ColumnChanged
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時の引数</param>
        private void dt_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            // Subscribed only at the end of setspreaddata, after all values are in place, so
            // building the table does not mark the window for saving; any later cell change does.
            this.shouldSave = true;
        }
        #endregion

        #region hasuKbn_SelectionChanged
        /// <summary>
        /// hasuKbn_SelectionChanged
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時の引数</param>
        private void hasuKbn_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A new rounding code is saved onto the first record at close, as the else branch of
            // writeGenkaShukei shows.
            this.shouldSave = true;
        }
        #endregion

        #region toStringDecimalFormat
        /// <summary>
        /// decimalタイプの値を「#,0」形式の文字列に変換します。
        /// </summary>
        /// <param name="p">変換する数値</param>
        /// <returns>「#,0」形式の文字列</returns>
        private string toStringDecimalFormat(decimal? p)
        {
            // Null maps to an empty string rather than null. Callers that pass the result on
            // therefore store "" and not DBNull.
            if (p == null)
            {
                return string.Empty;
            }

            // "#,0" adds group separators and drops decimals with rounding. For example, 1234567.8
            // becomes "1,234,568".
            return p.Value.ToString("#,0");
        }
        #endregion

        #region nullToZero
        /// <summary>
        /// nullToZero
        /// </summary>
        /// <param name="target">対象</param>
        /// <returns>decimal?</returns>
        private decimal? nullToZero(decimal? target)
        {
            // Returns 0 for null and the input otherwise; the result is still typed decimal?.
            if (target == null)
            {
                return 0;
            }
            return target;
        }
        #endregion

        #region UNUSE
        /// <summary>
        /// UNUSE 除算ヘルパメソッド
        /// </summary>
        /// <returns></returns>
        private decimal? get100IfDecimalElse1()
        {
            // Returns the constant 100 and ignores all state.
            return 100;
        }
        #endregion

        #region 小数値または割合にあわせた表示値を返します
        /// <summary>
        /// 小数値または割合にあわせた表示値を返します
        /// </summary>
        /// <param name="kg"></param>
        /// <param name="tanka"></param>
        /// <returns></returns>
        private decimal? getDecimalDisplayOrPercentDisplayValue(decimal? kg, decimal? tanka)
        {
            // The division yields null if either argument is null, and throws
            // DivideByZeroException for a zero tanka. The quotient is then passed to
            // EffectiveDigit with 3 and ROUND_OFF.
            decimal? target = kg / tanka;

            return CommonUtility.EffectiveDigit(target, 3, CommonUtility.EFFECTIVE_TYPE.ROUND_OFF);
        }
        #endregion

        #region 小数値または割合にあわせた表示値を返します
        /// <summary>
        /// 小数値または割合にあわせた表示値を返します
        /// </summary>
        /// <param name="teikaRt"></param>
        /// <returns></returns>
        private decimal? getDecimalDisplayOrPercentDisplayValue(decimal? teikaRt)
        {
            // The same EffectiveDigit step as the two-argument overload, applied to the given rate
            // without dividing.
            decimal? target = teikaRt;

            target = CommonUtility.EffectiveDigit(teikaRt, 3, CommonUtility.EFFECTIVE_TYPE.ROUND_OFF);

            return target;
        }
        #endregion

        #region createNewRowFromDataRow
        /// <summary>
        /// Adds one local row built from a caller row. The null-coalescing to DBNull only guards a
        /// null reference, because a DataRow indexer returns DBNull for a missing value.
        /// </summary>
        private void createNewRowFromDataRow(System.Data.DataRow row, System.Data.DataTable dt)
        {
            var item = dt.NewRow();
            item[DT_TEI_KAKERITSU_NM] = row[DT_TEI_KAKERITSU_NM] ?? DBNull.Value;
            item[DT_GENKASHUKEI_NO] = row[DT_GENKASHUKEI_NO] ?? DBNull.Value;
            item[DT_IN_KG] = row[DT_IN_KG] ?? DBNull.Value;

            var genkashukeiNo = 0;
            // Reads the number back from the string column just set. If it does not parse,
            // TryParse leaves 0 and dictionary[0] is used, which throws KeyNotFoundException when
            // that key is absent.
            int.TryParse(item[DT_GENKASHUKEI_NO] as string, out genkashukeiNo);

            // Stored rates are fractions shown as percentages. For example, 0.85 becomes 85, which
            // the column's one-decimal format shows as 85.0%. A null rate counts as 0.
            item[DT_IN_RT] = (dictionary[genkashukeiNo][DT_IN_RT] ?? 0) * 100;
            item[DT_TEIKA_KG] = row[DT_TEIKA_KG] ?? DBNull.Value;

            // The caller's base unit price is truncated by EffectiveDigit with 0 and ROUND_DOWN,
            // then stored as "#,0" text, because this column is a string column that may later
            // hold a label.
            item[DT_KIJUN_TANKA] = (this.toStringDecimalFormat(CommonUtility.EffectiveDigit(row[DT_KIJUN_TANKA] as decimal?, 0, CommonUtility.EFFECTIVE_TYPE.ROUND_DOWN)));

            item[DT_OUT_TANKA_KAKE_RT] = (dictionary[genkashukeiNo][DT_OUT_TANKA_KAKE_RT] ?? 0) * 100;
            item[DT_OUT_KG] = row[DT_OUT_KG] ?? DBNull.Value;

            item[DT_RIRONVAL_SAGAKU] = row[DT_RIRONVAL_SAGAKU] ?? DBNull.Value;
            item[DT_RIRONVAL] = row[DT_RIRONVAL] ?? DBNull.Value;
            // Composition ratios are left empty here; setspreaddata fills them in once the total
            // row and all detail rows exist.
            item[DT_MOTO_HIRITSU] = DBNull.Value;
            item[DT_SAKI_HIRITSU] = DBNull.Value;
            // Uses the number already copied into the new row, so the comment comes from the
            // stored service record, not from the caller's table.
            item[DT_COMMENT] = this.getComment(item[DT_GENKASHUKEI_NO]);

            dt.Rows.Add(item);
        }
        #endregion

        #region createNewRowFromSpreadRow
        /// <summary>
        /// 編集中スプレッドから行をデータテーブルに作成
        /// </summary>
        /// <param name="row"></param>
        /// <param name="dt"></param>
        private void createNewRowFromSpreadRow(GrapeCity.Windows.SpreadGrid.Row row, System.Data.DataTable dt)
        {
            // Builds the total row from fixed cell positions of the caller's grid: 1 number, 5 and
            // 6 source amount and rate, 7 list price, 8 base price, 12 and 13 destination rate and
            // amount, 23 and 24 difference and theoretical value. A change to the caller's column
            // layout shifts these values.
            var item = dt.NewRow();
            item[DT_TEI_KAKERITSU_NM] = System.DBNull.Value ?? DBNull.Value;
            // The caller's cell 1 becomes this row's number. If it is not an integer, getComment
            // and writeGenkaShukei both map the row to the first stored record.
            item[DT_GENKASHUKEI_NO] = row.Cells[1].Value ?? DBNull.Value;
            item[DT_COMMENT] = this.getComment(item[DT_GENKASHUKEI_NO]);
            item[DT_IN_KG] = row.Cells[5].Value ?? DBNull.Value;
            item[DT_IN_RT] = row.Cells[6].Value ?? DBNull.Value;
            item[DT_TEIKA_KG] = row.Cells[7].Value ?? DBNull.Value;
            // toStringDecimalFormat never returns null, so an empty cell stores "" rather than
            // DBNull. setspreaddata overwrites this value afterwards with the total minus the
            // labor row.
            item[DT_KIJUN_TANKA] = ((object)this.toStringDecimalFormat(row.Cells[8].Value as decimal?) ?? DBNull.Value);
            item[DT_OUT_TANKA_KAKE_RT] = row.Cells[12].Value ?? DBNull.Value;
            item[DT_OUT_KG] = row.Cells[13].Value ?? DBNull.Value;
            item[DT_RIRONVAL_SAGAKU] = row.Cells[23].Value ?? DBNull.Value;
            item[DT_RIRONVAL] = row.Cells[24].Value ?? DBNull.Value;
            // The total row is the base for the composition ratios, so both are fixed at 100
            // percent.
            item[DT_MOTO_HIRITSU] = 100;
            item[DT_SAKI_HIRITSU] = 100;

            dt.Rows.Add(item);
        }
        #endregion

        #region getComment
        /// <summary>
        /// getComment
        /// </summary>
        /// <param name="genkashukeiNo"></param>
        /// <returns></returns>
        private object getComment(object genkashukeiNo)
        {
            // The default is DBNull, so the string column gets DBNull when no record or no comment
            // exists.
            object result = DBNull.Value;
            var genkashukeiNoNum = 0;

            // DBNull.ToString() gives an empty string, so a missing number fails the parse and
            // takes the else branch.
            if (int.TryParse(genkashukeiNo.ToString(), out genkashukeiNoNum))
            {
                // Matches on the parsed number. When several records share a number, the first one
                // wins, which is the same record writeGenkaShukei updates.
                var item = this.data.GenkaShukeiList.FirstOrDefault(x => x.SIM_GENKASHUKEI_NO == genkashukeiNoNum);

                if (item != null)
                {
                    if (item.SIM_COMMENT != null)
                    {
                        result = item.SIM_COMMENT;
                    }
                    else
                    {
                        result = DBNull.Value;
                    }
                }
                else
                {
                    result = DBNull.Value;
                }
            }
            else
            {
                // Rows without an integer number take the comment of the first record, the one
                // writeGenkaShukei fills for such rows. If that comment is null, null is returned
                // instead of DBNull.
                var last = this.data.GenkaShukeiList.FirstOrDefault();
                if (last != null)
                {
                    result = last.SIM_COMMENT;
                }
            }

            return result;
        }
        #endregion

        #region setTableCellValue
        /// <summary>
        /// Sets the table cell value.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="value">The value.</param>
        /// <param name="columnName">Name of the column.</param>
        private void setTableCellValue(System.Data.DataRow row, object value, string columnName)
        {
            // Converts null to DBNull before storing, so a nullable value can be written to a
            // typed DataRow column without special handling at the call site.
            if (value != null)
            {
                row[columnName] = value;
            }
            else
            {
                row[columnName] = DBNull.Value;
            }
        }
        #endregion

        #region setspreaddata
        /// <summary>
        /// setspreaddata
        /// </summary>
        private void setspreaddata()
        {
            // Type shortcuts used for the column definitions below.
            Type stringDataType = typeof(string);
            Type intDataType = typeof(int);
            Type decimalDataType = typeof(decimal);
            Type boolDataType = typeof(bool);

            // A new table is built on every call and replaces the grid's ItemsSource, so earlier
            // rows and edits are discarded.
            System.Data.DataTable dt = new System.Data.DataTable();
            //名称やコード、備考(コメント)、根拠情報などはString型
            DataColumn dc = new DataColumn(DT_TEI_KAKERITSU_NM, stringDataType);
            dt.Columns.Add(dc);
            dc = new DataColumn(DT_MAKER_NM, stringDataType);
            dt.Columns.Add(dc);

            //小数値は
            dc = new DataColumn(DT_IN_TEIKA_RT, decimalDataType);
            dt.Columns.Add(dc);

            //使わないが数画面と項目名を同一にしておく
            dc = new DataColumn(DT_IN_KG, decimalDataType);
            dt.Columns.Add(dc);

            //金額や倍率はNumberCellTypeで正しくフォーマット可能
            dc = new DataColumn(DT_IN_RT, decimalDataType);
            dt.Columns.Add(dc);
            dc = new DataColumn(DT_IN_KEISU, decimalDataType);
            dt.Columns.Add(dc);
            dc = new DataColumn(DT_TEIKA_KG, decimalDataType);
            dt.Columns.Add(dc);

            dc = new DataColumn(DT_KIJUN_TANKA, stringDataType);
            dt.Columns.Add(dc);

            //使わないが数画面と項目名を同一にしておく
            dc = new DataColumn(DT_TEIKA_KG_SUM, decimalDataType);
            dt.Columns.Add(dc);

            //使わないが数画面と項目名を同一にしておく
            dc = new DataColumn(DT_INPUT_KG, decimalDataType);
            dt.Columns.Add(dc);

            dc = new DataColumn(DT_OUT_TEIKA_RT, decimalDataType);
            dt.Columns.Add(dc);

            //使わないが数画面と項目名を同一にしておく
            dc = new DataColumn(DT_ISHIKI_JOUHOU, stringDataType);
            dt.Columns.Add(dc);

            dc = new DataColumn(DT_OUT_TANKA_KAKE_RT, decimalDataType);
            dt.Columns.Add(dc);

            //使わないが数画面と項目名を同一にしておく
            dc = new DataColumn(DT_OUT_SU_RT, decimalDataType);
            dt.Columns.Add(dc);

            dc = new DataColumn(DT_OUT_KG, decimalDataType);
            dt.Columns.Add(dc);

            //使わないが数画面と項目名を同一にしておく
            dc = new DataColumn(DT_OUT_INPUT_KG, decimalDataType);
            dt.Columns.Add(dc);

            //使わないが数画面と項目名を同一にしておく
            dc = new DataColumn(DT_OUT_GROUP_KG, decimalDataType);
            dt.Columns.Add(dc);

            //使わないが数画面と項目名を同一にしておく
            dc = new DataColumn(DT_OUT_GROUP_CD, intDataType);
            dt.Columns.Add(dc);

            //使わないが数画面と項目名を同一にしておく
            dc = new DataColumn(DT_OUT_GROUP_NM, stringDataType);
            dt.Columns.Add(dc);

            //※※使わないが数画面と項目名を同一にしておく
            dc = new DataColumn(DT_ZOUGEN, decimalDataType);
            dt.Columns.Add(dc);

            //※※使わないが数画面と項目名を同一にしておく
            dc = new DataColumn(DT_MEISAI_LINE_CNT, intDataType);
            dt.Columns.Add(dc);

            dc = new DataColumn(DT_RIRONVAL, decimalDataType);
            dt.Columns.Add(dc);

            dc = new DataColumn(DT_RIRONVAL_SAGAKU, decimalDataType);
            dt.Columns.Add(dc);

            dc = new DataColumn(DT_WARIKAKE, decimalDataType);
            dt.Columns.Add(dc);

            dc = new DataColumn(DT_COMMENT, stringDataType);
            dt.Columns.Add(dc);

            //※※使わないが数画面と項目名を同一にしておく
            dc = new DataColumn(DT_JIDO_SAKUSEI_FLG, boolDataType);
            dt.Columns.Add(dc);

            //※※使わないが数画面と項目名を同一にしておく
            dc = new DataColumn(DT_MEISAI_SHUBETSU_KBN, intDataType);
            dt.Columns.Add(dc);

            //※※使わないが数画面と項目名を同一にしておく
            dc = new DataColumn(DT_SIM_SU_RT_UMU_FLG, boolDataType);
            dt.Columns.Add(dc);

            //※※使わないが数画面と項目名を同一にしておく
            dc = new DataColumn(DT_ROW_NO, intDataType);
            dt.Columns.Add(dc);

            //※※使わないが数画面と項目名を同一にしておく
            dc = new DataColumn(DT_IS_PINK, boolDataType);
            dt.Columns.Add(dc);

            //※※使わないが数画面と項目名を同一にしておく
            dc = new DataColumn(DT_GROUP_NO, intDataType);
            dt.Columns.Add(dc);

            dc = new DataColumn(DT_GENKASHUKEI_NO, stringDataType);
            dt.Columns.Add(dc);

            dc = new DataColumn(DT_HJ_RT, decimalDataType);
            dt.Columns.Add(dc);

            dc = new DataColumn(DT_L_RT, decimalDataType);
            dt.Columns.Add(dc);

            dc = new DataColumn(DT_M_RT, decimalDataType);
            dt.Columns.Add(dc);

            dc = new DataColumn(DT_S_RT, decimalDataType);
            dt.Columns.Add(dc);

            //※※使わないが数画面と項目名を同一にしておく
            dc = new DataColumn(DT_REF, decimalDataType);
            dt.Columns.Add(dc);

            //※※使わないが数画面と項目名を同一にしておく
            dc = new DataColumn(DT_DIFF_RT_ISHIKI_KONKYO_INI, decimalDataType);
            dt.Columns.Add(dc);

            //※※使わないが数画面と項目名を同一にしておく
            dc = new DataColumn(DT_SHOKEIHI_SHUBETSU_KBN, intDataType);
            dt.Columns.Add(dc);

            //※※使わないが数画面と項目名を同一にしておく
            dc = new DataColumn(DT_SHIJIZAI_IKATSU_SHORI_KBN, intDataType);
            dt.Columns.Add(dc);

            //※※使わないが数画面と項目名を同一にしておく
            dc = new DataColumn(DT_ISHIKI_EDIT_KBN, intDataType);
            dt.Columns.Add(dc);

            dc = new DataColumn(DT_MOTO_HIRITSU, decimalDataType);
            dt.Columns.Add(dc);

            dc = new DataColumn(DT_SAKI_HIRITSU, decimalDataType);
            dt.Columns.Add(dc);

            //現場集計前に合計行を作成
            //現場集計の列を作成する。
            this.createNewRowFromSpreadRow(this.totalRow, dt);

            // substring and dvalue stay null unless a labor row is found. target starts at 1
            // because row 0 is already taken, so it always equals the index the next copied row
            // gets in dt.
            string substring = null;
            decimal? dvalue = null;
            var target = 1;
            var index = 0;
            //現場集計後に合計行成文を確定する→作成
            foreach (System.Data.DataRow item in this.spreadTable.Rows)
            {
                // Only caller rows coded with an asterisk are copied, in the caller's order.
                if ((item[DT_TEI_KAKERITSU_CD] as string) == ASTERISK)
                {
                    this.createNewRowFromDataRow(item, dt);

                    // The first record flagged ROMU_FLG 1 identifies the labor row. Numbers are
                    // compared as strings, so the caller's value and the record's must print
                    // identically to match.
                    if (this.data.GenkaShukeiDataList.FirstOrDefault(x => x.ROMU_FLG == 1) != null)
                    {
                        if (item[DT_GENKASHUKEI_NO].ToString() == this.data.GenkaShukeiDataList.FirstOrDefault(x => x.ROMU_FLG == 1).GENKASHUKEI_NO.ToString())
                        {
                            // The labor row's own base value is kept for the subtraction below,
                            // and its cell will show a headcount label built from the same value.
                            dvalue = item[DT_KIJUN_TANKA] as decimal?;
                            index = target;
                            substring = string.Format("人工合計 : {0}人", item[DT_KIJUN_TANKA].ToString());
                        }
                    }

                    target++;
                }
            }

            // Marks every row unchanged. The ColumnChanged handler is not attached yet, so the
            // writes that follow do not set shouldSave.
            dt.AcceptChanges();

            // The total's base unit price excludes the labor row's value. For example, a caller
            // cell of 500000 minus 20000 is stored as "480,000"; a null in either operand gives
            // null, which is stored as an empty string.
            setTableCellValue(dt.Rows[0], this.toStringDecimalFormat((this.totalRow.Cells[8].Value as decimal?) - dvalue), DT_KIJUN_TANKA);

            // When a labor row was found, its base unit price cell is replaced with the headcount
            // label built in the loop.
            setTableCellValue(dt.Rows[index], substring, DT_KIJUN_TANKA);

            //元＄/㎡単価
            for (var i = 1; i < dt.Rows.Count; i++)
            {
                var moto_kg = dt.Rows[0][DT_IN_KG] as decimal?;
                // A zero or missing total is replaced by 1 to avoid dividing by zero; the ratio
                // then equals the raw amount times 100.
                moto_kg = moto_kg == 0 || moto_kg == null ? 1 : moto_kg;

                var saki_kg = dt.Rows[0][DT_OUT_KG] as decimal?;
                saki_kg = saki_kg == 0 || saki_kg == null ? 1 : saki_kg;

                // For example, a total source amount of 1,000,000 and a row amount of 250,000 give
                // 25, shown as 25.00%. A null row amount gives null.
                dt.Rows[i][DT_MOTO_HIRITSU] = (dt.Rows[i][DT_IN_KG] as decimal?) / moto_kg * 100;
                dt.Rows[i][DT_SAKI_HIRITSU] = (dt.Rows[i][DT_OUT_KG] as decimal?) / saki_kg * 100;
            }

            //列数
            this.simulationSpread.ColumnCount = 13;
            //ヘッダの行数
            this.simulationSpread.ColumnHeader.RowCount = 2;

            //現場集計番号
            Binding bind;
            // Each grid column is bound by name to a table column. Columns 0 and 1 are locked like
            // every column except the comment column.
            bind = new Binding() { Path = new PropertyPath(DT_GENKASHUKEI_NO) };
            this.simulationSpread.Columns[0].DataField = new BindingDataField() { Binding = bind };
            this.simulationSpread.ColumnHeader[0, 0].Text = Resource.Display.TXT_GENKASHUKEI + Resource.Display.TXT_NO;
            this.simulationSpread.ColumnHeader[0, 0].RowSpan = 2;
            this.simulationSpread.ColumnHeader[0, 0].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            this.simulationSpread.Columns[0].Width = 80;
            this.simulationSpread.Columns[0].Locked = true;

            //現場集計名称
            bind = new Binding() { Path = new PropertyPath(DT_TEI_KAKERITSU_NM) };
            this.simulationSpread.Columns[1].DataField = new BindingDataField() { Binding = bind };
            this.simulationSpread.ColumnHeader[0, 1].Text = Resource.Display.TXT_GENKA_NM;
            this.simulationSpread.ColumnHeader[0, 1].RowSpan = 2;
            this.simulationSpread.ColumnHeader[0, 1].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            this.simulationSpread.Columns[1].Width = 100;
            this.simulationSpread.Columns[1].Locked = true;

            //備考
            bind = new Binding() { Path = new PropertyPath(DT_COMMENT) };
            // The comment column is the only one not locked, and it uses a plain text cell so any
            // text can be typed.
            this.simulationSpread.Columns[2].DataField = new BindingDataField() { Binding = bind };
            this.simulationSpread.ColumnHeader[0, 2].Text = Resource.Display.TXT_COMMENT;
            this.simulationSpread.ColumnHeader[0, 2].RowSpan = 2;
            this.simulationSpread.ColumnHeader[0, 2].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            this.simulationSpread.Columns[2].Width = 100;
            TextCellType textCell = new TextCellType();
            this.simulationSpread.Columns[2].CellType = textCell;

            //呼出し元
            this.simulationSpread.ColumnHeader[0, 3].Text = this.source;
            this.simulationSpread.ColumnHeader[0, 3].ColumnSpan = 2;
            this.simulationSpread.ColumnHeader[0, 3].Background = System.Windows.Media.Brushes.MediumSeaGreen;

            //元金額
            bind = new Binding() { Path = new PropertyPath(DT_IN_KG) };
            this.simulationSpread.Columns[3].DataField = new BindingDataField() { Binding = bind, };
            this.simulationSpread.ColumnHeader[1, 3].Text = Resource.Display.TXT_KG_YEN;
            this.simulationSpread.ColumnHeader[1, 3].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            this.simulationSpread.Columns[3].Width = 100;
            this.simulationSpread.Columns[3].Locked = true;

            //元掛率
            bind = new Binding() { Path = new PropertyPath(DT_IN_RT) };
            this.simulationSpread.Columns[4].DataField = new BindingDataField() { Binding = bind };
            this.simulationSpread.ColumnHeader[1, 4].Text = Resource.Display.TXT_KAKERITSU;
            this.simulationSpread.ColumnHeader[1, 4].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            this.simulationSpread.Columns[4].Width = 65;
            this.simulationSpread.Columns[4].Locked = true;

            //定価試算基準単価
            this.simulationSpread.ColumnHeader[0, 5].Text = Resource.Display.TXT_TEIKA_KIJUNTANKA;
            this.simulationSpread.ColumnHeader[0, 5].ColumnSpan = 2;
            this.simulationSpread.ColumnHeader[0, 5].Background = System.Windows.Media.Brushes.MediumSeaGreen;

            //定価金額
            bind = new Binding() { Path = new PropertyPath(DT_TEIKA_KG) };
            this.simulationSpread.Columns[5].DataField = new BindingDataField() { Binding = bind };
            this.simulationSpread.ColumnHeader[1, 5].Text = Resource.Display.TXT_TEIKA_KG;
            this.simulationSpread.ColumnHeader[1, 5].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            this.simulationSpread.Columns[5].Width = 100;
            this.simulationSpread.Columns[5].Locked = true;

            //基準単価
            bind = new Binding() { Path = new PropertyPath(DT_KIJUN_TANKA) };
            // Bound to a string column, because it can hold either a formatted number or the labor
            // label; that is why it only gets right alignment instead of a number cell type.
            this.simulationSpread.Columns[6].DataField = new BindingDataField() { Binding = bind };
            this.simulationSpread.ColumnHeader[1, 6].Text = Resource.Display.TXT_KIJUN_TANKA;
            this.simulationSpread.ColumnHeader[1, 6].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            this.simulationSpread.Columns[6].Width = 130;
            this.simulationSpread.Columns[6].Locked = true;

            //呼出し先
            this.simulationSpread.ColumnHeader[0, 7].Text = this.dest;
            this.simulationSpread.ColumnHeader[0, 7].ColumnSpan = 2;
            this.simulationSpread.ColumnHeader[0, 7].Background = System.Windows.Media.Brushes.MediumSeaGreen;

            //先掛率
            bind = new Binding() { Path = new PropertyPath(DT_OUT_TANKA_KAKE_RT) };
            this.simulationSpread.Columns[7].DataField = new BindingDataField() { Binding = bind };
            this.simulationSpread.ColumnHeader[1, 7].Text = Resource.Display.TXT_KAKERITSU;
            this.simulationSpread.ColumnHeader[1, 7].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            this.simulationSpread.Columns[7].Width = 65;
            this.simulationSpread.Columns[7].Locked = true;

            //先金額
            bind = new Binding() { Path = new PropertyPath(DT_OUT_KG) };
            this.simulationSpread.Columns[8].DataField = new BindingDataField() { Binding = bind, };
            this.simulationSpread.ColumnHeader[1, 8].Text = Resource.Display.TXT_KG_YEN;
            this.simulationSpread.ColumnHeader[1, 8].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            this.simulationSpread.Columns[8].Width = 100;
            this.simulationSpread.Columns[8].Locked = true;

            //理論値差額
            bind = new Binding() { Path = new PropertyPath(DT_RIRONVAL_SAGAKU) };
            this.simulationSpread.Columns[9].DataField = new BindingDataField() { Binding = bind };
            this.simulationSpread.ColumnHeader[0, 9].Text = Resource.Display.TXT_SAGAKU;
            this.simulationSpread.ColumnHeader[0, 9].RowSpan = 2;
            this.simulationSpread.ColumnHeader[0, 9].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            this.simulationSpread.Columns[9].Width = 100;
            this.simulationSpread.Columns[9].Locked = true;

            //理論値金額
            bind = new Binding() { Path = new PropertyPath(DT_RIRONVAL) };
            this.simulationSpread.Columns[10].DataField = new BindingDataField() { Binding = bind };
            this.simulationSpread.ColumnHeader[0, 10].Text = Resource.Display.TXT_F010_RIRONTI;
            this.simulationSpread.ColumnHeader[0, 10].RowSpan = 2;
            this.simulationSpread.ColumnHeader[0, 10].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            this.simulationSpread.Columns[10].Width = 100;
            this.simulationSpread.Columns[10].Locked = true;

            //構成比
            this.simulationSpread.ColumnHeader[0, 11].Text = Resource.Display.TXT_KOSEIHI;
            this.simulationSpread.ColumnHeader[0, 11].ColumnSpan = 2;
            this.simulationSpread.ColumnHeader[0, 11].Background = System.Windows.Media.Brushes.MediumSeaGreen;


            //元構成比
            bind = new Binding() { Path = new PropertyPath(DT_MOTO_HIRITSU) };
            this.simulationSpread.Columns[11].DataField = new BindingDataField() { Binding = bind, };
            this.simulationSpread.ColumnHeader[1, 11].Text = source;
            this.simulationSpread.ColumnHeader[1, 11].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            this.simulationSpread.Columns[11].Width = 65;
            this.simulationSpread.Columns[11].Locked = true;

            //先構成比
            bind = new Binding() { Path = new PropertyPath(DT_SAKI_HIRITSU) };
            this.simulationSpread.Columns[12].DataField = new BindingDataField() { Binding = bind, };
            this.simulationSpread.ColumnHeader[1, 12].Text = dest;
            this.simulationSpread.ColumnHeader[1, 12].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            this.simulationSpread.Columns[12].Width = 65;
            this.simulationSpread.Columns[12].Locked = true;

            // Binds the table's default view. From here on, a comment typed in the grid updates dt
            // and raises ColumnChanged.
            this.simulationSpread.ItemsSource = dt.DefaultView;

            //3桁カンマ区切りの整数
            NumberCellType numCell1 = new NumberCellType();
            // Integer format with group separators. Null is allowed, and the range is plus or
            // minus 999,999,999,999.
            numCell1.SpinButtonVisibility = CellButtonVisibility.Never;
            numCell1.AllowDeleteToNull = true;
            numCell1.FieldSet = new NumberFieldSet(FORMAT1);
            numCell1.MaxValue = 999999999999;
            numCell1.MinValue = -999999999999;

            //3桁カンマ区切りの小数点２桁
            NumberCellType numCell2 = new NumberCellType();
            // Two-decimal percent format for the composition ratios; the range is plus or minus
            // 999,999.99.
            numCell2.SpinButtonVisibility = CellButtonVisibility.Never;
            numCell2.AllowDeleteToNull = false;
            numCell2.FieldSet = new NumberFieldSet(FORMAT2);
            numCell2.MaxValue = 999999.99M;
            numCell2.MinValue = -999999.99M;

            //3桁カンマ区切りの小数点１桁
            NumberCellType numCell3 = new NumberCellType();
            // One-decimal percent format for the source and destination rates, which hold values
            // already multiplied by 100.
            numCell3.SpinButtonVisibility = CellButtonVisibility.Never;
            numCell3.AllowDeleteToNull = false;
            numCell3.FieldSet = new NumberFieldSet(FORMAT6);
            numCell3.MaxValue = 999999.9M;
            numCell3.MinValue = -999999.9M;

            // Assignments follow COL_SIMU: amounts use the integer format, rates the one-decimal
            // percent, and ratios the two-decimal percent.
            this.simulationSpread.Columns[3].CellType = numCell1;
            this.simulationSpread.Columns[4].CellType = numCell3;
            this.simulationSpread.Columns[5].CellType = numCell1;
            this.simulationSpread.Columns[6].HorizontalAlignment = CellHorizontalAlignment.Right;
            this.simulationSpread.Columns[7].CellType = numCell3;
            this.simulationSpread.Columns[8].CellType = numCell1;
            this.simulationSpread.Columns[9].CellType = numCell1;
            this.simulationSpread.Columns[10].CellType = numCell1;
            this.simulationSpread.Columns[11].CellType = numCell2;
            this.simulationSpread.Columns[12].CellType = numCell2;

            // A double line under row 0 sets the total row apart from the detail rows.
            this.simulationSpread.Rows[0].BorderBottom = new BorderLine(Colors.Black, BorderLineStyle.DoubleLine);

            foreach (GrapeCity.Windows.SpreadGrid.Column item in this.simulationSpread.Columns)
            {
                // The editable comment column is white and every locked column is light cyan.
                if (item.Index != 2)
                {
                    item.Background = System.Windows.Media.Brushes.LightCyan;
                }
                else
                {
                    item.Background = System.Windows.Media.Brushes.White;
                }
            }

            // Removing before adding keeps at most one subscription on this table, even if the
            // same handler were attached again.
            dt.ColumnChanged -= this.dt_ColumnChanged;
            dt.ColumnChanged += this.dt_ColumnChanged;
        }
        #endregion

        #region simulationSpread_ClipboardPasting
        /// <summary>
        /// copしたときに行列を認識して値を入れる。
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">イベント発生元</param>
        private void simulationSpread_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
        {
            // CRLF is first reduced to CR so both line-ending styles split the same way. Empty
            // lines are dropped, and each line is split on tabs into cells.
            string[] arr = Clipboard.GetText().Replace("\r\n", "\r").Split(new char[] { '\r' }, StringSplitOptions.RemoveEmptyEntries);
            List<List<string>> arrRows = new List<List<string>>();
            foreach (var singleRow in arr)
            {
                var splittedChars = singleRow.Split('\t').ToList();
                arrRows.Add(splittedChars);
            }

            // The paste starts at the target range's top-left cell. A negative index, meaning a
            // whole-row or whole-column target, is clamped to 0.
            int offsetRow = e.CellRange.Row < 0 ? 0 : e.CellRange.Row;
            int offsetColumn = e.CellRange.Column < 0 ? 0 : e.CellRange.Column;
            if (arrRows.Any())
            {
                int rowIndex = 0;
                int columnIndex = 0;
                foreach (var singleRow in arrRows)
                {
                    columnIndex = 0;
                    foreach (var singleColumn in singleRow)
                    {
                        // A pasted cell is written only if it lands inside the grid and exactly in
                        // the comment column. For example, pasting "a\tb" at column 1 puts "b" in
                        // the comment and discards "a".
                        if ((columnIndex + offsetColumn < this.simulationSpread.Columns.Count) && (rowIndex + offsetRow < this.simulationSpread.Rows.Count) && columnIndex + offsetColumn == (int)COL_SIMU.COL_COMMENT)
                        {
                            if (singleColumn != null)
                            {
                                this.simulationSpread.Cells[rowIndex + offsetRow, columnIndex + offsetColumn].Value = singleColumn;
                            }
                            else
                            {
                                this.simulationSpread.Cells[rowIndex + offsetRow, columnIndex + offsetColumn].Value = System.DBNull.Value;
                            }
                        }

                        columnIndex++;
                    }

                    rowIndex++;
                }
            }

            // Marks the paste handled so the grid's own paste does not run on top of these writes.
            e.Handled = true;
        }
        #endregion

        #region simulationSpread_PreviewKeyDown
        /// <summary>
        /// simulationSpread_PreviewKeyDown
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生時の引数</param>
        private void simulationSpread_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Delete キー押下
            if (e.Key == Key.Delete)
            {
                // Only the first selected range is cleared. Within it, only cells in the comment
                // column are set to DBNull, which raises ColumnChanged and marks the window for
                // saving.
                if (this.simulationSpread.SelectedRanges.Any())
                {
                    var range = this.simulationSpread.SelectedRanges.FirstOrDefault();
                    for (int rowIndex = 0; rowIndex < range.RowCount; rowIndex++)
                    {
                        for (int i = 0; i < range.ColumnCount; i++)
                        {
                            if (i + range.Column == (int)COL_SIMU.COL_COMMENT)
                            {
                                this.simulationSpread.Cells[rowIndex + range.Row, i + range.Column].Value = DBNull.Value;
                            }
                        }
                    }
                }

                // Delete is marked handled even when no comment cell was selected, so the grid's
                // own delete never runs.
                e.Handled = true;
                return;
            }

            // BackSpace キー押下
            if (e.Key == Key.Back)
            {
                // Backspace clears the active cell to DBNull when it is a comment cell.
                if (this.simulationSpread.ActiveColumnIndex == (int)COL_SIMU.COL_COMMENT)
                {
                    this.simulationSpread.Cells[this.simulationSpread.ActiveRowIndex, this.simulationSpread.ActiveColumnIndex].Value = DBNull.Value;
                }
                // Backspace is marked handled in every column, so the grid's default Backspace
                // handling is always suppressed.
                e.Handled = true;

                return;
            }
        }
        #endregion
        #endregion
        #endregion

        #region 列定義
        /// <summary>
        /// シミュレーションスプレッドの列
        /// </summary>
        private enum COL_SIMU : int
        {
            /// <summary>
            /// The indexes must match the column order built in setspreaddata; writeGenkaShukei,
            /// the paste and key handlers, and calcAratameKei address cells through them.
            /// </summary>
            COL_GENKA_SHUKEI_NO = 0,
            COL_GENKA_SHUKEI_NM = 1,
            /// <summary>
            /// The only column that is not locked, and the only one that the paste, Delete and
            /// Backspace handlers write.
            /// </summary>
            COL_COMMENT = 2,
            COL_MOTO_KG = 3,
            COL_MOTO_RT = 4,
            COL_TEIKA_KG = 5,
            COL_KIJUN_TANKA = 6,
            COL_SAKI_RT = 7,
            /// <summary>
            /// calcAratameKei reads this column from row 0 as the total to round.
            /// </summary>
            COL_SAKI_KG = 8,
            COL_SAGAKU = 9,
            COL_RIRONTI = 10,
            COL_MOTO_HIRITSU = 11,
            COL_SAKI_HIRITSU = 12,
        }
        #endregion
    }
}
