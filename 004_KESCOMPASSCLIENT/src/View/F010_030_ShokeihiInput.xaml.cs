/*
 * Shows a modal grid of UdtShokeihiShosai records for the BUKEN_NO and MEISAI_NO passed to the
 * constructor, fetched from the F010_Simulation service and filtered to one group, and lets the
 * user edit rates, DAIRI counts, periods, unit prices and memos. On load the window asks the E010
 * service for the edit lock, and that answer decides whether the save button and the editable
 * cells are open; the lock is released only when the window really closes. The fetched records
 * (shokeihishosai) are what gets saved, while dataSource holds the view-model rows bound to the
 * grid. Each edit flows from grid row to record, then the expense total and subtotal rows are
 * recomputed and written back to the grid. Saving sends only records carrying an update or insert
 * code, with the kind code shifted by ten times out_mototeikbn. Callers use F010_030_InishowForm,
 * which shows the dialog and returns the save flag and the first row's amount, and can then read
 * the memos changed during the session.
 */
using JalvoRia.ExcelCreator.Xlsx;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using IG_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// F010_030_ShokeihiInput.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_030_ShokeihiInput : KXamRibbonWindow
    {
        /// <summary>
        /// Dirty flag: refInpuValue sets it after applying any edit to a record, doSave clears it,
        /// and execClose shows the save prompt only while it is true.
        /// </summary>
        private bool updateChkFlg
        {
            get;set;
        }

        public bool Result;
        /// <summary>
        /// Set to false on load, true after each successful save, and false again when the user
        /// answers No to the save prompt on close.
        /// </summary>
        public bool isSaved;

        /// <summary>
        /// True while GetHaitaInfo has reported a status other than ERROR. It enables the save
        /// button and Ctrl+S, unlocks the editable cells in setBackground, and tells the Closing
        /// handler to release the lock.
        /// </summary>
        public bool IsHaitaOn { get; set; }
        private UdtBukenInf bukenInfo { get; set; }
        /// <summary>
        /// Filled from the response body only when the lock check returns ERROR.
        /// </summary>
        private IEnumerable<UdtUchiwakeHaitaRet> haitaUserList { get; set; }

        /// <summary>
        /// View-model rows bound as the grid's ItemsSource, so a list index is also the grid row
        /// index used throughout refInpuValue and setGenkashukeiRowSum. setrowValue rebuilds the
        /// list; setrowdata and the subtotal logic update items in place.
        /// </summary>
        private List<VmShokeihiInput> dataSource { get; set; }
        /// <summary>
        /// Records as returned by the service and filtered by groupNo in display_do. Edits are
        /// written into these objects and doSave picks from them. It holds a deferred LINQ query,
        /// so every enumeration reruns the GROUP_NO filter over the fetched list.
        /// </summary>
        public IEnumerable<UdtShokeihiShosai> shokeihishosai { get; set; }
        private IEnumerable<UdtBunsekiHikakuhyo> bunsekiHikakuData_dennki { get; set; }
        private IEnumerable<UdtBunsekiHikakuhyo> bunsekiHikakuData_eikuu { get; set; }
        private IEnumerable<UdtBunsekihyoKaishaInf> bunsekihyoKaishaInf { get; set; }
        private IEnumerable<UdtBunsekihyo> bunsekiData { get; set; }

        /// <summary>
        /// 共通項目のうち、
        /// 新規に作成される行に登録される値と、
        /// 更新時に登録される値に変更するコードを格納するフィールド
        /// </summary>
        public static readonly string DATA_INS = "I";
        /// <summary>
        /// Written to a record's UPDATE_CD by refInpuValue when it is still null, so a record
        /// already marked with DATA_INS keeps that mark. doSave sends records carrying either code.
        /// </summary>
        public static readonly string DATA_UPD = "U";
        public static readonly string DATA_DEL = "D";

        // 画面表示ファイル
        private const string FORMAT1 = "###,###,###,##0,,,-,";
        /// <summary>
        /// NumberFieldSet patterns for the grid's number cells. setspread_data uses FORMAT1 for
        /// amounts, FORMAT2 for the two-decimal count and period columns, FORMAT3 for the rate in
        /// percent display and FORMAT4 for the rate otherwise.
        /// </summary>
        private const string FORMAT2 = "###0.00,,,,"; 
        private const string FORMAT3 = "###,###,###,##0.0,,%,-,%"; 
        private const string FORMAT4 = "###0.000,,,,";
        /// <summary>
        /// Property paths on VmShokeihiInput used for column bindings. DT_MEMORY is also compared
        /// with CellPosition.ColumnName and column names to spot memo edits.
        /// </summary>
        private const string DT_BUKEN_NO = "BUKEN_NO";
        private const string DT_MEISAI_NO = "MEISAI_NO";
        private const string DT_SHOKEIHI_SHUBETSU_KBN = "SHOKEIHI_SHUBETSU_KBN";
        private const string DT_TEI_KAKERITSU_CD = "TEI_KAKERITSU_CD";
        private const string DT_TEI_KAKERITSU_NM = "TEI_KAKERITSU_NM";
        private const string DT_TEIKA = "TEIKA";
        private const string DT_TEIKA_RT = "TEIKA_RT";
        private const string DT_DAIRI_NINGETSU = "DAIRI_NINGETSU";
        private const string DT_KOUKI = "KOUKI";
        private const string DT_DAIRI_TN = "DAIRI_TN";
        private const string DT_NET_KG = "NET_KG";
        private const string DT_MEMORY = "MEMORY";
        private const string KAMOKU_DENKI_CD = "0400";
        private const string KAMOKU_EISEI_CD = "0500";
        private const string KAMOKU_KUCHOU_CD = "0600";
        protected OpenFileDialog opendiag { get; set; }

        protected XlsxCreator excelCreator { get; set; }
        protected DirectoryInfo tmpDir { get; set; }
        protected FileInfo excelForPrint { get; set; }

        /// <summary>
        /// Sent as MEISAI_NO in the GetShokeihiShosai request.
        /// </summary>
        private long? targetMeisaiNo { get; set; }
        /// <summary>
        /// Sent as OYA_MEISAI_NO when loading. doSave also adds ten times this value to each
        /// record's kind code before sending, so kind 2 with a value of 3 goes out as 32; a null
        /// value makes the sent kind null.
        /// </summary>
        private long? out_mototeikbn { get; set; }
        private const string CRLF = "\r\n";
        private const string LF = "\n";
        /// <summary>
        /// Only fetched records whose GROUP_NO equals this value are kept for display and saving.
        /// </summary>
        private int? groupNo { get; set; }
        /// <summary>
        /// Two-slot result of F010_030_InishowForm: [0] is saveflg and [1] is shokeihi_kg.
        /// </summary>
        private decimal?[] retrundata { get; set; }
        /// <summary>
        /// NET_KG of the first grid row, read after the dialog closes, or null when there are no
        /// rows.
        /// </summary>
        private decimal? shokeihi_kg { get; set; }
        /// <summary>
        /// Memos with non-blank text from an unfiltered reload, filled by
        /// F010_030_DisplayMemoryValue together with the parallel code list below.
        /// </summary>
        public List<string> displayMemoryVal { get; set; }
        public List<string> displayTeikakeRt_MemoryVal { get; set; }
        /// <summary>
        /// Memos of the rows edited during the session, in edit order, collected by
        /// F010_030_GetMemoryValue after the dialog closes; teikakeRt_MemoryVal holds the matching
        /// TEI_KAKERITSU_CD for each entry.
        /// </summary>
        public List<string> getMemoryVal { get; set; }
        public List<string> teikakeRt_MemoryVal { get; set; }
        /// <summary>
        /// Grid row indexes recorded on every memo edit or paste, in order and with repeats, so a
        /// row edited twice appears twice.
        /// </summary>
        public List<int> row_MemoryVal { get; set; }
        /// <summary>
        /// Returned as the first slot of F010_030_InishowForm. This class only ever assigns it 1:
        /// before the dialog is shown and again after successful saves when the grid has rows.
        /// </summary>
        public decimal? saveflg { get; set; }
        private DObjOperationRecord opeRec { get; set; }

        // 設計部人員検証機能パッチ
        private const double ROW_HEIGHT_DEFAULT_OTHER = 22;
        /// <summary>
        /// Row heights used by RowHeightAdjust. A one-line memo row gets 22; a row with n lines
        /// gets 18 + 14 × (n − 1), so three lines give 18 + 28 = 46.
        /// </summary>
        private const double ROW_HEIGHT_DEFAULT_MS_GOTHIC = 18;
        private const double ROW_HEIGHT_ADD_MS_GOTHIC = 14;

        /// <summary>
        /// コンストラクター
        /// </summary>
        public F010_030_ShokeihiInput(UdtBukenInf bukenInfo,
            long? targetMeisaiNo, long? out_moto_tei_kbn, int? groupNo)
        {
            this.InitializeComponent();

            // The grid stays hidden until display_do has loaded and bound the data, so it never
            // appears if the load fails.
            setVisibility(Visibility.Hidden);
            this.updateChkFlg = false;

            this.IsHaitaOn = false;

            // The constructor only stores the keys; the lock check and data fetch wait until
            // F010_030_Loaded.
            this.targetMeisaiNo = targetMeisaiNo;
            this.out_mototeikbn = out_moto_tei_kbn;
            this.groupNo = groupNo;
            this.bukenInfo = bukenInfo;
        }
        /// <summary>
        /// 画面を表示し、保存フラグと経費を返す
        /// </summary>
        public decimal?[] F010_030_InishowForm()
        {
            // Set before showing the dialog, so the returned flag is 1 even if the user closes
            // without saving.
            this.saveflg = 1;
            // ShowDialog blocks until the window closes, so everything below reads the state left
            // by the session.
            this.ShowDialog();
            this.Close();
            // dataSource keeps the service's row order, so the amount returned is that of the
            // first record in the filtered group.
            if (this.dataSource != null && this.dataSource.Any())
            {
                this.shokeihi_kg = this.dataSource.First().NET_KG;
            }
            else
            {
                this.shokeihi_kg = null;
            }

            // With one row whose NET_KG is 60000 the caller gets { 1, 60000 }; with no rows it
            // gets { 1, null }.
            retrundata = new decimal?[2];
            retrundata[0] = this.saveflg;
            retrundata[1] = this.shokeihi_kg;
            // Runs after the dialog has closed, when row_MemoryVal holds every memo edit of the
            // session.
            this.getMemoryVal = this.F010_030_GetMemoryValue();
            return retrundata;
        }

        public List<string> F010_030_GetMemoryValue()
        {
            // For each recorded row index, in order, the inner loop finds the view model at that
            // index by reference and adds its memo and its TEI_KAKERITSU_CD. Repeated indexes give
            // repeated entries, so row_MemoryVal [3, 1, 3] yields the memos of rows 3, 1 and 3.
            // teikakeRt_MemoryVal is appended to rather than reset, so calling this twice doubles
            // its contents.
            List<string> result = new List<string>();

            if (this.dataSource != null && this.dataSource.Any())
            {
                // row_MemoryVal and teikakeRt_MemoryVal are created in F010_030_Loaded, so this
                // method needs the window to have loaded first.
                foreach (var row in this.row_MemoryVal)                 //変更行の行数を前から順に取得する
                {
                    foreach (var inf in this.dataSource)                 
                    {
                        if (inf != this.dataSource[row])
                        {
                            continue;
                        }
                        result.Add(inf.MEMORY);                          //表示データから変更行の備考を抽出する
                        this.teikakeRt_MemoryVal.Add(this.dataSource[row].TEI_KAKERITSU_CD);

                    }
                }
            }
            else
            {
                // With no rows there are no memos to collect, and the amount the caller sees is
                // cleared as well.
                this.shokeihi_kg = null;
            }

            return result;
        }

        public async Task F010_030_DisplayMemoryValue()         //追加したところ3　編集用
        {
            // Both lists are recreated on each call, so they reflect only the latest fetch.
            this.displayMemoryVal = new List<string>();
            this.displayTeikakeRt_MemoryVal = new List<string>();
            // This refetch is not filtered by groupNo and replaces shokeihishosai, so afterwards
            // the records used by saving and editing cover every group returned by the service.
            this.shokeihishosai = await this.getShokeihiShosaiAsync();
            foreach (var row in this.shokeihishosai)                                         //追加したところ　ファイルを上段から順に確認する。
            {
                // IsNullOrWhiteSpace also rejects null and empty strings, so only memos with
                // visible text are taken, each with its code at the same index in the parallel
                // list.
                if(string.IsNullOrEmpty(row.MEMO_STR) == false && string.IsNullOrWhiteSpace(row.MEMO_STR) == false)
                {
                    this.displayMemoryVal.Add(row.MEMO_STR);
                    this.displayTeikakeRt_MemoryVal.Add(row.TEI_KAKERITSU_CD);
                }
            }
        }


        private async void F010_030_Loaded(object sender, RoutedEventArgs e)
        {
            // Removing the alternating row styles lets the per-row backgrounds set in
            // setBackground show unchanged.
            this.spd_shokeihi.AlternatingRows.Clear();//透明化

            // Session state is reset here rather than in the constructor, which the memo
            // collection in F010_030_GetMemoryValue depends on.
            this.isSaved = false;

            this.row_MemoryVal = new List<int>();
            this.getMemoryVal = new List<string>();
            this.teikakeRt_MemoryVal = new List<string>();
            // Appends the two BUKEN_NM parts, after a space resource, to the title set in
            // setWindowText.
            this.Title = this.Title + string.Format("{0}{1}{2}", Resource.Display.TXT_SPACE, this.bukenInfo.BUKEN_NM_1, this.bukenInfo.BUKEN_NM_2);
            //IsHaitaを事前に取得する。
            bool result = await SetHaitaAsync(this.bukenInfo.BUKEN_NO);

            // The lock result both sets IsHaitaOn and opens or closes the save button;
            // setBackground later reads IsHaitaOn to decide which cells are editable.
            if (result == true)
            {
                this.IsHaitaOn = true;
                this.save.IsEnabled = true;
            }
            else
            {
                this.IsHaitaOn = false;
                this.save.IsEnabled = false;
            }


            // Loading waits for the lock check so that the cell locks match the lock state when
            // the rows are styled.
            await display_do();

        }

        private async Task display_do()
        {
            // Clears the binding before the reload so the grid shows no stale rows while the
            // service calls run.
            this.spd_shokeihi.ItemsSource = null;
            bool isHaitaOn = this.IsHaitaOn;//Haita状態を変更すると、入力規制がおかしくなる

            // When the lock was not obtained in F010_030_Loaded it is asked for once more here;
            // when already held, it is left alone.
            if (isHaitaOn == false)
            {
                bool result = await SetHaitaAsync(this.bukenInfo.BUKEN_NO);

                if (result == true)
                {
                    this.IsHaitaOn = true;
                    this.save.IsEnabled = true;
                }
                else
                {
                    this.IsHaitaOn = false;
                    this.save.IsEnabled = false;
                }
            }

            // A null result means the service answered ERROR; the filter below keeps null in that
            // case so the error branch can catch it.
            var shokeihiList = await this.getShokeihiShosaiAsync();
            this.shokeihishosai = shokeihiList == null ? null :
                                  (from i in shokeihiList
                                   where i.GROUP_NO == this.groupNo
                                   select i);

            // On a failed load the message is shown and the grid stays hidden, but the window
            // stays open.
            if (this.shokeihishosai == null)
            {
                MessageBox.Show(Resource.Message.EZ999_011, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return;
            }

            // The grid becomes visible only after the rows are bound and styled.
            createDisplayDispOnly();
            this.setVisibility(Visibility.Visible);
        }

        private void createDisplayDispOnly()
        {
            // Order matters: the expense total is written into the records before setrowValue
            // copies them into view models, and setspread_data must bind the rows before
            // setGenkashukeiRowSum reads the kind codes from the grid cells.
            this.setshokeihi4Calc(0);
            createDispDataTable();
            this.setrowValue(this.shokeihishosai);
            setspread_data(spd_shokeihi);
            setGenkashukeiRowSum();

            // Placing the cursor needs at least one row; an empty group leaves the active cell
            // unset.
            if (spd_shokeihi.RowCount > 0)
            {
                spd_shokeihi.ActiveCellPosition = new CellPosition(0, (int)COL_SHOKEIHI.TEI_KAKERITSU_CD);//施工割合を入力する列をアクティブにする
            }
        }

        private void createDispDataTable()
        {
            dataSource = new List<VmShokeihiInput>();
        }

        /// <summary>
        /// 計算用経費のデータテーブルセット
        /// </summary>
        private void setshokeihi4Calc(int datarowmode)
        {
            // Sums TEIKA over records of kinds 2 and 3 (CHOKUNOU and CHOKUNOU_AND_KOUTEI),
            // skipping nulls, and stores the sum in the first kind-6 (KEIHI_KEI) record. NET_KG
            // becomes TEIKA × SHOKEIHI_KAKE_RT rounded to whole units: TEIKA values 1,000,000 and
            // 500,000 with a rate of 0.05 give TEIKA 1,500,000 and NET_KG 75,000. With no kind 2
            // or 3 records the total is 0.
            decimal result = 0;
            var retsuMatchData = from x in this.shokeihishosai
                                 where (x.SHOKEIHI_SHUBETSU_KBN) == 2 || (x.SHOKEIHI_SHUBETSU_KBN) == 3
                                 select x;
            if (retsuMatchData.Count() > 0)
            {//経費計を＋する。
                result = retsuMatchData.AsEnumerable().Where(info => info.TEIKA != null).Select(info => info.TEIKA ?? 0).Sum();
            }

            var total = from x in this.shokeihishosai
                        where (x.SHOKEIHI_SHUBETSU_KBN) == 6  // 経費計
                        select x;
            // Without a kind-6 record nothing changes, and no grid row is touched even in mode 1.
            if (total.Count() > 0)
            {
                // Only the first kind-6 record is updated; each FirstOrDefault call reruns the
                // query and returns that same record.
                total.FirstOrDefault().TEIKA = result;
                total.FirstOrDefault().NET_KG = CommonUtility.EffectiveDigit(total.FirstOrDefault().TEIKA * total.FirstOrDefault().SHOKEIHI_KAKE_RT, 0, CommonUtility.EFFECTIVE_TYPE.ROUND);
                // Mode 0 is used on the first load, before any view models exist; mode 1 is used
                // after an edit and copies the fresh totals into every grid row of kind 6.
                if (datarowmode == 1)
                {
                    foreach (var row in this.dataSource)
                    {
                        if (row.SHOKEIHI_SHUBETSU_KBN == 6)
                        {
                            this.setrowdata(row, total.FirstOrDefault());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 表示用データテーブルセット
        /// </summary>
        private void setrowValue(IEnumerable<UdtShokeihiShosai> shokeihiData)
        {
            // A null source leaves dataSource as it was; display_do never gets here with null
            // because it returns earlier.
            if (shokeihiData == null) { return; }

            // TEIKA_RT is scaled for display: a stored rate of 0.05 shows as 5 in percent mode and
            // as 0.05 otherwise. refInpuValue divides by the same factor when writing back, and
            // setrowdata must keep this projection in step.
            var rows = from x in shokeihiData
                       select new VmShokeihiInput()
                       {
                           BUKEN_NO = x.BUKEN_NO,
                           MEISAI_NO = x.MEISAI_NO,
                           TEI_KAKERITSU_CD = x.TEI_KAKERITSU_CD,
                           TEI_KAKERITSU_NM = x.TEI_KAKERITSU_NM,
                           SHOKEIHI_SHUBETSU_KBN = x.SHOKEIHI_SHUBETSU_KBN,
                           TEIKA = x.TEIKA,
                           TEIKA_RT = x.SHOKEIHI_KAKE_RT * get100IfPercentDisp,
                           DAIRI_NINGETSU = x.SHOKEIHI_DAIRI_SU,
                           KOUKI = x.SHOKEIHI_KOKI_KIKAN_TSUKI_DEC,
                           DAIRI_TN = x.SHOKEIHI_DAIRI_TN,
                           NET_KG = x.NET_KG,//↓↓20200521_v1.16.0_SIT_x001　Mod
                           MEMORY = string.IsNullOrEmpty(x.MEMO_STR) ? string.Empty : x.MEMO_STR.Trim(),
                       };
            // ToList creates the view models once, so later in-place updates by setrowdata and
            // setGenkashukeiRowSum reach the same objects the grid shows.
            this.dataSource = rows.ToList();
        }

        /// <summary>
        /// 施工割合の適用設定
        /// </summary>
        public bool isPercentDisp
        {
            get
            {
                // Percent display follows the owner's TeikaRtDispType only when the owner is
                // F010_010_SimulationNew. With no owner, or an owner of any other type, the getter
                // returns true.
                if (Owner != null)      // F010_010側から呼ばれた場合（見積実行）、親ウィンドウを操作する
                {
                    var owner = Owner as F010_010_SimulationNew;
                    if (owner != null)
                    {
                        return owner.TeikaRtDispType == F010_010_SimulationNew.TEIKA_RT_DISP_TYPE.PERCENT;
                    }
                }
                else  // F010_020側から呼ばれた場合（単価登録）
                {
                    return true;
                }

                return true;
            }
        }

        public decimal? get100IfPercentDisp
        {
            get
            {
                // Factor between the stored rate and the displayed one: 100 in percent mode, 1
                // otherwise. The display projection multiplies by it and the edit write-back
                // divides by it.
                return (isPercentDisp ? 100m : 1m);
            }
        }

        /// <summary>
        /// 表示行のデータソースを行に設定する。
        /// </summary>
        private void setrowdata(VmShokeihiInput row, UdtShokeihiShosai record)
        {
            // Copies a record into an existing view model instead of replacing it, so the bound
            // grid row keeps its object and only its values change. It must match the projection
            // in setrowValue, including the rate scaling and the trimmed memo with null turned
            // into an empty string.
            row.BUKEN_NO = record.BUKEN_NO;
            row.MEISAI_NO = record.MEISAI_NO;
            row.TEI_KAKERITSU_CD = record.TEI_KAKERITSU_CD;
            row.TEI_KAKERITSU_NM = record.TEI_KAKERITSU_NM;
            row.SHOKEIHI_SHUBETSU_KBN = record.SHOKEIHI_SHUBETSU_KBN;
            row.TEIKA = record.TEIKA;
            row.TEIKA_RT = record.SHOKEIHI_KAKE_RT * get100IfPercentDisp;
            row.DAIRI_NINGETSU = record.SHOKEIHI_DAIRI_SU;
            row.KOUKI = record.SHOKEIHI_KOKI_KIKAN_TSUKI_DEC;
            row.DAIRI_TN = record.SHOKEIHI_DAIRI_TN;
            row.NET_KG = record.NET_KG;//↓↓20200521_v1.16.0_SIT_x001　Mod 2行
            row.MEMORY = (record.MEMO_STR ?? string.Empty).Trim();
        }

        /// <summary>
        /// シートの初期化
        /// </summary>
        private void setspread_data(KSpreadGrid spd)
        {
            // 列数設定
            spd.ColumnCount = new VmShokeihiInput().GetType().GetProperties().Count();

            //カラムヘッダーの行数を指定
            spd.ColumnHeader.RowCount = 2;

            // バインド設定
            Binding bind;

            // セル型設定
            NumberCellType numberType = new NumberCellType() { SpinButtonVisibility = CellButtonVisibility.NotShown, AllowDeleteToNull = true };
            // The column count comes from reflection over VmShokeihiInput's public properties, and
            // columns are then addressed by COL_SHOKEIHI values, so the enum and the property list
            // must stay in step. The limits below are ±999,999,999,999 for amounts, ±9,999.99 for
            // counts and periods, ±9,999.9 for the percent rate and ±99.999 for the plain rate;
            // AllowDeleteToNull is true only for the amount and count types.
            numberType.FieldSet = new NumberFieldSet(FORMAT1);
            numberType.MaxValue = 999999999999m;
            numberType.MinValue = -999999999999m;
            NumberCellType decimal2Type = new NumberCellType() { SpinButtonVisibility = CellButtonVisibility.NotShown, AllowDeleteToNull = true };
            decimal2Type.FieldSet = new NumberFieldSet(FORMAT2);
            decimal2Type.MaxValue = 9999.99m;
            decimal2Type.MinValue = -9999.99m;
            NumberCellType percentType = new NumberCellType() { SpinButtonVisibility = CellButtonVisibility.NotShown, AllowDeleteToNull = false };
            percentType.FieldSet = new NumberFieldSet(FORMAT3);
            percentType.MaxValue = 9999.9m;
            percentType.MinValue = -9999.9m;
            NumberCellType rateType = new NumberCellType() { SpinButtonVisibility = CellButtonVisibility.NotShown, AllowDeleteToNull = false };
            rateType.FieldSet = new NumberFieldSet(FORMAT4);
            rateType.MaxValue = 99.999m;
            rateType.MinValue = -99.999m;
            rateType.AllowSpin = false;
            spd.Columns[(int)COL_SHOKEIHI.BUKEN_NO].CellType = numberType;
            spd.Columns[(int)COL_SHOKEIHI.TEIKA].CellType = numberType;
            spd.Columns[(int)COL_SHOKEIHI.NET_KG].CellType = numberType;
            spd.Columns[(int)COL_SHOKEIHI.DAIRI_TN].CellType = numberType;
            spd.Columns[(int)COL_SHOKEIHI.DAIRI_NINGETSU].CellType = decimal2Type;
            spd.Columns[(int)COL_SHOKEIHI.KOUKI].CellType = decimal2Type;
            // Uses the same isPercentDisp test as the value scaling, so the format and range match
            // the scale of the values shown.
            spd.Columns[(int)COL_SHOKEIHI.TEIKA_RT].CellType = isPercentDisp ? percentType : rateType;
            TextCellType memoType = new TextCellType();
            memoType.Multiline = true;
            // This line sets the column on spd_shokeihi directly; the only caller passes
            // spd_shokeihi as spd, so it reaches the same grid.
            spd_shokeihi.Columns[(int)COL_SHOKEIHI.MEMORY].CellType = memoType;

            // The hidden key columns stay in the grid because setBackground and
            // setGenkashukeiRowSum read the kind from cells, and refInpuValue reads both the kind
            // and TEI_KAKERITSU_CD to find the matching record.
            bind = new Binding() { Path = new PropertyPath(DT_BUKEN_NO) };
            spd.Columns[(int)COL_SHOKEIHI.BUKEN_NO].DataField = new BindingDataField() { Binding = bind };
            spd.Columns[(int)COL_SHOKEIHI.BUKEN_NO].Header = string.Format(Resource.Display.TXT_BUKKEN_NUM, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            spd.Columns[(int)COL_SHOKEIHI.BUKEN_NO].IsVisible = false;

            bind = new Binding() { Path = new PropertyPath(DT_MEISAI_NO) };
            spd.Columns[(int)COL_SHOKEIHI.MEISAI_NO].DataField = new BindingDataField() { Binding = bind };
            spd.Columns[(int)COL_SHOKEIHI.MEISAI_NO].Header = Resource.Display.TXT_MEISAI;
            spd.Columns[(int)COL_SHOKEIHI.MEISAI_NO].IsVisible = false;

            bind = new Binding() { Path = new PropertyPath(DT_SHOKEIHI_SHUBETSU_KBN) };
            spd.Columns[(int)COL_SHOKEIHI.SHOKEIHI_SHUBETSU_KBN].DataField = new BindingDataField() { Binding = bind };
            spd.Columns[(int)COL_SHOKEIHI.SHOKEIHI_SHUBETSU_KBN].Header = Resource.Display.TXT_SHOKEIHI_SHUBETSU;
            spd.Columns[(int)COL_SHOKEIHI.SHOKEIHI_SHUBETSU_KBN].IsVisible = false;

            bind = new Binding() { Path = new PropertyPath(DT_TEI_KAKERITSU_CD) };
            spd.Columns[(int)COL_SHOKEIHI.TEI_KAKERITSU_CD].DataField = new BindingDataField() { Binding = bind };
            spd.Columns[(int)COL_SHOKEIHI.TEI_KAKERITSU_CD].Header = Resource.Display.TXT_SUBMIT_RATIO;
            spd.Columns[(int)COL_SHOKEIHI.TEI_KAKERITSU_CD].Width = 40;
            // Every data column except MEMORY is locked for the whole column; setBackground then
            // unlocks single cells by row kind, which is how only certain rows become editable.
            spd.Columns[(int)COL_SHOKEIHI.TEI_KAKERITSU_CD].Locked = true;

            bind = new Binding() { Path = new PropertyPath(DT_TEI_KAKERITSU_NM) };
            spd.Columns[(int)COL_SHOKEIHI.TEI_KAKERITSU_NM].DataField = new BindingDataField() { Binding = bind };
            spd.Columns[(int)COL_SHOKEIHI.TEI_KAKERITSU_NM].Header = Resource.Display.TXT_BUNSEKISHUKEI_CD;
            spd.Columns[(int)COL_SHOKEIHI.TEI_KAKERITSU_NM].Width = 120;
            spd.Columns[(int)COL_SHOKEIHI.TEI_KAKERITSU_NM].Locked = true;

            bind = new Binding() { Path = new PropertyPath(DT_TEIKA) };
            spd.Columns[(int)COL_SHOKEIHI.TEIKA].DataField = new BindingDataField() { Binding = bind };
            spd.Columns[(int)COL_SHOKEIHI.TEIKA].Header = Resource.Display.TXT_GENKASHUKEI;
            spd.Columns[(int)COL_SHOKEIHI.TEIKA].Width = 120;
            spd.Columns[(int)COL_SHOKEIHI.TEIKA].Locked = true;

            bind = new Binding() { Path = new PropertyPath(DT_TEIKA_RT) };
            spd.Columns[(int)COL_SHOKEIHI.TEIKA_RT].DataField = new BindingDataField() { Binding = bind };
            spd.Columns[(int)COL_SHOKEIHI.TEIKA_RT].Header = Resource.Display.TXT_RATE;
            spd.Columns[(int)COL_SHOKEIHI.TEIKA_RT].Width = 80;
            spd.Columns[(int)COL_SHOKEIHI.TEIKA_RT].Locked = true;

            bind = new Binding() { Path = new PropertyPath(DT_DAIRI_NINGETSU) };
            spd.Columns[(int)COL_SHOKEIHI.DAIRI_NINGETSU].DataField = new BindingDataField() { Binding = bind };
            // LF splits the header text across two lines within its two-row span.
            spd.Columns[(int)COL_SHOKEIHI.DAIRI_NINGETSU].Header = string.Concat(Resource.Display.TXT_DAIRININ, LF, Resource.Display.TXT_NINGETSU);

            spd.Columns[(int)COL_SHOKEIHI.DAIRI_NINGETSU].Width = 80;
            spd.Columns[(int)COL_SHOKEIHI.DAIRI_NINGETSU].Locked = true;

            bind = new Binding() { Path = new PropertyPath(DT_KOUKI) };
            spd.Columns[(int)COL_SHOKEIHI.KOUKI].DataField = new BindingDataField() { Binding = bind };
            spd.Columns[(int)COL_SHOKEIHI.KOUKI].Header = string.Concat(Resource.Display.TXT_KOKI, LF, Resource.Display.TXT_KAKKO_KAGETSU);

            spd.Columns[(int)COL_SHOKEIHI.KOUKI].Width = 80;
            spd.Columns[(int)COL_SHOKEIHI.KOUKI].Locked = true;

            bind = new Binding() { Path = new PropertyPath(DT_DAIRI_TN) };
            spd.Columns[(int)COL_SHOKEIHI.DAIRI_TN].DataField = new BindingDataField() { Binding = bind };
             spd.Columns[(int)COL_SHOKEIHI.DAIRI_TN].Header = string.Concat(Resource.Display.TXT_DAIRININ, LF, Resource.Display.TXT_TANKA);
            spd.Columns[(int)COL_SHOKEIHI.DAIRI_TN].Width = 80;
            spd.Columns[(int)COL_SHOKEIHI.DAIRI_TN].Locked = true;

            bind = new Binding() { Path = new PropertyPath(DT_NET_KG) };
            spd.Columns[(int)COL_SHOKEIHI.NET_KG].DataField = new BindingDataField() { Binding = bind };
            spd.Columns[(int)COL_SHOKEIHI.NET_KG].Header = Resource.Display.TXT_F010_4_04;
            spd.Columns[(int)COL_SHOKEIHI.NET_KG].Width = 120;
            spd.Columns[(int)COL_SHOKEIHI.NET_KG].Locked = true;

            bind = new Binding() { Path = new PropertyPath(DT_MEMORY) };
            spd.Columns[(int)COL_SHOKEIHI.MEMORY].DataField = new BindingDataField() { Binding = bind };
            spd.Columns[(int)COL_SHOKEIHI.MEMORY].Header = "計算根拠" + LF + "（メモ書き）";
            spd.Columns[(int)COL_SHOKEIHI.MEMORY].Width = 160;
            // The memo column is open at column level, but setBackground locks memo cells on
            // SHOKEN and KOUTEI rows.
            spd.Columns[(int)COL_SHOKEIHI.MEMORY].Locked = false;

            //セルの結合設定
            spd.ColumnHeader.Cells[0, (int)COL_SHOKEIHI.BUKEN_NO].RowSpan = 2;
            spd.ColumnHeader.Cells[0, (int)COL_SHOKEIHI.MEISAI_NO].RowSpan = 2;
            spd.ColumnHeader.Cells[0, (int)COL_SHOKEIHI.SHOKEIHI_SHUBETSU_KBN].RowSpan = 2;
            // In header row 0 the code cell spans into the name column to form one group title;
            // row 1 then labels the code and name columns separately, while every other header
            // spans both rows.
            spd.ColumnHeader.Cells[0, (int)COL_SHOKEIHI.TEI_KAKERITSU_CD].ColumnSpan = 2;
            spd.ColumnHeader.Cells[0, (int)COL_SHOKEIHI.TEIKA].RowSpan = 2;
            spd.ColumnHeader.Cells[0, (int)COL_SHOKEIHI.TEIKA_RT].RowSpan = 2;
            spd.ColumnHeader.Cells[0, (int)COL_SHOKEIHI.DAIRI_NINGETSU].RowSpan = 2;
            spd.ColumnHeader.Cells[0, (int)COL_SHOKEIHI.KOUKI].RowSpan = 2;
            spd.ColumnHeader.Cells[0, (int)COL_SHOKEIHI.DAIRI_TN].RowSpan = 2;
            spd.ColumnHeader.Cells[0, (int)COL_SHOKEIHI.NET_KG].RowSpan = 2;
            spd.ColumnHeader.Cells[0, (int)COL_SHOKEIHI.MEMORY].RowSpan = 2;


            // 見出し設定
            spd.ColumnHeader.Cells[0, (int)COL_SHOKEIHI.TEI_KAKERITSU_CD].Value = Resource.Display.TXT_SUBMIT_RATIO;
            spd.ColumnHeader.Cells[1, (int)COL_SHOKEIHI.TEI_KAKERITSU_CD].Value = Resource.Display.TXT_CODE;
            spd.ColumnHeader.Cells[1, (int)COL_SHOKEIHI.TEI_KAKERITSU_NM].Value = Resource.Display.TXT_MEISHO;
            // Binding comes after the columns are set up, and setBackground and the height loop
            // below need the rows that this binding creates.
            spd.ItemsSource = this.dataSource;

            // テンプレートのヘッダーと明細行の色を合わせる
            // 額しゅう計の行
            spd.ColumnHeader.Rows[0].Background = Brushes.MediumSeaGreen;  // 背景
            spd.ColumnHeader.Rows[1].Background = Brushes.MediumSeaGreen; // 背景
            spd.ColumnHeader.Rows[0].Foreground = Brushes.Black;  // 前景
            spd.ColumnHeader.Rows[1].Foreground = Brushes.Black;  // 前景

            // Row styling depends on IsHaitaOn and on the toggle caption, so it is reapplied
            // whenever either could change the result.
            this.setBackground();
            
            // Covers rows 0 through RowCount − 2 and reads column 11, which is MEMORY. A row whose
            // memo holds n CRLF pairs (n > 0) gets height h + h × (n + 1) − 2n; for a row of
            // height 22 with two CRLFs that is 22 + 66 − 4 = 84. Memos with only LF breaks count
            // zero and keep their height.
            double rowheight = 0;
            int retrunLineCnt = 1;
            for (int pos_r = 1; pos_r < spd_shokeihi.RowCount; pos_r++)//21行
            {
                if (spd_shokeihi.Cells[pos_r - 1, 11].Value != null)
                {
                    rowheight = spd_shokeihi.Rows[pos_r - 1].Height;
                    retrunLineCnt = Regex.Matches(spd_shokeihi.Cells[pos_r - 1, 11].Value.ToString(), "\r\n").Count;
                    if (retrunLineCnt > 0)
                    {
                        spd_shokeihi.Rows[pos_r - 1].Height = rowheight + (rowheight * (retrunLineCnt+1)) - (retrunLineCnt*2);
                    }
                }
            }
        }

        /// <summary>
        /// 見積総括表Ver1.1 シートの背景色を指定
        /// </summary>
        private void setBackground()
        {
            // Styles and locks cells by the row's kind. SHOKEN and KOUTEI rows are green with the
            // memo locked. CHOKUNOU, CHOKUNOU_AND_KOUTEI and KEIHI_KEI rows open the rate while
            // the lock is held, and the memo always. COST rows open DAIRI count, period and unit
            // price while the lock is held. KOUSHU rows and rows without a kind keep the
            // column-level settings.
            bool isFirst = false;
            for (int ri = 0; ri < spd_shokeihi.RowCount; ri++)
            {
                // The kind is read from the hidden grid cell, so this must run after ItemsSource
                // is set.
                switch ((int?)spd_shokeihi.Cells[ri, (int)COL_SHOKEIHI.SHOKEIHI_SHUBETSU_KBN].Value)
                {
                    case (int)AC_SHOKEIHI_SHUBETSU_KBN.SHOKEN:
                        spd_shokeihi.Rows[ri].Background = System.Windows.Media.Brushes.PaleGreen;
                        spd_shokeihi[ri, (int)COL_SHOKEIHI.MEMORY].Locked = true;
                        break;
                    case (int)AC_SHOKEIHI_SHUBETSU_KBN.CHOKUNOU_AND_KOUTEI:
                    case (int)AC_SHOKEIHI_SHUBETSU_KBN.CHOKUNOU:
                        spd_shokeihi.Rows[ri].Background = System.Windows.Media.Brushes.LightCyan;
                        spd_shokeihi[ri, (int)COL_SHOKEIHI.TEIKA_RT].Background = System.Windows.Media.Brushes.White;
                        // Locked whenever the lock was not obtained, so without IsHaitaOn only
                        // memos stay editable.
                        spd_shokeihi[ri, (int)COL_SHOKEIHI.TEIKA_RT].Locked = !IsHaitaOn;
                        spd_shokeihi[ri, (int)COL_SHOKEIHI.MEMORY].Background = System.Windows.Media.Brushes.White;
                        spd_shokeihi[ri, (int)COL_SHOKEIHI.MEMORY].Locked = false;
                        break;
                    case (int)AC_SHOKEIHI_SHUBETSU_KBN.KOUTEI:
                        spd_shokeihi.Rows[ri].Background = System.Windows.Media.Brushes.PaleGreen;
                        spd_shokeihi[ri, (int)COL_SHOKEIHI.MEMORY].Locked = true;
                        break;
                    case (int)AC_SHOKEIHI_SHUBETSU_KBN.COST:
                        // 表示制御
                        spd_shokeihi.Rows[ri].Background = System.Windows.Media.Brushes.LightCyan;
                        spd_shokeihi[ri, (int)COL_SHOKEIHI.DAIRI_NINGETSU].Background = System.Windows.Media.Brushes.White;
                        spd_shokeihi[ri, (int)COL_SHOKEIHI.KOUKI].Background = System.Windows.Media.Brushes.White;
                        spd_shokeihi[ri, (int)COL_SHOKEIHI.DAIRI_TN].Background = System.Windows.Media.Brushes.White;
                        spd_shokeihi[ri, (int)COL_SHOKEIHI.MEMORY].Background = System.Windows.Media.Brushes.White;
                        spd_shokeihi[ri, (int)COL_SHOKEIHI.DAIRI_NINGETSU].Locked = !IsHaitaOn;
                        spd_shokeihi[ri, (int)COL_SHOKEIHI.KOUKI].Locked = !IsHaitaOn;
                        spd_shokeihi[ri, (int)COL_SHOKEIHI.DAIRI_TN].Locked = !IsHaitaOn;

                        // The toggle button's caption is the display state: BTN_SHOKEI_ROW_ALL
                        // shows every COST row, and any other caption, including the
                        // BTN_SHOKEI_ROW_1 set in setWindowText, hides all COST rows.
                        if (shokeihiDispChange.Caption == Resource.Display.BTN_SHOKEI_ROW_ALL) //切り替えボタンキャプション
                        {
                            spd_shokeihi.Rows[ri].IsVisible = true;
                        }
                        else {
                            if (!isFirst)
                            {
                                isFirst = true;
                                spd_shokeihi.Rows[ri].IsVisible = false;
                            }
                            else
                            {
                                spd_shokeihi.Rows[ri].IsVisible = false;
                            }
                        }
                        break;
                    case (int)AC_SHOKEIHI_SHUBETSU_KBN.KEIHI_KEI:
                        // 表示制御
                        spd_shokeihi.Rows[ri].Background = System.Windows.Media.Brushes.LightCyan;
                        spd_shokeihi[ri, (int)COL_SHOKEIHI.TEIKA_RT].Background = System.Windows.Media.Brushes.White;
                        spd_shokeihi[ri, (int)COL_SHOKEIHI.TEIKA_RT].Locked = !IsHaitaOn;
                        spd_shokeihi[ri, (int)COL_SHOKEIHI.MEMORY].Background = System.Windows.Media.Brushes.White;
                        spd_shokeihi[ri, (int)COL_SHOKEIHI.MEMORY].Locked = false;
                        break;
                }
            }
        }

        private void setGenkashukeiRowSum()
        {
            // 削減行をデータソースの最後に行っているので、最後尾から集計行を算出していく
            for (int index = this.dataSource.Count - 1; index >=0; index--)
            {

                // Walks from the last row up and rewrites subtotal rows in dataSource only; these
                // totals are never written into the records that get saved. The kind is read from
                // the grid cell at the same index as the list item.
                var colValue = ((int?)spd_shokeihi.Cells[index, (int)COL_SHOKEIHI.SHOKEIHI_SHUBETSU_KBN].Value);

                switch (colValue)
                {
                    // 直課計
                    case (int)AC_SHOKEIHI_SHUBETSU_KBN.KOUSHU:
                        // KOUSHU row: NET_KG is the sum over every row whose kind is neither COST
                        // nor KOUSHU, nulls skipped, so it includes SHOKEN, KOUTEI and KEIHI_KEI
                        // amounts. Walking backwards means that a KOUTEI row placed below the
                        // KOUSHU row has already been refreshed when it is added here.
                        var retsuMatchData = from x in this.dataSource
                                             where int.Parse(x.SHOKEIHI_SHUBETSU_KBN.ToString()) != (int)AC_SHOKEIHI_SHUBETSU_KBN.COST && int.Parse(x.SHOKEIHI_SHUBETSU_KBN.ToString()) != (int)AC_SHOKEIHI_SHUBETSU_KBN.KOUSHU//202001.28 「修正」原価科目行対応 
                                             select x;
                        if (retsuMatchData.Count() > 0)
                        {
                            this.dataSource[index].NET_KG = retsuMatchData.AsEnumerable().Where(info =>
                                info.NET_KG != null).Select(info => info.NET_KG ?? 0).Sum();
                        }
                        else
                        {
                            this.dataSource[index].NET_KG = null;
                        }

                        // TEIKA of the KOUSHU row is the sum of TEIKA over CHOKUNOU and
                        // CHOKUNOU_AND_KOUTEI rows.
                        var reTotalJakLIstData1 = from x in this.dataSource
                                                  where int.Parse(x.SHOKEIHI_SHUBETSU_KBN.ToString()) == (int)AC_SHOKEIHI_SHUBETSU_KBN.CHOKUNOU ||
                                                        int.Parse(x.SHOKEIHI_SHUBETSU_KBN.ToString()) == (int)AC_SHOKEIHI_SHUBETSU_KBN.CHOKUNOU_AND_KOUTEI
                                                  select x;
                        if (reTotalJakLIstData1.Count() > 0)
                        {
                            this.dataSource[index].TEIKA = reTotalJakLIstData1.AsEnumerable().Where(info => info.TEIKA != null).Select(info => info.TEIKA ?? 0).Sum();

                            // A zero or null TEIKA or a null NET_KG leaves the rate empty instead
                            // of dividing; continue simply moves on to the next row up.
                            if (this.dataSource[index].TEIKA == null || this.dataSource[index].TEIKA == 0 || this.dataSource[index].NET_KG == null)
                            {
                                this.dataSource[index].TEIKA_RT = null;
                                continue;
                            }
                            // 施工割合の計算
                            this.dataSource[index].TEIKA_RT =
                                CommonUtility.EffectiveDigit(isPercentDisp ? (this.dataSource[index].NET_KG / this.dataSource[index].TEIKA) * 100 : (this.dataSource[index].NET_KG / this.dataSource[index].TEIKA), isPercentDisp ? 1 : 3, CommonUtility.EFFECTIVE_TYPE.ROUND);
                            // 施工割合の計算ここまで
                        }
                        else
                        {
                            this.dataSource[index].TEIKA = null;
                            this.dataSource[index].TEIKA_RT = null;
                        }
                        break;

                    // 工事原価計
                    case (int)AC_SHOKEIHI_SHUBETSU_KBN.KOUTEI:
                        // KOUTEI row: NET_KG is the sum over COST rows only; the second condition
                        // is always true for COST rows. Without COST rows the value becomes null.
                        var reTotalJakLIstData = from x in this.dataSource
                                                 where int.Parse(x.SHOKEIHI_SHUBETSU_KBN.ToString()) == (int)AC_SHOKEIHI_SHUBETSU_KBN.COST &&
                                                  int.Parse(x.SHOKEIHI_SHUBETSU_KBN.ToString()) != (int)AC_SHOKEIHI_SHUBETSU_KBN.KOUSHU
                                                 select x;
                        if (reTotalJakLIstData.Count() > 0)
                        {
                            this.dataSource[index].NET_KG = reTotalJakLIstData.AsEnumerable().Where(info =>
                                info.NET_KG != null).Select(info => info.NET_KG ?? 0).Sum();
                        }
                        else
                        {
                            this.dataSource[index].NET_KG = null;
                        }
                        break;
                    // 工事原価計ここまで
                }
            }
        }

        private void refInpuValue(CellPosition pos, bool updateRowInf)
        {
            // Finds the record with the same TEI_KAKERITSU_CD and kind as the edited grid row and
            // uses the first match. Both hidden cells must hold values, since ToString is called
            // on them; when nothing matches, the edit is not applied and the dirty flag stays as
            // it was.
            var shokeihi = from d in this.shokeihishosai
                           where d.TEI_KAKERITSU_CD == spd_shokeihi.Cells[pos.Row, (int)COL_SHOKEIHI.TEI_KAKERITSU_CD].Value.ToString() && d.SHOKEIHI_SHUBETSU_KBN == Convert.ToInt16(spd_shokeihi.Cells[pos.Row, (int)COL_SHOKEIHI.SHOKEIHI_SHUBETSU_KBN].Value.ToString())
                           select d;
            if (shokeihi.Count() > 0)
            {
                var row = shokeihi.First();
                if (pos.Column == (int)COL_SHOKEIHI.TEIKA_RT)
                {
                    // 施工割合
                    row.SHOKEIHI_KAKE_RT = (decimal?)this.getDBNullObject(this.dataSource[pos.Row].TEIKA_RT) / get100IfPercentDisp;
                    // 原価×施工割合=原価経費
                    if (row.TEIKA != null && row.SHOKEIHI_KAKE_RT != null)
                    {
                        row.NET_KG = CommonUtility.EffectiveDigit(row.TEIKA * row.SHOKEIHI_KAKE_RT,
                            0,
                            CommonUtility.EFFECTIVE_TYPE.ROUND);
                        // 施工割合が変更されたときに、更新コードが無い場合は、更新コードを「U」で更新する
                        if (row.UPDATE_CD == null)
                        {
                            row.UPDATE_CD = DATA_UPD;
                        }
                    }
                }
                else if (pos.Column == (int)COL_SHOKEIHI.DAIRI_NINGETSU ||
                         pos.Column == (int)COL_SHOKEIHI.KOUKI ||
                         pos.Column == (int)COL_SHOKEIHI.DAIRI_TN)
                {

                    // Only the edited one of the three inputs is copied into the record; the other
                    // two keep their stored values.
                    if (pos.Column == (int)COL_SHOKEIHI.DAIRI_NINGETSU)
                    {
                        row.SHOKEIHI_DAIRI_SU = (decimal?)this.getDBNullObject(this.dataSource[pos.Row].DAIRI_NINGETSU);
                    }
                    else if (pos.Column == (int)COL_SHOKEIHI.KOUKI)
                    {
                        row.SHOKEIHI_KOKI_KIKAN_TSUKI_DEC = (decimal?)this.getDBNullObject(this.dataSource[pos.Row].KOUKI);
                    }
                    else if (pos.Column == (int)COL_SHOKEIHI.DAIRI_TN)
                    {
                        row.SHOKEIHI_DAIRI_TN = (decimal?)this.getDBNullObject(this.dataSource[pos.Row].DAIRI_TN);
                    }

                    // NET_KG is the product of all three, rounded to whole units: 1.5 × 12.00 ×
                    // 800,000 = 14,400,000. If any of them is null the amount is cleared, and the
                    // record is marked for update either way.
                    if (row.SHOKEIHI_DAIRI_SU != null && row.SHOKEIHI_KOKI_KIKAN_TSUKI_DEC != null && row.SHOKEIHI_DAIRI_TN != null)
                    {
                        row.NET_KG = CommonUtility.EffectiveDigit(row.SHOKEIHI_DAIRI_SU * row.SHOKEIHI_KOKI_KIKAN_TSUKI_DEC * row.SHOKEIHI_DAIRI_TN,
                            0,
                            CommonUtility.EFFECTIVE_TYPE.ROUND);
                    }
                    else
                    {
                        row.NET_KG = null;
                    }

                    if (row.UPDATE_CD == null)
                    {
                        row.UPDATE_CD = DATA_UPD;
                    }
                }
                else if (pos.Column == (int)COL_SHOKEIHI.MEMORY)
                {
                    string updateCD = string.Empty;
                    // The memo is copied as is, without the trimming done when the grid rows are
                    // built, and the record is marked for update only when the memo is not null.
                    if (this.dataSource[pos.Row].MEMORY == null)
                    {
                        row.MEMO_STR = null;
                    }
                    else
                    {
                        row.MEMO_STR = this.dataSource[pos.Row].MEMORY;
                    }

                    // MEMO
                    if (row.MEMO_STR != null)
                    {
                        if (row.UPDATE_CD == null)
                        {
                            row.UPDATE_CD = DATA_UPD;
                        }
                    }
                }
                // After any edit the expense total is recalculated from the records and pushed
                // into the KEIHI_KEI grid rows. The edited row is then refreshed from its record,
                // so it shows the recomputed NET_KG and the rate at display scale, before the
                // subtotal rows are rebuilt.
                this.setshokeihi4Calc(1);
                // Paste handling passes false for all but the last cell of each row in a range, so
                // the row copy runs once per row.
                if (updateRowInf)
                {
                    this.setrowdata(this.dataSource[pos.Row], row);
                }
                this.setGenkashukeiRowSum();
                spd_shokeihi.RefreshCellValue();

                this.updateChkFlg = true;
            }
        }
        /// <summary>
        /// WindowText設定処理
        /// </summary>
        public override void setWindowText()
        {
            // F010_030_Loaded later appends the BUKEN_NM parts to this title. The toggle caption
            // starts at BTN_SHOKEI_ROW_1, which setBackground treats as hiding the COST rows.
            this.Title = Resource.Display.WIN_F010_030;
            this.editTab.Header = Resource.Display.TXT_EDIT;
            this.edit.Caption = Resource.Display.TXT_EDIT;
            this.save.Caption = Resource.Display.BTN_OVERWRITE;//#7938 更新を上書きに変える
            this.shokeihiDispChange.Caption = Resource.Display.BTN_SHOKEI_ROW_1;
            this.appClose.Caption = Resource.Display.BTN_CLOSE;
        }
        private async Task<IEnumerable<UdtShokeihiShosai>> getShokeihiShosaiAsync()
        {
            IEnumerable<UdtShokeihiShosai> result = null;

            // The request key is BUKEN_NO, the target MEISAI_NO and out_mototeikbn as
            // OYA_MEISAI_NO; groupNo is not sent, so group filtering happens on the client.
            WsMeisaiInfAndDetailPrm prm = new WsMeisaiInfAndDetailPrm();
            prm.BUKEN_NO = this.bukenInfo.BUKEN_NO;
            // 画面入力値
            prm.MEISAI_NO = this.targetMeisaiNo;
            prm.OYA_MEISAI_NO = this.out_mototeikbn;

            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync<WsMeisaiInfAndDetailPrm>(this, "F010_Simulation.svc/GetShokeihiShosai", prm);

            string status = ServiceUtility.GetStatus(response);

            // The status string is parsed into the F010_UPDATE_SIMULATION_DATA enum; ERROR gives
            // null, which display_do reports as a load failure and F010_030_DisplayMemoryValue
            // passes straight to its loop.
            if ((ServiceStatusConstant.F010_UPDATE_SIMULATION_DATA)Enum.Parse(typeof(ServiceStatusConstant.F010_UPDATE_SIMULATION_DATA), status)
                        == ServiceStatusConstant.F010_UPDATE_SIMULATION_DATA.ERROR)
            {
                // エラー表示はF010_010に委譲
                return null;
            }
            result = ServiceUtility.GetResponseObject<IEnumerable<UdtShokeihiShosai>>(response);

            return result;
        }

        private async void save_Click(object sender, RoutedEventArgs e)
        {
            // The window is disabled with a wait cursor so that no edit or second save can start
            // while the request is pending.
            this.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            bool saveResult = await doSave(true);

            //保存処理
            this.IsEnabled = true;
            this.Cursor = null;

            // A failed save leaves updateChkFlg set, so closing afterwards still prompts.
            if (saveResult == false)
            {
                MessageBox.Show(Resource.Message.EZ999_006, Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // saveflg is set only when the grid has rows; isSaved has already been set inside
            // doSave.
            if (this.spd_shokeihi.Rows.Count > 0)
            {
                this.saveflg = 1;
                this.isSaved = true;
            }
        }

        /// <summary>保存処理</summary>
        /// <returns>true:保存処理完了</returns>
        private async Task<bool> doSave(bool refresh_flg)
        {
            var insurance = this.shokeihishosai.Where(i => i.UPDATE_CD == DATA_UPD || i.UPDATE_CD == DATA_INS);
            IEnumerable<UdtShokeihiShosai> insuranceNew = CommonUtility.DeepCopy(insurance);

            foreach (UdtShokeihiShosai data in insuranceNew)
            {
                data.SHOKEIHI_SHUBETSU_KBN = data.SHOKEIHI_SHUBETSU_KBN + (int?)(this.out_mototeikbn * 10);
            }

            // With false the service call is skipped but the session is still marked saved; every
            // caller here passes true.
            if (refresh_flg)
            {
                if (await this.setShokeihiShosai(insuranceNew) == false)
                {
                    return false;
                }
            }

            this.isSaved = true;
            this.updateChkFlg = false;
            return true;
        }

        private async void F010_030_Closing(object sender, CancelEventArgs e)
        {
            // execClose is async void and is not awaited, but it decides e.Cancel before its first
            // await, because the prompt is synchronous, so the check below sees the user's choice.
            execClose(e);
            // The lock is released only when this close really goes ahead. After a Yes, the save
            // completes and calls Close again; with updateChkFlg now cleared there is no prompt,
            // so that second pass releases the lock.
            if (this.IsHaitaOn == true && e.Cancel == false)
            {
                bool result = await DelBukenHaitaAsync(this.bukenInfo.BUKEN_NO);
            }
        }
        /// <summary>閉じる時の保存中</summary>
        private bool closingSave;

        private async void execClose(CancelEventArgs e)
        {
            // While the close-time save runs, a second close waits for it.
            if (this.closingSave)
            {
                e.Cancel = true;
                return;
            }
            // Without an applied edit the window closes without any prompt.
            if (this.updateChkFlg)
            {
                //変更があれば保存確認を出す
                var result = MessageBox.Show(
                    Resource.Message.IF010_001,
                    Resource.Display.DLG_INFORMATION,
                    MessageBoxButton.YesNoCancel,
                    MessageBoxImage.Question);

                switch (result)
                {
                    case MessageBoxResult.Yes:
                        // The current close is cancelled because the save is asynchronous; the
                        // window is closed again below only once the save succeeds.
                        e.Cancel = true;
                        this.saveflg = 1;
                        // 保存処理
                        this.closingSave = true;
                        bool saveResult;
                        try
                        {
                            saveResult = await doSave(true);
                        }
                        finally
                        {
                            // The flag is cleared even if the save throws, so later close attempts
                            // are not blocked.
                            this.closingSave = false;
                        }
                        // On failure the error is shown and the window stays open with its edits
                        // intact.
                        if (saveResult == false)
                        {
                            MessageBox.Show(Resource.Message.EZ999_006, Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            e.Cancel = true;
                        }
                        if (this.spd_shokeihi.Rows.Count > 0)
                        {
                            this.saveflg = 1;
                        }
                        if (saveResult)
                        {
                            this.Close();
                        }
                        break;

                    // Closes without saving; the unsaved record changes stay only in this window's
                    // memory.
                    case MessageBoxResult.No:
                        this.isSaved = false;
                        this.DialogResult = false;
                        break;
                    // Keeps the window open with no save.
                    case MessageBoxResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// セル編集終了前に呼び出し
        /// </summary>
        private void spd_shokeihi_CellEditEnding(
             object sender,
             SpreadCellEditEndingEventArgs e)
        {
        }


        /// <summary>
        /// セル編集終了時に呼び出し
        /// </summary>
        private void spd_shokeihi_CellEditEnded(
            object sender,
            SpreadCellEditEndedEventArgs e)
        {
            // An edit ending with no action changed nothing, so the record, the totals and the
            // memo list are left alone.
            if (e.EditAction == SpreadEditAction.None)
            {
                return;
            }

            var pos = e.CellPosition;
            // The edited cell's row is refreshed from its record and all totals are rebuilt.
            refInpuValue(pos, true);

            // Memo edits also resize the row and record the row index that F010_030_GetMemoryValue
            // reads after the dialog closes.
            if (pos.ColumnName == DT_MEMORY)
            {
                var sender2 = (KSpreadGrid)sender;
                RowHeightAdjust(pos);

                this.row_MemoryVal.Add(pos.Row);
            }
        }

        /// <summary>
        /// 選択行の変更時に呼び出し
        /// </summary>
        private void spd_shokeihi_SelectionChanged(
            object sender,
            EventArgs e)
        {
        }

        /// <summary>
        /// 諸経費詳細を登録する
        /// </summary>
        private async Task<bool> setShokeihiShosai(IEnumerable<UdtShokeihiShosai> data)
        {
            // Posts the records to SetShokeihiShosai; the status is parsed into the
            // G070_BUNSEKIHIKAKUHYO enum, and only its ERROR value counts as failure.
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync<IEnumerable<UdtShokeihiShosai>>(this, "F010_Simulation.svc/SetShokeihiShosai", data);

            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO)Enum.Parse(typeof(ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO), status)
                    == ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO.ERROR)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// シートの表示制御
        /// </summary>
        private void setVisibility(Visibility value)
        {
            // Hides or shows only the grid; the ribbon and the rest of the window stay visible.
            this.spd_shokeihi.Visibility = value;
        }
        /// <summary>
        /// 配他情報の存在チェック
        /// </summary>
        /// <param name="bukenNo"></param>
        /// <returns></returns>
        public async Task<bool> SetHaitaAsync(int? bukenNo)
        {
            // Asks GetHaitaInfo with UCHIWAKE_NO set to null. ERROR means the lock was not
            // granted, and the response body is read as the list of holders; any other status
            // means it was granted.
            UdtKeyBukenUchiwakePrm prm = new UdtKeyBukenUchiwakePrm();
            prm.BUKEN_NO = bukenNo;
            prm.UCHIWAKE_NO = null;

            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync<UdtKeyBukenUchiwakePrm>(this, "E010_Mitsumori.svc/GetHaitaInfo", prm);

            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E010_GET_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_HAITA_INFO), status)
                    == ServiceStatusConstant.E010_GET_HAITA_INFO.ERROR)
            {
                this.IsHaitaOn = false;
                this.haitaUserList = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(response);
            }
            else
            {
                // IsHaitaOn is set here as a side effect as well as returned, and callers assign
                // it again from the return value.
                this.IsHaitaOn = true;
            }
            return this.IsHaitaOn;
        }
        /// <summary>
        /// 配他情報を削除する
        /// </summary>
        public async Task<bool> DelBukenHaitaAsync(int? bukenNo)
        {
            // Releases the lock through DelHaitaInfo with the same key shape as SetHaitaAsync;
            // only a NORMAL status returns true.
            UdtKeyBukenUchiwakePrm prm = new UdtKeyBukenUchiwakePrm();
            prm.BUKEN_NO = bukenNo;
            prm.UCHIWAKE_NO = null;

            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync<UdtKeyBukenUchiwakePrm>(this, "E010_Mitsumori.svc/DelHaitaInfo", prm);

            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E010_DEL_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_DEL_HAITA_INFO), status)
                    != ServiceStatusConstant.E010_DEL_HAITA_INFO.NORMAL)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private void appClose_Click(object sender, RoutedEventArgs e)
        {
            // Closing still goes through F010_030_Closing, so unsaved edits trigger the prompt and
            // a Cancel there keeps the window open.
            this.DialogResult = true;
            this.Close();
        }

        private void shokeihiDisp_Clicked(object sender, RoutedEventArgs e)
        {
            // The caption change is the state setBackground reads, so restyling now shows every
            // COST row.
            this.shokeihiDispChange.Caption = Resource.Display.BTN_SHOKEI_ROW_ALL;
            this.setBackground();  //再度表示
        }

        private void shokeihinoDisp_Clicked(object sender, RoutedEventArgs e)
        {
            // Going back to BTN_SHOKEI_ROW_1 makes setBackground hide the COST rows again.
            this.shokeihiDispChange.Caption = Resource.Display.BTN_SHOKEI_ROW_1;
            this.setBackground();
        }

        private async void F010_030_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+S saves without the confirmation prompt while this dialog holds the lock, and
            // marks the dialog saved when the save succeeds.
            if (Keyboard.Modifiers == ModifierKeys.Control && e.Key == Key.S && this.IsHaitaOn)
            {
                // Unlike save_Click, the window stays enabled during this save and the cursor is
                // not changed.
                bool saveResult = await doSave(true);
                if (saveResult == false)
                {
                    MessageBox.Show(Resource.Message.EZ999_006, Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                this.isSaved = true;
                if (this.spd_shokeihi.Rows.Count > 0)
                {
                    this.saveflg = 1;
                }
            }
        }

        private void RowHeightAdjust(CellPosition cellPos)
        {
            var sender = this.spd_shokeihi;
            if (isRowHeightTargetForShokeihi(cellPos.ColumnName))
            {
                // Columns are matched by their Name, so a memo column only takes part if its name
                // equals DT_MEMORY.
                var columnIndexes =
                    sender.Columns.Where(x => isRowHeightTargetForShokeihi(x.Name))
                        .Select(x => x.Index);
                var row = sender.Rows[cellPos.Row];
                var value = string.Empty;
                var maxLineCount = 1;
                var lineCount = 0;

                foreach (var index in columnIndexes)//各列で確認処理
                {
                    var cell_value = row.Cells[index].Value;

                    if (cell_value != null)//値が入っている場合
                    {
                        //改行コードを統一する
                        value = cell_value.ToString().Replace(CRLF, LF);
                        lineCount = value.ToString().Split((new[] { LF }), StringSplitOptions.None).Length;

                        if (lineCount > maxLineCount)//各段改行数より、行数が多い場合、行数が多い方を参照対象にする
                        {
                            maxLineCount = lineCount;
                        }
                    }
                }

                var heightDefault = maxLineCount == 1 ? ROW_HEIGHT_DEFAULT_OTHER : ROW_HEIGHT_DEFAULT_MS_GOTHIC;
                row.Height = heightDefault + (ROW_HEIGHT_ADD_MS_GOTHIC) * (maxLineCount - 1);

                // Rows taller than one line are top-aligned so the first memo line stays in view;
                // one-line rows are centred.
                if (row.Height != ROW_HEIGHT_DEFAULT_OTHER)
                {
                    row.VerticalAlignment = CellVerticalAlignment.Top;
                }
                else
                {
                    row.VerticalAlignment = CellVerticalAlignment.Center;
                }
            }
        }

        private bool isRowHeightTargetForShokeihi(string target)
        {
            // Only DT_MEMORY takes part in row-height adjustment.
            switch (target)
            {
                case DT_MEMORY:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Object型を文字列に変換します。
        /// </summary>
        /// <param name="target">変換対象オブジェクト</param>
        /// <param name="karaFlg">Nullのとき空文字を指定する場合はTrueを設定</param>
        /// <returns>変換後の文字列</returns>
        private string objToStr(object target, bool karaFlg)
        {
            // With null, karaFlg true returns an empty string and false returns null; any other
            // value returns its ToString result.
            if (target == null)
            {
                if (karaFlg == true)
                {
                    return string.Empty;
                }
            }

            if (target != null)
            {
                return target.ToString();
            }
            return null;
        }

        private void refInputValue(CellPosition pos, object bef = null, object aft = null, bool isString = false, bool keihiflg = false)
        {

        }
        private object getDBNullObject(object obj)
        {
            // Maps DBNull as well as null to null, so the decimal? casts in refInpuValue accept
            // either.
            if (obj == null || obj == DBNull.Value)
            {
                return null;
            }

            return obj;
        }

        private void pasteClipboardData()
        {
            // Does nothing on a cell locked by itself, its row or its column. Only the text before
            // the first CRLF is used, so multi-line clipboard data fills only the active cell, and
            // tabs are not split, so "1\t2" fails to parse.
            if (!spd_shokeihi.ActiveCell.InheritedLocked)
            {
                var iData = Clipboard.GetDataObject();
                string cliptexts = Clipboard.GetText();
                string[] cliptext = cliptexts.Split(new[] {CRLF}, StringSplitOptions.None);
                // 先頭のデータ
                string celldata = cliptext.FirstOrDefault() ?? string.Empty;
                var pos = spd_shokeihi.ActiveCellPosition;
                var rng = spd_shokeihi.SelectedRanges;
                var cell = spd_shokeihi.ActiveCell;
                var celltype = spd_shokeihi.ActiveColumn.CellType;
                // A number outside ±999,999,999,999.999 or text that does not parse leaves the
                // cell unchanged, while empty text clears it to null; text cells take the string
                // as is.
                if (celltype is NumberCellType)//値が数値の範囲内かチエックしてからデータを割り当てる
                {
                    decimal number;
                    if (decimal.TryParse(celldata, out number)
                        && number >= -999999999999.999m && number <= 999999999999.999m)//止め桁0
                    {
                        cell.Value = number;
                    }
                    if(string.IsNullOrEmpty(celldata))
                    {
                        cell.Value = null;
                    }
                }
                else if(celltype is TextCellType)
                {
                    cell.Value = celldata;
                }
                // The pasted value then goes through the same record update and memo tracking as a
                // typed edit.
                this.refInpuValue(pos, true);
                if (pos.ColumnName == DT_MEMORY)
                {
                    RowHeightAdjust(pos);
                    this.row_MemoryVal.Add(pos.Row);
                }
            }
        }

        private void spd_shokeihi_ClipboardPasted(object sender, EventArgs e)
        {
            // After the grid's own paste, each cell of every selected cell range is pushed into
            // its record. Whole-row or whole-column ranges are skipped.
            foreach (var r in spd_shokeihi.SelectedRanges)
            {
                if (r.RangeType == CellRangeType.Cells)
                {
                    for (var i = r.Row; i < r.Row + r.RowCount; i++)
                    {
                        for (var j = r.Column; j < r.Column + r.ColumnCount; j++)
                        {
                            var pos = this.spd_shokeihi.Cells[i, j].Position;
                            // True only for the last column of each row in the range, so
                            // setrowdata copies the record into the grid row once per row, after
                            // all its cells are applied.
                            var updateRow = j + 1 >= r.Column + r.ColumnCount;//1行ずつ更新すると時間がかかるため、行の一番最後を倒り場の時にtrueを代入する
                            this.refInpuValue(pos, updateRow);
                            if (pos.ColumnName == DT_MEMORY)
                            {
                                RowHeightAdjust(pos);
                                this.row_MemoryVal.Add(pos.Row);
                            }

                        }
                    }
                }
            }
        }


        /// <summary>
        /// 工事列の項目名
        /// </summary>
        private enum COL_SHOKEIHI
        {
            /// <summary>
            /// Each value is a grid column index, so the order must match VmShokeihiInput's
            /// properties; MEMORY is 11, the same number setspread_data uses as a literal for the
            /// memo column.
            /// </summary>
            BUKEN_NO,　//物件番号
            MEISAI_NO ,　//見積明細番号
            SHOKEIHI_SHUBETSU_KBN ,　//経費種別番号
            TEI_KAKERITSU_CD ,//施工割合種別番号
            TEI_KAKERITSU_NM ,//施工割合種別名称
            TEIKA  ,//原価
            TEIKA_RT  ,//設計施工割合
            DAIRI_NINGETSU ,//代理人数
            KOUKI  ,//工期
            DAIRI_TN ,//代理人単価
            NET_KG ,//工事原価経費
            MEMORY ,//MEMO_STR
        }

        /// <summary>
        /// 諸経費種別区分（経費種別番号の値）
        /// </summary>
        private enum AC_SHOKEIHI_SHUBETSU_KBN
        {
            /// <summary>
            /// Values of the kind code in SHOKEIHI_SHUBETSU_KBN. setshokeihi4Calc uses the literals
            /// 2, 3 and 6 for CHOKUNOU, CHOKUNOU_AND_KOUTEI and KEIHI_KEI, and doSave adds ten
            /// times out_mototeikbn on the way out, so changing a value breaks both.
            /// </summary>
            SHOKEN = 1,//諸経費
            CHOKUNOU = 2,//直納
            CHOKUNOU_AND_KOUTEI = 3,//直納・工程
            KOUTEI = 4,//工事原価計
            COST = 5,//原価科目
            KEIHI_KEI = 6,//経費計
            KOUSHU = 7,//直課計
        }

    }
}
