/*
 * Prepares the data import window. The constructor fills the import parameter object, the
 * detail-setting defaults and the unit price source orders, then shows or hides controls according
 * to the application's option code and system type. The option code is read twice: first to decide
 * what to carry over from the property info passed in, and at the end to turn the window into its
 * AFS layout. The system type decides whether the Compass-only or the nie-S-only headers appear.
 * Order matters: the AFS block runs last, so its fixed height and hidden controls override the
 * earlier height reduction and the visibility set by the system-type switch.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Collections.ObjectModel;

using Microsoft.VisualBasic;
using Microsoft.Win32;

using IG_CLIENT_CUSTOM;
using Infragistics.Windows.Ribbon;

using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB;

using K_ESCOMPASS_CLIENT.Utility;

using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;

using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// データ取込準備 画面
    /// </summary>
    public partial class D000_010_DataImport : KXamRibbonWindow
    {
        #region 定数
        /// <summary>
        /// 既定設定 明細書開始行
        /// </summary>        
        private const int DEFAULT_START_ROW_NUM = 1;

        /// <summary>
        /// 既定設定 明細データ開始行
        /// </summary>        
        private const int DEFAULT_DETAIL_ROW_ST_NUM = 4;

        /// <summary>
        /// 既定設定 使用列数
        /// </summary>        
        private const int DEFAULT_ALL_NUM = 49;

        /// <summary>
        /// 既定設定 明細データ使用列数
        /// </summary>        
        private const int DEFAULT_DETAIL_ALL_NUM = 45;

        /// <summary>
        /// 既定設定 明細データ行数
        /// </summary>        
        private const int DEFAULT_ITEM_DETAIL_ROWS_NUM = 15;

        /// <summary>
        /// モード区分 0:コンパス, 1:nie-Sシステム
        /// </summary>
        private const int MODE_KBN_DEFAULT_0 = 0;

        /// <summary>
        /// モード区分 0:コンパス, 1:nie-Sシステム
        /// </summary>        
        private const int MODE_KBN_ZENNOMEX_1 = 1;

        /// <summary>
        /// モード区分 2:コンパス+AFS
        /// </summary>
        private const int MODE_KBN_AFS_2 = 2;

        /// <summary>
        /// コメントの背景色 黄緑
        /// </summary>
        private const int COMMENT_KANZEN_ICHI_COLOR = -4194369;

        /// <summary>
        /// コメントの背景色 黄色
        /// </summary>
        private const int COMMENT_BUBUN_ICHI_COLOR = -8257;

        /// <summary>
        /// 物件名、内訳書(電工)
        /// </summary>        
        private const string BUKEN_NM_NES = "nes";
        #endregion

        #region プロパティ
        /// <summary>データ取込用パラメータ</summary>
        private UdtDataTorikomiSeteiPrm torikomiParameter { get; set; }

        /// <summary>データ取込詳細設定</summary>
        private UdtDataTorikomiShosaiSeteiInf torikomiShosaiSetei { get; set; }

        /// <summary>外部部材コードマスタが存在するか</summary>
        private bool gaibuBuzaiCdMstExist { get; set; }

        /// <summary>コンパスか</summary>
        private bool compassFlg { get; set; }

        /// <summary>チェック結果一時保管エリア</summary>
        private ObservableCollection<VmCheckList> torikomiCheckList { get; set; }

        /// <summary>チェック結果一時保管エリア(cinet用)</summary>
        private ObservableCollection<VmCheckListImportCINET> torikomiCheckListCINET { get; set; }

        /// <summary>抽出結果.諸経費項目</summary>
        public IEnumerable<UdtUwagakiSeteiPrm> UwagakiseteiParam { get; set; }

        /// <summary>コンパス側 単価抽出先ビューモデル</summary>
        private VmCompassTorikomisaki compassTorikomisaki { get; set; }

        /// <summary>NES（セルタビック）側 単価抽出先ビューモデル（既定値は見積書作成と同じ 最終・発注。NES の取込先欄はコンパス時のみ表示）</summary>
        private VmCompassTorikomisaki seltavikTorikomisaki { get; set; } = new VmCompassTorikomisaki() { Tanka1 = (int)CODE_KBN_18.FINAL, Tanka2 = (int)CODE_KBN_18.ORDER };

        /// <summary>内外区分一覧</summary>
        private IEnumerable<UdtNaigaiKbn> compassNaigaiKbnList { get; set; }

        /// <summary>仕上区分一覧</summary>
        private IEnumerable<UdtShiageKbn> compassShiageKbnList { get; set; }

        /// <summary>歩掛り内訳書の歩掛区分一覧</summary>
        private IEnumerable<UdtUchiwakeHaitaRet> userList { get; set; }
        /// <summary>旧単位取得</summary>
        private IEnumerable<UdtMstTani> udtMstTani { get; set; }

        /// <summary>取込可能行ID格納リスト</summary>
        private List<UdtUchiwakeMeisaiGyoIdNo> gyoIdList { get; set; }

        /// <summary>
        /// 物件情報ークラス
        /// </summary>
        private UdtIOProjectBukenInf ioPjBkInf { get; set; }

        /// <summary>
        /// 内訳明細データチェック検査結果クラス
        /// </summary>
        private UdtUchiwakeMeisaiDataCheck checkResult { get; set; }

        /// <summary>
        /// プロジェクト情報ークラス
        /// </summary>
        private UdtProjectDALRIVOInf retProjectDALRIVOInf { get; set; }

        /// <summary>物件情報ークラス</summary>
        private UdtBukenDALRIVOInf bukenDALRIVOInf { get; set; }

        /// <summary>物件設定</summary>
        private UdtIOBukenSetei bukenSetei { get; set; }

        /// <summary>端数計算</summary>
        private HasuKeisan hasuKeisan { get; set; }

        /// <summary>エラーコード格納</summary>
        private String errorCd = "";
        #endregion

        #region 初期設定
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bukenInf">物件情報クラス</param>
        /// <param name="gaibuSystemKbn">外部設計書ファイル形式区分</param>
        public D000_010_DataImport(UdtIOProjectBukenInf bukenInf, int gaibuSystemKbn)
        {
            // InitializeComponent has to run first because every later step writes to named XAML
            // controls such as newBukenCodeText, newBuken and the headers, and those controls are
            // created here. The initializer below also copies the application's SystemType into
            // SYSTEM_TYPE, so the parameter object and the visibility switch further down read the
            // same value.
            this.InitializeComponent();

            // Initialize
            this.torikomiParameter = new UdtDataTorikomiSeteiPrm()
            {
                DATA_KEISHIKI = gaibuSystemKbn,
                CODE_HENKAN_FLG = true,
                MEISAIGAKUSHU_SHIYO_FLG = true,

                TORIKOMI_JOKEN_FLG = false,

                BUI_FLG = false,
                COMPASS_TORIKOMI_FLG = false,
                KAMOKU_JOKEN = false,

                NAIGAI_KBN_HENKO_COMMENT_JOKEN = false,
                SHIAGE_KBN_HENKO_COMMENT_JOKEN = false,
                TSUIKA_MEISAI_NYURYOKU_ICHI = false,
                TSUIKA_MEISAI_FUSEN_FUYO = true,
                TSUIKA_MEISAI_FUSEN_KAKIKAE = false,

                SYSTEM_TYPE = ((App)Application.Current).SystemType,
                CINET_TORIKOMI_JOKEN = (int)CODE_KBN_20.OUR_PRIORITY,

                HON_TANI_KANSAN = false,

                KANZEN_ICHI_COLOR = COMMENT_KANZEN_ICHI_COLOR,
                BUBUN_ICHI_COLOR = COMMENT_BUBUN_ICHI_COLOR,

                MOJININSHIKI_SHIYO_FLG = true
            };

            // The first option-code pass only touches import settings and stored data. The layout
            // changes for AFS come in the second pass at the end of the constructor.
            switch (((App)Application.Current).OptionCode)
            {
                // Only ESTIMATE_REPORT clears COMMENT2_SONOTA1. Every other option leaves it as
                // the parameter class sets it.
                case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.ESTIMATE_REPORT:
                    this.torikomiParameter.COMMENT2_SONOTA1 = false;
                    break;
                case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.RENOVATE_BUILD:
                    // ioPjBkInf is stored only under RENOVATE_BUILD. For any other option this
                    // property is still unset when the constructor returns, so code that reads it
                    // has to allow for that.
                    this.ioPjBkInf = bukenInf;
                    break;
                default:
                    break;
            }

            // With a null bukenInf, the project, property, branch and generation fields keep their
            // defaults and the estimate code text box stays as the XAML defines it.
            if (bukenInf != null)
            {
                this.torikomiParameter.PROJECT_NO = bukenInf.PROJECT_NO;
                this.torikomiParameter.BUKEN_NO = bukenInf.BUKEN_NO;
                // The property name is the two name parts joined with no separator. For example,
                // "A" and "B" give "AB".
                this.torikomiParameter.BUKEN_NM = bukenInf.BUKEN_NM_1 + bukenInf.BUKEN_NM_2;
                this.torikomiParameter.SHITEN_CD = bukenInf.SHITEN_CD;
                this.torikomiParameter.MITSUMORIKI_KBN = bukenInf.MITSUMORIKI_KBN;
                this.torikomiParameter.SEDAI_KANRI_NO = bukenInf.SEDAI_KANRI_NO;

                // 見積コードを表示
                this.newBukenCodeText.Text = bukenInf.MITSUMORICODE_TXT;
            }

            //物件番号がない場合は新規物件
            if (bukenInf == null || !(bukenInf.BUKEN_NO.HasValue))
            {
                //新規物件を選択して
                this.newBuken.IsChecked = true;
                //物件名
                if (bukenInf != null)
                {
                    // This replaces the joined name set above. A new property with no BUKEN_NO
                    // therefore takes the project name instead of BUKEN_NM_1 + BUKEN_NM_2.
                    this.torikomiParameter.BUKEN_NM = bukenInf.PROJECT_NM;
                }
            }
            else
            {
                //既存物件を選択して
                this.existBuken.IsChecked = true;
            }

            // The row and column settings come from the constants above. For example, the
            // statement starts at row 1, detail data starts at row 4, 49 columns are used in total
            // with 45 of them for detail data, and 15 detail rows are used. Fractions are cut
            // (CUT) by default.
            this.torikomiShosaiSetei = new UdtDataTorikomiShosaiSeteiInf()
            {
                SHOSU_SHORI_KBN = SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE.CUT,

                REMARKS_CM_COMMENT_FLG = true,
                NUM_UNIT_COMMENT_FLG = true,
                NUM_UNIT_SUMMARY_FLG = true,

                DETAIL_COMMENT_IMPORT_FLG = true,

                SEP_SHEET_NOT_IMPORT_FLG = true,

                WP_NOT_IMPORT_FLG = true,
                CM_NOT_IMPORT_FLG = true,

                DETAIL_SHEET_CHOICE = true,

                START_ROW_NUM = DEFAULT_START_ROW_NUM,
                DETAIL_ROW_ST_NUM = DEFAULT_DETAIL_ROW_ST_NUM,
                ALL_NUM = DEFAULT_ALL_NUM,
                DETAIL_ALL_NUM = DEFAULT_DETAIL_ALL_NUM,
                ITEM_DETAIL_ROWS_NUM = DEFAULT_ITEM_DETAIL_ROWS_NUM
            };

            // The order of Tanka1 to Tanka4 is the order of the unit price sources. By default it
            // is recommended, estimate, order, final.
            this.compassTorikomisaki = new VmCompassTorikomisaki()
            {
                Tanka1 = (int)CODE_KBN_18.RECOMMENDED,
                Tanka2 = (int)CODE_KBN_18.ESTIMATE,
                Tanka3 = (int)CODE_KBN_18.ORDER,
                Tanka4 = (int)CODE_KBN_18.FINAL
            };
            // 見積書作成
			if(((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.ESTIMATE_REPORT){ 
                // ESTIMATE_REPORT sets the same two sources as the field's start, final before order.
                this.seltavikTorikomisaki = new VmCompassTorikomisaki()
                {
                    Tanka1 = (int)CODE_KBN_18.FINAL,
                    Tanka2 = (int)CODE_KBN_18.ORDER,
                };
			}
			// AFS
			if(((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.AFS){ 
                // AFS swaps the first two sources, so estimate comes before recommended. Order and
                // final stay third and fourth, as in the default.
                this.compassTorikomisaki = new VmCompassTorikomisaki()
                {
                    Tanka1 = (int)CODE_KBN_18.ESTIMATE,
                    Tanka2 = (int)CODE_KBN_18.RECOMMENDED,
                    Tanka3 = (int)CODE_KBN_18.ORDER,
                    Tanka4 = (int)CODE_KBN_18.FINAL,
                };
			}

            // Only system types 0 and 1 are handled here. Any other value keeps the visibility
            // defined in XAML and leaves compassFlg false.
            switch (((App)Application.Current).SystemType)
            {
                // compassFlg becomes true only in this case, so later code can branch on it
                // without reading SystemType again.
                case 0: // コンパス
                    //コード変換を行わないコントロールは非表示
                    this.codeChangeHeader.Visibility = Visibility.Collapsed;
                    //明細抽出条件を表示しない
                    this.takeInOrgCondHeader.Visibility = Visibility.Collapsed;
                    //コンパス用の取込先を表示する
                    this.takeInPlaceHeaderKen.Visibility = Visibility.Visible;
                    //連動歩掛選択区分は非表示
                    this.mojininshikiHeader.Visibility = Visibility.Collapsed;
                    //明細学習の選択は非表示
                    this.action2.Visibility = Visibility.Collapsed;
                    this.notAction2.Visibility = Visibility.Collapsed;
                    //コンパスフラグTRUE
                    this.compassFlg = true;
                    break;
                // nie-S shows the code conversion, extraction condition, linked rate selection and
                // learning controls that Compass hides. It hides the Compass import destination
                // header and leaves compassFlg false.
                case 1: // nie-S
                    //コード変換を行うコントロールを表示する
                    this.codeChangeHeader.Visibility = Visibility.Visible;
                    //明細抽出条件を表示する
                    this.takeInOrgCondHeader.Visibility = Visibility.Visible;
                    //コンパス用の取込先は非表示
                    this.takeInPlaceHeaderKen.Visibility = Visibility.Collapsed;
                    //連動歩掛選択を表示する
                    this.mojininshikiHeader.Visibility = Visibility.Visible;
                    //明細学習の選択を表示する
                    this.action2.Visibility = Visibility.Visible;
                    this.notAction2.Visibility = Visibility.Visible;
                    //名称上位対象を非表示
                    this.nameUpperTarget.Visibility = Visibility.Collapsed;
                    // Setting only Visibility would leave an empty row in the grid. Setting the
                    // row height to 0 also removes the space that nameUpperTarget took up.
                    this.nameUpperTargetArea.Height = new GridLength(0);
                    break;
            }

            // 高さを調整します。
            this.Height -= 80;

            // 物件入力諸経費条件設定情報を取得
            UwagakiseteiParam = UwagakiPrmUtility.GetUwagakiPrms();

            // The second option-code pass runs after the height was reduced by 80 and after the
            // system-type visibility was applied, so it can override both.
            switch (((App)Application.Current).OptionCode)
            {
                case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.AFS:
                    // Hidden keeps each control's layout space, unlike Collapsed. The source and
                    // destination headers, the name-upper target, the summary-line check and the
                    // Compass destination header are all hidden in the AFS layout.
                    this.takeInOrgHeader.Visibility = Visibility.Hidden;
                    this.takeInPlaceHeader.Visibility = Visibility.Hidden;
                    this.nameUpperTarget.Visibility = Visibility.Hidden;
                    this.tekiyoLineCheck.Visibility = Visibility.Hidden;
                    this.takeInPlaceHeaderKen.Visibility = Visibility.Hidden;
                    // With OK and Cancel hidden, the AFS window cannot be confirmed or closed
                    // through these two buttons.
                    this.ok.Visibility = Visibility.Hidden;
                    this.cancel.Visibility = Visibility.Hidden;
                    // This sets the height outright, so the earlier reduction of 80 does not
                    // affect AFS.
                    this.Height = 180;
                    // tenkaiGrid is the only control this constructor makes visible for AFS. Other
                    // options leave it as the XAML defines it.
                    this.tenkaiGrid.Visibility = Visibility.Visible;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region イベント
        #endregion
    }
}
