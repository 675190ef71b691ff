/*
 * Collects export settings for one project record in a modal WPF window, keeps them in the shared
 * DataExportInf object, and then starts the export by calling ExportStart_Click. The Loaded
 * handler fills the combo boxes and lists from generic-name lookups, picks the default data format
 * and detail level, and uses gaibuSystemKbn to decide whether intake-link settings and the details
 * button apply. The OK handler runs its steps in a fixed order: a data-existence check, the
 * unset-price row list, per-format unit-price checks, text-box validation, an active-window check,
 * and the optional intake service steps. It then copies flags and structure selections into
 * DataExportInf, loads print settings, and runs an overwrite check for file-based formats; any
 * step that fails returns early without exporting. bcsDataCreate checks for request data on its
 * own and polls a table lock before handing back a work list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Text;
using static K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtB30WCSF;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H000_010_DataExport.xaml の相互作用ロジック
    /// </summary>
    public partial class H000_010_DataExport : H000_FileExportBase
    {
        // 最大選択件数
        const int selectMaxCinet = 1;
        /// <summary>
        /// Caps on selectable provider entries per data format; the switch at the end of the Loaded
        /// handler copies the CINET, BCA, RIBC or EXCEL value into selectMaxTeikyoMoto.
        /// </summary>
        const int selectMaxBcs = 1;
        const int selectMaxRibc = 1;
        const int selectMaxExcel = 1;
        const int selectMaxCompass = 4;
        const int selectMaxRncp = 2; // 下見積依頼データ

        // 提供元 リミット項目数
        private int selectMaxTeikyoMoto { get; set; }

        // 明細区分 リミット項目数
        const int meisaiLevelCinet = 1;
        const int meisaiLevelBcs = 2;
        const int meisaiLevelRibc = 2;
        const int meisaiLevelExcel = 1;
        const int meisaiLevelCompass = 2;
        const int meisaiLevelRncp = 2;
        /// <summary>
        /// Default detail level; Loaded reads it only after awaiting GetHanyoNameListAsync, then
        /// copies it into both DataExportInf.SelectDetailsLevel and kamokubetsuMeisaiSetteiInf, so
        /// whatever value is present at that point becomes the initial selection.
        /// </summary>
        private int meisaiLevelDefault { get; set; }
        /// <summary>
        /// Generic-name rows offered as detail levels; the same sequence feeds the detail-level
        /// combo box through createComboDataSourceForUser and is handed to
        /// kamokubetsuMeisaiSetteiInf.
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> meisaiLevelList { get; set; }

        //OFFERAGENCY 備考項目入力上限
        const int bikoByte = 16;

        // 提供元変更フラグ
        private bool provAgencyChgFlg;

        // 単価選択フラグ
        private bool motoTei1CPSelectedFlg;
        private bool motoTei2CPSelectedFlg;
        private bool motoTei3CPSelectedFlg;
        private bool motoTei4CPSelectedFlg;

        // コメントＰ行出力
        private bool? isCommentPOutput_BCA;
        /// <summary>
        /// These nullable output flags are set back to null at the start of every OK press and then
        /// copied into the matching DataExportInf properties before the export starts, so a value
        /// from an earlier press never carries over.
        /// </summary>
        private bool? isCommentPOutput_COMPASSTXT;
        private bool? isCommentPOutput_CINET;
        private bool? isCommentPOutput_RIBC;

        // 提供単価
        private bool? isTankaTekyo_BCA;
        private bool? isTankaTekyo_CINET;
        private bool? isTankaTekyo_RIBC;
        /// <summary>
        /// Reset to null with the other nullable flags in the OK handler.
        /// </summary>
        private bool? isCommentPOutput_RNCP;

        /// <summary>
        /// Filled by getMstPrintIshikiSetei, which the OK handler awaits after all checks pass, and
        /// then assigned to DataExportInf.MsaPrintIshikiSetei.
        /// </summary>
        private List<UdtMstPrintIshikiSetei> mstPrintIshikiSetei { get; set; }
        /// <summary>
        /// Assigned to DataExportInf.MitsumoriIshikiUchiInjiInf right after getMstPrintIshikiSetei
        /// completes in the OK handler.
        /// </summary>
        private List<VmMitsumoriIshikiUchiInjiInf> mitsumoriIshikiUchiInjiInf { get; set; }

        /// <summary>
        /// 市場用構築システム区分リスト
        /// </summary>
        private static IEnumerable<int?> KIHON_GAIBU_SYSTEM_KBN
        {
            // Builds a new array on every read, chosen from the application's SystemType and
            // OptionCode, so callers never share or change one stored list.
            get
            {
                // SystemType 0 returns one of two five-value lists; any other SystemType returns
                // the seven values 0, 1, 2, 3, 4, 10 and 205. For example, SystemType 1 adds 0 and
                // 2 to the SystemType 0 list.
                if (((App)Application.Current).SystemType == 0)
                {
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.K_ESCOMPASS_F)
                    {
                        // Under the K_ESCOMPASS_F option the list carries 202 where the other
                        // SystemType 0 list carries 205, and 202 sits before 10 rather than after
                        // it.
                        return new int?[] { 1, 3, 4, 202, 10 };
                    }
                    else
                    {
                        return new int?[] { 1, 3, 4, 10, 205 };
                    }
                }
                else
                {
                    return new int?[] { 0, 1, 2, 3, 4, 10, 205 };
                }
            }
        }

        /// <summary>
        /// Passed in through the constructor and used to choose the first two price captions, to
        /// build the data-format combo source, to decide whether intake processing applies, and as
        /// OUT_MODE_KBN in the CINET assembly requests.
        /// </summary>
        private int gaibuSystemKbn { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bukenInf">物件情報</param>
        public H000_010_DataExport(
            UdtIOProjectBukenInf bukenInf,
            int gaibuSystemKbn,
            int? haitaModekbn) : base(bukenInf)
        {
            // 構築データ変換処理情報
            DataExportInf = new VmExportInfo();
            // DataExportInf and its project record are set up before InitializeComponent, so the
            // object already exists when the XAML-built controls are created.
            DataExportInf.ProjectBukenInf = bukenInf;

            // Starts at 0. Only the Loaded handler's format switch raises it, and only for CINET,
            // BCA, RIBC and EXCEL; any other default format leaves it at 0.
            this.selectMaxTeikyoMoto = 0;

            // バージョンの初期値
            this.DataExportInf.SelectVersion = 0;


            InitializeComponent();

            // Assigned after InitializeComponent, so code that runs inside InitializeComponent
            // still sees the int default of 0.
            this.gaibuSystemKbn = gaibuSystemKbn;

            //表示モード設定
            if (bukenInf != null && bukenInf.HAITA_MODE_KBN != null)
            {
                // KamokubetsuMode is set only when both the record and its HAITA_MODE_KBN are
                // non-null; otherwise it keeps whatever VmExportInfo starts with.
                this.DataExportInf.KamokubetsuMode = bukenInf.HAITA_MODE_KBN.Value;
            }
        }

        /// <summary>
        /// 画面用言語リソース設定
        /// </summary>
        public override void setWindowText()
        {

            // ウィンドウタイトル
            this.Title = Display.WIN_H000_010;
            // The caption is built by inserting the configurable record label from
            // CaptionChangeUtility into the TXT_SEL_BUKEN1 format string; the select button below
            // uses the same label.
            this.objectTitle.Content = string.Format(Display.TXT_SEL_BUKEN1, CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            // 対象物件選択ボタン
            this.selectObject.Content = string.Format(Display.BTN_BUKEN_SELECT, CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            // データ出力先ボタン
            this.offerPlaceTitle.Header = Display.TXT_OFFER_PLACE;

            // データ形式
            this.dataFormat.Content = Display.TXT_DATA_FORMAT;

            // バージョン
            this.version.Content = Display.TXT_VERSION;

            // 出力先
            this.offerPlace.Content = Display.TXT_OFFER_PLACE;

            // 左は出力選択項目エリア
            this.offerAgancyTitle.Header = Display.TXT_OFFER_AGANCY;

            // 明細レベル
            this.detailsLevel.Content = Display.TXT_DETAIL_LEVEL;

            // コード変換
            this.codeConvTitle.Header = Display.TXT_CODE_CONV;

            // 新マスタバージョン
            this.masterVer.Content = Display.TXT_CHG_MST_VERSION;

            // 対象項目範囲
            this.itemRangeTitle.Header = Display.TXT_ITEM_RANGE;

            // 全て
            this.itemRange1.Content = Display.TXT_ALL;

            // 対象項目範囲
            this.itemRange2.Content = Display.TXT_SPECIFICATION_ITEM;

            //項目を選択ボタン
            this.itemSelect.Content = Display.BTN_ITEM_SELECT;

            //データ提供
            this.dataOfferTitle.Header = Display.TXT_DATA_OFFER;

            //内訳明細の数量を掛け算する
            this.dataOffer1.Content = Display.TXT_DOUITSU_MEISAI_GASAN_SURU;

            //内訳明細の数量を掛け算しない
            this.dataOffer2.Content = Display.TXT_DOUITSU_MEISAI_GASAN_SINAI;

            //積算情報集計式
            this.SummaryExpressionTitle.Header = Display.TXT_SUMMARY_EXPRESSION;

            //目地下集計
            this.lowerStep.Content = Display.TXT_LOWER_STEP;
            //目地下上集計
            this.uperLowerStep.Content = Display.TXT_UPER_LOWER_STEP;

            // 提供条件
            this.offerConditionsTitle.Header = Display.TXT_OFFER_CONDITIONS;

            // 提供単価
            this.offerUnitPrice.Content = Display.TXT_OFFER_UNITPRICE;

            // 以降
            this.offerUnitPrice1.Content = Display.TXT_IT_KANJI;

            // 以外
            this.offerUnitPrice2.Content = Display.TXT_NOTHING_KANJI;

            // 右は提供元選択項目エリア
            this.provAgencyTitle.Header = Display.TXT_OFFER_AGANCY;

            // 印字形式
            this.injiKeishiki.Header = Display.TXT_INJI_KEISHIKI;


            // 詳細ボタン
            this.details.Content = Display.BTN_DETAIL;

            // OKボタン
            this.ok.Content = Display.BTN_OK;

            // CANCELボタン
            this.cancel.Content = Display.BTN_CANCEL;

            //Pの行出力
            this.CommentPOut.Content = Display.TXT_COMMENT_P_GYO_TEISHUTSU;

            //下見積出力
            this.ShitamitsumoriOutput.Content = Display.TXT_SHITAMITSUMORI_OUTPUT;

            //部位名称下段出力
            this.BuiMeishogedanOutput.Content = Display.TXT_BUI_MEISHO_GEDAN_OUTPUT;

            // 【BCS独自対応】科目細目部位CD出力
            this.BcsShumokuKamokuSaimokuBuiCdOutPut.Content = Display.TXT_BCS_SHUMOKU_BUI_CD_OUTPUT;

            // The first two price captions switch to the RNCP texts only when both conditions
            // hold. For example, K_ESCOMPASS_F with gaibuSystemKbn 205 still gets the CMP
            // captions.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.K_ESCOMPASS_F && this.gaibuSystemKbn == 202)
            {
                this.tanka1CP.Content = Display.TXT_RNCP_TANKA_1;
                this.tanka2CP.Content = Display.TXT_RNCP_TANKA_2;
            }
            else
            {
                this.tanka1CP.Content = Display.CMP_TANKA_1;
                this.tanka2CP.Content = Display.CMP_TANKA_2;
            }
            

            // Captions three and four are the same in both cases above.
            this.tanka3CP.Content = Display.CMP_TANKA_3;
            this.tanka4CP.Content = Display.CMP_TANKA_4;

            // 右は提供元選択項目エリア
            this.takeInPlaceHeader3.Header = Display.TXT_OFFER_AGANCY;
            // ２単価未設定行を出力する
            this.unitPriceTwoUnset.Content = Display.TXT_PRICE2_UNSET;
        }

        /// <summary>
        ///  画面表示時イベント
        /// </summary>
        /// <param name="sender">
        /// 送信元
        /// </param>
        /// <param name="e">
        /// イベントデータ
        /// </param>
        private async void H000_010_Loaded(object sender, RoutedEventArgs e)
        {
            // 物件情報を設定
            setBukenNm();
            // createBindingData runs before the two settings flags are read, and it runs again
            // whenever the details dialog returns true.
            createBindingData();
            // Both output flags are restored from user settings each time the window loads, which
            // replaces any value DataExportInf held before.
            DataExportInf.BuiMeishogedanOutputFlg = Properties.Settings.Default.BUI_MEISHO_GEDAN;
            DataExportInf.BcsShumokuKamokuSaimokuBuiCdOutPutFlg = Properties.Settings.Default.BCS_CD_OUTPUT;

            // 提供先一覧データ作成
            this.provAgencyList.DataContext = this.createProvAgencyDataSource();

            // 一式印字設定（出力時の印字形式の元）
            this.getBindingComboBoxAsync();

            // 表データ出力先データ作成
            this.writeOfferPlace.DataContext = this.createOfferPlaceDataSource();

            // 中項目検索
            await UerHanyoName(this.DataExportInf.ProjectBukenInf.MSP_KCODE, UserHanyoNameQueryType.CatgMchuKmk);

            // 単価区分検索(単価)
            await UerHanyoName(this.DataExportInf.ProjectBukenInf.MSP_KCODE, UserHanyoNameQueryType.CatgTaniKbn);

            // 単価区分検索(金額)
            await UerHanyoName(this.DataExportInf.ProjectBukenInf.MSP_KCODE, UserHanyoNameQueryType.CatgKingakuTani);

            // DataExport構造体 初期設定
            this.DataExportInf.OfferAgency = new UdtMstExportAgency();
            // The provider record's format starts as SEL_ITEM_NONE_CD; the real default format is
            // picked later on DataExportInf itself.
            this.DataExportInf.OfferAgency.SelectDataFormat = ClientConstant.SEL_ITEM_NONE_CD;

            // データ形式コンボボックス
            this.selectDataFormat.DataContext =
                createComboDataSource(ClientConstant.HANYO_MEISHO_KCODE_DATA_FORMAT_COMMON,
                ClientConstant.MEISAI_MEISHO_KCODE_DATA_FORMAT_COMMON,
                ClientConstant.Y_KBN_DATA_FORMAT_COMMON, false, false, this.gaibuSystemKbn);

            // 資源データは表示しない
            if ((((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.K_ESCOMPASS_F) ||
                (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Ex_Enhance) ||
                (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Dot_Zero))
            {
                // For these three option codes the common combo source built just above is
                // replaced by one from the non-COMMON constants, using a different flag pair and
                // no gaibuSystemKbn argument.
                this.selectDataFormat.DataContext =
                createComboDataSource(ClientConstant.HANYO_MEISHO_KCODE_DATA_FORMAT,
                ClientConstant.MEISAI_MEISHO_KCODE_DATA_FORMAT,
                ClientConstant.Y_KBN_DATA_FORMAT, false, true);
            }

            // データ形式・明細レベル・印字形式・提供元の一覧（汎用名称）、既定のデータ形式を選ぶ
            await this.GetHanyoNameListAsync();
            // The selection is applied only after the awaited lookup, because
            // DataExportInf.SelectDataFormat is read at this point and not earlier.
            this.selectDataFormat.SelectedValue = this.DataExportInf.SelectDataFormat;

            // バージョンコンボボックス
            this.selectVersion.DataContext = createComboDataSource(ClientConstant.HANYO_MEISHO_KCODE_VER, ClientConstant.MEISAI_MEISHO_KCODE_VER);

            // 明細レベルコンボボックス
            this.kamokubetsuMeisaiSetteiInf.meisaiLevelDefault = this.meisaiLevelDefault;
            // The detail-level list and default are shared with kamokubetsuMeisaiSetteiInf, so it
            // offers the same choices as the combo box below.
            this.kamokubetsuMeisaiSetteiInf.meisaiLevelList = this.meisaiLevelList;
            this.DataExportInf.SelectDetailsLevel = this.meisaiLevelDefault;
            this.selectDetailsLevel.DataContext = this.createComboDataSourceForUser(this.meisaiLevelList);

            // 提供元
            this.provAgencyTitle.Header = Display.TXT_OFFER_AGANCY_INPUT;

            // These three visibilities are fixed here whatever data format is chosen.
            this.hyojynTxtCombo.Visibility = Visibility.Hidden;
            this.offerUnitPriceUp.Visibility = Visibility.Visible;
            this.checkUnitPriceExecize.Visibility = Visibility.Hidden;
            // The record's USER_2_SELECT_CD is copied into the export settings once, at load time.
            this.DataExportInf.USER_2_SELECT_CD = this.DataExportInf.ProjectBukenInf.USER_2_SELECT_CD;

            // 外部システム
            // 日積サが対象の場合は、例外として「下見積りプリント」も出力する
            var noTaketSystemKbns = new int?[] { (int)SystemKbn.DaIsGa_measure };
            // 取込処理対象システム判定
            if (!(TaketaUtility.ServiceTaketaTargetSystemKbn.Contains(gaibuSystemKbn) ||
                noTaketSystemKbns.Contains(gaibuSystemKbn)))
            { // 取込処理非対象システム
                // For systems outside both lists the details button is hidden, and the link info
                // is reset to id 0.
                this.details.Visibility = Visibility.Collapsed;
                // 取込処理リンク情報初期化
                this.DataExportInf.SetTaketaLinkInfById(0);
            }
            else
            { // 取込処理対象システム
                // 取込処理リンク情報設定
                var R000InputInf = await DataBaseUtility.GetR000InputInfAsync(
                new UdtUserDataAccess() { DataAccess = REntityBase.DataAccess });
                // Link info comes from the stored record only when there is no error, the record
                // is present, and TAKEOKA_LINK_ID is not blank; any other case falls back to id 0.
                if ((R000InputInf.ErrorInfo == null) &&
                    (R000InputInf.R000InputInf != null) &&
                    (!(string.IsNullOrWhiteSpace(R000InputInf.R000InputInf.TAKEOKA_LINK_ID))))
                {
                    this.DataExportInf.SetTaketaLinkInfById(R000InputInf.R000InputInf.TAKEOKA_LINK_ID);
                }
                else
                { // 何らかの条件は満たしてないため取込連携レベルは外部システム設定なし
                    this.DataExportInf.SetTaketaLinkInfById(0);
                }
            }

            // 提供条件
            switch (this.DataExportInf.SelectDataFormat)
            {
                // The switch reads the format chosen during the lookup above. CINET also forces
                // TaniKbn to 2, and formats with no case keep selectMaxTeikyoMoto at 0.
                case ((int)ClientConstant.FILE_DATA_FORMAT.CINET):
                    this.DataExportInf.TaniKbn = 2;
                    this.selectMaxTeikyoMoto = selectMaxCinet;
                    break;
                case ((int)ClientConstant.FILE_DATA_FORMAT.BCA):
                    this.selectMaxTeikyoMoto = selectMaxBcs;
                    break;
                case ((int)ClientConstant.FILE_DATA_FORMAT.RIBC):
                    this.selectMaxTeikyoMoto = selectMaxRibc;
                    break;
                case ((int)ClientConstant.FILE_DATA_FORMAT.EXCEL):
                    this.selectMaxTeikyoMoto = selectMaxExcel;
                    break;
            }
        }

        /// <summary>
        /// 対象物件選択ボタン押下時のイベント
        /// </summary>
        /// <param name="sender">
        /// 送信元
        /// </param>
        /// <param name="e">
        /// イベントデータ
        /// </param>

        private void selectObject_Click(object sender, RoutedEventArgs e)
        {
            // The name display is refreshed only when serchProjectBuken returns true; on false the
            // previous record stays shown.
            if (this.serchProjectBuken())
            {

                // 物件情報を設定
                this.setBukenNm();
            }
        }

        /// <summary>
        /// 項目選択ボタン押下時イベント
        /// </summary>
        /// <param name="sender">
        /// 送信元
        /// </param>
        /// <param name="e">
        /// イベントデータ
        /// </param>
        private void itemSelect_Click(object sender, RoutedEventArgs e)
        {
            // 工種体系ツリー取得
            var export = new Z020_010_ExportItemTree(this.DataExportInf.ProjectBukenInf, this.DataExportInf.UchiwakeNoList, null, false, false);
            // Owner is set before ShowDialog so the tree dialog opens as a modal child of this
            // window.
            export.Owner = this;
            var dialogResult = export.ShowDialog();

            // A null dialog result counts as false, so UchiwakeNoList is replaced only on an
            // explicit true and otherwise keeps the earlier selection.
            if (dialogResult ?? false)
            {
                this.DataExportInf.UchiwakeNoList = export.UchiwakeTreeRet;
            }

            return;
        }

        /// <summary>
        /// 詳細設定ボタン押下時のイベント
        /// </summary>
        /// <param name="sender">
        /// 送信元
        /// </param>
        /// <param name="e">
        /// イベントデータ
        /// </param>
        private void details_Click(object sender, RoutedEventArgs e)
        {
            // 詳細設定画面をModalで開く
            var details = new H000_020_DataExportDetail(this.DataExportInf);
            // The details dialog gets the current DataExportInf and edits it while open modally.
            details.Owner = this;

            //詳細設定画面のダイアログを開く
            var result = details.ShowDialog();

            // On a true result a deep copy of the dialog's object replaces DataExportInf, so this
            // window no longer shares that instance with the dialog, and createBindingData
            // refreshes the bound selections.
            if (result ?? false)
            {
                // 戻り値が”True”の場合に詳細設定画面のデータを設定
                this.DataExportInf = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(details.DataExportInf);
                // 選択項目の設定
                createBindingData();

            }
        }

        /// <summary>
        /// OKボタン押下時イベントハンドラ
        /// </summary>
        /// <param name="sender">
        /// 送信元
        /// </param>
        /// <param name="e">
        /// イベントデータ
        /// </param>
        private async void ok_Click(object sender, RoutedEventArgs e)
        {
            // データ存在チェック
            var isExist = await this.isExistFileData(DataExportInf.ProjectBukenInf.PJ_CD, this.DataExportInf.SelectDataFormat.ToString());
            // When isExistFileData reports false, the handler stops before any validation or
            // export step runs.
            if (isExist == false)
            {
                return;
            }

            // 必須項目の入力チェックを行なう
            Dictionary<TextBox, List<IValidationRule>> rules = new Dictionary<TextBox, List<IValidationRule>>();
            var minLenRule = new MinLengthRule();
            var maxLenRule = new MaxLengthRule();
            var wrongCharaRule = new WrongCharacterRule();


            // "出力先"
            // 出力先
            minLenRule.MinimumLength = 1;
            // The output path must be between 1 and 128 characters; only these two rules are
            // registered for the output text box.
            maxLenRule.MaximumLength = 128;
            rules.Add(this.writeOfferPlace.InputTextBox, new List<IValidationRule> { minLenRule, maxLenRule });

            //　２単価未設定行を出力する
            // 対象のシステム区分・オプションの場合のみ表示する
            if (((Application.Current as App).SystemType == 0 && ClientConstant.OPT_CODE.Exp_Basic == (Application.Current as App).OptionCode)
                || ((App)Application.Current).SystemType == 1)
            {
                // The unset-price list is built only for SystemType 0 with the Exp_Basic option,
                // or for SystemType 1; in every other case the list view is cleared below.
                var itaikohmokuTanka1UnsetList = new List<K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmKoujitaikeiNoInfoTree>();
                var itaikohmokuTanka2UnsetList = new List<K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmKoujitaikeiNoInfoTree>();

                // With no item tree selected there is nothing to check, so the list view is
                // cleared.
                if (this.DataExportInf.UchiwakeNoList != null)
                {
                    // 単価未設定チェック、提供単価提供条件以降で分岐する
                    if (this.ItiDan.IsChecked ?? false)
                    {
                        // 単価１が未設定内容を取得する
                        var itaikohmokuTanka1UnsetListConf = this.DataExportInf.UchiwakeNoList.Where(x => x.IS_SELECT == true && x.KMK_IDN_SEQ != null
                         && ((x.IS_UCHIWAKE == false && (x.BI_KIN == null && x.BI_TNAK == null)) ||
                         (x.IS_UCHIWAKE == true && (x.UCHIWK_KINGAK == null && x.UCHIWK_TANKA == null)))).ToList();
                        // Flattening runs only when the filter matched something. The filter then
                        // keeps non-detail rows plus leaf detail rows (CHILD_ITEM_COUNT 0), so a
                        // detail row that has children is dropped even if its own price is empty.
                        if (itaikohmokuTanka1UnsetListConf.Count != 0)
                        {
                            itaikohmokuTanka1UnsetList = TreeViewUtility.GetFlatTreeNodes(itaikohmokuTanka1UnsetListConf)
                                .Where(x => x.IS_UCHIWAKE == false || (x.IS_UCHIWAKE == true && x.CHILD_ITEM_COUNT == 0)).ToList();
                        }

                        // 提供単価１が以外の場合に単価２のチェックもする　
                        if (!(this.ImpossibleThanTani.IsChecked ?? false))
                        {
                            // 単価２が未設定内容を取得する
                            var itaikohmokuTanka2UnsetListConf = this.DataExportInf.UchiwakeNoList.Where(x => x.IS_SELECT == true && x.KMK_IDN_SEQ != null
                        && x.IS_UCHIWAKE == true
                        && (x.UCHIWK_KINGAK == null && x.UCHIWK_TANKA == null)).ToList();

                            // The second check looks only at detail rows lacking both
                            // UCHIWK_KINGAK and UCHIWK_TANKA, and runs only while
                            // ImpossibleThanTani is unchecked.
                            if (itaikohmokuTanka2UnsetListConf.Count != 0)
                            {
                                itaikohmokuTanka2UnsetList = TreeViewUtility.GetFlatTreeNodes(itaikohmokuTanka2UnsetListConf)
                                    .Where(x => x.IS_UCHIWAKE == false || (x.IS_UCHIWAKE == true && x.CHILD_ITEM_COUNT == 0)).ToList();
                            }
                        }
                    }

                    // 提供単価が以外の場合
                    if (this.HaveUnTan.IsChecked ?? false)
                    {
                        // This branch discards any first-price rows found above, but it keeps the
                        // second-price rows, which are still merged at the end.
                        itaikohmokuTanka1UnsetList = new List<K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmKoujitaikeiNoInfoTree>();
                        // チェックしたら、
                        if (this.isKekkanChk.IsChecked ?? false)
                        {
                            // CIGAを除いて、
                            // 明細数量= 0は、未設定行を出力する、単価もしくは、金額は数式行を出力
                            var itaikohmokunsetList = this.DataExportInf.UchiwakeNoList.Where(x => x.IS_SELECT == true && x.KMK_IDN_SEQ != null && x.IS_UCHIWAKE == false
                        && x.SRC_ARRAY != ClientConstant.FMT_MEISAI_GAKU_TYOKUSETSU && x.GAISAN_SBT_SEQ != (int)K_ESCOMPASS_COMMON_LIB.Constant.GaisanSbt.CIGAGaisan).OrderBy(x => x.DISP_NO);
                            // The second query keeps named leaf detail rows whose amount or price
                            // is not 0, where null counts as not 0. For example, UCHIWK_KINGAK
                            // null with UCHIWK_TANKA 0 passes. A row is then kept when SUURYOU_FLG
                            // is false, a no-price or no-amount flag is set, or the quantity or
                            // its formula is empty.
                            var itaikohmokunsetList1 = this.DataExportInf.UchiwakeNoList.Where(x => x.IS_SELECT == true && x.KMK_IDN_SEQ != null && x.IS_UCHIWAKE == true && !string.IsNullOrEmpty(x.UCHIWK_MEISHO) && (x.UCHIWK_KINGAK != 0 || x.UCHIWK_TANKA != 0) && x.CHILD_ITEM_COUNT == 0)
                                .Where(x => x.SUURYOU_FLG == false || (x.TANKA_NASI_FLG == true || x.KINGAK_NASI_FLG == true) || (x.SUURYOU_FLG == true && (string.IsNullOrEmpty(x.UCHIWK_SUURYO.ToString()) || string.IsNullOrEmpty(x.UCHIWK_SUURYOU_SIKI))))
                                .OrderBy(x => x.DISP_NO);


                            // 単価下明細は取り込まれないので、出力対象にしない
                            // 明細品目
                            itaikohmokuTanka1UnsetList = TreeViewUtility.GetFlatTreeNodes(itaikohmokuTanka1UnsetList.Concat(itaikohmokunsetList).Concat(itaikohmokunsetList1).ToList());
                        }
                        else
                        {
                            // 一切、明細品目の件、未設定行を出力する
                            var itaikohmokunocigalistConf = this.DataExportInf.UchiwakeNoList.Where(x => x.IS_SELECT == true && x.KMK_IDN_SEQ != null && x.IS_UCHIWAKE == false
                        && x.GAISAN_SBT_SEQ != (int)K_ESCOMPASS_COMMON_LIB.Constant.GaisanSbt.CIGAGaisan).ToList();

                            // Unlike the isKekkanChk branch, this query does not exclude rows
                            // whose SRC_ARRAY is FMT_MEISAI_GAKU_TYOKUSETSU; it only drops CIGA
                            // rough-estimate rows.
                            var itaikohmokunocigalist = TreeViewUtility.GetFlatTreeNodes(itaikohmokunocigalistConf);

                            var itaikohmokunocigalist1 = this.DataExportInf.UchiwakeNoList.Where(x => x.IS_SELECT == true && x.KMK_IDN_SEQ != null && x.IS_UCHIWAKE == true && !string.IsNullOrEmpty(x.UCHIWK_MEISHO) && (x.UCHIWK_KINGAK != 0 || x.UCHIWK_TANKA != 0) && x.CHILD_ITEM_COUNT == 0)
                                .Where(x => x.SUURYOU_FLG == false || (x.TANKA_NASI_FLG == true || x.KINGAK_NASI_FLG == true) || (x.SUURYOU_FLG == true && (string.IsNullOrEmpty(x.UCHIWK_SUURYO.ToString()) || string.IsNullOrEmpty(x.UCHIWK_SUURYOU_SIKI))))
                                .OrderBy(x => x.DISP_NO);

                            // 単価下明細は取り込まれないので、出力対象にしない
                            // 明細品目
                            itaikohmokuTanka1UnsetList = TreeViewUtility.GetFlatTreeNodes(itaikohmokunocigalist.Concat(itaikohmokunocigalist1)).OrderBy(x => x.DISP_NO).ToList();
                        }
                    }
                    //空欄の場合
                    else if (this.IsChecked.IsChecked ?? false)
                    {
                        // In the blank-price case rows are added only when isKekkanChk is checked;
                        // otherwise the first-price list stays as the ItiDan branch left it.
                        if (this.isKekkanChk.IsChecked ?? false)
                        {
                            // 品目は、空欄の場合、明細数量= 0は、未設定行を出力する、単価もしくは、金額は数式行を出力
                            var itaikohmokunsetListConf = this.DataExportInf.UchiwakeNoList.Where(x => x.IS_SELECT == true && x.KMK_IDN_SEQ != null && x.IS_UCHIWAKE == false
                        && x.GAISAN_SBT_SEQ != (int)K_ESCOMPASS_COMMON_LIB.Constant.GaisanSbt.CIGAGaisan).ToList();
                            var itaikohmokunsetList = TreeViewUtility.GetFlatTreeNodes(itaikohmokunsetListConf);
                            var itaikohmokunsetList1 = this.DataExportInf.UchiwakeNoList.Where(x => x.IS_SELECT == true && x.KMK_IDN_SEQ != null && x.IS_UCHIWAKE == true && !string.IsNullOrEmpty(x.UCHIWK_MEISHO) && (x.UCHIWK_KINGAK != 0 || x.UCHIWK_TANKA != 0) && x.CHILD_ITEM_COUNT == 0)
                                .Where(x => x.SUURYOU_FLG == false || (x.TANKA_NASI_FLG == true || x.KINGAK_NASI_FLG == true) || (x.SUURYOU_FLG == true && (string.IsNullOrEmpty(x.UCHIWK_SUURYO.ToString()) || string.IsNullOrEmpty(x.UCHIWK_SUURYOU_SIKI))))
                                .OrderBy(x => x.DISP_NO);

                            // 単価下明細は取り込まれないので、出力対象にしない
                            // 明細品目
                            itaikohmokuTanka1UnsetList = itaikohmokuTanka1UnsetList.Concat(itaikohmokunsetList).ToList();
                            // The flattened detail rows are appended after the non-detail rows,
                            // and the combined list is then ordered by DISP_NO.
                            itaikohmokuTanka1UnsetList = itaikohmokuTanka1UnsetList.Concat(TreeViewUtility.GetFlatTreeNodes(itaikohmokunsetList1)).OrderBy(x => x.DISP_NO).ToList();
                        }
                    }

                    // Rows present in both lists appear once under the element type's default
                    // equality, and the merged list is sorted by DISP_NO for display.
                    var itaikohmokuunset = itaikohmokuTanka1UnsetList.Concat(itaikohmokuTanka2UnsetList).Distinct().OrderBy(x => x.DISP_NO).ToList();

                    // 未設定行チェックリストリストビュー
                    this.CheckTanksunasiList.DataContext = itaikohmokuunset;

                }
                else
                {
                    this.CheckTanksunasiList.DataContext = null;
                }
            }
            else
            {
                this.CheckTanksunasiList.DataContext = null;
            }

            // The flags are reset on every press, so each export starts from null unless a later
            // step sets a value.
            this.isCommentPOutput_BCA = null;
            this.isCommentPOutput_COMPASSTXT = null;
            this.isCommentPOutput_CINET = null;
            this.isCommentPOutput_RIBC = null;
            this.isTankaTekyo_BCA = null;
            this.isTankaTekyo_CINET = null;
            this.isTankaTekyo_RIBC = null;
            this.isCommentPOutput_RNCP = null;


            // 提供単価 以下
            if (this.ImpossibleThanTani.IsChecked ?? false)
            {
                // 単価をかける金額判定
                if (this.DataExportInf.SelectDataFormat == (int)ClientConstant.FILE_DATA_FORMAT.BCA)
                {
                    // BCA gets two checks in order. If the common check, run with the extra true
                    // argument, returns true, the first message is shown and the handler stops; if
                    // not, isChkIfMoneyMultiplyUnitPrice returning false shows a second message
                    // and stops. CINET and RIBC below run only the common check, and other formats
                    // skip these checks.
                    if (this.isChkIfMoneyMultiplyUnitPrice_Common(ClientConstant.FMT_TANKATEIKYO_KBN_BCS_KIKAKI, true))
                    {
                        // 無し
                        IMessageBox.Show(IMessageUtil.MsgCommon(false, (int)ClientConstant.MessageType.Common,
                                                                           (int)ClientConstant.MessageType.Column, Message.MSG_CHK2_UNIT_PRICE_LT), MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK);
                        return;
                    }
                    else if (this.isChkIfMoneyMultiplyUnitPrice(ClientConstant.FMT_TANKATEIKYO_KBN_BCS_KIKAKI) == false)
                    {
                        // 無し
                        IMessageBox.Show(IMessageUtil.MsgCommon(false, (int)ClientConstant.MessageType.Common,
                                                                           (int)ClientConstant.MessageType.Column, Message.MSG_CHK_UNIT_PRICE_PROV_COND), MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK);
                        return;
                    }
                }
                else if (DataExportInf.SelectDataFormat == (int)ClientConstant.FILE_DATA_FORMAT.CINET)
                {
                    // 単価をかける金額判定
                    if (this.isChkIfMoneyMultiplyUnitPrice_Common(ClientConstant.FMT_TANKATEIKYO_KBN_CI_NET))
                    {
                        // 有り
                        IMessageBox.Show(IMessageUtil.MsgCommon(false, (int)ClientConstant.MessageType.Common,
                                                                           (int)ClientConstant.MessageType.Column, Message.MSG_CHK3_UNIT_PRICE_PROV_COND), MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK);
                        return;
                    }
                }
                else if (DataExportInf.SelectDataFormat == (int)ClientConstant.FILE_DATA_FORMAT.RIBC)
                {
                    // 単価をかける金額判定
                    if (this.isChkIfMoneyMultiplyUnitPrice_Common(ClientConstant.FMT_TANKATEIKYO_KBN_RIBC))
                    {
                        // 有り
                        IMessageBox.Show(IMessageUtil.MsgCommon(false, (int)ClientConstant.MessageType.Common,
                                                                           (int)ClientConstant.MessageType.Column, Message.MSG_CHK4_UNIT_PRICE_PROV_COND), MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK);
                        return;
                    }
                }
            }




            // エラーチェック
            IList<List<TextBox>> result = this.validation(rules);
            // A null result from validation means every rule passed.
            if (result == null)
            {
                // エラーがない状態
            }
            else
            {
                TextBox firstCtrl = default(TextBox);

                // エラーが起きている項目に枠線をつける
                foreach (List<TextBox> ctrlList in result)
                {
                    // Empty or null groups carry no failed controls and are skipped.
                    if (ctrlList == null || ctrlList.Count == 0)
                    {
                        continue;
                    }

                    // エラーメッセージを表示する
                    foreach (TextBox ctrl in ctrlList)
                    {
                        // フォーカスは項目の一番上に当たっている項目
                        if (firstCtrl == null)
                        {
                            // The control is looked up by its Tag text, so each validated text box
                            // needs a Tag. When it has no tab entry, or its parent is the
                            // ErrInitValue marker, the control itself gets focus; otherwise
                            // getParentTabInfo resolves the element to focus through the parent
                            // tab.
                            TabInfo tabInfo = this.tabInfoList.FirstOrDefault(p => p.TabElement == ctrl.Tag.ToString());
                            if (tabInfo == null || tabInfo.ParentTabElement == "ErrInitValue")
                            {
                                firstCtrl = ctrl;
                            }
                            else
                            {
                                TabInfo parentTabInfo = this.tabInfoList.FirstOrDefault(p => p.TabElement == tabInfo.ParentTabElement);
                                firstCtrl = this.getParentTabInfo(parentTabInfo, ctrl).Element;
                            }
                        }
                    }
                }

                // Aggregate concatenates all the groups into one list, so handleErrorLabel marks
                // every failed control in a single call.
                var grouped = result.Aggregate((left, right) => left.Concat(right).ToList());

                // エラーが起きている項目に枠線をつける
                this.handleErrorLabel(grouped, true);

                // The caret is moved to the end of the text so the user can edit the flagged value
                // right away.
                firstCtrl.Focus();
                firstCtrl.CaretIndex = firstCtrl.Text.Length;

                return;
            }

            //受渡し申請画面からの呼び出しがないかチェック
            if (IFromShinsei)
            {
                //呼出し元のWindowを取得し、開いているか確認
                var owner = Owner as Window;
                // The check applies only when the window has an owner; it requires that the
                // currently active window is this one before the export goes on.
                if (owner != null)
                {
                    Window window =
                        Application.Current.Windows
                                           .OfType<Window>()
                                           .SingleOrDefault(n => n.IsActive);

                    if (window == null || !window.Equals(this))
                    {
                        //受渡し申請は、アクティブでなく電子黒板で開いていた場合エラー
                        IMessageBox.Show(IMessageUtil.Msg(false, 56,
                                                        ClientConstant.ErrorMessageKind.YES), MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK);
                        return;
                    }
                }
            }

            // Intake steps run only for a target system whose link kind is still 0, and only when
            // SystemType is BUILDER.
            var noTaketSystemKbns = new int?[] { (int)SystemKbn.DaIsGa_measure };
            // 取込処理対象システム判定
            if ((TaketaUtility.ServiceTaketaTargetSystemKbn.Contains(gaibuSystemKbn) ||
                noTaketSystemKbns.Contains(gaibuSystemKbn)) &&
                this.DataExportInf.TaketaLinkInf.TaketaLinkKbn == 0 &&
                ((App)Application.Current).SystemType == UserConstant.SYSTEM_TYPE.BUILDER)
            {
                var R000InputInf = await DataBaseUtility.GetR000InputInfAsync(
                new UdtUserDataAccess() { DataAccess = REntityBase.DataAccess }
                );
                if ((R000InputInf.ErrorInfo == null) &&
                    (R000InputInf.R000InputInf != null) &&
                    (!(string.IsNullOrWhiteSpace(R000InputInf.R000InputInf.TAKEOKA_LINK_ID))))
                {
                    // The stored link id from the record drives both the connection check and the
                    // link info set just after it.
                    var setupId = R000InputInf.R000InputInf.TAKEOKA_LINK_ID;

                    //サービス接続確認
                    if (!(await ServiceConnectionCheckAsync(setupId, this.gaibuSystemKbn)))
                    {
                        return;
                    }

                    // 取込処理リンク情報設定
                    this.DataExportInf.SetTaketaLinkInfById(setupId);

                    // １つでも場合毎の設定が成功すれば連携可能
                    var telOu = await DataBaseUtility.ServiceTaketaJobInfSavedAsync(this.DataExportInf.ProjectBukenInf.PJ_CD, ServiceTaketaJobInfSavedType.Debug, new UdtIOB14ENTRUST() { PjCd = this.DataExportInf.ProjectBukenInf.PJ_CD });
                    // A debug job-save error is shown in a result dialog, but it does not stop the
                    // handler.
                    if (telOu.ErrorInfo != null)
                    {
                        // Id "0" takes its display name from the stored record; any other id is
                        // looked up through taketakunLinkUtil.
                        var setupName = setupId == "0" ? R000InputInf.R000InputInf.TAKEOKA_LINK_NM : taketakunLinkUtil.GetLinkNameBySetupID(setupId);

                        var serviceResult = ServiceResultModelForWindow.ConvertFromWsTelOut(telOu);
                        serviceResult.MessagePreText = $"{Display.BTN_DETAIL}：{setupName}\r\n\r\n";
                        new ServiceResultDialog(serviceResult).ShowDialog();
                    }
                    // MessageIds from the per-pattern assembly calls collect here and are shown
                    // together in one Yes/No prompt further down.
                    var penddingErrorMessage = new StringBuilder();
                    // The CINET assembly requests are sent only for formats listed in
                    // IsAssemblySupportedCinetAppPath.
                    if (LCINETUtility.IsAssemblySupportedCinetAppPath.Contains(this.DataExportInf.SelectDataFormat))
                    {
                        // IsGroundInformation equal to 1 selects the ground-related assembly types
                        // and the user selection value sent below.
                        var isGroundInformation = this.DataExportInf.IsGroundInformation == 1;
                        // 現行リンク黒板から取込メッセージ
                        if (R000InputInf.R000InputInf.IS_DAOLD_LINK == true)
                        {
                            // 各有効なアセンブリ情報を(ほぼ)残り回数分出力する
                            foreach (var pattern in LCINETUtility.EnumeratePatternCoefficent)
                            {
                                // Each pattern gets its own request. The lambda captures the
                                // foreach variable, which C# makes a fresh variable for every
                                // iteration, so a deferred Lazy evaluation still sees the right
                                // pattern.
                                var telQu = new WsTelQu(DatabaseMethodType.TelOuDirect);
                                telQu.B30WCSF_ForLCINET = new Lazy<IList<UdtB30WCSF>>(() => new UdtB30WCSF[]
                                {
                                    new UdtB30WCSF
                                    {
                                        OUT_MODE_KBN = this.gaibuSystemKbn,
                                        OUT_FILE_KBN = this.DataExportInf.SelectDataFormat,
                                        CINETAPPPATH = LCINETUtility.GetCinetAppPath(DataExportInf.SelectDataFormat, DataExportInf.ProjectBukenInf.MSP_KCODE, pattern)
                                    }
                                }, true);
                                telQu.I_B30JIOUB_PRI.Lazy = DataBaseUtility.GetIOB30JIOUBPri().ReturnValue();
                                // In this branch the ground flag becomes USER_2_SELECT_CD: 1 when
                                // set, 0 otherwise.
                                telQu.I_B30JIOUB_PRI.Value.USER_2_SELECT_CD = ((isGroundInformation) ? 1 : 0);
                                var resultList = await DataBaseUtility.DoIOB30H001TKSP_SGL_serviceTaketakunLCinetAssemblyDebugAsync(telQu);
                                if (resultList.ErrorInfo != null)
                                {
                                    penddingErrorMessage.AppendLine(resultList.ErrorInfo.MessageId);
                                }
                            }

                            var setupName = setupId == "0" ? R000InputInf.R000InputInf.TAKEOKA_LINK_NM : taketakunLinkUtil.GetLinkNameBySetupID(setupId);

                            // One result dialog is shown after all patterns, listing the assembly
                            // types whose outcome depends on the ground flag.
                            var dlg = new LCinetServiceResultDialog(LCINETUtility.CreateServiceResultInputInfo(
                                BizLogicUtility.LCINETAssemblyExistencePattern(
                                DataExportInf.SelectDataFormat, DataExportInf.ProjectBukenInf.MSP_KCODE, isGroundInformation,
                                // 地下情報フラグが影響するもの
                                new LCINETUtility.EXISTENCE_MOTO_TYPE[]
                                {
                                        isGroundInformation ? LCINETUtility.EXISTENCE_MOTO_TYPE.BsdcHijuCinetGround :
                                        LCINETUtility.EXISTENCE_MOTO_TYPE.BsdcHijuCinetTaiki,
                                        LCINETUtility.EXISTENCE_MOTO_TYPE.BsdcHijuCinet,
                                        LCINETUtility.EXISTENCE_MOTO_TYPE.GCCinetIshizuka,
                                        LCINETUtility.EXISTENCE_MOTO_TYPE.GCCinet,
                                }),setupName)
                            );
                            dlg.Owner = this;
                            dlg.ShowDialog();
                        }
                        //連携契約TM及び以前の連携契約から取込メッセージ
                        else
                        {
                            //各有効なアセンブリ情報を発注先基本CINET振分としてメッセージ出力
                            foreach (var pattern in LCINETUtility.EnumeratePatternCoefficent)
                            {
                                var assemblySetupFlag = LCINETUtility.GetCinetTakinFlagInSystemType(
                                        DataExportInf.SelectDataFormat,
                                        DataExportInf.ProjectBukenInf.MSP_KCODE,
                                        pattern
                                        );
                                // A null flag for a pattern counts as false.
                                var assemblySetupFlagInformation = assemblySetupFlag == null ? false : assemblySetupFlag.Value;

                                // A pattern is sent only when GetCinetTakinFlag is true and the
                                // pattern's flag matches the ground flag. For example, ground true
                                // with a null pattern flag (false) is skipped.
                                if (LCINETUtility.GetCinetTakinFlag() && isGroundInformation == assemblySetupFlagInformation)
                                {
                                    var telQu = new WsTelQu(DatabaseMethodType.TelOuDirect);
                                    telQu.B30WCSF_ForLCINET = new Lazy<IList<UdtB30WCSF>>(() => new UdtB30WCSF[]
                                    {
                                        new UdtB30WCSF
                                        {
                                            OUT_MODE_KBN = this.gaibuSystemKbn,
                                            OUT_FILE_KBN = this.DataExportInf.SelectDataFormat,
                                            CINETAPPPATH = LCINETUtility.GetCinetAppPath(DataExportInf.SelectDataFormat, DataExportInf.ProjectBukenInf.MSP_KCODE, pattern)
                                        }
                                    }, true);
                                    var resultList = await DataBaseUtility.DoIOB30H001TKSP_SGL_serviceTaketakunLCinetAssemblyDebugAsync(telQu);

                                    if (resultList.ErrorInfo != null)
                                    {
                                        penddingErrorMessage.AppendLine(resultList.ErrorInfo.MessageId);
                                    }
                                }
                            }
                            var setupName = setupId == "0" ? R000InputInf.R000InputInf.TAKEOKA_LINK_NM : taketakunLinkUtil.GetLinkNameBySetupID(setupId);
                            var dlg = new LCinetServiceResultDialog(LCINETUtility.CreateServiceResultInputInfo(
                                BizLogicUtility.LCINETAssemblyExistencePattern(
                                DataExportInf.SelectDataFormat, DataExportInf.ProjectBukenInf.MSP_KCODE, isGroundInformation,
                                // 地下情報フラグが影響しないもの
                                new LCINETUtility.EXISTENCE_MOTO_TYPE[]
                                {
                                LCINETUtility.EXISTENCE_MOTO_TYPE.BsdcCinet,
                                LCINETUtility.EXISTENCE_MOTO_TYPE.BsdcCinetTaiki,
                                LCINETUtility.EXISTENCE_MOTO_TYPE.GCCinet,
                                LCINETUtility.EXISTENCE_MOTO_TYPE.GCCinetIshizuka,
                                }),setupName)
                            );
                            dlg.Owner = this;
                            dlg.ShowDialog();
                        }

                    }
                    // 取込処理実行
                    if (penddingErrorMessage.Length != 0)
                    {
                        // サービス警告あるよ
                        if (IMessageBox.Show(penddingErrorMessage + IMessageUtil.Msg(false, 35, ClientConstant.ErrorMessageKind.YES)
                            , MessageBoxButton.YesNo, MessageBoxImage.Information, IMessageButtonResult.No) != MessageBoxResult.Yes)
                        {
                            return;
                        }
                    }
                    // The job is saved with the stored setup id, read through .Value, so the link
                    // info must have been set from setupId above.
                    await DataBaseUtility.ServiceTaketaJobInfSavedAsync(DataExportInf.ProjectBukenInf.PJ_CD, this.DataExportInf.TaketaLinkInf.TaketaLinkSetupId.Value, gaibuSystemKbn);
                }
            }

            this.DataExportInf.BCA出力_コメントＰを行出力 = this.isCommentPOutput_BCA;
            this.DataExportInf.COMPASSTXT出力_コメントＰを行出力 = this.isCommentPOutput_COMPASSTXT;
            this.DataExportInf.CINET出力_コメントＰを行出力 = this.isCommentPOutput_CINET;
            this.DataExportInf.RIBC出力_コメントＰを行出力 = this.isCommentPOutput_RIBC;
            this.DataExportInf.BCA出力_提供単価分析 = this.isTankaTekyo_BCA;
            this.DataExportInf.CINET出力_提供単価分析 = this.isTankaTekyo_CINET;
            this.DataExportInf.COMPASSTXT出力_提供単価分析 = this.isTankaTekyo_RIBC;

            // A new empty update-result list is attached on every press, so results from earlier
            // runs are not carried into this export.
            this.DataExportInf.UchiwakeNoUpdateResult = new List<long>();

            // Structure selections are gathered only while ImpossibleThanTani is unchecked. Each
            // checked row maps its UCHIWK_NO to [BI_UTNK_BCD, BI_UTNK_HSU]; for example, row 10
            // with values 3 and 2 gives {10: [3, 2]}. Only one level of children is walked, and
            // Dictionary.Add throws if the same UCHIWK_NO is checked twice.
            if(!(this.ImpossibleThanTani.IsChecked ?? false))
            {
                Dictionary<long, List<int>> structureDic = new Dictionary<long, List<int>>();
                foreach (var untanka in this.StructureUntnks)
                {
                    if ((bool)untanka.Check)
                    {
                        structureDic.Add(untanka.Uchiwake.UCHIWK_NO, new List<int>() { (int)untanka.Uchiwake.BI_UTNK_BCD, (int)untanka.Uchiwake.BI_UTNK_HSU });
                    }

                    if (untanka.Children != null)
                    {
                        foreach (var child in untanka.Children)
                        {
                            if ((bool)child.Check)
                            {
                                structureDic.Add(child.Uchiwake.UCHIWK_NO, new List<int>() { (int)child.Uchiwake.BI_UTNK_BCD, (int)child.Uchiwake.BI_UTNK_HSU });
                            }
                        }
                    }
                }

                this.DataExportInf.TankaChoseiShineLostList = this.TankaChoseiShineLostList;
                this.DataExportInf.StructureUntnks = structureDic;
            }
            else
            {
                // With ImpossibleThanTani checked, both structure lists are sent as null.
                this.DataExportInf.TankaChoseiShineLostList = null;
                this.DataExportInf.StructureUntnks = null;
            }



            // Print settings load only after every check has passed, right before they are copied
            // into DataExportInf.
            await this.getMstPrintIshikiSetei();

            this.DataExportInf.MsaPrintIshikiSetei = this.mstPrintIshikiSetei;
            this.DataExportInf.MitsumoriIshikiUchiInjiInf = this.mitsumoriIshikiUchiInjiInf;
            // Each "as" cast gives null when its combo box has no selection or holds an item of
            // another type.
            this.DataExportInf.DontTakeInLineHeader3 = new UdtDontTakeInLineHeader3()
            {
                Tanka1CP = this.motoTei1CP.SelectedItem as UdtProvideHeaderSelect,
                Tanka2CP = this.motoTei2CP.SelectedItem as UdtProvideHeaderSelect,
                Tanka3CP = this.motoTei3CP.SelectedItem as UdtProvideHeaderSelect,
                Tanka4CP = this.motoTei4CP.SelectedItem as UdtProvideHeaderSelect,
            };

            // Explorer出力の場合,パスのチェック
            switch ((ClientConstant.FILE_DATA_FORMAT)DataExportInf.SelectDataFormat)
            {
                // CINET_DEMO skips the path and overwrite checks.
                case ClientConstant.FILE_DATA_FORMAT.CINET_DEMO:

                    break;
                case ClientConstant.FILE_DATA_FORMAT.BCA_DEMO:
                case ClientConstant.FILE_DATA_FORMAT.Code_Master_DEMO:
                case ClientConstant.FILE_DATA_FORMAT.Structure_DEMO:
                case ClientConstant.FILE_DATA_FORMAT.I_noHon_DEMO:
                case ClientConstant.FILE_DATA_FORMAT.Taikei_DEMO:
                case ClientConstant.FILE_DATA_FORMAT.Excel_DEMO:
                case ClientConstant.FILE_DATA_FORMAT.BIMSeed_DEMO:
                    // The file path combines the chosen output folder with the format text of the
                    // selected combo item.
                    IOHandle ioHandle = new IOHandle();
                    ioHandle.FilePath = ioHandle.FilePathCreate(this.DataExportInf.WriteOfferPlace, ((DataFormatItem)this.selectDataFormat.SelectedItem).TxtDataFormat);

                    int? tmpGaibuSystemKbn;
                    // HAITA_MODE_KBN picks the target item; a null or unmatched value falls
                    // through to Daikou_Assist.
                    if (this.DataExportInf.ProjectBukenInf.HAITA_MODE_KBN == (int)ClientConstant.HIDDEN_MODE_KBN.ANOTHER)
                    {
                        tmpGaibuSystemKbn = (int)ClientConstant.TARGET_ITEM.Kamokubetsu;
                    }
                    else if (this.DataExportInf.ProjectBukenInf.HAITA_MODE_KBN == (int)ClientConstant.HIDDEN_MODE_KBN.KIDUKI)
                    {
                        tmpGaibuSystemKbn = (int)ClientConstant.TARGET_ITEM.Daikou;
                    }
                    else if (this.DataExportInf.ProjectBukenInf.HAITA_MODE_KBN == (int)ClientConstant.HIDDEN_MODE_KBN.SummaryItem)
                    {
                        tmpGaibuSystemKbn = (int)ClientConstant.TARGET_ITEM.SummaryItem;
                    }
                    else
                    {
                        tmpGaibuSystemKbn = (int)ClientConstant.TARGET_ITEM.Daikou_Assist;
                    }

                    // 初回・多回チェックステータス
                    ioHandle.CheckFirstFlg = FileHandleUtility.GetCheckFirstFlg(((DataFormatItem)this.selectDataFormat.SelectedItem).Kcode, this.DataExportInf.ProjectBukenInf, tmpGaibuSystemKbn);

                    // 上書き
                    if (File.Exists(ioHandle.FilePath))
                    {
                        // An existing file needs permission to be overwritten; a cancel stops the
                        // export, and an exception during the prompt is also logged with the
                        // format name.
                        ioHandle.OverwritePermit(this.DataExportInf.ProjectBukenInf, tmpGaibuSystemKbn);
                        if (ioHandle.Cancel)
                        {
                            if (ioHandle.Exception)
                            {
                                Logger.Error(Message.MSG_FILE_ERROR + "出力対象：データ出力、形式：" + ((DataFormatItem)this.selectDataFormat.SelectedItem).TxtDataFormat);
                            }

                            return;
                        }
                    }

                    break;
                default:
                    break;
            }

            // チェックを通ったら出力を開始する（出力できたら画面を閉じる）
            ExportStart_Click(sender, e);
        }

        /// <summary>
        /// BCSファイル作成用ワークデータを取得する
        /// </summary>
        /// <returns></returns>
        public async Task<IList<DObjBcsFileWork>> bcsDataCreate()
        {
            // 依頼データ存在有無チェック
            var checkRes = await DataBaseUtility.GetIOB14ENTRUSTExistKbnAsync(this.DataExportInf.ProjectBukenInf.PJ_CD);
            // A lookup error returns null without a message; callers must treat null as failure.
            if (checkRes.ErrorInfo != null)
            {
                return null;
            }

            // An existence flag of 0 means there is no request data, so message 228 is shown and
            // null is returned.
            if (checkRes.ExistKbn.ReturnValue() == 0)
            {
                IMessageBox.Show(
                        IMessageUtil.Msg(true, 228, (int)ClientConstant.ErrorMessageKind.YES),
                        MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK);
                return null;
            }

            IList<DObjBcsFileWork> bcsFileWorkResult = new List<DObjBcsFileWork>();
            bool doneFlag = true;

            // 同時に2人表にアクセスして書き込まないように、Tryで囲っておく
            for (int i = 0; i < 10; i++)
            {
                // The lock is polled up to 10 times with a 5-second wait after each locked result,
                // so about 50 seconds at most before giving up.
                var lockRes = await this.DoIOB14H001LCK_SELAsync(this.DataExportInf.ProjectBukenInf.PJ_CD);

                // ErrorInfo is read without a null check, so the lock call must always return it.
                // A non-empty MessageId is shown from its eighth character onward and ends the
                // method with null.
                if (lockRes.ErrorInfo.MessageId != null && lockRes.ErrorInfo.MessageId != "")
                {
                    IMessageBox.Show(
                        IMessageUtil.MsgCommon(false, (int)ClientConstant.MessageType.Common,
                            (int)ClientConstant.MessageType.Column, lockRes.ErrorInfo.MessageId.Substring(7)),
                                MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK);

                    return null;
                }

                // While another user holds the lock, doneFlag is false; it becomes true only when
                // an attempt finds the lock free.
                if (lockRes.LockFlag)
                {
                    doneFlag = false;
                    await System.Threading.Tasks.Task.Delay(5000);
                }
                else
                {
                    doneFlag = true;
                    break;
                }
            }

            // 一定時間経ってもダメだった場合
            if (!doneFlag)
            {
                // After all attempts find the lock held, message 144 is shown and null is
                // returned.
                IMessageBox.Show(IMessageUtil.Msg(true, 144, (int)ClientConstant.ErrorMessageKind.OK),
                                    MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK);

                return null;
            }

            // On success the caller receives the list created above, as it stands here.
            return bcsFileWorkResult;
        }

        /// <summary>
        /// 丸め桁数マスタ詳細を作成する。
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstHasuKbnDetail>> getHasuKbnDetail()
        {
            // Passes the rounding-detail query result straight through from DataBaseUtility.
            return await DataBaseUtility.GetMstHasuKbnDetail();
        }
        /// <summary>
        /// Setting DialogResult to false closes the modal window and reports a cancel to the code
        /// that opened it.
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // キャンセル
            this.DialogResult = false;
        }
    }
}
