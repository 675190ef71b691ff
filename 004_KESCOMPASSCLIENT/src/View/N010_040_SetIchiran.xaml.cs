/*
 * Window that edits a summary table through the VmSokatsuHyo view model it receives; the
 * constructor binds that model as DataContext and swaps in empty row collections before any screen
 * logic runs. Derived properties turn the mototeiList sequence into header and main-grid sizes and
 * last indexes, and fixed constants name the grid rows, columns, numeric limits, display formats
 * and cell colours. saveTouMainSpread flattens every SokatsuHeiKg group into one row per line
 * detail, filling each row's keys and amount from the group, and numbering rows by group position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Windows.Media;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using GC_CLIENT_CUSTOM;
using Microsoft.Win32;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class N010_040_SetIchiran : KXamRibbonWindow
    {
        #region Constructor
        public N010_040_SetIchiran(
            VmSokatsuHyo vm)
        {
            this.InitializeComponent();

            // The passed model is shared rather than copied, so the collection replacements below
            // are visible to the caller that owns it.
            this.viewModel = vm;

            this.DataContext = viewModel;

            // Replaces any existing list with an empty one, so rows the caller had put here are
            // dropped when the window opens.
            this.viewModel.SokatsuHeiUchiKgList = new ObservableCollection<UdtSokatsuHeiUchiKg>();

            this.viewModel.SokatsuHeiretsuList = new ObservableCollection<UdtSokatsuHeiretsu>();
        }
        #endregion


        #region Variable
        /// <summary>
        /// 設定画面ViewModel
        /// </summary>
        private VmSokatsuHyo viewModel { get; set; }

        /// <summary>
        /// 差額列を表示するかのフラグ
        /// TrueならHeaderのC列と、MainのN列に表示する
        /// </summary>
        private Boolean shouldDispSagaku { get; set; }

        /// <summary>
        /// 総計を表示するかのフラグ
        /// TrueならMainの一番下の行に総計を表示する。(表で"総計行"が表示される)
        /// </summary>
        public Boolean shouldDispGokei { get; set; }

        private Boolean updateFlg { get; set; }

        /// <summary>
        /// 画面表示が完了したか
        /// 真ならば表示完了
        /// </summary>
        private Boolean isLoaded { get; set; }

        /// <summary>
        /// 面積区分VMリスト
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> mensekiKbnList { get; set; }

        /// <summary>
        /// 経費レベルVMリスト
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> keiLevelList { get; set; }

        /// <summary>
        /// Mainの行(列)(Header)に表示する明細数
        /// </summary>
        private readonly static int MOTOTEI_COUNT;

        /// <summary>
        /// [工種別表(総括表)登録]で[差額を表示するか]が真になったときに、
        /// 工事概要総括表設定の明細１、明細２に表示する値
        /// </summary>
        private readonly static int WHEN_DISP_SAGAKU;

        /// <summary>
        /// [工事概要総括表設定]の[明細1、明細2]に入る値(明細種類区分)
        /// </summary>
        private readonly static int MOTOTEI_KBN_SAGAKU;

        /// <summary>
        /// 列ヘッダ表示項目の表示する要素のリスト
        /// </summary>
        private IEnumerable<int?> mototeiList { get; set; }

        /// <summary>
        /// 差額が削除されたか
        /// </summary>
        private Boolean isDeletedSagaku { get; set; }

        /// <summary>
        /// [列ヘッダ表示項目] - 添え字の上限
        /// </summary>
        private int headerLastSubscript
        {
            // Equals -1 when mototeiList is null, so loops bounded by this index run zero times.
            get { return this.dispHeaderCount - 1; }
        }

        /// <summary>
        /// [列ヘッダ表示項目]の要素数
        /// </summary>
        private int dispHeaderCount
        {
            get
            {
                // Count() enumerates mototeiList on every read, and a null list counts as zero.
                if (this.mototeiList != null)
                {
                    return this.mototeiList.Count();
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// [Main]の列数
        /// </summary>
        private int dispMainCount
        {
            get
            {
                if (this.mototeiList != null)
                {
                    // Main-grid width is the header item count plus three; for example 10 header
                    // items give 13 columns, and mainLastSubscript then gives 12.
                    return this.mototeiList.Count() + 3;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// [Main表示項目] - 添え字の上限
        /// </summary>
        private int mainLastSubscript
        {
            get { return this.dispMainCount - 1; }
        }

        /// <summary>
        /// Lower and upper bounds allow twelve integer digits and four decimal places.
        /// </summary>
        private readonly static decimal DEC_MIN_VALUE = -999999999999.9999M;

        private readonly static decimal DEC_MAX_VALUE = 999999999999.9999M;

        private const double HEADER_DEFAULT_COLUMN_WIDTH = 150.0;

        /// <summary>
        /// Tou number 0 is what saveTouMainSpread writes into the leading total row of each group.
        /// </summary>
        private const int GOKEI_TOU_NO = 0;

        /// <summary>
        /// Row indexes 0 to 7 of the header grid, in display order.
        /// </summary>
        private const int ROW_INDEX_UCHIWAKESHO_KG = 0;

        private const int ROW_INDEX_TITLE = 1;

        private const int ROW_INDEX_MENSEKI_TYPE = 2;

        private const int ROW_INDEX_MENSEKI = 3;

        private const int ROW_INDEX_KOJI_GENKA = 4;

        private const int ROW_INDEX_ARARIEKI = 5;

        private const int ROW_INDEX_ARARIRITSU = 6;

        private const int ROW_INDEX_KOJI_KAKAKU = 7;

        /// <summary>
        /// Column indexes belong to different grids, which is why several share the value 0 or 3.
        /// </summary>
        private const int COLUMN_INDEX_HEADER_SUM = 0;

        private const int COLUMN_INDEX_KEI_LEVEL = 0;

        private const int COLUMN_INDEX_KEI_LEVEL_TXT = 1;

        private const int COLUMN_INDEX_KOKOMKU = 2;

        private const int COLUMN_INDEX_KINGAKU = 3;

        private const int COLUMN_INDEX_SAGAKU = 13;

        private const int COLUMN_INDEX_MAIN_SUM = 3;

        private const int COL_INDEX_HEADER = 0;

        private const int LENGTH_TEXT = 1024;

        /// <summary>
        /// Percentage bounds allow four integer digits and two decimal places.
        /// </summary>
        private readonly static decimal PERCENT_MAX_VALUE = 9999.99M;

        private readonly static decimal PERCENT_MIN_VALUE = -9999.99M;

        public const string BASE_FORMAT_B = ",,,-,";
        /// <summary>
        /// The money format is the digit pattern followed by the BASE_FORMAT_B suffix.
        /// </summary>
        private const string MONEY_FORMAT = "###,###,###,##0.####" + BASE_FORMAT_B;

        /// <summary>
        /// Cell background brushes, each parsed from a hex colour string when the window instance
        /// is created.
        /// </summary>
        private SolidColorBrush EditableColor = new SolidColorBrush((Color)new ColorConverter().ConvertFrom("#FAFAFA"));
        private SolidColorBrush DisabledColor = new SolidColorBrush((Color)new ColorConverter().ConvertFrom("#CFE2D4"));
        private SolidColorBrush KeiColor = new SolidColorBrush((Color)new ColorConverter().ConvertFrom("#B8F28C"));

        private const string PERCENT_FORMAT_DISPLAY = "###,###,###,##0.##,,%,-,%";

        /// <summary>
        /// 右クリックメニュー
        /// </summary>
        public static readonly RoutedCommand AddTotal = new RoutedCommand();

        /// <summary>
        /// Static, so one command object per context-menu action is shared by every instance of
        /// this window.
        /// </summary>
        public static readonly RoutedCommand AddComment = new RoutedCommand();

        public static readonly RoutedCommand Delete = new RoutedCommand();

        public static readonly RoutedCommand Up = new RoutedCommand();

        public static readonly RoutedCommand Down = new RoutedCommand();

        /// <summary>
        /// 「（控除項目の）積算書上の表記.内訳書の控除項目」のリスト
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> allList { get; set; }

        /// <summary>
        /// Excelファイルのフルパス
        /// </summary>
        private String createdFullFileName { get; set; }

        /// <summary>
        /// Excelファイル名
        /// </summary>
        private String createdFileName { get; set; }
        #endregion


        /// <summary>
        /// Fills window, button, menu and tooltip captions from Resource.Display, so the text shown
        /// depends only on the resource set and not on the XAML.
        /// </summary>
        public override void setWindowText()
        {
            //タイトル
            this.Title = Resource.Display.WIN_N010_040;

            //ラベル
            this.sagakuLbl.Content = Resource.Display.TXT_SAGAKU;
            this.sagakuLeft.Content = Resource.Display.TXT_RIGHT_LEFT;
            this.sagakuMid.Content = Resource.Display.TXT_LEFT_RIGHT;
            this.sagakuRight.Content = Resource.Display.TXT_INIJI_SHINAI;
            this.arariekiEdit.Content = Resource.Display.TXT_ARARIEKI_INPUT;
            this.kojiKakakuEdit.Content = Resource.Display.TXT_KOJIKAKAKU_INPUT;
            this.up.Content = Resource.Display.TXT_UPSIGN;
            this.down.Content = Resource.Display.TXT_DOWNSIGN;
            this.preview.Content = Resource.Display.BTN_PREVIEW;
            this.excelOutput.Content = Resource.Display.BTN_EXCEL_OUTPUT;
            this.kojiGaiyo.Content = Resource.Display.BTN_KOJIGAIYO;
            this.previous.Content = Resource.Display.BTN_PREVIOUS;
            this.save.Content = Resource.Display.BTN_TMP_SAVE;
            this.cancel.Content = Resource.Display.BTN_CLOSE;

            //右クリックメニュー
            this.delete.Header = Resource.Display.TXT_LINE_DELETE;
            this.addTotal.Header = Resource.Display.BTN_ADD_ROW_KEI; // "小計行の追加";
            this.addComment.Header = Resource.Display.TXT_KUHAKUGYO_SONYU; // "空白行の挿入";

            //ツールチップ
            this.oneAtWhole.Content = Resource.Display.TXT_ONE_AT_WHOLE;
            this.toEach.Content = Resource.Display.TXT_TO_EACH;
        }
        #region cancel_Click
        /// <summary>
        /// [閉じる]ボタンの処理です。
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
            return;
        }
        #endregion

        /// <summary>
        /// 「保存」ボタン押下時の処理
        /// （工種別表設定画面用のメソッド）
        /// </summary>
        private IEnumerable<UdtSokatsuTouUchiKg> saveTouMainSpread()
        {
            // Starts empty and is rebuilt as a new array on every group, so its length grows by
            // each group's line-detail count.
            IEnumerable<UdtSokatsuTouUchiKg> returnData = new List<UdtSokatsuTouUchiKg>();
            int mototeiCount = 0; // 明細数

            // Counts groups rather than rows, and ends up in DISP_NO, so all rows of one group
            // share one number.
            int count = 0; // 先頭に(合計)を含む総表行数
            int rowCount; // 総表の行数

            foreach (var x in this.viewModel.SokatsuHeiKg)
            {
                UdtSokatsuTouUchiKg[] addArr;

                // 明細1,明細2が表示されることが決まっているので、+2は不要
                rowCount = x.LineDetail.Count();

                // One copy of the group's TouUchiKg per line detail, made through
                // CommonUtility.DeepCopy.
                addArr = Enumerable.Range(1, rowCount)
                    .Select(i => CommonUtility.DeepCopy(x.TouUchiKg))
                    .ToArray();

                // 行追加
                returnData = returnData.Concat(addArr).ToArray();

                // Despite its name, this holds the total rows appended so far.
                mototeiCount = returnData.Count();

                // Selects the rows just appended; with groups of 3 and 2 details, the second pass
                // has a total of 5 and skips 3, giving rows 3 and 4.
                List<UdtSokatsuTouUchiKg> addList = returnData.Skip(mototeiCount - rowCount).ToList();

                //KingakuListは工種別表設定画面で作っていないので、
                //「明細1」と「明細2」両方にKingakuListを振り分けられていると思っていたら大間違い。
                //明細１or明細２に紐つくKingakuListだけで、もう片方は元のSOKATSU_UCHIWAKE_KG（添え字）を引っ張ってくる。
                int cnt = 0;

                // cnt pairs each appended row with the LineDetail or KingakuList entry at the same
                // position.
                foreach (UdtSokatsuTouUchiKg ad in addList)
                {
                    // Every row in a group is copied from the same TouUchiKg, so the whole group
                    // takes the same branch.
                    if (ad.SOKATSU_TOU_UCHIWAKE_NO != null)
                    {
                        // ElementAt throws if LineDetail is shorter than the rows appended, but
                        // both come from the same count here.
                        ad.SOKATSU_UCHIWAKE_KG = x.LineDetail.ElementAt(cnt).SOKATSU_UCHIWAKE_KG;
                        // ここにいるのは先頭の合計以外明細
                        ad.SOKATSU_TOU_NO = x.LineDetail.ElementAt(cnt).SOKATSU_TOU_NO;
                        // Written only after this test has been checked for this row, so it does
                        // not affect the branch taken.
                        ad.SOKATSU_TOU_UCHIWAKE_NO = x.LineDetail.ElementAt(cnt).SOKATSU_TOU_UCHIWAKE_NO;
                    }
                    else
                    {
                        // 先頭の合計にきたら 
                        ad.SOKATSU_UCHIWAKE_KG = x.KingakuList.ElementAt(cnt);
                        // KingakuList must have at least rowCount entries, or ElementAt throws.
                        ad.SOKATSU_TOU_NO = 0;
                        ad.SOKATSU_TOU_UCHIWAKE_NO = null;
                    }
                    // With groups of 3 and 2 details, the first three rows get DISP_NO 0 and the
                    // next two get 1.
                    ad.DISP_NO = count;

                    cnt++;
                }
                count++;
            }
            return returnData;
        }
    }
}
