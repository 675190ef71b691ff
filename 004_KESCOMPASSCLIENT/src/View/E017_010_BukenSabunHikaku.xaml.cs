/*
 * Shows two estimate item lists side by side in two read-only spread grids, pairs their rows,
 * highlights where they differ, and can export the same view to an xlsx workbook. On load the
 * window fetches the moto rows and then the saki rows from the service and wraps each row as a
 * VmBukenHikaku with display text. It then builds twelve columns per grid and realigns both lists
 * so row i on one side faces row i on the other, padding with blank rows where a row has no
 * partner. Colours and row heights are applied after binding, and DataSetCompleteFlg holds export
 * and cell syncing back until all of this is done. Navigation, scroll and cell-enter handlers keep
 * both grids on the same row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

// 表示
using Res = K_ESCOMPASS_CLIENT.Resource;
using Constant = K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using DataModel = K_ESCOMPASS_CLIENT.Model;
using Const = K_ESCOMPASS_COMMON_LIB.Constant;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Collections.ObjectModel;
using K_ESCOMPASS_CLIENT.Common.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using SYMETEC_COMMON_LIB.Utility;
using System.IO;
using System.Drawing;

/* Collection Namespace */
using System.Collections;

using GC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using System.Data;
using SYMETEC_CLIENT_CUSTOM;
using System.Windows.Documents;
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 物件差分比較画面を表示します
    /// </summary>
    public partial class E017_010_BukenSabunHikaku : KXamRibbonWindow
    {

        /// <summary>
        /// 列名の分割文字
        /// </summary>
        private const string COL_DELIMITER = "__";
        private const string SHOSU_ZERO = "0000";
        private const string PERIOD = ".";
        private const string BRACKET = "[";
        private const string EQUAL = "=";

        private const string SURYO = "Suryo";
        private const string TANKA = "Tanka";
        private const string TANKAKOTEI_FLG = "TankaKoteiFlg";


        private const string TEMPLATE_SHEET_NAME = "物件差分比較表";


        /// <summary>
        /// Colour codes kept in each item's koumokuColor fields and turned into brushes for the
        /// grids. The export maps COLOR_1 to gray, COLOR_2 to yellow and COLOR_3 to orange. COLOR_1
        /// marks blank filler rows, COLOR_2 marks unchanged items in a close match, and COLOR_3
        /// marks differing items and rows shown against a blank partner.
        /// </summary>
        private const int HIKAKUSAKI_COLOR_1 = -8355712;
        private const int HIKAKUSAKI_COLOR_2 = -256;
        private const int HIKAKUSAKI_COLOR_3 = -32768;
        /// <summary>
        /// Row result flags set by bukenCompareView. 1 marks a row paired with a partner that
        /// differs in one or two counted items. 2 marks a row shown against an empty partner. 3
        /// marks the empty filler row itself. A pair with no counted difference gets none of these
        /// from bukenCompareView.
        /// </summary>
        private const int HIKAKU_KEKKA_SABUN_SU_1_OR_2 = 1;
        private const int HIKAKU_KEKKA_SABUN_SU_OVER_3 = 2;
        private const int HIKAKU_KEKKA_SABUN_SU_OVER_3_BLANK = 3;

        /// <summary>
        /// Number of grid columns, and also the length of the per-row difference and colour arrays.
        /// It must match the member count of E_COL_LIST and the column list built in createSpread,
        /// because loops index all three by the same position.
        /// </summary>
        private int SPREAD_COL_COUNT = 12;
        /// <summary>
        /// Excel column letters for the moto block, A to L in the grid's column order. Row numbers
        /// are appended to form cell addresses, so EXCEL_COL_MOTO_COMMENT1 plus 3 addresses A3.
        /// </summary>
        private string EXCEL_COL_MOTO_COMMENT1 = "A";
        private string EXCEL_COL_MOTO_COMMENT2 = "B";
        private string EXCEL_COL_MOTO_SHITA = "C";
        private string EXCEL_COL_MOTO_ZOKUSEI = "D";
        private string EXCEL_COL_MOTO_BUI_NM = "E";
        private string EXCEL_COL_MOTO_NM = "F";
        private string EXCEL_COL_MOTO_KIKAKU = "G";
        private string EXCEL_COL_MOTO_SURYO = "H";
        private string EXCEL_COL_MOTO_TANI_NM = "I";
        private string EXCEL_COL_MOTO_TANKA = "J";
        private string EXCEL_COL_MOTO_KINGAKU = "K";
        private string EXCEL_COL_MOTO_BIKO = "L";
        /// <summary>
        /// Column M is left empty and given the narrowest width, so it acts as a gap between the
        /// moto block and the saki block.
        /// </summary>
        private const string EXCEL_COL_AIDA_M = "M";
        /// <summary>
        /// Saki letters N to Y mirror A to L one for one, so each saki column sits thirteen letters
        /// after its moto twin.
        /// </summary>
        private string EXCEL_COL_SAKI_COMMENT1 = "N";
        private string EXCEL_COL_SAKI_COMMENT2 = "O";
        private string EXCEL_COL_SAKI_SHITA = "P";
        private string EXCEL_COL_SAKI_ZOKUSEI = "Q";
        private string EXCEL_COL_SAKI_BUI_NM = "R";
        private string EXCEL_COL_SAKI_NM = "S";
        private string EXCEL_COL_SAKI_KIKAKU = "T";
        private string EXCEL_COL_SAKI_SURYO = "U";
        private string EXCEL_COL_SAKI_TANI_NM = "V";
        private string EXCEL_COL_SAKI_TANKA = "W";
        private string EXCEL_COL_SAKI_KINGAKU = "X";
        private string EXCEL_COL_SAKI_BIKO = "Y";
        /// <summary>
        /// Excel widths per logical column, shared by both blocks. The two comment columns share
        /// one value, as do SHITA and ZOKUSEI, and the name and spec columns.
        /// </summary>
        private const int EXCEL_COL_COMMENT1 = 4;
        private const int EXCEL_COL_COMMENT2 = 4;
        private const int EXCEL_COL_SHITA = 6;
        private const int EXCEL_COL_ZOKUSEI = 6;
        private const int EXCEL_COL_BUI_NM = 8;
        private const int EXCEL_COL_NM = 26;
        private const int EXCEL_COL_KIKAKU = 26;
        private const int EXCEL_COL_SURYO = 10;
        private const int EXCEL_COL_TANI_NM = 8;
        private const int EXCEL_COL_TANKA = 14;
        private const int EXCEL_COL_KINGAKU = 18;
        private const int EXCEL_COL_BIKO = 18;
        private const int EXCEL_COL_M_RETSU = 2;

        /// <summary>
        /// Grid widths copied into typeSpreadInfo.Width by createSpread. Both grids use the same
        /// values, so their columns line up horizontally.
        /// </summary>
        private int COL_COMMENT_WIDTH = 25;
        private int COL_COMMENT_2_WIDTH = 25;
        private int COL_SHITA_WIDTH = 70;
        private int COL_ZOKUSEI_KBN_WIDTH = 30;
        private int COL_BUI_WIDTH = 70;
        private int COL_NM_WIDTH = 130;
        private int COL_TEKIYO_NM_WIDTH = 130;
        private int COL_SURYO_WIDTH = 70;
        private int COL_TANI_NM_WIDTH = 70;
        private int COL_TANKA_WIDTH = 70;
        private int COL_KINGAKU_WIDTH = 90;
        private int COL_BIKO_WIDTH = 90;

        private const double ROW_HEIGHT_DEFAULT_MS_GOTHIC = 18;     // rowtypeがデフォルト時、MS ゴシック 11ぽ場合の見積保守行の高さ（テキストエリアで、wordwrapを折り返すときの文字数1で10px追加）
        private const double ROW_HEIGHT_ADD_MS_GOTHIC = 12;    // rowtypeがデフォルト時、MS ゴシック 11ぽ場合の見積保守行の高さ（テキストエリアで、wordwrapを折り返すときの文字数1で10px追加）

        /// <summary>
        /// 物件差分比較結果モデル
        /// </summary>
        public VmExcelExportInfo ExcelExportInfo;

        /// <summary>
        /// Becomes true only after WinLoaded has fetched, paired, bound, coloured and sized both
        /// grids. Export and CellEnter syncing return early while it is false. If either fetch
        /// reports NG, it stays false for the life of the window.
        /// </summary>
        private bool DataSetCompleteFlg;

        /// <summary>
        /// 物件差分比較結果一覧
        /// </summary>
        private IEnumerable<VmBukenHikaku> vmSabunHikakuMoto
        {
            get;
            set;
        }
        /// <summary>
        /// Display rows for each side. They start as one item per fetched row. bukenCompareView
        /// replaces them with equal-length lists in which index i on both sides forms a pair, and
        /// setMeisaiColor rebuilds them once more with colour fields filled.
        /// </summary>
        private IEnumerable<VmBukenHikaku> vmSabunHikakuSaki
        {
            get;
            set;
        }

        /// <summary>
        /// 物件比較画面に渡すパラメータ型
        /// </summary>
        private UdtBukenHikakuList udtHikaku
        {
            // Request object for GetHikakuMeisaiList. The constructor fills both property numbers,
            // names and TEIKBN values, and WinLoaded stores each side's fetched rows back into it.
            // createSpread reads the TEIKBN values to look up header prefixes.
            get;
            set;
        }
        /// <summary>
        /// 比較元Spread
        /// </summary>
        private KSpreadGrid hikakuMotoSpread
        {
            get;
            set;
        }
        /// <summary>
        /// 比較先Spread
        /// </summary>
        private KSpreadGrid hikakuSakiSpread
        {
            get;
            set;
        }

        private IDictionary<string, typeSpreadInfo> spreadInfoDic
        {
            get;
            set;
        }
        private IEnumerable<UdtUchiwakeHaitaRet> UsingList
        {
            get;
            set;
        }

        /// <summary>
        /// 物件詳細画面で選択されてた行が、比較元側だったか、比較先側だったかのフラグ
        /// 物件差分比較結果画面の初期起動時、このフラグで、どちらの行をアクティブにするかを判断する
        /// </summary>
        private int motoSakikbn
        {
            get;
            set;
        }

        /// <summary>
        /// 親画面のE010_MitsumoriPanel(２画面目の物にする為SetMainPanelしない）
        /// </summary>
        public E010_MitsumoriPanel mitPanel
        {
            get;
            set;
        }

        /// <summary>
        /// 見積計算クラス
        /// </summary>
        private DataModel.E010_MitsumoriCalculate mitsumoriCalc
        {
            get;
            set;
        }

        private IEnumerable<UdtHanyoNameRet> udtHanyoNameRet
        {
            get;
            set;
        }

        private int? HikakuMotoNetTeiKbn
        {
            get;
            set;
        }

        private int? HikakuSakiNetTeiKbn
        {
            get;
            set;
        }

        public FileInfo SaveFilePath { get; set; }

        #region 列挙型

        /// <summary>
        /// Column positions 0 to 11 in grid order. They map an array index to a specific
        /// koumokuColor field or Excel column, so this order must stay the same as the order in
        /// createSpread.
        /// </summary>
        private enum E_COL_LIST
        {
            COMMENT1,
            COMMENT2,
            SHITA,
            ZOKUSEI,
            BUI_NM,
            MEISHO,
            KIKAKU,
            SURYO,
            TANI_NM,
            TANKA,
            KINGAKU,
            BIKO
        }

        /// <summary>
        /// Tells createSpread which side's TEIKBN to use for the header prefixes.
        /// </summary>
        private enum HIKAKUMOTOSAKI_KBN
        {
            HIKAKU_MOTO,
            HIKAKU_SAKI
        }
        #endregion

        /// <summary>
        /// Spread列の設定情報
        /// </summary>
        private struct typeSpreadInfo
        {
            /// <summary>
            /// One grid column's setup. PropertyPath is the VmBukenHikaku property bound to the
            /// cells, and Name, HeaderName, Width and IsVisible are copied onto the column.
            /// refleshCompareView sets Locked to true whatever this struct holds.
            /// </summary>
            public string PropertyPath { get; set; }
            public string Name { get; set; }
            public string HeaderName { get; set; }
            public double Width { get; set; }
            public bool IsVisible { get; set; }
            public bool Locked { get; set; }
        }

        ObservableCollection<VmBukenHikaku> bukenHikakuList { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public E017_010_BukenSabunHikaku(int? HikakuMotoBukenNo, int? HikakuSakiBukenNo,
                                        string HikakuMotoBukenNm, string HikakuSakiBukenNm,
                                        int? HikakumotoMotoTeiKbn, int? HikakusakiMotoTeiKbn)
        {
            // InitializeComponent must run first so the grids and labels exist before their
            // columns and contents are cleared below.
            InitializeComponent();
            DataSetCompleteFlg = false;
            // One request object carries both sides' keys. WinLoaded sends it twice, changing only
            // MOTO_SAKI_FLG between the calls.
            this.udtHikaku = new UdtBukenHikakuList();
            this.udtHikaku.HIKAKUMOTO_BUKEN_NO = HikakuMotoBukenNo;
            this.udtHikaku.HIKAKUSAKI_BUKEN_NO = HikakuSakiBukenNo;
            this.udtHikaku.HIKAKUMOTO_BUKEN_NM = HikakuMotoBukenNm;
            this.udtHikaku.HIKAKUSAKI_BUKEN_NM = HikakuSakiBukenNm;
            this.udtHikaku.HIKAKUMOTO_MOTO_TEIKBN = HikakumotoMotoTeiKbn;
            this.udtHikaku.HIKAKUSAKI_MOTO_TEIKBN = HikakusakiMotoTeiKbn;

            // Cleared here because refleshCompareView appends twelve columns to each grid and then
            // configures them by index from 0. The labels stay blank until the names are shown
            // after both fetches succeed.
            moto_spread_obj.Columns.Clear();
            saki_spread_obj.Columns.Clear();
            Label_HikakuMotoBukenNm.Content = string.Empty;
            Label_HikakuSakiBukenNm.Content = string.Empty;
        }

        /// <summary>
        /// 画面の初期化
        /// </summary>
        public override void setWindowText()
        {
            // タイトル
            this.Title = Res.Display.WIN_E017_010;
            // ボタンのテキスト
            this.home.Caption = Res.Display.MENU_HOME;
            this.Menu.Header = Res.Display.TXT_MENU;
            this.appMenuClose.Caption = Res.Display.BTN_CLOSE;
            this.OutputGroup.Caption = Res.Display.BTN_OUTPUT;
            this.excelOutput.Caption = Res.Display.BTN_EXCEL_OUTPUT;
            this.selectCompareRecodeGroup.Caption = Res.Display.BTN_MOVE;
            this.beforeCompare.Caption = Res.Display.BTN_BEFORE_COMPARE;
            this.nextCompare.Caption = Res.Display.BTN_NEXT_COMPARE;
            this.close.Content = Res.Display.BTN_CLOSE;
        }

        /// <summary>
        /// 画面読み込時のイベント
        /// </summary>
        private async void E017_010_WinLoaded(Object sender, RoutedEventArgs e)
        {
            // Load runs in a fixed order: moto rows, saki rows, display text, grid columns,
            // pairing, binding, then colours and heights. Each step reads what the earlier ones
            // produced. An NG status on either call stops the sequence and leaves
            // DataSetCompleteFlg false.
            EsHttpClient httpCliant = EsHttpClient.Instance;
            this.udtHikaku.MOTO_SAKI_FLG = true;// 比較元比較先をどう使われているかが入るフラグ
            // The first call, with MOTO_SAKI_FLG true, returns the moto side. The second call,
            // with the flag false, returns the saki side.
            HttpResponseMessage httpResponse = await httpCliant.SendRequestAsync<UdtBukenHikakuList>(this, "E010_Mitsumori.svc/GetHikakuMeisaiList", udtHikaku);
            // Enum.Parse throws if the status text is not a member name of
            // E010_GET_HIKAKUMEISAI_LIST. Every status other than HIKAKUMEISAI_GET_NG is treated
            // as success.
            string Status = ServiceUtility.GetStatus(httpResponse);
            // On an NG status a message is shown and loading stops.
            if ((Constant.E010_GET_HIKAKUMEISAI_LIST)Enum.Parse(typeof(Constant.E010_GET_HIKAKUMEISAI_LIST), Status) == Constant.E010_GET_HIKAKUMEISAI_LIST.HIKAKUMEISAI_GET_NG)
            {
                MessageBox.Show(Res.Message.EZ999_011, Res.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            else
            {
                // Stored on the request object so that setVmSabunHikakuList and the breakdown-name
                // lookups can read both sides from one place.
                this.udtHikaku.HIKAKUMOTO_BUKEN_ALL = ServiceUtility.GetResponseObject<IEnumerable<UdtReadMeisaiHikaku>>(httpResponse);
            }
            this.udtHikaku.MOTO_SAKI_FLG = false;// 比較先の呼び出し
            httpResponse = await httpCliant.SendRequestAsync<UdtBukenHikakuList>(this, "E010_Mitsumori.svc/GetHikakuMeisaiList", udtHikaku);
            Status = ServiceUtility.GetStatus(httpResponse);
            if ((Constant.E010_GET_HIKAKUMEISAI_LIST)Enum.Parse(typeof(Constant.E010_GET_HIKAKUMEISAI_LIST), Status) == Constant.E010_GET_HIKAKUMEISAI_LIST.HIKAKUMEISAI_GET_NG)
            {
                MessageBox.Show(Res.Message.EZ999_011, Res.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            else
            {
                this.udtHikaku.HIKAKUSAKI_BUKEN_ALL = ServiceUtility.GetResponseObject<IEnumerable<UdtReadMeisaiHikaku>>(httpResponse);
            }
            // Needs both row sets stored and mitPanel assigned by the caller, because it reads the
            // general-name tables from mitPanel.MitsumoriInitData.
            setVmSabunHikakuList();

            Label_HikakuMotoBukenNm.Content = this.udtHikaku.HIKAKUMOTO_BUKEN_NM;
            Label_HikakuSakiBukenNm.Content = this.udtHikaku.HIKAKUSAKI_BUKEN_NM;

            // Columns are built first. bukenCompareView then replaces both row lists with padded,
            // paired versions, which is why ItemsSource is assigned only after it.
            refleshCompareView();
            bukenCompareView();

            // Binding after pairing makes grid row i show list item i on both sides.
            // setMeisaiColor and setRowHeight rely on that when they index the lists by grid row.
            moto_spread_obj.ItemsSource = this.vmSabunHikakuMoto;
            saki_spread_obj.ItemsSource = this.vmSabunHikakuSaki;

            // Both methods index the lists by grid row number, so they must run after ItemsSource
            // is set.
            setMeisaiColor();
            setRowHeight();
            // Set last, so that export and cell syncing ignore events raised while the grids are
            // being bound, coloured and sized.
            DataSetCompleteFlg = true;
        }

        /// <summary>
        /// 見積選択一覧表示用リスト作成
        /// </summary>
        private void setVmSabunHikakuList()
        {
            // Wraps each fetched row of each side in a new VmBukenHikaku that holds the row as
            // hikakuBukenList. The service order is kept.
            List<VmBukenHikaku> HikakuMotoList = new List<VmBukenHikaku>();
            VmBukenHikaku VmSabunHikaku;
            foreach (UdtReadMeisaiHikaku dr in this.udtHikaku.HIKAKUMOTO_BUKEN_ALL)
            {
                VmSabunHikaku = new VmBukenHikaku();
                VmSabunHikaku.hikakuBukenList = dr;
                HikakuMotoList.Add(VmSabunHikaku);
            }
            this.vmSabunHikakuMoto = HikakuMotoList;
            List<VmBukenHikaku> HikakuSakiList = new List<VmBukenHikaku>();
            foreach (UdtReadMeisaiHikaku dr in this.udtHikaku.HIKAKUSAKI_BUKEN_ALL)
            {
                VmSabunHikaku = new VmBukenHikaku();
                VmSabunHikaku.hikakuBukenList = dr;
                HikakuSakiList.Add(VmSabunHikaku);
            }
            this.vmSabunHikakuSaki = HikakuSakiList;

            // 汎用名取得
            var hanyo_shitaList = HanyoNameUtility.GetHanyoNameList(this.mitPanel.MitsumoriInitData.HanyoNameList, (int)HanyoNameUtility.HanyoShubetuNo.MS_MITSU_KIN_UCHI_KBN, false);
            var hanyo_zokuseiList = HanyoNameUtility.GetHanyoNameList(this.mitPanel.MitsumoriInitData.HanyoNameList, (int)HanyoNameUtility.HanyoShubetuNo.MS_E009_ZOKUSEI_KBN_SAKI, false);
            var hanyo_shitaList_Ichi = HanyoNameUtility.GetHanyoNameList(this.mitPanel.MitsumoriInitData.HanyoNameList, (int)HanyoNameUtility.HanyoShubetuNo.MS_E009_SHITA_KBN_SAKI, false);
            var hanyo_zokuseiList_Ichi = HanyoNameUtility.GetHanyoNameList(this.mitPanel.MitsumoriInitData.HanyoNameList, (int)HanyoNameUtility.HanyoShubetuNo.MS_MITSU_ZOKUSEI_KBN, false);

            // Rows with MEISAI_NO are detail rows and rows without it are breakdown rows. The two
            // kinds take comments, codes and UCHIWAKE_NM from different source fields, as the two
            // branches below show.
            foreach (VmBukenHikaku Item_Moto in vmSabunHikakuMoto)
            {
                if (Item_Moto.hikakuBukenList.MEISAI_NO != null)
                {
                    Item_Moto.COMMENT1 = Item_Moto.hikakuBukenList.MEISAI_COMMENT;
                    Item_Moto.COMMENT2 = Item_Moto.hikakuBukenList.MEISAI_COMMENT_2;
                    // Linear search. The first entry whose HANYO_MEISHO_KBN equals the row's code
                    // supplies the name and ends the loop. If nothing matches, SHITA stays unset;
                    // ZOKUSEI below follows the same rule.
                    foreach (var hanyo in hanyo_shitaList)
                    {
                        if (hanyo.HANYO_MEISHO_KBN == Item_Moto.hikakuBukenList.MEISAI_KIN_UCHI_KBN)
                        {
                            Item_Moto.SHITA = hanyo.HANYO_NM;
                            break;
                        }
                    }
                    foreach (var hanyo in hanyo_zokuseiList)
                    {
                        if (hanyo.HANYO_MEISHO_KBN == Item_Moto.hikakuBukenList.MEISAI_ZOKUSEI_KBN)
                        {
                            Item_Moto.ZOKUSEI = hanyo.HANYO_NM;
                            break;
                        }
                    }
                    // A detail row takes UCHIWAKE_NM from the first row on the same side with the
                    // same UCHIWAKE_NO and a null MEISAI_NO. For example, a detail row with
                    // UCHIWAKE_NO 5 gets the MEISAI_NM of that side's breakdown row 5. If there is
                    // no such row, UCHIWAKE_NM stays unset.
                    var uchiwakeRows = udtHikaku.HIKAKUMOTO_BUKEN_ALL.Where(x => x.UCHIWAKE_NO == Item_Moto.hikakuBukenList.UCHIWAKE_NO && x.MEISAI_NO == null);
                    if (uchiwakeRows != null && uchiwakeRows.Any() && uchiwakeRows.FirstOrDefault() != null)
                    {
                        Item_Moto.UCHIWAKE_NM = uchiwakeRows.FirstOrDefault().MEISAI_NM;
                    }
                }
                else
                {
                    // Breakdown rows read the UCHIWAKE_COMMENT fields. SHITA is still matched on
                    // MEISAI_KIN_UCHI_KBN, but ZOKUSEI is matched on UCHIWAKE_ZOKUSEI_KBN.
                    Item_Moto.COMMENT1 = Item_Moto.hikakuBukenList.UCHIWAKE_COMMENT;
                    Item_Moto.COMMENT2 = Item_Moto.hikakuBukenList.UCHIWAKE_COMMENT_2;
                    foreach (var hanyo in hanyo_shitaList_Ichi)
                    {
                        if (hanyo.HANYO_MEISHO_KBN == Item_Moto.hikakuBukenList.MEISAI_KIN_UCHI_KBN)
                        {
                            Item_Moto.SHITA = hanyo.HANYO_NM;
                            break;
                        }
                    }
                    foreach (var hanyo in hanyo_zokuseiList_Ichi)
                    {
                        if (hanyo.HANYO_MEISHO_KBN == Item_Moto.hikakuBukenList.UCHIWAKE_ZOKUSEI_KBN)
                        {
                            Item_Moto.ZOKUSEI = hanyo.HANYO_NM;
                            break;
                        }
                    }
                    // A breakdown row's own MEISAI_NM becomes its UCHIWAKE_NM. It therefore shares
                    // that value with its detail rows, and bukenCompareView pairs rows on it.
                    Item_Moto.UCHIWAKE_NM = Item_Moto.hikakuBukenList.MEISAI_NM;
                }

                // These fields are shared by both row kinds. MEISAI_UCHIEWAKE_NM, the second
                // pairing key, is the row's own MEISAI_NM, so a breakdown row named X carries the
                // key pair (X, X).
                Item_Moto.BUI_NM = Item_Moto.hikakuBukenList.BUI_NM;
                Item_Moto.MEISAI_UCHIEWAKE_NM = Item_Moto.hikakuBukenList.MEISAI_NM;
                Item_Moto.TEKIYO_NM = Item_Moto.hikakuBukenList.TEKIYO_NM;
                Item_Moto.SURYO = Item_Moto.hikakuBukenList.MEISAI_SU;
                Item_Moto.TANI_NM = Item_Moto.hikakuBukenList.TANI_NM;
                Item_Moto.TANKA = Item_Moto.hikakuBukenList.MEISAI_TN;
                Item_Moto.KINGAKU = Item_Moto.hikakuBukenList.MEISAI_KG;
                Item_Moto.BIKOU = Item_Moto.hikakuBukenList.MEISAI_BIKO;
            }
            // Same mapping as the moto loop. UCHIWAKE_NM lookups stay within HIKAKUSAKI_BUKEN_ALL,
            // so a saki detail row never takes a name from a moto breakdown row.
            foreach (VmBukenHikaku Item_Saki in vmSabunHikakuSaki)
            {
                if (Item_Saki.hikakuBukenList.MEISAI_NO != null)
                {
                    Item_Saki.COMMENT1 = Item_Saki.hikakuBukenList.MEISAI_COMMENT;
                    Item_Saki.COMMENT2 = Item_Saki.hikakuBukenList.MEISAI_COMMENT_2;
                    foreach (var hanyo in hanyo_shitaList)
                    {
                        if (hanyo.HANYO_MEISHO_KBN == Item_Saki.hikakuBukenList.MEISAI_KIN_UCHI_KBN)
                        {
                            Item_Saki.SHITA = hanyo.HANYO_NM;
                            break;
                        }
                    }
                    foreach (var hanyo in hanyo_zokuseiList)
                    {
                        if (hanyo.HANYO_MEISHO_KBN == Item_Saki.hikakuBukenList.MEISAI_ZOKUSEI_KBN)
                        {
                            Item_Saki.ZOKUSEI = hanyo.HANYO_NM;
                            break;
                        }
                    }
                    var uchiwakeRows = udtHikaku.HIKAKUSAKI_BUKEN_ALL.Where(x => x.UCHIWAKE_NO == Item_Saki.hikakuBukenList.UCHIWAKE_NO && x.MEISAI_NO == null);
                    if (uchiwakeRows != null && uchiwakeRows.Any() && uchiwakeRows.FirstOrDefault() != null)
                    {
                        Item_Saki.UCHIWAKE_NM = uchiwakeRows.FirstOrDefault().MEISAI_NM;
                    }
                }
                else
                {
                    Item_Saki.COMMENT1 = Item_Saki.hikakuBukenList.UCHIWAKE_COMMENT;
                    Item_Saki.COMMENT2 = Item_Saki.hikakuBukenList.UCHIWAKE_COMMENT_2;
                    foreach (var hanyo in hanyo_shitaList_Ichi)
                    {
                        if (hanyo.HANYO_MEISHO_KBN == Item_Saki.hikakuBukenList.MEISAI_KIN_UCHI_KBN)
                        {
                            Item_Saki.SHITA = hanyo.HANYO_NM;
                            break;
                        }
                    }
                    foreach (var hanyo in hanyo_zokuseiList_Ichi)
                    {
                        if (hanyo.HANYO_MEISHO_KBN == Item_Saki.hikakuBukenList.UCHIWAKE_ZOKUSEI_KBN)
                        {
                            Item_Saki.ZOKUSEI = hanyo.HANYO_NM;
                            break;
                        }
                    }
                    Item_Saki.UCHIWAKE_NM = Item_Saki.hikakuBukenList.MEISAI_NM;
                }
                Item_Saki.BUI_NM = Item_Saki.hikakuBukenList.BUI_NM;
                Item_Saki.MEISAI_UCHIEWAKE_NM = Item_Saki.hikakuBukenList.MEISAI_NM;
                Item_Saki.TEKIYO_NM = Item_Saki.hikakuBukenList.TEKIYO_NM;
                Item_Saki.SURYO = Item_Saki.hikakuBukenList.MEISAI_SU;
                Item_Saki.TANI_NM = Item_Saki.hikakuBukenList.TANI_NM;
                Item_Saki.TANKA = Item_Saki.hikakuBukenList.MEISAI_TN;
                Item_Saki.KINGAKU = Item_Saki.hikakuBukenList.MEISAI_KG;
                Item_Saki.BIKOU = Item_Saki.hikakuBukenList.MEISAI_BIKO;
            }
        }

        /// <summary>
        /// 見積書Spreadの作成
        /// </summary>
        /// <returns></returns>
        private bool refleshCompareView()
        {
            // 列作成
            TextCellType MultiLineTextCellType = new TextCellType() { AcceptsReturn = true, Multiline = true, IsReadOnly = true };
            // Three shared cell types, all read-only. Wrapped multi-line text is used for text
            // columns, and numbers use the same format for value and display with no spin buttons.
            // Single-line text gets its MaxLength from mitPanel.ColumnInf["BUI_NM"], so an absent
            // key or a null MaxLength there throws before any column is built.
            NumberCellType NumberCellType = new NumberCellType()
            {
                FieldSet = new NumberFieldSet("###,###,###,##0.####,,,-,"),
                DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0.####,,,-,"),
                SpinButtonVisibility = CellButtonVisibility.Hidden,
                AllowSpin = false,
                IsReadOnly = true
            };
            TextCellType TextCellType = new TextCellType()
            {
                MaxLength = this.mitPanel.ColumnInf["BUI_NM"].MaxLength.Value,
                IsReadOnly = true
            };

            // createSpread returns null only for a side outside HIKAKUMOTOSAKI_KBN. In that case
            // this method returns false before touching either grid.
            IList<typeSpreadInfo> SpreadColInfo_Moto = createSpread(HIKAKUMOTOSAKI_KBN.HIKAKU_MOTO);
            if (SpreadColInfo_Moto == null)
            {
                return false;
            }
            IList<typeSpreadInfo> SpreadColInfo_Saki = createSpread(HIKAKUMOTOSAKI_KBN.HIKAKU_SAKI);
            if (SpreadColInfo_Saki == null)
            {
                return false;
            }

            // Both grids use the moto column count. The two lists from createSpread each hold
            // twelve entries, so the counts agree.
            int ColCount = SpreadColInfo_Moto.Count();

            Binding bind;
            if (SpreadColInfo_Moto.Count() > 0)
            {
                // Columns.Add appends ColCount columns, and each one is then configured by index
                // i. This assumes the grid was empty, which the constructor's Columns.Clear
                // ensures.
                moto_spread_obj.Columns.Add(ColCount);
                for (int i = 0; i < SpreadColInfo_Moto.Count; i++)
                {
                    typeSpreadInfo col = SpreadColInfo_Moto[i];
                    string PropPath = col.PropertyPath;
                    bind = new Binding() { Path = new PropertyPath(PropPath), };
                    moto_spread_obj.Columns[i].DataField = new BindingDataField() { Binding = bind };
                    moto_spread_obj.Columns[i].Header = SpreadColInfo_Moto[i].HeaderName;
                    moto_spread_obj.Columns[i].Name = SpreadColInfo_Moto[i].Name;
                    moto_spread_obj.Columns[i].Width = SpreadColInfo_Moto[i].Width;
                    moto_spread_obj.Columns[i].IsVisible = SpreadColInfo_Moto[i].IsVisible;
                    // Columns are locked whatever typeSpreadInfo.Locked says, so the grid stays
                    // display-only.
                    moto_spread_obj.Columns[i].Locked = true;

                    // A throwaway instance lets GetPropertyName turn each property expression into
                    // its name for comparison with PropPath. No data is read from it.
                    VmBukenHikaku vmBukenHikaku = new VmBukenHikaku();
                    // The cell type is chosen by the bound property. Names, spec, notes, comments,
                    // the two code columns and the unit get wrapped text, SURYO, TANKA and KINGAKU
                    // get numbers, and BUI_NM gets length-limited text. Each of the twelve columns
                    // falls into exactly one branch.
                    if (PropPath == CommonUtility.GetPropertyName(() => vmBukenHikaku.MEISAI_UCHIEWAKE_NM)
                        || PropPath == CommonUtility.GetPropertyName(() => vmBukenHikaku.TEKIYO_NM)
                        || PropPath == CommonUtility.GetPropertyName(() => vmBukenHikaku.BIKOU)
                        || PropPath == CommonUtility.GetPropertyName(() => vmBukenHikaku.COMMENT1)
                        || PropPath == CommonUtility.GetPropertyName(() => vmBukenHikaku.COMMENT2)
                        || PropPath == CommonUtility.GetPropertyName(() => vmBukenHikaku.SHITA)
                        || PropPath == CommonUtility.GetPropertyName(() => vmBukenHikaku.ZOKUSEI)
                        || PropPath == CommonUtility.GetPropertyName(() => vmBukenHikaku.TANI_NM)
                    )
                    {
                        moto_spread_obj.Columns[i].CellType = MultiLineTextCellType;
                    }
                    //数値
                    else if (PropPath == CommonUtility.GetPropertyName(() => vmBukenHikaku.SURYO)
                            || PropPath == CommonUtility.GetPropertyName(() => vmBukenHikaku.TANKA)
                            || PropPath == CommonUtility.GetPropertyName(() => vmBukenHikaku.KINGAKU)
                    )
                    {
                        moto_spread_obj.Columns[i].CellType = NumberCellType;
                    }
                    else if (PropPath == CommonUtility.GetPropertyName(() => vmBukenHikaku.BUI_NM))
                    {
                        moto_spread_obj.Columns[i].CellType = TextCellType;
                    }
                }
            }

            // The saki grid repeats the same setup. Only the header text differs, because
            // createSpread keys the prefix on the saki TEIKBN.
            if (SpreadColInfo_Saki.Count() > 0)
            {
                saki_spread_obj.Columns.Add(ColCount);
                for (int i = 0; i < SpreadColInfo_Saki.Count; i++)
                {
                    typeSpreadInfo col = SpreadColInfo_Saki[i];
                    string PropPath = col.PropertyPath;
                    bind = new Binding() { Path = new PropertyPath(PropPath) };
                    saki_spread_obj.Columns[i].DataField = new BindingDataField() { Binding = bind };
                    saki_spread_obj.Columns[i].Header = SpreadColInfo_Saki[i].HeaderName;
                    saki_spread_obj.Columns[i].Name = SpreadColInfo_Saki[i].Name;
                    saki_spread_obj.Columns[i].Width = SpreadColInfo_Saki[i].Width;
                    saki_spread_obj.Columns[i].IsVisible = SpreadColInfo_Saki[i].IsVisible;
                    saki_spread_obj.Columns[i].Locked = true;

                    VmBukenHikaku vmBukenHikaku = new VmBukenHikaku();
                    if (PropPath == CommonUtility.GetPropertyName(() => vmBukenHikaku.MEISAI_UCHIEWAKE_NM)
                        || PropPath == CommonUtility.GetPropertyName(() => vmBukenHikaku.TEKIYO_NM)
                        || PropPath == CommonUtility.GetPropertyName(() => vmBukenHikaku.BIKOU)
                        || PropPath == CommonUtility.GetPropertyName(() => vmBukenHikaku.COMMENT1)
                        || PropPath == CommonUtility.GetPropertyName(() => vmBukenHikaku.COMMENT2)
                        || PropPath == CommonUtility.GetPropertyName(() => vmBukenHikaku.SHITA)
                        || PropPath == CommonUtility.GetPropertyName(() => vmBukenHikaku.ZOKUSEI)
                        || PropPath == CommonUtility.GetPropertyName(() => vmBukenHikaku.TANI_NM)
                    )
                    {
                        saki_spread_obj.Columns[i].CellType = MultiLineTextCellType;
                    }
                    //数値
                    else if (PropPath == CommonUtility.GetPropertyName(() => vmBukenHikaku.SURYO)
                            || PropPath == CommonUtility.GetPropertyName(() => vmBukenHikaku.TANKA)
                            || PropPath == CommonUtility.GetPropertyName(() => vmBukenHikaku.KINGAKU)
                    )
                    {
                        saki_spread_obj.Columns[i].CellType = NumberCellType;
                    }
                    else if (PropPath == CommonUtility.GetPropertyName(() => vmBukenHikaku.BUI_NM))
                    {
                        saki_spread_obj.Columns[i].CellType = TextCellType;
                    }
                }
            }
            // True means both grids now have their twelve configured columns.
            return true;
        }

        /// <summary>
        /// 比較の並び順の作成
        /// </summary>
        /// <returns></returns>
        private IList<typeSpreadInfo> createSpread(HIKAKUMOTOSAKI_KBN MotoSakiKbn)
        {
            // Builds twelve column descriptions in E_COL_LIST order. Both sides share property
            // paths, names and widths and differ only in header prefixes.
            VmBukenHikaku vmBukenHikaku = new VmBukenHikaku();

            List<typeSpreadInfo> SpreadColInfo = new List<typeSpreadInfo>();
            List<typeSpreadInfo> colList = null;
            if (MotoSakiKbn == HIKAKUMOTOSAKI_KBN.HIKAKU_MOTO)
            {
                // SHITA and the columns from MEISAI_UCHIEWAKE_NM onward are prefixed with
                // HYOJIYO_RETSU_MEISHO from mitPanel.BukenSeteiDetailDic, keyed by the moto
                // TEIKBN; that key must exist or the lookup throws. COMMENT1, COMMENT2, ZOKUSEI
                // and BUI_NM use fixed resource headers.
                colList = new List<typeSpreadInfo>{
                    new typeSpreadInfo(){
                        PropertyPath = CommonUtility.GetPropertyName(() => vmBukenHikaku.COMMENT1),
                        Name = CommonUtility.GetPropertyName(() => vmBukenHikaku.COMMENT1),
                        HeaderName = Res.Display.TXT_IRO_1,
                        Width = COL_COMMENT_WIDTH,
                        IsVisible = true,
                        Locked = true
                    },
                    new typeSpreadInfo(){
                        PropertyPath = CommonUtility.GetPropertyName(() => vmBukenHikaku.COMMENT2),
                        Name = CommonUtility.GetPropertyName(() => vmBukenHikaku.COMMENT2),
                        HeaderName = Res.Display.TXT_IRO_2,
                        Width = COL_COMMENT_2_WIDTH,
                        IsVisible = true,
                        Locked = true
                    },
                    new typeSpreadInfo(){
                        PropertyPath = CommonUtility.GetPropertyName(() => vmBukenHikaku.SHITA),
                        Name = CommonUtility.GetPropertyName(() => vmBukenHikaku.SHITA),
                        HeaderName = mitPanel.BukenSeteiDetailDic[udtHikaku.HIKAKUMOTO_MOTO_TEIKBN].HYOJIYO_RETSU_MEISHO + Res.Display.TXT_SHITA,
                        Width = COL_SHITA_WIDTH,
                        IsVisible = true,
                        Locked = true
                     },
                    new typeSpreadInfo(){
                        PropertyPath = CommonUtility.GetPropertyName(() => vmBukenHikaku.ZOKUSEI),
                        Name = CommonUtility.GetPropertyName(() => vmBukenHikaku.ZOKUSEI),
                        HeaderName = Res.Display.TXT_ZOKU,
                        Width = COL_ZOKUSEI_KBN_WIDTH,
                        IsVisible = true,
                        Locked = true
                    },
                    new typeSpreadInfo(){
                        PropertyPath = CommonUtility.GetPropertyName(() => vmBukenHikaku.BUI_NM),
                        Name = CommonUtility.GetPropertyName(() => vmBukenHikaku.BUI_NM),
                        HeaderName = Res.Display.TXT_BUI,
                        Width = COL_BUI_WIDTH,
                        IsVisible = true,
                        Locked = true
                    },
                    new typeSpreadInfo(){
                        PropertyPath = CommonUtility.GetPropertyName(() => vmBukenHikaku.MEISAI_UCHIEWAKE_NM),
                        Name = CommonUtility.GetPropertyName(() => vmBukenHikaku.MEISAI_UCHIEWAKE_NM),
                        HeaderName = mitPanel.BukenSeteiDetailDic[udtHikaku.HIKAKUMOTO_MOTO_TEIKBN].HYOJIYO_RETSU_MEISHO + Res.Display.TXT_MEISHO,
                        Width = COL_NM_WIDTH,
                        IsVisible = true,
                        Locked = true
                    },
                    new typeSpreadInfo(){
                        PropertyPath = CommonUtility.GetPropertyName(() => vmBukenHikaku.TEKIYO_NM),
                        Name = CommonUtility.GetPropertyName(() => vmBukenHikaku.TEKIYO_NM),
                        HeaderName = mitPanel.BukenSeteiDetailDic[udtHikaku.HIKAKUMOTO_MOTO_TEIKBN].HYOJIYO_RETSU_MEISHO + Res.Display.TXT_KIKAKU,
                        Width = COL_TEKIYO_NM_WIDTH,
                        IsVisible = true,
                        Locked = true
                    },
                    new typeSpreadInfo(){
                        PropertyPath = CommonUtility.GetPropertyName(() => vmBukenHikaku.SURYO),
                        Name = CommonUtility.GetPropertyName(() => vmBukenHikaku.SURYO),
                        HeaderName = mitPanel.BukenSeteiDetailDic[udtHikaku.HIKAKUMOTO_MOTO_TEIKBN].HYOJIYO_RETSU_MEISHO + Res.Display.TXT_NUM,
                        Width = COL_SURYO_WIDTH,
                        IsVisible = true,
                        Locked = true
                    },
                    new typeSpreadInfo(){
                        PropertyPath = CommonUtility.GetPropertyName(() => vmBukenHikaku.TANI_NM),
                        Name = CommonUtility.GetPropertyName(() => vmBukenHikaku.TANI_NM),
                        HeaderName = mitPanel.BukenSeteiDetailDic[udtHikaku.HIKAKUMOTO_MOTO_TEIKBN].HYOJIYO_RETSU_MEISHO + Res.Display.TXT_TANI,
                        Width = COL_TANI_NM_WIDTH,
                        IsVisible = true,
                        Locked = true
                    },
                    new typeSpreadInfo(){
                        PropertyPath = CommonUtility.GetPropertyName(() => vmBukenHikaku.TANKA),
                        Name = CommonUtility.GetPropertyName(() => vmBukenHikaku.TANKA),
                        HeaderName = mitPanel.BukenSeteiDetailDic[udtHikaku.HIKAKUMOTO_MOTO_TEIKBN].HYOJIYO_RETSU_MEISHO + Res.Display.TXT_TANKA,
                        Width = COL_TANKA_WIDTH,
                        IsVisible = true,
                        Locked = true
                    },
                    new typeSpreadInfo(){
                        PropertyPath = CommonUtility.GetPropertyName(() => vmBukenHikaku.KINGAKU),
                        Name = CommonUtility.GetPropertyName(() => vmBukenHikaku.KINGAKU),
                        HeaderName = mitPanel.BukenSeteiDetailDic[udtHikaku.HIKAKUMOTO_MOTO_TEIKBN].HYOJIYO_RETSU_MEISHO + Res.Display.TXT_KINGAKU,
                        Width = COL_KINGAKU_WIDTH,
                        IsVisible = true,
                        Locked = true
                    },
                    new typeSpreadInfo(){
                        PropertyPath = CommonUtility.GetPropertyName(() => vmBukenHikaku.BIKOU),
                        Name = CommonUtility.GetPropertyName(() => vmBukenHikaku.BIKOU),
                        HeaderName = mitPanel.BukenSeteiDetailDic[udtHikaku.HIKAKUMOTO_MOTO_TEIKBN].HYOJIYO_RETSU_MEISHO + Res.Display.TXT_BIKO,
                        Width = COL_BIKO_WIDTH,
                        IsVisible = true,
                        Locked = true
                    }
                };
            }
            else if (MotoSakiKbn == HIKAKUMOTOSAKI_KBN.HIKAKU_SAKI)
            {
                // Same layout keyed by the saki TEIKBN, so the two grids can show different header
                // prefixes over identical data columns.
                colList = new List<typeSpreadInfo>{
                    new typeSpreadInfo(){
                        PropertyPath = CommonUtility.GetPropertyName(() => vmBukenHikaku.COMMENT1),
                        Name = CommonUtility.GetPropertyName(() => vmBukenHikaku.COMMENT1),
                        HeaderName = Res.Display.TXT_IRO_1,
                        Width = COL_COMMENT_WIDTH,
                        IsVisible = true,
                        Locked = true
                    },
                    new typeSpreadInfo(){
                        PropertyPath = CommonUtility.GetPropertyName(() => vmBukenHikaku.COMMENT2),
                        Name = CommonUtility.GetPropertyName(() => vmBukenHikaku.COMMENT2),
                        HeaderName = Res.Display.TXT_IRO_2,
                        Width = COL_COMMENT_2_WIDTH,
                        IsVisible = true,
                        Locked = true
                    },
                    new typeSpreadInfo(){
                        PropertyPath = CommonUtility.GetPropertyName(() => vmBukenHikaku.SHITA),
                        Name = CommonUtility.GetPropertyName(() => vmBukenHikaku.SHITA),
                        HeaderName = mitPanel.BukenSeteiDetailDic[udtHikaku.HIKAKUSAKI_MOTO_TEIKBN].HYOJIYO_RETSU_MEISHO + Res.Display.TXT_SHITA,
                        Width = COL_SHITA_WIDTH,
                        IsVisible = true,
                        Locked = true
                    },
                    new typeSpreadInfo(){
                        PropertyPath = CommonUtility.GetPropertyName(() => vmBukenHikaku.ZOKUSEI),
                        Name = CommonUtility.GetPropertyName(() => vmBukenHikaku.ZOKUSEI),
                        HeaderName = Res.Display.TXT_ZOKU,
                        Width = COL_ZOKUSEI_KBN_WIDTH,
                        IsVisible = true,
                        Locked = true
                    },
                    new typeSpreadInfo(){
                        PropertyPath = CommonUtility.GetPropertyName(() => vmBukenHikaku.BUI_NM),
                        Name = CommonUtility.GetPropertyName(() => vmBukenHikaku.BUI_NM),
                        HeaderName = Res.Display.TXT_BUI,
                        Width = COL_BUI_WIDTH,
                        IsVisible = true,
                        Locked = true
                    },
                    new typeSpreadInfo(){
                        PropertyPath = CommonUtility.GetPropertyName(() => vmBukenHikaku.MEISAI_UCHIEWAKE_NM),
                        Name = CommonUtility.GetPropertyName(() => vmBukenHikaku.MEISAI_UCHIEWAKE_NM),
                        HeaderName = mitPanel.BukenSeteiDetailDic[udtHikaku.HIKAKUSAKI_MOTO_TEIKBN].HYOJIYO_RETSU_MEISHO + Res.Display.TXT_MEISHO,
                        Width = COL_NM_WIDTH,
                        IsVisible = true,
                        Locked = true
                    },
                    new typeSpreadInfo(){
                        PropertyPath = CommonUtility.GetPropertyName(() => vmBukenHikaku.TEKIYO_NM),
                        Name = CommonUtility.GetPropertyName(() => vmBukenHikaku.TEKIYO_NM),
                        HeaderName = mitPanel.BukenSeteiDetailDic[udtHikaku.HIKAKUSAKI_MOTO_TEIKBN].HYOJIYO_RETSU_MEISHO + Res.Display.TXT_KIKAKU,
                        Width = COL_TEKIYO_NM_WIDTH,
                        IsVisible = true,
                        Locked = true
                    },
                    new typeSpreadInfo(){
                        PropertyPath = CommonUtility.GetPropertyName(() => vmBukenHikaku.SURYO),
                        Name = CommonUtility.GetPropertyName(() => vmBukenHikaku.SURYO),
                        HeaderName = mitPanel.BukenSeteiDetailDic[udtHikaku.HIKAKUSAKI_MOTO_TEIKBN].HYOJIYO_RETSU_MEISHO + Res.Display.TXT_NUM,
                        Width = COL_SURYO_WIDTH,
                        IsVisible = true,
                        Locked = true
                    },
                    new typeSpreadInfo(){
                        PropertyPath = CommonUtility.GetPropertyName(() => vmBukenHikaku.TANI_NM),
                        Name = CommonUtility.GetPropertyName(() => vmBukenHikaku.TANI_NM),
                        HeaderName = mitPanel.BukenSeteiDetailDic[udtHikaku.HIKAKUSAKI_MOTO_TEIKBN].HYOJIYO_RETSU_MEISHO + Res.Display.TXT_TANI,
                        Width = COL_TANI_NM_WIDTH,
                        IsVisible = true,
                        Locked = true
                    },
                    new typeSpreadInfo(){
                        PropertyPath = CommonUtility.GetPropertyName(() => vmBukenHikaku.TANKA),
                        Name = CommonUtility.GetPropertyName(() => vmBukenHikaku.TANKA),
                        HeaderName = mitPanel.BukenSeteiDetailDic[udtHikaku.HIKAKUSAKI_MOTO_TEIKBN].HYOJIYO_RETSU_MEISHO + Res.Display.TXT_TANKA,
                        Width = COL_TANKA_WIDTH,
                        IsVisible = true,
                        Locked = true
                    },
                    new typeSpreadInfo(){
                        PropertyPath = CommonUtility.GetPropertyName(() => vmBukenHikaku.KINGAKU),
                        Name = CommonUtility.GetPropertyName(() => vmBukenHikaku.KINGAKU),
                        HeaderName = mitPanel.BukenSeteiDetailDic[udtHikaku.HIKAKUSAKI_MOTO_TEIKBN].HYOJIYO_RETSU_MEISHO + Res.Display.TXT_KINGAKU,
                        Width = COL_KINGAKU_WIDTH,
                        IsVisible = true,
                        Locked = true
                    },
                    new typeSpreadInfo(){
                        PropertyPath = CommonUtility.GetPropertyName(() => vmBukenHikaku.BIKOU),
                        Name = CommonUtility.GetPropertyName(() => vmBukenHikaku.BIKOU),
                        HeaderName = mitPanel.BukenSeteiDetailDic[udtHikaku.HIKAKUSAKI_MOTO_TEIKBN].HYOJIYO_RETSU_MEISHO + Res.Display.TXT_BIKO,
                        Width = COL_BIKO_WIDTH,
                        IsVisible = true,
                        Locked = true
                    }

                };
            }
            else
            {
                // Reached only for a value outside the two enum members. refleshCompareView treats
                // null as failure.
                return null;
            }
            SpreadColInfo = colList;
            return SpreadColInfo;
        }

        /// <summary>
        /// 物件比較結果を見れる用にするメソッド
        /// </summary>
        /// <returns></returns>
        private void bukenCompareView()
        {
            // Pairs moto rows with saki rows into two lists of equal length. Every branch below
            // adds exactly one item to each list, so index i on both sides always forms a pair. A
            // row without a partner faces a blank VmBukenHikaku flagged OVER_3_BLANK.
            List<VmBukenHikaku> HikakuMotoList = new List<VmBukenHikaku>();
            List<VmBukenHikaku> HikakuSakiList = new List<VmBukenHikaku>();
            // Working copy of saki rows still waiting for a partner. Rows leave it when matched or
            // emitted ahead of a match, and whatever is left at the end is appended as saki-only
            // rows.
            var CompareSakiList = this.vmSabunHikakuSaki.ToList(); //比較先初期化
            int kekkaInt;
            foreach (VmBukenHikaku hikakuMotoItem in this.vmSabunHikakuMoto)
            {
                // A partner is a remaining saki row with equal UCHIWAKE_NM and equal
                // MEISAI_UCHIEWAKE_NM. Only the first such row in saki order is used.
                var hikakuSakiList = CompareSakiList.Where(x => x.UCHIWAKE_NM == hikakuMotoItem.UCHIWAKE_NM && x.MEISAI_UCHIEWAKE_NM == hikakuMotoItem.MEISAI_UCHIEWAKE_NM);   //内訳名と明細内訳名が同じ行で探す
                if (hikakuSakiList != null && hikakuSakiList.Any())
                {
                    VmBukenHikaku hikakuSakiItem = hikakuSakiList.First();

                    // 比較行を追加したモデル
                    VmBukenHikaku tmpMotoAddRecode = CommonUtility.DeepCopy<VmBukenHikaku>(hikakuMotoItem);
                    // The copies, not the source items, receive the difference flags and result
                    // flags, and they are what get added to the output lists.
                    VmBukenHikaku tmpSakiAddRecode = CommonUtility.DeepCopy<VmBukenHikaku>(hikakuSakiItem);

                    // Counts the differing items. The partner was found with an equal
                    // MEISAI_UCHIEWAKE_NM, so the name check inside never returns 3 here. A count
                    // of 3 or more can come only from three or more differing fields.
                    kekkaInt = this.setCompareRecodeResult(hikakuMotoItem, hikakuSakiItem, ref tmpMotoAddRecode, ref tmpSakiAddRecode);
                    // One or two differences mark both copies as a close match. Example: the saki
                    // order is X, A, and moto row A differs only in TANKA, so kekkaInt is 1. X
                    // comes before A, so it is emitted against a blank moto row and removed, and
                    // then the A pair follows.
                    if (kekkaInt >= 1 && kekkaInt <= 2)
                    {
                        tmpMotoAddRecode.hikakuKekkaFlg = HIKAKU_KEKKA_SABUN_SU_1_OR_2;
                        tmpSakiAddRecode.hikakuKekkaFlg = HIKAKU_KEKKA_SABUN_SU_1_OR_2;
                        // Saki rows ahead of the partner have no moto counterpart at this point.
                        // Each is emitted opposite a blank moto row that copies its DISP_NO, and
                        // the whole run is removed; the partner then sits at index 0 and is
                        // removed as well.
                        if (CompareSakiList.First() != hikakuSakiItem)
                        {
                            int Count = CompareSakiList.IndexOf(hikakuSakiItem);
                            for (int i = 0; i < Count; i++)
                            {
                                VmBukenHikaku SakiAddRecode = new VmBukenHikaku();
                                VmBukenHikaku CompareSakiListMotoIni = CompareSakiList[i];
                                SakiAddRecode.hikakuKekkaFlg = HIKAKU_KEKKA_SABUN_SU_OVER_3_BLANK;
                                SakiAddRecode.DISP_NO = CompareSakiListMotoIni.DISP_NO;
                                CompareSakiListMotoIni.hikakuKekkaFlg = HIKAKU_KEKKA_SABUN_SU_OVER_3;
                                HikakuMotoList.Add(SakiAddRecode);
                                HikakuSakiList.Add(CompareSakiListMotoIni);
                            }
                            CompareSakiList.RemoveRange(0, Count);
                        }
                        CompareSakiList.Remove(hikakuSakiItem);
                    }
                    else if (kekkaInt >= 3)
                    {
                        // Three or more differences: the moto row is shown against a blank saki
                        // row without a DISP_NO. The saki candidate stays in CompareSakiList,
                        // where it can pair with a later moto row or be appended at the end.
                        // Example: four differing fields give kekkaInt 4 and land here.
                        tmpSakiAddRecode = new VmBukenHikaku();
                        tmpMotoAddRecode.hikakuKekkaFlg = HIKAKU_KEKKA_SABUN_SU_OVER_3;
                        tmpSakiAddRecode.hikakuKekkaFlg = HIKAKU_KEKKA_SABUN_SU_OVER_3_BLANK;
                    }
                    else
                    {
                        // No counted difference: earlier saki rows are flushed and the partner
                        // removed, as in the one-or-two case. Neither copy gets a result flag
                        // here.
                        if (CompareSakiList.First() != hikakuSakiItem)
                        {
                            int Count = CompareSakiList.IndexOf(hikakuSakiItem);
                            for (int i = 0; i < Count; i++)
                            {
                                VmBukenHikaku addRecode = new VmBukenHikaku();
                                VmBukenHikaku CompareSakiListMotoIni = CompareSakiList[i];
                                addRecode.hikakuKekkaFlg = HIKAKU_KEKKA_SABUN_SU_OVER_3_BLANK;
                                addRecode.DISP_NO = CompareSakiListMotoIni.DISP_NO;
                                CompareSakiListMotoIni.hikakuKekkaFlg = HIKAKU_KEKKA_SABUN_SU_OVER_3;
                                HikakuMotoList.Add(addRecode);
                                HikakuSakiList.Add(CompareSakiListMotoIni);
                            }
                            CompareSakiList.RemoveRange(0, Count);
                        }

                        CompareSakiList.Remove(hikakuSakiItem);
                    }
                    // Added after any flushed saki-only rows, so those rows appear above the pair.
                    HikakuMotoList.Add(tmpMotoAddRecode);
                    HikakuSakiList.Add(tmpSakiAddRecode);
                }
                else
                {
                    // With no candidate at all, the original moto item itself (not a copy) is
                    // flagged. It is placed against a blank saki row that takes its DISP_NO.
                    VmBukenHikaku tmpMotoAddRecode = hikakuMotoItem;
                    VmBukenHikaku tmpSakiAddRecode = new VmBukenHikaku();

                    tmpMotoAddRecode.hikakuKekkaFlg = HIKAKU_KEKKA_SABUN_SU_OVER_3;
                    tmpSakiAddRecode.hikakuKekkaFlg = HIKAKU_KEKKA_SABUN_SU_OVER_3_BLANK;
                    tmpSakiAddRecode.DISP_NO = hikakuMotoItem.DISP_NO;

                    HikakuMotoList.Add(tmpMotoAddRecode);
                    HikakuSakiList.Add(tmpSakiAddRecode);
                }

            }
            // Saki rows never consumed, including candidates passed over in the three-or-more
            // case, go to the end in their remaining order, each opposite a blank moto row.
            if (CompareSakiList != null && CompareSakiList.Any())
            {
                foreach (VmBukenHikaku hikakuSakiItem in CompareSakiList)
                {
                    VmBukenHikaku addRecode = new VmBukenHikaku();
                    addRecode.hikakuKekkaFlg = HIKAKU_KEKKA_SABUN_SU_OVER_3_BLANK;
                    addRecode.DISP_NO = hikakuSakiItem.DISP_NO;
                    hikakuSakiItem.hikakuKekkaFlg = HIKAKU_KEKKA_SABUN_SU_OVER_3;

                    HikakuMotoList.Add(addRecode);
                    HikakuSakiList.Add(hikakuSakiItem);
                }
            }
            // Replaces the one-per-fetched-row lists with the paired ones. WinLoaded binds these
            // to the grids next.
            this.vmSabunHikakuMoto = HikakuMotoList;
            this.vmSabunHikakuSaki = HikakuSakiList;

            moto_spread_obj.RefreshCellValue();
            saki_spread_obj.RefreshCellValue();
        }

        /// <summary>
        /// 比較先結果と比較する際
        /// </summary>
        /// <param name="hikakuMoto">比較元</param>
        /// <param name="hikakuSaki">比較先</param>
        /// <param name="MotoAddRecode">比較元追加用モデル</param>
        /// <param name="SakiAddRecode">比較先追加用モデル</param>
        /// <returns>差分のある項目数（名称が異なる場合は3）</returns>
        private int setCompareRecodeResult(VmBukenHikaku hikakuMoto, VmBukenHikaku hikakuSaki, ref VmBukenHikaku MotoAddRecode, ref VmBukenHikaku SakiAddRecode)
        {

            // Compares each display field with !=. For each difference it sets the matching flag
            // on both copies and adds one to the count. The flags drive cell colours, and the
            // count chooses the branch in bukenCompareView.
            int sabun = 0;
            // A name mismatch returns 3 at once and sets no flags.
            if (hikakuMoto.MEISAI_UCHIEWAKE_NM != hikakuSaki.MEISAI_UCHIEWAKE_NM)
            {
                //内訳名、明細名称が違った場合は比較しない
                sabun = 3;
            }
            else
            {
                if (hikakuMoto.COMMENT1 != hikakuSaki.COMMENT1)
                {
                    MotoAddRecode.koumokuFlg1 = true;
                    SakiAddRecode.koumokuFlg1 = true;
                    sabun++;
                }
                if (hikakuMoto.COMMENT2 != hikakuSaki.COMMENT2)
                {
                    MotoAddRecode.koumokuFlg2 = true;
                    SakiAddRecode.koumokuFlg2 = true;
                    sabun++;
                }
                if (hikakuMoto.SHITA != hikakuSaki.SHITA)
                {
                    MotoAddRecode.koumokuFlg3 = true;
                    SakiAddRecode.koumokuFlg3 = true;
                    sabun++;
                }
                if (hikakuMoto.ZOKUSEI != hikakuSaki.ZOKUSEI)
                {
                    MotoAddRecode.koumokuFlg4 = true;
                    SakiAddRecode.koumokuFlg4 = true;
                    sabun++;

                }
                if (hikakuMoto.BUI_NM != hikakuSaki.BUI_NM)
                {
                    MotoAddRecode.koumokuFlg5 = true;
                    SakiAddRecode.koumokuFlg5 = true;
                    sabun++;

                }
                // TEKIYO_NM sets koumokuFlg7. koumokuFlg6, the name position, is not set here,
                // because differing names stop at the check above.
                if (hikakuMoto.TEKIYO_NM != hikakuSaki.TEKIYO_NM)
                {
                    MotoAddRecode.koumokuFlg7 = true;
                    SakiAddRecode.koumokuFlg7 = true;
                    sabun++;

                }
                if (hikakuMoto.SURYO != hikakuSaki.SURYO)
                {
                    MotoAddRecode.koumokuFlg8 = true;
                    SakiAddRecode.koumokuFlg8 = true;
                    sabun++;
                }
                if (hikakuMoto.TANI_NM != hikakuSaki.TANI_NM)
                {
                    MotoAddRecode.TANI_NM_HIKAKU_Flg = true;
                    SakiAddRecode.TANI_NM_HIKAKU_Flg = true;
                    sabun++;
                }
                if (hikakuMoto.TANKA != hikakuSaki.TANKA)
                {
                    MotoAddRecode.TANKA_HIKAKU_Flg = true;
                    SakiAddRecode.TANKA_HIKAKU_Flg = true;
                    sabun++;
                }
                // A KINGAKU difference sets both KINGAKU flags without changing the count.
                if (hikakuMoto.KINGAKU != hikakuSaki.KINGAKU)
                {
                    MotoAddRecode.KINGAKU_HIKAKU_Flg = true;
                    SakiAddRecode.KINGAKU_HIKAKU_Flg = true;
                }
                if (hikakuMoto.BIKOU != hikakuSaki.BIKOU)
                {
                    MotoAddRecode.BIKOU_HIKAKU_Flg = true;
                    SakiAddRecode.BIKOU_HIKAKU_Flg = true;
                    sabun++;
                }
            }
            // When the names match, ten fields add to the count, so the result lies between 0 and
            // 10.
            return sabun;
        }

        /// <summary>
        /// 比較後の見積明細詳細が選択されている色をつける
        /// </summary>
        private void setMeisaiColor()
        {
            // Paints both grids from each item's hikakuKekkaFlg and difference flags, and records
            // the same decision in the item's koumokuColor fields for the export. Rows are read by
            // grid row number, so the lists must already be bound and match each grid's row count.
            SolidColorBrush CompareColor1 = new SolidColorBrush(CommonUtility.Int2Color(HIKAKUSAKI_COLOR_1));
            SolidColorBrush CompareColor2 = new SolidColorBrush(CommonUtility.Int2Color(HIKAKUSAKI_COLOR_2));
            SolidColorBrush CompareColor3 = new SolidColorBrush(CommonUtility.Int2Color(HIKAKUSAKI_COLOR_3));
            // Indexed in step with the grid rows. Both lists have the same length because of how
            // bukenCompareView builds them.
            List<VmBukenHikaku> motoList = this.vmSabunHikakuMoto.ToList();
            List<VmBukenHikaku> sakiList = this.vmSabunHikakuSaki.ToList();
            for (int RowNumber = 0; RowNumber < moto_spread_obj.RowCount; RowNumber++)
            {
                // Close match: each of the twelve cells is painted separately, COLOR_3 where its
                // flag is true and COLOR_2 otherwise. Example: if only TANKA differs, column 9
                // gets COLOR_3 and the other eleven columns get COLOR_2.
                if (motoList[RowNumber].hikakuKekkaFlg == HIKAKU_KEKKA_SABUN_SU_1_OR_2 && motoList[RowNumber].hikakuKekkaFlg == HIKAKU_KEKKA_SABUN_SU_1_OR_2)
                {
                    // The flag order must follow createSpread's column order, because position col
                    // colours grid column col. koumokuFlg1 to koumokuFlg8 cover COMMENT1 through
                    // SURYO, followed by TANI_NM, TANKA, KINGAKU and BIKOU.
                    bool?[] koumakuSabun = new bool?[]{
                        motoList[RowNumber].koumokuFlg1,motoList[RowNumber].koumokuFlg2,motoList[RowNumber].koumokuFlg3,motoList[RowNumber].koumokuFlg4
                        ,motoList[RowNumber].koumokuFlg5,motoList[RowNumber].koumokuFlg6,motoList[RowNumber].koumokuFlg7,motoList[RowNumber].koumokuFlg8
                        ,motoList[RowNumber].TANI_NM_HIKAKU_Flg,motoList[RowNumber].TANKA_HIKAKU_Flg,motoList[RowNumber].KINGAKU_HIKAKU_Flg,motoList[RowNumber].BIKOU_HIKAKU_Flg
                    };
                    setSabunKekkaListKoumokuColor(ref motoList, RowNumber, HIKAKU_KEKKA_SABUN_SU_1_OR_2);
                    for (int col = 0; col < SPREAD_COL_COUNT; col++)
                    {
                        //計算項目を色分け
                        if (koumakuSabun[col] == true)
                        {
                            moto_spread_obj.Cells[RowNumber, col].Background = CompareColor3;
                        }
                        else
                        {
                            moto_spread_obj.Cells[RowNumber, col].Background = CompareColor2;
                        }
                    }
                }
                else if (motoList[RowNumber].hikakuKekkaFlg == HIKAKU_KEKKA_SABUN_SU_OVER_3)  //履歴はないが、現在項目にある場合の色
                {
                    // A row facing a blank partner is painted whole with COLOR_3. A blank filler
                    // row below is painted whole with COLOR_1. Rows with none of the three flags
                    // keep the grid's default background.
                    setSabunKekkaListKoumokuColor(ref motoList, RowNumber, HIKAKU_KEKKA_SABUN_SU_OVER_3);
                    moto_spread_obj.Rows[RowNumber].Background = CompareColor3;
                }
                else if (motoList[RowNumber].hikakuKekkaFlg == HIKAKU_KEKKA_SABUN_SU_OVER_3_BLANK)  //現在項目に取得できていない場合
                {
                    setSabunKekkaListKoumokuColor(ref motoList, RowNumber, HIKAKU_KEKKA_SABUN_SU_OVER_3_BLANK);
                    moto_spread_obj.Rows[RowNumber].Background = CompareColor1;
                }
            }
            // The saki grid follows the same rules, reading sakiList.
            for (int RowNumber = 0; RowNumber < saki_spread_obj.RowCount; RowNumber++)
            {
                if (sakiList[RowNumber].hikakuKekkaFlg == HIKAKU_KEKKA_SABUN_SU_1_OR_2 && sakiList[RowNumber].hikakuKekkaFlg == HIKAKU_KEKKA_SABUN_SU_1_OR_2)
                {
                    bool?[] koumakuSabun = new bool?[]{
                        sakiList[RowNumber].koumokuFlg1,sakiList[RowNumber].koumokuFlg2,sakiList[RowNumber].koumokuFlg3,sakiList[RowNumber].koumokuFlg4
                        ,sakiList[RowNumber].koumokuFlg5,sakiList[RowNumber].koumokuFlg6,sakiList[RowNumber].koumokuFlg7,sakiList[RowNumber].koumokuFlg8
                        ,sakiList[RowNumber].TANI_NM_HIKAKU_Flg,sakiList[RowNumber].TANKA_HIKAKU_Flg,sakiList[RowNumber].KINGAKU_HIKAKU_Flg,sakiList[RowNumber].BIKOU_HIKAKU_Flg
                    };
                    setSabunKekkaListKoumokuColor(ref sakiList, RowNumber, HIKAKU_KEKKA_SABUN_SU_1_OR_2);
                    for (int col = 0; col < SPREAD_COL_COUNT; col++)
                    {
                        //計算項目を色分け
                        if (koumakuSabun[col] == true)
                        {
                            saki_spread_obj.Cells[RowNumber, col].Background = CompareColor3;
                        }
                        else
                        {
                            saki_spread_obj.Cells[RowNumber, col].Background = CompareColor2;
                        }
                    }
                }
                else if (sakiList[RowNumber].hikakuKekkaFlg == HIKAKU_KEKKA_SABUN_SU_OVER_3)  //履歴はないが、現在項目にある場合の色
                {
                    setSabunKekkaListKoumokuColor(ref sakiList, RowNumber, HIKAKU_KEKKA_SABUN_SU_OVER_3);
                    saki_spread_obj.Rows[RowNumber].Background = CompareColor3;
                }
                else if (sakiList[RowNumber].hikakuKekkaFlg == HIKAKU_KEKKA_SABUN_SU_OVER_3_BLANK)  //現在項目に取得できていない場合
                {
                    setSabunKekkaListKoumokuColor(ref sakiList, RowNumber, HIKAKU_KEKKA_SABUN_SU_OVER_3_BLANK);
                    saki_spread_obj.Rows[RowNumber].Background = CompareColor1;
                }
            }
            // Stores the lists whose items now carry koumokuColor values. excelOutput_Click reads
            // these fields to colour the sheet.
            this.vmSabunHikakuMoto = motoList;
            this.vmSabunHikakuSaki = sakiList;
        }

        /// <summary>
        /// 比較後の計項目が何に一致しているかに色をつける
        /// </summary>
        private void setSabunKekkaListKoumokuColor(ref List<VmBukenHikaku> PrmList, int RowNumber, int HikakuKekkaFlgPrm)
        {
            // 項目分が一致しているので、黄色で表示
            if (HikakuKekkaFlgPrm == HIKAKU_KEKKA_SABUN_SU_1_OR_2)
            {
                // Close match: all twelve colour fields start as COLOR_2. Each position whose
                // difference flag is true then switches to COLOR_3, with E_COL_LIST choosing the
                // field. The result matches what setMeisaiColor paints on screen for that row.
                bool?[] koumakuSabun = new bool?[]{
                        PrmList[RowNumber].koumokuFlg1,PrmList[RowNumber].koumokuFlg2,PrmList[RowNumber].koumokuFlg3,PrmList[RowNumber].koumokuFlg4
                        ,PrmList[RowNumber].koumokuFlg5,PrmList[RowNumber].koumokuFlg6,PrmList[RowNumber].koumokuFlg7,PrmList[RowNumber].koumokuFlg8
                        ,PrmList[RowNumber].TANI_NM_HIKAKU_Flg,PrmList[RowNumber].TANKA_HIKAKU_Flg,PrmList[RowNumber].KINGAKU_HIKAKU_Flg,PrmList[RowNumber].BIKOU_HIKAKU_Flg
                };
                // 項目すべてを黄色に設定
                PrmList[RowNumber].koumokuColor1 = HIKAKUSAKI_COLOR_2;
                PrmList[RowNumber].koumokuColor2 = HIKAKUSAKI_COLOR_2;
                PrmList[RowNumber].koumokuColor3 = HIKAKUSAKI_COLOR_2;
                PrmList[RowNumber].koumokuColor4 = HIKAKUSAKI_COLOR_2;
                PrmList[RowNumber].koumokuColor5 = HIKAKUSAKI_COLOR_2;
                PrmList[RowNumber].koumokuColor6 = HIKAKUSAKI_COLOR_2;
                PrmList[RowNumber].koumokuColor7 = HIKAKUSAKI_COLOR_2;
                PrmList[RowNumber].koumokuColor8 = HIKAKUSAKI_COLOR_2;
                PrmList[RowNumber].koumokuColor9 = HIKAKUSAKI_COLOR_2;
                PrmList[RowNumber].koumokuColor10 = HIKAKUSAKI_COLOR_2;
                PrmList[RowNumber].koumokuColor11 = HIKAKUSAKI_COLOR_2;
                PrmList[RowNumber].koumokuColor12 = HIKAKUSAKI_COLOR_2;
                // 差分である項目のみを、オレンジ色に設定する
                for (int col = 0; col < SPREAD_COL_COUNT; col++)
                {
                    if (koumakuSabun[col] == true)
                    {
                        switch (col)
                        {
                            case (int)E_COL_LIST.COMMENT1: PrmList[RowNumber].koumokuColor1 = HIKAKUSAKI_COLOR_3; break;
                            case (int)E_COL_LIST.COMMENT2: PrmList[RowNumber].koumokuColor2 = HIKAKUSAKI_COLOR_3; break;
                            case (int)E_COL_LIST.SHITA: PrmList[RowNumber].koumokuColor3 = HIKAKUSAKI_COLOR_3; break;
                            case (int)E_COL_LIST.ZOKUSEI: PrmList[RowNumber].koumokuColor4 = HIKAKUSAKI_COLOR_3; break;
                            case (int)E_COL_LIST.BUI_NM: PrmList[RowNumber].koumokuColor5 = HIKAKUSAKI_COLOR_3; break;
                            case (int)E_COL_LIST.MEISHO: PrmList[RowNumber].koumokuColor6 = HIKAKUSAKI_COLOR_3; break;
                            case (int)E_COL_LIST.KIKAKU: PrmList[RowNumber].koumokuColor7 = HIKAKUSAKI_COLOR_3; break;
                            case (int)E_COL_LIST.SURYO: PrmList[RowNumber].koumokuColor8 = HIKAKUSAKI_COLOR_3; break;
                            case (int)E_COL_LIST.TANI_NM: PrmList[RowNumber].koumokuColor9 = HIKAKUSAKI_COLOR_3; break;
                            case (int)E_COL_LIST.TANKA: PrmList[RowNumber].koumokuColor10 = HIKAKUSAKI_COLOR_3; break;
                            case (int)E_COL_LIST.KINGAKU: PrmList[RowNumber].koumokuColor11 = HIKAKUSAKI_COLOR_3; break;
                            case (int)E_COL_LIST.BIKO: PrmList[RowNumber].koumokuColor12 = HIKAKUSAKI_COLOR_3; break;
                        }
                    }
                }
            }
            else if (HikakuKekkaFlgPrm == HIKAKU_KEKKA_SABUN_SU_OVER_3)  // 履歴がなく、現在表にある行の場合は、オレンジ色に設定する
            {
                // Every field gets the same colour, so in the export the whole row reads as
                // unmatched, as on screen.
                PrmList[RowNumber].koumokuColor1 = HIKAKUSAKI_COLOR_3;
                PrmList[RowNumber].koumokuColor2 = HIKAKUSAKI_COLOR_3;
                PrmList[RowNumber].koumokuColor3 = HIKAKUSAKI_COLOR_3;
                PrmList[RowNumber].koumokuColor4 = HIKAKUSAKI_COLOR_3;
                PrmList[RowNumber].koumokuColor5 = HIKAKUSAKI_COLOR_3;
                PrmList[RowNumber].koumokuColor6 = HIKAKUSAKI_COLOR_3;
                PrmList[RowNumber].koumokuColor7 = HIKAKUSAKI_COLOR_3;
                PrmList[RowNumber].koumokuColor8 = HIKAKUSAKI_COLOR_3;
                PrmList[RowNumber].koumokuColor9 = HIKAKUSAKI_COLOR_3;
                PrmList[RowNumber].koumokuColor10 = HIKAKUSAKI_COLOR_3;
                PrmList[RowNumber].koumokuColor11 = HIKAKUSAKI_COLOR_3;
                PrmList[RowNumber].koumokuColor12 = HIKAKUSAKI_COLOR_3;
            }
            else if (HikakuKekkaFlgPrm == HIKAKU_KEKKA_SABUN_SU_OVER_3_BLANK)  // 現在表にない行の場合は、色をつける
            {
                // Filler rows are coloured across all twelve fields, so the export greys the whole
                // empty row.
                PrmList[RowNumber].koumokuColor1 = HIKAKUSAKI_COLOR_1;
                PrmList[RowNumber].koumokuColor2 = HIKAKUSAKI_COLOR_1;
                PrmList[RowNumber].koumokuColor3 = HIKAKUSAKI_COLOR_1;
                PrmList[RowNumber].koumokuColor4 = HIKAKUSAKI_COLOR_1;
                PrmList[RowNumber].koumokuColor5 = HIKAKUSAKI_COLOR_1;
                PrmList[RowNumber].koumokuColor6 = HIKAKUSAKI_COLOR_1;
                PrmList[RowNumber].koumokuColor7 = HIKAKUSAKI_COLOR_1;
                PrmList[RowNumber].koumokuColor8 = HIKAKUSAKI_COLOR_1;
                PrmList[RowNumber].koumokuColor9 = HIKAKUSAKI_COLOR_1;
                PrmList[RowNumber].koumokuColor10 = HIKAKUSAKI_COLOR_1;
                PrmList[RowNumber].koumokuColor11 = HIKAKUSAKI_COLOR_1;
                PrmList[RowNumber].koumokuColor12 = HIKAKUSAKI_COLOR_1;
            }
        }

        /// <summary>
        /// 比較して一致してる部分は見積の行の高さをあわせる。
        /// </summary>
        private void setRowHeight()
        {
            // For each moto row the line count is the largest CRLF-split count among TEKIYO_NM,
            // BIKOU, MEISAI_UCHIEWAKE_NM, COMMENT1 and COMMENT2, never less than 1. Above one
            // line, the height is ROW_HEIGHT_DEFAULT_MS_GOTHIC plus ROW_HEIGHT_ADD_MS_GOTHIC per
            // extra line, so 3 lines give 18 + 12 × 2 = 42. The saki row at the same index gets
            // that height too, keeping paired rows level.
            foreach (var info in vmSabunHikakuMoto.Select((info, index) => new { info, index }))
            {
                List<int> lineNum = new List<int>();
                lineNum.Add(1);
                lineNum.Add(DataModel.E010_MitsumoriCommon.SplitByCrlf(info.info.TEKIYO_NM).Count());
                lineNum.Add(DataModel.E010_MitsumoriCommon.SplitByCrlf(info.info.BIKOU).Count());
                lineNum.Add(DataModel.E010_MitsumoriCommon.SplitByCrlf(info.info.MEISAI_UCHIEWAKE_NM).Count());
                lineNum.Add(DataModel.E010_MitsumoriCommon.SplitByCrlf(info.info.COMMENT1).Count());
                lineNum.Add(DataModel.E010_MitsumoriCommon.SplitByCrlf(info.info.COMMENT2).Count());
                if (lineNum.Max() > 1)
                {
                    this.moto_spread_obj.Rows[info.index].Height = ROW_HEIGHT_DEFAULT_MS_GOTHIC + (ROW_HEIGHT_ADD_MS_GOTHIC * (lineNum.Max() - 1));
                    this.moto_spread_obj.Rows[info.index].VerticalAlignment = CellVerticalAlignment.Top;
                    // Protects against the saki grid having fewer rows. With paired lists the
                    // counts are equal.
                    if (info.index < saki_spread_obj.RowCount)
                    {
                        this.saki_spread_obj.Rows[info.index].Height = ROW_HEIGHT_DEFAULT_MS_GOTHIC + (ROW_HEIGHT_ADD_MS_GOTHIC * (lineNum.Max() - 1));
                        this.saki_spread_obj.Rows[info.index].VerticalAlignment = CellVerticalAlignment.Top;
                    }
                }
            }
            // The saki pass only makes rows taller. A saki row needing 4 lines raises 42 to 18 +
            // 12 × 3 = 54 on both grids, while a row needing 2 lines (30) leaves 42 unchanged.
            // Single-line saki rows are not touched.
            foreach (var info in vmSabunHikakuSaki.Select((info, index) => new { info, index }))
            {
                List<int> lineNum = new List<int>();
                lineNum.Add(1);
                lineNum.Add(DataModel.E010_MitsumoriCommon.SplitByCrlf(info.info.TEKIYO_NM).Count());
                lineNum.Add(DataModel.E010_MitsumoriCommon.SplitByCrlf(info.info.BIKOU).Count());
                lineNum.Add(DataModel.E010_MitsumoriCommon.SplitByCrlf(info.info.MEISAI_UCHIEWAKE_NM).Count());
                lineNum.Add(DataModel.E010_MitsumoriCommon.SplitByCrlf(info.info.COMMENT1).Count());
                lineNum.Add(DataModel.E010_MitsumoriCommon.SplitByCrlf(info.info.COMMENT2).Count());
                if (lineNum.Max() > 1)
                {
                    if (this.saki_spread_obj.Rows[info.index].Height < ROW_HEIGHT_DEFAULT_MS_GOTHIC + (ROW_HEIGHT_ADD_MS_GOTHIC * (lineNum.Max() - 1)))
                    {
                        this.saki_spread_obj.Rows[info.index].Height = ROW_HEIGHT_DEFAULT_MS_GOTHIC + (ROW_HEIGHT_ADD_MS_GOTHIC * (lineNum.Max() - 1));
                        this.saki_spread_obj.Rows[info.index].VerticalAlignment = CellVerticalAlignment.Top;
                        if (info.index < moto_spread_obj.RowCount)
                        {
                            this.moto_spread_obj.Rows[info.index].Height = ROW_HEIGHT_DEFAULT_MS_GOTHIC + (ROW_HEIGHT_ADD_MS_GOTHIC * (lineNum.Max() - 1));
                            this.moto_spread_obj.Rows[info.index].VerticalAlignment = CellVerticalAlignment.Top;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the paired view to a new xlsx file chosen in a save dialog. Row 1 holds both
        /// property names and row 2 the grid headers. From row 3 there is one sheet row per list
        /// index, with moto in A to L, a gap in M and saki in N to Y. Nothing happens before
        /// loading finishes or if the dialog is cancelled.
        /// </summary>
        private void excelOutput_Click(object sender, RoutedEventArgs e)
        {
            if (DataSetCompleteFlg == false)
            {
                return;
            }
            string fileName = string.Empty;

            // Created before the dialog. A book is opened only after a file name has been chosen.
            XlsxCreator xls = new XlsxCreator();

            var sfd = new Microsoft.Win32.SaveFileDialog();
            sfd.Title = Res.Display.DLG_SAVE;
            sfd.Filter = "EXCEL files (*.xlsx)|*.xlsx";
            var result = sfd.ShowDialog();
            if (result == true)
            {
                int rowCounter = 1;
                fileName = sfd.FileName;
                xls.CreateBook(fileName, 3, JalvoRia.ExcelCreator.xlsxVersion.ver2013);

                // Both lists are indexed by the same RowNumber below, which relies on their equal
                // length.
                List<VmBukenHikaku> motoList = this.vmSabunHikakuMoto.ToList();
                List<VmBukenHikaku> sakiList = this.vmSabunHikakuSaki.ToList();

                // Property names go above the first column of each block, in A1 and N1.
                xls.Cell(EXCEL_COL_MOTO_COMMENT1 + (rowCounter)).Value = udtHikaku.HIKAKUMOTO_BUKEN_NM;//見積書名
                xls.Cell(EXCEL_COL_SAKI_COMMENT1 + (rowCounter)).Value = udtHikaku.HIKAKUSAKI_BUKEN_NM;//見積書名
                rowCounter++;
                //2行目に列見出しのセット
                xls.Cell(EXCEL_COL_MOTO_COMMENT1 + (rowCounter)).Value = moto_spread_obj.ColumnHeader.Columns[0].Header;
                // Header text is read by grid column position, but the data below is written by
                // property. The two agree only while createSpread keeps the E_COL_LIST order.
                xls.Cell(EXCEL_COL_MOTO_COMMENT2 + (rowCounter)).Value = moto_spread_obj.ColumnHeader.Columns[1].Header;
                xls.Cell(EXCEL_COL_MOTO_SHITA + (rowCounter)).Value = moto_spread_obj.ColumnHeader.Columns[2].Header;
                xls.Cell(EXCEL_COL_MOTO_ZOKUSEI + (rowCounter)).Value = moto_spread_obj.ColumnHeader.Columns[3].Header;
                xls.Cell(EXCEL_COL_MOTO_BUI_NM + (rowCounter)).Value = moto_spread_obj.ColumnHeader.Columns[4].Header;
                xls.Cell(EXCEL_COL_MOTO_NM + (rowCounter)).Value = moto_spread_obj.ColumnHeader.Columns[5].Header;
                xls.Cell(EXCEL_COL_MOTO_KIKAKU + (rowCounter)).Value = moto_spread_obj.ColumnHeader.Columns[6].Header;
                xls.Cell(EXCEL_COL_MOTO_SURYO + (rowCounter)).Value = moto_spread_obj.ColumnHeader.Columns[7].Header;
                xls.Cell(EXCEL_COL_MOTO_TANI_NM + (rowCounter)).Value = moto_spread_obj.ColumnHeader.Columns[8].Header;
                xls.Cell(EXCEL_COL_MOTO_TANKA + (rowCounter)).Value = moto_spread_obj.ColumnHeader.Columns[9].Header;
                xls.Cell(EXCEL_COL_MOTO_KINGAKU + (rowCounter)).Value = moto_spread_obj.ColumnHeader.Columns[10].Header;//金額
                xls.Cell(EXCEL_COL_MOTO_BIKO + (rowCounter)).Value = moto_spread_obj.ColumnHeader.Columns[11].Header;

                // Widths are set by column letter from the shared EXCEL_COL constants. Column M
                // gets EXCEL_COL_M_RETSU so it stays a narrow gap between the blocks.
                xls.Cell(EXCEL_COL_MOTO_COMMENT1).ColWidth = EXCEL_COL_COMMENT1;
                xls.Cell(EXCEL_COL_MOTO_COMMENT2).ColWidth = EXCEL_COL_COMMENT2;
                xls.Cell(EXCEL_COL_MOTO_SHITA).ColWidth = EXCEL_COL_SHITA;
                xls.Cell(EXCEL_COL_MOTO_ZOKUSEI).ColWidth = EXCEL_COL_ZOKUSEI;
                xls.Cell(EXCEL_COL_MOTO_BUI_NM).ColWidth = EXCEL_COL_BUI_NM;
                xls.Cell(EXCEL_COL_MOTO_NM).ColWidth = EXCEL_COL_NM;
                xls.Cell(EXCEL_COL_MOTO_KIKAKU).ColWidth = EXCEL_COL_KIKAKU;
                xls.Cell(EXCEL_COL_MOTO_SURYO).ColWidth = EXCEL_COL_SURYO;
                xls.Cell(EXCEL_COL_MOTO_TANI_NM).ColWidth = EXCEL_COL_TANI_NM;
                xls.Cell(EXCEL_COL_MOTO_TANKA).ColWidth = EXCEL_COL_TANKA;
                xls.Cell(EXCEL_COL_MOTO_KINGAKU).ColWidth = EXCEL_COL_KINGAKU;
                xls.Cell(EXCEL_COL_MOTO_BIKO).ColWidth = EXCEL_COL_BIKO;
                xls.Cell(EXCEL_COL_AIDA_M).ColWidth = EXCEL_COL_M_RETSU;

                xls.Cell(EXCEL_COL_MOTO_COMMENT1 + (rowCounter)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Center;
                xls.Cell(EXCEL_COL_MOTO_COMMENT2 + (rowCounter)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Center;
                xls.Cell(EXCEL_COL_MOTO_SHITA + (rowCounter)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Center;
                xls.Cell(EXCEL_COL_MOTO_ZOKUSEI + (rowCounter)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Center;
                xls.Cell(EXCEL_COL_MOTO_BUI_NM + (rowCounter)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Center;
                xls.Cell(EXCEL_COL_MOTO_NM + (rowCounter)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Center;
                xls.Cell(EXCEL_COL_MOTO_KIKAKU + (rowCounter)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Center;
                xls.Cell(EXCEL_COL_MOTO_SURYO + (rowCounter)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Center;
                xls.Cell(EXCEL_COL_MOTO_TANI_NM + (rowCounter)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Center;
                xls.Cell(EXCEL_COL_MOTO_TANKA + (rowCounter)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Center;
                xls.Cell(EXCEL_COL_MOTO_KINGAKU + (rowCounter)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Center;
                xls.Cell(EXCEL_COL_MOTO_BIKO + (rowCounter)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Center;

                // Two border passes over the header range: dashed lines first, then a
                // medium-weight box drawn afterwards.
                xls.Cell(EXCEL_COL_MOTO_COMMENT1 + (rowCounter) + ":" + EXCEL_COL_MOTO_BIKO + (rowCounter)).Attr.Box(JalvoRia.ExcelCreator.BoxType.Ltc,
                JalvoRia.ExcelCreator.BorderStyle.Dashed,
                JalvoRia.ExcelCreator.xlColor.Black);
                xls.Cell(EXCEL_COL_MOTO_COMMENT1 + (rowCounter) + ":" + EXCEL_COL_MOTO_BIKO + (rowCounter)).Attr.Box(JalvoRia.ExcelCreator.BoxType.Box,
                JalvoRia.ExcelCreator.BorderStyle.Medium,
                JalvoRia.ExcelCreator.xlColor.Black);

                //比較先
                xls.Cell(EXCEL_COL_SAKI_COMMENT1 + (rowCounter)).Value = saki_spread_obj.ColumnHeader.Columns[0].Header;
                xls.Cell(EXCEL_COL_SAKI_COMMENT2 + (rowCounter)).Value = saki_spread_obj.ColumnHeader.Columns[1].Header;
                xls.Cell(EXCEL_COL_SAKI_SHITA + (rowCounter)).Value = saki_spread_obj.ColumnHeader.Columns[2].Header;
                xls.Cell(EXCEL_COL_SAKI_ZOKUSEI + (rowCounter)).Value = saki_spread_obj.ColumnHeader.Columns[3].Header;
                xls.Cell(EXCEL_COL_SAKI_BUI_NM + (rowCounter)).Value = saki_spread_obj.ColumnHeader.Columns[4].Header;
                xls.Cell(EXCEL_COL_SAKI_NM + (rowCounter)).Value = saki_spread_obj.ColumnHeader.Columns[5].Header;
                xls.Cell(EXCEL_COL_SAKI_KIKAKU + (rowCounter)).Value = saki_spread_obj.ColumnHeader.Columns[6].Header;
                xls.Cell(EXCEL_COL_SAKI_SURYO + (rowCounter)).Value = saki_spread_obj.ColumnHeader.Columns[7].Header;
                xls.Cell(EXCEL_COL_SAKI_TANI_NM + (rowCounter)).Value = saki_spread_obj.ColumnHeader.Columns[8].Header;
                xls.Cell(EXCEL_COL_SAKI_TANKA + (rowCounter)).Value = saki_spread_obj.ColumnHeader.Columns[9].Header;
                xls.Cell(EXCEL_COL_SAKI_KINGAKU + (rowCounter)).Value = saki_spread_obj.ColumnHeader.Columns[10].Header;//金額
                xls.Cell(EXCEL_COL_SAKI_BIKO + (rowCounter)).Value = saki_spread_obj.ColumnHeader.Columns[11].Header;

                xls.Cell(EXCEL_COL_SAKI_COMMENT1).ColWidth = EXCEL_COL_COMMENT1;
                xls.Cell(EXCEL_COL_SAKI_COMMENT2).ColWidth = EXCEL_COL_COMMENT2;
                xls.Cell(EXCEL_COL_SAKI_SHITA).ColWidth = EXCEL_COL_SHITA;
                xls.Cell(EXCEL_COL_SAKI_ZOKUSEI).ColWidth = EXCEL_COL_ZOKUSEI;
                xls.Cell(EXCEL_COL_SAKI_BUI_NM).ColWidth = EXCEL_COL_BUI_NM;
                xls.Cell(EXCEL_COL_SAKI_NM).ColWidth = EXCEL_COL_NM;
                xls.Cell(EXCEL_COL_SAKI_KIKAKU).ColWidth = EXCEL_COL_KIKAKU;
                xls.Cell(EXCEL_COL_SAKI_SURYO).ColWidth = EXCEL_COL_SURYO;
                xls.Cell(EXCEL_COL_SAKI_TANI_NM).ColWidth = EXCEL_COL_TANI_NM;
                xls.Cell(EXCEL_COL_SAKI_TANKA).ColWidth = EXCEL_COL_TANKA;
                xls.Cell(EXCEL_COL_SAKI_KINGAKU).ColWidth = EXCEL_COL_KINGAKU;
                xls.Cell(EXCEL_COL_SAKI_BIKO).ColWidth = EXCEL_COL_BIKO;


                xls.Cell(EXCEL_COL_SAKI_COMMENT1 + (rowCounter)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Center;
                xls.Cell(EXCEL_COL_SAKI_COMMENT2 + (rowCounter)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Center;
                xls.Cell(EXCEL_COL_SAKI_SHITA + (rowCounter)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Center;
                xls.Cell(EXCEL_COL_SAKI_ZOKUSEI + (rowCounter)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Center;
                xls.Cell(EXCEL_COL_SAKI_BUI_NM + (rowCounter)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Center;
                xls.Cell(EXCEL_COL_SAKI_NM + (rowCounter)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Center;
                xls.Cell(EXCEL_COL_SAKI_KIKAKU + (rowCounter)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Center;
                xls.Cell(EXCEL_COL_SAKI_SURYO + (rowCounter)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Center;
                xls.Cell(EXCEL_COL_SAKI_TANI_NM + (rowCounter)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Center;
                xls.Cell(EXCEL_COL_SAKI_TANKA + (rowCounter)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Center;
                xls.Cell(EXCEL_COL_SAKI_KINGAKU + (rowCounter)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Center;
                xls.Cell(EXCEL_COL_SAKI_BIKO + (rowCounter)).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Center;

                xls.Cell(EXCEL_COL_SAKI_COMMENT1 + (rowCounter) + ":" + EXCEL_COL_SAKI_BIKO + (rowCounter)).Attr.Box(JalvoRia.ExcelCreator.BoxType.Ltc,
                JalvoRia.ExcelCreator.BorderStyle.Dashed,
                JalvoRia.ExcelCreator.xlColor.Black);
                xls.Cell(EXCEL_COL_SAKI_COMMENT1 + (rowCounter) + ":" + EXCEL_COL_SAKI_BIKO + (rowCounter)).Attr.Box(JalvoRia.ExcelCreator.BoxType.Box,
                JalvoRia.ExcelCreator.BorderStyle.Medium,
                JalvoRia.ExcelCreator.xlColor.Black);

                // Data starts on row 3, so list index 0 writes to row 0 + 3 and index 4 to row 7.
                rowCounter++;
                for (int RowNumber = 0; RowNumber < motoList.Count; RowNumber++)
                {
                    xls.Cell(EXCEL_COL_MOTO_COMMENT1 + (RowNumber + rowCounter)).Value = motoList[RowNumber].COMMENT1;
                    xls.Cell(EXCEL_COL_MOTO_COMMENT2 + (RowNumber + rowCounter)).Value = motoList[RowNumber].COMMENT2;
                    xls.Cell(EXCEL_COL_MOTO_SHITA + (RowNumber + rowCounter)).Value = motoList[RowNumber].SHITA;
                    xls.Cell(EXCEL_COL_MOTO_ZOKUSEI + (RowNumber + rowCounter)).Value = motoList[RowNumber].ZOKUSEI;
                    xls.Cell(EXCEL_COL_MOTO_BUI_NM + (RowNumber + rowCounter)).Value = motoList[RowNumber].BUI_NM;
                    xls.Cell(EXCEL_COL_MOTO_NM + (RowNumber + rowCounter)).Value = motoList[RowNumber].MEISAI_UCHIEWAKE_NM;
                    xls.Cell(EXCEL_COL_MOTO_KIKAKU + (RowNumber + rowCounter)).Value = motoList[RowNumber].TEKIYO_NM;
                    xls.Cell(EXCEL_COL_MOTO_SURYO + (RowNumber + rowCounter)).Value = motoList[RowNumber].SURYO;
                    xls.Cell(EXCEL_COL_MOTO_TANI_NM + (RowNumber + rowCounter)).Value = motoList[RowNumber].TANI_NM;
                    xls.Cell(EXCEL_COL_MOTO_TANKA + (RowNumber + rowCounter)).Value = motoList[RowNumber].TANKA;
                    xls.Cell(EXCEL_COL_MOTO_KINGAKU + (RowNumber + rowCounter)).Value = motoList[RowNumber].KINGAKU;
                    xls.Cell(EXCEL_COL_MOTO_BIKO + (RowNumber + rowCounter)).Value = motoList[RowNumber].BIKOU;

                    xls.Cell(EXCEL_COL_SAKI_COMMENT1 + (RowNumber + rowCounter)).Value = sakiList[RowNumber].COMMENT1;
                    xls.Cell(EXCEL_COL_SAKI_COMMENT2 + (RowNumber + rowCounter)).Value = sakiList[RowNumber].COMMENT2;
                    xls.Cell(EXCEL_COL_SAKI_SHITA + (RowNumber + rowCounter)).Value = sakiList[RowNumber].SHITA;
                    xls.Cell(EXCEL_COL_SAKI_ZOKUSEI + (RowNumber + rowCounter)).Value = sakiList[RowNumber].ZOKUSEI;
                    xls.Cell(EXCEL_COL_SAKI_BUI_NM + (RowNumber + rowCounter)).Value = sakiList[RowNumber].BUI_NM;
                    xls.Cell(EXCEL_COL_SAKI_NM + (RowNumber + rowCounter)).Value = sakiList[RowNumber].MEISAI_UCHIEWAKE_NM;
                    xls.Cell(EXCEL_COL_SAKI_KIKAKU + (RowNumber + rowCounter)).Value = sakiList[RowNumber].TEKIYO_NM;
                    xls.Cell(EXCEL_COL_SAKI_SURYO + (RowNumber + rowCounter)).Value = sakiList[RowNumber].SURYO;
                    xls.Cell(EXCEL_COL_SAKI_TANI_NM + (RowNumber + rowCounter)).Value = sakiList[RowNumber].TANI_NM;
                    xls.Cell(EXCEL_COL_SAKI_TANKA + (RowNumber + rowCounter)).Value = sakiList[RowNumber].TANKA;
                    xls.Cell(EXCEL_COL_SAKI_KINGAKU + (RowNumber + rowCounter)).Value = sakiList[RowNumber].KINGAKU;
                    xls.Cell(EXCEL_COL_SAKI_BIKO + (RowNumber + rowCounter)).Value = sakiList[RowNumber].BIKOU;
                }
                // The range ends at motoList.Count + rowCounter - 1, the last data row. With 5
                // rows that gives F3:F7. The name, spec and note columns of both blocks are
                // bottom-aligned.
                xls.Cell(EXCEL_COL_MOTO_NM + rowCounter + ":" + EXCEL_COL_MOTO_NM + (motoList.Count + rowCounter - 1)).Attr.VerticalAlignment = JalvoRia.ExcelCreator.VerticalAlignment.Bottom;
                xls.Cell(EXCEL_COL_MOTO_KIKAKU + rowCounter + ":" + EXCEL_COL_MOTO_KIKAKU + (motoList.Count + rowCounter - 1)).Attr.VerticalAlignment = JalvoRia.ExcelCreator.VerticalAlignment.Bottom;
                xls.Cell(EXCEL_COL_MOTO_BIKO + rowCounter + ":" + EXCEL_COL_MOTO_BIKO + (motoList.Count + rowCounter - 1)).Attr.VerticalAlignment = JalvoRia.ExcelCreator.VerticalAlignment.Bottom;
                xls.Cell(EXCEL_COL_SAKI_NM + rowCounter + ":" + EXCEL_COL_SAKI_NM + (motoList.Count + rowCounter - 1)).Attr.VerticalAlignment = JalvoRia.ExcelCreator.VerticalAlignment.Bottom;
                xls.Cell(EXCEL_COL_SAKI_KIKAKU + rowCounter + ":" + EXCEL_COL_SAKI_KIKAKU + (motoList.Count + rowCounter - 1)).Attr.VerticalAlignment = JalvoRia.ExcelCreator.VerticalAlignment.Bottom;
                xls.Cell(EXCEL_COL_SAKI_BIKO + rowCounter + ":" + EXCEL_COL_SAKI_BIKO + (motoList.Count + rowCounter - 1)).Attr.VerticalAlignment = JalvoRia.ExcelCreator.VerticalAlignment.Bottom;

                // Each data block gets the same dashed-then-medium borders. The moto count is used
                // for both blocks, since the lists have the same length.
                xls.Cell(EXCEL_COL_MOTO_COMMENT1 + (rowCounter) + ":" + EXCEL_COL_MOTO_BIKO + (motoList.Count + rowCounter - 1)).Attr.Box(JalvoRia.ExcelCreator.BoxType.Ltc,
                JalvoRia.ExcelCreator.BorderStyle.Dashed,
                JalvoRia.ExcelCreator.xlColor.Black);
                xls.Cell(EXCEL_COL_MOTO_COMMENT1 + (rowCounter) + ":" + EXCEL_COL_MOTO_BIKO + (motoList.Count + rowCounter - 1)).Attr.Box(JalvoRia.ExcelCreator.BoxType.Box,
                JalvoRia.ExcelCreator.BorderStyle.Medium,
                JalvoRia.ExcelCreator.xlColor.Black);

                xls.Cell(EXCEL_COL_SAKI_COMMENT1 + (rowCounter) + ":" + EXCEL_COL_SAKI_BIKO + (motoList.Count + rowCounter - 1)).Attr.Box(JalvoRia.ExcelCreator.BoxType.Ltc,
                JalvoRia.ExcelCreator.BorderStyle.Dashed,
                JalvoRia.ExcelCreator.xlColor.Black);
                xls.Cell(EXCEL_COL_SAKI_COMMENT1 + (rowCounter) + ":" + EXCEL_COL_SAKI_BIKO + (motoList.Count + rowCounter - 1)).Attr.Box(JalvoRia.ExcelCreator.BoxType.Box,
                JalvoRia.ExcelCreator.BorderStyle.Medium,
                JalvoRia.ExcelCreator.xlColor.Black);

                // This second pass sets background colours cell by cell from koumokuColor1 to
                // koumokuColor12. COLOR_1 becomes gray, COLOR_2 yellow and COLOR_3 orange. Any
                // other value, including that of rows never coloured, becomes white.
                for (int RowNumber = 0; RowNumber < motoList.Count; RowNumber++)
                {
                    int?[] koumokuColorMoto = new int?[]{
                         motoList[RowNumber].koumokuColor1,motoList[RowNumber].koumokuColor2,motoList[RowNumber].koumokuColor3,motoList[RowNumber].koumokuColor4
                        ,motoList[RowNumber].koumokuColor5,motoList[RowNumber].koumokuColor6,motoList[RowNumber].koumokuColor7,motoList[RowNumber].koumokuColor8
                        ,motoList[RowNumber].koumokuColor9,motoList[RowNumber].koumokuColor10,motoList[RowNumber].koumokuColor11,motoList[RowNumber].koumokuColor12
                    };
                    int?[] koumokuColorSaki = new int?[]{
                            sakiList[RowNumber].koumokuColor1,sakiList[RowNumber].koumokuColor2,sakiList[RowNumber].koumokuColor3,sakiList[RowNumber].koumokuColor4
                        ,sakiList[RowNumber].koumokuColor5,sakiList[RowNumber].koumokuColor6,sakiList[RowNumber].koumokuColor7,sakiList[RowNumber].koumokuColor8
                        ,sakiList[RowNumber].koumokuColor9,sakiList[RowNumber].koumokuColor10,sakiList[RowNumber].koumokuColor11,sakiList[RowNumber].koumokuColor12
                        };
                    //Colorを初期化
                    for (int col = 0; col < SPREAD_COL_COUNT; col++)
                    {
                        System.Drawing.Color motocolor = System.Drawing.Color.White;
                        System.Drawing.Color sakicolor = System.Drawing.Color.White;
                        if (koumokuColorMoto[col] == HIKAKUSAKI_COLOR_1)
                        {
                            motocolor = System.Drawing.Color.Gray;
                        }
                        else if (koumokuColorMoto[col] == HIKAKUSAKI_COLOR_2)
                        {
                            motocolor = System.Drawing.Color.Yellow;
                        }
                        else if (koumokuColorMoto[col] == HIKAKUSAKI_COLOR_3)
                        {
                            motocolor = System.Drawing.Color.Orange;
                        }
                        if (koumokuColorSaki[col] == HIKAKUSAKI_COLOR_1)
                        {
                            sakicolor = System.Drawing.Color.Gray;
                        }
                        else if (koumokuColorSaki[col] == HIKAKUSAKI_COLOR_2)
                        {
                            sakicolor = System.Drawing.Color.Yellow;
                        }
                        else if (koumokuColorSaki[col] == HIKAKUSAKI_COLOR_3)
                        {
                            sakicolor = System.Drawing.Color.Orange;
                        }
                        // E_COL_LIST positions choose the sheet column, so colour index col lands
                        // under the header taken from grid column col.
                        switch (col)
                        {
                            case (int)E_COL_LIST.COMMENT1:
                                xls.Cell(EXCEL_COL_MOTO_COMMENT1 + (RowNumber + rowCounter)).Attr.BackColor = motocolor;
                                break;
                            case (int)E_COL_LIST.COMMENT2:
                                xls.Cell(EXCEL_COL_MOTO_COMMENT2 + (RowNumber + rowCounter)).Attr.BackColor = motocolor;
                                break;
                            case (int)E_COL_LIST.SHITA:
                                xls.Cell(EXCEL_COL_MOTO_SHITA + (RowNumber + rowCounter)).Attr.BackColor = motocolor;
                                break;
                            case (int)E_COL_LIST.ZOKUSEI:
                                xls.Cell(EXCEL_COL_MOTO_ZOKUSEI + (RowNumber + rowCounter)).Attr.BackColor = motocolor;
                                break;
                            case (int)E_COL_LIST.BUI_NM:
                                xls.Cell(EXCEL_COL_MOTO_BUI_NM + (RowNumber + rowCounter)).Attr.BackColor = motocolor;
                                break;
                            case (int)E_COL_LIST.MEISHO:
                                xls.Cell(EXCEL_COL_MOTO_NM + (RowNumber + rowCounter)).Attr.BackColor = motocolor;
                                break;
                            case (int)E_COL_LIST.KIKAKU:
                                xls.Cell(EXCEL_COL_MOTO_KIKAKU + (RowNumber + rowCounter)).Attr.BackColor = motocolor;
                                break;
                            case (int)E_COL_LIST.SURYO:
                                xls.Cell(EXCEL_COL_MOTO_SURYO + (RowNumber + rowCounter)).Attr.BackColor = motocolor;
                                break;
                            case (int)E_COL_LIST.TANI_NM:
                                xls.Cell(EXCEL_COL_MOTO_TANI_NM + (RowNumber + rowCounter)).Attr.BackColor = motocolor;
                                break;
                            case (int)E_COL_LIST.TANKA:
                                xls.Cell(EXCEL_COL_MOTO_TANKA + (RowNumber + rowCounter)).Attr.BackColor = motocolor;
                                break;
                            case (int)E_COL_LIST.KINGAKU:
                                xls.Cell(EXCEL_COL_MOTO_KINGAKU + (RowNumber + rowCounter)).Attr.BackColor = motocolor;
                                break;
                            case (int)E_COL_LIST.BIKO:
                                xls.Cell(EXCEL_COL_MOTO_BIKO + (RowNumber + rowCounter)).Attr.BackColor = motocolor;
                                break;
                        }
                        switch (col)
                        {
                            case (int)E_COL_LIST.COMMENT1:
                                xls.Cell(EXCEL_COL_SAKI_COMMENT1 + (RowNumber + rowCounter)).Attr.BackColor = sakicolor;
                                break;
                            case (int)E_COL_LIST.COMMENT2:
                                xls.Cell(EXCEL_COL_SAKI_COMMENT2 + (RowNumber + rowCounter)).Attr.BackColor = sakicolor;
                                break;
                            case (int)E_COL_LIST.SHITA:
                                xls.Cell(EXCEL_COL_SAKI_SHITA + (RowNumber + rowCounter)).Attr.BackColor = sakicolor;
                                break;
                            case (int)E_COL_LIST.ZOKUSEI:
                                xls.Cell(EXCEL_COL_SAKI_ZOKUSEI + (RowNumber + rowCounter)).Attr.BackColor = sakicolor;
                                break;
                            case (int)E_COL_LIST.BUI_NM:
                                xls.Cell(EXCEL_COL_SAKI_BUI_NM + (RowNumber + rowCounter)).Attr.BackColor = sakicolor;
                                break;
                            case (int)E_COL_LIST.MEISHO:
                                xls.Cell(EXCEL_COL_SAKI_NM + (RowNumber + rowCounter)).Attr.BackColor = sakicolor;
                                break;
                            case (int)E_COL_LIST.KIKAKU:
                                xls.Cell(EXCEL_COL_SAKI_KIKAKU + (RowNumber + rowCounter)).Attr.BackColor = sakicolor;
                                break;
                            case (int)E_COL_LIST.SURYO:
                                xls.Cell(EXCEL_COL_SAKI_SURYO + (RowNumber + rowCounter)).Attr.BackColor = sakicolor;
                                break;
                            case (int)E_COL_LIST.TANI_NM:
                                xls.Cell(EXCEL_COL_SAKI_TANI_NM + (RowNumber + rowCounter)).Attr.BackColor = sakicolor;
                                break;
                            case (int)E_COL_LIST.TANKA:
                                xls.Cell(EXCEL_COL_SAKI_TANKA + (RowNumber + rowCounter)).Attr.BackColor = sakicolor;
                                break;
                            case (int)E_COL_LIST.KINGAKU:
                                xls.Cell(EXCEL_COL_SAKI_KINGAKU + (RowNumber + rowCounter)).Attr.BackColor = sakicolor;
                                break;
                            case (int)E_COL_LIST.BIKO:
                                xls.Cell(EXCEL_COL_SAKI_BIKO + (RowNumber + rowCounter)).Attr.BackColor = sakicolor;
                                break;
                        }
                    }
                }
                // The book is closed before the completion message is shown.
                xls.CloseBook(true);
                MessageBox.Show(Res.Message.IC010_007, Res.Display.BTN_EXPORT_EXCEL, MessageBoxButton.OK, MessageBoxImage.None);
            }
        }
        /// <summary>
        /// Moves both grids up to the nearest earlier row whose moto item is a close match or a
        /// moto row facing a blank partner. It scans from one above the active row down to row 0.
        /// Blank moto rows are skipped, and these include every row that pairs a saki-only item. If
        /// no such row exists, the selection stays where it is.
        /// </summary>
        private void beforeCompare_Click(object sender, RoutedEventArgs e)
        {
            if (moto_spread_obj.ActiveCell == null)
            {
                return;
            }
            List<VmBukenHikaku> CompareResultList = this.vmSabunHikakuMoto.ToList();
            // Example: with active row 5 the loop checks 4, 3, 2, 1 and 0, and stops at the first
            // row whose flag is 1 or 2. From row 0 the start is -1 and the loop does not run.
            int selectRow = moto_spread_obj.ActiveRowIndex - 1;
            for (int rowIdx = selectRow; rowIdx > -1; rowIdx--)
            {
                if (CompareResultList[rowIdx].hikakuKekkaFlg == HIKAKU_KEKKA_SABUN_SU_1_OR_2 || CompareResultList[rowIdx].hikakuKekkaFlg == HIKAKU_KEKKA_SABUN_SU_OVER_3)
                {
                    CellPosition SelectPosition = new CellPosition(rowIdx, 0);
                    // Setting the same CellPosition on both grids keeps the pair selected
                    // together. ShowRow with Top scrolls that row to the top of each grid.
                    this.moto_spread_obj.ActiveCellPosition = SelectPosition;
                    this.saki_spread_obj.ActiveCellPosition = SelectPosition;
                    this.moto_spread_obj.ShowRow(rowIdx, VerticalPosition.Top);
                    this.saki_spread_obj.ShowRow(rowIdx, VerticalPosition.Top);
                    return;
                }
            }
        }
        /// <summary>
        /// Mirror of beforeCompare_Click, scanning downward from the row below the active one to
        /// the last grid row, under the same flag rule.
        /// </summary>
        private void nextCompare_Click(object sender, RoutedEventArgs e)
        {
            if (moto_spread_obj.ActiveCell == null)
            {
                return;
            }
            List<VmBukenHikaku> CompareResultList = this.vmSabunHikakuMoto.ToList();
            // From the last row the start equals RowCount, so the loop does not run and nothing
            // moves.
            int selectRow = moto_spread_obj.ActiveRowIndex + 1;
            for (int rowIdx = selectRow; rowIdx < moto_spread_obj.RowCount; rowIdx++)
            {
                if (CompareResultList[rowIdx].hikakuKekkaFlg == HIKAKU_KEKKA_SABUN_SU_1_OR_2 || CompareResultList[rowIdx].hikakuKekkaFlg == HIKAKU_KEKKA_SABUN_SU_OVER_3)
                {
                    CellPosition SelectPosition = new CellPosition(rowIdx, 0);
                    this.moto_spread_obj.ActiveCellPosition = SelectPosition;
                    this.saki_spread_obj.ActiveCellPosition = SelectPosition;
                    this.moto_spread_obj.ShowRow(rowIdx, VerticalPosition.Top);
                    this.saki_spread_obj.ShowRow(rowIdx, VerticalPosition.Top);
                    return;
                }
            }
        }

        /// <summary>
        /// Mirrors scrolling onto the saki grid, using NewValue as the top row index when vertical
        /// and the left column index when horizontal. This works because both grids hold the same
        /// rows in the same order and the same twelve columns.
        /// </summary>
        private void moto_spread_obj_ScrollChanged(object sender, SpreadScrollChangedEventArgs e)
        {
            if (e.ScrollOrientation == System.Windows.Controls.Orientation.Vertical)
            {
                this.saki_spread_obj.ShowRow((int)e.NewValue, VerticalPosition.Top);
            }
            else if (e.ScrollOrientation == System.Windows.Controls.Orientation.Horizontal)
            {
                this.saki_spread_obj.ShowColumn((int)e.NewValue, HorizontalPosition.Left);
            }
        }
        /// <summary>
        /// Same mirroring in the other direction, from the saki grid onto the moto grid.
        /// </summary>
        private void saki_spread_obj_ScrollChanged(object sender, SpreadScrollChangedEventArgs e)
        {
            if (e.ScrollOrientation == System.Windows.Controls.Orientation.Vertical)
            {
                this.moto_spread_obj.ShowRow((int)e.NewValue, VerticalPosition.Top);
            }
            else if (e.ScrollOrientation == System.Windows.Controls.Orientation.Horizontal)
            {
                this.moto_spread_obj.ShowColumn((int)e.NewValue, HorizontalPosition.Left);
            }
        }


        /// <summary>
        /// Copies the active cell to the saki grid so the pair stays selected together. It is
        /// skipped while loading and when the saki grid has no rows.
        /// </summary>
        private void moto_spread_obj_CellEnter(object sender, SpreadCellEnterEventArgs e)
        {
            if (DataSetCompleteFlg == false)
            {
                return;
            }
            if (this.saki_spread_obj.RowCount < 1)
            {
                return;
            }
            this.saki_spread_obj.ActiveCellPosition = this.moto_spread_obj.ActiveCellPosition;
        }
        /// <summary>
        /// Reverse of moto_spread_obj_CellEnter, with the same loading and empty-grid checks.
        /// </summary>
        private void saki_spread_obj_CellEnter(object sender, SpreadCellEnterEventArgs e)
        {
            if (DataSetCompleteFlg == false)
            {
                return;
            }
            if (this.moto_spread_obj.RowCount < 1)
            {
                return;
            }
            this.moto_spread_obj.ActiveCellPosition = this.saki_spread_obj.ActiveCellPosition;
        }
        /// <summary>
        /// Opens the chosen row in the parent panel. The item always comes from the moto grid's
        /// selection, which the CellEnter handlers keep aligned with the saki grid.
        /// </summary>
        private async void hikakuKekka_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Ignores double-clicks outside the cell area of the grid that raised the event.
            if (!SpreadUtility.checkSpreadArea((KSpreadGrid)sender, e)) return;
            VmBukenHikaku selectVmBukenHikaku = (VmBukenHikaku)this.moto_spread_obj.SelectedItem;
            // Blank filler rows have no hikakuBukenList. In that case the nearest earlier moto row
            // that has one is used, and if none exists above, the method returns below.
            if (selectVmBukenHikaku.hikakuBukenList == null)
            {
                List<VmBukenHikaku> BukenCompareList = this.vmSabunHikakuMoto.ToList();
                int selectRow = moto_spread_obj.ActiveRowIndex - 1;
                for (int rowIdx = selectRow; rowIdx > -1; rowIdx--)
                {
                    if (BukenCompareList[rowIdx].hikakuBukenList != null)
                    {
                        selectVmBukenHikaku = BukenCompareList[rowIdx];
                        break;
                    }
                }
            }
            if (selectVmBukenHikaku.hikakuBukenList == null)
            {
                return;
            }


            // A breakdown row is sent with its parent and own UCHIWAKE_NO and DATA_KBN.UCHIWAKE. A
            // detail row is sent with its UCHIWAKE_NO, its MEISAI_NO and DATA_KBN.MEISAI. The
            // property number comes from mitPanel.BukenInfo, not from udtHikaku.
            if (selectVmBukenHikaku.hikakuBukenList.MEISAI_NO == null)
            {
                UdtBukenHikakuList dsrcUdt = new UdtBukenHikakuList();
                dsrcUdt.HIKAKUMOTO_BUKEN_NO = this.mitPanel.BukenInfo.BUKEN_NO;
                dsrcUdt.SELECTED_UCHIWAKE_OYA_NO = selectVmBukenHikaku.hikakuBukenList.OYA_UCHIWAKE_NO;
                dsrcUdt.SELECTED_UCHIWAKE_NO = selectVmBukenHikaku.hikakuBukenList.UCHIWAKE_NO;
                await this.mitPanel.ShowSabunHikakuResult(dsrcUdt, DataModel.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE, false);
            }
            else
            {
                UdtBukenHikakuList dsrcUdt = new UdtBukenHikakuList();
                dsrcUdt.HIKAKUMOTO_BUKEN_NO = this.mitPanel.BukenInfo.BUKEN_NO;
                dsrcUdt.SELECTED_UCHIWAKE_NO = selectVmBukenHikaku.hikakuBukenList.UCHIWAKE_NO;
                dsrcUdt.SELECTED_MEISAI_NO = selectVmBukenHikaku.hikakuBukenList.MEISAI_NO;
                await this.mitPanel.ShowSabunHikakuResult(dsrcUdt, DataModel.E010_MitsumoriCommon.DATA_KBN.MEISAI, false);
            }
            return;
        }

        private void close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
