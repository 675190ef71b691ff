/*
 * Shows cost aggregation figures for one property in a grid whose columns are all locked, with a
 * totals header row and ratios against the list-price total. On load the window sets up the number
 * cell formats, and display_do then checks the property's lock through a web service, fetches the
 * rows and builds the grid. The grid stays hidden until that first display has finished. Rows flow
 * from the service objects into spreadTable, a DataTable with nulls replaced by zero, and from
 * there cell by cell into simulationSpread, where the group header of the last column carries the
 * sums. IsHaitaOn is shared by the lock check and the closing handler, which sends the unlock
 * request only while the flag is set.
 */
#region using

using System;
using System.Windows;
using System.Windows.Input;
using System.Net.Http;
using System.Collections.Generic;
using System.Data;
using GrapeCity.Windows.SpreadGrid;

using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Constant;
using BRATEFEN.Utility;
using IG_CLIENT_CUSTOM;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using System.Linq;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// F010_020_Genkashukei.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_020_Genkashukei : KXamRibbonWindow
    {
        #region 定数
        /// <summary>
        /// Used only as the target of the property-access lambdas below, so the SIM_ names come
        /// from property references rather than string literals.
        /// </summary>
        private static readonly VmSimulationData SIMULATIONDATA = new VmSimulationData();

        private readonly string SIM_BUKENMOTO = CommonUtility.GetPropertyName(() => SIMULATIONDATA.BukenMoto);
        private readonly string SIM_BUKENSAKI = CommonUtility.GetPropertyName(() => SIMULATIONDATA.BukenSaki);
        private readonly string SIM_KAISOMOTO = CommonUtility.GetPropertyName(() => SIMULATIONDATA.KaisouMoto);
        private readonly string SIM_KAISOSAKI = CommonUtility.GetPropertyName(() => SIMULATIONDATA.KaisouSaki);
        private readonly string SIM_TARGETKINGAKU = CommonUtility.GetPropertyName(() => SIMULATIONDATA.TargetKingaku);

        /// <summary>
        /// Column indexes of simulationSpread, 0 to 15. setspreaddata addresses the same columns
        /// both through these members and through bare numbers, so member order must match the
        /// grid's column order; e.g. COL_TEIKA_KG is 4, the same column whose header is set through
        /// Columns[4].
        /// </summary>
        private enum COL_GEN
        {
            COL_GENKASHUKEI_CD = 0,
            COL_GENKASHUKEI_NM,    
            COL_GAIBU_KG,    
            COL_GAIBU_RT,    
            COL_TEIKA_KG,    
            COL_TEIKA_SUM_KG,    
            COL_NET_KG,    
            COL_NET_RT,    
            COL_TEI_KG,    
            COL_TEI_RT,    
            COL_GAIBU_HIRITSU,    
            COL_NET_HIRITSU,    
            COL_TEI_HIRITSU,    
            COL_MEISAI_SU,
            COL_ROW_NO,
            COL_GROUP_NO
        }

        /// フォーマット「###,###,###,##0,,,-,」
        private const string FORMAT1 = "###,###,###,##0,,,-,";
        /// <summary>
        /// Format for the ratio and composition columns; cells using it are limited to
        /// ±99999999.99, while FORMAT1 cells allow twelve-digit amounts.
        /// </summary>
        private const string FORMAT2 = "###,###,###,##0.00,,%,-,%";
        private const string F3 = "f3";

        /// <summary>
        /// Column names of spreadTable: createDispDataTable defines each one, setDataRowDispOnly
        /// fills it and setspreaddata reads it back by the same name, so any rename has to be kept
        /// consistent across all three.
        /// </summary>
        private const string DT_GENKASHUKEI_CD = "GENKASHUKEI_CD";    
        private const string DT_GENKASHUKEI_NM = "GENKASHUKEI_NM";    
        private const string DT_GAIBU_KG = "GAIBU_KG";    
        private const string DT_GAIBU_RT = "GAIBU_RT";    
        private const string DT_TEIKA_KG = "TEIKA_KG";    
        private const string DT_TEIKA_SUM_KG = "TEIKA_SUM_KG";    
        private const string DT_NET_KG = "NET_KG";    
        private const string DT_NET_RT = "NET_RT";    
        private const string DT_TEI_KG = "TEI_KG";    
        private const string DT_TEI_RT = "TEI_RT";    
        private const string DT_GAIBU_HIRITSU = "GAIBU_HIRITSU";    
        private const string DT_NET_HIRITSU = "NET_HIRITSU";    
        private const string DT_TEI_HIRITSU = "TEI_HIRITSU";    
        private const string DT_MEISAI_SU = "MEISAI_SU";
        private const string DT_ROW_NO = "ROW_NO";
        private const string DT_GROUP_NO = "GROUP_NO";
        /// <summary>
        /// Labour flag kept only in the DataTable; it has no grid column and instead decides in
        /// setspreaddata whether the list-price cell shows an hour total as text.
        /// </summary>
        private const string DT_ROMU_FLG = "ROMU_FLG";

        /// <summary>
        /// メイングループ名
        /// </summary>
        private const string MEISAI_GROUP = "meisaiGroup";

        /// <summary>
        /// リレーション
        /// </summary>
        private const string RELATION = "Relation";

        private const string MEISAI_NO = "MEISAI_NO";

        private const string SLASH = "/";
        private const string MINUS = "-";
        private const string COMMA = ", ";
        private const string SUM = "SUM({0})";
        /// <summary>
        /// メイングループのルートのカラム名
        /// </summary>
        private const string ROOT = "ROOT";
        /// <summary>
        /// 合計
        /// </summary>
        private const string TOTAL = "合計";
        #endregion


        #region プロパティ
        /// <summary>
        /// 画面遷移しながら一緒に移行する共通の単行情報
        /// </summary>
        private UdtBukenInf bukenInfo
        {
            // Set once in the constructor; BUKEN_NO keys the lock, data and unlock requests, and
            // BUKEN_NM_1 and BUKEN_NM_2 are appended to the title on load.
            get;
            set;
        }

        /// <summary>
        /// 積算移行したい増減額を保存する変数
        /// </summary>
        private WsSimulationData simulationData
        {
            get;
            set;
        }

        /// <summary>
        /// シュミレーション画面から影響月情報を受け取る変数
        /// </summary>
        private IEnumerable<UdtIOGenkaShukei> meisaiDetailDispOnly
        {
            // Rows from the last fetch; display_do replaces it on every display and stops early
            // when the fetch gives null.
            get;
            set;
        }

        /// <summary>
        /// グリッドテーブルのデータ
        /// </summary>
        private DataTable spreadTable
        {
            // Rebuilt from scratch by createDispDataTable on every display, so no rows carry over
            // between refreshes; the header totals in setspreaddata are summed from it.
            get;
            set;
        }

        /// <summary>
        /// シムレーション金額のエンティティ
        /// </summary>
        private VmSimulationData simSumData
        {
            get;
            set;
        }

        /// <summary>
        /// シミュレーション金額のリスト
        /// </summary>
        private IEnumerable<VmSimulationData> simSumDataList
        {
            get;
            set;
        } 

        /// <summary>
        /// 排他フラグ
        /// </summary>
        public bool IsHaitaOn
        {
            // Shared lock state, set by SetHaitaAsync and display_do and read by the closing
            // handler to decide whether to send the unlock request. While it is true, display_do
            // skips the lock request entirely.
            get;
            set;
        }

        /// <summary>
        /// 排他情報
        /// </summary>
        private IEnumerable<UdtUchiwakeHaitaRet> haitaUserList
        {
            // Filled by SetHaitaAsync only when the lock service returns SUCCESS, and handed to
            // the lock dialog that display_do opens when the check returns false.
            get;
            set;
        }

        /// <summary>
        /// 表示モード(F010_010に依存)
        /// </summary>
        public bool IsDispOnly
        {
            get;
            set;
        }

        #endregion


        #region データ取り込み条件キー
        /// <summary>
        /// Small value type bundling a code, a name and a display number as strings.
        /// </summary>
        private struct keyInfo
        {
            public string Code
            {
                get;
                set;
            }
            public string Name
            {
                get;
                set;
            }
            public string DispNo
            {
                get;
                set;
            }
        }
        #endregion


        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="udtBukenInf">物件情報</param>
        public F010_020_Genkashukei(UdtBukenInf udtBukenInf)
        {
            // Must run before setVisibility below, since that touches simulationSpread, an element
            // created from the XAML.
            InitializeComponent();
            
            //見せない
            setVisibility(Visibility.Hidden);

            // Starting false makes the first display_do ask the lock service; once it is true,
            // later refreshes skip that request.
            IsHaitaOn = false;

            IsDispOnly = true;

            bukenInfo = udtBukenInf;
        }
        #endregion


        #region ウィンドウ表示時に行う処理
        /// <summary>
        /// 表示前の見慣れた画面で処理
        /// </summary>
        public override void setWindowText()
        {
            // Sets the base title from resources; F010_020_Loaded appends the property name to
            // whatever Title holds at that point.
            Title = Resource.Display.WIN_F010_020;
        }
        #endregion


        #region ウインドウ起動時の処理
        /// <summary>
        /// Loaded
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private async void F010_020_Loaded(object sender, RoutedEventArgs e)
        {
	        // Appends rather than replaces: the base title, then TXT_SPACE, then BUKEN_NM_1 and
	        // BUKEN_NM_2 joined with no separator between the two name parts.
	        Title += string.Format("{0}{1}{2}", Resource.Display.TXT_SPACE, bukenInfo.BUKEN_NM_1, bukenInfo.BUKEN_NM_2);

            //グリッド編集用のセルの設定
            var moneyCel = new NumberCellType();
            // Editor type shared by the amount columns: FORMAT1 display, a spin button only on the
            // current cell, and a range of twelve nines either side of zero.
            moneyCel.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(FORMAT1);
            moneyCel.SpinButtonVisibility = CellButtonVisibility.ShowForCurrentCell;
            moneyCel.MaxValue = 999999999999;
            moneyCel.MinValue = -999999999999;
            // Amount cells may be cleared to null, unlike the ratio cells below, which keep a
            // value.
            moneyCel.AllowDeleteToNull = true;

            var moneyCel2 = new NumberCellType();
            // Ratio editor type using FORMAT2, limited to ±99999999.99.
            moneyCel2.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(FORMAT2);
            moneyCel2.SpinButtonVisibility = CellButtonVisibility.ShowForCurrentCell;
            moneyCel2.MaxValue = 99999999.99m;
            moneyCel2.MinValue = -99999999.99m;
            moneyCel2.AllowDeleteToNull = false;

            //金額部分に編集用のフォーマット適応
            simulationSpread.Columns[(int)COL_GEN.COL_GENKASHUKEI_CD].CellType = moneyCel; // コード
            // A single NumberCellType instance is assigned to all amount columns, the hidden code
            // column included, so changing its properties later affects all of them at once.
            simulationSpread.Columns[(int)COL_GEN.COL_GAIBU_KG].CellType = moneyCel;       // 外部取込
            simulationSpread.Columns[(int)COL_GEN.COL_TEIKA_KG].CellType = moneyCel;       // 定価合計
            simulationSpread.Columns[(int)COL_GEN.COL_TEIKA_SUM_KG].CellType = moneyCel;   // 定価金額
            simulationSpread.Columns[(int)COL_GEN.COL_NET_KG].CellType = moneyCel;         // NET金額
            simulationSpread.Columns[(int)COL_GEN.COL_TEI_KG].CellType = moneyCel;         // 提出金額
            simulationSpread.Columns[(int)COL_GEN.COL_MEISAI_SU].CellType = moneyCel;      // 工数

            // 比率
            simulationSpread.Columns[(int)COL_GEN.COL_GAIBU_RT].CellType = moneyCel2;      // 外部取込
            simulationSpread.Columns[(int)COL_GEN.COL_NET_RT].CellType = moneyCel2;        // NET
            simulationSpread.Columns[(int)COL_GEN.COL_TEI_RT].CellType = moneyCel2;        // 提出
            // The per-basis ratio columns and the three composition columns all share moneyCel2.
            simulationSpread.Columns[(int)COL_GEN.COL_GAIBU_HIRITSU].CellType = moneyCel2; // 外部取込
            simulationSpread.Columns[(int)COL_GEN.COL_NET_HIRITSU].CellType = moneyCel2;   // NET
            simulationSpread.Columns[(int)COL_GEN.COL_TEI_HIRITSU].CellType = moneyCel2;   // 提出

            ((GcSpreadGrid)simulationSpread).CanUserCutCopyPaste = false;

            //画面表示処理
            await display_do();

            //見える
            setVisibility(Visibility.Visible);
        }
        #endregion

        #region 表示ボタン押下
        /// <summary>
        /// 表示ボタン押下
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private async void display_Click(object sender, RoutedEventArgs e)
        {           
            await display_do();
        }
        #endregion

        #region 表示処理(非同期)
        /// <summary>
        /// 表示処理
        /// </summary>
        private async System.Threading.Tasks.Task display_do()
        {
            ((GcSpreadGrid)simulationSpread).ItemsSource = null;

            // Starts from the current flag, so a window that already holds the lock goes straight
            // to fetching and never shows the lock dialog.
            bool haita = IsHaitaOn;
            if (!IsHaitaOn)
            {
                // Reached only while no lock is held. SetHaitaAsync returns false when the lock
                // service reports SUCCESS, storing the other users in haitaUserList, and true
                // otherwise; that value decides below whether the grid is locked and the dialog
                // shown.
                haita = await SetHaitaAsync(bukenInfo.BUKEN_NO);

                // Mirrors the returned value into IsHaitaOn, which SetHaitaAsync has already set
                // the same way.
                if (haita)
                {
                    IsHaitaOn = true;//強制排他不可
                }
                else
                {
                    IsHaitaOn = false;
                }
            }
            // テーブルデータの取得
            meisaiDetailDispOnly = await getGenkashukeiDataAsync();
            
            // Null means the fetch reported FAILURE: the error box is shown and the method returns
            // without rebuilding the grid, so the lock dialog is skipped even when haita is false.
            if (meisaiDetailDispOnly == null)
            {
                MessageBox.Show(Resource.Message.EZ999_011, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;// テーブルデータが取得できない
            }
            else
            {
                // Rebuilds the table and the grid before the lock check, so rows exist even when
                // the sheet is then locked.
                createDisplayDispOnly();// 画面のメッシュを作成
                if (!haita)//強制排他解除不可/強制排他取得に失敗した場合
                {
                    // With haita false the whole sheet is locked against edits and a modal dialog
                    // lists haitaUserList. ShowDialog blocks display_do until the dialog closes,
                    // so Loaded makes the grid visible only afterwards.
                    simulationSpread.Locked = true;

                    var haitaDialog = new Z010_010_HaitaInfo(haitaUserList);// 排他中確認ダイヤログ
                    haitaDialog.Owner = this;
                    haitaDialog.WindowStartupLocation = WindowStartupLocation.CenterOwner; //画面の中央に出す              
                    haitaDialog.ShowDialog();
                }
            }
        }
        #endregion

        #region 閉じるボタン押下
        /// <summary>
        /// 閉じるボタン押下時の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            // 閉じる「×」と同じ処理を実装
            this.Close();
        }
        #endregion

        #region ウインドウを完全に閉じる際に行う処理
        /// <summary>
        /// Closingイベント
        /// 排他解除
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private async void F010_010_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //排他フラグが立っていない場合は通らない
            //排他解除待ちの場合は通らない
            if (IsHaitaOn && !e.Cancel)
            {
                // The release request runs only when this window holds the lock and no earlier
                // Closing handler has cancelled the close; its bool result is discarded.
                await DelBukenHaitaAsync(bukenInfo.BUKEN_NO);
            }
        }
        #endregion

        #region 外部取込で呼んでいるメソッド
        /// <summary>
        /// 原価集計情報データ取得
        /// </summary>
        private async System.Threading.Tasks.Task<IEnumerable<UdtIOGenkaShukei>> getGenkashukeiDataAsync()
        {
            var prm = new WsMeisaiDetailYukoListKey();
            // Nullable .Value throws InvalidOperationException when BUKEN_NO is null, so a
            // property number is a precondition of every display.
            prm.bukenNo = this.bukenInfo.BUKEN_NO.Value;

            var client = EsHttpClient.Instance;

            // Goes through the shared EsHttpClient instance, passing this window along with the
            // request key.
            var res = await client.SendRequestAsync(this, "F010_Simulation.svc/GetGenkashukeiData", prm);
            var status = ServiceUtility.GetStatus(res);

            // The status string must name a F010_GET_SIMULATION_LIST member, otherwise Enum.Parse
            // throws ArgumentException; only FAILURE maps to null, and every other member falls
            // through to deserializing the response body.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.F010_GET_SIMULATION_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.F010_GET_SIMULATION_LIST), status) == ServiceStatusConstant.F010_GET_SIMULATION_LIST.FAILURE)
            {
                return null;
            }
            // Deserialized as a sequence of UdtIOGenkaShukei; each element becomes one grid row in
            // createDisplayDispOnly.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtIOGenkaShukei>>(res);
        }
        #endregion

        #region 画面表示用のメソッド
        /// <summary>
        /// 表示設定メソッド
        /// </summary>
        private void createDisplayDispOnly()
        {
            // 表示用DataTableの作成
            createDispDataTable();
            DataRow rw;
            // Rows are added in the order the service returned them, and that becomes the grid's
            // row order.
            foreach (var item in meisaiDetailDispOnly)
            {
                // データの挿入
                rw = spreadTable.NewRow();
                setDataRowDispOnly(rw, item, true);
                spreadTable.Rows.Add(rw);
            }

            // AcceptChanges marks every added row Unchanged, so the table reports no pending
            // changes afterwards.
            spreadTable.AcceptChanges();// データの確定
            // Copies the accepted table into the grid and builds the totals header.
            setspreaddata();
        }

        /// <summary>
        /// 画面のメッシュを作成メソッド
        /// </summary>
        private void setspreaddata()
        {
            simulationSpread.Columns[1].Header = Resource.Display.TXT_CODE;    
            // Column 0 holds the cost aggregation number; it is hidden and locked but still
            // receives the value from each row.
            simulationSpread.Columns[0].Locked = true;
            simulationSpread.Columns[0].IsVisible = false;
            simulationSpread.Columns[1].Header = Resource.Display.TXT_GENKA_NM;    
            simulationSpread.Columns[1].Locked = true;
            simulationSpread.Columns[1].Width = 100;//幅変更
            // The amount columns 2, 4, 6 and 8 share one caption and the ratio columns 3, 7 and 9
            // share another; which basis each belongs to is given by the spanning captions set
            // after the header gets two rows.
            simulationSpread.Columns[2].Header = Resource.Display.TXT_F010_4_04;    
            simulationSpread.Columns[2].Locked = true;
            simulationSpread.Columns[2].Width = 80 ;//幅変更
            simulationSpread.Columns[3].Header = Resource.Display.TXT_HIRITSU;    
            simulationSpread.Columns[3].Locked = true;
            simulationSpread.Columns[3].Width = 80;//幅変更
            simulationSpread.Columns[4].Header = Resource.Display.TXT_F010_4_04;    
            simulationSpread.Columns[4].Locked = true;
            simulationSpread.Columns[4].Width = 100;//幅変更
            simulationSpread.Columns[5].Header = Resource.Display.TXT_F010_4_04;    
            simulationSpread.Columns[5].Locked = true;
            // The list-price sum column is hidden; it exists so the totals can leave out labour
            // rows, whose value there is 0.
            simulationSpread.Columns[5].IsVisible = false;
            simulationSpread.Columns[6].Header = Resource.Display.TXT_F010_4_04;    
            simulationSpread.Columns[6].Width = 80;//幅変更
            simulationSpread.Columns[6].Locked = true;
            simulationSpread.Columns[7].Header = Resource.Display.TXT_HIRITSU;    
            simulationSpread.Columns[7].Width = 80;//幅変更
            simulationSpread.Columns[7].Locked = true;
            simulationSpread.Columns[8].Header = Resource.Display.TXT_F010_4_04;    
            simulationSpread.Columns[8].Width = 80;//幅変更
            simulationSpread.Columns[8].Locked = true;
            simulationSpread.Columns[9].Header = Resource.Display.TXT_HIRITSU;    
            simulationSpread.Columns[9].Width = 80;//幅変更
            simulationSpread.Columns[9].Locked = true;
            // CaptionChange is called with 2 and 90 and the external-import caption; the same call
            // builds the spanning header for the external-import pair below.
            simulationSpread.Columns[10].Header = CaptionChangeUtility.CaptionChange(2, 90, Resource.Display.TXT_GAIBU_TORIKOMI);    
            simulationSpread.Columns[10].Width = 80;
            simulationSpread.Columns[10].Locked = true;
            simulationSpread.Columns[11].Header = Resource.Display.TXT_COSTESTIMATE;    
            simulationSpread.Columns[11].Width = 80;
            simulationSpread.Columns[11].Locked = true;
            simulationSpread.Columns[12].Header = Resource.Display.TXT_PRESENTATION;    
            simulationSpread.Columns[12].Width = 80;
            simulationSpread.Columns[12].Locked = true;
            simulationSpread.Columns[13].Header = Resource.Display.TXT_F010_4_10;    
            simulationSpread.Columns[13].Width = 40;
            simulationSpread.Columns[13].Locked = true;
            simulationSpread.Columns[14].Header = Resource.Display.TXT_ROW_NUM;    
            simulationSpread.Columns[14].Width = 70;
            // The row and group number columns are hidden; setDataRowDispOnly gives every row 1 in
            // both.
            simulationSpread.Columns[14].IsVisible = false;
            simulationSpread.Columns[14].Locked = true;
            simulationSpread.Columns[15].Header = Resource.Display.TXT_F010_TREE_LABEL;    
            simulationSpread.Columns[15].Width = 70;
            simulationSpread.Columns[15].IsVisible = false;
            simulationSpread.Columns[15].Locked = true;

            // 画面表示用ヘッダー設定
            simulationSpread.ColumnHeader.RowCount = 2;
            // Two header rows: the code, name, hours, row and group columns span both rows. The
            // external-import, list-price, NET and submitted captions each span two adjacent
            // columns, the list-price span covering the hidden sum column, and the composition
            // caption spans the three ratio columns.
            simulationSpread.ColumnHeader[0, (int)COL_GEN.COL_GENKASHUKEI_CD].RowSpan = 2;
            simulationSpread.ColumnHeader[0, (int)COL_GEN.COL_GENKASHUKEI_NM].RowSpan = 2;
            simulationSpread.ColumnHeader[0, (int)COL_GEN.COL_GAIBU_KG].ColumnSpan = 2;
            simulationSpread.ColumnHeader[0, (int)COL_GEN.COL_TEIKA_KG].ColumnSpan = 2;
            simulationSpread.ColumnHeader[0, (int)COL_GEN.COL_NET_KG].ColumnSpan = 2;
            simulationSpread.ColumnHeader[0, (int)COL_GEN.COL_TEI_KG].ColumnSpan = 2;
            simulationSpread.ColumnHeader[0, (int)COL_GEN.COL_GAIBU_HIRITSU].ColumnSpan = 3;
            simulationSpread.ColumnHeader[0, (int)COL_GEN.COL_MEISAI_SU].RowSpan = 2;
            simulationSpread.ColumnHeader[0, (int)COL_GEN.COL_ROW_NO].RowSpan = 2;
            simulationSpread.ColumnHeader[0, (int)COL_GEN.COL_GROUP_NO].RowSpan = 2;

            // Captions for the spans; only the row-0 cell at the start of each span gets a value.
            simulationSpread.ColumnHeader[0, (int)COL_GEN.COL_GAIBU_KG].Value = CaptionChangeUtility.CaptionChange(2, 90, Resource.Display.TXT_GAIBU_TORIKOMI);
            simulationSpread.ColumnHeader[0, (int)COL_GEN.COL_TEIKA_KG].Value           = "定価";
            simulationSpread.ColumnHeader[0, (int)COL_GEN.COL_NET_KG].Value          = "NET";
            simulationSpread.ColumnHeader[0, (int)COL_GEN.COL_TEI_KG].Value         = "提出";
            simulationSpread.ColumnHeader[0, (int)COL_GEN.COL_GAIBU_HIRITSU].Value = "構成比率";    

            //1行目
            simulationSpread.ColumnHeader.Rows[0].Background = System.Windows.Media.Brushes.MediumSeaGreen;//背景色設定
            simulationSpread.ColumnHeader.Rows[0].Foreground = System.Windows.Media.Brushes.Black;  //フォント色設定
            //2行目
            simulationSpread.ColumnHeader.Rows[1].Background = System.Windows.Media.Brushes.MediumSeaGreen;//背景色設定
            simulationSpread.ColumnHeader.Rows[1].Foreground = System.Windows.Media.Brushes.Black;  //フォント色設定

            //背景色設定
            simulationSpread.Columns[0].Background = System.Windows.Media.Brushes.LightCyan; 
            simulationSpread.Columns[1].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[2].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[3].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[4].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[5].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[6].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[7].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[8].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[9].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[10].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[11].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[12].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[13].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[14].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[15].Background = System.Windows.Media.Brushes.LightCyan;

            //画面データ行
            simulationSpread.RowCount = 0;
            // Each DataTable row is appended as a new grid row and filled through Rows.Count - 1,
            // the row just added; e.g. after the third AddNew the cells written are in row index
            // 2.
            foreach (DataRow rw in spreadTable.Rows)
            {
                simulationSpread.Rows.AddNew();
                simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_GENKASHUKEI_CD].Value = rw[DT_GENKASHUKEI_CD];
                simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_GENKASHUKEI_NM].Value = rw[DT_GENKASHUKEI_NM];
                simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_GAIBU_KG].Value = rw[DT_GAIBU_KG];
                simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_GAIBU_RT].Value = rw[DT_GAIBU_RT];
                // A labour row (ROMU_FLG 1) switches that row's list-price cell to text holding an
                // hour total, and its hidden sum cell is forced to 0. E.g. TEIKA_KG 12.5 shows as
                // "工数計：12.5" through the #,#.#### format, while 0 leaves nothing after the label.
                // The unboxing cast relies on the column being Int32 and never DBNull, which
                // setDataRowDispOnly ensures.
                if ((int)rw[DT_ROMU_FLG] == 1)
                {
                    simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_TEIKA_KG].CellType = new TextCellType();
                    simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_TEIKA_KG].Value = "工数計：" + string.Format("{0:#,#.####}", rw[DT_TEIKA_KG]);
                    simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_TEIKA_SUM_KG].Value = 0;
                }
                else
                {
                    // Other rows show the amount, and the sum cell repeats it, because
                    // setDataRowDispOnly copies TEIKA_KG into TEIKA_SUM_KG.
                    simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_TEIKA_KG].Value = rw[DT_TEIKA_KG];
                    simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_TEIKA_SUM_KG].Value = rw[DT_TEIKA_SUM_KG];
                }
                
                simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_NET_KG].Value = rw[DT_NET_KG];
                simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_NET_RT].Value = rw[DT_NET_RT];
                simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_TEI_KG].Value = rw[DT_TEI_KG];
                simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_TEI_RT].Value = rw[DT_TEI_RT];
                simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_GAIBU_HIRITSU].Value = rw[DT_GAIBU_HIRITSU];
                simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_NET_HIRITSU].Value = rw[DT_NET_HIRITSU];
                simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_TEI_HIRITSU].Value = rw[DT_TEI_HIRITSU];
                simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_MEISAI_SU].Value = rw[DT_MEISAI_SU];
                simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_ROW_NO].Value = rw[DT_ROW_NO];
                simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_GROUP_NO].Value = rw[DT_GROUP_NO];
            }

            //フッター部分を作成する
            if (this.simulationSpread.GroupDescriptions.Count > 0)
            {
                //既存のグループ設定があれば削除
                this.simulationSpread.GroupDescriptions.RemoveAt(0);
            }

            // Only the first existing group description was removed above before a new one is
            // added, so a refresh replaces the single ROOT grouping. The last column becomes the
            // grouping key. When that is the group-number column, every row holds 1 there, so all
            // rows form one group whose header carries the totals and whose footer is hidden.
            int columnNo = simulationSpread.ColumnCount - 1;
            simulationSpread.Columns[columnNo].Name = ROOT;
            simulationSpread.Columns[ROOT].IsVisible = false;//メイングループのルートを非表示に
            simulationSpread.Columns[ROOT].GroupFooter.IsVisible = false;//グループフッターを非表示
            // Label cell in column 1, the name column.
            simulationSpread.Columns[ROOT].GroupHeader[0, 1].Value = TOTAL;

            // Cast<decimal> works because these DataTable columns are Decimal and never DBNull.
            // The list-price total sums the hidden sum column, so labour rows add 0; e.g. rows of
            // 1,000,000 and 500,000 plus one labour row give sumTeika 1,500,000.
            decimal sumGaibu = spreadTable.AsEnumerable().Select(info => info[DT_GAIBU_KG]).Cast<decimal>().Sum();
            decimal sumTeika = spreadTable.AsEnumerable().Select(info => info[DT_TEIKA_SUM_KG]).Cast<decimal>().Sum();
            decimal sumNet = spreadTable.AsEnumerable().Select(info => info[DT_NET_KG]).Cast<decimal>().Sum();
            decimal sumTeisyutsu = spreadTable.AsEnumerable().Select(info => info[DT_TEI_KG]).Cast<decimal>().Sum();
            decimal sumMeisai = spreadTable.AsEnumerable().Select(info => info[DT_MEISAI_SU]).Cast<decimal>().Sum();

            // Separate cell types for the header totals with AllowDeleteToNull false, using the
            // same formats and ranges as the column editors.
            var fmt1 = new NumberCellType() { AllowDeleteToNull = false, SpinButtonVisibility = CellButtonVisibility.ShowForCurrentCell };
            fmt1.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(FORMAT1);
            fmt1.MaxValue = 999999999999;
            fmt1.MinValue = -999999999999;

            var fmt2 = new NumberCellType() { AllowDeleteToNull = false, SpinButtonVisibility = CellButtonVisibility.ShowForCurrentCell };
            fmt2.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(FORMAT2);
            fmt2.MaxValue = 99999999.99m;
            fmt2.MinValue = -99999999.99m;

            simulationSpread.Columns[ROOT].GroupHeader[0, (int)COL_GEN.COL_GAIBU_KG].Value = sumGaibu;        // 外部取込
            simulationSpread.Columns[ROOT].GroupHeader[0, (int)COL_GEN.COL_GAIBU_KG].CellType = fmt1;          // 外部取込

            // The list-price total is placed in the visible list-price column, although it is
            // summed from the hidden sum column.
            simulationSpread.Columns[ROOT].GroupHeader[0, (int)COL_GEN.COL_TEIKA_KG].Value = sumTeika;         // 定価合計
            simulationSpread.Columns[ROOT].GroupHeader[0, (int)COL_GEN.COL_TEIKA_KG].CellType = fmt1;          // 定価合計

            simulationSpread.Columns[ROOT].GroupHeader[0, (int)COL_GEN.COL_NET_KG].Value = sumNet;            // NET金額
            simulationSpread.Columns[ROOT].GroupHeader[0, (int)COL_GEN.COL_NET_KG].CellType = fmt1;           // NET金額

            simulationSpread.Columns[ROOT].GroupHeader[0, (int)COL_GEN.COL_TEI_KG].Value = sumTeisyutsu;      // 提出金額
            simulationSpread.Columns[ROOT].GroupHeader[0, (int)COL_GEN.COL_TEI_KG].CellType = fmt1;           // 提出金額

            simulationSpread.Columns[ROOT].GroupHeader[0, (int)COL_GEN.COL_MEISAI_SU].Value = sumMeisai;      // 工数
            simulationSpread.Columns[ROOT].GroupHeader[0, (int)COL_GEN.COL_MEISAI_SU].CellType = fmt1;        // 工数

            // The composition columns show a fixed 100 in the header rather than a sum of the row
            // values.
            simulationSpread.Columns[ROOT].GroupHeader[0, (int)COL_GEN.COL_GAIBU_HIRITSU].Value = 100;        // 外部取込
            simulationSpread.Columns[ROOT].GroupHeader[0, (int)COL_GEN.COL_GAIBU_HIRITSU].CellType = fmt2;   // 外部取込

            simulationSpread.Columns[ROOT].GroupHeader[0, (int)COL_GEN.COL_NET_HIRITSU].Value = 100;         // NET
            simulationSpread.Columns[ROOT].GroupHeader[0, (int)COL_GEN.COL_NET_HIRITSU].CellType = fmt2;     // NET

            simulationSpread.Columns[ROOT].GroupHeader[0, (int)COL_GEN.COL_TEI_HIRITSU].Value = 100;         // 提出
            simulationSpread.Columns[ROOT].GroupHeader[0, (int)COL_GEN.COL_TEI_HIRITSU].CellType = fmt2;     // 提出

            simulationSpread.Columns[ROOT].GroupHeader[0, (int)COL_GEN.COL_TEIKA_KG].Value = sumTeika;        // 定価合計
            // Each ratio is the basis total divided by the list-price total, times 100, passed to
            // EffectiveDigit with 2; e.g. sumGaibu 1,200,000 over sumTeika 1,500,000 gives 80. A
            // zero list-price total yields 0 instead of a decimal DivideByZeroException.
            simulationSpread.Columns[ROOT].GroupHeader[0, (int)COL_GEN.COL_GAIBU_RT].Value = sumTeika == 0 ? 0 : CommonUtility.EffectiveDigit(sumGaibu / sumTeika * 100, 2);     // 外部取込

            simulationSpread.Columns[ROOT].GroupHeader[0, (int)COL_GEN.COL_GAIBU_RT].CellType = fmt2;        // 外部取込
            simulationSpread.Columns[ROOT].GroupHeader[0, (int)COL_GEN.COL_NET_RT].Value = sumTeika == 0 ? 0 : CommonUtility.EffectiveDigit(sumNet / sumTeika * 100, 2);     // NET
            simulationSpread.Columns[ROOT].GroupHeader[0, (int)COL_GEN.COL_NET_RT].CellType = fmt2;          // NET
            simulationSpread.Columns[ROOT].GroupHeader[0, (int)COL_GEN.COL_TEI_RT].Value = sumTeika == 0 ? 0 : CommonUtility.EffectiveDigit(sumTeisyutsu / sumTeika * 100, 2);   // 提出
            simulationSpread.Columns[ROOT].GroupHeader[0, (int)COL_GEN.COL_TEI_RT].CellType = fmt2;          // 提出

            // The grouping is added last, after the ROOT header cells are filled.
            simulationSpread.GroupDescriptions.Add(new SpreadGroupDescription() { ColumnName = ROOT });
            simulationSpread.FrozenRowCount = 1;  // 固定行
        }

        /// <summary>
        /// データ行作成メソッド
        /// </summary>
        /// <param name="row">Datatable 列</param>
        /// <param name="data">Vmデータ</param>
        private void setDataRowDispOnly(DataRow row, UdtIOGenkaShukei data, bool isDispFirst)
        {
            // Code and name are copied as they are; every field below maps null to 0, so the later
            // sums and the ROMU_FLG cast never meet DBNull.
            row[DT_GENKASHUKEI_CD] = data.GENKASHUKEI_NO;
            row[DT_GENKASHUKEI_NM] = data.GENKASHUKEI_NM;

            if (data.GAIBU_KG == null)
            {
                // nullのとき「0」
                row[DT_GAIBU_KG] = 0;
            }
            else
            {
                row[DT_GAIBU_KG] = data.GAIBU_KG;
            }
            if (data.GAIBU_RT == null)
            {
                // nullのとき「0」
                row[DT_GAIBU_RT] = 0;
            }
            else
            {
                row[DT_GAIBU_RT] = data.GAIBU_RT;
            }
            if (data.TEIKA_KG == null)
            {
                // nullのとき「0」
                row[DT_TEIKA_KG] = 0;
            }
            else
            {
                row[DT_TEIKA_KG] = data.TEIKA_KG;
            }
            // The sum column copies TEIKA_KG except for labour rows or a missing price, where it
            // is 0; e.g. a labour row with TEIKA_KG 8 keeps 8 in TEIKA_KG, shown as hours, but
            // adds 0 to the list-price total.
            if (data.TEIKA_KG == null || data.ROMU_FLG == 1)
            {
                // nullまたは労務のとき「0」
                row[DT_TEIKA_SUM_KG] = 0;
            }
            else
            {
                row[DT_TEIKA_SUM_KG] = data.TEIKA_KG;
            }
            if (data.NET_KG == null)
            {
                // nullのとき「0」
                row[DT_NET_KG] = 0;
            }
            else
            {
                row[DT_NET_KG] = data.NET_KG;
            }
            if (data.NET_RT == null)
            {
                // nullのとき「0」
                row[DT_NET_RT] = 0;
            }
            else
            {
                row[DT_NET_RT] = data.NET_RT;
            }
            if (data.TEI_KG == null)
            {
                // nullのとき「0」
                row[DT_TEI_KG] = 0;
            }
            else
            {
                row[DT_TEI_KG] = data.TEI_KG;
            }
            if (data.TEI_RT == null)
            {
                // nullのとき「0」
                row[DT_TEI_RT] = 0;
            }
            else
            {
                row[DT_TEI_RT] = data.TEI_RT;
            }
            if (data.GAIBU_HIRITSU == null)
            {
                // nullのとき「0」
                row[DT_GAIBU_HIRITSU] = 0;
            }
            else
            {
                row[DT_GAIBU_HIRITSU] = data.GAIBU_HIRITSU;
            }
            if (data.NET_HIRITSU == null)
            {
                // nullのとき「0」
                row[DT_NET_HIRITSU] = 0;
            }
            else
            {
                row[DT_NET_HIRITSU] = data.NET_HIRITSU;
            }
            if (data.TEI_HIRITSU == null)
            {
                // nullのとき「0」
                row[DT_TEI_HIRITSU] = 0;
            }
            else
            {
                row[DT_TEI_HIRITSU] = data.TEI_HIRITSU;
            }
            if (data.MEISAI_SU == null)
            {
                // nullのとき「0」
                row[DT_MEISAI_SU] = 0;
            }
            else
            {
                row[DT_MEISAI_SU] = data.MEISAI_SU;
            }
            // A missing labour flag becomes 0, so such rows are handled as non-labour rows, which
            // matches the ROMU_FLG == 1 test above.
            if (data.ROMU_FLG == null)
            {
                // nullのとき「0」
                row[DT_ROMU_FLG] = 0;
            }
            else
            {
                row[DT_ROMU_FLG] = data.ROMU_FLG;
            }
            // Every row gets row and group number 1; that shared group value is what lets the ROOT
            // grouping put all rows under one totals header.
            row[DT_ROW_NO] = 1;
            row[DT_GROUP_NO] = 1;
        }

        /// <summary>
        /// 表示用テーブルデータの作成
        /// </summary>
        private void createDispDataTable()
        {
	        var tipStr  = typeof(System.String);
	        var tipInt  = typeof(System.Int32);
	        var tipDec  = typeof(System.Decimal);

            // Column order and types here define spreadTable's schema: amounts and ratios are
            // Decimal, the code, row and group numbers and the labour flag are Int32, and the name
            // is String. The Cast<decimal> sums and the (int) cast in setspreaddata depend on
            // these types.
            var dt = new DataTable();
	        DataColumn column;

	        column = new DataColumn(DT_GENKASHUKEI_CD, tipInt);
	        dt.Columns.Add(column);
	        column = new DataColumn(DT_GENKASHUKEI_NM, tipStr);
	        dt.Columns.Add(column);
	        column = new DataColumn(DT_GAIBU_KG, tipDec);
	        dt.Columns.Add(column);
	        column = new DataColumn(DT_GAIBU_RT, tipDec);
	        dt.Columns.Add(column);
	        column = new DataColumn(DT_TEIKA_KG, tipDec);
	        dt.Columns.Add(column);
	        column = new DataColumn(DT_TEIKA_SUM_KG, tipDec);
	        dt.Columns.Add(column);
	        column = new DataColumn(DT_NET_KG, tipDec);
	        dt.Columns.Add(column);
	        column = new DataColumn(DT_NET_RT, tipDec);
	        dt.Columns.Add(column);
	        column = new DataColumn(DT_TEI_KG, tipDec);
	        dt.Columns.Add(column);
	        column = new DataColumn(DT_TEI_RT, tipDec);
	        dt.Columns.Add(column);
	        column = new DataColumn(DT_GAIBU_HIRITSU, tipDec);
	        dt.Columns.Add(column);
	        column = new DataColumn(DT_NET_HIRITSU, tipDec);
	        dt.Columns.Add(column);
	        column = new DataColumn(DT_TEI_HIRITSU, tipDec);
	        dt.Columns.Add(column);
	        column = new DataColumn(DT_MEISAI_SU, tipDec);
	        dt.Columns.Add(column);
	        column = new DataColumn(DT_ROW_NO, tipInt);
	        dt.Columns.Add(column);
	        column = new DataColumn(DT_GROUP_NO, tipInt);
	        dt.Columns.Add(column);
	        column = new DataColumn(DT_ROMU_FLG, tipInt);
	        dt.Columns.Add(column);

            // Replacing the reference drops the previous table together with its rows.
            spreadTable = dt;
        }
        #endregion
        
        #region 画面表示切替
        /// <summary>
        /// 画面表示切替
        /// </summary>
        private void setVisibility(Visibility value)
        {
            // Only the grid's visibility changes; the window itself stays shown.
            simulationSpread.Visibility = value;
        }
        #endregion

        #region null->なんとか
        /// <summary>
        /// nullならゼロ
        /// </summary>
        /// <param name="target">対象値</param>
        /// <returns>ターゲット</returns>
        private decimal? nullToZero(decimal? target)
        {
            // Returns 0 for a missing value and the value itself otherwise, still typed as
            // decimal?; e.g. null gives 0 and 12.5 gives 12.5.
            if (!target.HasValue)
            {
                return 0;
            }
            return target;
        }
        #endregion

        #region TEXT型ToString
        /// <summary>
        /// objectの文字列を返す(return can be null)
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <param name="karaFlg">空文字への変換フラグ</param>
        /// <returns>文字列（空文字、またはnull可能性あり）</returns>
        private string objToStr(object target, bool karaFlg)
        {
            // Null becomes string.Empty when karaFlg is true and stays null when it is false; any
            // other object goes through ToString, e.g. 5 gives "5".
            if (target == null)
            {
                if (karaFlg)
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
        #endregion

        #region 排他処理(非同期)
        /// <summary>
        /// 排他処理
        /// </summary>
        public async System.Threading.Tasks.Task<bool> SetHaitaAsync(int? bukenNo)
        {
            var prm = new UdtKeyBukenUchiwakePrm();
            // The key names the property only; with UCHIWAKE_NO null the request is not tied to
            // any breakdown number.
            prm.BUKEN_NO = bukenNo;
            prm.UCHIWAKE_NO = null;

            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "E010_Mitsumori.svc/GetHaitaInfo", prm);

            var status = ServiceUtility.GetStatus(response);

            // On SUCCESS the flag is cleared and the returned user list is kept for the dialog;
            // any other parsed status sets the flag. A status string that names no member makes
            // Enum.Parse throw.
            if ((ServiceStatusConstant.E010_GET_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_HAITA_INFO), status) == ServiceStatusConstant.E010_GET_HAITA_INFO.SUCCESS)
            {
                IsHaitaOn = false;
                haitaUserList = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(response);
            }
            else
            {
                IsHaitaOn = true;
            }
            // Returns the flag just set, so the result and IsHaitaOn agree; e.g. a SUCCESS
            // response returns false.
            return IsHaitaOn;
        }
        #endregion
        
        #region 排他解除(非同期)
        /// <summary>
        /// 排他解除
        /// </summary>
        public async System.Threading.Tasks.Task<bool> DelBukenHaitaAsync(int? bukenNo)
        {
            var prm = new UdtKeyBukenUchiwakePrm();
            prm.BUKEN_NO = bukenNo;
            // Built the same way as the key in SetHaitaAsync: the property number with no
            // breakdown number.
            prm.UCHIWAKE_NO = null;

            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "E010_Mitsumori.svc/DelHaitaInfo", prm);

            var status = ServiceUtility.GetStatus(response);

            // True only for SUCCESS; any other parsed status gives false, and IsHaitaOn is not
            // changed here in either case.
            if ((ServiceStatusConstant.E010_DEL_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_DEL_HAITA_INFO), status) != ServiceStatusConstant.E010_DEL_HAITA_INFO.SUCCESS)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region キー押下処理
        /// <summary>
        /// キー押下処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void F010_020_KeyDown(object sender, KeyEventArgs e)
        {
        }
        #endregion

        #region Closingイベント
        /// <summary>
        /// Closingイベント（XAML）：排他解除は F010_010_Closing が行う
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void F010_020_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Forwards the XAML Closing event so that the release rule lives in F010_010_Closing;
            // the same CancelEventArgs is passed on, so a cancel set earlier still skips the
            // release.
            F010_010_Closing(sender, e);
        }
        #endregion
    }

}
