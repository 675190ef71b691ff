/*
 * Holds the setup for a window that edits display-column patterns for an estimate panel, with
 * parallel fields for the breakdown (uchiwake) and detail (meisai) sides. These fields cover
 * selected headers, details, display items and calculation settings. The public constructor takes
 * a starting pattern number, an estimate panel and an optional screen mode, and stores the panel's
 * column widths through CommonUtility.DeepCopy. The mode-only constructor instead builds a new
 * panel set to the breakdown data category and calls SetUpdateFlg(false). setWindowText then fills
 * the window title and every button, tab, group and grid-column caption from Resource.Display
 * entries. It shows the reset button only under one option code and mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.Xml.Schema;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.Windows.Markup;
using Microsoft.Win32;

using Newtonsoft.Json;

using IG_CLIENT_CUSTOM;

using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using Infragistics.Windows.Controls;

using System.Collections.Concurrent;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// X030_011_DispColPattern.xaml の相互作用ロジック
    /// </summary>
    public partial class X030_011_DispColPattern : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 計算内訳・明細入力内訳列一覧
        /// </summary>
        private const string EXP_COL_PTN_NAME = "expColPtn";

        /// <summary>
        /// 計算内訳列一覧
        /// </summary>
        private const string EXP_COL_HEADER_NAME = "expColHeader";

        /// <summary>
        /// 明細入力内訳列一覧
        /// </summary>
        private const string EXP_COL_PTN_DETAIL_NAME = "expColPtnDetail";

        /// <summary>
        /// 計算式のエクスポートの判別
        /// </summary>
        private const string EXP_KEISAN_PTN_NAME = "expKeisanPtn";

        /// <summary>
        /// Filter in the description|pattern form that the Microsoft.Win32 file dialogs take; its
        /// single pair limits the listed files to the .zip extension.
        /// </summary>
        private const string FILTER_STRING = "zip files (*.zip)|*.zip";
        /// <summary>
        /// エクスポート時の内訳計算式
        /// </summary>
        private const string EXP_TYPE_UCHI = "U";

        /// <summary>
        /// Ten calculation column IDs, KEISAN_01 to KEISAN_10, zero-padded to two digits. readonly
        /// fixes only the array reference, so single elements could still be reassigned.
        /// </summary>
        private readonly string[] keisanColNm = new string[]{
            "KEISAN_01",
            "KEISAN_02",
            "KEISAN_03",
            "KEISAN_04",
            "KEISAN_05",
            "KEISAN_06",
            "KEISAN_07",
            "KEISAN_08",
            "KEISAN_09",
            "KEISAN_10"
        };

        #region 表示列パターン
        /// <summary>
        /// 選択パターンに変更があるかのフラグ
        /// </summary>
        public bool RefleshFlg { get; private set; }

        /// <summary>
        /// 一覧で選択された表示列パターン
        /// </summary>
        private UdtIOColumnPattern selectedColPtn { get; set; }

        /// <summary>
        /// 一覧で選択された表示列のヘッダー
        /// </summary>
        private IEnumerable<UdtIOColumnPatternHeader> selectedColHeader { get; set; }

        /// <summary>
        /// 内訳、明細の見積計算ボタンで開いた場合の
        /// 内訳で選択された表示列のヘッダー
        /// </summary>
        private IEnumerable<UdtIOColumnPatternHeader> uchiwakeSelectedColHeader { get; set; }

        /// <summary>
        /// 内訳、明細の見積計算ボタンで開いた場合の
        /// 明細で選択された表示列のヘッダー
        /// </summary>
        private IEnumerable<UdtIOColumnPatternHeader> meisaiSelectedColHeader { get; set; }

        /// <summary>
        /// 一覧で選択された表示列の内容
        /// </summary>
        private ObservableCollection<UdtIOColumnPatternDetail> selectedDetail { get; set; }

        /// <summary>
        /// 内訳、明細の見積計算ボタンで開いた場合の
        /// 内訳で選択された表示列の内容
        /// </summary>
        private ObservableCollection<UdtIOColumnPatternDetail> uchiwakeSelectedDetail { get; set; }

        /// <summary>
        /// 内訳、明細の見積計算ボタンで開いた場合の
        /// 明細で選択された表示列の内容
        /// </summary>
        private ObservableCollection<UdtIOColumnPatternDetail> meisaiSelectedDetail { get; set; }

        /// <summary>
        /// 内訳の表示対象項目
        /// </summary>
        private ObservableCollection<UdtIOColumnPatternDetail> uchiwakeDispColumnDetail { get; set; }

        /// <summary>
        /// 明細の表示対象項目
        /// </summary>
        private ObservableCollection<UdtIOColumnPatternDetail> meisaiDispColumnDetail { get; set; }

        /// <summary>
        /// 内訳の計算設定
        /// </summary>
        private ObservableCollection<VmKeisanPattern> uchiwakeCulcColumnDetail { get; set; }

        /// <summary>
        /// 明細の計算設定
        /// </summary>
        private ObservableCollection<VmKeisanPattern> meisaiCulcColumnDetail { get; set; }

        /// <summary>
        /// 内訳の計算設定項目のリスト
        /// </summary>
        private ObservableCollection<UdtIOColumnPatternDetail> uchiwakeCulcColumnInfList { get; set; }

        /// <summary>
        /// 明細の計算設定項目のリスト
        /// </summary>
        private ObservableCollection<UdtIOColumnPatternDetail> meisaiCulcColumnInfList { get; set; }

        /// <summary>
        /// 計算の内容がセットされているマスタデータ
        /// </summary>
        private IEnumerable<UdtMstKeisanPattern> calcPtnList { get; set; }

        /// <summary>
        /// 画面起動時に選択されている表示列パターンNo
        /// </summary>
        public long? patternNo { get; set; }

        private UCHI_MEI_KBN UchiMeiKbn { get; set; }

        /// <summary>
        /// 値一覧
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> netTeiKbnList { get; set; }

        /// <summary>
        /// 内訳計算対象項目
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> uchiwakeCalcItemList { get; set; }

        /// <summary>
        /// 明細計算対象項目
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> meisaiCalcItemList { get; set; }

        /// <summary>
        /// ウインドウ表示時のみ使用．他からの使用禁止
        /// </summary>
        private E010_MitsumoriPanel mitPanel { get; set; }

        /// <summary>
        /// ウインドウ表示時に見積画面の列幅情報を保持
        /// </summary> 
        private Dictionary<string, double> spreadWidthInfo { get; set; }

        /// <summary>
        /// 一覧で選択された表示列の内容を変更しているかのフラグ
        /// </summary>
        private bool selectedColPtnUpdateFlg { get; set; }
        #endregion

        #region 物件設定
        /// <summary>物件設定</summary>
        public IEnumerable<UdtIOBukenSeteiDetail> mstBukenSeteiDetail { get; set; }
        #region 物件行の辞書
        /// <summary>物件行の辞書（key：物件No）</summary>
        public Dictionary<int?, UdtIOBukenSeteiDetail> BukenSeteiDetailDic { get; set; }
        #endregion

        #region 列ID
        /// <summary>協力会社番号の列ID</summary>
        private string Col2IdkyouryokuGyoushaNo = "KYOURYOKU_GYOUSHA_NO";
        /// <summary>協力会社名の列ID</summary>
        private string Col2IdkyouryokuGyoushaNm = "KYOURYOKU_GYOUSHA_NM";
        #endregion
        #endregion
        /// <summary>
        /// 修正モード：0　見積開始：1　見積確認:2　見積依頼:3
        /// </summary>
        private int? GamenMode = -1;

        /// <summary>
        /// Being private, this constructor cannot be used from outside the class, so callers must
        /// supply either a panel or a mode through one of the public constructors.
        /// </summary>
        private X030_011_DispColPattern()
        {
            // Loads the XAML-defined controls; any access to named elements such as regist or
            // reset before this call would find them null.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public X030_011_DispColPattern(long? patternNo, E010_MitsumoriPanel mitPanel, int? gamenMode = null)
        {
            // Must run before setWindowText or anything else touches the named controls.
            this.InitializeComponent();

            // Stored as given, including null.
            this.patternNo = patternNo;

            // ウインドウ表示時のみ使用．他からの使用禁止
            this.spreadWidthInfo = CommonUtility.DeepCopy(mitPanel.ViewModel.SpreadWidthInfo);

            // The panel was already dereferenced for its column widths just above, so a null panel
            // throws before this line and leaves only patternNo assigned.
            this.mitPanel = mitPanel;
            // Overwrites the field's initial -1 even when the argument is omitted. For example,
            // calling with two arguments leaves GamenMode null, not -1, and setWindowText then
            // keeps the reset button hidden.
            GamenMode = gamenMode;
        }

        /// <summary>
        /// コンストラクタ(見積せんばんから表示ボタン)
        /// </summary>
        public X030_011_DispColPattern(int? gamenMode)
        {
            // Unlike the panel constructor, this one sets neither patternNo nor spreadWidthInfo.
            this.InitializeComponent();
            GamenMode = gamenMode;
            // The window builds its own panel here because none is passed in, so it has no column
            // widths or view model from a caller.
            this.mitPanel = new E010_MitsumoriPanel();
            // Starts the new panel on the breakdown (UCHIWAKE) data category.
            this.mitPanel.DataKbn = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE;
            this.SetUpdateFlg(false);
        }

        /// <summary>
        /// 初期表示メソッド
        /// </summary>
        public override void setWindowText()
        {
            //タイトルを設定
            Title = Resource.Display.WIN_X030_010;

            //登録ボタン
            this.regist.Content = Resource.Display.BTN_REGIST;

            //更新ボタン
            this.nameUpdate.Content = Resource.Display.BTN_CHANGE;

            //削除ボタン
            this.delete.Content = Resource.Display.BTN_DELETE;

            //順番変更ボタン
            this.changeOrder.Content = Resource.Display.BTN_CHANGE_ORDER;

            //◇表示項目の設定領域◇
            //表示項目の設定領域
            this.uchiwakeDispSetting.Header = Resource.Display.TXT_ITEM_CLASS;
            // The breakdown and detail settings groups use the same left and right captions.
            this.uchiwakeLeft.Content = Resource.Display.BTN_TURN_LEFT;
            this.uchiwakeRight.Content = Resource.Display.BTN_TURN_RIGHT;

            // The detail group header reuses the detail tab's TXT_MEISAI_CLASS text.
            this.meisaiDispSetting.Header = Resource.Display.TXT_MEISAI_CLASS;
            this.meisaiLeft.Content = Resource.Display.BTN_TURN_LEFT;
            this.meisaiRight.Content = Resource.Display.BTN_TURN_RIGHT;

            //項目内訳
            this.uchiwakeTab.Header = Resource.Display.TXT_ITEM_CLASS;
            //追加
            this.uchiwakeDispColumnAdd.Content = Resource.Display.BTN_DISPCOL_ADD;
            //削除
            this.uchiwakeDispColumnDel.Content = Resource.Display.BTN_DISPCOL_DEL;
            //新規作成
            this.uchiwakeCulcColumnAdd.Content = Resource.Display.BTN_CULCCOL_ADD;
            //表示項目設定
            this.uchiwakeDispColumn.Header = Resource.Display.TXT_DISPCOL_ADD;
            // WIN_C090_010_1 is the caption of all six search buttons, three on the breakdown tab
            // and three on the detail tab.
            this.uchiwakeDispColumn_Serch.Content = Resource.Display.WIN_C090_010_1;
            // Headers of the check, MotoTei and name columns in the breakdown display-column grid.
            this.uchiwakeDispColumn_ChkFlg.Header = Resource.Display.TXT_SELECT;
            this.uchiwakeDispColumn_MotoTei.Header = Resource.Display.TXT_MOTO_TEI_SELECT;
            this.uchiwakeDispColumn_Name.Header = Resource.Display.TXT_DISP_NAME;

            //計算式設定
            this.uchiwakeCulcColumn.Header = Resource.Display.TXT_CULCCOL_ADD;
            // Search button for the breakdown calculation-column grid.
            this.uchiwakeCulcColumn_Serch.Content = Resource.Display.WIN_C090_010_1;
            // Headers of the check, calculation-pattern and formula columns in the breakdown
            // calculation grid.
            this.uchiwakeCulcColumn_ChkFlg.Header = Resource.Display.TXT_SELECT;
            this.uchiwakeCulcColumn_CulcPtn.Header = Resource.Display.TXT_KEISAN_PATTERN;
            this.uchiwakeCulcColumn_Formula.Header = Resource.Display.TXT_SHIKI;

            //表示項目名設定
            this.uchiwakeDispName.Header = Resource.Display.TXT_DISPNAME_UPDATE;
            // Search button for the breakdown display-name grid, whose two columns follow.
            this.uchiwakeDispName_Serch.Content = Resource.Display.WIN_C090_010_1;
            // Item-name and display-name column headers; the display-name header shares
            // TXT_DISP_NAME with the display-column grid.
            this.uchiwakeDispName_ItemName.Header = Resource.Display.TXT_KOMOKU_NM;
            this.uchiwakeDispName_DispName.Header = Resource.Display.TXT_DISP_NAME;

            //項目明細
            this.meisaiTab.Header = Resource.Display.TXT_MEISAI_CLASS;
            //追加
            this.meisaiDispColumnAdd.Content = Resource.Display.BTN_DISPCOL_ADD;
            //削除
            this.meisaiDispColumnDel.Content = Resource.Display.BTN_DISPCOL_DEL;
            //新規作成
            this.meisaiCulcColumnAdd.Content = Resource.Display.BTN_CULCCOL_ADD;
            //表示項目設定
            this.meisaiDispColumn.Header = Resource.Display.TXT_DISPCOL_ADD;
            // The detail tab repeats the breakdown block control for control with the same
            // resources, so a caption changed on one tab should change on the other.
            this.meisaiDispColumn_Serch.Content = Resource.Display.WIN_C090_010_1;
            // Check, MotoTei and name headers of the detail display-column grid.
            this.meisaiDispColumn_ChkFlg.Header = Resource.Display.TXT_SELECT;
            this.meisaiDispColumn_MotoTei.Header = Resource.Display.TXT_MOTO_TEI_SELECT;
            this.meisaiDispColumn_Name.Header = Resource.Display.TXT_DISP_NAME;

            //計算式設定
            this.meisaiCulcColumn.Header = Resource.Display.TXT_CULCCOL_ADD;
            // Search button and headers of the detail calculation grid, matching the breakdown
            // ones.
            this.meisaiCulcColumn_Serch.Content = Resource.Display.WIN_C090_010_1;
            // Select, calculation-pattern and formula headers of the detail calculation grid.
            this.meisaiCulcColumn_ChkFlg.Header = Resource.Display.TXT_SELECT;
            this.meisaiCulcColumn_CulcPtn.Header = Resource.Display.TXT_KEISAN_PATTERN;
            this.meisaiCulcColumn_Formula.Header = Resource.Display.TXT_SHIKI;

            //表示項目名設定
            this.meisaiDispName.Header = Resource.Display.TXT_DISPNAME_UPDATE;
            // Search button and headers of the detail display-name grid.
            this.meisaiDispName_Serch.Content = Resource.Display.WIN_C090_010_1;
            // Item-name and display-name headers of the detail display-name grid.
            this.meisaiDispName_ItemName.Header = Resource.Display.TXT_KOMOKU_NM;
            this.meisaiDispName_DispName.Header = Resource.Display.TXT_DISP_NAME;

            //各ボタン
            //更新
            this.save.Content = Resource.Display.BTN_UPDATE;

            //OK
            this.ok.Content = Resource.Display.BTN_OK;

            //キャンセル
            this.cancel.Content = Resource.Display.BTN_CANCEL;

            //import・export
            this.import.Content = Resource.Display.BTN_IMPORT;
            // Import and export captions; the zip filter and export-type constants at the top of
            // the class go with these actions.
            this.export.Content = Resource.Display.BTN_EXPORT;

            ////カラム削除のコンテキストメニュー
            this.uchiwakeColumnDelete.Header = Resource.Display.TXT_COLUMN_DELETE;
            // The column-delete context-menu entries of both tabs use the same TXT_COLUMN_DELETE
            // text.
            this.meisaiColumnDelete.Header = Resource.Display.TXT_COLUMN_DELETE;

            // The reset button depends on the application's option code, so with any option code
            // other than E it keeps its XAML visibility.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.E)
            {
                // Visible only for mode 1, which the GamenMode field's comment lists as estimate
                // start. A null mode, the panel constructor's default, fails the == 1 test.
                if (GamenMode == 1 && GamenMode != null)
                {
                    // Any other mode leaves the button's visibility as set in XAML.
                    this.reset.Visibility = Visibility.Visible;
                    // Unlike every other caption in this method, this one is a literal string
                    // rather than a Resource.Display entry.
                    this.reset.Content = "リセット";
                }
            }
        }
    }
}
