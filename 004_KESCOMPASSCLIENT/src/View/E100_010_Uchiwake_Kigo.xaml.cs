/*
 * Runs a dialog that loads print setting data for the bukenNo given to the constructor, shows one
 * grid row per kaisoLevelNo with a combo box value and a start position, and sends the edited
 * values back to the service. On load, GetUchiwakeShowData fills misumoriPrintSeteiData,
 * getUchiwakeKigo builds and binds the rows and keeps a snapshot of them, and CtrlSettings
 * installs the combo box column. If either step fails, a message is shown and the window closes.
 * Grid events pass the active row's combo value and position text to setKaishimoji, which
 * recomputes that row's kaishimoji from kigoInfo. OK writes uchiwakekigoNo back into
 * printKaisoSetei, posts through ChangeUchiwakeKigo, and sets DialogResult from the outcome.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using GrapeCity.Windows.SpreadGrid.Editors;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E100_010_Uchiwake_Kigo.xaml の相互作用ロジック
    /// </summary>
    public partial class E100_010_Uchiwake_Kigo : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {

        /// <summary>
        /// Holds the latest service data. Loading fills it, the grid rows and the combo source are
        /// built from it, oK_Click edits and posts it, and a successful ChangeUchiwakeKigo replaces
        /// it with the response.
        /// </summary>
        public WsMitsumoriPrintSeteiData misumoriPrintSeteiData { get; set; }
        /// <summary>
        /// Load failure sets this to false before closing; the OK and Cancel paths report through
        /// DialogResult instead.
        /// </summary>
        public bool Result = false;
        
        public static readonly string DATA_INS = "I";
        public static readonly string DATA_UPD = "U";
        public static readonly string DATA_DEL = "D";


        /// <summary>
        /// Holds the list returned by GetHanyoNameList. CtrlSettings treats null here as a load
        /// failure.
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> udtHanyoNameRet { get; set; }
        /// <summary>
        /// The array bound to uchiwakeKigoSp. setKaishimoji and oK_Click read and change its
        /// elements, which are the same objects the grid shows.
        /// </summary>
        private IEnumerable<VmMitsumoriKaisoInf> mitsumoriKaisoInf { get; set; }
        /// <summary>
        /// Snapshot of mitsumoriKaisoInf taken right after loading. oK_Click compares rows against
        /// it by kaisoLevelNo.
        /// </summary>
        private IEnumerable<VmMitsumoriKaisoInf> mitsumoriKaisoInf_Hikaku { get; set; }
        /// <summary>
        /// Passed unchanged as the request body to both load services, and copied into the posted
        /// data on OK.
        /// </summary>
        private Nullable<Int32> bukenNo { get; set; }
        /// <summary>
        /// Starts true and is kept in step with the oyaKaisohyojiOn radio button by
        /// uchiwakeKigo_CheckChange; it is sent with the update.
        /// </summary>
        public bool oyakaisoHanteiFlg = true;

        private const string dispTitle = "内訳記号設定画面";
        private const string oyaKaisoLabel = "親階層を展開";

        /// <summary>
        /// スプレッド列番号
        /// </summary>
        private enum E100_010_UCHIWAKE_KIGO_SPREAD_COl_NO : int
        {
            /// <summary>
            /// These values index uchiwakeKigoSp.Columns and cells, so they must match the column
            /// order defined in the XAML.
            /// </summary>
            UCHIWAKE_KIGO_SRD_KAISO = 0,
            UCHIWAKE_KIGO_SRD_KIGO = 1,
            UCHIWAKE_KIGO_SRD_ICHI1 = 2,
            UCHIWAKE_KIGO_SRD_ICHI2 = 3,
            UCHIWAKE_KIGO_SRD_MOJI = 4,
        }

        /// <summary>
        /// Only stores the number. Data loading waits for the Loaded event, so nothing here touches
        /// the service.
        /// </summary>
        public E100_010_Uchiwake_Kigo(Nullable<Int32> bukenno)
        {
            InitializeComponent();
            this.bukenNo = bukenno;
        }

        /// <summary>
        /// 画面Titleの設定
        /// </summary>
        public override void setWindowText()
        {
            // Sets every caption and cell type on the grid, and indexes columns by the enum, so
            // the XAML columns must already exist when this runs.
            this.Title = dispTitle;
            this.uchiwakeKigoG.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SIGN;
            this.oyaKaisoHyoji.Content = oyaKaisoLabel;
            this.oyaKaisohyojiOn.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_ACTION;
            this.oyaKaisohyojiOff.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_NOT_ACTION;
            this.uchiwakeKigoSp.Columns[(int)E100_010_UCHIWAKE_KIGO_SPREAD_COl_NO.UCHIWAKE_KIGO_SRD_KAISO].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAISO;
            this.uchiwakeKigoSp.Columns[(int)E100_010_UCHIWAKE_KIGO_SPREAD_COl_NO.UCHIWAKE_KIGO_SRD_KIGO].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_UCHIWAKE_KIGO;
            this.uchiwakeKigoSp.Columns[(int)E100_010_UCHIWAKE_KIGO_SPREAD_COl_NO.UCHIWAKE_KIGO_SRD_ICHI1].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_UCHIWAKE_KIGO_KAISHIICHI;
            // 開始位置はIMEを無効にする
            TextCellType tc = new TextCellType();
            // With the IME off, typing in the start position column goes straight in as plain
            // characters, which the int.TryParse in setKaishimoji expects.
            tc.IsInputMethodEnabled = false;
            this.uchiwakeKigoSp.Columns[(int)E100_010_UCHIWAKE_KIGO_SPREAD_COl_NO.UCHIWAKE_KIGO_SRD_ICHI1].CellType = tc;
            // The ICHI1 header spans two columns, so one caption covers both the editable position
            // column and the locked ICHI2 column beside it.
            this.uchiwakeKigoSp.ColumnHeader[0, (int)E100_010_UCHIWAKE_KIGO_SPREAD_COl_NO.UCHIWAKE_KIGO_SRD_ICHI1].ColumnSpan = 2;
            // ICHI2 is read-only; getUchiwakeKigo fills each of its cells with the TXT_MOJIME
            // text.
            this.uchiwakeKigoSp.Columns[(int)E100_010_UCHIWAKE_KIGO_SPREAD_COl_NO.UCHIWAKE_KIGO_SRD_ICHI2].Locked = true;
            // tc2 is set up here, but the assignment below gives the ICHI2 column tc.
            TextCellType tc2 = new TextCellType();
            tc2.Multiline = false;
            tc2.ShowRecommendedValue = true;
            tc2.RecommendedValue = K_ESCOMPASS_CLIENT.Resource.Display.TXT_MOJIME;
            this.uchiwakeKigoSp.Columns[(int)E100_010_UCHIWAKE_KIGO_SPREAD_COl_NO.UCHIWAKE_KIGO_SRD_ICHI2].CellType = tc;
            this.uchiwakeKigoSp.Columns[(int)E100_010_UCHIWAKE_KIGO_SPREAD_COl_NO.UCHIWAKE_KIGO_SRD_MOJI].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_UCHIWAKE_KIGO_KAISHIMOJI;
            this.oK.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_OK;
            this.cancel.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CANCEL;
        }


        /// ************************************************************
        /// <summary>
        /// ロード時処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        /// <returns></returns>
        ///************************************************************
        private async void E100_010_Loaded(object sender, RoutedEventArgs e)
        {
            // The window is already shown at this point, so a failure displays the message and
            // then closes it.
            bool ret = await InitializeSettings();
            if (!ret)
            {
                // One message covers both failing steps; InitializeSettings does not say which one
                // failed.
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IZ999_003, string.Empty, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                this.Result = false;
                this.Close();
                return;
            }
        }

        /// ************************************************************
        /// <summary>
        /// 画面初期化
        /// </summary>
        ///************************************************************
        private async Task<bool> InitializeSettings()
        {

            // Order matters: CtrlSettings reads misumoriPrintSeteiData.bangoTypeMst, which only
            // exists after this call succeeds.
            bool isOk = await getUchiwakeKigo();
            if (!isOk)
            {
                return false;
            }

            // Runs only when the rows loaded; its false result comes only from a null
            // GetHanyoNameList reply.
            isOk = await CtrlSettings();
            if (!isOk)
            {
                return false;
            }

            return true;
        }

        /// ************************************************************
        /// <summary>
        ///内訳記号リスト取得
        /// </summary>
        /// <returns></returns>
        ///************************************************************
        private async Task<bool> getUchiwakeKigo()
        {
            // 内訳記号設定データ取得
            if (!await this.GetUchiwakeShowData())
            {
                // A service ERROR status stops the load, and misumoriPrintSeteiData is left as it
                // was.
                return false;
            }

            //階層（書式番号が最も小さいもの）
            IEnumerable<UdtMstPrintKaisoSetei> items_kaiso = this.misumoriPrintSeteiData.printKaisoSetei
                                        .GroupBy(x1 => x1.SHOSHIKI_NO).Select(g => g)
                                        .OrderBy(g => g.Key).FirstOrDefault();

            //記号文字を結合
            this.mitsumoriKaisoInf = items_kaiso
                .GroupJoin(
                    this.misumoriPrintSeteiData.kigoInfo,
                    x1 => new { UCHIWAKE_KIGO_NO = x1.UCHIWAKE_KIGO_NO, KAISHI_ICHI = x1.KAISHI_ICHI - 1 },
                    x2 => new { UCHIWAKE_KIGO_NO = x2.UCHIWAKE_KIGO_KBN, KAISHI_ICHI = x2.UCHIWAKE_KIGO_DISP_NO },
                    (x1, gj) => new { x1, gj })
                .SelectMany(
                    a => a.gj.DefaultIfEmpty(),
                    (a, x) => new VmMitsumoriKaisoInf()
                    {
                        kaisoLevelNo = a.x1.KAISO_LEVEL_NO,
                        uchiwakekigoNo = a.x1.UCHIWAKE_KIGO_NO,
                        kaishiichi = a.x1.KAISHI_ICHI,
                        kaishimoji = x?.UCHIWAKE_KIGO_NM,
                        mitsumorishoshikiNo = a.x1.SHOSHIKI_NO
                    })
                .ToArray();

            //差分取得用に保持しておく
            mitsumoriKaisoInf_Hikaku = CommonUtility.DeepCopy<IEnumerable<VmMitsumoriKaisoInf>>(mitsumoriKaisoInf);
            // The rows come from the printKaisoSetei group with the smallest SHOSHIKI_NO. For
            // example, keys 3, 1, 1, 2 give the two records with key 1. Each record is left-joined
            // to kigoInfo where UCHIWAKE_KIGO_KBN equals UCHIWAKE_KIGO_NO and
            // UCHIWAKE_KIGO_DISP_NO equals KAISHI_ICHI minus one. So KAISHI_ICHI 3 with
            // UCHIWAKE_KIGO_NO 2 matches KBN 2, DISP_NO 2. With no match, kaishimoji is null. With
            // several matches, the record becomes one row per match.
            this.uchiwakeKigoSp.ItemsSource = this.mitsumoriKaisoInf;
            // The row count follows the ItemsSource set just above, so every bound row gets the
            // unit text in its locked ICHI2 cell.
            for (int ctr = 0; ctr < this.uchiwakeKigoSp.Rows.Count(); ctr++)
            {
                //開始位置の単位を表示する
                this.uchiwakeKigoSp.Cells[ctr, (int)E100_010_UCHIWAKE_KIGO_SPREAD_COl_NO.UCHIWAKE_KIGO_SRD_ICHI2].Text = Resource.Display.TXT_MOJIME;
            }
           
            return true;
        }


        /// ************************************************************
        /// <summary>
        ///画面で使用するデータを取得する
        /// </summary>
        ///************************************************************
        private async Task<bool> CtrlSettings()
        {
            //汎用名称リストを取得する
            List<UdtHanyoNamePrm> hanyoNamePrmList = new List<UdtHanyoNamePrm>();
            // The request asks for a single code; the reply only decides whether loading goes on.
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(8230));
            // A null reply means the service reported ERROR, and this method then returns false.
            this.udtHanyoNameRet = await GetHanyoNameList(hanyoNamePrmList);
            //汎用名称が取得できた場合
            if (this.udtHanyoNameRet != null)
            {
                // Any exception while building the combo column is swallowed, and the method still
                // returns true. The KIGO column then keeps its default cell type.
                try
                {
                    //汎用名称一覧を取得
                    HanyoNameUtility.GetHanyoNameList(this.udtHanyoNameRet, 1, false);
                    //内訳記号コンボボックスのアイテムソースを設定
                    GrapeCity.Windows.SpreadGrid.ComboBoxCellType combo = new GrapeCity.Windows.SpreadGrid.ComboBoxCellType();
                    // Each combo item shows BANGO_TITLE_NM and stores BANGO_TYPE_KBN as the cell
                    // value. setKaishimoji later parses that value as an int and matches it
                    // against UCHIWAKE_KIGO_KBN.
                    combo.ItemsSource = this.misumoriPrintSeteiData.bangoTypeMst;
                    combo.ContentPath = "BANGO_TITLE_NM";
                    combo.SelectedValuePath = "BANGO_TYPE_KBN";
                    this.uchiwakeKigoSp.Columns[(int)E100_010_UCHIWAKE_KIGO_SPREAD_COl_NO.UCHIWAKE_KIGO_SRD_KIGO].CellType = combo;
                }
                catch (Exception)
                {
                    //取得できなかった場合はしょうがないので何もしない
                }
            }
            else
            {
                // This false reaches E100_010_Loaded, which shows the message and closes the
                // window.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 汎用名称情報を取得
        /// </summary>
        /// <param name="hanyoNamePrmList"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> GetHanyoNameList(List<UdtHanyoNamePrm> hanyoNamePrmList)
        {
            WsHanyoMeisho prms = new WsHanyoMeisho();
            prms.HanyoMeishoList = hanyoNamePrmList;
            prms.OptionCd = KengenUtility.GetOptionCode();
            EsHttpClient client = EsHttpClient.Instance;
            // The body combines the requested codes with KengenUtility.GetOptionCode().
            HttpResponseMessage response = await client.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", prms);
            string status = ServiceUtility.GetStatus(response);
            // The status string is parsed into the service's status enum; Enum.Parse throws if the
            // string is not one of its names. Only ERROR counts as failure.
            if (K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ERROR
                 == (K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)
                 Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status))
            {
                return null;
            }
            // Any status other than ERROR leads to the response body being read as the list.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
        }

        /// <summary>
        /// 親階層展開ラジオボタンチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uchiwakeKigo_CheckChange(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, so an indeterminate state counts as false here.
            if (this.oyaKaisohyojiOn.IsChecked == true)
            {
                this.oyakaisoHanteiFlg = true;
            }
            else
            {
                this.oyakaisoHanteiFlg = false;
            }
        }

        #region SpreadGrid

        /// <summary>
        /// 編集終了前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uchiwakeKigoSp_CellEditEnding(object sender, SpreadCellEditEndingEventArgs e)
        {
            // Works from the active cell rather than the event arguments. The column is checked
            // through InheritedCellType, so it includes the column-level combo set in
            // CtrlSettings.
            int actRow = this.uchiwakeKigoSp.ActiveRowIndex;
            int actCol = this.uchiwakeKigoSp.ActiveColumnIndex;
            if (this.uchiwakeKigoSp[actRow, actCol].InheritedCellType is ComboBoxCellType)
            {
                ComboBoxEditElement ce = this.uchiwakeKigoSp.EditElement as ComboBoxEditElement;
                if (ce == null) return;
                // Removes the handler that uchiwakeKigoSp_EditElementShowing added. Keeping the
                // pair balanced stops the handler from being added again each time an editor
                // opens.
                ce.SelectionChanged -= new SelectionChangedEventHandler(ComboEdit_SelectionChanged);
            }
        }

        /// <summary>
        /// 編集場面表示時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uchiwakeKigoSp_EditElementShowing(object sender, EditElementShowingEventArgs e)
        {
            int actRow = this.uchiwakeKigoSp.ActiveRowIndex;
            int actCol = this.uchiwakeKigoSp.ActiveColumnIndex;

            if (this.uchiwakeKigoSp[actRow, actCol].InheritedCellType is ComboBoxCellType)
            {
                ComboBoxEditElement ce = this.uchiwakeKigoSp.EditElement as ComboBoxEditElement;
                if (ce == null) return;
                // Attached whenever a combo editor opens, and removed again in
                // uchiwakeKigoSp_CellEditEnding.
                ce.SelectionChanged += new SelectionChangedEventHandler(ComboEdit_SelectionChanged);
            }
        }

        /// <summary>
        /// セルに移動時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uchiwakeKigoSp_CellEnter(object sender, SpreadCellEnterEventArgs e)
        {
            int actRow = this.uchiwakeKigoSp.ActiveRowIndex;
            int actCol = this.uchiwakeKigoSp.ActiveColumnIndex;
            // Guards an empty grid, where the active row index does not point at a row.
            if (this.uchiwakeKigoSp.Rows.Count < 1)
            {
                return;
            }
            // An empty combo cell or empty position stays null; setKaishimoji then clears the
            // row's kaishimoji and stops.
            string bangokigoKbn = null;
            if (this.uchiwakeKigoSp[actRow, (int)E100_010_UCHIWAKE_KIGO_SPREAD_COl_NO.UCHIWAKE_KIGO_SRD_KIGO].Value != null)
            {
                bangokigoKbn = this.uchiwakeKigoSp[actRow, (int)E100_010_UCHIWAKE_KIGO_SPREAD_COl_NO.UCHIWAKE_KIGO_SRD_KIGO].Value.ToString();
            }
            string kigoKaishiIchi = null;
            if (this.uchiwakeKigoSp[actRow, (int)E100_010_UCHIWAKE_KIGO_SPREAD_COl_NO.UCHIWAKE_KIGO_SRD_ICHI1].Text != null)
            {
                kigoKaishiIchi = this.uchiwakeKigoSp[actRow, (int)E100_010_UCHIWAKE_KIGO_SPREAD_COl_NO.UCHIWAKE_KIGO_SRD_ICHI1].Text.ToString();
            }
            // Runs on every cell entry, so kaishimoji is recomputed from the row's current values
            // even when nothing was edited.
            setKaishimoji(actRow, bangokigoKbn, kigoKaishiIchi);
        }

        /// <summary>
        /// 編集場面終了時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uchiwakeKigoSp_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            int actRow = this.uchiwakeKigoSp.ActiveRowIndex;
            int actCol = this.uchiwakeKigoSp.ActiveColumnIndex;
            // Only edits to the start position column lead to a recalculation; combo changes go
            // through uchiwakeKigoSp_ComboBoxCellSelectionChanged.
            if (actCol != (int)E100_010_UCHIWAKE_KIGO_SPREAD_COl_NO.UCHIWAKE_KIGO_SRD_ICHI1)
            {
                return;
            }
            if (this.uchiwakeKigoSp[actRow, actCol].InheritedCellType is TextCellType)
            {
                // Unlike the CellEnter path, an empty combo value returns here before
                // setKaishimoji, so the existing kaishimoji is left as is.
                if (this.uchiwakeKigoSp[actRow, (int)E100_010_UCHIWAKE_KIGO_SPREAD_COl_NO.UCHIWAKE_KIGO_SRD_KIGO].Value == null)
                {
                    return;
                }
                string bangokigoKbn = this.uchiwakeKigoSp[actRow, (int)E100_010_UCHIWAKE_KIGO_SPREAD_COl_NO.UCHIWAKE_KIGO_SRD_KIGO].Value.ToString();

                if (this.uchiwakeKigoSp[actRow, (int)E100_010_UCHIWAKE_KIGO_SPREAD_COl_NO.UCHIWAKE_KIGO_SRD_ICHI1].Text == null)
                {
                    return;
                }
                string kigoKaishiIchi = this.uchiwakeKigoSp[actRow, (int)E100_010_UCHIWAKE_KIGO_SPREAD_COl_NO.UCHIWAKE_KIGO_SRD_ICHI1].Text.ToString();
                // Passes the committed text, so the recalculation uses the value just entered.
                setKaishimoji(actRow, bangokigoKbn, kigoKaishiIchi);
            }
        }

        /// <summary>
        /// 開始文字格納（UCHIWAKE_KIGO_SRD_KAISO, UCHIWAKE_KIGO_SRD_KIGO, UCHIWAKE_KIGO_SRD_ICHI1, UCHIWAKE_KIGO_SRD_ICHI2, UCHIWAKE_KIGO_SRD_MOJI）
        /// </summary>
        /// <param name="actRow">入力行インデックス</param>
        /// <param name="kigoKbn_pram">記号区分</param>
        /// <param name="kaisiIchi_pram">開始位置</param>
        private void setKaishimoji(int actRow, string kigoKbn_pram, string kaisiIchi_pram)
        {
            // The row's level is read from the KAISO cell text and parsed as an int, and all work
            // below uses that level rather than the row index.
            int uchiwakeKigoSp_kaiso = int.Parse(this.uchiwakeKigoSp[actRow, (int)E100_010_UCHIWAKE_KIGO_SPREAD_COl_NO.UCHIWAKE_KIGO_SRD_KAISO].Text.ToString());
            // ToList makes a new list of the same element objects, so changing kaishimoji here
            // changes the objects bound to the grid.
            var setMitsumoriKaisoInf = (this.mitsumoriKaisoInf).ToList();
            for (int i = 0; i < setMitsumoriKaisoInf.Count; i++)
            {
                // kaishimoji is cleared before validation, so any input that fails a check below
                // leaves it null. Each check returns from the whole method, so the loop stops at
                // the first matching row that fails.
                if (setMitsumoriKaisoInf[i].kaisoLevelNo == (int)uchiwakeKigoSp_kaiso)
                {
                    //クリア
                    setMitsumoriKaisoInf[i].kaishimoji = null;

                    // An empty combo value ends here with kaishimoji already cleared.
                    if (kigoKbn_pram == null || kigoKbn_pram == string.Empty)
                    {
                        return;
                    }
                    //チェック
                    int kigoKbn_int = 0;
                    if (!int.TryParse(kigoKbn_pram, out kigoKbn_int))
                    {
                        return;
                    }

                    //開始位置文字チェック
                    if (kaisiIchi_pram == null || kaisiIchi_pram == string.Empty)
                    {
                        return;
                    }

                    //開始位置文字数チェック
                    int kaisiIchi_int = 0;
                    if (!int.TryParse(kaisiIchi_pram, out kaisiIchi_int))
                    {
                        return;
                    }
                    // Positions below 1 are rejected, because position 1 maps to
                    // UCHIWAKE_KIGO_DISP_NO 0 in the lookup below.
                    if (kaisiIchi_int < 1 || kaisiIchi_int > int.MaxValue)
                    {
                        return;
                    }

                    //開始文字設定
                    var query = from x in this.misumoriPrintSeteiData.kigoInfo
                                where
                                  x.UCHIWAKE_KIGO_KBN == (int)kigoKbn_int &&
                                  x.UCHIWAKE_KIGO_DISP_NO == (int)(kaisiIchi_int - 1)
                                select x.UCHIWAKE_KIGO_NM;
                    // The position is shifted down by one, as in the load join. For example, combo
                    // value "2" and position "3" select the kigoInfo entries with KBN 2 and
                    // DISP_NO 2.
                    string[] kaishimoji_array = query.ToArray();
                    if (kaishimoji_array.Count() == 0)
                    {
                        return;
                    }
                    // If several entries match, the first in kigoInfo order is used; if none
                    // match, kaishimoji stays null.
                    setMitsumoriKaisoInf[i].kaishimoji = kaishimoji_array.FirstOrDefault();
                }
            }
        }

        #endregion

        /// <summary>
        /// OK押下時処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private async void oK_Click(object sender, RoutedEventArgs e)
        {
            // IsMod starts as true and the loop below only ever sets it to true, so the update
            // branch runs in every case.
            bool IsMod = true;
            //マスタを設定
            foreach (var items in this.mitsumoriKaisoInf)
            {
                //内訳記号または開始位置が変更されたかを判定する
                VmMitsumoriKaisoInf before = this.mitsumoriKaisoInf_Hikaku.Where(x => x.kaisoLevelNo == items.kaisoLevelNo).FirstOrDefault() ?? new VmMitsumoriKaisoInf();
                if (before.uchiwakekigoNo != items.uchiwakekigoNo)
                {
                    IsMod = true;
                    break;
                }
                if (before.kaishiichi != items.kaishiichi)
                {
                    IsMod = true;
                    break;
                }
            }   

            if(!IsMod)
            {
                this.DialogResult = false;
            }
            else
            {
                // Every printKaisoSetei record is matched by KAISO_LEVEL_NO alone, so records in
                // all SHOSHIKI_NO groups get the value edited on the grid. Levels with no grid row
                // keep their UCHIWAKE_KIGO_NO.
                foreach (var rec in misumoriPrintSeteiData.printKaisoSetei) {
                    var inf = this.mitsumoriKaisoInf.Where(x => x.kaisoLevelNo == rec.KAISO_LEVEL_NO).FirstOrDefault();
                    if (inf == null)
                    {
                        continue;
                    }
                    // Only uchiwakekigoNo is written back here; kaishiichi is not copied onto the
                    // record.
                    rec.UCHIWAKE_KIGO_NO = inf.uchiwakekigoNo;
                }
                
                // bukenNo and the radio-button flag travel in the same object as the edited
                // records.
                misumoriPrintSeteiData.bukenNo = this.bukenNo;
                misumoriPrintSeteiData.oyakaisoHanteiFlg = this.oyakaisoHanteiFlg;
                // On success, ChangeUchiwakeKigo replaces misumoriPrintSeteiData with the service
                // response before DialogResult is set.
                bool isOk = await ChangeUchiwakeKigo(misumoriPrintSeteiData);
                if (!isOk)
                {
                    this.DialogResult = false;
                }
                else
                {
                    this.DialogResult = true;
                }
            }
            // Runs after both branches, once DialogResult has been set.
            this.Close();
        }

        /// <summary>
        /// キャンセル押下時処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel sends nothing; the changes made on the grid only exist in this window's
            // objects.
            this.DialogResult = false;
            this.Close();
        }

        #region WEBサービス連携処理

        /// <summary>
        ///見積書印刷設定データを取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getMitsumoriPrintSeteiData()
        {
            // 取得処理
            EsHttpClient client = EsHttpClient.Instance;
            // Sends bukenNo to GetPrintSeteiData and stores the returned object in
            // misumoriPrintSeteiData, with the same ERROR check as the other calls.
            HttpResponseMessage response = await client.SendRequestAsync(this, "G010_MitsumoriShoshiki.svc/GetPrintSeteiData", this.bukenNo);
            string status = ServiceUtility.GetStatus(response);
            if (K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA.ERROR
                  == (K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA)
                  Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.G010_GET_PRINT_SETTEI_DATA), status))
            {
                return false;
            }
            var r = ServiceUtility.GetResponseObject<WsMitsumoriPrintSeteiData>(response);
            this.misumoriPrintSeteiData = r;
            return true;
        }

        /// <summary>
        /// 内訳記号取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> GetUchiwakeShowData()
        {
            // 取得処理
            EsHttpClient client = EsHttpClient.Instance;
            // This is the endpoint used on load; its reply supplies printKaisoSetei, kigoInfo and
            // bangoTypeMst.
            HttpResponseMessage response = await client.SendRequestAsync(this, "G010_MitsumoriShoshiki.svc/GetUchiwakeKigoSeteiData", this.bukenNo);
            string status = ServiceUtility.GetStatus(response);
            if (K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.G010_GET_UCHIWKE_KIGO_SETEI_DATA.ERROR
                  == (K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.G010_GET_UCHIWKE_KIGO_SETEI_DATA)
                  Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.G010_GET_UCHIWKE_KIGO_SETEI_DATA), status))
            {
                return false;
            }
            // The stored object is the one oK_Click later edits and posts back.
            var r = ServiceUtility.GetResponseObject<WsMitsumoriPrintSeteiData>(response);
            this.misumoriPrintSeteiData = r;
            return true;
        }

        /// ************************************************************
        /// <summary>
        ///見積書印刷設定更新処理（内訳記号）
        /// </summary>
        /// <returns>true:正常終了、false:異常終了</returns>
        ///************************************************************ 
        private async Task<bool> ChangeUchiwakeKigo(WsMitsumoriPrintSeteiData prm)
        {
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync(this, "G010_MitsumoriShoshiki.svc/ChangeUchiwakeKigo", prm);
            string status = ServiceUtility.GetStatus(response);
            // The result is judged with the G010_GET_UCHIWKE_KIGO_SETEI_DATA status enum, so the
            // update reply must use a status name from that enum.
            if (K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.G010_GET_UCHIWKE_KIGO_SETEI_DATA.ERROR
                       == (K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.G010_GET_UCHIWKE_KIGO_SETEI_DATA)
                       Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.G010_GET_UCHIWKE_KIGO_SETEI_DATA), status))
            {
                return false;
            }
            // Replacing the field means later reads see the server's returned data, not the object
            // that was posted.
            this.misumoriPrintSeteiData = ServiceUtility.GetResponseObject<WsMitsumoriPrintSeteiData>(response);
            return true;
        }


        #endregion


        #region メソッド

        /// ***********************************************************
        /// <summary>
        /// コンボボックス編集の選択変更時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ComboEdit_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // This is the handler added and removed around combo editing; it only reads the
            // current edit element.
            var ceditor = this.uchiwakeKigoSp.EditElement;
        }

        /// <summary>
        /// コンボボックスセルの選択変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uchiwakeKigoSp_ComboBoxCellSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int actRow = this.uchiwakeKigoSp.ActiveRowIndex;
            int actCol = this.uchiwakeKigoSp.ActiveColumnIndex;
            // Guards an empty grid before the active row is read.
            if(this.uchiwakeKigoSp.Rows.Count < 1)
            {
                return;
            }
            string bangokigoKbn = null;
            // The value comes from the newly selected item, not from the cell, so the new choice
            // is used. The position is still read from the row's ICHI1 cell.
            if ((e.AddedItems[0] as UdtMstBangoType).BANGO_TYPE_KBN != null)
            {
                bangokigoKbn = (e.AddedItems[0] as UdtMstBangoType).BANGO_TYPE_KBN.ToString();
            }
            string kigoKaishiIchi = null;
            if (this.uchiwakeKigoSp[actRow, (int)E100_010_UCHIWAKE_KIGO_SPREAD_COl_NO.UCHIWAKE_KIGO_SRD_ICHI1].Text != null)
            {
                kigoKaishiIchi = this.uchiwakeKigoSp[actRow, (int)E100_010_UCHIWAKE_KIGO_SPREAD_COl_NO.UCHIWAKE_KIGO_SRD_ICHI1].Text.ToString();
            }
            // Recalculates kaishimoji as soon as the selection changes, using the new combo value
            // with the row's current position.
            setKaishimoji(actRow, bangokigoKbn, kigoKaishiIchi);
        }
        #endregion
    }
}
