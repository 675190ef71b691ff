/*
 * Runs a modal dialog that asks a web service to perform a bulk calculation for one BukenNo and
 * CurrentUchiwakeNo pair. On load it fills the view model from several lookups: BukenSetei
 * settings, HasuChosei code lists and details, and the category-90 general names. It then builds a
 * three-column spread of the detail rows that match the settings' WARIKAKE_HASU_CHOSEI_CD. OK
 * first queries GetHaitaInfo: a HAITA status shows the returned list in a separate window, and
 * otherwise the calculation request is posted and the dialog closes with DialogResult true. Use
 * the three-argument constructor, because only it creates the view model that every later step
 * reads.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_310_GenkaisoNebikiIkatsuKeisan.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_310_GenkaisoNebikiIkatsuKeisan : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region フィールド

        /// <summary>拝み情報</summary>
        private IEnumerable<UdtUchiwakeHaitaRet> _haitaList;
        // the view model the XAML names as a resource (x:Name on a resource gets no generated field)
        internal VmGenkaisoNebikiIkatsuKeisan vmGenkaisoNebikiIkatsuKeisan;

        #endregion

        #region プロパティ

        /// <summary>物件No</summary>
        public int? BukenNo { private get; set; }

        /// <summary>見積内訳番号</summary>
        public long? CurrentUchiwakeNo { private get; set; }

        /// <summary>変更元項目</summary>
        public int? MotoTeiTaishoSelectedValue { private get; set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public E010_310_GenkaisoNebikiIkatsuKeisan()
        {
            // InitializeComponent alone does not create the view model; only the three-argument
            // constructor assigns vmGenkaisoNebikiIkatsuKeisan, which OnLoaded, setInitialData and
            // the OK path all dereference.
            InitializeComponent();

        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        /// <param name="uchiwakeNo">見積内訳番号</param>
        /// <param name="motoKbn">変更元項目</param>
        public E010_310_GenkaisoNebikiIkatsuKeisan(int? bukenNo, long? uchiwakeNo,int? motoKbn)
            : this()
        {
            // BukenNo alone is the request body for the settings and HasuChosei lookups, and both
            // numbers go into the GetHaitaInfo query and the calculation request.
            this.BukenNo = bukenNo;
            this.CurrentUchiwakeNo = uchiwakeNo;
            this.vmGenkaisoNebikiIkatsuKeisan = new VmGenkaisoNebikiIkatsuKeisan();
            // motoKbn is stored on the view model's MotoTeiTaishoSelectedValue, which
            // genkansoNebikiCalc later sends as MotoTeiKbn; the window's own
            // MotoTeiTaishoSelectedValue property is not set here.
            this.vmGenkaisoNebikiIkatsuKeisan.MotoTeiTaishoSelectedValue = motoKbn;

        }

        #endregion

        #region 画面イベント
        /// <summary>
        /// 読込イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            // DataContext is assigned before any await, so bindings already point at the view
            // model when setInitialData fills its lists; any exception thrown while loading ends
            // in the catch below.
            try
            {
                // DataContext設定
                this.DataContext = this.vmGenkaisoNebikiIkatsuKeisan;

                // 初期データ設定
                if (!(await setInitialData()))
                {
                    // Reached when any lookup in setInitialData fails or comes back empty; the
                    // dialog closes with DialogResult false before the spread is built.
                    MessageBox.Show(this, Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.DialogResult = false;
                    this.Close();
                    return;
                }

                // スプレッドカラム作成
                createSpreadColumn();

                // スプレッド設定
                setSpreadData(this.vmGenkaisoNebikiIkatsuKeisan.BukenSeteiInf.WARIKAKE_HASU_CHOSEI_CD);

                // 割掛端数調整コードをChangedイベントに追加
                this.selectHasuChosei.SelectionChanged += this.dataType_SelectionChanged;
            }
            catch
            {

            }
        }
        #region IXamRibbonWindowImpletement

        /// <summary>
        /// ウィンドウタイトルの設定
        /// </summary>
        public override void setWindowText()
        {
            // The title goes through the view model, while group headers, labels and button
            // captions are set directly on the named controls, all from display resources.
            this.vmGenkaisoNebikiIkatsuKeisan.WindowTitle = Resource.Display.WIN_E010_310;
            this.shoriTaishoGrp.Header = Resource.Display.TXT_SHORI_TAISHO;
            this.motoTeiKbnLabel.Content = Resource.Display.TXT_COSTESTIMATE_SUBMIT_KUBUN;
            this.roundTaniGrp.Header = Resource.Display.TXT_MARUME_TANI;
            this.hasuChoseiLabel.Content = Resource.Display.TXT_HASU_CHOSEI;
            this.okButton.Content = Resource.Display.BTN_OK;
            this.cancelButton.Content = Resource.Display.BTN_CANCEL;

        }

        #endregion

        #endregion

        #region 画面データ

        /// <summary>
        /// 初期データ設定
        /// </summary>
        private async Task<bool> setInitialData()
        {
            // 物件設定取得処理
            var bukenSeteiData = await getBukenSeteiDataAsync();
            // The settings response must hold at least one BukenSetei row and one BukenSeteiDetail
            // row; only the first BukenSetei row is kept, and its WARIKAKE_HASU_CHOSEI_CD later
            // selects the spread rows and is sent with the calculation.
            if (bukenSeteiData == null || bukenSeteiData.BukenSetei == null || bukenSeteiData.BukenSeteiDetail == null || bukenSeteiData.BukenSetei.Count() == 0 || bukenSeteiData.BukenSeteiDetail.Count() == 0)
            {
                return false;
            }
            this.vmGenkaisoNebikiIkatsuKeisan.BukenSeteiInf = bukenSeteiData.BukenSetei.FirstOrDefault();
            this.vmGenkaisoNebikiIkatsuKeisan.MotoKbnList = bukenSeteiData.BukenSeteiDetail;

            // 端数調整区分リスト取得処理
            this.vmGenkaisoNebikiIkatsuKeisan.HasuChoseiKbnList = await getHasuChoseiKbnListAsync();
            // Lookups are checked in order and the first null or empty result fails the whole
            // load; a null here comes from an NG status in the fetch method.
            if (this.vmGenkaisoNebikiIkatsuKeisan.HasuChoseiKbnList == null || this.vmGenkaisoNebikiIkatsuKeisan.HasuChoseiKbnList.Count() == 0)
            {
                return false;
            }
            // 端数調整区分詳細リスト取得処理
            this.vmGenkaisoNebikiIkatsuKeisan.HasuChoseiKbnShosaiList = await getHasuKbnChoseiDetailListAsync();
            if (this.vmGenkaisoNebikiIkatsuKeisan.HasuChoseiKbnShosaiList == null || this.vmGenkaisoNebikiIkatsuKeisan.HasuChoseiKbnShosaiList.Count() == 0)
            {
                return false;
            }

            // 丸め区分コンボボックスリスト取得処理
            List<UdtHanyoNamePrm> hanyoCategoryNoList = new List<UdtHanyoNamePrm>();
            // 丸め区分
            hanyoCategoryNoList.Add(new UdtHanyoNamePrm(90));
            // Only category 90 is requested, and the Where below keeps only that category; because
            // Where is deferred, RoundKbnList is re-evaluated on each enumeration, for example
            // once per row in setSpreadData.
            var HanyoRetList = await this.getHanyoNameListAsync(hanyoCategoryNoList);
            if (HanyoRetList == null || HanyoRetList.Count() == 0)
            {
                return false;
            }
            this.vmGenkaisoNebikiIkatsuKeisan.RoundKbnList = HanyoRetList.Where(x => x.CATEGORY_NO == 90);
            // Where never returns null, so this check fails only when the response held no
            // category-90 rows.
            if (this.vmGenkaisoNebikiIkatsuKeisan.RoundKbnList == null || this.vmGenkaisoNebikiIkatsuKeisan.RoundKbnList.Count() == 0)
            {
                return false;
            }
            // True only when all four lookups returned data, so later code can use BukenSeteiInf
            // and each list without null checks.
            return true;

        }

        /// <summary>
        /// 物件設定データ取得処理
        /// </summary>
        /// <returns>物件設定データ</returns>
        private async Task<WsBukenSeteiData> getBukenSeteiDataAsync()
        {
            var httpClient = EsHttpClient.Instance;
            // BukenNo is the whole request body; EsHttpClient.Instance is shared by every call in
            // this window.
            var response = await httpClient.SendRequestAsync(this, "E010_Mitsumori.svc/GetBukenSeteiData", this.BukenNo);

            var status = ServiceUtility.GetStatus(response);
            // Unlike the HasuChosei lookups, this one succeeds only on an exact OK status, and any
            // other parsed status yields null. A status string naming no enum member makes
            // Enum.Parse throw, which reaches OnLoaded's catch.
            if ((ServiceStatusConstant.E010_GET_BUKEN_SETEI_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_BUKEN_SETEI_DATA), status) != ServiceStatusConstant.E010_GET_BUKEN_SETEI_DATA.OK)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<WsBukenSeteiData>(response);
        }



        /// <summary>
        /// 端数調整区分を取得する。
        /// </summary>
        /// <returns>端数調整区分情報</returns>
        private async Task<IEnumerable<UdtMstHasuKbn>> getHasuChoseiKbnListAsync()
        {
            var httpClient = EsHttpClient.Instance;
            string status = null;

            // 端数調整区分を取得する
            var response = await httpClient.SendRequestAsync(this, "K0B0_MstHasuChoseiKbn.svc/GetBukenHasuKbnList", this.BukenNo);
            status = ServiceUtility.GetStatus(response);

            // Only NG yields null; every other status is treated as success and the body is
            // deserialized.
            if ((ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), status) == ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.NG)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstHasuKbn>>(response);
        }

        /// <summary>
        /// 端数調整区分詳細を取得する。
        /// </summary>
        /// <returns>端数調整区分詳細情報</returns>
        private async Task<IEnumerable<UdtMstHasuKbnDetail>> getHasuKbnChoseiDetailListAsync()
        {
            var httpClient = EsHttpClient.Instance;
            string status = null;

            // 端数調整区分詳細を取得する
            var response = await httpClient.SendRequestAsync(this, "K0B0_MstHasuChoseiKbn.svc/GetBukenHasuKbnDetailList", this.BukenNo);
            status = ServiceUtility.GetStatus(response);

            // The detail lookup reuses the K0B0_GET_HASUKBN_LIST status enum, and again only NG
            // counts as failure.
            if ((ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), status) == ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.NG)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstHasuKbnDetail>>(response);
        }

        /// <summary>
        /// 汎用名称情報を取得する
        /// </summary>
        /// <param name="hanyoCategoryNoList">汎用名称区分情報</param>
        /// <returns>汎用名称情報</returns>
        protected async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IList<UdtHanyoNamePrm> hanyoCategoryNoList)
        {
            // The requested categories travel together with the option code from KengenUtility in
            // one WsHanyoMeisho body; as with the other lookups, only NG returns null.
            var wsHanyoMeishoIn = new WsHanyoMeisho();
            wsHanyoMeishoIn.HanyoMeishoList = hanyoCategoryNoList;
            wsHanyoMeishoIn.OptionCd = KengenUtility.GetOptionCode();

            var httpClient = EsHttpClient.Instance;
            var response = await httpClient.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", wsHanyoMeishoIn);
            var status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.NG)
            {
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
        }


        /// <summary>
        /// スプレッドカラム作成
        /// </summary>
        private void createSpreadColumn()
        {
            // The spread is unbound and its rows are removed before the columns are cleared and
            // rebuilt, so no existing rows stay bound to columns that are being replaced.
            this.hasuChoseiSpread.ItemsSource = null;
            this.hasuChoseiSpread.RowCount = 0;

            // ExcelModeON時のみ有効の設定を解除
            this.hasuChoseiSpread.LayoutMode = LayoutMode.NormalMode;

            this.hasuChoseiSpread.Columns.Clear();
            this.hasuChoseiSpread.FrozenColumnCount = 0;

            var columnList = this.getSpreadColumnList();
            // Columns.Add(count) appends that many blank columns, and the loop copies name,
            // binding, header, width and alignment from the template at the same index, so the
            // order in getSpreadColumnList is the display order.
            this.hasuChoseiSpread.Columns.Add(columnList.Count);

            for (int i = 0; i < columnList.Count; i++)
            {
                var targetColumn = this.hasuChoseiSpread.Columns[i];
                var sourceColumn = columnList[i];

                targetColumn.Name = sourceColumn.Name;
                targetColumn.DataField = sourceColumn.DataField;
                targetColumn.Header = sourceColumn.Header;
                targetColumn.Width = sourceColumn.Width;

                targetColumn.HorizontalAlignment = sourceColumn.HorizontalAlignment;
            }
        }

        /// <summary>
        /// スプレッドカラムリスト作成
        /// </summary>
        /// <returns>スプレッドカラムリスト</returns>
        private List<Column> getSpreadColumnList()
        {
            // vm is a throwaway instance used only so GetPropertyName can read each property name
            // from a lambda; that name serves both as column Name and as binding path. All three
            // columns are 162 wide and right-aligned for the formatted numbers.
            var vm = new VmHasuKbnDetail();
            var retList = new List<Column>();

            Column column1 = new Column();
            column1.Name = CommonUtility.GetPropertyName(() => vm.HaniMin);
            column1.DataField = new BindingDataField { Binding = new System.Windows.Data.Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => vm.HaniMin)) } };
            column1.Header = Resource.Display.TXT_HANI_MIN;
            column1.Width = 162;
            column1.HorizontalAlignment = CellHorizontalAlignment.Right;
            retList.Add(column1);

            Column column2 = new Column();
            column2.Name = CommonUtility.GetPropertyName(() => vm.HaniMax);
            column2.DataField = new BindingDataField { Binding = new System.Windows.Data.Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => vm.HaniMax)) } };
            column2.Header = Resource.Display.TXT_HANI_MAX;
            column2.Width = 162;
            column2.HorizontalAlignment = CellHorizontalAlignment.Right;
            retList.Add(column2);

            Column column3 = new Column();
            column3.Name = CommonUtility.GetPropertyName(() => vm.MarumeTani);
            column3.DataField = new BindingDataField { Binding = new System.Windows.Data.Binding { Path = new PropertyPath(CommonUtility.GetPropertyName(() => vm.MarumeTani)) } };
            column3.Width = 162;
            column3.Header = Resource.Display.TXT_MARUME_TANI;
            column3.HorizontalAlignment = CellHorizontalAlignment.Right;
            retList.Add(column3);

            return retList;
        }

        /// <summary>
        /// スプレッドの表示
        /// </summary>
        private void setSpreadData(string hasuChoseiCd)
        {
            // ItemsSource is cleared first, so the spread ends empty when no detail row matches.
            // Rows are those whose HASU_CHOSEI_CD equals the argument, in ascending DISP_NO;
            // OrderBy never returns null, so only the Count test can trigger the return.
            this.hasuChoseiSpread.ItemsSource = null;
            var sortedResult = this.vmGenkaisoNebikiIkatsuKeisan.HasuChoseiKbnShosaiList.Where(a => a.HASU_CHOSEI_CD == hasuChoseiCd).OrderBy(a => a.DISP_NO);
            if (sortedResult == null || sortedResult.Count() == 0)
            {
                return;
            }
            var vmList = new List<VmHasuKbnDetail>();
            foreach (var data in sortedResult)
            {
                // HANI_MIN, HANI_MAX and YUKO_KETA_NUM must have values, since .Value on an empty
                // nullable throws. The format groups thousands and shows up to four decimals with
                // trailing zeros dropped: 1234567.5 becomes "1,234,567.5" and 0 becomes "0".
                var HaniMin = data.HANI_MIN.Value.ToString("###,###,###,##0.####");
                var HaniMax = data.HANI_MAX.Value.ToString("###,###,###,##0.####");
                var MarumeTani = data.YUKO_KETA_NUM.Value.ToString("###,###,###,##0.####");
                // The name is looked up by matching MARUME_KBN to HANYO_MEISHO_KBN in the
                // category-90 list; with no match, FirstOrDefault gives null and MarumeName stays
                // null.
                var MarumeName = this.vmGenkaisoNebikiIkatsuKeisan.RoundKbnList.Where(a => a.HANYO_MEISHO_KBN == data.MARUME_KBN).Select(a => a.HANYO_NM).FirstOrDefault();
                var vm = new VmHasuKbnDetail();

                vm.HaniMin = HaniMin;
                vm.HaniMax = HaniMax;
                vm.MarumeTani = MarumeTani;
                vm.MarumeKbn = (int)data.MARUME_KBN;
                vm.MarumeName = MarumeName;
                vmList.Add(vm);
            }
            this.hasuChoseiSpread.ItemsSource = vmList;
        }

        #endregion

        #region 画面イベント

        /// <summary>
        /// 変更したイベント
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void dataType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The spread is rebuilt from the code held in BukenSeteiInf rather than from the event
            // arguments. The handler is attached only at the end of OnLoaded, so selection changes
            // made before then do not reach it.
            setSpreadData(this.vmGenkaisoNebikiIkatsuKeisan.BukenSeteiInf.WARIKAKE_HASU_CHOSEI_CD);

        }

        /// <summary>
        /// OKボタンイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private async void OnOKButtonClick(object sender, RoutedEventArgs e)
        {
            // The whole window is disabled while the requests run, so OK cannot be pressed twice;
            // finally re-enables it on every exit, including the early returns.
            try
            {
                // ボタンの利用を制限する
                this.IsEnabled = false;

                // The list is reset so a result from an earlier click cannot be shown again;
                // setHaitaAsync fills it only on a HAITA status.
                this._haitaList = null;
                // 拝み情報チェック
                if (!(await this.setHaitaAsync()))
                {
                    // On HAITA the returned list is shown modally, and this dialog stays open
                    // without calculating.
                    var f = new Z010_010_HaitaInfo(this._haitaList);
                    f.ShowDialog();
                    return;
                }

                // The calculation runs only after the GetHaitaInfo check passes; a false result or
                // any exception shows the same save-error message and leaves the dialog open.
                if (!(await this.genkansoNebikiCalc()))
                {
                    MessageBox.Show(this, Resource.Message.EZ999_006, Resource.Display.DLG_SAVE_RESULT, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                this.DialogResult = true;
                this.Close();
            }
            catch
            {
                MessageBox.Show(this, Resource.Message.EZ999_006, Resource.Display.DLG_SAVE_RESULT, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                this.IsEnabled = true;
            }
        }
        /// <summary>
        /// キャンセルボタンイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void OnCancelButtonClick(object sender, RoutedEventArgs e)
        {
            // Cancel closes with DialogResult false and sends no request.
            this.DialogResult = false;
            this.Close();
        }

        #endregion

        #region 拝み情報チェック

        /// <summary>
        /// 拝み情報チェック
        /// </summary>
        private async Task<bool> setHaitaAsync()
        {
            // The query is keyed by BukenNo and CurrentUchiwakeNo. Only a HAITA status returns
            // false; any other status that parses counts as passing.
            var ret = new UdtKeyBukenUchiwakePrm();
            ret.BUKEN_NO = this.BukenNo;
            ret.UCHIWAKE_NO = this.CurrentUchiwakeNo;

            var httpClient = EsHttpClient.Instance;
            var response = await httpClient.SendRequestAsync(this, "E010_Mitsumori.svc/GetHaitaInfo", ret);
            var status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E010_GET_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_HAITA_INFO), status) == ServiceStatusConstant.E010_GET_HAITA_INFO.HAITA)
            {
                // 拝み情報
                this._haitaList = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(response);
                return false;
            }

            return true;
        }

        #endregion

        #region データ登録

        /// <summary>
        /// 一括値下げ額計算処理
        /// </summary>
        /// <returns>登録に成功したか?</returns>
        private async Task<bool> genkansoNebikiCalc()
        {
            // The request carries both numbers, WARIKAKE_HASU_CHOSEI_CD from the loaded settings,
            // and the value held in the view model's MotoTeiTaishoSelectedValue. Only an OK status
            // returns the server's boolean; any other status returns false.
            var param = new WsGenkaisoIkatsuNebikiKeisan();
            param.BukenNo = this.BukenNo;
            param.UchiwakeNo = this.CurrentUchiwakeNo;
            param.HasuChoseiCd = this.vmGenkaisoNebikiIkatsuKeisan.BukenSeteiInf.WARIKAKE_HASU_CHOSEI_CD;
            param.MotoTeiKbn = this.vmGenkaisoNebikiIkatsuKeisan.MotoTeiTaishoSelectedValue;
            var httpClient = EsHttpClient.Instance;
            var response = await httpClient.SendRequestAsync(this, "E010_Mitsumori.svc/UpdateNebikiIkatsuCalc", param);
            var status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E010_GENKAISO_NEBIKI_IKATSU_CALC)Enum.Parse(typeof(ServiceStatusConstant.E010_GENKAISO_NEBIKI_IKATSU_CALC), status) == ServiceStatusConstant.E010_GENKAISO_NEBIKI_IKATSU_CALC.OK)
            {
                return ServiceUtility.GetResponseObject<Boolean>(response);
            }
            return false;
        }
        #endregion


    }
}
