/*
 * Shows a settings dialog for behaviour options. The constructor collapses or sizes grid rows
 * according to the application's SystemType and OptionCode, and setWindowText fills in the
 * captions. On load, getBehaviorSettings copies values from Properties.Settings.Default into a new
 * VmBehaviorSettings, and setData makes that object the DataContext. OK runs
 * updateBehaviorSettings, which writes the view model back into the settings and saves them, and
 * the window closes only if that succeeds; Cancel closes without writing anything. The read and
 * write methods branch on the same tests (SystemType, OptionCode and
 * KengenUtility.GetOptionCode()), so a setting added or moved in one has to be mirrored in the
 * other for values to round-trip.
 */
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Utility;
using OPT_CODE = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C110_010_DousaKankyo.xaml の相互作用ロジック
    /// </summary>
    public partial class C110_010_DousaKankyo : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region "プロパティプロパティ"
        /// <summary>
        /// Working copy of the settings shown in the window. It is null until getBehaviorSettings
        /// replaces it on load, then becomes the DataContext, and updateBehaviorSettings reads it
        /// back field by field. DataContext is set only once, in setData, so assigning this public
        /// property after load changes what OK saves but not what the controls are bound to.
        /// </summary>
        public VmBehaviorSettings vmBS { set; get; }
        #endregion

        #region "初期化処理"
        /// <summary>
        /// コンストラクタ 
        /// </summary>
        public C110_010_DousaKankyo()
        {
            // Must run first, because the named row definitions used below are created by the
            // markup loaded here and would still be null before this call.
            InitializeComponent();

            // Row heights are set in two passes. This switch applies the SystemType layout, then
            // the OptionCode switch below overwrites some of the same rows, so the second pass
            // wins wherever both touch a row. A SystemType other than 0 or 1 leaves every row at
            // its markup height. If Application.Current is not an App, the cast yields null and
            // this line throws out of the constructor.
            switch ((Application.Current as App).SystemType)
            {
                // SystemType 0 collapses three rows and gives the filler row adjustArea 2 star
                // shares of the leftover height.
                case 0:

                    this.teiKakeritsuUwagaki.Height = new GridLength(0);
                    this.uchiwakeTreeBeshiOya.Height = new GridLength(0);
                    this.moveTrushBuken.Height = new GridLength(0);
                    // A star height divides the remaining space in proportion to the other star
                    // rows, so 2* takes twice what a 1* row takes, while GridLength(0) collapses a
                    // row entirely.
                    this.adjustArea.Height = new GridLength(2, GridUnitType.Star);
                    break;

                // SystemType 1 collapses six rows and weights the two filler rows 2 to 1,
                // leftAdjustArea over adjustArea.
                case 1:

                    // 低ロード発注大臣には存在しない
                    this.copyWarikakeBoder.Height = new GridLength(0);
                    this.makeWarikakeSameBoder.Height = new GridLength(0);
                    this.makeToTargetMinusConvertingBoder.Height = new GridLength(0);
                    this.allowInputMitsumoriIrai.Height = new GridLength(0);
                    this.uchiwakeTreeBeshiOya.Height = new GridLength(0);
                    this.moveTrushBuken.Height = new GridLength(0);

                    // leftAdjustArea is sized only here and in the Keiyaku case with SystemType 1;
                    // in every other configuration it keeps its markup height.
                    this.leftAdjustArea.Height = new GridLength(2, GridUnitType.Star);
                    this.adjustArea.Height = new GridLength(1, GridUnitType.Star);
                    break;
            }

            // OptionCode holds a single value, so at most one case applies. Rows collapsed by the
            // first switch can be reopened here, as uchiwakeTreeBeshiOya is under UchiwakeTree and
            // CloudSystem.
            switch ((Application.Current as App).OptionCode)
            {
                // Collapses chengeMeisaiToKeiArea and enlarges the filler. Trace for SystemType 1:
                // the first switch left leftAdjustArea at 2* and adjustArea at 1*; this case sets
                // adjustArea to 3*, then the inner if resets both to 1*, so the two fillers end up
                // equal.
                case OPT_CODE.Keiyaku:

                    // 契約書オプション入っていない場合は、チェックボックスが表示されない
                    this.chengeMeisaiToKeiArea.Height = new GridLength(0);
                    this.adjustArea.Height = new GridLength(3, GridUnitType.Star);

                    if( (Application.Current as App).SystemType == 1)
                    {
                        this.adjustArea.Height = new GridLength(1, GridUnitType.Star);
                        this.leftAdjustArea.Height = new GridLength(1, GridUnitType.Star);
                    }
                    break;

                // Trace for SystemType 0: the first switch collapsed uchiwakeTreeBeshiOya and set
                // adjustArea to 2*; this case reopens that row at 1* and drops adjustArea to 1*.
                // For SystemType 1 the row is also reopened, but adjustArea stays at the 1* set by
                // the first switch.
                case OPT_CODE.UchiwakeTree:

                    // 内訳ツリー入っていない場合は、チェックボックスが表示されない
                    // 「簡単な見積書」を起動した場合、階層の変更を行わないため、チェックボックスが表示されない
                    this.selectPrevFolder.Height = new GridLength(0);
                    // selectPrevFolder and close1stDepth are collapsed under this option whatever
                    // the SystemType.
                    this.close1stDepth.Height = new GridLength(0);
                    this.uchiwakeTreeBeshiOya.Height = new GridLength(1, GridUnitType.Star);

                    if ((Application.Current as App).SystemType == 0)
                    {
                        this.adjustArea.Height = new GridLength(1, GridUnitType.Star);
                    }
                    break;

                // Only SystemType 0 reopens moveTrushBuken, matching getBehaviorSettings, which
                // loads MOVE_TRUSH_BUKEN_DATA from settings only for BukenMove with SystemType 0.
                // Under SystemType 1 the row stays collapsed by the first switch.
                case OPT_CODE.BukenMove:
                    // 物件移動オプション入っていない場合は、チェックボックスが表示されない
                    if ((Application.Current as App).SystemType == 0)
                    {
                        this.moveTrushBuken.Height = new GridLength(1, GridUnitType.Star);
                        this.adjustArea.Height = new GridLength(1, GridUnitType.Star);
                    }
                    break;

                // CloudSystem reopens uchiwakeTreeBeshiOya and clientservermessage, whose values
                // getBehaviorSettings loads from settings only under this option. It also
                // collapses adjustArea to zero for either SystemType, while leftAdjustArea keeps
                // what the first switch gave it.
                case OPT_CODE.CloudSystem:
                    //  クラウドオプションによる各チェックボックスの表示、非表示

                    #region 設計見積り作成画面
                    this.uchiwakeTreeBeshiOya.Height = new GridLength(1, GridUnitType.Star);
                    this.clientservermessage.Height = new GridLength(1, GridUnitType.Star);
                    this.adjustArea.Height = new GridLength(0);
                    #endregion
                    break;
            }
        }
        #endregion

        #region "各種関数"
        /// <summary>
        /// 画面控え
        /// 各項目の表示テキスト設定
        /// </summary>
        public override void setWindowText()
        {
            //タイトル
            this.Title = Resource.Display.WIN_C110_010;

            //Radioボタンの初期化
            this.CAN_INP_WHEN_TANKA_IS_NULL_TRUE.Content = Resource.Display.TXT_CAN_INP_WHEN_TANKA_IS_NULL_TRUE;
            // Every pair is captioned unconditionally, including rows the constructor collapsed,
            // so no caption depends on SystemType or OptionCode.
            this.CAN_INP_WHEN_TANKA_IS_NULL_FALSE.Content = Resource.Display.TXT_CAN_INP_WHEN_TANKA_IS_NULL_FALSE;
            this.CAN_MOVE_WHEN_SINGLECLICKED_TRUE.Content = Resource.Display.TXT_CAN_MOVE_WHEN_SINGLECLICKED_TRUE;
            this.CAN_MOVE_WHEN_SINGLECLICKED_FALSE.Content = Resource.Display.TXT_CAN_MOVE_WHEN_SINGLECLICKED_FALSE;
            this.MOVE_ALL_TANKA_CELL_TRUE.Content = Resource.Display.TXT_MOVE_ALL_TANKA_CELL_TRUE;
            this.MOVE_ALL_TANKA_CELL_FALSE.Content = Resource.Display.TXT_MOVE_ALL_TANKA_CELL_FALSE;
            this.CAN_CHANGE_SHOSU_KETA_TRUE.Content = Resource.Display.TXT_CAN_CHANGE_SHOSU_KETA_TRUE;
            this.CAN_CHANGE_SHOSU_KETA_FALSE.Content = Resource.Display.TXT_CAN_CHANGE_SHOSU_KETA_FALSE;
            this.COPY_TANI_AND_TANKA_TRUE.Content = Resource.Display.TXT_COPY_TANI_AND_TANKA_TRUE;
            this.COPY_TANI_AND_TANKA_FALSE.Content = Resource.Display.TXT_COPY_TANI_AND_TANKA_FALSE;
            this.SAME_SOURCE_AND_TARGET_TRUE.Content = Resource.Display.TXT_SAME_SOURCE_AND_TARGET_TRUE;
            this.SAME_SOURCE_AND_TARGET_FALSE.Content = Resource.Display.TXT_SAME_SOURCE_AND_TARGET_FALSE;
            this.EXCLUDE_INVALID_TANI_TRUE.Content = Resource.Display.TXT_EXCLUDE_INVALID_TANI_TRUE;
            this.EXCLUDE_INVALID_TANI_FALSE.Content = Resource.Display.TXT_EXCLUDE_INVALID_TANI_FALSE;
            this.TARGET_LOWER_LEVEL_TRUE.Content = Resource.Display.TXT_TARGET_LOWER_LEVEL_TRUE;
            this.TARGET_LOWER_LEVEL_FALSE.Content = Resource.Display.TXT_TARGET_LOWER_LEVEL_FALSE;
            this.IMP_KAISO_CODE_AT_BCS_TRUE.Content = Resource.Display.TXT_IMP_KAISO_CODE_AT_BCS_TRUE;
            this.IMP_KAISO_CODE_AT_BCS_FALSE.Content = Resource.Display.TXT_IMP_KAISO_CODE_AT_BCS_FALSE;

            this.EXP_KAISO_CODE_AT_BCS_TRUE.Content = Resource.Display.TXT_EXP_KAISO_CODE_AT_BCS_TRUE;
            this.EXP_KAISO_CODE_AT_BCS_FALSE.Content = Resource.Display.TXT_EXP_KAISO_CODE_AT_BCS_FALSE;

            this.ALIGN_SURYO_TRUE.Content = Resource.Display.TXT_ALIGN_SURYO_TRUE;
            this.ALIGN_SURYO_FALSE.Content = Resource.Display.TXT_ALIGN_SURYO_FALSE;

            this.SUM_ALL_RANGE_FALSE.Content = Resource.Display.TXT_SUM_ALL_RANGE_FALSE;
            this.SUM_ALL_RANGE_TRUE.Content = Resource.Display.TXT_SUM_ALL_RANGE_TRUE;

            this.BACKSPACE_MOVE_PREV_FALSE.Content = Resource.Display.TXT_BACKSPACE_MOVE_PREV_FALSE;
            this.BACKSPACE_MOVE_PREV_TRUE.Content = Resource.Display.TXT_BACKSPACE_MOVE_PREV_TRUE;

            this.CAN_NULL_KIBO_KG_TRUE.Content = Resource.Display.TXT_CAN_NULL_KIBO_KG_TRUE;
            this.CAN_NULL_KIBO_KG_FALSE.Content = Resource.Display.TXT_CAN_NULL_KIBO_KG_FALSE;

            // The control names say TANKA but the resource keys say TANI; the pairing written
            // here, not the names, decides which text each radio button shows.
            this.INPUT_SURYO_TANKA_KEI_GYO_TRUE.Content = Resource.Display.TXT_INPUT_SURYO_TANI_KEI_GYO_TRUE;
            this.INPUT_SURYO_TANKA_KEI_GYO_FALSE.Content = Resource.Display.TXT_INPUT_SURYO_TANI_KEI_GYO_FALSE;

            this.OUTPUT_WARNING_MEISAI_TO_KEI_FALSE.Content = Resource.Display.TXT_OUTPUT_WARNING_MEISAI_TO_KEI_FALSE;
            this.OUTPUT_WARNING_MEISAI_TO_KEI_TRUE.Content = Resource.Display.TXT_OUTPUT_WARNING_MEISAI_TO_KEI_TRUE;

            this.CLEAR_TANKA_COMMENT_TO_MEISAI_FALSE.Content = Resource.Display.TXT_CLEAR_TANKA_COMMENT_TO_MEISAI_FALSE;
            this.CLEAR_TANKA_COMMENT_TO_MEISAI_TRUE.Content = Resource.Display.TXT_CLEAR_TANKA_COMMENT_TO_MEISAI_TRUE;

            this.CLEAR_TANKA_WITH_TANI_CLEAR_FALSE.Content = Resource.Display.TXT_CLEAR_TANKA_WITH_TANI_CLEAR_FALSE;
            this.CLEAR_TANKA_WITH_TANI_CLEAR_TRUE.Content = Resource.Display.TXT_CLEAR_TANKA_WITH_TANI_CLEAR_TRUE;

            this.MITSUMMORI_COLUMN_COLOR_HEADER_MATCH_FALSE.Content = Resource.Display.TXT_MITSUMMORI_COLUMN_COLOR_HEADER_MATCH_FALSE;
            this.MITSUMMORI_COLUMN_COLOR_HEADER_MATCH_TRUE.Content = Resource.Display.TXT_MITSUMMORI_COLUMN_COLOR_HEADER_MATCH_TRUE;

            this.TEI_KAKERITSU_CD_UWAGAKI_TRUE.Content = Resource.Display.TXT_TEI_KAKERITSU_CD_UWAGAKI_TRUE;
            this.TEI_KAKERITSU_CD_UWAGAKI_FALSE.Content = Resource.Display.TXT_TEI_KAKERITSU_CD_UWAGAKI_FALSE;

            // string.Format fills placeholders {0} and {1} in the resource text with
            // CaptionChangeUtility's project and property captions. A resource text containing {2}
            // or higher would throw FormatException here.
            this.LOAD_SET_SELECT_NO_TRUE.Content = string.Format(Resource.Display.TXT_LOAD_SET_SELECT_NO_TRUE, CaptionChangeUtility.PJ_BUKEN_txt_Project, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.LOAD_SET_SELECT_NO_FALSE.Content = string.Format(Resource.Display.TXT_LOAD_SET_SELECT_NO_FALSE, CaptionChangeUtility.PJ_BUKEN_txt_Project, CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            this.CONTRACT_1ST_DEPTH_TRUE.Content = string.Format(Resource.Display.TXT_CONTRACT_1ST_DEPTH_TRUE,CaptionChangeUtility.PJ_BUKEN_txt_Project, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.CONTRACT_1ST_DEPTH_FALSE.Content = string.Format(Resource.Display.TXT_CONTRACT_1ST_DEPTH_FALSE, CaptionChangeUtility.PJ_BUKEN_txt_Project, CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            this.UCHIWAKE_TREE_BESHI_OYA_TRUE.Content = Resource.Display.TXT_UCHIWAKE_TREE_BESHI_OYA_TRUE;
            this.UCHIWAKE_TREE_BESHI_OYA_FALSE.Content = Resource.Display.TXT_UCHIWAKE_TREE_BESHI_OYA_FALSE;

            this.MOVE_TRUSH_BUKEN_DATA_TRUE.Content = Resource.Display.TXT_MOVE_TRUSH_BUKEN_DATA_TRUE;
            this.MOVE_TRUSH_BUKEN_DATA_FALSE.Content = Resource.Display.TXT_MOVE_TRUSH_BUKEN_DATA_FALSE;

            //クラウドオプションによる各チェックボックスの表示、非表示
            this.CLIENT_SERVER_VER_MESSAGE_TRUE.Content = Resource.Display.TXT_CLIENT_SERVER_VER_MESSAGE_TRUE;
            this.CLIENT_SERVER_VER_MESSAGE_FALSE.Content = Resource.Display.TXT_CLIENT_SERVER_VER_MESSAGE_FALSE;

            //ボタンの初期化
            this.btnOK.Content = Resource.Display.BTN_OK;
            this.btnCancel.Content = Resource.Display.BTN_CANCEL;
        }
        #endregion

        #region "画面イベント"
        /// <summary>
        /// 読み込み時処理
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベントオブジェクト</param>
        private void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // 各項目の動作環境データを取得する
            if (!getBehaviorSettings())
            {
                // Both load steps report any failure with the same EZ999_003 message and
                // load-error title, then close the window.
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.Close();
            }
            // 取得した動作環境データをバインドする
            if (!setData())
            {
                // setData only assigns DataContext, so this branch is reached only if that
                // assignment throws.
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.Close();
            }
        }

        /// <summary>
        /// キャンセルボタンクリック時処理
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベントオブジェクト</param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closing here leaves Properties.Settings.Default untouched, because only
            // updateBehaviorSettings writes to it; any edits made through the bound vmBS are
            // dropped with the window.
            this.Close();
        }

        /// <summary>
        /// OKボタンクリック時処理
        /// </summary>
        /// <param name="sender">イベント発行者</param>
        /// <param name="e">イベントオブジェクト</param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // On failure the window stays open with the user's choices still bound, so OK can be
            // pressed again or Cancel used.
            if (!updateBehaviorSettings())
            {
                MessageBox.Show(Resource.Message.EZ999_006, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            // Reached only after updateBehaviorSettings has run through Save() without throwing.
            this.Close();
        }

        #endregion

        #region "私的関数群"

        /// <summary>
        /// 現時点での動作環境設定値を作成中の見積プロパティにコピー
        /// </summary>
        /// <returns></returns>
        private bool getBehaviorSettings()
        {
            // Returns true when every value was copied and false if any step threw. The catch is
            // untyped, so any exception, including a NullReferenceException from a failed App
            // cast, becomes false.
            bool rtn = true;

            // Branch order matters for UCHIWAKE_TREE_BESHI_OYA. The GetOptionCode() block sets it
            // from settings when the code is 1 and to false otherwise, then the CloudSystem block
            // runs afterwards and reloads it from settings, so under CloudSystem the stored value
            // is shown even when GetOptionCode() is not 1. When GetOptionCode() returns 1,
            // LOAD_SET_SELECT_NO and CONTRACT_1ST_DEPTH are forced to true whatever is stored.
            try
            {
                // A fresh view model is built on every call, so values come only from settings and
                // never from an earlier showing of the window. Some view model names differ from
                // their settings keys: CAN_NULL_KIBO_KG reads ENV_CAN_ZERO_KIBO_KG, and
                // INPUT_SURYO_TANI_KEI_GYO reads ENV_CAN_INPUT_SURYO_TANKA_KEI_GYO. ALIGN_SURYO
                // reads one of two keys chosen by SystemType, and TEI_KAKERITSU_UWAGAKI_FLG reads
                // one of two keys chosen by OptionCode Tekkan together with SystemType 1.
                this.vmBS = new VmBehaviorSettings();

                // 行挿入時、単価が未設定でも単価入力を可能とする
                this.vmBS.CAN_INP_WHEN_TANKA_IS_NULL = Properties.Settings.Default.ENV_CAN_INP_WHEN_TANKA_IS_NULL;

                // 見積書项目のシングルクリック時単価入力セルにカーソルをおき即入力を可能とする
                this.vmBS.CAN_MOVE_WHEN_SINGLECLICKED = Properties.Settings.Default.ENV_CAN_MOVE_WHEN_SINGLECLICKED;

                // 項目セルクリック時単価入力セルへカーソルを移動する
                this.vmBS.MOVE_ALL_TANKA_CELL = Properties.Settings.Default.ENV_MOVE_ALL_TANKA_CELL;

                // 小数桁数を変更可能とする
                this.vmBS.CAN_CHANGE_SHOSU_KETA = Properties.Settings.Default.ENV_CAN_CHANGE_SHOSU_KETA;

                // 貼付時単位・単価もコピーする
                this.vmBS.COPY_TANI_AND_TANKA = Properties.Settings.Default.ENV_COPY_TANI_AND_TANKA;

                // 見積書を取込、ファイル取込時にコピー先、コピー元が同一の場合、コピー処理を行う
                this.vmBS.SAME_SOURCE_AND_TARGET = Properties.Settings.Default.ENV_SAME_SOURCE_AND_TARGET;

                // 見積書を取込時、取込対象ファイル検索時、見積書作成で、内訳書を作成時、契約明細参照時に除外対象文字列を含む単位について判定をスキップし取込む
                this.vmBS.EXCLUDE_INVALID_TANI = Properties.Settings.Default.ENV_EXCLUDE_INVALID_TANI;

                // 階層指定、最下層の階層が内訳ツリーの対象となる
                this.vmBS.TARGET_LOWER_LEVEL = Properties.Settings.Default.ENV_TARGET_LOWER_LEVEL;

                // 見積書作成時に戻し内訳の区分コードをBCSから取込む
                this.vmBS.IMP_KAISO_CODE_AT_BCS = Properties.Settings.Default.ENV_IMP_KAISO_CODE_AT_BCS;

                // 内訳書作成時に戻し内訳の区分コードをBCSから参照する
                this.vmBS.EXP_KAISO_CODE_AT_BCS = Properties.Settings.Default.ENV_EXP_KAISO_CODE_AT_BCS;

                // 軽設計大臣の場合
                if ((Application.Current as App).SystemType == 0)
                {
                    // 数量を揃える
                    this.vmBS.ALIGN_SURYO = Properties.Settings.Default.ALIGN_SURYO;

                }
                // 高圧縮発注大臣の場合
                else
                {
                    // 数量を揃える
                    this.vmBS.ALIGN_SURYO = Properties.Settings.Default.ALIGN_SURYO_ESC;
                }

                // 数量合計計範囲(工区／頭子)
                this.vmBS.SUM_ALL_RANGE = Properties.Settings.Default.SUM_ALL_RANGE;

                // バックスペースキー押下時、検索BOXに移動する
                this.vmBS.BACKSPACE_MOVE_PREV= Properties.Settings.Default.ENV_BACKSPACE_MOVE_PREV;

                // 希望単価が空で各項目をクリックした時、希望単価は0をセットする
                this.vmBS.CAN_NULL_KIBO_KG = Properties.Settings.Default.ENV_CAN_ZERO_KIBO_KG;

                // 数量を使って単価欄を合計する
                this.vmBS.INPUT_SURYO_TANI_KEI_GYO = Properties.Settings.Default.ENV_CAN_INPUT_SURYO_TANKA_KEI_GYO;

                // 単価との内訳チェックの警告を出す
                this.vmBS.OUTPUT_WARNING_MEISAI_TO_KEI = Properties.Settings.Default.ENV_OUTPUT_WARNING_MEISAI_TO_KEI;

                // 物件内の単価に対して、内訳書の単価の備考を削除する
                this.vmBS.CLEAR_TANKA_COMMENT_TO_MEISAI = Properties.Settings.Default.ENV_CLEAR_TANKA_COMMENT_TO_MEISAI;

                // クリアボタンにより単位をクリアした場合、見積書の単価もクリアする
                this.vmBS.CLEAR_TANKA_WITH_TANI_CLEAR = Properties.Settings.Default.ENV_CLEAR_TANKA_WITH_TANI_CLEAR;

                // 見積書項目見部見出しと単価列の色を揃える
                this.vmBS.MITSUMMORI_COLUMN_COLOR_HEADER_MATCH = Properties.Settings.Default.ENV_MITSUMMORI_COLUMN_COLOR_HEADER_MATCH;

                // 鉄部オプションスタンドアロン、内訳書作成の場合
                if ((Application.Current as App).OptionCode == OPT_CODE.Tekkan
                    && (Application.Current as App).SystemType == 1)
                {
                    // 鉄構見積の材料種別編集時に自社製品の名称を入力ダイアログにする
                    this.vmBS.TEI_KAKERITSU_UWAGAKI_FLG = Properties.Settings.Default.ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI_TORRAVIO;
                }
                else
                {
                    // 定値率・定価レポートの材料種別編集時に自社製品の名称を入力ダイアログにする
                    this.vmBS.TEI_KAKERITSU_UWAGAKI_FLG = Properties.Settings.Default.ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI;
                }

                // クライアントKENになる場合 
                if (KengenUtility.GetOptionCode() == 1)
                {
                    // 指定見積書をロードしする 強制ON
                    this.vmBS.LOAD_SET_SELECT_NO = true;

                    // ファイル(見積書他)出力時に物件フォルダをオープンする 強制ON
                    this.vmBS.CONTRACT_1ST_DEPTH = true;

                    // 契約明細参照時に戻し内訳ツリー取込
                    this.vmBS.UCHIWAKE_TREE_BESHI_OYA = Properties.Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA;
                }
                else
                {
                    // 指定見積書をロードしするを取得
                    this.vmBS.LOAD_SET_SELECT_NO = Properties.Settings.Default.ENV_LOAD_SET_SELECT_NO;

                    // ファイル(見積書他)出力時に物件フォルダをオープンするを取得
                    this.vmBS.CONTRACT_1ST_DEPTH = Properties.Settings.Default.ENV_CONTRACT_1ST_DEPTH;

                    // 契約明細参照時に戻し内訳ツリー取込 出力 OFF
                    this.vmBS.UCHIWAKE_TREE_BESHI_OYA = false;
                }

                // クラウドオプションのみ
                if ( (Application.Current as App).OptionCode == OPT_CODE.CloudSystem )
                {
                    // 契約明細参照時に戻し内訳ツリー取込を取得
                    this.vmBS.UCHIWAKE_TREE_BESHI_OYA = Properties.Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA;

                    // クライアントサーバ間のバージョンチェック時メッセージを出し続ける
                    this.vmBS.CLIENT_SERVER_VER_MESSAGE = Properties.Settings.Default.ENV_CLIENT_SERVER_VER_MESSAGE;
                }

                // 中Rバージョン以上で物件移動オプションが有効の場合
                if ( (Application.Current as App).OptionCode == OPT_CODE.BukenMove
                    && (Application.Current as App).SystemType == 0)
                {
                    // 中Rバージョンで物件移動オプションが有効の場合設定値を取得
                    this.vmBS.MOVE_TRUSH_BUKEN_DATA = Properties.Settings.Default.ENV_MOVE_TRUSH_BUKEN_DATA;
                }
                else
                {
                    // デフォルトFALSE
                    this.vmBS.MOVE_TRUSH_BUKEN_DATA = false;
                }
            }
            catch
            {
                // The exception detail is discarded; the caller only sees false and shows a
                // generic load error.
                rtn = false;
            }
            // A property not assigned above keeps whatever VmBehaviorSettings gives it on
            // construction, as CLIENT_SERVER_VER_MESSAGE does outside CloudSystem. When false is
            // returned, a partly filled vmBS is still left in place.
            return rtn;
        }

        /// <summary>
        /// 取得した環境設定値のバインド
        /// </summary>
        /// <returns></returns>
        private bool setData()
        {
            bool rtn = true;

            try
            {
                // Assigning DataContext makes the window's bindings resolve against this vmBS
                // instance; a null vmBS would not throw here and would simply leave the bindings
                // without a source.
                this.DataContext = this.vmBS;
            }
            catch
            {
                // Reached only if the DataContext setter itself throws.
                rtn = false;
            }
            return rtn;
        }

        /// <summary>
        /// 動作環境設定の更新
        /// </summary>
        /// <returns></returns>
        private bool updateBehaviorSettings()
        {
            // Mirrors getBehaviorSettings key for key and branch for branch, so the same
            // SystemType, Tekkan and GetOptionCode() tests decide which settings key receives each
            // value. A value read from one key but written to another would shift every time OK is
            // pressed.
            bool rtn = true;

            // Forced values are written back too. When GetOptionCode() is 1,
            // ENV_LOAD_SET_SELECT_NO and ENV_CONTRACT_1ST_DEPTH are stored as true. Otherwise
            // ENV_UCHIWAKE_TREE_BESHI_OYA is stored as false, and the later CloudSystem block
            // overwrites it with the view model value, so under CloudSystem the user's choice is
            // what gets saved. Outside BukenMove with SystemType 0, ENV_MOVE_TRUSH_BUKEN_DATA is
            // written as false, clearing any stored true. Save() is the last statement, so if an
            // earlier assignment throws nothing is persisted, though the assignments already made
            // stay in Settings.Default for the rest of the session.
            try
            {
                // 行挿入時、単価が未設定でも単価入力を可能とする
                Properties.Settings.Default.ENV_CAN_INP_WHEN_TANKA_IS_NULL = this.vmBS.CAN_INP_WHEN_TANKA_IS_NULL;

                // 見積書项目のシングルクリック時単価入力セルにカーソルをおき即入力を可能とする
                Properties.Settings.Default.ENV_CAN_MOVE_WHEN_SINGLECLICKED = this.vmBS.CAN_MOVE_WHEN_SINGLECLICKED;

                // 項目セルクリック時単価入力セルへカーソルを移動する
                Properties.Settings.Default.ENV_MOVE_ALL_TANKA_CELL = this.vmBS.MOVE_ALL_TANKA_CELL;

                // 小数桁数を変更可能とする
                Properties.Settings.Default.ENV_CAN_CHANGE_SHOSU_KETA = this.vmBS.CAN_CHANGE_SHOSU_KETA;

                // 貼付時単位・単価もコピーする
                Properties.Settings.Default.ENV_COPY_TANI_AND_TANKA = this.vmBS.COPY_TANI_AND_TANKA;

                // 見積書を取込、ファイル取込時にコピー先、コピー元が同一の場合、コピー処理を行う
                Properties.Settings.Default.ENV_SAME_SOURCE_AND_TARGET = this.vmBS.SAME_SOURCE_AND_TARGET;

                // 見積書を取込時、取込対象ファイル検索時、見積書作成で、内訳書を作成時、契約明細参照時に除外対象文字列を含む単位について判定をスキップし取込む
                Properties.Settings.Default.ENV_EXCLUDE_INVALID_TANI = this.vmBS.EXCLUDE_INVALID_TANI;

                // 階層指定、最下層の階層が内訳ツリーの対象となる
                Properties.Settings.Default.ENV_TARGET_LOWER_LEVEL = this.vmBS.TARGET_LOWER_LEVEL;

                // 見積書作成時に戻し内訳の区分コードをBCSから取込む
                Properties.Settings.Default.ENV_IMP_KAISO_CODE_AT_BCS = this.vmBS.IMP_KAISO_CODE_AT_BCS;

                // 内訳書作成時に戻し内訳の区分コードをBCSから参照する
                Properties.Settings.Default.ENV_EXP_KAISO_CODE_AT_BCS = this.vmBS.EXP_KAISO_CODE_AT_BCS;

                // 軽設計大臣の場合
                if ((Application.Current as App).SystemType == 0)
                {
                    // 数量を揃える
                    Properties.Settings.Default.ALIGN_SURYO = this.vmBS.ALIGN_SURYO;
                }
                else
                {
                    // 数量を揃える
                    Properties.Settings.Default.ALIGN_SURYO_ESC = this.vmBS.ALIGN_SURYO;
                }

                // 数量合計計範囲(工区／頭子)
                Properties.Settings.Default.SUM_ALL_RANGE = this.vmBS.SUM_ALL_RANGE;

                // バックスペースキー押下時、検索BOXに移動する
                Properties.Settings.Default.ENV_BACKSPACE_MOVE_PREV = this.vmBS.BACKSPACE_MOVE_PREV;

                // 希望単価が空で各項目をクリックした時、希望単価は0をセットする
                Properties.Settings.Default.ENV_CAN_ZERO_KIBO_KG = this.vmBS.CAN_NULL_KIBO_KG;

                // 数量を使って単価欄を合計する
                Properties.Settings.Default.ENV_CAN_INPUT_SURYO_TANKA_KEI_GYO = this.vmBS.INPUT_SURYO_TANI_KEI_GYO;

                // 単価との内訳チェックの警告を出す
                Properties.Settings.Default.ENV_OUTPUT_WARNING_MEISAI_TO_KEI = this.vmBS.OUTPUT_WARNING_MEISAI_TO_KEI;

                // 物件内の単価に対して、内訳書の単価の備考を削除する
                Properties.Settings.Default.ENV_CLEAR_TANKA_COMMENT_TO_MEISAI = this.vmBS.CLEAR_TANKA_COMMENT_TO_MEISAI;

                // クリアボタンにより単位をクリアした場合、見積書の単価もクリアする
                Properties.Settings.Default.ENV_CLEAR_TANKA_WITH_TANI_CLEAR = this.vmBS.CLEAR_TANKA_WITH_TANI_CLEAR;

                // 見積書項目見部見出しと単価列の色を揃える
                Properties.Settings.Default.ENV_MITSUMMORI_COLUMN_COLOR_HEADER_MATCH = this.vmBS.MITSUMMORI_COLUMN_COLOR_HEADER_MATCH;

                // 鉄部オプションスタンドアロン、内訳書作成の場合
                if ((Application.Current as App).OptionCode == OPT_CODE.Tekkan
                    && (Application.Current as App).SystemType == 1)
                {
                    // 鉄構見積の材料種別編集時に自社製品の名称を入力ダイアログにする
                    Properties.Settings.Default.ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI_TORRAVIO = this.vmBS.TEI_KAKERITSU_UWAGAKI_FLG;
                }
                else
                {
                    // 定値率・定価レポートの材料種別編集時に自社製品の名称を入力ダイアログにする
                    Properties.Settings.Default.ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI = this.vmBS.TEI_KAKERITSU_UWAGAKI_FLG;
                }

                // クライアントKENになる場合 
                if (KengenUtility.GetOptionCode() == 1)
                {
                    // 指定見積書をロードしする 強制ON
                    Properties.Settings.Default.ENV_LOAD_SET_SELECT_NO = true;

                    // ファイル(見積書他)出力時に物件フォルダをオープンする 強制ON
                    Properties.Settings.Default.ENV_CONTRACT_1ST_DEPTH = true;

                    // 契約明細参照時に戻し内訳ツリー取込
                    Properties.Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA = this.vmBS.UCHIWAKE_TREE_BESHI_OYA;
                }
                else
                {
                    // 指定見積書をロードしするを保存
                    Properties.Settings.Default.ENV_LOAD_SET_SELECT_NO = this.vmBS.LOAD_SET_SELECT_NO;

                    // ファイル(見積書他)出力時に物件フォルダをオープンするを保存
                    Properties.Settings.Default.ENV_CONTRACT_1ST_DEPTH = this.vmBS.CONTRACT_1ST_DEPTH;

                    // 契約明細参照時に戻し内訳ツリー取込 出力 OFF
                    Properties.Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA = false;
                }

                // クラウドオプションのみ
                if ((Application.Current as App).OptionCode == OPT_CODE.CloudSystem)
                {
                    // 契約明細参照時に戻し内訳ツリー取込を保存
                    Properties.Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA = this.vmBS.UCHIWAKE_TREE_BESHI_OYA;

                    // クライアントサーバ間のバージョンチェック時メッセージを出し続ける
                    Properties.Settings.Default.ENV_CLIENT_SERVER_VER_MESSAGE = this.vmBS.CLIENT_SERVER_VER_MESSAGE;
                }

                // 中Rバージョン以上で物件移動オプションが有効の場合
                if ((Application.Current as App).OptionCode == OPT_CODE.BukenMove
                    && (Application.Current as App).SystemType == 0)
                {
                    // 中Rバージョンで物件移動オプションが有効の場合保存データをセット
                    Properties.Settings.Default.ENV_MOVE_TRUSH_BUKEN_DATA = this.vmBS.MOVE_TRUSH_BUKEN_DATA;
                }
                else
                {
                    // デフォルトFALSE
                    Properties.Settings.Default.ENV_MOVE_TRUSH_BUKEN_DATA = false;
                }

                // Settings.Defaultの値を保存
                Properties.Settings.Default.Save();
            }
            catch
            {
                // Any exception, from a failed App cast through Save(), ends up here without
                // detail, and btnOK_Click then shows EZ999_006.
                rtn = false;
            }
            return rtn;
        }
        #endregion

    }
}
