/*
 * Shows a confirmation window that lists the given ishiki rows in simulationSpread and asks
 * whether rows should be added for them; the caller reads modeRet afterwards (1 for yes, 0 for
 * no). The constructor stores the rows and hides the grid, and E020_011_Loaded then sets number
 * cell types, awaits display_do and makes the grid visible again. display_do asks the server for
 * the property's exclusive-lock state through SetHaitaAsync, fills the grid through setspreaddata,
 * and may open the lock information dialog. IsHaitaOn and haitaUserList are shared by
 * SetHaitaAsync, display_do and the Closing handler, which sends DelHaitaInfo while IsHaitaOn is
 * true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using System.Windows.Interactivity;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using System.Net.Http;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Utility;
using System.Windows.Threading;
using K_ESCOMPASS_COMMON_LIB.Utility;
using Res = K_ESCOMPASS_CLIENT.Resource.Display;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E020_011_IshikiRowInsertMessage のロジック
    /// 
    /// 一式物行の行追加メッセージ表示用画面
    /// </summary>
    public partial class E020_011_IshikiRowInsertMessage : KXamRibbonWindow
    {
        #region const
        /// <summary>
        /// 見出し変更の分類 (CaptionChangeUtility の category_no)
        /// </summary>
        private enum TASK_CHANGE
        {
            /// <summary>提出掛率</summary>
            SUBMIT_RATIO = 8650,
        }

        /// <summary>
        /// 見出し変更の区分 (CaptionChangeUtility の kubun)
        /// </summary>
        private enum CAPTION_CHANGE
        {
            /// <summary>提出掛率</summary>
            DEFAULT = 0,
            /// <summary>提出掛率コード</summary>
            NO_DISPLAY = 1,
        }

        /// <summary>
        /// 通常セルフォーマット
        /// </summary>
        private const string FORMAT1 = "###,###,###,##0,,,-,";
        /// <summary>
        /// %セルフォーマット
        /// </summary>
        private const string FORMAT2 = "###,###,###,##0.00,,%,-,%";
        /// <summary>
        /// ROUND文字列用定数
        /// </summary>
        private const string F3 = "f3";
        /// <summary>
        /// Group変数
        /// </summary>
        private const string MEISAI_GROUP = "meisaiGroup";
        /// <summary>
        /// 親子行項目Relation
        /// </summary>
        private const string RELATION = "Relation";
        /// <summary>
        /// パス挿入トリム用: 明細No
        /// </summary>
        private const string MEISAI_NO = "MEISAI_NO";
        /// <summary>
        /// パス挿入用: /
        /// </summary>
        private const string SLASH = "/";
        /// <summary>
        /// パス挿入用: -
        /// </summary>
        private const string MINUS = "-";
        /// <summary>
        /// パス挿入用: カンマ
        /// </summary>
        private const string COMMA = ", ";
        /// <summary>
        /// Min Standart合計計算用集計式
        /// </summary>
        private const string SUM = "SUM({0})";
        /// <summary>
        /// ROOT文字列用定数
        /// </summary>
        private const string ROOT = "ROOT";
        /// <summary>
        /// 合計文字列用定数
        /// </summary>
        private const string TOTAL = "合計";
        #endregion

        #region Var

        ///<summary> 物件情報表示モデル 物件No共通 </summary>
        static readonly VmSimulationData SIMULATIONDATA = new VmSimulationData();

        /// <summary> 物件情報 </summary>
        private UdtBukenInf bukenInfo { get; set; }

        /// <summary>
        /// Simulation画面通信用変数
        /// </summary>
        private WsSimulationData simulationData { get; set; }

        /// <summary>
        /// Simulation画面表示明細(明細カウント数)
        /// </summary>
        private IEnumerable<UdtIOGenkaShukei> meisaiDetailDispOnly { get; set; }

        /// <summary>
        /// ISpreadGridData
        /// </summary>
        private DataTable spreadTable { get; set; }

        /// <summary>
        /// 見積書外売上列集計データ集計用Model
        /// </summary>
        private VmSimulationData simSumData { get; set; }

        /// <summary>
        /// 見積書外売上列集計データ格納用IEnumeableリスト
        /// </summary>
        private IEnumerable<VmSimulationData> simSumDataList { get; set; }

        /// <summary>
        /// 排他フラグ
        /// </summary>
        public bool IsHaitaOn { get; set; } = false;

        /// <summary>
        /// 排他情報格納用リスト
        /// </summary>
        private IEnumerable<UdtUchiwakeHaitaRet> haitaUserList { get; set; }
        
        /// <summary>
        /// 画面モード受け渡し用プロパティ
        /// </summary>
        public bool IsDispOnly { get; set; } = true;

        /// <summary>
        /// 一式行情報受け渡し用プロパティ
        /// </summary>
        private IEnumerable<UdtIshikiInsertRow> IshikiRow { get; set; }

        /// <summary>
        /// 画面実行モード受け渡し用プロパティ
        /// </summary>
        public int modeRet { get; set; } = 0;
        #endregion

        #region Constructor

        /// <summary>表示情報設定クラスのインスタンス初期化</summary>        
        public E020_011_IshikiRowInsertMessage()
        {
            // InitializeComponent must run before setVisibility, because simulationSpread is
            // created by the XAML it loads.
            InitializeComponent();

            // 描画処理無効化
            setVisibility(Visibility.Hidden);

            // IsHaitaOn must start false so that display_do asks the server for the lock state on
            // first load instead of skipping that call.
            IsHaitaOn = false;
            IsDispOnly = true;
        }

        /// <summary>表示情報設定クラスのインスタンス初期化</summary>        
        public E020_011_IshikiRowInsertMessage(IEnumerable<UdtIshikiInsertRow> rows)
        {
            // Only this constructor assigns IshikiRow, which setspreaddata enumerates during
            // loading; the parameterless constructor leaves it unset.
            InitializeComponent();

            // 描画処理無効化
            setVisibility(Visibility.Hidden);

            // The sequence is kept as given and enumerated later in setspreaddata, so it is
            // enumerated once per display_do call.
            IshikiRow = rows;
            IsHaitaOn = false;
            IsDispOnly = true;
        }

        #endregion

        #region Method

        /// <summary>
        /// メッセージ初期化
        /// </summary>
        public override void setWindowText()
        {
            // タイトル挿入
            this.Title = Res.WIN_E020_011;
            // コンポーネントのメッセージ初期化
            InsMsg.Content = "下記一式物行に対応する行がありませんでした。行追加しますか？";
            // The button captions come from the Display resources, while the question text above
            // is fixed in code.
            yes.Content = Res.BTN_YES;
            no.Content = Res.BTN_NO;
        }
        #endregion

        #region Event
        /// <summary>
        /// Loaded時に初期表示を行うイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void E020_011_Loaded(object sender, RoutedEventArgs e)
        {
            // 使用物件情報を設定
            bukenInfo = ((App)Application.Current).bukenInfo;
            
            // タイトルに物件名を設定する
            this.Title += string.Format("{0}{1}{2}", Res.TXT_SPACE, bukenInfo.BUKEN_NM_1, bukenInfo.BUKEN_NM_2);

            // 通常フォーマット指定
            NumberCellType CostNormalCellType = new NumberCellType()
            {
                SpinButtonVisibility = CellButtonVisibility.Hidden,
                AllowDeleteToNull = true,
            };

            // FORMAT1 is handed to the grid's NumberFieldSet as its display pattern, and the same
            // cell type object is shared by the three key columns below.
            CostNormalCellType.FieldSet = new NumberFieldSet(FORMAT1);
            // The range allows up to twelve digits on either side of zero, so values such as
            // 999999999999 and -999999999999 are accepted and anything beyond is rejected by the
            // cell type.
            CostNormalCellType.MaxValue = 999999999999;
            CostNormalCellType.MinValue = -999999999999;

            // SpreadCellCostTypeを設定する
            simulationSpread.Columns[(int)COL_GEN.COL_BUKEN_NO].CellType = CostNormalCellType;
            // These key columns receive the numeric cell type here, but setspreaddata later hides
            // them, so they hold values without being shown.
            simulationSpread.Columns[(int)COL_GEN.COL_MEISAI_NO].CellType = CostNormalCellType;
            simulationSpread.Columns[(int)COL_GEN.COL_UCHIWAKE_NO].CellType = CostNormalCellType;

            // データ取得・クラス取得処理
            await display_do();

            // 描画処理有効化
            setVisibility(Visibility.Visible);
        }

        /// <summary>
        /// クリック時に初期表示を行うイベント
        /// </summary>
        private async void display_Click(object sender, RoutedEventArgs e)
        {
            // Clicking the display button repeats the full load, including the lock check when
            // IsHaitaOn is still false and appending the IshikiRow entries again through
            // setspreaddata.
            await display_do();
        }

        /// <summary>
        /// 初期表示を行う共通メソッド
        /// </summary>
        private async Task display_do()
        {
            // KSpreadColGrid要素初期化
            simulationSpread.ItemsSource = null;

            // 物件の排他情報取得
            bool isHaita = this.IsHaitaOn;
            // When a lock is already recorded, the server is not asked again and isHaita keeps the
            // value true, so the lock dialog below is skipped.
            if (!IsHaitaOn)
            {
                // SetHaitaAsync also assigns IsHaitaOn and haitaUserList itself; the branch below
                // writes the same value into IsHaitaOn again.
                isHaita = await SetHaitaAsync(bukenInfo.BUKEN_NO);

                // 排他状態を設定
                if (isHaita)
                {
                    IsHaitaOn = true;
                }
                else
                {
                    IsHaitaOn = false;
                }
            }

            // The grid is filled before any lock dialog opens, so the rows are already present
            // behind that modal window.
            setspreaddata();

            // The dialog opens exactly when isHaita is false, which is the case where
            // SetHaitaAsync got NoError and stored haitaUserList.
            if (!isHaita)
            {// 他ユーザが排他中であれば排他情報画面表示
                // Locking the grid before the modal dialog keeps its cells read-only for the rest
                // of this window's life, because nothing here unlocks it.
                this.simulationSpread.Locked = true;
                // haitaUserList is the list that SetHaitaAsync read from the response in the same
                // call to display_do.
                Z010_010_HaitaInfo hait = new Z010_010_HaitaInfo(haitaUserList);
                hait.Owner = this;
                hait.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                // ShowDialog blocks until the information window closes, so display_do, and
                // therefore the Loaded handler, does not make the grid visible until then.
                hait.ShowDialog();
            }
        }

        /// <summary>
        /// spreadの表示設定を行う
        /// </summary>
        private void setspreaddata()
        {
            // Header設定
            simulationSpread.Columns[(int)COL_GEN.COL_BUKEN_NO].Header = Res.TXT_CODE;
            // Every column is locked, so the grid only displays rows; the key and path columns are
            // also hidden and remain in the grid just to carry the row values.
            simulationSpread.Columns[(int)COL_GEN.COL_BUKEN_NO].Locked = true;
            simulationSpread.Columns[(int)COL_GEN.COL_BUKEN_NO].IsVisible = false;

            simulationSpread.Columns[(int)COL_GEN.COL_MEISAI_NO].Header = Res.TXT_GENKA_NM;
            simulationSpread.Columns[(int)COL_GEN.COL_MEISAI_NO].Locked = true;
            simulationSpread.Columns[(int)COL_GEN.COL_MEISAI_NO].IsVisible = false;

            simulationSpread.Columns[(int)COL_GEN.COL_UCHIWAKE_NO].Header = Res.TXT_F010_4_04;
            simulationSpread.Columns[(int)COL_GEN.COL_UCHIWAKE_NO].Locked = true;
            simulationSpread.Columns[(int)COL_GEN.COL_UCHIWAKE_NO].IsVisible = false;

            // The name path is the main visible column and gets the widest fixed width, 250,
            // compared with 150 and 80 for the other visible columns.
            simulationSpread.Columns[(int)COL_GEN.COL_UCHIWAKE_NM_PATH].Header = Res.TXT_KAISO;
            simulationSpread.Columns[(int)COL_GEN.COL_UCHIWAKE_NM_PATH].Locked = true;
            simulationSpread.Columns[(int)COL_GEN.COL_UCHIWAKE_NM_PATH].Width = 250;

            simulationSpread.Columns[(int)COL_GEN.COL_UCHIWAKE_NO_PATH].Header = Res.TXT_F010_4_04;
            simulationSpread.Columns[(int)COL_GEN.COL_UCHIWAKE_NO_PATH].Locked = true;
            simulationSpread.Columns[(int)COL_GEN.COL_UCHIWAKE_NO_PATH].IsVisible = false;

            simulationSpread.Columns[(int)COL_GEN.COL_TREE_DISP_NO].Header = Res.TXT_F010_4_04;
            simulationSpread.Columns[(int)COL_GEN.COL_TREE_DISP_NO].Locked = true;
            simulationSpread.Columns[(int)COL_GEN.COL_TREE_DISP_NO].IsVisible = false;

            // The code column's caption goes through CaptionChangeUtility with category
            // SUBMIT_RATIO and kubun NO_DISPLAY, with Res.TXT_SUBMIT_RATIO_CODE as the default
            // text.
            simulationSpread.Columns[(int)COL_GEN.COL_TEI_KAKERITSU_CD].Header = CaptionChangeUtility.CaptionChange((int)TASK_CHANGE.SUBMIT_RATIO, (int)CAPTION_CHANGE.NO_DISPLAY, Res.TXT_SUBMIT_RATIO_CODE);
            simulationSpread.Columns[(int)COL_GEN.COL_TEI_KAKERITSU_CD].Width = 80;
            simulationSpread.Columns[(int)COL_GEN.COL_TEI_KAKERITSU_CD].Locked = true;

            // Same utility and category as the code column, but kubun DEFAULT and
            // Res.TXT_SUBMIT_RATIO as the default caption.
            simulationSpread.Columns[(int)COL_GEN.COL_TEI_KAKERITSU_NM].Header = CaptionChangeUtility.CaptionChange((int)TASK_CHANGE.SUBMIT_RATIO, (int)CAPTION_CHANGE.DEFAULT, Res.TXT_SUBMIT_RATIO);
            simulationSpread.Columns[(int)COL_GEN.COL_TEI_KAKERITSU_NM].Width = 150;
            simulationSpread.Columns[(int)COL_GEN.COL_TEI_KAKERITSU_NM].Locked = true;

            simulationSpread.Columns[(int)COL_GEN.COL_MEISAI_NM].Header = Res.TXT_MEISHO;
            simulationSpread.Columns[(int)COL_GEN.COL_MEISAI_NM].Width = 150;
            simulationSpread.Columns[(int)COL_GEN.COL_MEISAI_NM].Locked = true;

            // ヘッダ背景色を設定
            simulationSpread.ColumnHeader.Rows[0].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            // Only header row 0 is styled, so any further header rows keep their default colours.
            simulationSpread.ColumnHeader.Rows[0].Foreground = System.Windows.Media.Brushes.Black;

            #region 凍結非表示セル背景色モード

            //隠蔽列
            simulationSpread.Columns[(int)COL_GEN.COL_BUKEN_NO].Background = System.Windows.Media.Brushes.LightCyan;
            // Every column, hidden or visible, gets the same LightCyan background, marking the
            // whole grid as read-only display.
            simulationSpread.Columns[(int)COL_GEN.COL_MEISAI_NO].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[(int)COL_GEN.COL_UCHIWAKE_NO].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[(int)COL_GEN.COL_TEI_KAKERITSU_CD].Background = System.Windows.Media.Brushes.LightCyan;

            //パス列など
            simulationSpread.Columns[(int)COL_GEN.COL_TREE_DISP_NO].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[(int)COL_GEN.COL_UCHIWAKE_NO_PATH].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[(int)COL_GEN.COL_UCHIWAKE_NM_PATH].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[(int)COL_GEN.COL_TEI_KAKERITSU_NM].Background = System.Windows.Media.Brushes.LightCyan;
            simulationSpread.Columns[(int)COL_GEN.COL_MEISAI_NM].Background = System.Windows.Media.Brushes.LightCyan;
            #endregion

            #region 一式挿入行表示
            // 表示行の設定
            foreach(UdtIshikiInsertRow r in IshikiRow)
            {
                // AddNew appends an empty row, so Rows.Count - 1 in the following lines always
                // addresses that new row; rows from earlier display_do calls stay above it.
                simulationSpread.Rows.AddNew();

                // Each field of the UdtIshikiInsertRow is written into the column of the matching
                // COL_GEN member, one cell at a time.
                simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_BUKEN_NO].Value = r.BUKEN_NO;
                simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_MEISAI_NO].Value = r.MEISAI_NO;
                simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_UCHIWAKE_NO].Value = r.UCHIWAKE_NO;
                simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_UCHIWAKE_NM_PATH].Value = r.UCHIWAKE_NM_PATH;
                simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_UCHIWAKE_NO_PATH].Value = r.UCHIWAKE_NO_PATH;
                simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_TREE_DISP_NO].Value = r.TREE_DISP_NO;
                simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_TEI_KAKERITSU_CD].Value = r.TEI_KAKERITSU_CD;
                simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_TEI_KAKERITSU_NM].Value = r.TEI_KAKERITSU_NM;
                simulationSpread[simulationSpread.Rows.Count - 1, (int)COL_GEN.COL_MEISAI_NM].Value = r.MEISAI_NM;
            }
            #endregion

        }

        #region 描画の非表示関連
        /// <summary>
        /// 透明化ロード
        /// </summary>
        /// <param name="value"></param>
        private void setVisibility(Visibility value)
        {
            // Only the grid is hidden or shown; the window, its message and its buttons stay
            // visible while data loads.
            this.simulationSpread.Visibility = value;
        }

        /// <summary>
        /// null値を0置換
        /// </summary>
        /// <param name="target">対象nullable</param>
        /// <returns>nullないし0</returns>
        private decimal? nullToZero(decimal? target)
        {
            // A null input returns 0 and any other value comes back unchanged, so null becomes 0
            // and 5.25 stays 5.25.
            if (!target.HasValue)
            {
                return 0;
            }

            return target;
        }

        /// <summary>
        /// object to string
        /// </summary>
        /// <param name="target">目標</param>
        /// <returns>文字列</returns>
        private string objToStr(object target, bool karaFlg)
        {
            // With a null target the result depends on karaFlg: true gives string.Empty, false
            // falls through both checks to return null.
            if (target is null)
            {
                if (karaFlg)
                {
                    return string.Empty;
                }
            }
            
            if (!(target is null))
            {
                // Any non-null target is converted with ToString whatever karaFlg is, so 12
                // becomes "12".
                return target.ToString();
            }

            return null;

        }
        #endregion

        #region サーバ連携

        /// <summary>排他情報の取得処理 Async </summary>
        public async Task<bool> SetHaitaAsync(int? bukenNo)
        {
            // キー情報設定
            UdtKeyBukenUchiwakePrm prm = new UdtKeyBukenUchiwakePrm()
            {
                BUKEN_NO = bukenNo,
                UCHIWAKE_NO = null
            };
            // The shared EsHttpClient instance sends the request; prm carries only BUKEN_NO, with
            // UCHIWAKE_NO null, so the whole property is queried rather than one breakdown.
            var client = EsHttpClient.Instance;

            // 排他情報取得 サーバ送信処理
            HttpResponseMessage response = await client.SendRequestAsync(this
                , "E010_Mitsumori.svc/GetHaitaInfo"
                , prm);
            // ステータス情報取得
            string status = ServiceUtility.GetStatus(response);

            // 排他情報 取得内容確認
            if ((ServiceStatusConstant.E010_GET_HAITA_INFO)Enum
                .Parse(typeof(ServiceStatusConstant.E010_GET_HAITA_INFO), status)
                == ServiceStatusConstant.E010_GET_HAITA_INFO.NoError)
            {// 排他ユーザ情報取得
                // On NoError the method returns false and the lock holders are read from the
                // response body; the dialog in display_do then shows this list.
                IsHaitaOn = false;
                haitaUserList = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(response);
            }
            else
            {
                // Any other status that Enum.Parse can map gives true, and haitaUserList keeps
                // whatever it held before.
                IsHaitaOn = true;
            }

            // The result is the field itself, so the caller's isHaita and IsHaitaOn always agree
            // after this call.
            return IsHaitaOn;
        }

        /// <summary>排他情報の削除処理 Async</summary>
        public async Task<bool> DelBukenHaitaAsync(int? bukenNo)
        {
            // キー情報設定
            UdtKeyBukenUchiwakePrm prm = new UdtKeyBukenUchiwakePrm()
            {
                BUKEN_NO = bukenNo,
                UCHIWAKE_NO = null
            };
            // This request is built like the one in SetHaitaAsync, with the same key shape, but it
            // goes to DelHaitaInfo.
            var client = EsHttpClient.Instance;

            // 排他情報削除 サーバ送信処理
            HttpResponseMessage response = await client.SendRequestAsync(this
                , "E010_Mitsumori.svc/DelHaitaInfo"
                , prm);
            // ステータス情報取得
            string status = ServiceUtility.GetStatus(response);

            // 排他情報削除 結果確認
            if ((ServiceStatusConstant.E010_DEL_HAITA_INFO)Enum
                .Parse(typeof(ServiceStatusConstant.E010_DEL_HAITA_INFO), status)
                != ServiceStatusConstant.E010_DEL_HAITA_INFO.OK)
            {
                // Only the OK status counts as success; any other parsed status returns false.
                return false;
            }
            else
                return true;
        }
        #endregion
        #endregion

        #region Detail
        /// <summary>KeyDownイベント</summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">発生イベント</param>
        private void E020_011_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>Closingイベント</summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">発生イベント</param>
        private async void E020_011_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A lock is released only when one is recorded in IsHaitaOn and the close was not
            // cancelled by an earlier handler.
            if (IsHaitaOn && !e.Cancel)
            {
                // The Boolean result of the release request is not inspected here.
                await DelBukenHaitaAsync(bukenInfo.BUKEN_NO);
            }
        }

        /// <summary>はいボタン</summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">発生イベント</param>
        private void yes_Click(object sender, RoutedEventArgs e)
        {
            // Hide keeps the window object alive so the caller can read modeRet; because the
            // window is not closed, the Closing handler and its lock release do not run on this
            // path.
            modeRet = 1;
            this.Hide();
        }

        /// <summary>いいえボタン</summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">発生イベント</param>
        private void no_Click(object sender, RoutedEventArgs e)
        {
            // Close raises Closing, so choosing no also releases any lock recorded in IsHaitaOn.
            modeRet = 0;
            this.Close();
        }
        #endregion

        /// <summary>
        /// Members are cast to int as column indexes into simulationSpread, counting from 0 in
        /// declaration order, so reordering them changes which column each header, style and cell
        /// value reaches.
        /// </summary>
        private enum COL_GEN
        {
            /// <summary>
            /// The first six members cover the key, path and tree-order values, which setspreaddata
            /// keeps in hidden columns except for the name path.
            /// </summary>
            COL_BUKEN_NO, COL_MEISAI_NO, COL_UCHIWAKE_NO, COL_UCHIWAKE_NM_PATH, COL_UCHIWAKE_NO_PATH,
            /// <summary>
            /// The last three members are the visible rate code, rate name and item name columns,
            /// all filled from the matching UdtIshikiInsertRow fields.
            /// </summary>
            COL_TREE_DISP_NO,COL_TEI_KAKERITSU_CD,COL_TEI_KAKERITSU_NM,COL_MEISAI_NM
        };
    }
    }
