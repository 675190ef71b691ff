using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D7ライトとD8ライトのインポート内訳詳細画面のクラス。
    /// </summary>
    public partial class D000_030_KamokuSaimokuSelect : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// クリアボタン判定用列挙子。
        /// </summary>
        private enum CLEAR_TARGET
        {
            /// <summary>内訳階層列。</summary>
            UCHIWAKE,
            /// <summary>科目列。</summary>
            KAMOKU,
            /// <summary>細目列。</summary>
            SAIMOKU
        }
        #region ビジネスクラス

        /// <summary>
        /// インポート内訳詳細情報
        /// </summary>
        private IEnumerable<UdtDataTorikomiUchiwakeDetail> torikomiUchiwakeDetailOriginal { get; set; }

        /// <summary>
        /// インポート内訳詳細情報
        /// </summary>
        private IEnumerable<UdtDataTorikomiUchiwakeDetail> torikomiUchiwakeDetail { get; set; }

        /// <summary>
        /// 科目情報
        /// </summary>
        private IEnumerable<UdtReadKamokuListRet> kamokuListRet { get; set; }

        /// <summary>
        /// 細目情報
        /// </summary>
        private IEnumerable<UdtReadSaimokuListRet> saimokuListRet { get; set; }

        /// <summary>
        /// 要登区分情報
        /// </summary>
        private IEnumerable<UdtReadYotoListRet> yotoListRet { get; set; }

        /// <summary>
        /// 標準数量表建物詳細情報ヘッダー登録用
        /// </summary>
        private UdtBukenInf newBukenInf { get; set; }
        #endregion

        /// <summary>
        /// マスタ科目検索一覧情報
        /// </summary>
        private IEnumerable<UdtKamokuKensakuRet> mstKamokuKensaku { get; set; }

        /// <summary>
        /// マスタ細目検索一覧情報
        /// </summary>
        private IEnumerable<UdtSaimokuKensakuRet> mstSaimokuKensaku { get; set; }

        /// <summary>
        /// 設備種目コードリスト
        /// </summary>
        private IEnumerable<string> shumokuCdList { get; set; }

        /// <summary>
        /// 帳票タイトル
        /// </summary>
        private int? data_Keisiki { get; set; }

        /// <summary>
        /// 管理番号
        /// </summary>
        private int? sedaiKanriNo { get; set; }

        /// <summary>
        /// 選択クリアボタンを押下について
        /// </summary>
        private CLEAR_TARGET? targetSelectClear { get; set; }

        /// <summary>
        /// 判定用建物情報スプレッドの選択行の添えコード
        /// </summary>
        private const int INDEX_SELECTED_SPACE = 0;

        /// <summary>
        /// 一括設定コンボを作るために、各コード名称を取得する幅
        /// 基本は(プレビューで測った)測った幅にコードを検索する空白列を足す幅。毎回計算するのは面倒なので、ハードコードしておく
        /// </summary>
        private const int WIDTH_COLUMN_MARGIN = 5;

        /// <summary>
        /// 一括設定コンボを作るために、各コード名称を取得する幅
        /// 基本は(プレビューで測った)測った幅。毎回計算するのは面倒なので、ハードコードしておく
        /// </summary>
        private const int WIDTH_COLUMN_MARGIN_YOTO = 20;

        /// <summary>
        /// 改行文字。
        /// </summary>
        public const string CRLF = "\r\n";

        /// <summary>
        /// 改行文字。
        /// </summary>
        public const string LF = "\n";

        /// <summary>
        /// 行の高さを増やす行毎のMSGothicフォントの高さ
        /// </summary>
        public const double ROW_HEIGHT_ADD_MS_GOTHIC = 12;

        /// <summary>
        /// 行高さデフォルト時のMSGothicフォントの高さ
        /// </summary>
        public const double ROW_HEIGHT_DEFAULT_MS_GOTHIC = 18;

        /// <summary>
        /// 行高さデフォルト時のその他のフォントの高さ
        /// </summary>
        public const double ROW_HEIGHT_DEFAULT_OTHER = 22;

        /// <summary>
        /// D000_030 D7ライトとD8ライトのインポート内訳詳細画面のコンストラクタ
        /// </summary>
        /// <param name="uchiwakeDetail">インポート内訳詳細情報</param>
        /// <param name="data_keisiki">帳票タイトル</param>
        /// <param name="sedaiKanri_no">管理番号</param>
        /// <param name="retSedaiKanriList">代表設計管理Noリスト</param>
        /// <param name="bukenInf">建物情報</param>
        public D000_030_KamokuSaimokuSelect(IEnumerable<UdtDataTorikomiUchiwakeDetail> uchiwakeDetail, int? data_keisiki = null, int? sedaiKanri_no = null, IEnumerable<UdtSedaiKanriRet> retSedaiKanriList = null, UdtBukenInf bukenInf = null)
        {
            // The full list is kept so ok_Click can later copy the chosen codes onto records of
            // other MOTO_TEI_KBN values. The caller must pass at least one record, because First()
            // here and in the Loaded handler throws on an empty sequence.
            this.torikomiUchiwakeDetailOriginal = uchiwakeDetail;
            var mototeiKbn = uchiwakeDetail.First().MOTO_TEI_KBN;

            // Only records whose MOTO_TEI_KBN equals the first record's are edited. For example,
            // input records with divisions 1, 2, 1, 2, the first being 1, leave two rows on
            // screen. ToArray fixes the set, so ElementAt(row) and getSpreadRowIndex index the
            // same order the grid is bound to.
            this.torikomiUchiwakeDetail = uchiwakeDetail.Where(item => item.MOTO_TEI_KBN == mototeiKbn).ToArray();
            // data_Keisiki picks which checks and default searches the Loaded handler runs;
            // sedaiKanriNo goes into every lookup request unless the master panel is shown.
            this.data_Keisiki = data_keisiki;
            this.sedaiKanriNo = sedaiKanri_no;
            // InitializeComponent must run before the panel and combo fields below are touched,
            // because it creates those controls.
            InitializeComponent();
            // A non-null list switches on the mode with the master panel. setWindowText, the
            // Loaded handler and getYotoKbnDataAsync branch on that panel's visibility, and
            // ok_Click branches on newBukenInf, rather than on a separate flag.
            if (retSedaiKanriList != null)
            {
                this.escortPanel.Visibility = Visibility.Visible;

                // The selection handler is detached while ItemsSource is assigned, so a selection
                // change raised by the assignment can't start a reload inside the constructor. It
                // is attached again afterwards for user changes.
                this.cmbMasterSedai.SelectionChanged -= new System.Windows.Controls.SelectionChangedEventHandler(this.cmbMasterSedai_SelectionChanged);
                this.cmbMasterSedai.ItemsSource = retSedaiKanriList;
                this.cmbMasterSedai.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.cmbMasterSedai_SelectionChanged);

                // newBukenInf stays null when no list is passed, which makes ok_Click skip writing
                // the combo selections back.
                this.newBukenInf = bukenInf;
            }
        }

        /// <summary>
        /// ウィンドウのタイトル、ボタン、ラベルの表示名を設定します。
        /// </summary>
        public override void setWindowText()
        {
            //ウィンドウタイトル
            this.Title = Resource.Display.WIN_D000_001;

            //ボタン
            this.allSet.Content = Resource.Display.BTN_ALL_PRESET;
            this.allClear.Content = Resource.Display.BTN_IKATSU_CLEAR;
            this.selClear.Content = Resource.Display.BTN_SELECT_CLEAR;

            //ラベル
            this.kamokuLabel.Content = Resource.Display.TXT_SUBJECT;
            this.saimokuLabel.Content = Resource.Display.TXT_DETAILS;
            this.yotoLabel.Content = Resource.Display.TXT_YOTO_KBN;

            this.uchiwakeKaiso.Header = Resource.Display.TXT_ITEM_CLASS;
            this.kamoku.Header = Resource.Display.TXT_SUBJECT;
            this.saimoku.Header = Resource.Display.TXT_DETAILS;
            this.yoto.Header = Resource.Display.TXT_USE_CLASS;

            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;
            // The master labels are only set in the mode where their panel is shown.
            if (this.escortPanel.Visibility == Visibility.Visible)
            {
                this.masterSedai.Content = Resource.Display.TXT_MASTER_SEDAI;
                this.masterTeiKake.Content = Resource.Display.TXT_TEI_KAKERITSU_MASTER;
            }
        }

        /// <summary>
        /// ウィンドウ初期化(共通)
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">引数</param>
        private async void D000_030_Loaded(object sender, RoutedEventArgs e)
        {
            // BUKEN_NO comes from the first filtered record and may be null. A null value is sent
            // to the services as it is and decides which branch getYotoKbnDataAsync takes.
            int? bukenNo = this.torikomiUchiwakeDetail.First().BUKEN_NO;
            WsDataImportBukenNoSedaiKanriNo bukenNoInfo = new WsDataImportBukenNoSedaiKanriNo
            {
                bukenNo = bukenNo,
                systemType = ((App)System.Windows.Application.Current).SystemType,
                sedaiKanriNo = this.sedaiKanriNo
            };
            // With the panel shown, the combo's selected value replaces the constructor's
            // sedaiKanriNo for every lookup below, and the second master combo must load first. A
            // failure there has already shown its own message, so this handler only returns.
            if (this.escortPanel.Visibility == Visibility.Visible)
            {
                bukenNoInfo.sedaiKanriNo = (int?)this.cmbMasterSedai.SelectedValue;
                if (!await setTeikakeMasterComboAsync())
                {
                    return;
                }
            }

            // The lookups must run in this order: getKamokuDataAsync and the pick-list builders
            // filter by shumokuCdList, which only this first call fills, and getYotoKbnDataAsync
            // may overwrite the saimokuListRet loaded just before it. Any failure shows the same
            // load error and ends the dialog with false.
            if (!await this.getSetsubiShumokuCdAsync(bukenNoInfo))
            {
                //エラーメッセージ表示
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // Setting DialogResult closes a window shown with ShowDialog and hands false back
                // to the caller.
                this.DialogResult = false;
                return;
            }

            if (!await this.getKamokuDataAsync(bukenNoInfo))
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.DialogResult = false;
                return;
            }

            if (!await this.getSaimokuDataAsync(bukenNoInfo))
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.DialogResult = false;
                return;
            }

            if (!await this.getYotoKbnDataAsync(bukenNoInfo.bukenNo))
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.DialogResult = false;
                return;
            }

            if (!await this.getKamokuKensakuMstDataAsync(bukenNoInfo))
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.DialogResult = false;
                return;
            }

            if (!await this.getSaimokuKensakuListDataAsync(bukenNoInfo))
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.DialogResult = false;
                return;
            }

            // 帳票2はタイトルをPI1にしかつけられないため、
            // コレクションDBを使われた場合に備えて階層チェックを行う
            string kaisoNm = "";
            // For data_Keisiki 0, kaiso_Check fails when a record is its own parent, and the first
            // such record's UCHIWAKE_NM is added to the message. For other values no check runs.
            if (this.data_Keisiki == 0 && !this.kaiso_Check(out kaisoNm))
            {
                MessageBox.Show(Resource.Message.EZ999_021 + "\n階層名：" + kaisoNm, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.DialogResult = false;
                return;
            }

            //科目一括設定用データセットを作る
            List<UdtReadKamokuListRet> kamokuListRetTmp = new List<UdtReadKamokuListRet>();
            kamokuListRetTmp.Add(new UdtReadKamokuListRet()); //空白を入れ、未設定を選択できるようにする
            kamokuListRetTmp.AddRange(this.kamokuListRet);
            // kamokuSel therefore starts with the empty entry at index 0, which
            // kamokuSel_SelectionChanged reads as no kamoku chosen.
            this.kamokuSel.ItemsSource = kamokuListRetTmp;
            // The saimoku and yoto pickers stay disabled until a non-blank kamoku is chosen in
            // kamokuSel.
            this.saimokuSel.IsEnabled = false;
            this.yotoSel.IsEnabled = false;

            //スプレッドの表示・記述系の初期化
            //スプレッドコンボ・値の設定
            foreach (UdtDataTorikomiUchiwakeDetail item in this.torikomiUchiwakeDetail)
            {
                //内訳階層の階層表示は、通常の階層名→(親が有るなら)/→(親の親が有るなら)/・・・。圧縮して表示したいので事前に整形
                item.UCHIWAKE_KAISO_NM = this.getUchiwakeKaisoName(item);
            }
            // The grid binds to the filtered array. The row-height loop below reads
            // uchiwakeKaisoSpread.RowCount, so it relies on this binding having created the rows.
            this.grid.DataContext = this.torikomiUchiwakeDetail;

            //内訳階層の行の高さをセットする
            for (int i = 0; i < this.uchiwakeKaisoSpread.RowCount; i++)
            {
                // Each row's height comes from the line count of its hierarchy cell and is copied
                // to the other three spreads. The scroll handlers rely on those equal heights to
                // keep rows level.
                string targetStr = null;
                int maxLines = 1;
                int lines = 0;
                object curValue = this.uchiwakeKaisoSpread.Cells[i, 0].Value;
                if (curValue == null)
                {
                    targetStr = "".ToString();
                }
                else
                {
                    // CRLF is folded to LF first so that a CRLF pair counts as one break in the
                    // split below and leaves no stray CR characters.
                    targetStr = curValue.ToString().Replace(D000_030_KamokuSaimokuSelect.CRLF, D000_030_KamokuSaimokuSelect.LF);
                }
                // Split returns at least one element, so an empty or null cell counts as one line
                // and maxLines never drops below 1.
                lines = targetStr.ToString().Split(new string[] { D000_030_KamokuSaimokuSelect.LF }, System.StringSplitOptions.None).Length;
                if (lines > maxLines)
                {
                    maxLines = lines;
                }
                // A single line uses ROW_HEIGHT_DEFAULT_OTHER (22). Several lines start from
                // ROW_HEIGHT_DEFAULT_MS_GOTHIC (18) and add ROW_HEIGHT_ADD_MS_GOTHIC (12) per
                // extra line, so two lines give 18 + 12 = 30 and three lines give 18 + 12 × 2 =
                // 42.
                double height
                    = maxLines == 1
                    ? D000_030_KamokuSaimokuSelect.ROW_HEIGHT_DEFAULT_OTHER //1行選択時には
                    : D000_030_KamokuSaimokuSelect.ROW_HEIGHT_DEFAULT_MS_GOTHIC; //MSゴシック選択時には
                this.uchiwakeKaisoSpread.Rows[i].Height
                    = height
                    + D000_030_KamokuSaimokuSelect.ROW_HEIGHT_ADD_MS_GOTHIC * (maxLines - 1);
                this.kamokuSpread.Rows[i].Height = this.uchiwakeKaisoSpread.Rows[i].Height;
                this.saimokuSpread.Rows[i].Height = this.uchiwakeKaisoSpread.Rows[i].Height;
                this.yotoSpread.Rows[i].Height = this.uchiwakeKaisoSpread.Rows[i].Height;
                // Only rows of exactly the single-line height are centered; every taller row is
                // top-aligned, and the other spreads copy that alignment.
                if (this.uchiwakeKaisoSpread.Rows[i].Height != D000_030_KamokuSaimokuSelect.ROW_HEIGHT_DEFAULT_OTHER)
                {
                    this.uchiwakeKaisoSpread.Rows[i].VerticalAlignment = CellVerticalAlignment.Top;
                }
                else
                {
                    this.uchiwakeKaisoSpread.Rows[i].VerticalAlignment = CellVerticalAlignment.Center;
                }
                this.kamokuSpread.Rows[i].VerticalAlignment = this.uchiwakeKaisoSpread.Rows[i].VerticalAlignment;
                this.saimokuSpread.Rows[i].VerticalAlignment = this.uchiwakeKaisoSpread.Rows[i].VerticalAlignment;
                this.yotoSpread.Rows[i].VerticalAlignment = this.uchiwakeKaisoSpread.Rows[i].VerticalAlignment;
            }

            // The kamoku column's combo lists kamokuListRet without the blank entry that kamokuSel
            // gets. It shows KAMOKU_NM and stores KAMOKU_CD in the cell.
            ComboBoxCellType type = new ComboBoxCellType();
            type.ItemsSource = this.kamokuListRet;
            type.ContentPath = CommonUtility.GetPropertyName(() => new UdtReadKamokuListRet().KAMOKU_NM);
            type.SelectedValuePath = CommonUtility.GetPropertyName(() => new UdtReadKamokuListRet().KAMOKU_CD);
            kamoku.CellType = type;

            // 帳票2はタイトル項目に登録された科目・細目・要登区分をデフォルト項目とする処理を行う
            if (this.data_Keisiki != 11)
            {
                // This runs after the kamoku column is set up, because every search hit writes
                // per-row combo cell types into the spreads.
                this.setComboBoxDefaultValue();
            }
            // スプレッドコマンド設定
            this.setSpreadCommands(this.kamokuSpread);
            // The hierarchy spread gets no key bindings; the three code spreads share the same
            // Delete, cut and paste handling.
            this.setSpreadCommands(this.saimokuSpread);
            this.setSpreadCommands(this.yotoSpread);
        }

        /// <summary>
        /// 内訳階層の名称が全て等しいか判定。
        /// [Wm015]が搬入した情報は、コレクションの方で階層毎のDBを複数持っているので、複数の内訳階層が入る。
        /// 現状帳票2は呼び出し側の階層名を入れるカラムがないため、
        /// 内訳階層をオーダーにしたとき意図しない帳票2の順序が出来てしまうため、
        /// 取りこんだ階層名にぶれがある場合は起動を行わないようにする(階層は最低二つで、内訳階層は(内訳階層/ギャップ)で最低名)
        /// </summary>
        /// <returns>bool</returns>
        private bool kaiso_Check(out string kaiso_nm)
        {
            // 各内訳明細には最低の場合明細毎に2階層分の情報が含まれている(内訳/ギャップ)。
            // よって、ぶれを起こす階層の名称は2階層め以降に入っているので、その頭の階層のみから判定をしてやればよい。
            IEnumerable<UdtDataTorikomiUchiwakeDetail> firstUchiwakeList = torikomiUchiwakeDetail.Where(item => item.UCHIWAKE_NO == item.OYA_UCHIWAKE_NO);
            // A record matches only when its UCHIWAKE_NO equals its own OYA_UCHIWAKE_NO. Lifted ==
            // treats two nulls as equal, so a record with both null also matches. Any match makes
            // the check fail and reports the first match's name; with no match the name is empty
            // and the check passes.
            if (firstUchiwakeList != null && firstUchiwakeList.Count() > 0)
            {
                kaiso_nm = firstUchiwakeList.FirstOrDefault().UCHIWAKE_NM;
                return false;
            }
            kaiso_nm = "";
            return true;
        }

        /// <summary>
        /// スプレッドコマンド設定
        /// </summary>
        /// <param name="spread">KSpreadGrid</param>
        private void setSpreadCommands(KSpreadGrid spread)
        {
            // Delete, Ctrl+X and Ctrl+V on a code spread go through D000_030_CellEditWithEvent
            // with CLEAR, CUT and PASTE. Shift+Insert and Shift+Delete are bound to
            // Command.Z000_None instead.
            spread.InputBindings.Add(new InputBinding(new Command.D000_030_CellEditWithEvent(spread, Command.D000_030_CellEditWithEvent.COMMAND_TYPE.CLEAR), new KeyGesture(System.Windows.Input.Key.Delete)));
            spread.InputBindings.Add(new InputBinding(new Command.D000_030_CellEditWithEvent(spread, Command.D000_030_CellEditWithEvent.COMMAND_TYPE.CUT), new KeyGesture(System.Windows.Input.Key.X, ModifierKeys.Control)));
            spread.InputBindings.Add(new InputBinding(new Command.D000_030_CellEditWithEvent(spread, Command.D000_030_CellEditWithEvent.COMMAND_TYPE.PASTE), new KeyGesture(System.Windows.Input.Key.V, ModifierKeys.Control)));
            spread.InputBindings.Add(new InputBinding(new Command.Z000_None(), new KeyGesture(System.Windows.Input.Key.Insert, ModifierKeys.Shift)));
            spread.InputBindings.Add(new InputBinding(new Command.Z000_None(), new KeyGesture(System.Windows.Input.Key.Delete, ModifierKeys.Shift)));
        }

        /// <summary>
        /// 設備種目コードを取得する。
        /// </summary>
        /// <param name="bukenNoInfo">建物番号情報</param>
        /// <returns>設備種目コードを取得に成功した場合、true。</returns>
        private async Task<bool> getSetsubiShumokuCdAsync(WsDataImportBukenNoSedaiKanriNo bukenNoInfo)
        {
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync<WsDataImportBukenNoSedaiKanriNo>(this, "D000_DataImport.svc/GetShumokuList", bukenNoInfo);
            string status = ServiceUtility.GetStatus(response);
            // As in each lookup below, only the INVALID status counts as failure, and any other
            // status is read as success. Enum.Parse throws if the status string names no member of
            // the enum, so an unknown status ends in an exception, not in false.
            switch ((ServiceStatusConstant.D000_DATA_IMPORT_GET_SHUMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.D000_DATA_IMPORT_GET_SHUMOKU_LIST), status))
            {
                case ServiceStatusConstant.D000_DATA_IMPORT_GET_SHUMOKU_LIST.INVALID:
                    return false;
                default:
                    // A SystemType of 0 keeps shumoku rows with KENCHIKU_SETSUBI_KBN 1, and any
                    // other SystemType keeps those with 2. The resulting codes become
                    // shumokuCdList, which filters the kamoku list and both pick lists.
                    int systemType = ((App)System.Windows.Application.Current).SystemType;
                    int kenSetKbn = 0;
                    if (systemType == 0)
                    {
                        kenSetKbn = 1;
                    }
                    else
                    {
                        kenSetKbn = 2;
                    }
                    this.shumokuCdList = ServiceUtility.GetResponseObject<IEnumerable<UdtReadShumokuListRet>>(response).
                        Where(item => item.KENCHIKU_SETSUBI_KBN == kenSetKbn).Select(item => item.SHUMOKU_CD).ToArray();
                    return true;
            }
        }

        /// <summary>
        /// 科目情報を取得する
        /// </summary>
        /// <param name="bukenNoInfo">建物番号情報</param>
        /// <returns>科目情報を取得に成功した場合、true。</returns>
        private async Task<bool> getKamokuDataAsync(WsDataImportBukenNoSedaiKanriNo bukenNoInfo)
        {
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync<WsDataImportBukenNoSedaiKanriNo>(this, "D000_DataImport.svc/GetKamokuList", bukenNoInfo);
            string status = ServiceUtility.GetStatus(response);
            switch ((ServiceStatusConstant.D000_DATA_IMPORT_GET_KAMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.D000_DATA_IMPORT_GET_KAMOKU_LIST), status))
            {
                case ServiceStatusConstant.D000_DATA_IMPORT_GET_KAMOKU_LIST.INVALID:
                    return false;
                default:
                    // Only kamoku whose SHUMOKU_CD is in shumokuCdList are kept, so that list must
                    // already be filled. The Loaded handler fetches it first, and
                    // cmbMasterSedai_SelectionChanged reuses the list from that load.
                    this.kamokuListRet = ServiceUtility.GetResponseObject<IEnumerable<UdtReadKamokuListRet>>(response).Where(item => this.shumokuCdList.Contains(item.SHUMOKU_CD)).ToArray();
                    return true;
            }
        }

        /// <summary>
        /// 細目情報を取得する
        /// </summary>
        /// <param name="bukenNoInfo">建物番号情報</param>
        /// <returns>細目情報を取得に成功した場合、true。</returns>
        private async Task<bool> getSaimokuDataAsync(WsDataImportBukenNoSedaiKanriNo bukenNoInfo)
        {
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync<WsDataImportBukenNoSedaiKanriNo>(this, "D000_DataImport.svc/GetSaimokuList", bukenNoInfo);
            string status = ServiceUtility.GetStatus(response);
            switch ((ServiceStatusConstant.D000_DATA_IMPORT_GET_SAIMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.D000_DATA_IMPORT_GET_SAIMOKU_LIST), status))
            {
                case ServiceStatusConstant.D000_DATA_IMPORT_GET_SAIMOKU_LIST.INVALID:
                    return false;
                default:
                    // The saimoku list is stored unfiltered. getSaimokuSelSource applies the
                    // shumoku filter when it builds a pick list, while searchSaimoku matches
                    // against the whole list.
                    this.saimokuListRet = ServiceUtility.GetResponseObject<IEnumerable<UdtReadSaimokuListRet>>(response);
                    return true;
            }
        }

        /// <summary>
        /// 要登区分情報を取得する
        /// </summary>
        /// <param name="bukenNo">建物NO</param>
        /// <returns>要登区分情報を取得に成功した場合、true。</returns>
        private async Task<bool> getYotoKbnDataAsync(int? bukenNo)
        {
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = null;
            // With no building number and the generation panel hidden, this branch loads the
            // master detail list into saimokuListRet. It replaces the list loaded just before it,
            // and yotoListRet is set to an empty list.
            if (!bukenNo.HasValue && escortPanel.Visibility != Visibility.Visible)
            {
                WsMstShumokuKamokuSaimokuKey wsPrm = new WsMstShumokuKamokuSaimokuKey();
                // The request carries the constructor's sedaiKanriNo and one parameter object left
                // at its default field values.
                wsPrm.SEDAI_NO = this.sedaiKanriNo;
                UdtShumokuKamokuSaimokuPrm param = new UdtShumokuKamokuSaimokuPrm();
                wsPrm.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm> { param };
                response = await client.SendRequestAsync<WsMstShumokuKamokuSaimokuKey>(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstSaimokuList", wsPrm);
                // Failure here is either an INVALID status or a body that doesn't read as a
                // UdtMstSaimoku list. On success the body is read a second time, as the saimoku
                // type that the pick lists and searches use.
                if ((ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST), ServiceUtility.GetStatus(response))
                    == ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST.INVALID
                    || ServiceUtility.GetResponseObject<IEnumerable<UdtMstSaimoku>>(response) == null)
                {
                    return false;
                } 
                this.saimokuListRet = ServiceUtility.GetResponseObject<IEnumerable<UdtReadSaimokuListRet>>(response);
                // An empty array rather than null keeps getYotoSelSource working: it then returns
                // only the blank entry.
                this.yotoListRet = new UdtReadYotoListRet[0];
            }
            else
            {
                // Otherwise the yoto list is fetched by building number alone, even when that
                // number is null while the panel is shown.
                response = await client.SendRequestAsync<int?>(this, "D000_DataImport.svc/GetYotoList", bukenNo);
                string status = ServiceUtility.GetStatus(response);
                switch ((ServiceStatusConstant.D000_DATA_IMPORT_GET_YOTO_LIST)Enum.Parse(typeof(ServiceStatusConstant.D000_DATA_IMPORT_GET_YOTO_LIST), status))
                {
                    case ServiceStatusConstant.D000_DATA_IMPORT_GET_YOTO_LIST.INVALID:
                        return false;
                    default:
                        this.yotoListRet = ServiceUtility.GetResponseObject<IEnumerable<UdtReadYotoListRet>>(response);
                        break;
                }
            }
            
            return true;
        }

        /// <summary>
        /// マスタ科目検索一覧情報を取得する
        /// </summary>
        /// <param name="bukenNoInfo">建物番号情報</param>
        /// <returns>マスタ科目検索一覧情報を取得に成功した場合、true。</returns>
        private async Task<bool> getKamokuKensakuMstDataAsync(WsDataImportBukenNoSedaiKanriNo bukenNoInfo)
        {
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync<WsDataImportBukenNoSedaiKanriNo>(this, "D000_DataImport.svc/GetSearchKamokuList", bukenNoInfo);
            string status = ServiceUtility.GetStatus(response);
            switch ((ServiceStatusConstant.D000_DATA_IMPORT_GET_SEARCH_KAMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.D000_DATA_IMPORT_GET_SEARCH_KAMOKU_LIST), status))
            {
                case ServiceStatusConstant.D000_DATA_IMPORT_GET_SEARCH_KAMOKU_LIST.INVALID:
                    return false;
                default:
                    // mstKamokuKensaku is the fallback that searchKamoku uses when the kamoku list
                    // gives no unique name match.
                    this.mstKamokuKensaku = ServiceUtility.GetResponseObject<IEnumerable<UdtKamokuKensakuRet>>(response);
                    return true;
            }
        }

        /// <summary>
        /// マスタ細目検索一覧情報を取得する
        /// </summary>
        /// <param name="bukenNoInfo">建物番号情報</param>
        /// <returns>マスタ細目検索一覧情報を取得に成功した場合、true。</returns>
        private async Task<bool> getSaimokuKensakuListDataAsync(WsDataImportBukenNoSedaiKanriNo bukenNoInfo)
        {
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync<WsDataImportBukenNoSedaiKanriNo>(this, "D000_DataImport.svc/GetSearchSaimokuList", bukenNoInfo);
            string status = ServiceUtility.GetStatus(response);
            switch ((ServiceStatusConstant.D000_DATA_IMPORT_GET_SEARCH_SAIMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.D000_DATA_IMPORT_GET_SEARCH_SAIMOKU_LIST), status))
            {
                case ServiceStatusConstant.D000_DATA_IMPORT_GET_SEARCH_SAIMOKU_LIST.INVALID:
                    return false;
                default:
                    // mstSaimokuKensaku is the fallback that searchSaimoku uses when the saimoku
                    // list gives no unique name match.
                    this.mstSaimokuKensaku = ServiceUtility.GetResponseObject<IEnumerable<UdtSaimokuKensakuRet>>(response);
                    return true;
            }
        }

        /// <summary>管理番号のリストを元に設定する。</summary>
        /// <returns>一覧情報を取得に成功した場合、True。</returns>
        private async Task<bool> setTeikakeMasterComboAsync()
        {
            EsHttpClient client = EsHttpClient.Instance;
            // The list is requested with the fixed argument 26, not with any value held by this
            // window.
            HttpResponseMessage response = await client.SendRequestAsync<int?>(this, "D000_DataImport.svc/GetSedaiList", 26);
            string status = ServiceUtility.GetStatus(response);
            IEnumerable<UdtSedaiRet> udtSedaiKanriList = ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiRet>>(response);
            if ((ServiceStatusConstant.D000_DATA_IMPORT_GET_SEDAI_LIST) Enum.Parse(typeof(ServiceStatusConstant.D000_DATA_IMPORT_GET_SEDAI_LIST), status) == ServiceStatusConstant.D000_DATA_IMPORT_GET_SEDAI_LIST.INVALID)
            {
                // Unlike the other lookups, this one shows its own message naming the master, so
                // the Loaded handler only returns when it fails.
                MessageBox.Show(string.Format(Resource.Message.EE013_001, Resource.Display.TXT_TEI_KAKERITSU_MASTER), Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            // The highest SEDAI_NO comes first in cmbTeiKakeMaster; ok_Click later reads its
            // SelectedValue into TEI_KAKERITSU_SEDAI_NO.
            this.cmbTeiKakeMaster.ItemsSource = udtSedaiKanriList.OrderByDescending(x => x.SEDAI_NO).ToList();
            return true;
        }

        /// <summary>科目コンボ変更時のイベント</summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">引数</param>
        private void kamokuSel_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Index 0 is the blank entry, so choosing it empties and disables both dependent
            // pickers and the bulk-set button.
            if (this.kamokuSel.SelectedIndex == 0)
            {
                this.saimokuSel.ItemsSource = null;
                this.saimokuSel.IsEnabled = false;
                this.yotoSel.ItemsSource = null;
                this.yotoSel.IsEnabled = false;
                this.allSet.IsEnabled = false;
                return;
            }

            this.saimokuSel.IsEnabled = true;
            // Both pick lists are built from the chosen kamoku code with a blank entry first. The
            // yoto list depends only on the kamoku, not on the saimoku picked.
            this.saimokuSel.ItemsSource = this.getSaimokuSelSource(this.kamokuSel.SelectedValue.ToString());

            this.yotoSel.IsEnabled = true;
            this.yotoSel.ItemsSource = this.getYotoSelSource(this.kamokuSel.SelectedValue.ToString());

            this.allSet.IsEnabled = true;
        }

        /// <summary>
        /// 選抜する管理番号変更時のイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">引数</param>
        private async void cmbMasterSedai_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A new master selection reloads kamoku and saimoku with a null building number and
            // the chosen sedaiKanriNo. shumokuCdList and the yoto list from the first load are
            // kept.
            WsDataImportBukenNoSedaiKanriNo bukenNoInfo = new WsDataImportBukenNoSedaiKanriNo
            {
                bukenNo = null,
                systemType = ((App)System.Windows.Application.Current).SystemType,
                sedaiKanriNo = (int?)this.cmbMasterSedai.SelectedValue
            };
            // A failed reload shows a message naming the list and closes the dialog with false.
            if (!await this.getKamokuDataAsync(bukenNoInfo))
            {
                MessageBox.Show(string.Format(Resource.Message.EE013_001, Resource.Display.TXT_KAMOKU), Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.DialogResult = false;
                return;
            }

            if (!await this.getSaimokuDataAsync(bukenNoInfo))
            {
                MessageBox.Show(string.Format(Resource.Message.EE013_001, Resource.Display.TXT_SAIMOKU), Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.DialogResult = false;
                return;
            }

            //科目一括設定用データセットを作る
            List<UdtReadKamokuListRet> kamokuListRetTmp = new List<UdtReadKamokuListRet>();
            kamokuListRetTmp.Add(new UdtReadKamokuListRet()); //空白を入れ、未設定を選択できるようにする
            kamokuListRetTmp.AddRange(this.kamokuListRet);

            // The handler is detached while the list is swapped. The lines below then reset the
            // pickers and the button by hand to the state a blank selection would produce.
            this.kamokuSel.SelectionChanged -= new System.Windows.Controls.SelectionChangedEventHandler(this.kamokuSel_SelectionChanged);
            this.kamokuSel.ItemsSource = kamokuListRetTmp;
            this.kamokuSel.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.kamokuSel_SelectionChanged);
            this.saimokuSel.ItemsSource = null;
            this.saimokuSel.IsEnabled = false;
            this.yotoSel.ItemsSource = null;
            this.yotoSel.IsEnabled = false;
            this.allSet.IsEnabled = false;

            // The kamoku column gets a fresh combo over the reloaded list, so cells offer only the
            // new kamoku.
            ComboBoxCellType type = new ComboBoxCellType();
            type.ItemsSource = this.kamokuListRet;
            type.ContentPath = CommonUtility.GetPropertyName(() => new UdtReadKamokuListRet().KAMOKU_NM);
            type.SelectedValuePath = CommonUtility.GetPropertyName(() => new UdtReadKamokuListRet().KAMOKU_CD);
            kamoku.CellType = type;

            // All four codes of every row are cleared before the default search. No code from the
            // previous lists survives unless the search sets it again.
            this.allClear_Click(null, null);

            // 帳票2はタイトル項目に登録された科目・細目・要登区分をデフォルト項目とする処理を行う
            if (this.data_Keisiki != 11)
            {
                this.setComboBoxDefaultValue();
            }
        }

        /// <summary>
        /// 科目スプレッドのセル編集終了後のイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">引数</param>
        private void kamokuSpread_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            // The spread row is used as the record's index in torikomiUchiwakeDetail. The handler
            // treats the record's KAMOKU_CD as the value just chosen in the cell.
            int row = e.CellPosition.Row;

            //科目CDを科目コンボボックスの選択値に設定する
            UdtDataTorikomiUchiwakeDetail targetRecord = this.torikomiUchiwakeDetail.ElementAt(row);
            // A cleared kamoku also clears SHUMOKU_CD. A kamoku code missing from kamokuListRet
            // leaves SHUMOKU_CD as it was.
            if (targetRecord.KAMOKU_CD == null)
            {
                targetRecord.SHUMOKU_CD = null;
            }
            else
            {
                var tmp = this.kamokuListRet.Where(item => item.KAMOKU_CD == targetRecord.KAMOKU_CD);
                var record = tmp.FirstOrDefault();
                if (record != null)
                {
                    targetRecord.SHUMOKU_CD = record.SHUMOKU_CD;
                }
            }

            // Changing the kamoku always drops saimoku and yoto, because their pick lists are
            // built from the kamoku.
            targetRecord.SAIMOKU_CD = null;
            targetRecord.YOTO_CD = null;

            // The row's own combos are rebuilt first. Then disagreeing ancestors are cleared and
            // descendants are overwritten, and both walks rebuild the combos of each row they
            // change.
            this.setKamokuSaimokuYotoComboBox(targetRecord, row);

            this.setOyaRecord(targetRecord);

            this.setChildRecord(targetRecord);
        }

        /// <summary>
        /// 細目スプレッドのセル編集終了後のイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">引数</param>
        private void saimokuSpread_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            int row = e.CellPosition.Row;

            UdtDataTorikomiUchiwakeDetail targetRecord = this.torikomiUchiwakeDetail.ElementAt(row);

            // Changing the saimoku drops the yoto; kamoku and SHUMOKU_CD stay.
            targetRecord.YOTO_CD = null;

            this.setKamokuSaimokuYotoComboBox(targetRecord, row);

            this.setOyaRecord(targetRecord);

            this.setChildRecord(targetRecord);
        }

        /// <summary>
        /// 要登スプレッドのセル編集終了後のイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">引数</param>
        private void yotoSpread_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            int row = e.CellPosition.Row;

            UdtDataTorikomiUchiwakeDetail targetRecord = this.torikomiUchiwakeDetail.ElementAt(row);

            // A yoto change only propagates. Its own row's combos need no rebuild, because kamoku
            // and saimoku are unchanged.
            this.setOyaRecord(targetRecord);

            this.setChildRecord(targetRecord);
        }

        /// <summary>
        /// 内訳階層と、親が科目等を持っていれば(それも繰り返し)親の科目等を取得する
        /// </summary>
        /// <param name="uchiwakeDetail">インポート内訳情報</param>
        /// <returns>内訳階層名</returns>
        private string getUchiwakeKaisoName(UdtDataTorikomiUchiwakeDetail uchiwakeDetail)
        {
            // Builds the displayed path by walking parents. A parent is used only when exactly one
            // filtered record has that UCHIWAKE_NO, and the walk stops at a parent whose
            // OYA_UCHIWAKE_NO is null. Example: C under B under top-level A gives A, B and C
            // joined by TXT_SIGN_SLASH. A parent with another MOTO_TEI_KBN isn't in the filtered
            // list, so the path ends below it.
            string returnStr = uchiwakeDetail.UCHIWAKE_NM;
            IEnumerable<UdtDataTorikomiUchiwakeDetail> parent = this.torikomiUchiwakeDetail.Where(item => item.UCHIWAKE_NO == uchiwakeDetail.OYA_UCHIWAKE_NO);
            if (parent.Count() == 1)
            {
                UdtDataTorikomiUchiwakeDetail parentDetail = parent.First();
                if (!parentDetail.OYA_UCHIWAKE_NO.HasValue)
                {
                    returnStr = parentDetail.UCHIWAKE_NM + Resource.Display.TXT_SIGN_SLASH + returnStr;
                }
                else
                {
                    returnStr = this.getUchiwakeKaisoName(parentDetail) + Resource.Display.TXT_SIGN_SLASH + returnStr;
                }
            }
            return returnStr;
        }

        /// <summary>
        /// 帳票2のときのみの処理。
        /// 科目・細目・要登コンボボックスは初期表示時に初期値をセットする。
        /// </summary>
        private void setComboBoxDefaultValue()
        {
            // Leaves are the records whose UCHIWAKE_NO is no record's OYA_UCHIWAKE_NO, and only
            // they start a name search. Example: record 1 at the top with records 2 and 3 under it
            // gives the parent set {null, 1}. Records 2 and 3 are searched, and record 1 is
            // searched only when one of them finds nothing.
            long?[] oyaUchiwakeNoList = this.torikomiUchiwakeDetail.Select(item => item.OYA_UCHIWAKE_NO).Distinct().ToArray();
            IEnumerable<UdtDataTorikomiUchiwakeDetail> hasNoChildList = this.torikomiUchiwakeDetail.Where(hasNoChiled => !oyaUchiwakeNoList.Contains(hasNoChiled.UCHIWAKE_NO)).ToArray();

            foreach (UdtDataTorikomiUchiwakeDetail uchiwakeDetail in hasNoChildList)
            {
                this.searchToSetKamokuSaimoku(uchiwakeDetail);
            }
        }

        /// <summary>
        /// 細目選択コンボのリストを返す。
        /// </summary>
        /// <param name="kamokuCd">科目CD</param>
        /// <returns>該当の科目CDを持つ科目のリスト。</returns>
        private IEnumerable<UdtReadSaimokuListRet> getSaimokuSelSource(string kamokuCd)
        {
            // Items must belong to a shumoku in shumokuCdList and carry the given KAMOKU_CD,
            // ordered by DISP_NO. A null kamokuCd matches only items whose KAMOKU_CD is null.
            IEnumerable<UdtReadSaimokuListRet> saimokuListSource = this.saimokuListRet.Where(item => this.shumokuCdList.Contains(item.SHUMOKU_CD) && item.KAMOKU_CD == kamokuCd).OrderBy(item => item.DISP_NO);
            List<UdtReadSaimokuListRet> returnValue = new List<UdtReadSaimokuListRet> { new UdtReadSaimokuListRet() }; //空白を入れ、未設定を選択できるようにする
            returnValue.AddRange(saimokuListSource);
            return returnValue;
        }

        /// <summary>
        /// 要登区分の選択コンボのリストを返す。
        /// </summary>
        /// <param name="kamokuCd">科目CD</param>
        /// <returns>該当の科目CDを持つ、要登区分のリスト。</returns>
        private IEnumerable<UdtReadYotoListRet> getYotoSelSource(string kamokuCd)
        {
            // This uses the same filter over yotoListRet; an empty yotoListRet yields a list
            // holding only the blank entry.
            IEnumerable<UdtReadYotoListRet> yotoKbnListSource = this.yotoListRet.Where(item => this.shumokuCdList.Contains(item.SHUMOKU_CD) && item.KAMOKU_CD == kamokuCd).OrderBy(item => item.DISP_NO);
            List<UdtReadYotoListRet> returnValue = new List<UdtReadYotoListRet> { new UdtReadYotoListRet() }; //空白を入れ、未設定を選択できるようにする
            returnValue.AddRange(yotoKbnListSource);
            return returnValue;
        }

        /// <summary>
        /// 科目検索
        /// </summary>
        /// <param name="parameter">Entity 複写元</param>
        /// <returns>科目が付けられた場合 true</returns>
        private bool searchKamoku(UdtDataTorikomiUchiwakeDetail parameter)
        {
            // The detail name is normalized twice. Type 1 keeps the whole name, and type 2 keeps
            // only the part after its last TXT_SPACE_MULTI. A kamoku matches if its type-1 form
            // equals either one.
            string processedUchiwakeNm = this.getStringForWhere(parameter.UCHIWAKE_NM, 1);

            string processedUchiwakeNm2 = this.getStringForWhere(parameter.UCHIWAKE_NM, 2);

            IEnumerable<UdtReadKamokuListRet> searchKamoku = this.kamokuListRet.Where(item => this.getStringForWhere(item.KAMOKU_NM, 1) == processedUchiwakeNm
                                                                    || this.getStringForWhere(item.KAMOKU_NM, 1) == processedUchiwakeNm2);

            // A direct kamoku hit is taken only when exactly one kamoku matches; zero or several
            // matches fall through to the search master.
            if (searchKamoku.Count() == 1)
            {
                UdtReadKamokuListRet item = searchKamoku.First();
                parameter.KAMOKU_CD = item.KAMOKU_CD;
                parameter.SHUMOKU_CD = item.SHUMOKU_CD;

                // On a hit the row's combos are rebuilt and the codes spread to ancestors and
                // descendants, as after a manual edit. SAIMOKU_CD and YOTO_CD are left as they
                // were.
                this.setKamokuSaimokuYotoComboBox(parameter, this.getSpreadRowIndex(parameter));
                this.setOyaRecord(parameter);
                this.setChildRecord(parameter);

                return true;
            }

            IEnumerable<UdtKamokuKensakuRet> searchKensakuKamoku = this.mstKamokuKensaku.Where(item => this.getStringForWhere(item.KENSAKU_KAMOKU_NM, 1) == processedUchiwakeNm
                                                                        || this.getStringForWhere(item.KENSAKU_KAMOKU_NM, 1) == processedUchiwakeNm2);

            // The search master accepts several matches and takes the first in list order.
            if (searchKensakuKamoku.Count() >= 1)
            {
                UdtKamokuKensakuRet item = searchKensakuKamoku.First();
                parameter.KAMOKU_CD = item.KAMOKU_CD;
                parameter.SHUMOKU_CD = item.SHUMOKU_CD;

                this.setKamokuSaimokuYotoComboBox(parameter, this.getSpreadRowIndex(parameter));
                this.setOyaRecord(parameter);
                this.setChildRecord(parameter);

                return true;
            }

            return false;
        }

        /// <summary>
        /// 細目検索
        /// </summary>
        /// <param name="parameter">Entity 複写元</param>
        /// <returns>細目が付けられた場合 true</returns>
        private bool searchSaimoku(UdtDataTorikomiUchiwakeDetail parameter)
        {
            string processedUchiwakeNm = this.getStringForWhere(parameter.UCHIWAKE_NM, 1);

            string processedUchiwakeNm2 = this.getStringForWhere(parameter.UCHIWAKE_NM, 2);

            // This uses the same two-form matching as searchKamoku, but on saimoku names and over
            // saimokuListRet without the shumoku filter that the pick list applies.
            IEnumerable<UdtReadSaimokuListRet> searchKamoku = this.saimokuListRet.Where(item => this.getStringForWhere(item.SAIMOKU_NM, 1) == processedUchiwakeNm
                                                                    || this.getStringForWhere(item.SAIMOKU_NM, 1) == processedUchiwakeNm2);

            if (searchKamoku.Count() == 1)
            {
                UdtReadSaimokuListRet item = searchKamoku.First();
                // A saimoku hit also sets KAMOKU_CD and SHUMOKU_CD from the matched row, so a
                // saimoku match decides the kamoku too.
                parameter.KAMOKU_CD = item.KAMOKU_CD;
                parameter.SAIMOKU_CD = item.SAIMOKU_CD;
                parameter.SHUMOKU_CD = item.SHUMOKU_CD;

                this.setKamokuSaimokuYotoComboBox(parameter, this.getSpreadRowIndex(parameter));
                this.setOyaRecord(parameter);
                this.setChildRecord(parameter);

                return true;
            }

            IEnumerable<UdtSaimokuKensakuRet> searchKensakuSaimoku = this.mstSaimokuKensaku.Where(item => this.getStringForWhere(item.KENSAKU_SAIMOKU_NM, 1) == processedUchiwakeNm
                                                                        || this.getStringForWhere(item.KENSAKU_SAIMOKU_NM, 1) == processedUchiwakeNm2);

            // As for kamoku, the search master takes its first match whenever there is at least
            // one.
            if (searchKensakuSaimoku.Count() >= 1)
            {
                UdtSaimokuKensakuRet item = searchKensakuSaimoku.First();
                parameter.KAMOKU_CD = item.KAMOKU_CD;
                parameter.SAIMOKU_CD = item.SAIMOKU_CD;
                parameter.SHUMOKU_CD = item.SHUMOKU_CD;

                this.setKamokuSaimokuYotoComboBox(parameter, this.getSpreadRowIndex(parameter));
                this.setOyaRecord(parameter);
                this.setChildRecord(parameter);

                return true;
            }

            return false;
        }

        /// <summary>
        /// 内訳明細の文字列を変換する
        /// 名称完全一致や文字列なしのみ、その他の場合検索時に問題が出るので頭・空白を削ったものも検索時にdrawする.
        /// </summary>
        /// <param name="targetKamoku">対象科目文字列</param>
        /// <param name="serchType">検索タイプ</param>
        /// <returns>内訳明細の文字列を変換する結果</returns>
        private string getStringForWhere(string targetKamoku, int serchType)
        {
            // StrConv with Wide turns narrow characters into their wide forms, so narrow and wide
            // spellings of one name normalize alike. The resource-string checks below run on this
            // wide text.
            targetKamoku = Microsoft.VisualBasic.Strings.StrConv(targetKamoku, Microsoft.VisualBasic.VbStrConv.Wide, 0);
            if (serchType == 2)
            {
                // Type 2 drops everything up to and including the last TXT_SPACE_MULTI; the +1
                // skips exactly one character.
                int poi = targetKamoku.LastIndexOf(Resource.Display.TXT_SPACE_MULTI);
                if (poi >= 0)
                {
                    targetKamoku = targetKamoku.Substring(poi + 1);
                }
            }
            // Remaining spaces are removed after the type-2 cut, so type 1 ends up with all words
            // joined.
            targetKamoku = targetKamoku.Replace(Resource.Display.TXT_SPACE_MULTI, string.Empty);
            // The three suffix checks run in order, each on the result of the one before. A name
            // ending in TXT_SETSUBI followed by TXT_KOJI therefore loses both. Each cut is made at
            // the last occurrence, which is the suffix itself.
            if (targetKamoku.EndsWith(Resource.Display.TXT_KOJI))
            {
                targetKamoku = targetKamoku.Substring(0, targetKamoku.LastIndexOf(Resource.Display.TXT_KOJI));
            }
            if (targetKamoku.EndsWith(Resource.Display.TXT_SETSUBI))
            {
                targetKamoku = targetKamoku.Substring(0, targetKamoku.LastIndexOf(Resource.Display.TXT_SETSUBI));
            }
            if (targetKamoku.EndsWith(Resource.Display.TXT_SETSUBI_KOJI))
            {
                targetKamoku = targetKamoku.Substring(0, targetKamoku.LastIndexOf(Resource.Display.TXT_SETSUBI_KOJI));
            }
            // Only the text after the last TXT_PERIOD_MULTI remains; with no such character the
            // text is returned unchanged.
            int commaPoi = targetKamoku.LastIndexOf(Resource.Display.TXT_PERIOD_MULTI);
            if (commaPoi >= 0)
            {
                targetKamoku = targetKamoku.Substring(commaPoi + 1);
            }
            return targetKamoku;
        }

        /// <summary>
        /// 親の科目等の値が、子の科目等と等しくない場合、親の科目等を初期化する
        /// </summary>
        /// <param name="parameter">Entity 複写元</param>
        private void setOyaRecord(UdtDataTorikomiUchiwakeDetail parameter)
        {
            // brothers holds the parent record or records: those whose UCHIWAKE_NO equals the
            // given record's OYA_UCHIWAKE_NO.
            IEnumerable<UdtDataTorikomiUchiwakeDetail> brothers = this.torikomiUchiwakeDetail.Where(item => item.UCHIWAKE_NO == parameter.OYA_UCHIWAKE_NO);
            foreach (UdtDataTorikomiUchiwakeDetail brother in brothers)
            {
                // A parent keeps only the levels it shares with the child. A differing kamoku
                // clears all four codes; otherwise a differing saimoku clears saimoku and yoto;
                // otherwise a differing yoto clears yoto. Example: a child at K1/S1 and a parent
                // at K1/S2 leave the parent at K1 with no saimoku or yoto.
                if (brother.KAMOKU_CD != parameter.KAMOKU_CD)
                {
                    brother.SHUMOKU_CD = null;
                    brother.KAMOKU_CD = null;
                    brother.SAIMOKU_CD = null;
                    brother.YOTO_CD = null;

                    this.setKamokuSaimokuYotoComboBox(brother, this.getSpreadRowIndex(brother));
                }
                else if (brother.SAIMOKU_CD != parameter.SAIMOKU_CD)
                {
                    brother.SAIMOKU_CD = null;
                    brother.YOTO_CD = null;

                    this.setKamokuSaimokuYotoComboBox(brother, this.getSpreadRowIndex(brother));
                }
                else if (brother.YOTO_CD != parameter.YOTO_CD)
                {
                    brother.YOTO_CD = null;

                    this.setKamokuSaimokuYotoComboBox(brother, this.getSpreadRowIndex(brother));
                }

                // The climb continues from the parent even when it was unchanged, comparing each
                // ancestor with the one below it. A cleared parent therefore clears any
                // grandparent that still holds a kamoku.
                this.setOyaRecord(brother);
            }
        }

        /// <summary>
        /// 子の科目等を、親の科目等と等しくする
        /// </summary>
        /// <param name="parameter">Entity 複写元</param>
        private void setChildRecord(UdtDataTorikomiUchiwakeDetail parameter)
        {
            // parents holds the direct children: records whose OYA_UCHIWAKE_NO equals this
            // record's UCHIWAKE_NO.
            IEnumerable<UdtDataTorikomiUchiwakeDetail> parents = this.torikomiUchiwakeDetail.Where(item => item.OYA_UCHIWAKE_NO == parameter.UCHIWAKE_NO);
            foreach (UdtDataTorikomiUchiwakeDetail item in parents)
            {
                // A record with no kamoku pushes nothing down, though the recursion still visits
                // its descendants. A different kamoku copies all four codes. With the same kamoku,
                // saimoku and yoto are copied only when the record has a saimoku that differs.
                // Yoto alone is copied only when the saimoku is the same and the record's yoto is
                // set and differs.
                if (parameter.KAMOKU_CD != null)
                {
                    if (item.KAMOKU_CD != parameter.KAMOKU_CD)
                    {
                        item.SHUMOKU_CD = parameter.SHUMOKU_CD;
                        item.KAMOKU_CD = parameter.KAMOKU_CD;
                        item.SAIMOKU_CD = parameter.SAIMOKU_CD;
                        item.YOTO_CD = parameter.YOTO_CD;

                        this.setKamokuSaimokuYotoComboBox(item, this.getSpreadRowIndex(item));
                    }
                    else if (parameter.SAIMOKU_CD != null)
                    {
                        if (item.SAIMOKU_CD != parameter.SAIMOKU_CD)
                        {
                            item.SAIMOKU_CD = parameter.SAIMOKU_CD;
                            item.YOTO_CD = parameter.YOTO_CD;

                            this.setKamokuSaimokuYotoComboBox(item, this.getSpreadRowIndex(item));
                        }
                        else if (parameter.YOTO_CD != null && item.YOTO_CD != parameter.YOTO_CD)
                        {
                            item.YOTO_CD = parameter.YOTO_CD;

                            this.setKamokuSaimokuYotoComboBox(item, this.getSpreadRowIndex(item));
                        }
                    }
                }

                // Recursing after the copy makes grandchildren compare against the child's new
                // values, so a change reaches the whole subtree.
                this.setChildRecord(item);
            }
        }

        /// <summary>
        /// 指定した内訳詳細情報の親情報を取得する
        /// </summary>
        /// <param name="parameter">内訳詳細情報</param>
        /// <returns>親情報</returns>
        private UdtDataTorikomiUchiwakeDetail getOyaKaisoNm(UdtDataTorikomiUchiwakeDetail parameter)
        {
            // Returns the parent only when exactly one record has the parent's number. None or
            // several give null, which ends the climb in searchToSetKamokuSaimoku.
            IEnumerable<UdtDataTorikomiUchiwakeDetail> oyaKaisoNm = this.torikomiUchiwakeDetail.Where(item => item.UCHIWAKE_NO == parameter.OYA_UCHIWAKE_NO);
            if (oyaKaisoNm.Count() == 1)
            {
                return oyaKaisoNm.First();
            }
            return null;
        }
        
        /// <summary>
        /// 現在のパラメータのスプレッド行を取得
        /// </summary>
        /// <param name="parameter">パラメータ</param>
        /// <returns>スプレッドの行番号</returns>
        private int getSpreadRowIndex(UdtDataTorikomiUchiwakeDetail parameter)
        {
            // This is a linear search by UCHIWAKE_NO in bound order. A number not found returns
            // the list length, one past the last row.
            long? uchiwakeNo = parameter.UCHIWAKE_NO;
            int index = 0;
            foreach (UdtDataTorikomiUchiwakeDetail item in this.torikomiUchiwakeDetail)
            {
                if (item.UCHIWAKE_NO == uchiwakeNo) // 内訳NOは必ずあるはず
                {
                    return index;
                }
                index++;
            }
            return index;
        }

        /// <summary>
        /// パラメータの情報によりスプレッドの科目・細目・要登区分のコンボボックスの設定を行う
        /// </summary>
        /// <param name="parameter">パラメータ</param>
        /// <param name="rowIndex">スプレッドの行番号</param>
        private void setKamokuSaimokuYotoComboBox(UdtDataTorikomiUchiwakeDetail parameter, int rowIndex)
        {
            // Cell state follows the codes. No kamoku locks both dependent cells with empty
            // combos; a kamoku unlocks saimoku with its pick list; a saimoku also unlocks yoto. A
            // new CellType is set per row because each row's choices depend on that row's kamoku.
            if (parameter.KAMOKU_CD == null)
            {
                this.saimokuSpread.Cells[rowIndex, this.saimoku.Index].CellType = new ComboBoxCellType();
                this.saimokuSpread.Cells[rowIndex, this.saimoku.Index].Locked = true;
                this.yotoSpread.Cells[rowIndex, this.yoto.Index].CellType = new ComboBoxCellType();
                this.yotoSpread.Cells[rowIndex, this.yoto.Index].Locked = true;
                return;
            }

            this.saimokuSpread.Cells[rowIndex, this.saimoku.Index].Locked = false;
            IEnumerable<UdtReadSaimokuListRet> saimokulist = this.getSaimokuSelSource(parameter.KAMOKU_CD);
            ComboBoxCellType saimokuType = new ComboBoxCellType();
            saimokuType.ItemsSource = saimokulist;
            saimokuType.ContentPath = CommonUtility.GetPropertyName(() => new UdtReadSaimokuListRet().SAIMOKU_NM);
            saimokuType.SelectedValuePath = CommonUtility.GetPropertyName(() => new UdtReadSaimokuListRet().SAIMOKU_CD);
            this.saimokuSpread.Cells[rowIndex, this.saimoku.Index].CellType = saimokuType;

            if (parameter.SAIMOKU_CD == null)
            {
                this.yotoSpread.Cells[rowIndex, this.yoto.Index].CellType = new ComboBoxCellType();
                this.yotoSpread.Cells[rowIndex, this.yoto.Index].Locked = true;
                return;
            }

            this.yotoSpread.Cells[rowIndex, this.yoto.Index].Locked = false;
            // The yoto choices are filtered by the kamoku code, not by SAIMOKU_CD.
            IEnumerable<UdtReadYotoListRet> yotoList = this.getYotoSelSource(parameter.KAMOKU_CD);
            ComboBoxCellType type2 = new ComboBoxCellType();
            type2.ItemsSource = yotoList;
            type2.ContentPath = CommonUtility.GetPropertyName(() => new UdtReadYotoListRet().YOTO_NM);
            type2.SelectedValuePath = CommonUtility.GetPropertyName(() => new UdtReadYotoListRet().YOTO_CD);
            this.yotoSpread[rowIndex, this.yoto.Index].CellType = type2;
        }

        /// <summary>
        /// 指定した内訳明細の科目・細目・要登区分の検索を行う
        /// </summary>
        /// <param name="parameter">パラメータ</param>
        private void searchToSetKamokuSaimoku(UdtDataTorikomiUchiwakeDetail parameter)
        {
            // Saimoku matching is tried first because a saimoku hit sets both codes, and && stops
            // at the first success. If both searches miss, the same search runs on the single
            // parent. A leaf with an unmatched name can thus take codes from an ancestor, which
            // setChildRecord then pushes down to it.
            if (!this.searchSaimoku(parameter) && !this.searchKamoku(parameter))
            {
                UdtDataTorikomiUchiwakeDetail oyaKaisoNm = this.getOyaKaisoNm(parameter);
                if (oyaKaisoNm != null)
                {
                    this.searchToSetKamokuSaimoku(oyaKaisoNm);
                }
            }
        }

        /// <summary>
        /// 同じ内訳が入っていて科目・細目・要登区分が空の行に
        /// 指定した値を入れる。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">引数</param>
        private void allSet_Click(object sender, RoutedEventArgs e)
        {
            // These values come from the pickers. kamokuSel_SelectionChanged enables this button
            // only for a non-blank kamoku, so kamokuTemp is a real entry.
            string kamokuCd = (string)this.kamokuSel.SelectedValue;
            UdtReadKamokuListRet kamokuTemp = (UdtReadKamokuListRet)this.kamokuSel.SelectedItem;
            string saimokuCd = (string)this.saimokuSel.SelectedValue;
            string yotoCd = (string)this.yotoSel.SelectedValue;
            for (int i = 0; i < this.kamokuSpread.RowCount; i++)
            {
                UdtDataTorikomiUchiwakeDetail record = this.torikomiUchiwakeDetail.ElementAt(i);
                // Each click fills one level per row. Rows without a kamoku get the chosen kamoku
                // and an open saimoku cell, and continue skips further filling. Rows already
                // holding that kamoku get the saimoku if they have none, and rows holding both get
                // the yoto if theirs is empty. Example: with K1/S1/Y1 chosen, an empty row needs
                // three clicks to reach K1/S1/Y1.
                if (record.KAMOKU_CD == null)
                {
                    record.SHUMOKU_CD = kamokuTemp.SHUMOKU_CD;
                    record.KAMOKU_CD = kamokuCd;
                    record.SAIMOKU_CD = null;
                    record.YOTO_CD = null;

                    IEnumerable<UdtReadSaimokuListRet> saimokulist = this.getSaimokuSelSource(kamokuCd);
                    ComboBoxCellType saimokuType = new ComboBoxCellType();
                    saimokuType.ItemsSource = saimokulist;
                    saimokuType.ContentPath = CommonUtility.GetPropertyName(() => new UdtReadSaimokuListRet().SAIMOKU_NM);
                    saimokuType.SelectedValuePath = CommonUtility.GetPropertyName(() => new UdtReadSaimokuListRet().SAIMOKU_CD);
                    this.saimokuSpread.Cells[i, this.saimoku.Index].CellType = saimokuType;
                    this.saimokuSpread.Cells[i, this.saimoku.Index].Locked = false;

                    this.yotoSpread.Cells[i, this.yoto.Index].CellType = new ComboBoxCellType();
                    this.yotoSpread.Cells[i, this.yoto.Index].Locked = true;

                    continue;
                }
                
                // Rows with a different kamoku are never touched, and these bulk writes run
                // neither setOyaRecord nor setChildRecord.
                if ((record.KAMOKU_CD == kamokuCd) && !string.IsNullOrEmpty(saimokuCd))
                {
                    if (record.SAIMOKU_CD == null)
                    {
                        record.SAIMOKU_CD = saimokuCd;
                        record.YOTO_CD = null;

                        IEnumerable<UdtReadYotoListRet> yotoList = this.getYotoSelSource(kamokuCd);
                        ComboBoxCellType yotoType = new ComboBoxCellType();
                        yotoType.ItemsSource = yotoList;
                        yotoType.ContentPath = CommonUtility.GetPropertyName(() => new UdtReadYotoListRet().YOTO_NM);
                        yotoType.SelectedValuePath = CommonUtility.GetPropertyName(() => new UdtReadYotoListRet().YOTO_CD);
                        this.yotoSpread[i, this.yoto.Index].CellType = yotoType;
                        this.yotoSpread.Cells[i, this.yoto.Index].Locked = false;

                        continue;
                    } 
                    if (record.SAIMOKU_CD == saimokuCd && !string.IsNullOrEmpty(yotoCd))
                    {
                        if (string.IsNullOrEmpty(record.YOTO_CD))
                        {
                            record.YOTO_CD = yotoCd;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 階層選択時、上にクリックした位置
        /// のクリアボタンを押した際のイベント。
        /// </summary>
        /// <param name="sender">引数なし</param>
        /// <param name="e">引数なし</param>
        private void selectClear_Click(object sender, RoutedEventArgs e)
        {
            KSpreadGrid spread = null;
            // targetSelectClear holds the spread that last got focus, and the value survives focus
            // moving to the button. If that was the hierarchy spread, or no spread has had focus
            // yet, the click does nothing.
            switch (this.targetSelectClear)
            {
                case CLEAR_TARGET.KAMOKU:
                    spread = kamokuSpread;
                    break;
                case CLEAR_TARGET.SAIMOKU:
                    spread = saimokuSpread;
                    break;
                default:
                    return;
            }
            ReadOnlyCollection<CellRange> cellRange = spread.SelectedRanges;
            foreach (CellRange range in cellRange)
            {
                // A range with Row -1 spans whole columns and counts as every row. Otherwise
                // RowCount rows are taken from Row, capped at the spread's row count. Example: Row
                // 3 with RowCount 2 clears rows 3 and 4.
                int row = range.Row == -1 ? 0 : range.Row;
                int length = range.Row == -1 ? spread.RowCount : range.RowCount;
                for (int i = row; i < spread.RowCount && i < length + row; i++)
                {
                    UdtDataTorikomiUchiwakeDetail record = this.torikomiUchiwakeDetail.ElementAt(i);
                    // Clearing in the kamoku spread also drops SHUMOKU_CD and KAMOKU_CD. In the
                    // saimoku spread the kamoku stays, and only saimoku and yoto go.
                    if (spread == this.kamokuSpread)
                    {
                        record.SHUMOKU_CD = null;
                        record.KAMOKU_CD = null;
                    }
                    record.SAIMOKU_CD = null;
                    record.YOTO_CD = null;

                    // The saimoku cell is rebuilt from the record's remaining kamoku. After a
                    // kamoku clear it lists only the blank entry plus any item without a
                    // KAMOKU_CD, and yoto is locked either way.
                    IEnumerable<UdtReadSaimokuListRet> saimokulist = this.getSaimokuSelSource(record.KAMOKU_CD);
                    ComboBoxCellType saimokuType = new ComboBoxCellType();
                    saimokuType.ItemsSource = saimokulist;
                    saimokuType.ContentPath = CommonUtility.GetPropertyName(() => new UdtReadSaimokuListRet().SAIMOKU_NM);
                    saimokuType.SelectedValuePath = CommonUtility.GetPropertyName(() => new UdtReadSaimokuListRet().SAIMOKU_CD);
                    this.saimokuSpread.Cells[i, this.saimoku.Index].CellType = saimokuType;
                    this.saimokuSpread.Cells[i, this.saimoku.Index].Locked = false;

                    this.yotoSpread.Cells[i, this.yoto.Index].CellType = new ComboBoxCellType();
                    this.yotoSpread.Cells[i, this.yoto.Index].Locked = true;
                }
            }
        }

        /// <summary>
        /// 一括でクリアボタンを押した際のイベント。
        /// </summary>
        /// <param name="sender">引数なし</param>
        /// <param name="e">引数なし</param>
        private void allClear_Click(object sender, RoutedEventArgs e)
        {
            string kamokuCd = (string)this.kamokuSel.SelectedValue;
            UdtReadKamokuListRet kamokuTemp = (UdtReadKamokuListRet)this.kamokuSel.SelectedItem;
            string saimokuCd = (string)this.saimokuSel.SelectedValue;
            string yotoCd = (string)this.yotoSel.SelectedValue;
            for (int i = 0; i < this.kamokuSpread.RowCount; i++)
            {
                UdtDataTorikomiUchiwakeDetail record = this.torikomiUchiwakeDetail.ElementAt(i);

                // Every row loses all four codes and gets a saimoku combo built for a null kamoku
                // plus a locked yoto cell; no propagation runs, since every row is cleared alike.
                record.SHUMOKU_CD = null;
                record.KAMOKU_CD = null;

                record.SAIMOKU_CD = null;
                record.YOTO_CD = null;

                IEnumerable<UdtReadSaimokuListRet> saimokulist = this.getSaimokuSelSource(null);
                ComboBoxCellType saimokuType = new ComboBoxCellType();
                saimokuType.ItemsSource = saimokulist;
                saimokuType.ContentPath = CommonUtility.GetPropertyName(() => new UdtReadSaimokuListRet().SAIMOKU_NM);
                saimokuType.SelectedValuePath = CommonUtility.GetPropertyName(() => new UdtReadSaimokuListRet().SAIMOKU_CD);
                this.saimokuSpread.Cells[i, this.saimoku.Index].CellType = saimokuType;
                this.saimokuSpread.Cells[i, this.saimoku.Index].Locked = false;

                this.yotoSpread.Cells[i, this.yoto.Index].CellType = new ComboBoxCellType();
                this.yotoSpread.Cells[i, this.yoto.Index].Locked = true;
            }
        }

        /// <summary>
        /// 選択確定ボタン押下時イベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">引数</param>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            //確認ダイアログ表示
            MessageBoxResult result = MessageBox.Show(Resource.Message.QD000_007, Resource.Display.DLG_QUESTION, MessageBoxButton.YesNo, MessageBoxImage.Question);
            switch (result)
            {
                case MessageBoxResult.Yes:
                    // Only the filtered records were edited. For each one, the records in the full
                    // input list with the same UCHIWAKE_NO but another MOTO_TEI_KBN receive its
                    // four codes and YOTO_NM, so the caller gets every division filled.
                    foreach (UdtDataTorikomiUchiwakeDetail item in this.torikomiUchiwakeDetail)
                    {
                        IEnumerable<UdtDataTorikomiUchiwakeDetail> sameList = this.torikomiUchiwakeDetailOriginal.Where(
                            record => record.UCHIWAKE_NO == item.UCHIWAKE_NO && record.MOTO_TEI_KBN != item.MOTO_TEI_KBN).ToArray();
                        foreach (UdtDataTorikomiUchiwakeDetail tmp in sameList)
                        {
                            tmp.SHUMOKU_CD = item.SHUMOKU_CD;
                            tmp.KAMOKU_CD = item.KAMOKU_CD;
                            tmp.SAIMOKU_CD = item.SAIMOKU_CD;
                            tmp.YOTO_CD = item.YOTO_CD;
                            tmp.YOTO_NM = item.YOTO_NM;
                        }
                    }

                    // newBukenInf is only set in the master-panel mode. It receives both master
                    // combo selections, which are null if nothing is selected.
                    if (this.newBukenInf != null)
                    {
                        this.newBukenInf.SEDAI_KANRI_NO = (int?)this.cmbMasterSedai.SelectedValue;
                        this.newBukenInf.TEI_KAKERITSU_SEDAI_NO = (int?)this.cmbTeiKakeMaster.SelectedValue;
                    }
                    //処理結果：OK
                    this.DialogResult = true;
                    break;
                case MessageBoxResult.No:
                    //処理結果：キャンセル
                    this.DialogResult = false;
                    break;
                // Any answer other than Yes or No leaves DialogResult null.
                default:
                    this.DialogResult = null;
                    break;
            }
        }

        /// <summary>
        /// キャンセルボタン押下時イベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">引数</param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            //処理結果：キャンセル
            this.DialogResult = false;
        }

        /// <summary>
        /// 内訳階層スプレッドの縦スクロールバー変更時イベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">引数</param>
        private void uchiwakeKaisoSpread_ScrollChanged(object sender, SpreadScrollChangedEventArgs e)
        {
            // Vertical scrolling in any of the four spreads shows the same top row in the other
            // three. Rows line up only because the Loaded handler gave row i the same height in
            // every spread.
            if (e.ScrollOrientation == System.Windows.Controls.Orientation.Vertical)
            {
                this.kamokuSpread.ShowRow((int)e.NewValue, VerticalPosition.Top);
                this.saimokuSpread.ShowRow((int)e.NewValue, VerticalPosition.Top);
                this.yotoSpread.ShowRow((int)e.NewValue, VerticalPosition.Top);
            }
        }

        /// <summary>
        /// 科目スプレッドの縦スクロールバー変更時イベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">引数</param>
        private void kamokuSpread_ScrollChanged(object sender, SpreadScrollChangedEventArgs e)
        {
            // This mirrors the hierarchy spread's handler, driven from the kamoku spread.
            if (e.ScrollOrientation == System.Windows.Controls.Orientation.Vertical)
            {
                this.uchiwakeKaisoSpread.ShowRow((int)e.NewValue, VerticalPosition.Top);
                this.saimokuSpread.ShowRow((int)e.NewValue, VerticalPosition.Top);
                this.yotoSpread.ShowRow((int)e.NewValue, VerticalPosition.Top);
            }
        }

        /// <summary>
        /// 細目スプレッドの縦スクロールバー変更時イベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">引数</param>
        private void saimokuSpread_ScrollChanged(object sender, SpreadScrollChangedEventArgs e)
        {
            // This mirrors the hierarchy spread's handler, driven from the saimoku spread.
            if (e.ScrollOrientation == System.Windows.Controls.Orientation.Vertical)
            {
                this.uchiwakeKaisoSpread.ShowRow((int)e.NewValue, VerticalPosition.Top);
                this.kamokuSpread.ShowRow((int)e.NewValue, VerticalPosition.Top);
                this.yotoSpread.ShowRow((int)e.NewValue, VerticalPosition.Top);
            }
        }

        /// <summary>
        /// 要登スプレッドの縦スクロールバー変更時イベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">引数</param>
        private void yotoSpread_ScrollChanged(object sender, SpreadScrollChangedEventArgs e)
        {
            // This mirrors the hierarchy spread's handler, driven from the yoto spread.
            if (e.ScrollOrientation == System.Windows.Controls.Orientation.Vertical)
            {
                this.uchiwakeKaisoSpread.ShowRow((int)e.NewValue, VerticalPosition.Top);
                this.kamokuSpread.ShowRow((int)e.NewValue, VerticalPosition.Top);
                this.saimokuSpread.ShowRow((int)e.NewValue, VerticalPosition.Top);
            }
        }

        /// <summary>
        /// 各列サイズが変えられたときのイベント
        /// </summary>
        /// <param name="sender">引数</param>
        /// <param name="e">引数</param>
        private void label_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Column widths follow the header grid's columns minus fixed margins. A 200-wide
            // colDif1 gives a 195-wide hierarchy column, and a 200-wide colDif3 gives a 180-wide
            // saimoku column using the larger WIDTH_COLUMN_MARGIN_YOTO. The yoto column isn't
            // resized here.
            this.uchiwakeKaiso.Width = this.colDif1.ActualWidth - D000_030_KamokuSaimokuSelect.WIDTH_COLUMN_MARGIN;
            this.kamoku.Width = this.colDif2.ActualWidth - D000_030_KamokuSaimokuSelect.WIDTH_COLUMN_MARGIN;
            this.saimoku.Width = this.colDif3.ActualWidth - D000_030_KamokuSaimokuSelect.WIDTH_COLUMN_MARGIN_YOTO;
        }

        /// <summary>
        /// スプレッドにフォーカスが当たったとき(主にタブキーで移ったり、クリックしたとき用)
        /// </summary>
        /// <param name="sender">引数</param>
        /// <param name="e">引数</param>
        private void spread_GotFocus(object sender, RoutedEventArgs e)
        {
            // Records which spread last had focus, for selectClear_Click. Focus on any other
            // element leaves the value as it was.
            if (sender == this.uchiwakeKaisoSpread)
            {
                this.targetSelectClear = CLEAR_TARGET.UCHIWAKE;
            }
            else if (sender == this.kamokuSpread)
            {
                this.targetSelectClear = CLEAR_TARGET.KAMOKU;
            }
            else if (sender == this.saimokuSpread)
            {
                this.targetSelectClear = CLEAR_TARGET.SAIMOKU;
            }
        }
    }
}
