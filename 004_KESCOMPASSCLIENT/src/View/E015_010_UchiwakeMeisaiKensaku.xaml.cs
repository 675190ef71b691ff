/*
 * The constructor prepares a search screen with two result grids, uchiwakeData and meisaiData, and
 * two further grids, tankaToitsuUchiwake and tankaToitsuMeisai. It starts with empty result lists,
 * default conditions and empty character collections, then applies one shared font and plain row
 * styling to the grids. It then hides tabs or fields according to the owning panel's system type
 * and can bind Backspace to move to the previous cell. The private properties below hold search
 * keys, results, selected rows, modes and flags. They are declared for use as shared state across
 * the rest of the partial class.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using Infragistics.Windows.Ribbon;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_010_UchiwakeMeisaiKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku
    {
        #region コンストラクタ
        /// <summary>
        /// The panel is passed to the base constructor before this body runs, and is also kept in
        /// mPanel for this class's own use.
        /// </summary>
        public E015_010_UchiwakeMeisaiKensaku(E010_MitsumoriPanel mPanel)
            : base(mPanel)
        {
            // InitializeComponent must run first, because every named control used below, such as
            // uchiwakeData or shiborikomiTab, is null until the XAML has been loaded.
            InitializeComponent();

            this.mPanel = mPanel;
            // Both result lists start as empty lists rather than null, so code that enumerates
            // them before any search finds zero rows instead of failing.
            uchiSearchRet = new List<UdtUchiwakeSearchRet>();
            meiSearchRet = new List<UdtMeisaiSearchRet>();

            // The flag starts as true, so the search conditions count as changed from the moment
            // the screen is built.
            JokenChangeFlg = true;

            // settingDefaltJyoken is called before the three observable collections below are
            // created, so at that point those properties are still null.
            settingDefaltJyoken();

            // These three collections are created empty here and are replaced only by assignment
            // elsewhere, since they have private setters.
            searchMojiRetsuUpper = new ObservableCollection<UdtUchiwakeMeisaiSearchMoji>();
            searchMojiRetsuLower = new ObservableCollection<UdtUchiwakeMeisaiSearchMoji>();
            chikanMojiRetsuLower = new ObservableCollection<UdtUchiwakeMeisaiSearchMoji>();


            // The embedded font family is built once and the same instance is assigned to all four
            // grids, so they all draw text with the same face.
            var ff = GaijiFont.EmbedFontFamily(Values.MITSUMORI_SPREAD_FONT_FAMILY);
            uchiwakeData.FontFamily = ff;
            meisaiData.FontFamily = ff;
            tankaToitsuUchiwake.FontFamily = ff;
            tankaToitsuMeisai.FontFamily = ff ;

            // アーキ対応により罫線の表示を解除
            uchiwakeData.AlternatingRows.Clear();
            // After both calls, the uchiwakeData and meisaiData grids have no alternating row
            // style left, so every row is drawn alike.
            meisaiData.AlternatingRows.Clear();

            // taishoKaisoKbn begins at 1 for every new screen, whatever the system type.
            taishoKaisoKbn = 1;

            // Only EXEC and ESTIMATE change the layout. For any other system type, no case matches
            // and every control keeps its XAML visibility.
            switch (MitPanel.SystemType)
            {
                // 実行予算の場合
                case SystemType.EXEC:
                    // 打分検索で使用しない項目を非表示
                    uchiwakeShiwake.Visibility = Visibility.Collapsed;
                    // In EXEC mode, the four controls uchiwakeShiwake, meisaiShiwake, sonotaMeisho
                    // and haijoSelect are collapsed, so they take no layout space. They are not
                    // merely hidden.
                    meisaiShiwake.Visibility = Visibility.Collapsed;
                    sonotaMeisho.Visibility = Visibility.Collapsed;
                    haijoSelect.Visibility = Visibility.Collapsed;
                    break;
                // 見積の場合
                case SystemType.ESTIMATE:
                    // 使用しないタブを非表示
                    shiborikomiTab.Visibility = Visibility.Collapsed;
                    // In ESTIMATE mode, the three tabs shiborikomiTab, tankaToitsuTab and
                    // tankaJidoSetTab are collapsed, while the controls collapsed in EXEC mode
                    // stay visible.
                    tankaToitsuTab.Visibility = Visibility.Collapsed;
                    tankaJidoSetTab.Visibility = Visibility.Collapsed;
                    break;
            }

            // The setting is read once, when the screen is built. Changing it later has no effect
            // on a screen that is already open.
            if (Properties.Settings.Default.ENV_BACKSPACE_MOVE_PREV)
            {
                // When the setting is on, Backspace runs each grid's own MovePrevious navigation
                // command. This binding is added to meisaiData and uchiwakeData only, not to the
                // two tankaToitsu grids.
                meisaiData.InputBindings.Add(new InputBinding(meisaiData.NavigationCommands.MovePrevious, new KeyGesture(Key.Back)));
                uchiwakeData.InputBindings.Add(new InputBinding(uchiwakeData.NavigationCommands.MovePrevious, new KeyGesture(Key.Back)));
            }
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// 検索条件
        /// </summary>
        private WsUchiwakeMeisaiSearchKey searchJyoken { get; set; }

        /// <summary>
        /// 検索条件チェック（フラグ管理）
        /// </summary>
        private List<VmUchiMeiKensakuJyoken> jyokenCheck { get; set; }

        /// <summary>
        /// その他の条件（フラグ管理）
        /// </summary>
        private List<VmUchiMeiKensakuJyoken> sonotaJyoken { get; set; }

        /// <summary>
        /// 登録日条件（Fromの日付）
        /// </summary>
        private UdtUchiwakeMeisaiSearchDate fromDateJyoken { get; set; }

        /// <summary>
        /// 登録日条件（Toの日付）
        /// </summary>
        private UdtUchiwakeMeisaiSearchDate toDateJyoken { get; set; }

        /// <summary>
        /// 科目細目条件
        /// </summary>
        private List<UdtShumokuKamokuSaimokuPrm> kamokuSaimokuJyoken { get; set; }

        /// <summary>
        /// 虫食い文字条件
        /// </summary>
        private List<UdtUchiwakeMeisaiSearchMoji> searchMojiInputList { get; set; }

        /// <summary>
        /// 明細一括変更の検索条件
        /// </summary>
        public WsMeisaiIkatsuSearchKey ikatsuSearchJyoken { get; set; }

        /// <summary>
        /// 明細一括変更の検索条件チェック（フラグ管理）
        /// </summary>
        private List<VmUchiMeiKensakuJyoken> ikatsuJyokenCheck { get; set; }

        /// <summary>
        /// 明細の変更パターン
        /// </summary>
        private WsMeisaiIkatsuSearchKey.SEARCHKBN meisaiIkatsuKbn { get; set; }

        /// <summary>
        /// 打分検索のGridの内容
        /// </summary>
        private IEnumerable<UdtUchiwakeSearchRet> uchiSearchRet { get; set; }

        /// <summary>
        /// 明細検索のGridの内容
        /// </summary>
        private IEnumerable<UdtMeisaiSearchRet> meiSearchRet { get; set; }

        /// <summary>
        /// 画面上で選択されている行の打分情報
        /// </summary>
        private UdtUchiwakeSearchRet searchRetUchiwakeData { get; set; }

        /// <summary>
        /// 画面上で選択されている行の明細情報
        /// </summary>
        private UdtMeisaiSearchRet searchRetMeisaiData { get; set; }

        /// <summary>
        /// 検索条件変更フラグ
        /// </summary>
        public bool JokenChangeFlg { get; set; }

        /// <summary>
        /// 登録範囲選択モード
        /// </summary>
        private MODE myMode { get; set; }

        /// <summary>
        /// タブの入力状態
        /// </summary>
        private MODE tabMode { get; set; }

        /// <summary>
        /// 単価統一タブの画面表示モード
        /// </summary>
        private MODE tankaDispMode { get; set; }

        /// <summary>
        /// ESCテキストボックスに表示する虫食い文字配列上段
        /// </summary>
        private ObservableCollection<UdtUchiwakeMeisaiSearchMoji> searchMojiRetsuUpper { set; get; }

        /// <summary>
        /// ESCテキストボックスに表示する虫食い文字配列下段
        /// </summary>
        private ObservableCollection<UdtUchiwakeMeisaiSearchMoji> searchMojiRetsuLower { set; get; }

        /// <summary>
        /// 置換用ESCテキストボックスに表示する虫食い文字配列下段
        /// </summary>
        private ObservableCollection<UdtUchiwakeMeisaiSearchMoji> chikanMojiRetsuLower { set; get; }

        /// <summary>
        /// 打分・明細グリッドでのキー操作中か
        /// </summary>
        private bool tabMouseDownFlg { set; get; }

        /// <summary>
        /// データグリッド内で表示するコメントリスト
        /// </summary>        
        private IEnumerable<UdtCommentColor> commentColorList { get; set; }

        /// <summary>
        /// 先行、積算リストで使用中のデータリスト
        /// </summary>
        private IEnumerable<UdtUchiwakeHaitaRet> UsingList { get; set; }

        /// <summary>
        /// チェック処理を行うかどうのフラグ
        /// </summary>
        private int taishoKaisoKbn { get; set; }

        /// <summary>
        /// 元請区分のリスト
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> motoTeiKbnList { get; set; }

        /// <summary>
        /// 自分を親に持つパネル
        /// </summary>
        private E010_MitsumoriPanel mPanel { get; set; }

        /// <summary>
        /// 画面表示用打分検索返却データ
        /// </summary>
        private IList<VmUchiwakeSearchRet> vmUchiSearchRet { get; set; }

        /// <summary>
        /// 画面表示用明細検索返却データ
        /// </summary>
        private IList<VmMeisaiSearchRet> vmMeiSearchRet { get; set; }

        /// <summary>
        /// 比較済み打分・明細検索返却データ
        /// </summary>
        private ObservableCollection<VmHikakuSearch> hikakuSearchList { get; set; }

        /// <summary>
        /// 表示中の打分明細の種類
        /// </summary>
        private UCHIMEI_KBN uchiMeiKbn { get; set; }

        /// <summary>
        /// 集計クラス
        /// </summary>
        public E010_MitsumoriCalculate mitsumoriCalc { get; set; }

        /// <summary>
        /// 打分行の各列の値が保持されているクラス
        /// </summary>
        private VmUchiwakeCalc uchiKesanClass { get; set; }

        /// <summary>
        /// 明細行の各列の値が保持されているクラス
        /// </summary>
        private VmMeisaiCalc meiKesanClass { get; set; }

        /// <summary>
        /// 鳥瞰図データの並び順切り替え用フラグ
        /// </summary>
        private bool sortON_Flg { get; set; }

        /// <summary>
        /// 入出力用打分情報
        /// </summary>
        private IEnumerable<UdtIOUchiwakeInf> IOUchiwakeInfData { get; set; }

        /// <summary>
        /// 入出力用明細情報
        /// </summary>
        private IEnumerable<UdtIOMeisaiInf> IOMeisaiInfData { get; set; }

        /// <summary>
        /// 一覧表示用．
        /// </summary>
        private ObservableCollection<VmCheckList> multipleChkList = new ObservableCollection<VmCheckList>();

        /// <summary>
        /// This field is created by its initializer, which runs before the constructor body, so it
        /// is never null inside the constructor. It is a separate collection from multipleChkList.
        /// </summary>
        private ObservableCollection<VmCheckList> multipleChkListDALRIVO = new ObservableCollection<VmCheckList>();

        /// <summary>
        /// The single-selection check list is also created empty at declaration. Like the two lists
        /// above it, it is a readonly-in-practice field only in the sense that no code shown here
        /// replaces it.
        /// </summary>
        private ObservableCollection<VmCheckList> singleChkList = new ObservableCollection<VmCheckList>();

        #endregion
    }
}
