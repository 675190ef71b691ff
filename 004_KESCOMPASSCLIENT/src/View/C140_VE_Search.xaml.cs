/*
 * Backs a WPF window that searches VE items through a web service, lists them in a spreadsheet
 * grid and lets the user add or remove each item with per-row buttons. On load it fetches four
 * code/name master lists one after another into the shared view model, which later turns codes in
 * result rows into display names. A search posts the filter inputs, copies the reply into new row
 * objects, attaches add and delete command objects to each row and then decorates the grid cells
 * by row position. Adding builds BCS rows through the export helper H000 and posts them with the
 * row's keys; deleting posts only the keys; both set the row's RECVFLG when the server reports
 * status 0. All seven request URLs can take their host from a HOST file, and every response body
 * passes through GetResponseObject, which appends it to a daily log file.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// VE検索画面
    /// </summary>
    public partial class C140_VE_Search : KXamRibbonWindow
    {
        #region define
        /// <summary>
        /// RECVFLG value that updateRECVFlag writes into a row after the server accepts an add
        /// request.
        /// </summary>
        private const string RECVFLG_ADD = "1";
        /// <summary>
        /// RECVFLG value that updateRECVFlag writes into a row after the server accepts a delete
        /// request.
        /// </summary>
        private const string RECVFLG_DELETE = "0";

        /// <summary>
        /// Default endpoint for the search; this field and the six below keep these values unless
        /// the constructor finds a non-empty HOST file, in which case all seven are rebuilt from
        /// the URL_ templates.
        /// </summary>
        private String REQUEST_URL_SEARCH = "http://ve-server.example/ve/api/VE_Search";
        private String REQUEST_URL_ADD = "http://ve-server.example/ve/api/VE_Add";
        private String REQUEST_URL_DELETE = "http://ve-server.example/ve/api/VE_Delete";
        private String REQUEST_URL_GET_VEFLG = "http://ve-server.example/ve/api/VE_GetMstVeFlg";
        private String REQUEST_URL_GET_SAIHI = "http://ve-server.example/ve/api/VE_GetMstSaihi";
        private String REQUEST_URL_GET_BARTER = "http://ve-server.example/ve/api/VE_GetMstBarter";
        private String REQUEST_URL_GET_SHITEN = "http://ve-server.example/ve/api/VE_GetMstShiten";

        private const string DEFAULT_REQUEST_HOST = "ve-server.example";
        /// <summary>
        /// File name looked up in the folder of the executing assembly; its content becomes the
        /// host part of all seven request URLs.
        /// </summary>
        private const string HOST_FILE_NAME = "HOST";
        /// <summary>
        /// Templates whose {0} slot receives the HOST file text as it stands, between the scheme
        /// and the /ve/api path, through String.Format in the constructor.
        /// </summary>
        private string URL_SEARCH = "http://{0}/ve/api/VE_Search";
        private string URL_ADD = "http://{0}/ve/api/VE_Add";
        private string URL_DELETE = "http://{0}/ve/api/VE_Delete";
        private string URL_GET_VEFLG = "http://{0}/ve/api/VE_GetMstVeFlg";
        private string URL_GET_SAIHI = "http://{0}/ve/api/VE_GetMstSaihi";
        private string URL_GET_BARTER = "http://{0}/ve/api/VE_GetMstBarter";
        private string URL_GET_SHITEN = "http://{0}/ve/api/VE_GetMstShiten";



        /// <summary>
        /// Operation names that createErrorLog writes in brackets after the timestamp of each trace
        /// log line.
        /// </summary>
        private enum Method
        {
            getVECDMstInf,
            getSaihiMstInf,
            getBerterMstInfo,
            getHonshitenMstInf,
            VESearchRequest,
            VEAddExecute,
            VEDeleteExecute,
        }

        /// <summary>
        /// セルの列挙
        /// </summary>
        private enum CELL_INDEX
        {
            /// <summary>
            /// The numeric values of these members are used as grid column positions (ADD_BTN is 0,
            /// DEL_BTN 1, ZUMEN_NO 8), so the member order here must match the column order of
            /// dataGrid, or buttons and tooltips land in the wrong cells.
            /// </summary>
            ADD_BTN,
            DEL_BTN,
            ZUSETSU_CD,
            EIGYO_NO,
            HONSHITEN,
            KOJI_CD,
            VE_FLG,
            ANKEN_ID,
            ZUMEN_NO,
            GEN_SEKEI,
            VE_TEIAN,
            TSUIKA_HENKO,
            KIGEN,
            TEI_KIN,
            GEN_KIN,
            BUSHO,
            TEIANSHA,
            SAIHI,
            BIKO,
            BARTER,
            CREATE_USER,
            UPDATE_USER,
        }

        /// <summary>
        /// Chooses which value updateRECVFlag writes: ADD gives RECVFLG_ADD and DELETE gives
        /// RECVFLG_DELETE.
        /// </summary>
        private enum FLGCHANGE
        {
            ADD,
            DELETE,
        }

        /// <summary>
        /// Selects which of the four master endpoints GetMstRequest posts to; each member pairs
        /// with one REQUEST_URL_GET_ field.
        /// </summary>
        private enum GET_MST_MODE
        {
            VEFLG,
            SAIHI,
            BARTER,
            SHITEN
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// データバインド専用
        /// </summary>
        private VmVeAnkenDispInfo ViewModel
        {
            // Created in the Loaded handler before the master fetches, which store their lists
            // into it; setVeSearchInfoList and setDispName read it, so it must exist before any
            // search or master fetch runs.
            get;
            set;
        }

        /// <summary>
        /// ユーザCD
        /// </summary>
        private string UserCd
        {
            // Set from the Windows login name on load and sent as InSMCD with the search, master,
            // add and delete requests.
            get;
            set;
        }

        private H000_010_DataExport H000
        {
            // Built once in the constructor from the selected item; VEAddExecute calls its
            // bcsDataCreate each time to get the rows sent with an add request.
            get;
            set;
        }

        /// <summary>
        /// 動作モード
        /// </summary>
        public int dousaMode
        {
            get;
            set;
        }

        public int dousaModeL
        {
            get;
            set;
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public C140_VE_Search(UdtIOProjectBukenInf selectBuken)
        {
            InitializeComponent();

            // The export helper is given the selected item, the value 1 and the item's
            // HAITA_MODE_KBN, and is kept for later add requests.
            H000 = new H000_010_DataExport(selectBuken, 1, selectBuken.HAITA_MODE_KBN);

            // The HOST file is looked for beside the running assembly, not in the current working
            // directory.
            string hostInfo = System.Reflection.Assembly.GetExecutingAssembly().Location;
            FileInfo hostFile = new FileInfo(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(hostInfo), HOST_FILE_NAME));
            // A missing or zero-length file leaves the default URLs untouched, so an empty file
            // cannot produce URLs with a blank host.
            if (hostFile.Exists && hostFile.Length > 0)
            {
                using (StreamReader reader = new StreamReader(hostFile.FullName))
                {
                    var str = reader.ReadToEnd();
                    // Only Environment.NewLine sequences are removed, so a file holding the host
                    // followed by a line break yields the bare host, while other spaces or a lone
                    // line feed stay in the name.
                    string hostname = str.Replace(Environment.NewLine, string.Empty);
                    // The same host string fills the {0} slot of all seven templates, so search,
                    // add, delete and the four master requests always go to one server.
                    REQUEST_URL_SEARCH = String.Format(URL_SEARCH, hostname);
                    REQUEST_URL_ADD = String.Format(URL_ADD, hostname);
                    REQUEST_URL_DELETE = String.Format(URL_DELETE, hostname);
                    REQUEST_URL_GET_VEFLG = String.Format(URL_GET_VEFLG, hostname);
                    REQUEST_URL_GET_SAIHI = String.Format(URL_GET_SAIHI, hostname);
                    REQUEST_URL_GET_BARTER = String.Format(URL_GET_BARTER, hostname);
                    REQUEST_URL_GET_SHITEN = String.Format(URL_GET_SHITEN, hostname);
                }
            }
        }
        #endregion

        #region メソッド
        #region public

        /// <summary>
        /// 画面文言を設定します。
        /// </summary>
        public override void setWindowText()
        {
            //画面タイトル
            this.Title = K_ESCOMPASS_CLIENT.Resource.Display.WIN_VE_SEARCH;
            // Each search label and its matching grid column header share one resource string
            // (zusetsu, eigyo, honshiten, koji, VE flag, saihi, barter), so changing that resource
            // renames both.
            zusetsuLabel.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_ZUSETSU_NO;
            eigyoLabel.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_EIGYO_NO;
            shitenLabel.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_HONSHITEN;
            kojiLabel.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_KOJI_CD;
            veFlgLabel.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_VECD_ADD_FLG;
            saihiLabel.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_SAIHI;
            berterLabel.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_BARTER_UMU;
            SearchButton.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_SEARCH;
            // Headers are assigned through the column fields, not by CELL_INDEX position, so
            // moving columns in the grid does not disturb this block.
            ZUSETUCD.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_ZUSETSU_NO;
            EIGYONO.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_EIGYO_NO;
            HSCD.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_HONSHITEN;
            KJCD9.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_KOJI_CD;
            VEFLG.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_VECD_ADD_FLG;
            VEID.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_ANKEN_ID;
            ZumenInfo.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_ZUMEN_NO;
            GENKEI.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_GENKEIYAKU;
            VETEIAN.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_TEIAN;
            KJADD.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_TUIKAHENKO_NAIYO;
            KETLIMIT.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_TEIANKETEI_KIGEN;
            TEISHKIN.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_TEISHUTSU_KIN;
            GENKAKIN.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_GENKA_KIN;
            BUSHO.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_TEIAN_BUSHO;
            SMJ.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_TEIANSHA;
            SAIHI.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_SAIHI;
            BIKO.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_BIKO;
            BARTER.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_BARTER_UMU;
            CRTUSER.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_CREATE_USER;
            UPDUSER.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_UPDATE_USER;
        }

        /// <summary>
        /// 本画面をロードした際のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The view model has to exist before the master fetches below, since each of them
            // stores its list into it.
            this.ViewModel = new VmVeAnkenDispInfo();
            
            // The login name must be set before the fetches, because GetMstRequest sends it as the
            // user code.
            UserCd = Environment.UserName;
            // The four master lists are fetched in sequence; each fetch catches its own errors and
            // stores at least a blank entry, so a failing server call does not stop the remaining
            // fetches or the rest of this handler.
            await this.getVECDMstInf();
            await this.getSaihiMstInf();
            await this.getBerterMstInfo();
            await this.getHonshitenMstInf();

            // The DataContext is set only after all four lists are stored, so bindings under
            // VeSearchGrid see the filled lists from the start.
            this.VeSearchGrid.DataContext = this.ViewModel;

            //列の幅を前回保存したサイズに設定
            this.setColumnWidth();

            // Search inputs and the button are switched on only here, after the master lists and
            // column widths are in place.
            zusetsuInput.IsEnabled = true;
            eigyoInput.IsEnabled = true;
            shiten.IsEnabled = true;
            kojiCDInput.IsEnabled = true;
            veCdCombo.IsEnabled = true;
            saihiCombo.IsEnabled = true;
            berterCombo.IsEnabled = true;
            SearchButton.IsEnabled = true;
        }

        /// <summary>
        /// ウィンドウが閉じる際に呼出されるハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KXamRibbonWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Column widths are written to the user settings on every close, whether or not a
            // search was made.
            this.saveColumnWidth();
        }

        /// <summary>
        /// 検索ボタンのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Search_Click(object sender, RoutedEventArgs e)
        {
            // Warnings from the input check are shown before the request is sent.
            this.isInputHarfCharCheck();
            await this.VESearchRequest();
        }

        /// <summary>
        /// 半角の入力チェック
        /// </summary>
        /// <returns></returns>
        private bool isInputHarfCharCheck()
        {
            // Each of the three text fields (zusetsu, eigyo, koji code) gets its own warning when
            // it is non-blank and fails isHarfChar; blank or whitespace-only fields are skipped,
            // so several warnings can appear in a row.
            if (!string.IsNullOrWhiteSpace(zusetsuInput.Text) && !isHarfChar(zusetsuInput.Text))
            {
                MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_ZUSETSU_NO + K_ESCOMPASS_CLIENT.Resource.Message.WC140_001,
                                        K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_SEARCH,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Warning);
            }
            if (!string.IsNullOrWhiteSpace(eigyoInput.Text) && !isHarfChar(eigyoInput.Text))
            {
                MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_EIGYO_NO + K_ESCOMPASS_CLIENT.Resource.Message.WC140_001,
                                        K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_SEARCH,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Warning);
            }
            if (!string.IsNullOrWhiteSpace(kojiCDInput.Text) && !isHarfChar(kojiCDInput.Text))
            {
                MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_KOJI_CD + K_ESCOMPASS_CLIENT.Resource.Message.WC140_001,
                                        K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_SEARCH,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Warning);
            }

            // True is returned on every path, including after warnings.
            return true;
        }

        /// <summary>
        /// 半角かチェック
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private bool isHarfChar(string str)
        {
            // Encodes with code page 932 and compares the byte count with the character count:
            // "AB12" gives 4 bytes for 4 characters and passes, while any character that encodes
            // to two bytes makes the byte count larger and the text fails.
            byte[] bytes = Encoding.GetEncoding(932).GetBytes(str);
            if (bytes.Length == str.Length)
                return true;
            else
                return false;
        }

        /// <summary>
        /// VE検索結果を画面に反映します
        /// </summary>
        /// <param name="getVal"></param>
        private void setVeSearchInfoList(IEnumerable<VmVeAnkenInfo> getVal)
        {
            // A new collection replaces the previous one on each call, so rows and commands from
            // an earlier search are dropped rather than merged.
            ObservableCollection<VmVeAnkenInfo> setAnkenInfo = new ObservableCollection<VmVeAnkenInfo>();
            foreach (var temp in getVal)
            {
                // Each incoming row is copied into a new object so the commands created below
                // refer to the object the grid shows; VEID is left-padded with zeros to at least
                // four characters ("7" becomes "0007", "12345" stays as is) and null stays null.
                var addValue = new VmVeAnkenInfo
                {
                    BARTER = temp.BARTER,
                    BIKO = temp.BIKO,
                    BUSHO = temp.BUSHO,
                    CRTUSER = temp.CRTUSER,
                    EIGYONO = temp.EIGYONO,
                    GENKAKIN = temp.GENKAKIN,
                    GENKEI = temp.GENKEI,
                    HSCD = temp.HSCD,
                    KETLIMIT = temp.KETLIMIT,
                    KJADD = temp.KJADD,
                    KJCD9 = temp.KJCD9,
                    RECVFLG = temp.RECVFLG,
                    SAIHI = temp.SAIHI,
                    SMJ = temp.SMJ,
                    TEISHKIN = temp.TEISHKIN,
                    UPDUSER = temp.UPDUSER,
                    VEFLG = temp.VEFLG,
                    VEID = temp.VEID != null ? temp.VEID.PadLeft(4, '0') : temp.VEID,
                    VETEIAN = temp.VETEIAN,
                    ZumenInfo = temp.ZumenInfo,
                    ZUSETUCD = temp.ZUSETUCD,
                };
                // Each row gets its own add and delete command, each holding that row and this
                // window.
                addValue.ADD_BTN = new Command.C140_010_VEAdd(addValue, this);
                addValue.DEL_BTN = new Command.C140_010_VEDel(addValue, this);

                setAnkenInfo.Add(addValue);
            }

            //コードとマスタリストから名称を取得
            setDispName(setAnkenInfo);

            // Display names were filled just before this, so the grid shows names instead of codes
            // from its first render.
            ViewModel.AnkenInfo = setAnkenInfo;

            // Setting ItemsSource creates one grid row per item in collection order; both loops
            // below index dataGrid.Rows by that same order, so row count and order must match the
            // collection.
            dataGrid.ItemsSource = ViewModel.AnkenInfo;

            // Cell types are set cell by cell after binding: the ADD_BTN and DEL_BTN cells of each
            // row get buttons whose Command is that row's own command object, so a click acts on
            // the row it sits in.
            int rowCnt = 0;
            foreach (VmVeAnkenInfo vmVeAnkenInfo in this.ViewModel.AnkenInfo)
            {
                ButtonCellType newAddCell = new ButtonCellType
                {
                    Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_ADD,
                    Command = vmVeAnkenInfo.ADD_BTN,
                };
                this.dataGrid.Rows[rowCnt].Cells[(int)CELL_INDEX.ADD_BTN].CellType = newAddCell;

                ButtonCellType newDelCell = new ButtonCellType
                {
                    Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_VE_DELETE,
                    Command = vmVeAnkenInfo.DEL_BTN,
                };
                // rowCnt moves to the next row only here, after both button cells of the current
                // row are set.
                this.dataGrid.Rows[rowCnt++].Cells[(int)CELL_INDEX.DEL_BTN].CellType = newDelCell;
            }
            // Second pass over the same rows, so the index starts again at the first row.
            rowCnt = 0;
            foreach (VmVeAnkenInfo vmVeAnkenInfo in ViewModel.AnkenInfo)
            {

                // Long text columns get a tooltip holding the full value; the drawing numbers are
                // joined one per line by zumenConvert.
                dataGrid.Rows[rowCnt].Cells[(int)CELL_INDEX.ZUMEN_NO].ShowCellTip = true;
                dataGrid.Rows[rowCnt].Cells[(int)CELL_INDEX.ZUMEN_NO].CellTipContent = zumenConvert(vmVeAnkenInfo.ZumenInfo.ToList());

                dataGrid.Rows[rowCnt].Cells[(int)CELL_INDEX.GEN_SEKEI].ShowCellTip = true;
                dataGrid.Rows[rowCnt].Cells[(int)CELL_INDEX.GEN_SEKEI].CellTipContent = vmVeAnkenInfo.GENKEI;

                dataGrid.Rows[rowCnt].Cells[(int)CELL_INDEX.VE_TEIAN].ShowCellTip = true;
                dataGrid.Rows[rowCnt].Cells[(int)CELL_INDEX.VE_TEIAN].CellTipContent = vmVeAnkenInfo.VETEIAN;

                dataGrid.Rows[rowCnt].Cells[(int)CELL_INDEX.TSUIKA_HENKO].ShowCellTip = true;
                // The post-increment on the last cell of the row moves the index on for the next
                // item.
                dataGrid.Rows[rowCnt++].Cells[(int)CELL_INDEX.TSUIKA_HENKO].CellTipContent = vmVeAnkenInfo.KJADD;
            }
        }

        /// <summary>
        /// 図番整形
        /// </summary>
        /// <param name="zumenData"></param>
        /// <returns></returns>
        private string zumenConvert(IList<WsVeZumenNo> zumenData)
        {
            // Returns the ZUMENNO values one per line; an empty list gives an empty string.
            string val = string.Empty;
            StringBuilder stb = new StringBuilder();
            if (zumenData.Any())
            {
                foreach (WsVeZumenNo zumen in zumenData)
                {
                    // AppendLine adds a line break after every entry, so ["A","B"] builds "A",
                    // break, "B", break before trimming.
                    stb.AppendLine(zumen.ZUMENNO);
                }
                // TrimEnd removes all trailing CR and LF characters, so the final break goes, and
                // so do the breaks of any null or empty entries at the end.
                val = stb.ToString().TrimEnd('\r', '\n');
            }

            return val;
        }

        /// <summary>
        /// コードと名称の一致から名称を取得します
        /// </summary>
        /// <param name="data"></param>
        private void setDispName(ObservableCollection<VmVeAnkenInfo> data)
        {
            // Each master list is applied only if it was loaded; for each row the first entry
            // whose CODE equals the row's code supplies NAME, and a code with no match is shown as
            // the raw code. Because each master list starts with a blank entry, an empty code maps
            // to an empty name.
            if (this.ViewModel.VeFlgMstInfo != null)
            {
                foreach (var item in data)
                {
                    DObjVeMstInfo disp = this.ViewModel.VeFlgMstInfo
                                            .Where(x => x.CODE == item.VEFLG)
                                            .FirstOrDefault();
                    // Example: with a master entry CODE "1", NAME "X", a row with VEFLG "1" gets
                    // VEFLG_DISP "X", while a row with VEFLG "9" and no such entry gets "9".
                    item.VEFLG_DISP = (disp != null) ? disp.NAME : item.VEFLG;
                }
            }

            if (this.ViewModel.SaihiMstInfo != null)
            {
                foreach (var item in data)
                {
                    DObjVeMstInfo disp = this.ViewModel.SaihiMstInfo
                                            .Where(x => x.CODE == item.SAIHI)
                                            .FirstOrDefault();
                    item.SAIHI_DISP = (disp != null) ? disp.NAME : item.SAIHI;
                }
            }

            if (this.ViewModel.BarterMstInfo != null)
            {
                foreach (var item in data)
                {
                    DObjVeMstInfo disp = this.ViewModel.BarterMstInfo
                                            .Where(x => x.CODE == item.BARTER)
                                            .FirstOrDefault();
                    item.BARTER_DISP = (disp != null) ? disp.NAME : item.BARTER;
                }
            }

            // Branch names come from SitenMstInfo, filled by getHonshitenMstInf, and are matched
            // on HSCD.
            if (this.ViewModel.SitenMstInfo != null)
            {
                foreach (var item in data)
                {
                    DObjVeMstInfo disp = this.ViewModel.SitenMstInfo
                                            .Where(x => x.CODE == item.HSCD)
                                            .FirstOrDefault();
                    item.HSCD_DISP = (disp != null) ? disp.NAME : item.HSCD;
                }
            }
        }

        /// <summary>
        /// BCSデータを新規作成し、返却します。
        /// </summary>
        /// <param name="createData"></param>
        /// <returns></returns>
        private List<WsVeBcsInfo> createBCSData(IList<DObjBcsFileWork> createData)
        {
            // Builds one WsVeBcsInfo per input row in input order; an empty input gives an empty
            // list.
            List<WsVeBcsInfo> bsInfo = new List<WsVeBcsInfo>();

            foreach (var data in createData)
            {
                List<string> stringWord = new List<string>();

                // Every text field goes through the same steps: null becomes empty, line breaks
                // are removed, CommonUtility.SplitString cuts it by the given size (32, 30, 4 or
                // 16) and only the first piece is kept, so anything after it is not sent. An empty
                // piece list gives an empty string.
                stringWord = CommonUtility.SplitString((data.MEISHO_SHITA_NM ?? string.Empty).Replace(Environment.NewLine, ""), 32);
                string MEISHO_SHITA_NM = (stringWord.Count == 0) ? string.Empty : stringWord[0];
                stringWord = CommonUtility.SplitString((data.MEISHO_UE_NM ?? string.Empty).Replace(Environment.NewLine, ""), 32);
                string MEISHO_UE_NM = (stringWord.Count == 0) ? string.Empty : stringWord[0];
                stringWord = CommonUtility.SplitString((data.SHIYO_SHITA_NM ?? string.Empty).Replace(Environment.NewLine, ""), 30);
                string SHIYO_SHITA_NM = (stringWord.Count == 0) ? string.Empty : stringWord[0];
                stringWord = CommonUtility.SplitString((data.SHIYO_UE_NM ?? string.Empty).Replace(Environment.NewLine, ""), 30);
                string SHIYO_UE_NM = (stringWord.Count == 0) ? string.Empty : stringWord[0];
                stringWord = CommonUtility.SplitString((data.KOSHO_NM ?? string.Empty).Replace(Environment.NewLine, ""), 4);
                string KOSHO_NM = (stringWord.Count == 0) ? string.Empty : stringWord[0];
                stringWord = CommonUtility.SplitString((data.KOSHO_NM_2 ?? string.Empty).Replace(Environment.NewLine, ""), 4);
                string KOSHO_NM_2 = (stringWord.Count == 0) ? string.Empty : stringWord[0];
                stringWord = CommonUtility.SplitString((data.BIKO_SHITA_NM ?? string.Empty).Replace(Environment.NewLine, ""), 16);
                string BIKO_SHITA_NM = (stringWord.Count == 0) ? string.Empty : stringWord[0];
                stringWord = CommonUtility.SplitString((data.BIKO_UE_NM ?? string.Empty).Replace(Environment.NewLine, ""), 16);
                string BIKO_UE_NM = (stringWord.Count == 0) ? string.Empty : stringWord[0];
                stringWord = CommonUtility.SplitString((data.BIKO_SHITA_NM_2 ?? string.Empty).Replace(Environment.NewLine, ""), 16);
                string BIKO_SHITA_NM_2 = (stringWord.Count == 0) ? string.Empty : stringWord[0];
                stringWord = CommonUtility.SplitString((data.BIKO_UE_NM_2 ?? string.Empty).Replace(Environment.NewLine, ""), 16);
                string BIKO_UE_NM_2 = (stringWord.Count == 0) ? string.Empty : stringWord[0];

                // Layer numbers, SO_NO, TOSHI_NO and GYOSHU_CD pass through; values without _2
                // fill the _G fields and InMEISHO1/InSHIYO1, the _2 values fill the _T fields, and
                // _SHITA_ names go to the 1 fields, _UE_ names to the 2 fields. Quantities are
                // rounded to three decimals with midpoints away from zero (1.23456 becomes 1.235),
                // null staying null; unit prices get an explicit cast to long?, which drops any
                // fraction.
                WsVeBcsInfo outputValue = new WsVeBcsInfo
                {
                    InLAYER1 = data.KAISO_NO1,
                    InLAYER2 = data.KAISO_NO2,
                    InLAYER3 = data.KAISO_NO3,
                    InLAYER4 = data.KAISO_NO4,
                    InLAYER5 = data.KAISO_NO5,
                    InLAYER6 = data.KAISO_NO6,
                    InLAYER7 = data.KAISO_NO7,
                    InCURLAYER = data.SO_NO,
                    InSEQNO = data.TOSHI_NO,
                    InGYOSHU = data.GYOSHU_CD,
                    InMEISHO1 = MEISHO_SHITA_NM,
                    InSHIYO1 = SHIYO_SHITA_NM,
                    InSURYO_G = data.SURYO_SU.HasValue ? Math.Round(data.SURYO_SU.Value, 3, MidpointRounding.AwayFromZero) : data.SURYO_SU,
                    InTANNI_G = KOSHO_NM,
                    InTANKA_G = (long?)data.TANKA_TN,
                    InBIKO1_G = BIKO_SHITA_NM,
                    InMEISHO2 = MEISHO_UE_NM,
                    InSHIYO2 = SHIYO_UE_NM,
                    InBIKO2_G = BIKO_UE_NM,
                    InSURYO_T = data.SURYO_SU_2.HasValue ? Math.Round(data.SURYO_SU_2.Value, 3, MidpointRounding.AwayFromZero) : data.SURYO_SU_2,
                    InTANNI_T = KOSHO_NM_2,
                    InTANKA_T = (long?)data.TANKA_TN_2,
                    InBIKO1_T = BIKO_SHITA_NM_2,
                    InBIKO2_T = BIKO_UE_NM_2,
                };

                bsInfo.Add(outputValue);
            }

            return bsInfo;
        }

        /// <summary>
        /// 引数の値により、追加フラグ、削除フラグを反転します。
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="inf"></param>
        private void updateRECVFlag(FLGCHANGE mode, VmVeAnkenInfo inf)
        {
            // Any mode other than ADD writes the delete value, so RECVFLG ends as either "1" or
            // "0".
            if (mode == FLGCHANGE.ADD)
                //追加
                inf.RECVFLG = RECVFLG_ADD;
            else
                //削除
                inf.RECVFLG = RECVFLG_DELETE;
        }

        /// <summary>
        /// 一覧の幅を設定します。
        /// </summary>
        private void setColumnWidth()
        {
            // The setting is a comma list of widths in column order; an entry that fails
            // int.TryParse is skipped but still uses up its position, so "120,x,80" sets column 0
            // to 120 and column 2 to 80 and leaves column 1 as it is.
            if (!string.IsNullOrWhiteSpace(Properties.Settings.Default.VE_SEARCH_WIDTH))
            {
                string[] widthList = Properties.Settings.Default.VE_SEARCH_WIDTH.Split(',');
                List<string> list = new List<string>();
                list.AddRange(widthList);
                int idx = 0;
                foreach (var item in list)
                {
                    int width;
                    if (int.TryParse(item, out width))
                    {
                        this.dataGrid.Columns[idx].Width = Convert.ToDouble(width);
                    }
                    idx++;
                }
            }
        }

        /// <summary>
        /// 一覧の幅を保存します。
        /// </summary>
        private void saveColumnWidth()
        {
            // Collects the width of each column in position order and stores them as one
            // comma-separated setting, so widths 120 and 80 become "120,80", which setColumnWidth
            // reads back on the next load.
            List<double> widthList = new List<double>();

            for (int i = 0; i < this.dataGrid.Columns.Count(); i++)
            {
                widthList.Add(this.dataGrid.Columns[i].Width);
            }

            StringBuilder stb = new StringBuilder();
            foreach (double item in widthList)
            {
                double value = item;
                stb.Append(value);
                stb.Append(",");
            }
            // Drops the comma appended after the last width.
            stb.Remove(stb.Length - 1, 1);

            Properties.Settings.Default.VE_SEARCH_WIDTH = stb.ToString();
            // Save persists the user settings so the widths carry over to the next start of the
            // application.
            Properties.Settings.Default.Save();
        }
        #endregion

        #region private

        /// <summary>
        /// VE関連付けフラグを取得するリクエスト｡
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getVECDMstInf()
        {
            // The list always begins with a blank NAME/CODE entry, so setDispName maps an empty
            // VEFLG to an empty name and the list is never empty.
            List<DObjVeMstInfo> uploadData = new List<DObjVeMstInfo>();
            uploadData.Add(new DObjVeMstInfo() { NAME = string.Empty, CODE = string.Empty });

            try
            {
                WsVeMstInfoResult AnserData = await GetMstRequest(GET_MST_MODE.VEFLG);

                // Status 0 means success; any other status shows the server's message and leaves
                // only the blank entry in the list.
                if (AnserData.status == 0)
                {
                    // A null MstInfo on success is treated as an empty master.
                    if (AnserData.MstInfo != null)
                    {
                        foreach (var item in AnserData.MstInfo)
                        {
                            uploadData.Add(new DObjVeMstInfo() { NAME = item.NAME, CODE = item.CODE });
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, AnserData.message,
                                            K_ESCOMPASS_CLIENT.Resource.Message.EC140_001,
                                            MessageBoxButton.OK,
                                            MessageBoxImage.Warning);
                }
            }
            catch (Exception)
            {
                // Errors thrown by GetMstRequest (connection, HTTP or JSON) show the generic
                // EC140_011 message; the list is still stored below.
                MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.EC140_011,
                                        K_ESCOMPASS_CLIENT.Resource.Message.EC140_001,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Warning);
            }

            // Stored on every path, so later lookups always find a non-null list.
            this.ViewModel.VeFlgMstInfo = uploadData;

            // The result is true on every path; problems surface only through the message boxes.
            return true;
        }

        /// <summary>
        /// リクエストを送る
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getSaihiMstInf()
        {
            // Same pattern as getVECDMstInf, for the saihi master, with EC140_002 as the message
            // title.
            List<DObjVeMstInfo> uploadData = new List<DObjVeMstInfo>();
            uploadData.Add(new DObjVeMstInfo() { NAME = string.Empty, CODE = string.Empty });

            try
            {
                WsVeMstInfoResult AnserData = await GetMstRequest(GET_MST_MODE.SAIHI);

                if (AnserData.status == 0)
                {
                    if (AnserData.MstInfo != null)
                    {
                        foreach (var item in AnserData.MstInfo)
                        {
                            uploadData.Add(new DObjVeMstInfo() { NAME = item.NAME, CODE = item.CODE });
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, AnserData.message,
                                            K_ESCOMPASS_CLIENT.Resource.Message.EC140_002,
                                            MessageBoxButton.OK,
                                            MessageBoxImage.Warning);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.EC140_011,
                                        K_ESCOMPASS_CLIENT.Resource.Message.EC140_002,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Warning);
            }

            // Stored even after a failure, holding only the blank entry in that case.
            this.ViewModel.SaihiMstInfo = uploadData;

            return true;
        }

        /// <summary>
        /// VEマスタのバーター有無を取得するリクエスト
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getBerterMstInfo()
        {
            // Same pattern as getVECDMstInf, for the barter master, with EC140_003 as the message
            // title.
            List<DObjVeMstInfo> uploadData = new List<DObjVeMstInfo>();
            uploadData.Add(new DObjVeMstInfo() { NAME = string.Empty, CODE = string.Empty });

            try
            {
                WsVeMstInfoResult AnserData = await GetMstRequest(GET_MST_MODE.BARTER);

                if (AnserData.status == 0)
                {
                    if (AnserData.MstInfo != null)
                    {
                        foreach (var item in AnserData.MstInfo)
                        {
                            uploadData.Add(new DObjVeMstInfo() { NAME = item.NAME, CODE = item.CODE });
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, AnserData.message,
                                            K_ESCOMPASS_CLIENT.Resource.Message.EC140_003,
                                            MessageBoxButton.OK,
                                            MessageBoxImage.Warning);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.EC140_011,
                                        K_ESCOMPASS_CLIENT.Resource.Message.EC140_003,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Warning);
            }

            // Stored even after a failure, holding only the blank entry in that case.
            this.ViewModel.BarterMstInfo = uploadData;

            return true;
        }

        /// <summary>
        /// VEマスタの本支店を取得するリクエストを送る
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getHonshitenMstInf()
        {
            // Same pattern as getVECDMstInf, for the branch master, with EC140_004 as the message
            // title; setDispName matches it on HSCD.
            List<DObjVeMstInfo> uploadData = new List<DObjVeMstInfo>();
            uploadData.Add(new DObjVeMstInfo() { NAME = string.Empty, CODE = string.Empty });

            try
            {
                WsVeMstInfoResult AnserData = await GetMstRequest(GET_MST_MODE.SHITEN);

                if (AnserData.status == 0)
                {
                    if (AnserData.MstInfo != null)
                    {
                        foreach (var item in AnserData.MstInfo)
                        {
                            uploadData.Add(new DObjVeMstInfo() { NAME = item.NAME, CODE = item.CODE });
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, AnserData.message,
                                            K_ESCOMPASS_CLIENT.Resource.Message.EC140_004,
                                            MessageBoxButton.OK,
                                            MessageBoxImage.Warning);
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.EC140_011,
                                        K_ESCOMPASS_CLIENT.Resource.Message.EC140_004,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Warning);
            }

            // Stored even after a failure, holding only the blank entry in that case.
            this.ViewModel.SitenMstInfo = uploadData;

            return true;
        }

        /// <summary>
        /// VE案件検索リクエストを送る
        /// </summary>
        /// <returns></returns>
        private async Task<bool> VESearchRequest()
        {
            // Filter values are taken as typed or selected; an unselected combo gives an empty
            // string rather than null, while text boxes pass their text unchanged.
            WsVeAnkenSearchResponse AnserData = new WsVeAnkenSearchResponse();

            //検索要求データを作成
            WsVeAnkenSearchRequest uploadData = new WsVeAnkenSearchRequest();
            uploadData.InZUSETUCD = zusetsuInput.Text;
            uploadData.InEIGYONO = eigyoInput.Text;
            uploadData.InHSCD = this.shiten.SelectedValue as string ?? string.Empty;
            uploadData.InKJCD9 = kojiCDInput.Text;
            uploadData.InVEFLG = veCdCombo.SelectedValue as string ?? string.Empty;
            uploadData.InSAIHI = saihiCombo.SelectedValue as string ?? string.Empty;
            uploadData.InBARTER = berterCombo.SelectedValue as string ?? string.Empty;
            // The user code is sent with the search as well.
            uploadData.InSMCD = UserCd;

            try
            {
                // The window is disabled and the cursor set to wait before the request; the
                // finally block restores both on success, failure status and exceptions alike.
                this.IsEnabled = false;
                Mouse.OverrideCursor = Cursors.Wait;

                VeHttpClient httpClient = VeHttpClient.Instance;
                HttpResponseMessage response = await httpClient.postAsync<WsVeAnkenSearchRequest>(null, REQUEST_URL_SEARCH, uploadData);
                // The raw body is logged and deserialized; if the reply has no d part, the access
                // below throws and the catch shows the generic message.
                AnserData = this.GetResponseObject<WsVeAnkenSearchResponse>(response);

                // On success each item is copied field by field, and setVeSearchInfoList copies it
                // again and pads VEID, so the grid always shows the padded VEID.
                if (AnserData.d.status == 0)
                {

                    List<VmVeAnkenInfo> outputData = new List<VmVeAnkenInfo>();

                    // A null AnkenInfo on success is treated as no hits and clears the grid.
                    if (AnserData.d.AnkenInfo != null)
                    {
                        foreach (var item in AnserData.d.AnkenInfo)
                        {
                            var temp = new VmVeAnkenInfo
                            {
                                ZUSETUCD = item.ZUSETUCD,
                                EIGYONO = item.EIGYONO,
                                HSCD = item.HSCD,
                                KJCD9 = item.KJCD9,
                                VEFLG = item.VEFLG,
                                VEID = item.VEID,
                                ZumenInfo = item.ZumenInfo,
                                GENKEI = item.GENKEI,
                                VETEIAN = item.VETEIAN,
                                KJADD = item.KJADD,
                                KETLIMIT = item.KETLIMIT,
                                TEISHKIN = item.TEISHKIN,
                                GENKAKIN = item.GENKAKIN,
                                BUSHO = item.BUSHO,
                                SMJ = item.SMJ,
                                SAIHI = item.SAIHI,
                                BIKO = item.BIKO,
                                BARTER = item.BARTER,
                                CRTUSER = item.CRTUSER,
                                UPDUSER = item.UPDUSER,
                                RECVFLG = item.RECVFLG,
                            };

                            outputData.Add(temp);
                        }
                    }

                    this.setVeSearchInfoList(outputData);
                }
                else
                {
                    MessageBox.Show(this, AnserData.d.message,
                                            K_ESCOMPASS_CLIENT.Resource.Message.EC140_005,
                                            MessageBoxButton.OK,
                                            MessageBoxImage.Warning);
                    // On a failure status the grid is reset with an empty list so rows from an
                    // earlier search do not stay on screen.
                    this.setVeSearchInfoList(new List<VmVeAnkenInfo>());
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.EC140_011,
                                        K_ESCOMPASS_CLIENT.Resource.Message.EC140_005,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Warning);
                // An exception also resets the grid to an empty list after the message.
                this.setVeSearchInfoList(new List<VmVeAnkenInfo>());
            }
            finally
            {
                this.IsEnabled = true;
                Mouse.OverrideCursor = null;
            }

            return true;
        }

        /// <summary>
        /// マスタリクエスト
        /// </summary>
        /// <returns></returns>
        private async Task<WsVeMstInfoResult> GetMstRequest(GET_MST_MODE mode)
        {
            // Posts the user code to the endpoint chosen by mode and returns the d part of the
            // reply; if deserialization gives null, the empty result created below is returned.
            // Exceptions from the post or the parse are not caught here and reach the calling
            // fetch's catch.
            HttpResponseMessage response;

            VeHttpClient httpClient = VeHttpClient.Instance;

            WsVeMstInfoResult AnserData = new WsVeMstInfoResult();
            WsVeGetMstResponse getData = new WsVeGetMstResponse();
            WsVeUserCd uploadData = new WsVeUserCd { InSMCD = UserCd };

            // The four cases differ only in the URL they post to.
            switch (mode)
            {
                case GET_MST_MODE.VEFLG:
                    response = await httpClient.postAsync<WsVeUserCd>(null, REQUEST_URL_GET_VEFLG, uploadData);
                    getData = this.GetResponseObject<WsVeGetMstResponse>(response);
                    break;
                case GET_MST_MODE.SAIHI:
                    response = await httpClient.postAsync<WsVeUserCd>(null, REQUEST_URL_GET_SAIHI, uploadData);
                    getData = this.GetResponseObject<WsVeGetMstResponse>(response);
                    break;
                case GET_MST_MODE.BARTER:
                    response = await httpClient.postAsync<WsVeUserCd>(null, REQUEST_URL_GET_BARTER, uploadData);
                    getData = this.GetResponseObject<WsVeGetMstResponse>(response);
                    break;
                case GET_MST_MODE.SHITEN:
                    response = await httpClient.postAsync<WsVeUserCd>(null, REQUEST_URL_GET_SHITEN, uploadData);
                    getData = this.GetResponseObject<WsVeGetMstResponse>(response);
                    break;
            };

            if (getData != null)
            {
                AnserData = getData.d;
            }

            return AnserData;
        }

        /// <summary>
        /// VE対象案件へ追加
        /// </summary>
        /// <param name="inf"></param>
        /// <returns></returns>
        public async Task<bool> VEAddExecute(VmVeAnkenInfo inf)
        {
            IList<DObjBcsFileWork> BCSdata;

            try
            {
                // Disabling happens inside the outer try, so the finally block re-enables the
                // window on every exit, including the early returns below.
                this.IsEnabled = false;
                Mouse.OverrideCursor = Cursors.Wait;

                // BCS rows are produced fresh from the export helper for each add; null or zero
                // rows stop the add with EC140_008 before any request is built.
                BCSdata = await H000.bcsDataCreate();

                if (BCSdata == null || BCSdata.Count <= 0)
                {
                    MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.EC140_008,
                                            K_ESCOMPASS_CLIENT.Resource.Message.EC140_006,
                                            MessageBoxButton.OK,
                                            MessageBoxImage.Warning);
                    return false;
                }

                try
                {
                    WsVeAddDeleteResponse outputData = new WsVeAddDeleteResponse();
                    // VEID is padded with zeros to at least four characters ("12" becomes "0012"),
                    // the same rule setVeSearchInfoList applies when filling rows.
                    WsVeAddInfo uploadData = new WsVeAddInfo
                    {
                        InHSCD = inf.HSCD,
                        InKJCD9 = inf.KJCD9,
                        InVEFLG = inf.VEFLG,
                        InVEID = inf.VEID != null ? inf.VEID.PadLeft(4, '0') : inf.VEID,
                        InSMCD = UserCd
                    };

                    try
                    {
                        //BSCデータを作成して投げる
                        List<WsVeBcsInfo> wsVeBcsInfo = this.createBCSData(BCSdata);

                        uploadData.BcsInfo = wsVeBcsInfo;

                    }
                    catch (Exception)
                    {
                        // A failure while converting the BCS rows stops the add before anything is
                        // sent.
                        MessageBox.Show(this, "パラメータ作成に失敗しました。",
                                                K_ESCOMPASS_CLIENT.Resource.Message.EC140_006,
                                                MessageBoxButton.OK,
                                                MessageBoxImage.Warning);
                        return false;
                    }

                    // The request is serialized here only to measure its UTF-8 size; anything
                    // above 2,000,000,000 bytes is refused with EC140_009 before any HTTP call.
                    string jsonStr = JsonConvert.SerializeObject(uploadData);
                    int byteCount = Encoding.GetEncoding("UTF-8").GetByteCount(jsonStr);

                    if (byteCount > 2000000000)
                    {
                        MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.EC140_009,
                                                K_ESCOMPASS_CLIENT.Resource.Message.EC140_006,
                                                MessageBoxButton.OK,
                                                MessageBoxImage.Warning);
                        return false;
                    }

                    VeHttpClient httpClient = VeHttpClient.Instance;
                    HttpResponseMessage response = await httpClient.postAsync<WsVeAddInfo>(null, REQUEST_URL_ADD, uploadData);
                    outputData = this.GetResponseObject<WsVeAddDeleteResponse>(response);

                    // Status 0 is success: the row's RECVFLG becomes "1", and
                    // InvalidateRequerySuggested makes WPF re-query CanExecute of commands so
                    // bound buttons can refresh.
                    if (outputData.d.status == 0)
                    {
                        //検索OKなら
                        this.updateRECVFlag(FLGCHANGE.ADD, inf);

                        CommandManager.InvalidateRequerySuggested();
                        MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.IC140_001,
                                                K_ESCOMPASS_CLIENT.Resource.Message.EC140_006,
                                                MessageBoxButton.OK,
                                                MessageBoxImage.Asterisk);
                    }
                    else
                    {
                        // A failure status shows the server's message and returns false; RECVFLG
                        // is left as it was.
                        MessageBox.Show(this, outputData.d.message,
                                                K_ESCOMPASS_CLIENT.Resource.Message.EC140_006,
                                                MessageBoxButton.OK,
                                                MessageBoxImage.Warning);
                        return false;
                    }
                }
                catch (Exception)
                {
                    // Errors from the post or the response parsing show the generic message;
                    // control then reaches the final return true.
                    MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.EC140_011,
                                            K_ESCOMPASS_CLIENT.Resource.Message.EC140_006,
                                            MessageBoxButton.OK,
                                            MessageBoxImage.Warning);
                }
            }
            catch (Exception)
            {
                // Errors outside the inner block, such as one thrown by bcsDataCreate, show
                // EC140_010 instead of the generic message.
                MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.EC140_010,
                                        K_ESCOMPASS_CLIENT.Resource.Message.EC140_006,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Warning);
            }
            finally
            {
                this.IsEnabled = true;
                Mouse.OverrideCursor = null;
            }

            return true;

        }

        /// <summary>
        /// Reads the body by blocking on ReadAsStringAsync, appends it to the daily outPutLog file,
        /// then deserializes it with Json.NET into the requested type.
        /// </summary>
        public Type GetResponseObject<Type>(HttpResponseMessage response)
        {
            string str = response.Content.ReadAsStringAsync().Result;
            outPutLog(str);
            return JsonConvert.DeserializeObject<Type>(str);
        }

        /// <summary>
        /// VE対象案件から削除
        /// </summary>
        /// <param name="inf"></param>
        /// <returns></returns>
        public async Task<bool> VEDeleteExecute(VmVeAnkenInfo inf)
        {
            // These two lines run before the try, unlike in VEAddExecute; the finally block still
            // restores window and cursor for every exit from the try.
            this.IsEnabled = false;
            Mouse.OverrideCursor = Cursors.Wait;

            // Carries the same keys as the add request, including the four-character VEID padding,
            // but no BCS rows.
            WsVeDeleteInfo uploadData = new WsVeDeleteInfo
            {
                InHSCD = inf.HSCD,
                InKJCD9 = inf.KJCD9,
                InVEFLG = inf.VEFLG,
                InVEID = inf.VEID != null ? inf.VEID.PadLeft(4, '0') : inf.VEID,
                InSMCD = UserCd
            };
            WsVeAddDeleteResponse outputData = new WsVeAddDeleteResponse();

            try
            {
                VeHttpClient httpClient = VeHttpClient.Instance;
                HttpResponseMessage response = await httpClient.postAsync<WsVeDeleteInfo>(null, REQUEST_URL_DELETE, uploadData);
                outputData = this.GetResponseObject<WsVeAddDeleteResponse>(response);

                // Status 0 is success: RECVFLG becomes "0" and commands are re-queried so bound
                // buttons can refresh.
                if (outputData.d.status == 0)
                {
                    //検索OKなら
                    this.updateRECVFlag(FLGCHANGE.DELETE, inf);

                    CommandManager.InvalidateRequerySuggested();
                    MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.IC140_002,
                                            K_ESCOMPASS_CLIENT.Resource.Message.EC140_007,
                                            MessageBoxButton.OK,
                                            MessageBoxImage.Asterisk);
                }
                else
                {
                    // A failure status shows the server's message and returns false without
                    // touching RECVFLG.
                    MessageBox.Show(this, outputData.d.message,
                                            K_ESCOMPASS_CLIENT.Resource.Message.EC140_007,
                                            MessageBoxButton.OK,
                                            MessageBoxImage.Warning);
                    return false;
                }

            }
            catch (Exception)
            {
                // Errors from the post or the parsing show the generic message; control then
                // reaches the final return true.
                MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.EC140_011,
                                                        K_ESCOMPASS_CLIENT.Resource.Message.EC140_007,
                                                        MessageBoxButton.OK,
                                                        MessageBoxImage.Warning);
            }
            finally
            {
                this.IsEnabled = true;
                Mouse.OverrideCursor = null;
            }

            return true;
        }
        #endregion

        #region LOG
        /// <summary>
        /// エラーログ作成
        /// </summary>
        /// <param name="method"></param>
        /// <param name="e"></param>
        private void createErrorLog(Method method, Exception e)
        {
            // The outer catch swallows every error, so writing a log line never throws back to the
            // caller.
            try
            {
                DateTime dt = DateTime.Now;

                #region　フォーマット作成
                // 保存先フォルダ作成
                string folderPath = AppDomain.CurrentDomain.BaseDirectory + "■■■VE_LOG";
                // CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory(folderPath);

                // ファイルパス作成
                string newFilePath = folderPath + "\\TraceLog" + dt.ToString("dd") + ".log";
                // Files are named by day of month only, so names repeat each month; deleting the
                // file for tomorrow's day first means that on the 14th last month's TraceLog15.log
                // is removed and the 15th starts fresh. On a month's last day the next day is 01.
                // File.Delete does not throw when the file is absent.
                string oldFilePath = folderPath + "\\TraceLog" + dt.AddDays(1).ToString("dd") + ".log";

                // 明日の日付に該当するログの削除
                File.Delete(oldFilePath);

                // ログフォーマット作成/追加
                string formatLog = dt.ToString("yyyy/MM/dd HH:mm:ss") + "\t" + "[" + method.ToString() + "]";
                // With an exception, its full ToString is followed by one tab-separated line per
                // property; null properties are written as empty text.
                if (e != null)
                {
                    formatLog += "\r\n" + e.ToString();
                    formatLog += "\r\n\te.Data\t" + (e.Data == null ? string.Empty : e.Data.ToString());
                    formatLog += "\r\n\te.HelpLink\t" + (e.HelpLink == null ? string.Empty : e.HelpLink.ToString());
                    formatLog += "\r\n\te.HResult\t" + e.HResult.ToString();
                    formatLog += "\r\n\te.InnerException\t" + (e.InnerException == null ? string.Empty : e.InnerException.ToString());
                    formatLog += "\r\n\te.Message\t" + (e.Message == null ? string.Empty : e.Message.ToString());
                    formatLog += "\r\n\te.Source\t" + (e.Source == null ? string.Empty : e.Source.ToString());
                    formatLog += "\r\n\te.StackTrace\t" + (e.StackTrace == null ? string.Empty : e.StackTrace.ToString());
                    formatLog += "\r\n\te.TargetSite\t" + (e.TargetSite == null ? string.Empty : e.TargetSite.ToString());
                }
                #endregion

                #region ファイル出力

                // The writer appends to the day's file in Shift-JIS; Close in finally releases the
                // file even when WriteLine fails.
                StreamWriter writer = null;
                try
                {
                    //書き込みファイルオープン
                    writer = new StreamWriter(newFilePath, true, Encoding.GetEncoding("Shift-JIS"));
                    //ファイルに書き込み
                    writer.WriteLine(formatLog);
                }
                catch { }
                finally
                {
                    //ファイルｸﾛｰｽﾞ
                    if (writer != null) writer.Close();
                }
                #endregion
            }
            catch { }
        }

        /// <summary>
        /// データベースからのレスポンスを保存
        /// </summary>
        /// <param name="str"></param>
        private void outPutLog(string str)
        {
            // Same daily rotation as createErrorLog but with the outPutLog prefix; each entry is a
            // timestamp line followed by the raw response text.
            try
            {
                DateTime dt = DateTime.Now;

                #region　フォーマット作成
                // 保存先フォルダ作成
                string folderPath = AppDomain.CurrentDomain.BaseDirectory + "■■■VE_LOG";
                Directory.CreateDirectory(folderPath);

                // ファイルパス作成
                string newFilePath = folderPath + "\\outPutLog" + dt.ToString("dd") + ".log";
                // Removing the file for tomorrow's day keeps one month of rotating response logs,
                // as in createErrorLog.
                string oldFilePath = folderPath + "\\outPutLog" + dt.AddDays(1).ToString("dd") + ".log";

                // 明日の日付に該当するログの削除
                File.Delete(oldFilePath);

                // ログフォーマット作成/追加
                string formatLog = dt.ToString("yyyy/MM/dd HH:mm:ss") + "\t" + "\r\n";
                // The response text is appended as received, after the timestamp line.
                formatLog += str;
                #endregion

                #region ファイル出力

                StreamWriter writer = null;
                try
                {
                    //書き込みファイルオープン
                    writer = new StreamWriter(newFilePath, true, Encoding.GetEncoding("Shift-JIS"));
                    //ファイルに書き込み
                    writer.WriteLine(formatLog);
                }
                catch { }
                finally
                {
                    //ファイルｸﾛｰｽﾞ
                    if (writer != null) writer.Close();
                }
                #endregion
            }
            catch { }
        }
        #endregion
        #endregion
    }
}
