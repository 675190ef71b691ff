/*
 * Shows a set of already searched estimate rows in a SpreadGrid window, either uchiwake rows or
 * meisai rows, and lets the user filter, sort, edit and start tanka or suryo simulations on them.
 * Each constructor fixes the mode in uchiMeiKbn and points the spread property at the matching
 * grid, and later handlers branch on that mode. The passed-in E010_MitsumoriCalculate is linked
 * back to this window. Ribbon captions come from setWindowText, and the filter and sort toggles
 * switch grid capabilities and captions in pairs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using GrapeCity.Windows.SpreadGrid.Design;
using BRATEFEN.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Model;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_020_ShiborikomiList.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_020_ShiborikomiList : KXamRibbonWindow
    {
        #region Propeties
        private const string COL_DELIMITER = "__";
        private const string SHOSU_ZERO = "0000";
        private const string PERIOD = ".";
        private const string BRACKET = "[";
        private const string EQUAL = "=";
        private const string SURYO = "Suryo";
        private const string TANKA = "Tanka";
        private const string TANKAKOTEI_FLG = "TankaKoteiFlg";
        #endregion

        #region 内訳表-見積 Propeties
        /// <summary>内訳・見積検索データ</summary>
        public IEnumerable<UdtUchiwakeSearchRet> uchiSearchRet { get; set; }
        /// <summary>
        /// Set only by the uchiwake constructor, so it stays null when the window is opened in
        /// meisai mode.
        /// </summary>
        public IList<VmUchiwakeSearchRet> vmUchiSearchRet { get; set; }
        private IEnumerable<UdtIOUchiwakeInf> orgUchiwakeKihon;
        private IEnumerable<UdtIOUchiwakeDetail> orgUchiwakeDetail;
        #endregion

        #region 明細書-見積 Propeties
        private IEnumerable<UdtMeisaiSearchRet> meiSearchRet { get; set; }
        /// <summary>
        /// Set only by the meisai constructor; null in uchiwake mode, mirroring vmUchiSearchRet.
        /// </summary>
        public IList<VmMeisaiSearchRet> vmMeiSearchRet { get; set; }
        private IEnumerable<UdtIOMeisaiInf> orgMeisaiKihon;
        private IEnumerable<UdtIOMeisaiDetail> orgMeisaiDetail;
        #endregion

        /// <summary>
        /// Refers to whichever of the two grids matches the mode. The font setup and
        /// setBackSpaceAction work through it, so it must be assigned before they run.
        /// </summary>
        private GC_CLIENT_CUSTOM.KSpreadGrid spread {
            get;
            set;
        }
        /// <summary>
        /// Chosen by the constructor overload, and read by the filter and sort handlers to decide
        /// which grid to change.
        /// </summary>
        public UCHIMEI_KBN uchiMeiKbn { get; set; }

        public E010_MitsumoriPanel mitPanel { get; set; }

        private E010_MitsumoriCalculate mitsumoriCalc { get; set; }

        private WsWriteMitsumoriPrm updateList { get; set; }

        private IEnumerable<UdtUchiwakeHaitaRet> UsingList { get; set; }

        private String beforeUchiwakeSu;
        private String afterUchiwakeSu;

        private String beforeUchiwakeTn;
        private String afterUchiwakeTn;

        private String beforeMeisaiSu;
        private String afterMeisaiSu;

        private String beforeMeisaiTn;
        private String afterMeisaiTn;

        private int? netTeiKbn;

        private bool tankaToitsuFlg;
        private bool isEditWithoutChar;

        IG_CLIENT_CUSTOM.KCalculationManager calcMng;
        private ReadOnlyCollection<CellRange> selRange;
        private IDictionary<string, E015_020_ShiborikomiList.typeSpreadInfo> spreadInfoDic;
        private bool isPaste = false;
        private List<E010_MitsumoriCommon.CustomReserve> customReserveList;

        private VmCustomInputUchiwake vmInputUchi { get; set; }
        private VmCustomInputMeisai vmInputMei { get; set; }
        private IEnumerable<UdtHanyoNameRet> udtHanyoNameRet { get; set; }
        private bool sortON_Flg { get; set; }

        public IList<VmUchiwakeSearchRet> vmSimUchiSearchRet { get; set; }
        public IList<VmMeisaiSearchRet> vmSimMeiSearchRet { get; set; }
        public long? simulationStartRowUchiwakeMeisaiNo { get; set; }
        public E010_MitsumoriCommon.SIMILATION_FUNC SimulationFunc { get; set; }
        internal E070_SimulationControl SimulationControl { get; set; }
        private DALRIVO_common dalrivo_common { get; set; }

        #region "コンストラクタ"
        /// <summary>
        /// Opens the window in uchiwake mode, with the rows from searchRetInfo.
        /// </summary>
        public E015_020_ShiborikomiList(E010_MitsumoriPanel Panel, IList<VmUchiwakeSearchRet> searchRetInfo, int? motoTeiKbn, E010_MitsumoriCalculate mitsumoriCalc, bool fusenClearFlg, bool tankaToitsuFlg, bool sortON_Flg)
        {
            this.InitializeComponent();
            this.vmUchiSearchRet = searchRetInfo;
            this.uchiMeiKbn = UCHIMEI_KBN.UCHIWAKE;
            this.mitPanel = Panel;
            this.netTeiKbn = motoTeiKbn;
            // Must come before the font change and setBackSpaceAction below, because both act on
            // spread. Until it is assigned, spread is null.
            this.spread = this.shiborikomiKekaUchiwake;
            this.mitsumoriCalc = mitsumoriCalc;
            this.tankaToitsuFlg = tankaToitsuFlg;

            // When fusenClearFlg is false, the whole edit group is hidden, including the clear
            // button.
            if (fusenClearFlg == false)
            {
                this.fileGroup.Visibility = System.Windows.Visibility.Collapsed;
            }

            //スプレッドのフォントを埋め込みフォントに変更
            this.spread.FontFamily = GaijiFont.EmbedFontFamily(Values.MITSUMORI_SPREAD_FONT_FAMILY);

            this.calcMng = new KCalculationManager();
            customReserveList = new List<E010_MitsumoriCommon.CustomReserve>();
            // Only the uchiwake input view model is created here, so vmInputMei stays null in this
            // mode.
            vmInputUchi = new VmCustomInputUchiwake();
            //スプレッドBackSpace設定
            setBackSpaceAction();

            // Changes the passed-in calculator object itself, so from here on its callWindow
            // refers to this window rather than to any earlier caller.
            this.mitsumoriCalc.callWindow = this;
            this.sortON_Flg = sortON_Flg;

            // Each simulation button gets its own command built around this window. Only
            // CommandParameter tells them apart, as tanka or suryo.
            tankaSimulation.Command = new E070_000_SimulationFunc(this);
            tankaSimulation.CommandParameter = E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_TANKA;

            suryoSimulation.Command = new E070_000_SimulationFunc(this);
            suryoSimulation.CommandParameter = E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_SURYO;
        }

        /// <summary>
        /// Meisai counterpart of the constructor above; the steps run in the same order, but with
        /// the meisai grid and view model.
        /// </summary>
        public E015_020_ShiborikomiList(E010_MitsumoriPanel Panel, IList<VmMeisaiSearchRet> searchRetInfo, int? motoTeiKbn, E010_MitsumoriCalculate mitsumoriCalc, bool fusenClearFlg, bool tankaToitsuFlg, bool sortON_Flg)
        {
            this.InitializeComponent();
            this.vmMeiSearchRet = searchRetInfo;
            this.uchiMeiKbn = UCHIMEI_KBN.MEISAI;
            this.mitPanel = Panel;
            this.netTeiKbn = motoTeiKbn;
            this.spread = this.shiborikomiKekaMeisai;
            this.mitsumoriCalc = mitsumoriCalc;
            this.tankaToitsuFlg = tankaToitsuFlg;

            if (fusenClearFlg == false)
            {
                this.fileGroup.Visibility = System.Windows.Visibility.Collapsed;
            }

            //スプレッドのフォントを埋め込みフォントに変更
            this.spread.FontFamily = GaijiFont.EmbedFontFamily(Values.MITSUMORI_SPREAD_FONT_FAMILY);

            this.calcMng = new KCalculationManager();
            customReserveList = new List<E010_MitsumoriCommon.CustomReserve>();
            // Only the meisai input view model is created, so vmInputUchi stays null in this mode.
            vmInputMei = new VmCustomInputMeisai();
            //スプレッドBackSpace設定
            setBackSpaceAction();

            this.mitsumoriCalc.callWindow = this;
            this.sortON_Flg = sortON_Flg;

            tankaSimulation.Command = new E070_000_SimulationFunc(this);
            tankaSimulation.CommandParameter = E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_TANKA;

            suryoSimulation.Command = new E070_000_SimulationFunc(this);
            suryoSimulation.CommandParameter = E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_SURYO;
        }
        #endregion


        /// <summary>
        /// BackSpaceキーで前のセルに移動できるように設定する。
        /// </summary>
        private void setBackSpaceAction()
        {
            // The setting is read once, at construction. Changing it later does not affect a
            // window that is already open.
            if (Properties.Settings.Default.ENV_BACKSPACE_MOVE_PREV)
            {
                // Binds Backspace to the grid's MovePrevious navigation command, so the key moves
                // to the previous cell instead of acting only as a plain delete key.
                this.spread.InputBindings.Add(new InputBinding(spread.NavigationCommands.MovePrevious,
                                                                   new KeyGesture(Key.Back)));
            }
        }

        /// <summary>
        /// Windowタイトルの設定
        /// </summary>
        public override void setWindowText()
        {
            //ウィンドウタイトル
            this.Title = Display.WIN_E015_020;

            //最上段の表示設定
            this.home.Caption = Display.MENU_HOME;


            //ファイル
            this.menu.Header = Display.TXT_MENU;
            // Two buttons close the window: the Close entry in the ribbon menu and the cancel
            // button, which also gets the BTN_CLOSE text.
            this.close.Caption = Display.BTN_CLOSE;
            this.uwagakiHozon.Caption = Display.BTN_OVERWRITE;

            //編集グループ
            this.fileGroup.Caption = Display.TXT_EDIT;
            //解除のみ
            this.clear.Caption = Display.BTN_COMMENT_COLOR_CLEAR;

            //表示グループ
            this.sortFilterGroup.Caption = Display.TXT_SORTFILTER;
            // The initial captions show the OFF state, which assumes both toggles start unchecked.
            // The Checked and Unchecked handlers swap the captions from then on.
            this.filterOnOff.Caption = Display.BTN_FILTER_OFF;
            this.sortOnOff.Caption = Display.BTN_SORT_OFF;

            //内訳書 UPATE
            this.update.Content = Display.BTN_UPDATE;

            //キャンセル
            this.cancel.Content = Display.BTN_CLOSE;

            //内訳再計算処理
            simulation.Caption = Display.BTN_SIMULATION;
            // The button text is set here, but the commands and their SIMILATION_FUNC parameters
            // are attached in the constructors.
            tankaSimulation.Content = Display.BTN_TANKA_SIMULATION;
            suryoSimulation.Content = Display.BTN_SURYO_SIMULATION;
            //新生機の為上書き保存を使用不可
            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.SINSEI_KIKAKU) {
                // Under the SINSEI_KIKAKU option code the overwrite-save button is disabled, so
                // saving through that ribbon entry is unavailable.
                this.uwagakiHozon.IsEnabled = false;
            }
        }

        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes without writing anything. Edits are not saved here.
            this.Close();
        }

        /// <summary>
        /// 閉じるボタン押下
        /// </summary>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// フィルタON
        /// </summary>
        private void filterOnOff_Checked(object sender, RoutedEventArgs e)
        {
            // The switch has no default branch, so a mode value other than these two changes no
            // grid, but the caption below is still updated.
            switch (this.uchiMeiKbn)
            {
                case UCHIMEI_KBN.UCHIWAKE:
                    this.shiborikomiKekaUchiwake.CanUserFilterColumns = true;
                    break;
                case UCHIMEI_KBN.MEISAI:
                    this.shiborikomiKekaMeisai.CanUserFilterColumns = true;
                    break;
            }
            // The caption follows the toggle's state, not the grid's, so the two stay in step only
            // while uchiMeiKbn holds one of the two handled values.
            this.filterOnOff.Caption = Display.BTN_FILTER_ON;
        }

        /// <summary>
        /// フィルタOFF
        /// </summary>
        private void filterOnOff_Unchecked(object sender, RoutedEventArgs e)
        {
            switch (this.uchiMeiKbn)
            {
                case UCHIMEI_KBN.UCHIWAKE:
                    this.shiborikomiKekaUchiwake.CanUserFilterColumns = false;
                    // Clearing the filter descriptions brings back every row that an active filter
                    // had hidden; turning off the permission alone would keep the rows hidden.
                    this.shiborikomiKekaUchiwake.FilterDescriptions.Clear();
                    // Sort order is reset only when sorting is also off. If sorting is still on,
                    // the user's chosen sort order is kept after the filter is removed.
                    if (!this.shiborikomiKekaUchiwake.CanUserSortColumns)
                    {
                        this.shiborikomiKekaUchiwake.SortDescriptions.Reset();
                    }
                    break;
                case UCHIMEI_KBN.MEISAI:
                    // Same steps as the uchiwake branch, applied to the meisai grid.
                    this.shiborikomiKekaMeisai.CanUserFilterColumns = false;
                    this.shiborikomiKekaMeisai.FilterDescriptions.Clear();
                    if (!this.shiborikomiKekaMeisai.CanUserSortColumns)
                    {
                        this.shiborikomiKekaMeisai.SortDescriptions.Reset();
                    }
                    break;
            }
            this.filterOnOff.Caption = Display.BTN_FILTER_OFF;
        }

        /// <summary>
        /// ソートON
        /// </summary>
        private void sortOnOff_Checked(object sender, RoutedEventArgs e)
        {
            // Only allows sorting by column; nothing is sorted until the user picks a column.
            // Existing sort descriptions are reset in the filter-off handler, and only when
            // sorting is off there.
            switch (this.uchiMeiKbn)
            {
                case UCHIMEI_KBN.UCHIWAKE:
                    this.shiborikomiKekaUchiwake.CanUserSortColumns = true;
                    break;
                case UCHIMEI_KBN.MEISAI:
                    this.shiborikomiKekaMeisai.CanUserSortColumns = true;
                    break;
            }
            this.sortOnOff.Caption = Display.BTN_SORT_ON;
        }
    }
}
