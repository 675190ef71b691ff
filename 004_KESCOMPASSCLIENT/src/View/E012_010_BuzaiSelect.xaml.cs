/*
 * A dockable tool pane for choosing materials: it holds the full material list, a filtered list,
 * tree data, search conditions and the current selection, and it keeps window layout in
 * application settings. The constructor sets captions from resources, resets flags and hooks the
 * closing, selection, activation and resize events. Every close attempt goes through preClosing:
 * unless MitWinCloseFlg is set it asks showSaveMessageBox whether to close, records layout and
 * display settings, and clears the pane's rate state only when the close really goes ahead. Resize
 * events record the normal-state size or restore a stored one. SetteikakeritsuNM copies rate names
 * from estimate detail rows onto the material list.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using System.Threading.Tasks;
using System.Collections.Generic;
using DObj = K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using Model = K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using KModel = SYMETEC_COMMON_LIB.DataObject.ViewModel;
using UserType = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Resource = K_ESCOMPASS_CLIENT.Resource;
using Util = K_ESCOMPASS_CLIENT.Utility;
using Infragistics.Windows.DockManager;
using System.Windows.Controls;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E012_010_BuzaiSelect.xaml の相互作用ロジック
    /// </summary>
    public partial class E012_010_BuzaiSelect : PaneToolWindow
    {
        #region 定数
        /// <summary>
        /// カラム初期幅
        /// </summary>
        private const int DEFAULT_SINGL_BTN_CLICK_WIDTH = 35;
        /// <summary>
        /// One default width per material list column, following the naming of the first constant,
        /// whose summary covers the whole group.
        /// </summary>
        private const int DEFAULT_TEIKAKE_CODE_COL_WIDTH = 60;
        private const int DEFAULT_TEIKAKE_RT_COL_WIDTH = 100;
        private const int DEFAULT_BUZAI_NM_COL_WIDTH = 150;
        private const int DEFAULT_KIKAKU_NM_COL_WIDTH = 150;
        private const int DEFAULT_TANI_NM_COL_WIDTH = 30;
        private const int DEFAULT_UWAGAKI_KBN_COL_WIDTH = 30;
        private const int DEFAULT_TANKA_COL_WIDTH = 70;
        private const int DEFAULT_KIJUN_TANKA_COL_WIDTH = 100;
        private const int DEFAULT_TEIKA_COL_WIDTH = 70;
        private const int DEFAULT_TEIKA_RT_COL_WIDTH = 100;
        private const int DEFAULT_BUGAKARI_COL_WIDTH = 100;
        private const int DEFAULT_KOHI_SHUBETSU_NM_COL_WIDTH = 100;
        private const int DEFAULT_NM_CODE_COL_WIDTH = 100;
        private const int DEFAULT_NM_BUNRUI_CD_COL_WIDTH = 100;
        private const int DEFAULT_NM_BUNRUI_COL_WIDTH = 100;
        private const int DEFAULT_TYOTATSU_BUNRUI_CD_COL_WIDTH = 100;
        private const int DEFAULT_TYOTATSU_BUNRUI_COL_WIDTH = 100;
        private const int DEFAULT_MAKER_NM_COL_WIDTH = 0;
        private const int DEFAULT_MEISAI_COMMENT_COL_WIDTH = 100;
        private const int DEFAULT_SONOTA_COL_WIDTH = 60;
        private const int DEFAULT_HYOJUN_COL_WIDTH = 100;
        #endregion

        /// <summary>
        /// 部材情報（元のデータ）
        /// </summary>
        public IEnumerable<UserType.UdtReadBuzaiListRet> buzaiIchiranInf = null;

        /// <summary>
        /// 部材情報（絞り込んだデータ）
        /// </summary>
        private IEnumerable<UserType.UdtReadBuzaiListRet> buzaiIchiranHyoji = null;

        #region プロパティ
        /// <summary>
        /// 部材一覧のソース
        /// </summary>
        private IEnumerable<UserType.UdtReadBuzaiTreeRet> buzaiTreeData { get; set; }

        /// <summary>
        /// 部材一覧ツリーの部材階層保存用（初期化時のみ使う、部材特定検索用）
        /// </summary>
        private KModel.VmTree<UserType.UdtReadBuzaiTreeRet> allBuzaiTree { get; set; }

        /// <summary>
        /// 検索条件
        /// </summary>
        private K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmBuzaiSearchJyoken jyoken { get; set; }

        /// <summary>
        /// 検索結果
        /// </summary>
        private IList<UserType.UdtReadBuzaiListRet> searchKeka { get; set; }

        /// <summary>
        /// 物件情報
        /// </summary>
        private UserType.UdtBukenInf bukenInf { get; set; }

        /// <summary>
        /// 選択中の部材 部材明細情報KEY
        /// </summary>
        private DObj.DObjBuzaiMeisaiKey buzaiKey { get; set; }

        /// <summary>
        /// 選択中の部材一式データ
        /// </summary>
        private DObj.DObjSelectBuzaiData selectBuzai { get; set; }

        /// <summary>
        /// 見積書に明細の表示単位(ウワガキ付け等）が変更された
        /// </summary>
        private bool propertyChengeFlg { get; set; }

        /// <summary>
        /// 呼び出し元からの部材明細情報の設定
        /// </summary>
        private DObj.DObjBuzaiMeisaiKey meisaiKey { get; set; }

        /// <summary>
        /// 部材選択画面初期化完了したか
        /// </summary>
        public bool IsInitedFlg { get; set; }

        /// <summary>
        /// 見積書Panel
        /// </summary>
        public E010_MitsumoriPanel MitPanel { get; set; }

        /// <summary>
        /// １回目のMDIを閉じるのをキャンセルする処理か
        /// </summary>
        public bool MitWinFirstFlg { get; set; }

        /// <summary>
        /// MDIを閉じる
        /// </summary>
        public bool MitWinCloseFlg { get; set; }

        /// <summary>
        /// 部材選択ウィンドウの親オーナー
        /// </summary>
        public Window OwnerWin { get; set; }
        /// <summary>
        /// 部材選択ウィンドウを初めて表示
        /// </summary>
        public bool IsFirstShowFlg { get; set; }

        /// <summary>
        /// 初期化の状況
        /// </summary>
        private INIT_STATE InitStatus { get; set; }

        /// <summary>
        /// 指定した構造No
        /// </summary>
        private int? BuzaiTokuteiKaisoNo { get; set; }

        /// <summary>
        /// 部材特定のツリーアイテム
        /// </summary>
        private KModel.VmTree<UserType.UdtReadBuzaiTreeRet> BuzaiTokuteiItem { get; set; }

        /// <summary>
        /// 部材特定が設定されているか
        /// </summary>
        private bool IsBuzaiTokutei { get; set; }

        /// <summary>
        /// 状態最大化時のWindowState保存用
        /// </summary>
        private WindowState OldWindowState { get; set; }

        /// <summary>
        /// 表示列をを戻したか
        /// </summary>
        private bool hyojiretuModosuFlg { get; set; }

        #endregion プロパティ

        #region 選択された部材の情報を送る
        /// <summary>
        /// 部材一覧の選択アイテム
        /// </summary>
        public object SelectedItem { get { if (buzaiList == null) { return null;} return buzaiList.SelectedItem; } }

        /// <summary>
        /// 部材一覧ツリーの選択アイテムのイベント変更中フラグ
        /// </summary>
        private bool IsBuzaiTreeSelectedItemChangedRun
        {
            // Returns only the stored flag; the nesting count below never affects what is read.
            get { return _IsBuzaiTreeSelectedItemChangedRun; }
            // Works as a nesting counter, not a plain flag. Example from false: set true gives
            // flag true; set true again raises the count to 1; set false lowers the count to 0 and
            // the flag stays true; a second set false finally clears it. Only the outermost
            // opposite assignment changes the flag.
            set
            {
                if (_IsBuzaiTreeSelectedItemChangedRun != value)
                {
                    // With no pending repeats, the new value really takes effect.
                    if (_isBuzaiTreeCount == 0)
                    {
                        _IsBuzaiTreeSelectedItemChangedRun = value;
                    }
                    else
                    {
                        // A pending repeat absorbs this opposite assignment, so the flag keeps its
                        // current value.
                        _isBuzaiTreeCount--;
                    }
                }
                else
                {
                    // Assigning the value the flag already has is counted, so one later opposite
                    // assignment is swallowed for each of these.
                    _isBuzaiTreeCount++;
                }
            }
        }
        /// <summary>
        /// Count of same-value assignments still waiting to be matched; starts at 0 and never goes
        /// below 0, because it is only decremented when positive.
        /// </summary>
        private int _isBuzaiTreeCount;
        private bool _IsBuzaiTreeSelectedItemChangedRun;

        #endregion
            #region 定数
        private bool isTeishutsuKakeritsuNmChanged { get; set; }

        //見積PANEL上で変更された定率のコード(そのほかの表示変更は別のメソッドで保存される)
        private Dictionary<string, string> changedTeiKakeCd { get; set; }

        //以下変更された定率の名称をスプレッドの購読者処理で設定しているので、基に戻すために用意しているだけ
        private Dictionary<string, string> teiKakeNmBuffer { get; set; }

        /// <summary>
        /// 閉じる処理をキャンセルするか
        /// </summary>
        private bool cancelClose { get; set; }

        #endregion


        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public E012_010_BuzaiSelect()
        {
            // Must come first, because setWindowText and the event hookups below use elements that
            // InitializeComponent creates from the XAML.
            this.InitializeComponent();
            this.setWindowText();

            this.propertyChengeFlg = false;
            this.MitWinCloseFlg = false;
            this.MitWinFirstFlg = false;
            this.IsInitedFlg = false;
            this.IsFirstShowFlg = false;

            // Every close request is routed through preClosing, which can cancel it.
            this.Closing += this.E012_010_BuzaiSelect_Closing;

            // Other handlers for grid selection, activation and resizing are attached here.
            this.buzaiList.SelectionChanged += this.buzaiList_SelectionChanged;
            this.Activated += this.E012_010_BuzaiSelect_Activated;

            this.SizeChanged += this.E012_010_BuzaiSelect_SizeChanged;

            // Marks the pane as not yet initialised.
            this.InitStatus = INIT_STATE.UN_INIT;

            // Both dictionaries are created here, so the Clear call in preClosing and the later
            // rate name handling never see null.
            this.changedTeiKakeCd = new Dictionary<string, string>();
            this.teiKakeNmBuffer = new Dictionary<string, string>();

        }
        #endregion

        #region Closingイベント
        /// <summary>
        /// 部材選択画面Closingイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void E012_010_BuzaiSelect_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Closing is cancelled when preClosing reports that the pane should stay open.
            if (!preClosing())
            {
                // Cancelling keeps the pane open when the user declines to close in the save
                // prompt.
                e.Cancel = true;
            }
            return;
        }
        #endregion

        #region preClosing
        /// <summary>
        /// 画面を閉じる前の部材選択画面固有の処理
        /// </summary>
        /// <returns>閉じるならtrue</returns>
        private bool preClosing()
        {
            // Starts as true, so when MitWinCloseFlg is set the pane closes without any prompt.
            bool isClosing = true;

            // Only a close started from the pane itself asks the user; the result of
            // showSaveMessageBox decides whether closing continues.
            if (MitWinCloseFlg == false)
            {
                isClosing = this.showSaveMessageBox(this);
                //ただのHideではDockManger上のPaneToolWindow自身はDockAreaの要素に残り続けるので見た目上消えない
                if (isClosing)
                {
                    this.Visibility = Visibility.Collapsed;
                }
            }

            // The settings from here down are written on every close attempt, even one that is
            // then cancelled, so layout changes survive either way.
            Properties.Settings.Default.YOTO_SEKO_WIDTH
                = wYotoSeko.ActualWidth;

            Properties.Settings.Default.YOTO_SEKO_FLG = yotoSekoHyoji.IsExpanded;

            Properties.Settings.Default.BUZAI_KENSAKU_FLG = kensakuHyoji.IsExpanded;

            // Stores true only for a maximized window; minimized and normal both store false.
            Properties.Settings.Default.BUZAI_SELECT_WINDOW_MAXIMIZED
                = (WindowState == WindowState.Maximized ? true : false);

            // The window position is stored alongside the size kept by the SizeChanged handler.
            Properties.Settings.Default.BUZAI_SELECT_WINDOW_TOP = this.Top;
            Properties.Settings.Default.BUZAI_SELECT_WINDOW_LEFT = this.Left;
            // IsChecked is a nullable bool, so an indeterminate (null) state falls through to mode
            // 1, the same as unchecked.
            if (ichiranHyojiAtamadashi.IsChecked == true)
            {
                Properties.Settings.Default.BUZAI_SELECT_ICHIRAN_HYOJI_MODE = 0;
            }
            else
            {
                Properties.Settings.Default.BUZAI_SELECT_ICHIRAN_HYOJI_MODE = 1;
            }
            // Column layout is also stored on every close attempt.
            columnSetting();

            // Only a confirmed close discards the changed rate codes and rebuilds the name buffer;
            // a cancelled close keeps them for the still-open pane.
            if (isClosing)
            {
                this.changedTeiKakeCd.Clear();
                this.MakeTeiKakeNmBuffer();
            }

            return isClosing;
        }
        #endregion

        #region ウィンドウサイズ変更イベント
        /// <summary>
        /// ウィンドウサイズを最大化からもとに戻した時にに設定する高さ・幅を設定
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void E012_010_BuzaiSelect_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // When the window comes back from maximized, setWindowSize reapplies a stored size
            // instead of saving the size it had while maximized.
            if (OldWindowState == WindowState.Maximized && this.WindowState == WindowState.Normal)
            {
                //最大化からの復帰の場合
                setWindowSize();
            }
            else if (this.WindowState == WindowState.Normal)
            {
                // An auto-sized window reports NaN. Equals is used because NaN == NaN is false,
                // while double.NaN.Equals(double.NaN) is true.
                double height = this.Height;
                if (height.Equals(double.NaN) || this.Width.Equals(double.NaN))
                {
                    setWindowSize();
                }
                else
                {
                    // A normal window with a real size is stored as the size to restore later;
                    // maximized and minimized sizes are never stored.
                    Properties.Settings.Default.BUZAI_SELECT_WINDOW_HEIGHT = this.Height;
                    Properties.Settings.Default.BUZAI_SELECT_WINDOW_WIDTH = this.Width;
                }
            }
            // Remembering the state lets the next event tell a return from maximized apart from an
            // ordinary resize.
            OldWindowState = this.WindowState;
        }
        #endregion

        #region ウィンドウ固有の文字設定
        /// <summary>
        /// ウィンドウ固有の文字設定
        /// </summary>
        private void setWindowText()
        {
            // All captions come from resource strings, so the displayed text depends only on the
            // resource set in use.
            this.Title = Resource.Display.WIN_E012_010;

            //メニューバーの文言
            this.file.Header = Resource.Display.BTN_FILE;
            this.close2.Header = Resource.Display.BTN_CLOSE;
            this.sekoGroup.Header = Resource.Display.TXT_SELECT_SEKO;
            this.sekoSelectOnOff.Header = Resource.Display.BTN_SEKO_HUKUSU_OFF;
            this.sekoSelectClear.Header = Resource.Display.BTN_SELECT_SEKO_CLEAR;
            this.view.Header = Resource.Display.BTN_VIEW;
            this.ichiranHyojiModeGroup.Header = Resource.Display.TXT_BUZAI_SELECT_ICHIRAN_HYOJI_MODE;
            this.ichiranHyojiAtamadashi.Header = Resource.Display.BTN_BUZAI_SELECT_ATAMADASHI;
            this.ichiranHyojiShiborikomi.Header = Resource.Display.BTN_BUZAI_SELECT_SHIBORIKOMI;
            this.sortFilterGroup.Header = Resource.Display.TXT_SORT_FILTER;
            this.filterOnOff.Header = Resource.Display.BTN_FILTER_OFF;
            this.sortOnOff.Header = Resource.Display.BTN_SORT_OFF;
            this.hyojiretsuWoModosu.Header = Resource.Display.BTN_BUZAI_SELECT_HYOJIRETSU_MODOSU;
            this.transparencyGroup.Header = Resource.Display.TXT_WINDOW_DISP;
            this.transparency.Header = Resource.Display.BTN_TRANSPARENCY;
            this.optionGroup.Header = Resource.Display.BTN_OPTION;
            this.singleClickOnOff.Header = Resource.Display.BTN_SINGLE_CLICK_OFF;

            //検索条件
            this.searchContent.Header = Resource.Display.TXT_SEARCH_TARGET;
            this.meisho.Content = Resource.Display.TXT_NAME;
            this.shiyo.Content = Resource.Display.TXT_SHIYO_TEKIYO;
            this.meisai.Content = Resource.Display.TXT_DETAIL_COMMENT;
            this.all.Content = Resource.Display.TXT_ALL_INCLUDE;
            this.select.Content = Resource.Display.TXT_SELECT_INCLUDE;

            //検索文字列
            this.searchText.Header = Resource.Display.TXT_SEARCH_STR;

            //用途・施工
            this.yoto.Content = Resource.Display.TXT_YOTO;
            this.seko.Content = Resource.Display.TXT_SEKO;
            this.naibukozo.Content = Resource.Display.TXT_NAIBU_KOZO;

            this.allOpen.Header = Resource.Display.BTN_ALL_OPEN;
            this.allClose.Header = Resource.Display.BTN_ALL_CLOSE;

            this.jump.Content = Resource.Display.BTN_MEISHO_JUMP;
            this.up.Content = Resource.Display.BTN_SEARCH_UP;
            this.down.Content = Resource.Display.BTN_SEARCH_DOWN;

            // 提出率登録
            this.save.Content = string.Format(Resource.Display.BTN_TEI_KAKERITSU_SAVE,
                Util.CaptionChangeUtility.CaptionChange(8650,
                0, Resource.Display.TXT_SUBMIT_RATIO));
            this.reset.Content = string.Format(Resource.Display.BTN_RESET_HYOJUN_NM,
                Util.CaptionChangeUtility.CaptionChange(8650,
                0, Resource.Display.TXT_SUBMIT_RATIO));

            // Insert, overwrite and close button captions.
            this.insert.Content = Resource.Display.BTN_INS;
            this.update.Content = Resource.Display.BTN_UWAGAKI;
            this.close1.Content = Resource.Display.BTN_CLOSE;

            // 部材一覧の列見出し
            this.motoNmColumn.Header = Resource.Display.TXT_NAME;
            this.motoTekiyoNmColumn.Header = Resource.Display.TXT_SHIYO_TEKIYO;
            this.taniNmColumn.Header = Resource.Display.TXT_TANI;
            this.tankaColumn.Header = Resource.Display.TXT_TANKA;
            this.teiKakeritsuCdColumn.Header = Resource.Display.TXT_CODE;
            this.TEI_KAKERITSU_NM.Header = Util.CaptionChangeUtility.CaptionChange(8650, 0, Resource.Display.TXT_SUBMIT_RATIO);
            this.meisaiCommentColumn.Header = Resource.Display.TXT_DETAIL_COMMENT;
        }
        #endregion

        #region ウィンドウ表示
        /// <summary>
        /// WINDOW表示用共通メソッドの禁止
        /// </summary>
        [Obsolete("", true)]
        new public void Show()
        {
        }
        /// <summary>
        /// WINDOW表示用共通メソッドの禁止
        /// </summary>
        /// <returns>falseで返す</returns>
        [Obsolete("", true)]
        new public bool? ShowDialog()
        {
            // Both methods hide the base ones and are marked Obsolete with error set to true, so
            // any call through this type fails to compile. A call made through a base-class
            // reference still reaches the base method.
            return false;
        }
        #endregion

        /// <summary>
        /// 提出書にて定率名称を登録する際の定率名称用Buffer
        /// 定率の初期化時に使用します。
        /// </summary>
        public void SetteikakeritsuNM(E010_MitsumoriPanel panel, IEnumerable<UserType.UdtIOMeisaiInfYuko> teikakeData)
        {
            // The panel is stored before the null check, so it is kept even when no material list
            // is loaded yet.
            this.MitPanel = panel;
            // Nothing to update until the material list is set.
            if( this.buzaiIchiranInf == null ) 
            { return; }
            foreach(var item in this.buzaiIchiranInf)
            {
                // Matches rows for the panel's current property number (BUKEN_NO) and the item's
                // rate code. Reading BUKEN_NO.Value throws if the number is null.
                var query = teikakeData.Where(t => t.BUKEN_NO == this.MitPanel.BukenInfo.BUKEN_NO.Value && t.TEI_KAKERITSU_CD == item.TEI_KAKERITSU_CD).Select(t=>t.TEI_KAKERITSU_NM);
                if(query.Any())
                {
                    // When several rows match, the first one's name replaces the item's rate name;
                    // items with no match keep their existing name.
                    item.TEI_KAKERITSU_NM = query.FirstOrDefault().ToString();
                }
            }
        }
    }
}
