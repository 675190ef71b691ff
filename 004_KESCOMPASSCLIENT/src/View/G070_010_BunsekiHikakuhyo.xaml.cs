/*
 * Displays a building's analysis-table comparison in two grids, one electrical and one sanitary
 * plus air-conditioning, each with a block of five columns per answering company. display_do
 * checks the exclusive lock and reads comparison rows, the company list and company answer rows
 * from the G060_BunsekiHyo service. createDisplayDispOnly then builds one DataTable per grid,
 * places a subtotal row before each group of detail rows, and binds the tables. Excel import
 * writes one company record and its rows to the service and reloads. Export passes the selected
 * grid's rows to G020_BunsekiHikakuhyo. The company list's order fixes every company column
 * position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using Microsoft.Win32;
using JalvoRia.ExcelCreator.Xlsx;
using GC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class G070_010_BunsekiHikakuhyo : KXamRibbonWindow
    {
        #region 定数

        #region 表示列
        /// <summary>
        /// 列順
        /// </summary>
        private enum COL_HIKAKU
        {
            /// <summary>
            /// Indices of the thirteen fixed grid columns. They must match the order in which
            /// createDispDataTable adds columns, because setspread_data binds and formats columns
            /// by these indices. Company blocks start right after DISP_NO, at index 13.
            /// </summary>
            BUKEN_NO = 0,
            BUNSEKIHYO_NO = 1,
            KAMOKU_CD,
            BUNSEKI_SHUKEI_CD,
            BUNSEKI_SHUKEI_NM,
            KIKI_NM,
            SETSUBI_GAIYO,
            TEIKA_KG,
            GENKA_RT,
            GENKA_KG,
            MAKER_NM,
            DAIRITEN_NM,
            DISP_NO
        };

        /// <summary>
        /// 列順
        /// </summary>
        private enum COL_KAISYA
        {
            /// <summary>
            /// Numbers the five columns of one company block from 1, in the order
            /// createDispDataTable adds them: list price, answered amount, answered rate, maker and
            /// dealer.
            /// </summary>
            K_TEIKA_KG = 1,
            K_KAITO_KG,
            K_KAITO_RT,
            K_MAKER_NM,
            K_DAIRITEN_NM,
        };

        /// <summary>
        /// 数値書式
        /// </summary>
        private const string FORMAT1 = "###,###,###,##0,,,-,";
        /// <summary>
        /// FORMAT1 is applied to amount cells and FORMAT2 to rate cells through NumberFieldSet in
        /// setspread_data.
        /// </summary>
        private const string FORMAT2 = "###0.00,,,,";

        /// <summary>
        /// データソース列名
        /// </summary>
        private const string DT_BUKEN_NO = "BUKEN_NO";
        /// <summary>
        /// Names of the fixed DataTable columns. setspread_data binds grid columns to these names,
        /// and setrowValue and excelOut_Click read and write row cells by them.
        /// </summary>
        private const string DT_BUNSEKIHYO_NO = "BUNSEKIHYO_NO";
        private const string DT_KAMOKU_CD = "KAMOKU_CD";
        private const string DT_BUNSEKI_SHUKEI_CD = "BUNSEKI_SHUKEI_CD";
        private const string DT_BUNSEKI_SHUKEI_NM = "BUNSEKI_SHUKEI_NM";
        private const string DT_KIKI_NM = "KIKI_NM";
        private const string DT_SETSUBI_GAIYO = "SETSUBI_GAIYO";
        private const string DT_TEIKA_KG = "TEIKA_KG";
        private const string DT_GENKA_RT = "GENKA_RT";
        private const string DT_GENKA_KG = "GENKA_KG";
        private const string DT_MAKER_NM = "MAKER_NM";
        private const string DT_DAIRITEN_NM = "DAIRITEN_NM";
        private const string DT_DISP_NO = "DISP_NO";

        /// <summary>
        /// Prefixes of the per-company columns. Each company gets all five with a suffix _1, _2 and
        /// so on in list order, so the first company's list price column is K_TEIKA_KG_1.
        /// setrowValue and setspread_data also write some of these names as string literals, which
        /// must stay equal to these prefixes.
        /// </summary>
        private const string DTK_TEIKA_KG = "K_TEIKA_KG";
        private const string DTK_KAITO_KG = "K_KAITO_KG";
        private const string DTK_KAITO_RT = "K_KAITO_RT";
        private const string DTK_MAKER_NM = "K_MAKER_NM";
        private const string DTK_DAIRITEN_NM = "K_DAIRITEN_NM";

        #endregion 表示列

        #region データ状態
        /// <summary>
        /// Update codes. ImportBunsekiHikakuDataMain tags each imported row with DATA_INS in
        /// UPDATE_CD before sending it to the service.
        /// </summary>
        public static readonly string DATA_INS = "I";
        public static readonly string DATA_UPD = "U";
        public static readonly string DATA_DEL = "D";
        #endregion データ状態

        #endregion 定数
        
        #region プロパティ

        #region 結果
        /// <summary>
        /// 結果
        /// </summary>
        public bool Result;
        #endregion 結果
        
        #region 更新フラグ
        /// <summary>
        /// 更新フラグ
        /// </summary>
        private bool updateChkFlg { get; set; }
        #endregion 更新フラグ
        
        #region 背面チェック
        /// <summary>
        /// 背面変更チェック
        /// </summary>
        public bool IsHaitaOn { get; set; }
        #endregion 背面チェック
        
        #region クラスグローバル変数


        #region 表示データ

        /// <summary>建物基本情報</summary>
        private UdtBukenInf bukenInfo { get; set; }

        /// <summary>内訳背面モードを使用しているユーザー</summary>
        IEnumerable<UdtUchiwakeHaitaRet> haitaUserList { get; set; }

        /// <summary>表示用データ電気設備</summary>
        private DataTable spreadTable_denki { get; set; }
        /// <summary>表示用データ衛生設備</summary>
        private DataTable spreadTable_eikuu { get; set; }


        /// <summary>表示用データ</summary>
        private IEnumerable<UdtBunsekiHikakuhyo> bunsekiHikakuData_All{ get; set; }


        /// <summary>
        /// Electrical rows and sanitary plus air-conditioning rows, split from
        /// bunsekiHikakuData_All by createDisplayDispOnly. They hold LINQ queries rather than
        /// materialised lists, so each enumeration filters and sorts the full data again.
        /// </summary>
        private IEnumerable<UdtBunsekiHikakuhyo> bunsekiHikakuData_dennki { get; set; }

        private IEnumerable<UdtBunsekiHikakuhyo> bunsekiHikakuData_eikuu { get; set; }

        /// <summary>
        /// Company list for the building. Its enumeration order fixes the numbering of company
        /// column blocks in the tables, the grid layout and the width reset.
        /// </summary>
        private IEnumerable<UdtBunsekihyoKaishaInf> bunsekihyoKaishaInf { get; set; }
        /// <summary>
        /// Company answer rows. setrowValue looks up each company's values here by KAISHA_NO and
        /// BUNSEKIHYO_NO, and excelOut_Click starts its export list from them.
        /// </summary>
        private IEnumerable<UdtBunsekihyo> bunsekiData { get; set; }
        #endregion 表示データ
        #region 分析表取込み

        /// <summary>ファイル選択ダイアログ</summary>
        protected OpenFileDialog opendiag { get; set; }
        /// <summary>エクセルクリエータ</summary>
        protected XlsxCreator excelCreator { get; set; }
        /// <summary>一時フォルダ</summary>
        protected DirectoryInfo tmpDir { get; set; }
        /// <summary>取込み用作業エクセルファイル</summary>
        protected FileInfo excelForPrint { get; set; }

        /// <summary>科目(電気)</summary>
        private readonly string KAMOKU_DENKI_CD
            = "0400";
        /// <summary>科目(衛生)</summary>
        private readonly string KAMOKU_EISEI_CD
            = "0500";
        /// <summary>科目(空調)</summary>
        private readonly string KAMOKU_KUCHOU_CD
            = "0600";
        
        #endregion 分析表取込み
        #endregion クラスグローバル変数

        #endregion プロパティ

        // mode
        private const string MODE_DENKI = "denki";
        /// <summary>
        /// Mode keys select which of the two DataTables createDispDataTable, setrowValue and
        /// setspread_data work on. Any value other than MODE_DENKI selects the sanitary and
        /// air-conditioning table.
        /// </summary>
        private const string MODE_EIKUU = "eikuu";

        /// <summary>
        /// The grids start hidden and display_do shows them only after a successful load. The
        /// building number passed here keys every service request this window makes.
        /// </summary>
        public G070_010_BunsekiHikakuhyo(int buken_no)
        {
            InitializeComponent();
            setVisibility(Visibility.Hidden);
            updateChkFlg = false;
            IsHaitaOn = false;
            this.Buken_no = buken_no;
            // For the TORDATOR option code, the three subject codes switch to an alternative set.
            // The codes are readonly fields, so they can only be changed here in the constructor,
            // before any data is read or any row is filtered or imported with them.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.TORDATOR)
            {
                KAMOKU_DENKI_CD = "0040";
                KAMOKU_EISEI_CD = "0050";
                KAMOKU_KUCHOU_CD = "0060";
            }
        }
        /// <summary>
        /// 建物番号
        /// </summary>
        private int Buken_no = 0;
        /// <summary>
        /// ロード(デフォルト)
        /// </summary>
        private async void G070_010_Loaded(object sender, RoutedEventArgs e)
        {
            //初期化
            ((GcSpreadGrid)spd_denki).AlternatingRows.Clear();
            ((GcSpreadGrid)spd_eisei_kuchou).AlternatingRows.Clear();

            // The building details come from the application object. The loaded window title gets
            // a space and both building name parts appended before the first load starts.
            bukenInfo = ((App)Application.Current).bukenInfo;
            Title += string.Format("{0}{1}{2}", Display.TXT_SPACE, bukenInfo.BUKEN_NM_1, bukenInfo.BUKEN_NM_2);
            // display_do performs the whole first load: exclusive check, three reads, table
            // building and binding.
            await display_do();

        }

        /// <summary>
        /// 表示処理
        /// </summary>
        /// <returns></returns>
        private async Task display_do()
        {
            ((GcSpreadGrid)spd_denki).ItemsSource = null;
            ((GcSpreadGrid)spd_eisei_kuchou).ItemsSource = null;

            #region 背面モード
            // The exclusive check runs only while IsHaitaOn is false, so once this window holds
            // the building, redisplays after import or reordering skip the service call.
            // SetHaitaAsync returns true when no other user holds the building, and only then is
            // the save button enabled.
            if (!IsHaitaOn)
            {
                IsHaitaOn = await SetHaitaAsync(Buken_no);
                if (IsHaitaOn)
                {
                    IsHaitaOn = true;
                    save.IsEnabled = true;
                }
                else
                {
                    IsHaitaOn = false;
                    save.IsEnabled = false;
                }
            }
            #endregion 背面モード

            //分析比較データ検索処理
            bunsekiHikakuData_All = await getBunsekiHikakuAsync();
            // Each of the three reads returns null when the service reports ERROR. The load then
            // stops with an error message and the grids are left as they are. On the first load
            // they stay hidden; on a reload they stay unbound, because ItemsSource was cleared
            // above.
            if (bunsekiHikakuData_All == null)
            {
                MessageBox.Show(Message.EZ999_011, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            //分析表会社情報読み込み
            bunsekihyoKaishaInf = await getBunsekiHyoKaisyaInfAsync();
            // The company list has to be read before any table is built, because it decides how
            // many five-column company blocks each table and grid get.
            if (bunsekihyoKaishaInf == null)
            {
                MessageBox.Show(Message.EZ999_011, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            //分析表読み込み
            bunsekiData = await getBunsekihyoAsync();
            // The answer rows supply the per-company values that setrowValue copies into detail
            // rows and sums into subtotal rows.
            if (bunsekiData == null)
            {
                MessageBox.Show(Message.EZ999_011, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            //表示データを作成し、スプレッドに反映
            createDisplayDispOnly();

            //ここでvisibleにしないとスプレッドが横並びに表示されない
            setVisibility(Visibility.Visible);
        }

        /// <summary>
        /// G070表示データ作成
        /// </summary>
        private void createDisplayDispOnly()
        {

            //電気、衛生の表示データ用のデータテーブルを作成
            createDispDataTable(MODE_DENKI);
            // Both tables are created before they are filled, because setrowValue picks its table
            // through the same mode key and expects the company columns to exist already.
            createDispDataTable(MODE_EIKUU);

            //電気、衛生空調のデータを抽出
            var wk_dennki = from i in bunsekiHikakuData_All
                            where i.KAMOKU_CD.Substring(0, 4) == KAMOKU_DENKI_CD
                            orderby i.BUNSEKIHYO_NO, i.BUNSEKI_SHUKEI_CD, i.DISP_NO ascending
                            select i;
            // Rows are split by the first four characters of KAMOKU_CD; a code shorter than four
            // characters makes Substring throw. Rows matching neither set appear in neither grid.
            // Sorting by table number, group code and display number puts the rows of a group next
            // to each other. setrowValue starts a new subtotal whenever consecutive rows differ in
            // group code.
            var wk_eiei_kuchou = from i in bunsekiHikakuData_All
                                 where i.KAMOKU_CD.Substring(0, 4) == KAMOKU_EISEI_CD || i.KAMOKU_CD.Substring(0, 4) == KAMOKU_KUCHOU_CD  
                                 orderby i.BUNSEKIHYO_NO, i.BUNSEKI_SHUKEI_CD, i.DISP_NO ascending
                                 select i;

            //電気と衛生空調を分ける
            bunsekiHikakuData_dennki = wk_dennki;
            // The stored queries are enumerated again by setrowValue below, so both fields and the
            // table rows reflect the same filtered and sorted data.
            bunsekiHikakuData_eikuu = wk_eiei_kuchou;

            //値設定
            setrowValue(wk_dennki, MODE_DENKI);
            // Each call fills only the table selected by its mode, with subtotal rows inserted
            // before their detail rows.
            setrowValue(wk_eiei_kuchou, MODE_EIKUU);
                
            //テーブルをスプレッドにセット
            setspread_data(spd_denki, MODE_DENKI);
            // setspread_data has to run after setrowValue, because it binds the filled tables and
            // then colours subtotal rows by scanning the bound grid.
            setspread_data(spd_eisei_kuchou, MODE_EIKUU);

            //カレントセル位置を調整
            if (spd_denki.RowCount > 0)
            {
                // Column 1 is the first visible column, the analysis table number; column 0 is the
                // hidden building number. The RowCount check skips positioning in an empty grid.
                spd_denki.ActiveCellPosition = new CellPosition(0, 1);
            }

            if (spd_eisei_kuchou.RowCount > 0)
            {
                spd_eisei_kuchou.ActiveCellPosition = new CellPosition(0, 1);
            }
        }

        /// <summary>
        /// 表示用データテーブルを作成する
        /// </summary>
        /// <param name="mode"></param>
        private void createDispDataTable(string mode)
        {
            // Amounts and rates are decimal, numbers are int, and codes and names are string.
            // setrowValue and excelOut_Click cast cell values back to these same types.
            Type t = typeof(string);
            Type ti = typeof(int);
            Type td = typeof(Decimal);
            DataTable dt = new DataTable();
            

            // The thirteen fixed columns are added in COL_HIKAKU order, since the grid addresses
            // its columns by index rather than by name.
            var column = new DataColumn(DT_BUKEN_NO, ti);
            dt.Columns.Add(column);
            column = new DataColumn(DT_BUNSEKIHYO_NO, ti);
            dt.Columns.Add(column);
            column = new DataColumn(DT_KAMOKU_CD, t);
            dt.Columns.Add(column);
            column = new DataColumn(DT_BUNSEKI_SHUKEI_CD, t);
            dt.Columns.Add(column);
            column = new DataColumn(DT_BUNSEKI_SHUKEI_NM, t);
            dt.Columns.Add(column);
            column = new DataColumn(DT_KIKI_NM, t);
            dt.Columns.Add(column);
            column = new DataColumn(DT_SETSUBI_GAIYO, t);
            dt.Columns.Add(column);
            column = new DataColumn(DT_TEIKA_KG, td);
            dt.Columns.Add(column);
            column = new DataColumn(DT_GENKA_RT, td);
            dt.Columns.Add(column);
            column = new DataColumn(DT_GENKA_KG, td);
            dt.Columns.Add(column);
            column = new DataColumn(DT_MAKER_NM, t);
            dt.Columns.Add(column);
            column = new DataColumn(DT_DAIRITEN_NM, t);
            dt.Columns.Add(column);
            column = new DataColumn(DT_DISP_NO, ti);
            dt.Columns.Add(column);
            //会社情報の会社数分の列を作成
            int i = 1;
            // Adds one five-column block per company, numbered from 1 in list order. With two
            // companies the table has 13 + 2 × 5 = 23 columns, and the second block occupies
            // indexes 18 to 22. With no companies only the fixed columns exist.
            foreach (UdtBunsekihyoKaishaInf k in bunsekihyoKaishaInf)
            {
                column = new DataColumn(DTK_TEIKA_KG + "_" + i.ToString(), td);
                dt.Columns.Add(column);
                column = new DataColumn(DTK_KAITO_KG + "_" + i.ToString(), td);
                dt.Columns.Add(column);
                column = new DataColumn(DTK_KAITO_RT + "_" + i.ToString(), td);
                dt.Columns.Add(column);
                column = new DataColumn(DTK_MAKER_NM + "_" + i.ToString(), t);
                dt.Columns.Add(column);
                column = new DataColumn(DTK_DAIRITEN_NM + "_" + i.ToString(), t);
                dt.Columns.Add(column);
                i++;
            }
            // The new table replaces any earlier one for the mode, so every redisplay starts from
            // empty tables.
            if (mode == MODE_DENKI)
            {
                spreadTable_denki = dt;
            }
            else
            {
                spreadTable_eikuu = dt;
            }

        }


        /// <summary>
        /// 行値を作る
        /// </summary>
        /// <param name="bunsekiHikakuData"></param>
        /// <param name="mode"></param>
        private void setrowValue(IEnumerable<UdtBunsekiHikakuhyo> bunsekiHikakuData,string mode)
        {
            // wk holds the group code of the current subtotal. Null means no group has started
            // yet, which is how the first row is recognised.
            string wk = null;
            DataTable dt;
            if (mode == MODE_DENKI)
            {
                dt = spreadTable_denki;
            }
            else
            {
                dt = spreadTable_eikuu;
            }
            // dr_syumei is the subtotal row being accumulated, and insatsuYouDr buffers the detail
            // rows of the same group. addShukeiRow writes the subtotal first and the buffered
            // details after it, then replaces both for the next group.
            var dr_syumei      = dt.NewRow();
            List<DataRow> insatsuYouDr = new List<DataRow>();
            foreach (UdtBunsekiHikakuhyo bh in bunsekiHikakuData)
            {
                // Detail rows are created with NewRow but added to dt only later by addShukeiRow,
                // so the grid order is subtotal followed by its details.
                var dr = dt.NewRow();
                dr[DT_BUKEN_NO] = bh.BUKEN_NO;
                dr[DT_BUNSEKIHYO_NO] = bh.BUNSEKIHYO_NO;
                dr[DT_KAMOKU_CD] = bh.KAMOKU_CD;
                dr[DT_BUNSEKI_SHUKEI_CD] = bh.BUNSEKI_SHUKEI_CD;
                dr[DT_BUNSEKI_SHUKEI_NM] = bh.BUNSEKI_SHUKEI_NM;
                dr[DT_KIKI_NM] = bh.KIKI_NM;
                dr[DT_SETSUBI_GAIYO] = bh.SETSUBI_GAIYO;
                // Missing source values are stored as DBNull. The subtotal logic and
                // excelOut_Click test for DBNull, not null.
                if (bh.TEIKA_KG != null)
                {
                    dr[DT_TEIKA_KG] = bh.TEIKA_KG;
                }
                else
                {
                    dr[DT_TEIKA_KG] = DBNull.Value;
                }
                if (bh.GENKA_RT != null)
                {
                    dr[DT_GENKA_RT] = bh.GENKA_RT;
                }
                else
                {
                    dr[DT_GENKA_RT] = DBNull.Value;
                }
                if (bh.GENKA_KG != null)
                {
                    dr[DT_GENKA_KG] = bh.GENKA_KG;
                }
                else
                {
                    dr[DT_GENKA_KG] = DBNull.Value;
                }
                dr[DT_MAKER_NM] = bh.MAKER_NM;
                dr[DT_DAIRITEN_NM] = bh.DAIRITEN_NM;
                if (bh.DISP_NO != null)
                {
                    dr[DT_DISP_NO] = bh.DISP_NO;
                }
                else
                {
                    dr[DT_DISP_NO] = DBNull.Value;
                }
                // Fills this detail row's company blocks by finding the answer row with the same
                // company number and analysis table number. Only the first match is used, and with
                // no match the block stays DBNull. Each detail row scans bunsekiData once per
                // company.
                int i = 1;
                foreach (UdtBunsekihyoKaishaInf k in bunsekihyoKaishaInf)
                {
                    int? kaisyano = k.KAISHA_NO; //会社番号
                    int? bunsekino = bh.BUNSEKIHYO_NO;   //分析表番号
                    UdtBunsekihyo[] fi = (from A in bunsekiData.AsEnumerable()
                                          where A.KAISHA_NO == kaisyano && A.BUNSEKIHYO_NO == bunsekino
                                          select A).ToArray(); //Where条件
                    if (fi.Count() > 0)
                    {
                        //TEIKA_KGの値をセットしていく
                        if (fi.First().TEIKA_KG == null)
                        {
                            dr[DTK_TEIKA_KG + "_" + i.ToString()] = DBNull.Value;
                        }
                        else
                        {
                            dr[DTK_TEIKA_KG + "_" + i.ToString()] = fi.First().TEIKA_KG;
                        }

                        //KAITOU_KGの値をセットしていく
                        if (fi.First().KAITOU_KG == null)
                        {
                            dr[DTK_KAITO_KG + "_" + i.ToString()] = DBNull.Value;
                        }
                        else
                        {
                            dr[DTK_KAITO_KG + "_" + i.ToString()] = fi.First().KAITOU_KG;
                        }

                        //TEIKA_RTの値をセットしていく
                        if (fi.First().TEIKA_RT == null)
                        {
                            dr[DTK_KAITO_RT + "_" + i.ToString()] = DBNull.Value;
                        }
                        else
                        {
                            // The answer row's TEIKA_RT goes into the K_KAITO_RT column, the
                            // company's answered rate.
                            dr[DTK_KAITO_RT + "_" + i.ToString()] = fi.First().TEIKA_RT;
                        }

                        //MAKER_NMの値をセットしていく
                        dr[DTK_MAKER_NM + "_" + i.ToString()] = fi.First().MAKER_NM;
                        //DAIRITEN_NMの値をセットしていく
                        dr[DTK_DAIRITEN_NM + "_" + i.ToString()] = fi.First().DAIRITEN_NM;
                    }
                    // i advances for every company, matched or not, so the block number stays
                    // aligned with the column suffix.
                    i++;
                }
                //集計区分が変わったら、前の集計行と明細行を追加する
                if (wk != null && wk != bh.BUNSEKI_SHUKEI_CD)
                {
                    // A change of group code flushes the previous group before dr_syumei is
                    // reseeded below. Reversing these two steps would overwrite the finished
                    // subtotal with the new group's first values.
                    addShukeiRow();
                }
                //集計区分が変わったら、集計行を作る
                if (wk == null || wk != bh.BUNSEKI_SHUKEI_CD)
                {
                    // At the start of a group, the subtotal is seeded from the group's first
                    // detail row rather than from zero. Later rows of the group are added to it in
                    // the else branch.
                    wk = bh.BUNSEKI_SHUKEI_CD;
                    //集計行の作成
                    //Keyなどの系統情報は設定
                    //枝番情報も設定
                    dr_syumei[DT_BUKEN_NO] = bh.BUKEN_NO;
                    // The subtotal's analysis table number column receives the group code. As a
                    // result, subtotal rows are the rows whose columns 1 and 3 show the same text;
                    // setspread_data colours rows by that test and excelOut_Click recognises
                    // subtotals by it.
                    dr_syumei[DT_BUNSEKIHYO_NO] = bh.BUNSEKI_SHUKEI_CD;
                    dr_syumei[DT_KAMOKU_CD] = bh.KAMOKU_CD;
                    dr_syumei[DT_BUNSEKI_SHUKEI_CD] = bh.BUNSEKI_SHUKEI_CD;
                    dr_syumei[DT_BUNSEKI_SHUKEI_NM] = bh.BUNSEKI_SHUKEI_NM;
                    // The subtotal shows the group name in the equipment name column, so it reads
                    // as a heading line in the grid.
                    dr_syumei[DT_KIKI_NM] = bh.BUNSEKI_SHUKEI_NM;
                    dr_syumei[DT_SETSUBI_GAIYO] = bh.SETSUBI_GAIYO;
                    // GENKA_RT is not seeded here. addShukeiRow computes it from the summed
                    // amounts when the group closes.
                    if (bh.TEIKA_KG != null)
                    {
                        dr_syumei[DT_TEIKA_KG] = bh.TEIKA_KG;
                    }
                    else
                    {
                        dr_syumei[DT_TEIKA_KG] = DBNull.Value;
                    }
                    if (bh.GENKA_KG != null)
                    {
                        dr_syumei[DT_GENKA_KG] = bh.GENKA_KG;
                    }
                    else
                    {
                        dr_syumei[DT_GENKA_KG] = DBNull.Value;
                    }
                    dr_syumei[DT_MAKER_NM] = bh.MAKER_NM;
                    dr_syumei[DT_DAIRITEN_NM] = bh.DAIRITEN_NM;
                    if (bh.DISP_NO != null)
                    {
                        dr_syumei[DT_DISP_NO] = bh.DISP_NO;
                    }
                    else
                    {
                        dr_syumei[DT_DISP_NO] = DBNull.Value;
                    }
                    // Per-company totals are seeded from the first row's matching answer row,
                    // including maker and dealer names. Later rows of the group do not change
                    // those names.
                    i = 1;
                    foreach (UdtBunsekihyoKaishaInf k in bunsekihyoKaishaInf)
                    {
                        int? kaisyano = k.KAISHA_NO; //会社番号
                        int? bunsekino = bh.BUNSEKIHYO_NO;   //分析表番号

                        UdtBunsekihyo[] kouji_goukei = (
                            from A in bunsekiData.AsEnumerable()
                            where A.KAISHA_NO == kaisyano && A.BUNSEKIHYO_NO == bunsekino
                            select A
                            ).ToArray(); //Where条件
                        if (kouji_goukei.Count() > 0)
                        {
                            //TEIKA_KGの値をセットしていく
                            if (kouji_goukei.First().TEIKA_KG == null)
                            {
                                dr_syumei["K_TEIKA_KG_" + i.ToString()] = DBNull.Value;
                            }
                            else
                            {
                                dr_syumei["K_TEIKA_KG_" + i.ToString()] = kouji_goukei.First().TEIKA_KG;
                            }

                            //KAITOU_KGの値をセットしていく
                            if (kouji_goukei.First().KAITOU_KG == null)
                            {
                                dr_syumei["K_KAITO_KG_" + i.ToString()] = DBNull.Value;
                            }
                            else
                            {
                                dr_syumei["K_KAITO_KG_" + i.ToString()] = kouji_goukei.First().KAITOU_KG;
                            }

                            //TEIKA_RTの値をセットしていく
                            if (kouji_goukei.First().TEIKA_RT == null)
                            {
                                dr_syumei["K_KAITO_RT_" + i.ToString()] = DBNull.Value;
                            }
                            else
                            {
                                dr_syumei["K_KAITO_RT_" + i.ToString()] = kouji_goukei.First().TEIKA_RT;
                            }

                            //MAKER_NMの値をセットしていく
                            dr_syumei["K_MAKER_NM_" + i.ToString()] = kouji_goukei.First().MAKER_NM;
                            //DAIRITEN_NMの値をセットしていく
                            dr_syumei["K_DAIRITEN_NM_" + i.ToString()] = kouji_goukei.First().DAIRITEN_NM;

                        }

                        i++;
                    }
                }
                else //計算
                {
                    // For later rows of the group, a DBNull total takes the row's value as it is,
                    // otherwise the value is added; null values are skipped. For list prices 100
                    // and then 300, the subtotal ends at 400.
                    if (bh.TEIKA_KG != null)
                    {
                        if (dr_syumei[DT_TEIKA_KG] == System.DBNull.Value)
                        {
                            dr_syumei[DT_TEIKA_KG] = bh.TEIKA_KG;
                        }
                        else
                        {
                            dr_syumei[DT_TEIKA_KG] = (decimal?)dr_syumei[DT_TEIKA_KG] + bh.TEIKA_KG;
                        }
                    }
                    if (bh.GENKA_KG != null)
                    {
                        if (dr_syumei[DT_GENKA_KG] == System.DBNull.Value)
                        {
                            dr_syumei[DT_GENKA_KG] = bh.GENKA_KG;
                        }
                        else
                        {
                            dr_syumei[DT_GENKA_KG] = (decimal?)dr_syumei[DT_GENKA_KG] + bh.GENKA_KG;
                        }
                    }
                    // Only list price and answered amount are summed per company. The rate is
                    // recomputed in addShukeiRow, and the names keep the first row's values.
                    i = 1;
                    foreach (UdtBunsekihyoKaishaInf k in bunsekihyoKaishaInf)
                    {
                        int? kaisyano = k.KAISHA_NO; //会社番号
                        int? bunsekino = bh.BUNSEKIHYO_NO;   //分析表番号
                        UdtBunsekihyo[] kouji_goukei = (
                            from A in bunsekiData.AsEnumerable()
                            where A.KAISHA_NO == kaisyano && A.BUNSEKIHYO_NO == bunsekino
                            select A
                            ).ToArray(); //Where条件

                        if (kouji_goukei.Count() > 0)
                        {
                            //TEIKA_KGの値をセットしていく
                            if (kouji_goukei.First().TEIKA_KG != null)
                            {
                                if (dr_syumei["K_TEIKA_KG_" + i.ToString()] == System.DBNull.Value)
                                {
                                    dr_syumei["K_TEIKA_KG_" + i.ToString()] = kouji_goukei.First().TEIKA_KG;
                                    
                                }
                                else
                                {
                                    dr_syumei["K_TEIKA_KG_" + i.ToString()] = (decimal?)dr_syumei["K_TEIKA_KG_" + i.ToString()] + kouji_goukei.First().TEIKA_KG;
                                }
                            }

                            //KAITOU_KGの値をセットしていく
                            if (kouji_goukei.First().KAITOU_KG != null)
                            {
                                if (dr_syumei["K_KAITO_KG_" + i.ToString()] == System.DBNull.Value)
                                {
                                    dr_syumei["K_KAITO_KG_" + i.ToString()] = kouji_goukei.First().KAITOU_KG;
                                }
                                else
                                {
                                    dr_syumei["K_KAITO_KG_" + i.ToString()] = (decimal?)dr_syumei["K_KAITO_KG_" + i.ToString()] + kouji_goukei.First().KAITOU_KG;
                                }
                            }
                        }
                        i++;
                    }

                }
                // The detail row is buffered after the subtotal handling, so the first row of a
                // new group is never flushed together with the previous group.
                insatsuYouDr.Add(dr);
            }
            // 最後の集計区分の集計行と明細行を追加する
            if (wk != null)
            {
                // The loop flushes only on a change of group, so the last group is written here.
                // With empty input wk stays null and nothing is added, leaving an empty table.
                addShukeiRow();
            }

            // 前の集計区分の集計行と明細行を追加する
            void addShukeiRow()
            {
                // The rate is cost amount divided by list price, computed on the group totals
                // rather than averaged from rows: totals 400 and 180 give 180 / 400 = 0.45. A
                // missing total or a zero list price leaves the rate DBNull instead of dividing.
                if (dr_syumei[DT_TEIKA_KG] == DBNull.Value || dr_syumei[DT_GENKA_KG] == DBNull.Value)
                {
                    dr_syumei[DT_GENKA_RT] = DBNull.Value;
                }
                else if (dr_syumei[DT_TEIKA_KG] != null)
                {
                    if ((decimal)dr_syumei[DT_TEIKA_KG] == 0 && dr_syumei[DT_TEIKA_KG] != null)
                    {
                        dr_syumei[DT_GENKA_RT] = DBNull.Value;
                    }
                    else
                    {
                        dr_syumei[DT_GENKA_RT] = (decimal?)dr_syumei[DT_GENKA_KG] / (decimal?)dr_syumei[DT_TEIKA_KG];
                    }
                }
                else
                {
                    dr_syumei[DT_GENKA_RT] = DBNull.Value;
                }

                //会社ごとの回答掛率
                int i = 1;
                // Applies the same rule per company: the summed answered amount over the summed
                // list price. Blocks are walked in the order in which their columns were created.
                foreach(UdtBunsekihyoKaishaInf kaisa in bunsekihyoKaishaInf)
                {
                    if (dr_syumei["K_TEIKA_KG_" + i.ToString()] == DBNull.Value || dr_syumei["K_KAITO_KG_" + i.ToString()] == DBNull.Value)
                    {
                        dr_syumei["K_KAITO_RT_" + i.ToString()] = DBNull.Value;
                    }
                    else if ((decimal)dr_syumei["K_TEIKA_KG_" + i.ToString()] == 0 && dr_syumei["K_TEIKA_KG_" + i.ToString()] != null)
                    {
                        dr_syumei["K_KAITO_RT_" + i.ToString()] = DBNull.Value;
                    }
                    else
                    {
                        dr_syumei["K_KAITO_RT_" + i.ToString()] = (decimal?)dr_syumei["K_KAITO_KG_" + i.ToString()] / (decimal?)dr_syumei["K_TEIKA_KG_" + i.ToString()];
                    }
                    i++;
                }
                // The subtotal row goes into the table before its buffered detail rows.
                dt.Rows.Add(dr_syumei);
                foreach(DataRow wk_dr in insatsuYouDr)
                {
                    dt.Rows.Add(wk_dr);
                }
                // A fresh buffer and row are created for the next group. The local function
                // assigns the enclosing method's variables, so the loop continues with these new
                // objects.
                insatsuYouDr = new List<DataRow>();
                dr_syumei = dt.NewRow();
            }
        }

        /// <summary>
        /// テーブルをスプレッドにセット
        /// </summary>
        /// <param name="spd"></param>
        /// <param name="mode"></param>
        private void setspread_data(KSpreadGrid spd, string mode)
        {
            DataTable dt;
            if (mode == MODE_DENKI)
            {
                dt = spreadTable_denki;
            }
            else
            {
                dt = spreadTable_eikuu;
            }
            // 列数に、データソースの列数を設定
            spd.ColumnCount = dt.Columns.Count;
            // The three header rows are merged by the row and column spans set below.
            spd.ColumnHeader.RowCount = 3;

            #region 列書式定義
            // Amount cells use FORMAT1 and accept values between -999999999999 and 999999999999.
            // Deleting a value sets it to null.
            NumberCellType number_odr = new NumberCellType
            {
                SpinButtonVisibility = CellButtonVisibility.ShowForCurrentCell,
                FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(FORMAT1),
                AllowDeleteToNull = true,
                MaxValue = 999999999999,
                MinValue = -999999999999
            };

            // Rate cells use FORMAT2. new decimal(999999, 0, 0, false, 2) is 9999.99, so rates
            // range from -9999.99 to 9999.99.
            NumberCellType number_rt = new NumberCellType
            {
                SpinButtonVisibility = CellButtonVisibility.ShowForCurrentCell,
                FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(FORMAT2),
                AllowDeleteToNull = true,
                MaxValue = new decimal(999999, 0, 0, false, 2),
                MinValue = new decimal(999999, 0, 0, true, 2)
            };
            #endregion

            //書式を設定
            spd.Columns[(int)COL_HIKAKU.BUKEN_NO].CellType = number_odr;
            spd.Columns[(int)COL_HIKAKU.TEIKA_KG].CellType = number_odr;
            spd.Columns[(int)COL_HIKAKU.GENKA_KG].CellType = number_odr;
            spd.Columns[(int)COL_HIKAKU.GENKA_RT].CellType = number_rt;

            //テキストボックスをデータソースにバインド
            #region 分析表列         
            Binding colBinding01 = new Binding
            {
                Path = new PropertyPath(DT_BUKEN_NO)
            };
            //隠す
            spd.Columns[(int)COL_HIKAKU.BUKEN_NO].DataField = new BindingDataField { Binding = colBinding01 };
            // The building number stays bound although hidden, because excelOut_Click reads it
            // back from each row.
            spd.Columns[(int)COL_HIKAKU.BUKEN_NO].Header = string.Format(Display.TXT_BUKKEN_NUM, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            spd.Columns[(int)COL_HIKAKU.BUKEN_NO].IsVisible = false;

            //分析表番号
            Binding colBinding02 = new Binding
            {
                Path = new PropertyPath(DT_BUNSEKIHYO_NO)
            };
            spd.Columns[(int)COL_HIKAKU.BUNSEKIHYO_NO].DataField = new BindingDataField { Binding = colBinding02 };
            spd.Columns[(int)COL_HIKAKU.BUNSEKIHYO_NO].Header = Display.TXT_BUNSEKIHYO_CD;
            spd.Columns[(int)COL_HIKAKU.BUNSEKIHYO_NO].Width = 40;
            // All visible columns are locked, so the grids only display values.
            spd.Columns[(int)COL_HIKAKU.BUNSEKIHYO_NO].Locked = true;

            Binding colBinding03 = new Binding
            {
                Path = new PropertyPath(DT_KAMOKU_CD)
            };
            spd.Columns[(int)COL_HIKAKU.KAMOKU_CD].DataField = new BindingDataField { Binding = colBinding03 };
            spd.Columns[(int)COL_HIKAKU.KAMOKU_CD].Header = Display.CMP_KAMOKU_CD;
            spd.Columns[(int)COL_HIKAKU.KAMOKU_CD].IsVisible = false;

            //部門CD
            Binding colBinding04 = new Binding
            {
                Path = new PropertyPath(DT_BUNSEKI_SHUKEI_CD)
            };
            spd.Columns[(int)COL_HIKAKU.BUNSEKI_SHUKEI_CD].DataField = new BindingDataField { Binding = colBinding04 };
            spd.Columns[(int)COL_HIKAKU.BUNSEKI_SHUKEI_CD].Header = Display.TXT_BUNSEKISHUKEI_CD;
            // This column is hidden, yet the subtotal colouring below reads its text as grid
            // column 3.
            spd.Columns[(int)COL_HIKAKU.BUNSEKI_SHUKEI_CD].IsVisible = false;

            //部門名
            Binding colBinding05 = new Binding
            {
                Path = new PropertyPath(DT_BUNSEKI_SHUKEI_NM)
            };
            spd.Columns[(int)COL_HIKAKU.BUNSEKI_SHUKEI_NM].DataField = new BindingDataField { Binding = colBinding05 };
            spd.Columns[(int)COL_HIKAKU.BUNSEKI_SHUKEI_NM].Header = Display.TXT_BUNSEKISHUKEI_CD;
            spd.Columns[(int)COL_HIKAKU.BUNSEKI_SHUKEI_NM].IsVisible = false;

            //機器名称
            Binding colBinding06 = new Binding
            {
                Path = new PropertyPath(DT_KIKI_NM)
            };
            spd.Columns[(int)COL_HIKAKU.KIKI_NM].DataField = new BindingDataField { Binding = colBinding06 };
            spd.Columns[(int)COL_HIKAKU.KIKI_NM].Header = Display.TXT_KIKI_NM;
            spd.Columns[(int)COL_HIKAKU.KIKI_NM].Width = 120;
            spd.Columns[(int)COL_HIKAKU.KIKI_NM].Locked = true;

            //設備概要
            Binding colBinding07 = new Binding
            {
                Path = new PropertyPath(DT_SETSUBI_GAIYO)
            };
            spd.Columns[(int)COL_HIKAKU.SETSUBI_GAIYO].DataField = new BindingDataField { Binding = colBinding07 };
            spd.Columns[(int)COL_HIKAKU.SETSUBI_GAIYO].Header = Display.TXT_SETSUBI_GAIYO;
            spd.Columns[(int)COL_HIKAKU.SETSUBI_GAIYO].Width = 120;
            spd.Columns[(int)COL_HIKAKU.SETSUBI_GAIYO].Locked = true;
            
            //定価金額
            Binding colBinding08 = new Binding
            {
                Path = new PropertyPath(DT_TEIKA_KG)
            };
            spd.Columns[(int)COL_HIKAKU.TEIKA_KG].DataField = new BindingDataField { Binding = colBinding08 };
            spd.Columns[(int)COL_HIKAKU.TEIKA_KG].Header = Display.TXT_F010_4_02;
            spd.Columns[(int)COL_HIKAKU.TEIKA_KG].Width = 80;
            spd.Columns[(int)COL_HIKAKU.TEIKA_KG].Locked = true;

            //ゲンカ比率
            Binding colBinding09 = new Binding
            {
                Path = new PropertyPath(DT_GENKA_RT)
            };
            spd.Columns[(int)COL_HIKAKU.GENKA_RT].DataField = new BindingDataField { Binding = colBinding09 };
            spd.Columns[(int)COL_HIKAKU.GENKA_RT].Header = Display.TXT_KAKERITSU;
            spd.Columns[(int)COL_HIKAKU.GENKA_RT].Width = 40;
            spd.Columns[(int)COL_HIKAKU.GENKA_RT].Locked = true;

            //ゲンカ金額
            Binding colBinding10 = new Binding
            {
                Path = new PropertyPath(DT_GENKA_KG)
            };
            spd.Columns[(int)COL_HIKAKU.GENKA_KG].DataField = new BindingDataField { Binding = colBinding10 };
            spd.Columns[(int)COL_HIKAKU.GENKA_KG].Header = Display.TXT_KINGAKU;
            spd.Columns[(int)COL_HIKAKU.GENKA_KG].Width = 80;
            spd.Columns[(int)COL_HIKAKU.GENKA_KG].Locked = true;

            //メーカー名
            Binding colBinding11 = new Binding
            {
                Path = new PropertyPath(DT_MAKER_NM)
            };
            spd.Columns[(int)COL_HIKAKU.MAKER_NM].DataField = new BindingDataField { Binding = colBinding11 };
            spd.Columns[(int)COL_HIKAKU.MAKER_NM].Header = Display.TXT_MAKER_NAME;
            spd.Columns[(int)COL_HIKAKU.MAKER_NM].Width = 80;
            spd.Columns[(int)COL_HIKAKU.MAKER_NM].Locked = true;

            //代理店名
            Binding colBinding12 = new Binding
            {
                Path = new PropertyPath(DT_DAIRITEN_NM)
            };
            spd.Columns[(int)COL_HIKAKU.DAIRITEN_NM].DataField = new BindingDataField { Binding = colBinding12 };
            spd.Columns[(int)COL_HIKAKU.DAIRITEN_NM].Header = Display.TXT_DAIRITEN;
            spd.Columns[(int)COL_HIKAKU.DAIRITEN_NM].Width = 80;
            spd.Columns[(int)COL_HIKAKU.DAIRITEN_NM].Locked = true;

            Binding colBinding13 = new Binding
            {
                Path = new PropertyPath(DT_DISP_NO)
            };
            spd.Columns[(int)COL_HIKAKU.DISP_NO].DataField = new BindingDataField { Binding = colBinding13 };
            spd.Columns[(int)COL_HIKAKU.DISP_NO].Header = Display.TXT_DISP_NO;
            spd.Columns[(int)COL_HIKAKU.DISP_NO].IsVisible = false;
            //
            spd.ColumnHeader[0, (int)COL_HIKAKU.BUKEN_NO].RowSpan = 3;
            spd.ColumnHeader[0, (int)COL_HIKAKU.BUNSEKIHYO_NO].RowSpan = 3;
            spd.ColumnHeader[0, (int)COL_HIKAKU.KAMOKU_CD].RowSpan = 3;

            spd.ColumnHeader[0, (int)COL_HIKAKU.BUNSEKI_SHUKEI_CD].RowSpan = 3;

            spd.ColumnHeader[0, (int)COL_HIKAKU.BUNSEKI_SHUKEI_NM].RowSpan = 3;

            spd.ColumnHeader[0, (int)COL_HIKAKU.KIKI_NM].RowSpan = 3;
            spd.ColumnHeader[0, (int)COL_HIKAKU.SETSUBI_GAIYO].RowSpan = 3;

            // TEIKA_KG's top header spans the five own-estimate columns, TEIKA_KG to DAIRITEN_NM.
            // Below it, TEIKA_KG spans two rows, and GENKA_RT spans GENKA_RT and GENKA_KG under
            // one caption.
            spd.ColumnHeader[0, (int)COL_HIKAKU.TEIKA_KG].ColumnSpan = 5;
            spd.ColumnHeader[1, (int)COL_HIKAKU.TEIKA_KG].RowSpan = 2;

            spd.ColumnHeader[1, (int)COL_HIKAKU.GENKA_RT].ColumnSpan = 2;
            spd.ColumnHeader[0, (int)COL_HIKAKU.DISP_NO].RowSpan = 3;

            spd.ColumnHeader[1, (int)COL_HIKAKU.GENKA_RT].Value = Display.TXT_SEKISANKOJIGENKA;
            
            #endregion 分析表列
            #region 会社ごとの列
            int i = 1;
            foreach (UdtBunsekihyoKaishaInf k in bunsekihyoKaishaInf)
            {
                // Company block i starts at 13 + 5 × (i − 1): company 1 uses columns 13 to 17 and
                // company 2 uses columns 18 to 22. These offsets must match createDispDataTable
                // and resetWidthCol.
                int num = 13 + (5 * (i - 1));
                int num02 = 14 + (5 * (i - 1));
                int num03 = 15 + (5 * (i - 1));
                int num04 = 16 + (5 * (i - 1));
                int num05 = 17 + (5 * (i - 1));
                //書式設定
                spd.Columns[num].CellType = number_odr;
                spd.Columns[num02].CellType = number_odr;
                spd.Columns[num03].CellType = number_rt;

                //列をバインド
                Binding colBinding38 = new Binding
                {
                    Path = new PropertyPath(DTK_TEIKA_KG + "_" + i.ToString())
                };
                spd.Columns[num].DataField = new BindingDataField { Binding = colBinding38 };
                spd.Columns[num].Header = Display.TXT_F010_4_02;
                spd.Columns[num].Width = 80;
                spd.Columns[num].Locked = true;

                Binding colBinding39 = new Binding
                {
                    Path = new PropertyPath(DTK_KAITO_KG + "_" + i.ToString())
                };
                spd.Columns[num02].DataField = new BindingDataField { Binding = colBinding39 };
                spd.Columns[num02].Header = Display.TXT_KAITOU_KG;
                spd.Columns[num02].Width = 80;
                spd.Columns[num02].Locked = true;

                Binding colBinding40 = new Binding
                {
                    Path = new PropertyPath(DTK_KAITO_RT + "_" + i.ToString())
                };
                spd.Columns[num03].DataField = new BindingDataField { Binding = colBinding40 };
                spd.Columns[num03].Header = Display.TXT_KAKERITSU;
                spd.Columns[num03].Width = 40;
                spd.Columns[num03].Locked = true;

                Binding colBinding41 = new Binding
                {
                    Path = new PropertyPath(DTK_MAKER_NM + "_" + i.ToString())
                };
                spd.Columns[num04].DataField = new BindingDataField { Binding = colBinding41 };
                spd.Columns[num04].Header = Display.TXT_MAKER_NAME;
                spd.Columns[num04].Width = 80;
                spd.Columns[num04].Locked = true;

                Binding colBinding42 = new Binding
                {
                    Path = new PropertyPath(DTK_DAIRITEN_NM + "_" + i.ToString())
                };
                spd.Columns[num05].DataField = new BindingDataField { Binding = colBinding42 };
                spd.Columns[num05].Header = Display.TXT_DAIRITEN;
                spd.Columns[num05].Width = 80;
                spd.Columns[num05].Locked = true;
                //横タイトル
                spd.ColumnHeader[0, num].ColumnSpan = 5;
                spd.ColumnHeader[1, num].RowSpan = 2;
                spd.ColumnHeader[1, num02].RowSpan = 2;
                spd.ColumnHeader[0, num].Value = k.KAISHA_NM;
                spd.ColumnHeader[1, num03].Value = k.KAITO_NO + "回";
                // Without an answer date, those two header cells are not set.
                if (k.KAITO_DT != null)
                {
                    spd.ColumnHeader[1, num04].Value = k.KAITO_DT.Value.ToString("yyyy");
                    spd.ColumnHeader[1, num05].Value = k.KAITO_DT.Value.ToString("M.d");
                }
                i++;
            }
            #endregion 会社ごとの列

            // Binding happens only after every column has its type, field and header, and goes
            // through the table's DefaultView.
            spd.ItemsSource = dt.DefaultView;

            #region ヘッダー色
            spd.ColumnHeader.Rows[0].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            spd.ColumnHeader.Rows[1].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            spd.ColumnHeader.Rows[2].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            spd.ColumnHeader.Rows[0].Foreground = System.Windows.Media.Brushes.Black;
            spd.ColumnHeader.Rows[1].Foreground = System.Windows.Media.Brushes.Black;
            spd.ColumnHeader.Rows[2].Foreground = System.Windows.Media.Brushes.Black;
            #region 集計行の色
            // Scans every bound row and colours subtotal rows. The test relies on setrowValue
            // writing the group code into the analysis table number column of subtotal rows.
            for (var j = 0; j < spd.RowCount; j++)
            {
                //分析表番号と集計CDが同じなら集計行
                if (spd.Cells[j, 1].Text.Trim() == spd.Cells[j, 3].Text.Trim())
                {
                    spd.Rows[j].Background = System.Windows.Media.Brushes.PaleGreen;
                }
            }
            #endregion
            #endregion ヘッダー色
        }

        /// <summary>
        /// 列幅を標準にする
        /// </summary>
        private void resetWidthCol(KSpreadGrid spd)
        {
            // These widths repeat the ones set in setspread_data; hidden columns are left alone.
            spd.Columns[(int)COL_HIKAKU.BUNSEKIHYO_NO].Width = 40;
            spd.Columns[(int)COL_HIKAKU.KIKI_NM].Width = 120;
            spd.Columns[(int)COL_HIKAKU.SETSUBI_GAIYO].Width = 120;
            spd.Columns[(int)COL_HIKAKU.TEIKA_KG].Width = 80;
            spd.Columns[(int)COL_HIKAKU.GENKA_RT].Width = 40;
            spd.Columns[(int)COL_HIKAKU.GENKA_KG].Width = 80;
            spd.Columns[(int)COL_HIKAKU.MAKER_NM].Width = 80;
            spd.Columns[(int)COL_HIKAKU.DAIRITEN_NM].Width = 80;
            int i = 1;
            foreach (UdtBunsekihyoKaishaInf k in bunsekihyoKaishaInf)
            {
                // Uses the same block offsets as setspread_data, so company i's columns start at
                // 13 + 5 × (i − 1).
                int num = 13 + (5 * (i - 1));
                int num02 = 14 + (5 * (i - 1));
                int num03 = 15 + (5 * (i - 1));
                int num04 = 16 + (5 * (i - 1));
                int num05 = 17 + (5 * (i - 1));
                spd.Columns[num].Width = 80;
                spd.Columns[num02].Width = 80;
                spd.Columns[num03].Width = 40;
                spd.Columns[num04].Width = 80;
                spd.Columns[num05].Width = 80;
                i++;
            }
        }

        /// <summary>
        /// 初期表示画面設定
        /// </summary>
        public override void setWindowText()
        {
            #region ウィンドウタイトル
            // The window title, tab headers and ribbon captions all come from Display resources.
            Title = Display.WIN_G070_010;
            #endregion ウィンドウタイトル
            #region タブ名
            denki.Header = Display.TXT_DENKI;
            eisei_kuchou.Header = Display.TXT_EISEI_KUCHO;
            #endregion

            #region リボン
            editTab.Header = Display.TXT_EDIT;
            edit.Caption = Display.TXT_EDIT;
            save.Caption = Display.BTN_OVERWRITE;
            excelOut.Caption = Display.BTN_EXCEL_OUTPUT;
            excelTorikomi.Caption = Display.BTN_EXCEL_INPUT;
            sortsettei.Caption = Display.BTN_NARABEKAE_SETTEI;
            bunsekihyo.Caption =  Display.BTN_CNG_BUNSEKIHYO;
            hyojun.Caption = Display.BTN_COL_HYOJUN;
            appClose.Caption = Display.BTN_CLOSE;
            #endregion リボン
        }

        /// <summary>
        /// G070-010 閉じるをクリックしたら
        /// </summary>
        private void appClose_Click(object sender, RoutedEventArgs e)
        {
            // Returns true to the caller that opened this window as a dialog, then closes it.
            DialogResult = true;
            Close();
            
        }
        #region 分析表取込み

        /// <summary>
        /// Excelファイルから分析表を取込む
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void excelTorikomi_Click(object sender, RoutedEventArgs e)
        {
            // Only .xlsx files are offered in the file dialog.
            opendiag = new OpenFileDialog();
            opendiag.Filter = "EXCEL files (*.xlsx)|*.xlsx";
            try
            {
                // Any result but OK leaves the method before a workbook object or temp folder is
                // created.
                Boolean? result = opendiag.ShowDialog();
                //開いた時「開く」を選択したら処理を続ける
                if (result == true)
                {
                    // A new XlsxCreator is created for each import; ImportBunsekiHikakuDataMain
                    // opens the copied workbook in it.
                    excelCreator = new XlsxCreator();

                    //1ファイル毎に処理
                    if (await ImportBunsekiHikakuDataMain())
                    {
                        // On success the screen reloads from the service so the imported company's
                        // block appears, and then the completion message is shown.
                        await display_do();
                        
                        MessageBox.Show(MstMessage.IK000_002, Display.DLG_IMPORT_CHECK, MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                    else
                    {
                        MessageBox.Show(MstMessage.EK000_005, Display.DLG_IMPORT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                    }

                    // Cleanup runs after both success and failure: the copied workbook is closed,
                    // the creator disposed and the temp folder created by makingDirectory deleted
                    // with its contents.
                    excelCreator.CloseBook(true);
                    excelCreator.Dispose();
                    tmpDir.Delete(true);
                }
                else
                {
                    //「開く」以外を選択したら何もしない
                    return;
                }
            }
            catch (Exception)
            {
                //エラーが発生したら、開いた画面を閉じて、分析表取込みエラーメッセージ
                MessageBox.Show(MstMessage.EK000_005, Display.DLG_IMPORT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                // The error path repeats the cleanup after the error message. Any exception thrown
                // while the import reads or writes ends up here.
                excelCreator.CloseBook(true);
                excelCreator.Dispose();
                tmpDir.Delete(true);
            }
        }

        #endregion 分析表取込み

        #region ボタンの処理

        /// <summary>
        /// 分析表の値を並び替え
        /// </summary>
        private async void sortsettei_Click(object sender, RoutedEventArgs e)
        {
            // The reorder dialog receives only the building number. A true result reloads the
            // screen, so the new order takes effect through the DISP_NO sorting in
            // createDisplayDispOnly.
            DObjBunsekiHyoKey dobjKey = new DObjBunsekiHyoKey{
                bukenNo = this.Buken_no
            };

            G060_013_BunsekiHyoNarabekae dlg = new G060_013_BunsekiHyoNarabekae(dobjKey);
            bool? res = dlg.ShowDialog();

            if(res == true)
            {
                //  データ再読込・スプレッド表示
                await display_do();
            }

        }

        /// <summary>
        /// 分析表ボタンクリック
        /// </summary>
        private void bunsekihyo_Click(object sender, RoutedEventArgs e)
        {
            // Returns true to the opener. Setting DialogResult closes a window shown as a dialog.
            DialogResult = true;
        }

        /// <summary>
        /// 標準に戻すボタンクリック
        /// </summary>
        private void hyojun_Click(object sender, RoutedEventArgs e)
        {
            // Restores the default widths in both grids, whichever tab is selected.
            resetWidthCol(spd_denki);
            resetWidthCol(spd_eisei_kuchou);
        }

        /// <summary>
        /// 上書き保存ボタン
        /// </summary>
        private void save_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// エクセル出力ボタンを押したらはじまること
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void excelOut_Click(object sender, RoutedEventArgs e)
        {
            //Excelに出力するデータを作る
            List<UdtBunsekihyo> bunsekihyoWk = new List<UdtBunsekihyo>();
            // bunsekihyoWk starts as a copy of all answer rows, and placeholder rows for subtotals
            // are appended to it below.
            List<UdtBunsekiHikakuhyo> hikakuhyoWk = new List<UdtBunsekiHikakuhyo>();
            bunsekihyoWk = bunsekiData.ToList();

            // Only the selected tab is exported.
            if (denki.IsSelected)
            {
                // Reads the grid's underlying table, so every row is exported in table order: each
                // subtotal followed by its details.
                var wkC = (DataView)spd_denki.ItemsSource;
                foreach (DataRow dr in wkC.Table.Rows)
                {
                    //集計行なら、会社ごとの行を追加
                    if (dr[DT_BUNSEKI_SHUKEI_CD].ToString() == null || dr[DT_BUNSEKIHYO_NO].ToString() == dr[DT_BUNSEKI_SHUKEI_CD].ToString().Trim())
                    {
                        // For a subtotal row, one answer placeholder per company is added with the
                        // subtotal's keys, maker and dealer names and the company number, with no
                        // amounts set.
                        foreach (UdtBunsekihyoKaishaInf kaisyamei in bunsekihyoKaishaInf)
                        {
                            UdtBunsekihyo bg = new UdtBunsekihyo();
                            // These casts rely on the int and decimal column types from
                            // createDispDataTable.
                            bg.BUKEN_NO = (int?)dr[DT_BUKEN_NO];
                            bg.BUNSEKIHYO_NO = (int?)dr[DT_BUNSEKIHYO_NO];
                            bg.BUNSEKI_SHUKEI_CD = dr[DT_BUNSEKI_SHUKEI_CD].ToString();
                            bg.MAKER_NM = dr[DT_MAKER_NM].ToString();
                            bg.DAIRITEN_NM = dr[DT_DAIRITEN_NM].ToString();
                            bg.KAISHA_NO = kaisyamei.KAISHA_NO;
                            bunsekihyoWk.Add(bg); //帳票出力用のデータテーブル
                        }
                    }
                    //比較表出力データ
                    UdtBunsekiHikakuhyo bh = new UdtBunsekiHikakuhyo();
                    // Every row, subtotal or detail, becomes one comparison row. DBNull cells
                    // become null and text cells go through ToString.
                    bh.BUKEN_NO = (int?)dr[DT_BUKEN_NO];
                    bh.BUNSEKIHYO_NO = (int?)dr[DT_BUNSEKIHYO_NO];
                    bh.KAMOKU_CD = dr[DT_KAMOKU_CD].ToString();
                    bh.BUNSEKI_SHUKEI_CD = dr[DT_BUNSEKI_SHUKEI_CD].ToString();
                    bh.BUNSEKI_SHUKEI_NM = dr[DT_BUNSEKI_SHUKEI_NM].ToString();
                    bh.KIKI_NM = dr[DT_KIKI_NM].ToString();
                    bh.SETSUBI_GAIYO = dr[DT_SETSUBI_GAIYO].ToString();
                    if (dr[DT_TEIKA_KG] ==  System.DBNull.Value)
                    {
                        bh.TEIKA_KG = null;
                    }
                    else
                    {
                        bh.TEIKA_KG = (decimal?)dr[DT_TEIKA_KG];
                    }
                    if (dr[DT_GENKA_RT] == System.DBNull.Value)
                    {
                        bh.GENKA_RT = null;
                    }
                    else
                    {
                        bh.GENKA_RT = (decimal?)dr[DT_GENKA_RT];
                    }
                    if (dr[DT_GENKA_KG] == System.DBNull.Value)
                    {
                        bh.GENKA_KG = null;
                    }
                    else
                    {
                        bh.GENKA_KG = (decimal?)dr[DT_GENKA_KG];
                    }
                    bh.MAKER_NM = dr[DT_MAKER_NM].ToString();
                    bh.DAIRITEN_NM = dr[DT_DAIRITEN_NM].ToString();
                    if (dr[DT_DISP_NO] == System.DBNull.Value)
                    {
                        bh.DISP_NO = null;
                    }
                    else
                    {
                        bh.DISP_NO = (int?)dr[DT_DISP_NO];
                    }
                    hikakuhyoWk.Add(bh);  //比較表出力用のデータテーブル

                }
                
            }
            else if (eisei_kuchou.IsVisible)
            {
                // This branch runs when the sanitary and air-conditioning tab is visible, and it
                // builds the same two lists from that grid.
                var wkC = (DataView)spd_eisei_kuchou.ItemsSource;

                foreach (DataRow dr in wkC.Table.Rows)
                {
                    //集計行なら、会社ごとの行を追加
                    if (dr[DT_BUNSEKI_SHUKEI_CD].ToString() == null || dr[DT_BUNSEKIHYO_NO].ToString() == dr[DT_BUNSEKI_SHUKEI_CD].ToString().Trim())
                    {
                        foreach (UdtBunsekihyoKaishaInf kaisyamei in bunsekihyoKaishaInf)
                        {
                            UdtBunsekihyo bg = new UdtBunsekihyo();
                            bg.BUKEN_NO = (int?)dr[DT_BUKEN_NO];
                            bg.BUNSEKIHYO_NO = (int?)dr[DT_BUNSEKIHYO_NO];
                            bg.BUNSEKI_SHUKEI_CD = dr[DT_BUNSEKI_SHUKEI_CD].ToString();
                            bg.MAKER_NM = dr[DT_MAKER_NM].ToString();
                            bg.DAIRITEN_NM = dr[DT_DAIRITEN_NM].ToString();
                            bg.KAISHA_NO = kaisyamei.KAISHA_NO;
                            bunsekihyoWk.Add(bg);
                        }
                    }
                    //比較表出力データ
                    UdtBunsekiHikakuhyo bh = new UdtBunsekiHikakuhyo();
                    bh.BUKEN_NO = (int?)dr[DT_BUKEN_NO];
                    bh.BUNSEKIHYO_NO = (int?)dr[DT_BUNSEKIHYO_NO];
                    bh.KAMOKU_CD = dr[DT_KAMOKU_CD].ToString();
                    bh.BUNSEKI_SHUKEI_CD = dr[DT_BUNSEKI_SHUKEI_CD].ToString();
                    bh.BUNSEKI_SHUKEI_NM = dr[DT_BUNSEKI_SHUKEI_NM].ToString();
                    bh.KIKI_NM = dr[DT_KIKI_NM].ToString();
                    bh.SETSUBI_GAIYO = dr[DT_SETSUBI_GAIYO].ToString();
                    if (dr[DT_TEIKA_KG] == System.DBNull.Value)
                    {
                        bh.TEIKA_KG = null;
                    }
                    else
                    {
                        bh.TEIKA_KG = (decimal?)dr[DT_TEIKA_KG];
                    }
                    if (dr[DT_GENKA_RT] == System.DBNull.Value)
                    {
                        bh.GENKA_RT = null;
                    }
                    else
                    {
                        bh.GENKA_RT = (decimal?)dr[DT_GENKA_RT];
                    }
                    if (dr[DT_GENKA_KG] == System.DBNull.Value)
                    {
                        bh.GENKA_KG = null;
                    }
                    else
                    {
                        bh.GENKA_KG = (decimal?)dr[DT_GENKA_KG];
                    }
                    bh.MAKER_NM = dr[DT_MAKER_NM].ToString();
                    bh.DAIRITEN_NM = dr[DT_DAIRITEN_NM].ToString();
                    if (dr[DT_DISP_NO] == System.DBNull.Value)
                    {
                        bh.DISP_NO = null;
                    }
                    else
                    {
                        bh.DISP_NO = (int?)dr[DT_DISP_NO];
                    }
                    hikakuhyoWk.Add(bh);
                }
            }
            // Nothing is exported when the chosen grid has no rows. Otherwise the report receives
            // the answer rows ordered by company and then analysis table number, the comparison
            // rows in grid order, and the company list.
            if (hikakuhyoWk.Count < 1 || hikakuhyoWk == null)
            {
                return;
            }
            // 比較表出力クラスの呼び出し
            new G020_BunsekiHikakuhyo(bukenInfo,
                                bunsekihyoWk.OrderBy(x => x.KAISHA_NO).ThenBy(x => x.BUNSEKIHYO_NO),
                                hikakuhyoWk,
                                bunsekihyoKaishaInf
                                );

        }

        #endregion ボタンの処理

        #region 画面閉じるイベント
        /// <summary>
        /// 画面を閉じるイベント
        /// </summary>
        private void G070_010_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        #endregion 画面閉じるイベント
        #region スプレッドイベント
        private void syosikiSettei_CellEditEnding(object sender, SpreadCellEditEndingEventArgs e)
        {
        }

        private void syosikiSettei_EditElementShowing(object sender, EditElementShowingEventArgs e)
        {
        }

        private void syosikiSettei_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
        }

        private void syosikiSettei_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void uchiwakeKigoSp_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
        }

        private void uchiwakeKigoSp_CellEditEnding(object sender, SpreadCellEditEndingEventArgs e)
        {
        }

        private void uchiwakeKigoSp_CellEnter(object sender, SpreadCellEnterEventArgs e)
        {
        }

        private void uchiwakeKigoSp_EditElementShowing(object sender, EditElementShowingEventArgs e)
        {
        }
        #endregion スプレッドイベント
        #region 非同期

        #region async Task<Boolean> ImportBunsekiHikakuDataMain()

        /// <summary>
        /// 分析表を取込
        /// </summary>
        /// <returns></returns>
        public async Task<Boolean> ImportBunsekiHikakuDataMain()
        {
            // Reads one company's answer sheet from the selected workbook and writes it to the
            // service as a company record followed by its rows. Returns true only if both writes
            // succeed.
            List<UdtBunsekihyo> importBunsekiList = new List<UdtBunsekihyo>();
            UdtBunsekihyo BunsekiRow = new UdtBunsekihyo();
            UdtBunsekihyoKaishaInf bunsekihyoKaishaInfRow = new UdtBunsekihyoKaishaInf();   //分析表会社情報テーブル
            String sheetKamokuCD = string.Empty;
            // The template folder and file name are used only to name the work copy inside a fresh
            // temp folder.
            String fileFormat = Settings.Default.TEMPLATE_PATH;
            String fileName = MstFiles.FILE_MST_MAKER;

            // With the electrical tab selected, rows are imported under the electrical subject
            // code; with any other tab selected, under the sanitary code.
            if (((TabItem)shoshikitab.SelectedItem).Header == Display.TXT_DENKI)
            {
                sheetKamokuCD = KAMOKU_DENKI_CD;
            }
            else
            {
                sheetKamokuCD = KAMOKU_EISEI_CD;
            }

            // Sets tmpDir and excelForPrint. excelTorikomi_Click deletes tmpDir afterwards.
            makingDirectory(fileFormat, fileName);

            // The selected file stays open for the duration of this block, while the workbook
            // itself is read from the copy.
            using (var stream = opendiag.OpenFile())
            {
                //選択したExcelファイルを作業フォルダにコピー
                File.Copy(opendiag.FileName, excelForPrint.FullName);

                //作成したコピーファイルをOPEN
                excelCreator.OpenBook(excelForPrint.FullName, "");

                // データシートから最終列/最終行を取得
                excelCreator.SheetNo = 0;
                // GetMaxArea gives the used range of the first sheet. Its Y bounds the row loop
                // below, which passes the row as the second Pos argument.
                System.Drawing.Point maxArea = excelCreator.GetMaxArea();

                // kaisyaNoWK is the company number under which every imported row is stored. The
                // company name is read from cell Pos(4, 1) and compared with existing names after
                // removing half-width and full-width spaces on both sides.
                int kaisyaNoWK = 0;

                //取込む会社名と一致する会社情報
                var kojikbun_Dennki_Suidou_Kudan = bunsekihyoKaishaInf.AsEnumerable().Where(A => A.KAISHA_NM.Replace(" ","").Replace("　","") == Convert.ToString(excelCreator.Pos(4, 1).Value).Replace(" ", "").Replace("　", "")).ToArray(); //Where条件

                //現存する分析表会社名の最も大きい会社番号
                var bunsekiMaxkaisya = bunsekihyoKaishaInf.AsEnumerable().Select(A => A.KAISHA_NO).Max();

                //現存する分析表会社名の最も大きい表示順番号
                var DispMaxkaisya = bunsekihyoKaishaInf.AsEnumerable().Select(A => A.DISP_NO).Max();

                // midasiNO joins cells Pos(7, 1) and Pos(8, 1) with a dot and is tried against
                // three exact date patterns in turn. When none matches, KAITO_DT keeps its current
                // value.
                string midasiNO = string.Empty;
                int disp_no_h = 0;
                DateTime dateTimenum;

                //会社名があれば既存の会社情報を更新、なければ新規作成
                if (kojikbun_Dennki_Suidou_Kudan.Count() > 0)
                {
                    // A matching company gets a new number, one above the current maximum. The
                    // existing record is therefore written back under that number, with the
                    // sheet's answer count and date and its other fields as read.
                    kaisyaNoWK = (int)bunsekiMaxkaisya + 1;
                    // First() returns the same object that is held in bunsekihyoKaishaInfRow, so
                    // the assignments below change the record that is written later.
                    bunsekihyoKaishaInfRow = kojikbun_Dennki_Suidou_Kudan.First();
                    // The answer count comes from Pos(6, 1) with 回 removed. If the rest is not an
                    // integer, KAITO_NO stays unchanged.
                    if(int.TryParse(Convert.ToString(excelCreator.Pos(6,1).Value).Replace("回", ""),out disp_no_h))
                    {
                        kojikbun_Dennki_Suidou_Kudan.First().KAITO_NO = disp_no_h;
                    }
                    midasiNO = Convert.ToString(excelCreator.Pos(7, 1).Value) + "." + Convert.ToString(excelCreator.Pos(8, 1).Value);
                    if (DateTime.TryParseExact(midasiNO, "yyyy.MM.dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTimenum))
                    {
                        kojikbun_Dennki_Suidou_Kudan.First().KAITO_DT = dateTimenum;
                    }
                    else if (DateTime.TryParseExact(midasiNO, "yyyy.M.dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTimenum))
                    {
                        kojikbun_Dennki_Suidou_Kudan.First().KAITO_DT = dateTimenum;
                    }
                    else if (DateTime.TryParseExact(midasiNO, "yyyy.MM.d", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTimenum))
                    {
                        kojikbun_Dennki_Suidou_Kudan.First().KAITO_DT = dateTimenum;
                    }
                    kojikbun_Dennki_Suidou_Kudan.First().KAISHA_NO = kaisyaNoWK;
                }
                else
                {
                    // For a new company, when companies already exist, the record takes the next
                    // company number and the next display order.
                    if (bunsekiMaxkaisya != null)
                    {
                        kaisyaNoWK = (int)bunsekiMaxkaisya + 1;
                        bunsekihyoKaishaInfRow.DISP_NO = (int)DispMaxkaisya + 1;
                        bunsekihyoKaishaInfRow.BUKEN_NO = Buken_no;
                        bunsekihyoKaishaInfRow.KAISHA_NM = Convert.ToString(excelCreator.Pos(4, 1).Value).Replace(" ", "").Replace("　", "");
                        if (int.TryParse(Convert.ToString(excelCreator.Pos(6, 1).Value).Replace("回",""), out disp_no_h))
                        {
                            bunsekihyoKaishaInfRow.KAITO_NO = disp_no_h;
                        }
                        midasiNO = Convert.ToString(excelCreator.Pos(7, 1).Value) + "." + Convert.ToString(excelCreator.Pos(8, 1).Value);
                        if (DateTime.TryParseExact(midasiNO, "yyyy.MM.dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTimenum))
                        {
                            bunsekihyoKaishaInfRow.KAITO_DT = dateTimenum;
                        }
                        else if (DateTime.TryParseExact(midasiNO, "yyyy.M.dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTimenum))
                        {
                            bunsekihyoKaishaInfRow.KAITO_DT = dateTimenum;
                        }
                        else if (DateTime.TryParseExact(midasiNO, "yyyy.MM.d", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTimenum))
                        {
                            bunsekihyoKaishaInfRow.KAITO_DT = dateTimenum;
                        }


                    }
                    else
                    {
                        // When the maximum company number is null, the new company becomes number
                        // 1 with display order 1.
                        kaisyaNoWK = 1;
                        bunsekihyoKaishaInfRow.DISP_NO = 1;
                    }

                    // Both new-company paths end by setting the number, building, trimmed name,
                    // answer count and date, so the first-company case gets these fields too.
                    bunsekihyoKaishaInfRow.KAISHA_NO = kaisyaNoWK;
                    bunsekihyoKaishaInfRow.BUKEN_NO = Buken_no;
                    bunsekihyoKaishaInfRow.KAISHA_NM = Convert.ToString(excelCreator.Pos(4, 1).Value).Replace(" ", "").Replace("　", "");
                    if (int.TryParse(Convert.ToString(excelCreator.Pos(6, 1).Value).Replace("回", ""), out disp_no_h))
                    {
                        bunsekihyoKaishaInfRow.KAITO_NO = disp_no_h;
                    }
                    midasiNO = Convert.ToString(excelCreator.Pos(7, 1).Value) + "." + Convert.ToString(excelCreator.Pos(8, 1).Value);
                    if (DateTime.TryParseExact(midasiNO, "yyyy.MM.dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTimenum))
                    {
                        bunsekihyoKaishaInfRow.KAITO_DT = dateTimenum;
                    }
                    else if (DateTime.TryParseExact(midasiNO, "yyyy.M.dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTimenum))
                    {
                        bunsekihyoKaishaInfRow.KAITO_DT = dateTimenum;
                    }
                    else if (DateTime.TryParseExact(midasiNO, "yyyy.MM.d", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTimenum))
                    {
                        bunsekihyoKaishaInfRow.KAITO_DT = dateTimenum;
                    }
                }



                //明細行の取込み
                int dispNo_insin = 1;
                // Rows 1 through maxArea.Y are scanned. dispNo_insin numbers the accepted rows
                // from 1 in sheet order and becomes their DISP_NO.
                for (int j = 1; j <= maxArea.Y; j++)
                {
                    BunsekiRow = new UdtBunsekihyo();
                    decimal decimalnum = 0;

                    //分析表番号が入っていない
                    //ファイルが空
                    //分析表が入っているファイルではない
                    if (excelCreator.Pos(1, j).Value is null)
                    {
                        continue;
                    }

                    // A row is skipped when column 1 is empty or holds text starting with 分析表, or
                    // when column 4 holds a SUM formula.
                    if (excelCreator.Pos(1, j).Value.ToString().StartsWith("分析表") || excelCreator.Pos(1, j).Value.ToString() == "" || excelCreator.Pos(4, j).FormulaString.ToString().StartsWith("SUM"))
                    {
                        //スルーする
                        continue;
                    }

                    BunsekiRow.BUKEN_NO = Buken_no;
                    // The table number cell is unboxed directly to int?. A value boxed as another
                    // type throws, and the caller's catch reports it as an import error.
                    BunsekiRow.BUNSEKIHYO_NO = (int?)excelCreator.Pos(1, j).Value;//分析表番号
                    BunsekiRow.KAISHA_NO = kaisyaNoWK;
                    BunsekiRow.KIKI_NM = Convert.ToString(excelCreator.Pos(2, j).Value);
                    BunsekiRow.SETSUBI_GAIYO = Convert.ToString(excelCreator.Pos(3, j).Value);

                    // For the three numeric cells, an empty cell leaves the property unset, and
                    // text that does not parse as a decimal sets it to null. Anything else is
                    // parsed from its string form.
                    if(excelCreator.Pos(4, j).Value is null)
                    {
                        
                    }
                    else if (decimal.TryParse(excelCreator.Pos(4, j).Value.ToString(),out decimalnum))
                    {
                        BunsekiRow.TEIKA_KG = decimalnum;
                    }
                    else
                    {
                        BunsekiRow.TEIKA_KG = null;
                    }

                    if(excelCreator.Pos(5,j).Value is null)
                    {
                    }
                    else if (decimal.TryParse(excelCreator.Pos(5, j).Value.ToString(), out decimalnum))
                    {
                        BunsekiRow.KAITOU_KG = decimalnum;
                    }
                    else
                    {
                        BunsekiRow.KAITOU_KG = null;
                    }

                    if (excelCreator.Pos(6, j).Value is null)
                    {
                    }
                    else if (decimal.TryParse(excelCreator.Pos(6, j).Value.ToString(), out decimalnum))
                    {
                        // The rate cell is stored in TEIKA_RT, which the comparison grid shows as
                        // the company's answered rate.
                        BunsekiRow.TEIKA_RT = decimalnum;
                    }
                    else
                    {
                        BunsekiRow.TEIKA_RT = null;
                    }

                    BunsekiRow.MAKER_NM = Convert.ToString(excelCreator.Pos(7, j).Value);//メーカー名
                    BunsekiRow.DAIRITEN_NM = Convert.ToString(excelCreator.Pos(8, j).Value);//代理店名
                    BunsekiRow.DISP_NO = dispNo_insin;//表示順
                    dispNo_insin++;
                    // Every imported row gets the subject code chosen from the selected tab.
                    BunsekiRow.KAMOKU_CD = sheetKamokuCD;


                    BunsekiRow.UPDATE_CD = DATA_INS;
                    importBunsekiList.Add(BunsekiRow);
                }

            }

            #region 登録
            //分析表会社情報
            if (await writeBunsekiHyoKaisyaInfAsync(bunsekihyoKaishaInfRow))
            {
                //分析表情報
                if (await writeBunsekihyoAsync(importBunsekiList))
                {
                    // The company record is written first, and the rows only after it succeeds. A
                    // failure of either write returns false, and the caller shows the import
                    // error.
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
            #endregion
        }

        #region Task<Boolean> writeBunsekiHyoKaisyaInfAsync()
        /// <summary>
        /// 分析表会社情報を更新する
        /// </summary>
        private async Task<Boolean> writeBunsekiHyoKaisyaInfAsync(UdtBunsekihyoKaishaInf kaisyainf)
        {
            //Serviceと疎通
            EsHttpClient client = EsHttpClient.Instance;
            // The service takes a list, so the single record is wrapped in a one-element list.
            List<UdtBunsekihyoKaishaInf> kaisyainfWk = new List<UdtBunsekihyoKaishaInf>();
            kaisyainfWk.Add(kaisyainf);
            IEnumerable<UdtBunsekihyoKaishaInf> kaisyainfs = kaisyainfWk;

            //Service開始
            HttpResponseMessage responseAction =
                await client.SendRequestAsync(this, "G060_BunsekiHyo.svc/writeBunsekiHyoKaisyaInf", kaisyainfs);

            // Only the ERROR status counts as failure; any other status name returns true.
            // Enum.Parse throws when the status text names no member of the enum.
            if ((ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO)Enum.Parse(typeof(ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO), ServiceUtility.GetStatus(responseAction)) ==
                ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO.ERROR)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

        #region Task<Boolean> writeBunsekiHyoAsync()
        /// <summary>
        /// 分析表情報を更新する
        /// </summary>
        private async Task<Boolean> writeBunsekihyoAsync(IEnumerable<UdtBunsekihyo> importBunsekiList)
        {
            //Serviceと疎通
            EsHttpClient client = EsHttpClient.Instance;

            //Service開始
            HttpResponseMessage responseAction =
                await client.SendRequestAsync(this, "G060_BunsekiHyo.svc/writeBunsekihyo", importBunsekiList);

            // Follows the same status rule as the company write: only ERROR fails.
            if ((ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO)Enum.Parse(typeof(ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO), ServiceUtility.GetStatus(responseAction)) ==
                ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO.ERROR)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

        #endregion async Task<Boolean> ImportBunsekiHikakuDataMain()

        #region 検索処理(非同期)

        #region 背面メソッド
        /// <summary>
        /// 背面モード・チェックボックスセット
        /// </summary>
        public async Task<bool> SetHaitaAsync(int? bukenNo)
        {
            // The lock is requested for the building with no breakdown number.
            UdtKeyBukenUchiwakePrm wkYobiCdInf = new UdtKeyBukenUchiwakePrm
            {
                BUKEN_NO = bukenNo,
                UCHIWAKE_NO = null,
            };

            HttpResponseMessage wkResult = await EsHttpClient.Instance.SendRequestAsync(this, "E010_Mitsumori.svc/GetHaitaInfo", wkYobiCdInf);
            // A HAITA status means another user holds the lock: IsHaitaOn becomes false and the
            // holders are kept in haitaUserList. Any other status sets it to true. The field is
            // set here, and the returned value is assigned again by display_do.
            if ((ServiceStatusConstant.E010_GET_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_HAITA_INFO), ServiceUtility.GetStatus(wkResult))
                == ServiceStatusConstant.E010_GET_HAITA_INFO.HAITA)
            {
                this.IsHaitaOn = false;
                haitaUserList = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(wkResult);
            }
            else
            {
                this.IsHaitaOn = true;

            }
            return IsHaitaOn;
        }
        #endregion 背面メソッド

        #region 背面メソッド
        /// <summary>
        /// 背面情報を削除する
        /// </summary>
        public async Task<bool> DelBukenHaitaAsync(int? bukenNo)
        {
            UdtKeyBukenUchiwakePrm wkYobiCdInf = new UdtKeyBukenUchiwakePrm
            {
                BUKEN_NO = bukenNo,
                UCHIWAKE_NO = null,
            };

            // Sends the same key as SetHaitaAsync to the delete endpoint. Any status other than
            // SUCCESS returns false.
            HttpResponseMessage wkResult = await EsHttpClient.Instance.SendRequestAsync(this, "E010_Mitsumori.svc/DelHaitaInfo", wkYobiCdInf);
            if ((ServiceStatusConstant.E010_DEL_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_DEL_HAITA_INFO), ServiceUtility.GetStatus(wkResult)) != ServiceStatusConstant.E010_DEL_HAITA_INFO.SUCCESS)
            {
                return false;
            }
            return true;
        }
        #endregion 背面メソッド
        #endregion 検索処理(非同期)

        #region データ取得(非同期)

        /// <summary>
        /// 分析比較表情報
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtBunsekiHikakuhyo>> getBunsekiHikakuAsync()
        {
            WsMeisaiDetailYukoListKey wkBukenKey = new WsMeisaiDetailYukoListKey
            {
                bukenNo = this.Buken_no
            };

            EsHttpClient client = EsHttpClient.Instance;

            // 分析比較表を取得する
            HttpResponseMessage responseAction =
                await client.SendRequestAsync(this, "G060_BunsekiHyo.svc/ReadBunsekiHikaku", Buken_no);
            // Only the building number is sent as the request body. ERROR yields null, which
            // display_do treats as a load failure; any other status is deserialised as the result.
            if ((ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO)Enum.Parse(typeof(ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO), ServiceUtility.GetStatus(responseAction)) ==
                ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO.ERROR)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtBunsekiHikakuhyo>>(responseAction);
        }
        
        /// <summary>
        /// 分析表会社情報
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtBunsekihyoKaishaInf>> getBunsekiHyoKaisyaInfAsync()
        {
            WsMeisaiDetailYukoListKey wkBukenKey = new WsMeisaiDetailYukoListKey
            {
                bukenNo = this.Buken_no
            };

            EsHttpClient client = EsHttpClient.Instance;

            // 分析表会社情報を取得する
            HttpResponseMessage responseAction =
                await client.SendRequestAsync(this, "G060_BunsekiHyo.svc/ReadBunsekiHyoKaisyaInf", Buken_no);
            // Follows the same status rule as getBunsekiHikakuAsync. The result decides the number
            // of company column blocks.
            if ((ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO)Enum.Parse(typeof(ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO), ServiceUtility.GetStatus(responseAction)) ==
                ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO.ERROR)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtBunsekihyoKaishaInf>>(responseAction);
        }
        /// <summary>
        /// 分析表情報
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtBunsekihyo>> getBunsekihyoAsync()
        {
            WsMeisaiDetailYukoListKey wkBukenKey = new WsMeisaiDetailYukoListKey
            {
                bukenNo = this.Buken_no
            };

            EsHttpClient client = EsHttpClient.Instance;

            // 分析表を取得する
            HttpResponseMessage responseAction =
                await client.SendRequestAsync(this, "G060_BunsekiHyo.svc/ReadBunsekihyo", Buken_no);
            // Follows the same status rule. Answer rows for every company of the building come
            // back together.
            if ((ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO)Enum.Parse(typeof(ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO), ServiceUtility.GetStatus(responseAction)) ==
                ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO.ERROR)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtBunsekihyo>>(responseAction);
        }
        #endregion データ取得(非同期)

        #endregion 非同期

        #region 共通メソッド
        private void setVisibility(Visibility value)
        {
            // Both grids change visibility together.
            spd_denki.Visibility = value;
            spd_eisei_kuchou.Visibility = value;
        }
        /// <summary>
        /// テンプレートファイルと作業フォルダを準備する
        /// </summary>
        /// <param name="fileFormat"></param>
        /// <param name="fileName"></param>
        protected void makingDirectory(string fileFormat, string fileName)
        {
            // The full template path is built from the entry assembly's folder, fileFormat and
            // fileName, but only its file name is used below.
            string excelFormatFile = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), fileFormat, fileName);

            FileInfo excelFormat = new FileInfo(excelFormatFile);

            // temporary directory
            DirectoryInfo tempDir
                = SYMETEC_COMMON_LIB.Utility.FileUtility.CreateTempDirectory();
            // The temp folder is kept in tmpDir so excelTorikomi_Click can delete it with its
            // contents after the import.
            tmpDir = tempDir;

            string excelCpy = Path.Combine(tmpDir.FullName, excelFormat.Name);

            // excelForPrint names a file in the temp folder with the template's name. Nothing is
            // created here; File.Copy in ImportBunsekiHikakuDataMain creates that file.
            this.excelForPrint = new FileInfo(excelCpy);
        }
        #endregion 共通メソッド
    }
}
