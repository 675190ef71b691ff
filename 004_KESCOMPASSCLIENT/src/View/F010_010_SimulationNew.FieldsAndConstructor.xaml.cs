/*
 * Holds the state of a simulation window built on a ribbon window: loaded simulation data and its
 * DataTables, the undo/redo stacks and copy buffer, lists used when saving, summary and grouping
 * keys, and fields for the estimate summary. The constructor runs InitializeComponent, creates the
 * empty DataSet and stacks, and attaches copy/paste/undo/redo commands and the rate-reapply click
 * handlers to the named ribbon controls. It also chooses how list-price rates are displayed from
 * the application's option code. setWindowText fills captions from resources and, for the two
 * cell-color tools, sets the text of presenters found by name inside their templates. A
 * BackgroundWorker's DoWork handler waits on an asynchronous load and reports progress 0 before
 * and 100 after, and the ProgressChanged handler uses those two values to show and then collapse
 * the status progress bar.
 */
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.ComponentModel;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Infragistics.Windows.DockManager;
using K_ESCOMPASS_CLIENT.Properties;
using System.Collections;
using K_ESCOMPASS_COMMON_LIB.Utility;
using System.IO;
using Microsoft.Win32;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// F010_Simulation.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {
        UdtBukenInf bukenInfo { get; set; }

        // プロパティ定義
        WsSimulationData simulationData { get; set; }                    // 明細データ
        IEnumerable<UdtIOSimulationDispOnly> meisaiDetailDispOnly { get; set; }
        DataTable meisaiInfo { get; set; }                      // 見積明細テーブル
        DataTable groupTable { get; set; }
        DataSet dsSimulation { get; set; }
        DataTable spreadTable { get; set; }                     // スプレッドテーブル
        DataTable spreadTableBeforeData { get; set; }                     // スプレッドテーブル
        VmTree<DObjSimulationTree> newSelectNode { get; set; }  // 選択行
        IList<WsSimulationCalcData> calcData { get; set; }  // スプレッドに渡すので新規で保持
        DObjOperationRecord opeRec { get; set; }                // 操作行
        /// <summary>
        /// Both stacks are created empty in the constructor, and canUndo and canRedo are set false
        /// there.
        /// </summary>
        Stack<DObjOperationRecord> undoList { get; set; }       // Undoリスト
        public bool canUndo { get; set; }                       // Undo可能フラグ
        public bool canRedo { get; set; }   // Redo可能フラグ
        Stack<DObjOperationRecord> redoList { get; set; }       // Redoリスト
        public bool canCopy { get; set; }                       // Copy可能フラグ
        public bool canPaste { get; set; } // Paste可能フラグ

        /// <summary>
        /// Nested list of cell values, one inner list per group of copied values; it is not created
        /// in the constructor, so it stays null until something assigns it.
        /// </summary>
        List<List<object>> copyData { get; set; }               // コピーデータ

        #region 保存用プロパティ

        WsSimulationData updSimulationData { get; set; }        // 更新用リスト
        WsSimulationData changedKohiSimData { get; set; }        // 保存 購入対象シミュレーション用リスト
        WsSimulationData changedIshikiSimData { get; set; }        // 保存 施工対象シミュレーション用リスト
        #endregion

        bool updateChkFlg { get; set; }                         // 入力チェック用フラグ
        SolidColorBrush grayBrush { get; set; }                 // 合計行用カラー
        SolidColorBrush pinkBrush { get; set; }                 // 合計行用カラー
        int[] selectedKeyValue { get; set; }                    // キーは現状２個まで、将来的に拡張も考慮しておく（codeの値のみ）
        /// <summary>
        /// True only when inMotoKbn is 90 and outMotoKbn is 0; any other pair, for example 90 and
        /// 1, gives false.
        /// </summary>
        bool isInGaibuOutNet
        {
            get
            {
                if (inMotoKbn == 90 && outMotoKbn == 0)
                {
                    return true;
                }
                else { return false; }
            }
        }
        public bool canClosing { get; set; }

        bool isFirst { get; set; } // スプレッド初期表示制御用

        Dictionary<int, keyInfo> keyDic { get; set; }           // キー情報
        List<string> selectedKeyName { get; set; }              // キー情報
        public Dictionary<int?, UdtHanyoNameRet> MototeiName { get; set; }            // 元帳名
        VmSimulationData simSumData { get; set; }                          // グループ集計用
        IEnumerable<VmSimulationData> simSumDataList { get; set; }                          // グループ情報
        HasuKeisan HasuKeisan { get; set; }                     // 端数処理用
        IList<KeyValuePair<long?, decimal?>> sekeiSuList { get; set; } // 施工数を持つリスト 見積タブ
        IList<KeyValuePair<long?, decimal?>> meisaiSuList { get; set; } // 返却品数を持つリスト 明細タブ
        IList<KeyValuePair<long?, int?>> suUchiKbnList { get; set; }
        /// <summary>
        /// The only dictionary the constructor creates, so it is non-null from construction; the
        /// outer key is a nullable int and each inner map goes from a string to a nullable decimal.
        /// </summary>
        Dictionary<int?, Dictionary<string, decimal?>> genkaShukeiKakeRtDic { get; set; } // 原価集計確認機能用
        public bool IsHaitaOn { get; set; }                      // 配多下げ情報が有るか無いか

        IEnumerable<UdtUchiwakeHaitaRet> haitaUserList { get; set; }

        /// <summary>
        /// Created when the field is initialized, so it exists before the constructor body runs;
        /// its DoWork and ProgressChanged handlers are the two methods at the end of this file.
        /// </summary>
        private BackgroundWorker getSimulationDataBg = new BackgroundWorker();
        public bool IsDispOnly { get; set; }
        public bool canClear { get; set; }      //全体クリアコマンド有効判定

        /// <summary>
        /// These three index lists are created empty when the field is initialized, so code can add
        /// to them without a null check.
        /// </summary>
        private List<int> hontaiGamenIndex = new List<int>();      // チェックボックス 本体画面
        private List<int> ishikiGamenIndex = new List<int>();      //              施工画面
        private List<int> kohiGamenIndex = new List<int>();        //              購入画面

        /// <summary>
        /// Each name is taken from an expression lambda by CommonUtility.GetPropertyName, so the
        /// strings follow the SIMULATIONDATA member names instead of being typed out by hand.
        /// </summary>
        private readonly string SIM_BUKENMOTO = CommonUtility.GetPropertyName(() => SIMULATIONDATA.BukenMoto);
        private readonly string SIM_BUKENSAKI = CommonUtility.GetPropertyName(() => SIMULATIONDATA.BukenSaki);
        private readonly string SIM_KAISOMOTO = CommonUtility.GetPropertyName(() => SIMULATIONDATA.KaisouMoto);
        private readonly string SIM_KAISOSAKI = CommonUtility.GetPropertyName(() => SIMULATIONDATA.KaisouSaki);
        private readonly string SIM_TARGETKINGAKU = CommonUtility.GetPropertyName(() => SIMULATIONDATA.TargetKingaku);

        /// <summary>
        /// Composite format strings taking a column name and a value. KEY1 starts an equality
        /// clause and KEY2 appends one with " and "; KEY3 and KEY4 are the IS NULL forms. For
        /// example, string.Format(FILTER_KEY1, "A", "1") + string.Format(FILTER_KEY4, "B") gives
        /// "[A] = '1' and [B] IS NULL". The brackets let a column name contain spaces.
        /// </summary>
        private readonly string FILTER_KEY1 = "[{0}] = '{1}'";
        private readonly string FILTER_KEY2 = " and [{0}] = '{1}'";
        private readonly string FILTER_KEY3 = "[{0}] IS NULL";
        private readonly string FILTER_KEY4 = " and [{0}] IS NULL";

        /// <summary>
        /// Built when the window is constructed: the directory of the entry assembly, then the
        /// TEMPLATE_PATH setting, then the workbook name. Because of this the path depends on where
        /// the executable sits, not on the current directory.
        /// </summary>
        private string MST_EXCEL_TEMPLATE_PATH = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location), Settings.Default.TEMPLATE_PATH, "シミュレーションExcel出力.xlsx");

        /// <summary>
        /// Read once from Settings when the window is constructed; later changes to the setting are
        /// not seen by this window.
        /// </summary>
        private int gaibuNetteikaRtColor = Settings.Default.KAKE_RT_GAIBU_NET;   // 外部Net掛率色

        IEnumerable<UdtReadKamokuListRet> kamokuListRet { get; set; }//科目リスト

        private KColorDialog colorDialog { get; set; }//色パレットwindow

        public bool IsTreeHyoji { get; set; }//ツリー表示判定

        public bool rouAllDispFlg { get; set; }//施工留額すべて内訳ありか        

        //相見積からの有傚取込用変数↓
        //相見積より呼び出された場合のINパラメータ
        UdtDataTorikomiSeteiPrm torikomiParameter { get; set; }
        //相見積で表示している建物No
        public int? bukenNoFromMitsumori { get; set; }
        //相見積遷移時の現場明細
        public IEnumerable<UdtIOMeisaiInfYuko> meisaiInfData { get; set; }
        public IEnumerable<UdtIOMeisaiInfYuko> meisaiInfDataEscaped { get; set; }
        //1-5(手打ち入力)
        IEnumerable<UdtIOTeikakeritsuRtInf> retRtList { get; set; }
        //1-7(建物から関係先格付コード・関係先格付区分を取得)
        IEnumerable<UdtIOTeikakeritsuRtInf> retRtListBukken { get; set; }
        #region 見積概要用

        int? shokeiIndex { get; set; }

        int? shokehi_shubetsu_kubun_2 { get; set; }

        int? shokehi_shubetsu_kubun_3 { get; set; }

        int? shokehi_shubetsu_kubun_4 { get; set; }

        int? shokehi_shubetsu_kubun_5 { get; set; }

        int? shokehi_shubetsu_kubun_6 { get; set; }

        /// <summary>
        /// 施工費業者が見つかったか。
        /// </summary>
        bool hasShokeiData { get; set; }

        IList<Tuple<long?, int?>> groupNoList { get; set; }

        IList<int?> groupNo { get; set; }

        long? meisaiNo { get; set; }

        int? shokeiGroupNo { get; set; }
        #endregion
        /// <summary>
        /// スプレッド選択が解除されるセルに格納しておくやつ
        /// </summary>
        public CellRange simulationSpreadSelPrev { get; set; }

        /// <summary>
        /// 現在選択中のレンジを持っておくやつ
        /// 次にCellRangeChangedが走ったら値をシャットアウトする
        /// </summary>
        public CellRange simulationSpreadSelRange { get; set; }

        /// <summary>
        /// メーカー情報を表示するやつ
        /// </summary>
        private IEnumerable<UdtIOSimulationDispOnly> maker_nm_list { get; set; }

        /// <summary>
        /// 見積明細情報の施工費のインデックスを格納しておくから
        /// </summary>
        private int shokeihi_Index { get; set; }

        /// <summary>
        /// The constructor does not set this flag, so it starts false.
        /// </summary>
        bool realtimeCalcFlg { get; set; }//スプレッドにて即時計算させるかフラグ(trueならば計算させる)

        IList<string> unpanhiTeikakeCdList { get; set; }

        bool saveafter_shokeihisaveFlg { get; set; }//保存後相見積保存を行うか

        /// <summary>
        /// 購買自由設定追加分の設定値を管理する
        /// </summary>
        IEnumerable<UdtIOBukenSeteiDetail> retBukenSeteiList { get; set; }

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bukenNo">相見積で表示している建物No</param>
        public F010_010_SimulationNew(int? bukenNo = null)
        {
            // Must run first, because every later line uses controls declared in XAML (copy,
            // paste, standard and others), which are null before this call.
            InitializeComponent();

            isFirst = true;
            setVisibility(Visibility.Hidden);

            // Created empty here so the field is never null once construction finishes.
            dsSimulation = new DataSet();
            updateChkFlg = false;

            // 合計行用カラー
            grayBrush = new SolidColorBrush(Colors.LightGray);
            pinkBrush = new SolidColorBrush(Colors.HotPink);

            // Undo/Redo
            canUndo = false;
            canRedo = false;
            undoList = new Stack<DObjOperationRecord>();
            redoList = new Stack<DObjOperationRecord>();

            // コマンド設定
            copy.Command = new F010_010_New_Copy(this);
            // The ribbon button and the context-menu item each get their own command instance, but
            // both are bound to this same window.
            conMenuCopy.Command = new F010_010_New_Copy(this);
            paste.Command = new F010_010_New_Paste(this);
            conMenuPaste.Command = new F010_010_New_Paste(this);
            undo.Command = new F010_010_Undo(this);
            redo.Command = new F010_010_Redo(this);
            // 掛率再適用：標準(HJ)・L・M・S の掛率、他物件参照
            standard.Click += (s, e) => refreshOutKakeRt1();
            // The four reapply buttons go to refreshOutKakeRt1, refreshOutKakeRt2,
            // refreshOutKakeRt3 and, for sbuken, the unnumbered refreshOutKakeRt. The reference
            // button calls readMits instead.
            lbuken.Click += (s, e) => refreshOutKakeRt2();
            mbuken.Click += (s, e) => refreshOutKakeRt3();
            sbuken.Click += (s, e) => refreshOutKakeRt();
            tabuken_sansyo.Click += (s, e) => readMits();

            IsHaitaOn = false;
            // Stays true until the background load finishes: getSimulationDataBg_DoWork sets it
            // false only after getData_do_Bg has completed.
            IsDispOnly = true;
            // Null when the caller passes no argument, because the parameter defaults to null.
            bukenNoFromMitsumori = bukenNo;
            meisaiInfData = null;

            // 定価掛率の表示形式
            if ((Application.Current as App).OptionCode == ClientConstant.OPT_CODE.jalrozo)
            {
                TeikaRtDispType = TEIKA_RT_DISP_TYPE.DECIMAL;
            }
            else
            {
                TeikaRtDispType = TEIKA_RT_DISP_TYPE.PERCENT;
            }

            genkaShukeiKakeRtDic = new Dictionary<int?, Dictionary<string, decimal?>>();
        }
        #endregion

        #region 画面文言設定

        /// <summary>
        /// 画面文言設定
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_F010_010;
            targetGroup.Header = Resource.Display.TXT_F010_GROUP_HEADER1;
            sourceLabel.Content = Resource.Display.TXT_F010_SOURCE;
            destLabel.Content = Resource.Display.TXT_F010_DEST;
            summaryKeyGroup.Header = Resource.Display.TXT_F010_GROUP_HEADER2;
            kaisouKey1Label.Content = Resource.Display.TXT_F010_KEY1;
            kaisouKey2Label.Content = Resource.Display.TXT_F010_KEY2;
            summaryKey1Label.Content = Resource.Display.TXT_F010_KEY3;
            summaryKey2Label.Content = Resource.Display.TXT_F010_KEY4;
            display.Content = Resource.Display.BTN_DISPLAY;
            uchiwakeLabel.Content = Resource.Display.TXT_F010_TREE_LABEL;
            bSagaku.Header = string.Format(Resource.Display.TXT_F010_1_03, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            kSagaku.Header = Resource.Display.TXT_F010_2_03;
            targetLabel.Content = Resource.Display.TXT_F010_TARGET_LABEL;
            targetKingaku.Header = Resource.Display.TXT_F010_3_01;
            sagaku.Header = Resource.Display.TXT_F010_3_02;
            conMenuCopy.Header = Resource.Display.BTN_COPY;
            conMenuPaste.Header = Resource.Display.BTN_PASTE;

            // リボン
            quickSave.ToolTip = Resource.Display.BTN_OVERWRITE;
            quickundo.ToolTip = Resource.Display.BTN_UNDO;
            quickredo.ToolTip = Resource.Display.BTN_REDO;
            AppMenu.Caption = Resource.Display.MENU_HOME;
            save.Caption = Resource.Display.BTN_OVERWRITE;
            print.Caption = Resource.Display.BTN_EXCEL_OUTPUT;
            close.Caption = Resource.Display.BTN_CLOSE;
            editTab.Header = Resource.Display.TXT_MENU;
            edit.Caption = Resource.Display.TXT_EDIT;
            reset.Caption = Resource.Display.BTN_RESET;
            undo.Caption = Resource.Display.BTN_UNDO;
            redo.Caption = Resource.Display.BTN_REDO;
            copy.Caption = Resource.Display.BTN_COPY;
            paste.Caption = Resource.Display.BTN_PASTE;
            mitsumoridisp.Caption = Resource.Display.BTN_MITSUMORIDISP;
            editsave.Caption = Resource.Display.BTN_OVERWRITE;
            view.Caption = Resource.Display.BTN_VIEW;
            filer.Caption = Resource.Display.BTN_FILTER_OFF;
            sort.Caption = Resource.Display.BTN_SORT_OFF;
            rowdispmode.Caption = Resource.Display.BTN_ROWDISP;
            defaultdisp.Caption = Resource.Display.BTN_DEFAULTDISP;
            allColDisp.Caption = Resource.Display.BTN_AZAINODISP;
            rirontiIshikimonokonkyoDisp.Caption = Resource.Display.BTN_RIRONISSIKIKONKYODISP;
            kakeritsuDisp.Caption = Resource.Display.BTN_KAKERITSUDISP;
            groupkeidisp.Caption = Resource.Display.BTN_GROUPKEIDISP;
            suryoTeikaikkatuDisp.Caption = Resource.Display.BTN_SURYORTTEIKAIKATSUDISP;
            rtReapplyview.Caption = Resource.Display.BTN_RTREAPPLY;
            standard.Caption = Resource.Display.BTN_STANDARD;
            lbuken.Caption = Resource.Display.BTN_LBUKEN;
            mbuken.Caption = Resource.Display.BTN_MBUKEN;
            sbuken.Caption = Resource.Display.BTN_SBUKEN;
            tabuken_sansyo.Caption = string.Format(Resource.Display.BTN_TABUKEN_SANSYO, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            mitsumoridisp.Caption = Resource.Display.BTN_MITSUMORIDISP;
            refgroup.Caption = Resource.Display.BTN_REFERENCE;
            genkashukei_sansyo.Caption = Resource.Display.BTN_GENKASHUKEI_SANSYO;
            calcgroup.Caption = Resource.Display.TXT_RTCALC;
            rtcalc_onoff.Caption = Resource.Display.TXT_RTCALCOFF;
            rtcalc.Caption = Resource.Display.BTN_RECALC;
            cellColor.Caption = Resource.Display.TXT_CELL_COLOR;
            meishoColorSelect.Caption = kakeritsuColorSelect.Caption = Resource.Display.BTN_SELECT_COLOR;
            meishoColorSet.Caption = kakeritsuColorSet.Caption = Resource.Display.BTN_SETTING_COLOR;
            meishoColorClear.Caption = kakeritsuColorClear.Caption = Resource.Display.BTN_COMMENT_COLOR_CLEAR;

            // セル色の凡例
            string meishoText = string.Empty;
            string rateText = string.Empty;
            // First throws InvalidOperationException if captionChangeList has no entry with
            // category 8650 and kind 2, so setWindowText depends on that entry existing.
            meishoText = CaptionChangeUtility.captionChangeList
                .First(x => x.CATEGORY_NO == 8650 && x.HANYO_MEISHO_KBN == 2).HANYO_NM;
            rateText = Resource.Display.TXT_RATE;

            // Template.FindName only finds parts after the template has been applied. If it has
            // not been applied yet, or the part name differs, the cast yields null and setting
            // Text throws.
            // A tool the ribbon has not shown yet (another tab, a minimised ribbon) has no template
            // applied; it is applied here so its parts are found now and by the later lookups.
            comFusenColor1.ApplyTemplate();
            comFusenColor2.ApplyTemplate();
            Infragistics.Windows.Ribbon.LargeToolCaptionPresenter meishoPresenter =
                comFusenColor1.Template.FindName("meishoColor", comFusenColor1) as Infragistics.Windows.Ribbon.LargeToolCaptionPresenter;
            meishoPresenter.Text = meishoText;
            Infragistics.Windows.Ribbon.LargeToolCaptionPresenter kakeritsuPresenter =
                comFusenColor2.Template.FindName("kakeritsuColor", comFusenColor2) as Infragistics.Windows.Ribbon.LargeToolCaptionPresenter;
            kakeritsuPresenter.Text = rateText;
        }
        #endregion

        #region このファイルで使用する関連メソッド

        /// <summary>
        /// Runs on a worker thread. isSimulationDataBgWork is true for the whole load. Wait blocks
        /// this worker thread, not the UI thread, until the asynchronous load ends, so progress 100
        /// is reported and IsDispOnly becomes false only after the data is in. If the task faults,
        /// Wait throws and the lines after it do not run.
        /// </summary>
        private void getSimulationDataBg_DoWork(object sender, DoWorkEventArgs e)
        {
            isSimulationDataBgWork = true;
            getSimulationDataBg.ReportProgress(0);
            getData_do_Bg().Wait();
            IsDispOnly = false;
            getSimulationDataBg.ReportProgress(100);
            isSimulationDataBgWork = false;
        }

        /// <summary>
        /// When the worker was started from the UI thread, BackgroundWorker raises this event on
        /// that thread, so touching statusProgress here is allowed. Only 0 and 100 are acted on.
        /// For 0 the bar is made Visible if it is Collapsed or Hidden; for 100 it is Collapsed. Any
        /// other percentage changes nothing.
        /// </summary>
        private void getSimulationDataBg_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if(e.ProgressPercentage == 100)
            {
                this.statusProgress.Visibility = Visibility.Collapsed;
            }
            if(e.ProgressPercentage == 0)
            {
                if(this.statusProgress.Visibility == Visibility.Collapsed || this.statusProgress.Visibility == Visibility.Hidden)
                {
                    this.statusProgress.Visibility = Visibility.Visible;
                }
            }
        }
        #endregion
    }
}
