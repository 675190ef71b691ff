/*
 * Maintains the UdtMstGaibuBuzaiHenkan master rows for the SEDAI_NO selected in sedaiList. Loaded
 * rows are kept unchanged as a baseline list, and deep copies of them go into an observable edit
 * list that is bound to masterSpread. A PropertyChanged handler on each edit row stamps UPDATE_CD
 * ("I" when a key field changes, "U" otherwise), fills name columns from the unit master and a
 * reference service, clears the redo stack and raises updateMasterFlg. On save, baseline rows
 * whose key no longer survives in the edit list are marked "D" and sent to the write service
 * together with every stamped edit row. Excel import replaces the whole selection by sending every
 * baseline row as "D" plus the sheet rows as "I", and export writes the baseline in the same
 * column layout plus a reference sheet. Undo and redo swap whole edit lists through the base-class
 * stacks, so after each swap the grid must be rebound and the row handler attached again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using GC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Converter;
using CommonUtility = SYMETEC_COMMON_LIB.Utility.CommonUtility;
using CellPosition = GrapeCity.Windows.SpreadGrid.CellPosition;
using CellRange = GrapeCity.Windows.SpreadGrid.CellRange;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0C0_004_GaibuBuzaiHenkanMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0C0_004_GaibuBuzaiHenkanMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {
        /// <summary>
        /// 値を格納するリスト
        /// </summary>
        public IEnumerable<UdtMstGaibuBuzaiHenkan> mstGaibuBuzaiHenkanList { get; set; }

        /// <summary>
        /// 編集用データリスト
        /// </summary>
        public ObservableCollection<UdtMstGaibuBuzaiHenkan> mstGaibuBuzaiHenkanListEdit { get; set; }

        /// <summary>
        /// 取り込むマスタ用の一時退避用データリスト
        /// </summary>
        private List<UdtMstGaibuBuzaiHenkan> importMstGaibuBuzaiHenkanList { get; set; }

        /// <summary>
        /// 単位一覧
        /// </summary>
        private IEnumerable<UdtMstTani> taniLst { get; set; }

        /// <summary>
        /// 全ての明細学習摘要
        /// </summary>
        private IEnumerable<UdtMstMeisaiGakushuTekiyo> allMeisaiGakushuTekiyoList { get; set; }

        // ロック列の背景色
        private const string LOCK_COL_COLOR = "#FFC0C0C0";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public K0C0_004_GaibuBuzaiHenkanMasterMaintenance(K000_BaseMasterMaintenance.WindowMode _mode)
            : base(17, _mode, false)
        {
            InitializeComponent();
            this.Title = Resource.MstDisplay.WIN_K0C0_004;
            // Presets the save dialog's suggested name, so an export is offered under this
            // master's file name unless the user changes it.
            this.savediag.FileName = Resource.MstFiles.FILE_MST_GAIBU_BUZAI_HENKAN;
            // The import buffer is created once here and afterwards only cleared, so
            // ImportMasterDataMain can call Clear and Add on it without a null check.
            this.importMstGaibuBuzaiHenkanList = new List<UdtMstGaibuBuzaiHenkan>();
        }

        /// <summary>
        /// [サービス]マスタデータリスト取得処理
        /// </summary>
        public override async void GetMasterData()
        {
            // Window表示時にフォーカスを当てる
            this.masterSpread.Focus();

            // The generation combo is filled only on the first load. A reload keeps the user's
            // current choice, and that choice is the SEDAI_NO sent with the list request below.
            if (sedaiList.ItemsSource == null)
            {
                await settingSedaiCombo();
            }

            // On failure, getMstGaibuBuzaiHenkan has already shown an error and closed the window,
            // and it returns null, so the rest of the load must not run.
            this.mstGaibuBuzaiHenkanList = await this.getMstGaibuBuzaiHenkan();
            if (this.mstGaibuBuzaiHenkanList == null)
            {
                return;
            }
            // The grid edits the deep copies and never the baseline. deleteMstDataShiborikomi
            // compares the two lists to find removed rows, and export and import read the
            // baseline, so the two lists must stay separate object sets.
            this.mstGaibuBuzaiHenkanListEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstGaibuBuzaiHenkan>(this.mstGaibuBuzaiHenkanList));

            // Every loaded copy gets the row handler, because UPDATE_CD stamping, the name lookups
            // and updateMasterFlg all depend on it. A row without the handler would be left out of
            // the save.
            foreach (UdtMstGaibuBuzaiHenkan mstGaibuBuzaiHenkan in this.mstGaibuBuzaiHenkanListEdit)
            {
                mstGaibuBuzaiHenkan.PropertyChanged += new PropertyChangedEventHandler(mstGaibuBuzaiHenkan_PropertyChanged);
            }
            // The active cell is captured before ItemsSource is replaced and is restored only if
            // its row still exists. For example, if row 5 was active and the reload returns 3
            // rows, the cursor falls back to (0,0).
            CellPosition _cp = masterSpread.ActiveCellPosition;
            masterSpread.ItemsSource = this.mstGaibuBuzaiHenkanListEdit;

            if (masterSpread.RowCount > _cp.Row)
            {
                masterSpread.ActiveCellPosition = _cp;
            }
            else
            {
                masterSpread.ActiveCellPosition = new CellPosition(0, 0);
            }

            // The unit list is cached once per load, and the TANI_CD branch of the row handler
            // fills TANI_NM from it without a further service call.
            var taniLst = await this.getTaniMaster();
            this.taniLst = taniLst;

            // The call stores every row in allMeisaiGakushuTekiyoList as a side effect, and
            // exportMeisaiGakushuTekiyo later filters that list. The returned success flag is only
            // held in this local.
            var meisaiGakushuTekiyoListRes = await this.getMeisaiGakushuTekiyoList();

            // This subscribes the row-added hook each time the master is loaded, not only once per
            // window.
            masterSpread.RowCollectionChanged += new EventHandler<GrapeCity.Windows.SpreadGrid.SpreadCollectionChangedEventArgs>(masterSpread_RowCollectionChanged);
        }

        /// <summary>
        /// スプレッド行数変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void masterSpread_RowCollectionChanged(object sender, GrapeCity.Windows.SpreadGrid.SpreadCollectionChangedEventArgs e)
        {
            // Only Add actions matter. The row the grid just appended is taken to be the last item
            // of the edit list.
            if (e.Action == GrapeCity.Windows.SpreadGrid.CollectionChangedAction.Add)
            {
                UdtMstGaibuBuzaiHenkan mstGaibuBuzaiHenkan = this.mstGaibuBuzaiHenkanListEdit.LastOrDefault();
                if (mstGaibuBuzaiHenkan != null)
                {
                    // Removing the handler before adding it leaves the row with a single
                    // subscription. Delegates built from the same instance method on the same
                    // target compare equal, so the removal is a no-op when the handler wasn't
                    // attached and prevents a second attachment when it was, for example when
                    // masterSpread_InitializingNewItem already wired the row.
                    mstGaibuBuzaiHenkan.PropertyChanged -= new PropertyChangedEventHandler(mstGaibuBuzaiHenkan_PropertyChanged);
                    mstGaibuBuzaiHenkan.PropertyChanged += new PropertyChangedEventHandler(mstGaibuBuzaiHenkan_PropertyChanged);
                }
            }
        }

        /// <summary>
        /// [サービス] 外部部材変換マスタ情報を取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstGaibuBuzaiHenkan>> getMstGaibuBuzaiHenkan()
        {
            IEnumerable<UdtMstGaibuBuzaiHenkan> lst;

            // One shared client instance is used for every service call in this window. Each call
            // passes the window itself as its first argument.
            EsHttpClient httpClient = EsHttpClient.Instance;

            // サービス通信 -----------------------------------------------------------------------
            HttpResponseMessage httpResponse = await httpClient.SendRequestAsync
                                            (this,
                                            "K0C0_MstGaibuBuzaiHenkan.svc/GetMstGaibuBuzaiHenkanList",
                                            (int?)(int)this.sedaiList.SelectedValue);
            //-------------------------------------------------------------------------------------


            string status = ServiceUtility.GetStatus(httpResponse);

            // The status string is converted to the service's status enum. Enum.Parse throws if
            // the string is not a member name, so only statuses the enum knows can reach the
            // comparison. An ERROR status or an empty body both take the failure path.
            if ((ServiceStatusConstant.K0C0_MST_GAIBU_BUZAI_HENKAN)Enum.Parse(
                typeof(ServiceStatusConstant.K0C0_MST_GAIBU_BUZAI_HENKAN), status) == ServiceStatusConstant.K0C0_MST_GAIBU_BUZAI_HENKAN.ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstGaibuBuzaiHenkan>>(httpResponse) == null)
            {
                // A missing master list makes the screen unusable, so the error is shown and the
                // window is closed. The null return tells GetMasterData to stop.
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return null;
            }
            else
            {
                // 成功の場合
                lst = ServiceUtility.GetResponseObject<IEnumerable<UdtMstGaibuBuzaiHenkan>>(httpResponse);
            }

            // On success, the deserialized list goes back to GetMasterData as the baseline.
            return lst;
        }

        /// <summary>
        /// [サービス] 明細学習摘要参照情報を取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstMojiNinshiki>> getNinshikiRef(IEnumerable<UdtMstMojiNinshiki> lst)
        {
            IEnumerable<UdtMstMojiNinshiki> ninshikiRefLst;   
                                                              
            // The request body is the caller's list of MEISHO_CD/TEKIYO_CD pairs. In this window
            // the row handler sends exactly one pair per call.
            var httpClient = EsHttpClient.Instance;

            // サービス通信 -----------------------------------------------------------------------
            HttpResponseMessage httpResponse = await httpClient.SendRequestAsync<IEnumerable<UdtMstMojiNinshiki>>
                                            (this,
                                            "K0A0_MstMeisaiGakushu.svc/GetMeisaiGakushuRefList",
                                            lst);
            //-------------------------------------------------------------------------------------


            string status = ServiceUtility.GetStatus(httpResponse);
            // This works like the master fetch, but it parses the reference-list status enum and
            // treats an empty body as an error too.
            if ((ServiceStatusConstant.K0A0_GET_MEISAI_NINSHIKI_REF_LIST)Enum.Parse(
                typeof(ServiceStatusConstant.K0A0_GET_MEISAI_NINSHIKI_REF_LIST), status) == ServiceStatusConstant.K0A0_GET_MEISAI_NINSHIKI_REF_LIST.ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstMojiNinshiki>>(httpResponse) == null)
            {
                // Unlike the master and unit fetches, a failed lookup only shows a message and
                // returns null. The window stays open, and the row handler then clears the three
                // name columns.
                MessageBox.Show(Resource.MstMessage.EK0A0_005, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }
            else
            {
                // 成功の場合
                ninshikiRefLst = ServiceUtility.GetResponseObject<IEnumerable<UdtMstMojiNinshiki>>(httpResponse);
            }

            // Both branches return ninshikiRefLst as it is, so the caller receives either the list
            // or null.
            if (ninshikiRefLst != null)
            {
                return ninshikiRefLst;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// [サービス] 単位マスタ情報を取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstTani>> getTaniMaster()
        {
            IEnumerable<UdtMstTani> lst;

            EsHttpClient httpClient = EsHttpClient.Instance;

            // サービス通信 -----------------------------------------------------------------------
            HttpResponseMessage httpResponse = await httpClient.SendRequestAsync
                                            (this,
                                            "K0A0_MstTani.svc/GetMstTaniList");
            //-------------------------------------------------------------------------------------


            string status = ServiceUtility.GetStatus(httpResponse);

            // A unit-list failure is handled like a master-list failure: an error dialog, the
            // window closes, and the method returns null.
            if ((ServiceStatusConstant.K0A0_MST_TANI)Enum.Parse(
                typeof(ServiceStatusConstant.K0A0_MST_TANI), status) == ServiceStatusConstant.K0A0_MST_TANI.ERROR
            || ServiceUtility.GetResponseObject<IEnumerable<UdtMstTani>>(httpResponse) == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return null;
            }
            else
            {
                // The unit rows become the lookup table for TANI_CD, whose code is matched exactly
                // and not trimmed.
                lst = ServiceUtility.GetResponseObject<IEnumerable<UdtMstTani>>(httpResponse);
            }
            return lst;
        }

        /// <summary>
        /// 全件の明細学習摘要リストを画面に保持する
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getMeisaiGakushuTekiyoList()
        {
            bool result;

            EsHttpClient httpClient = EsHttpClient.Instance;

            // サービス通信 -----------------------------------------------------------------------
            HttpResponseMessage httpResponse = await httpClient.SendRequestAsync
                                            (this,
                                            "K0A0_MstMeisaiGakushu.svc/GetMeisaiGakushuTekiyoList");
            //-------------------------------------------------------------------------------------


            string status = ServiceUtility.GetStatus(httpResponse);

            // The status is checked against the reference-tekiyo enum. An ERROR status or a null
            // body shows an EK0A0_004 message and returns false, and the window stays open.
            if ((ServiceStatusConstant.K0A0_GET_MEISAI_GAKUSHU_TEKIYO_LIST)Enum.Parse(
                typeof(ServiceStatusConstant.K0A0_GET_MEISAI_GAKUSHU_TEKIYO_LIST), status) == ServiceStatusConstant.K0A0_GET_MEISAI_GAKUSHU_TEKIYO_LIST.ERROR
            || ServiceUtility.GetResponseObject<IEnumerable<UdtMstMeisaiGakushuTekiyo>>(httpResponse) == null)
            {
                MessageBox.Show(Resource.MstMessage.EK0A0_004, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                result = false;
                return result;
            }
            else
            {
                // ToArray takes the rows into memory once, so each later filter in
                // exportMeisaiGakushuTekiyo runs over the same fixed set.
                this.allMeisaiGakushuTekiyoList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstMeisaiGakushuTekiyo>>(httpResponse).ToArray();
                result = true;
                return result;
            }
        }


        /// <summary>
        /// マスタのスプレッドの設定を行う
        /// </summary>
        public override void settingSpreadField()
        {
            // This blank instance only serves as the target of the GetPropertyName lambdas. Each
            // binding path is the property name taken from it, so renaming a property on the type
            // changes the bound column as well.
            UdtMstGaibuBuzaiHenkan udtGaibuBuzaiHenkan = new UdtMstGaibuBuzaiHenkan();

            // The mode from the constructor picks one of three column layouts. READ and WRITE bind
            // the same twelve properties in the same order. REFERENCE uses a shorter, reordered
            // layout.
            switch (myMode)
            {
                case K000_BaseMasterMaintenance.WindowMode.READ:
                    // 列セット数
                    masterSpread.ColumnCount = 12;

                    // These cell-type objects are replaced before each column is configured, so no
                    // two columns share one cell-type instance.
                    GrapeCity.Windows.SpreadGrid.TextCellType textCell = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    GrapeCity.Windows.SpreadGrid.DateTimeCellType dateCell = new GrapeCity.Windows.SpreadGrid.DateTimeCellType();
                    GrapeCity.Windows.SpreadGrid.NumberCellType numbCell = new GrapeCity.Windows.SpreadGrid.NumberCellType();
                    Binding bind;

                    // 外装システム区分
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtGaibuBuzaiHenkan.GAIBU_SYSTEM_KBN)) };
                    // Column 0 binds GAIBU_SYSTEM_KBN. In READ mode it is a locked number cell
                    // whose spin button is hidden.
                    this.masterSpread.Columns[0].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    // Each header that ends with TXT_REQUIRED_ITEM marks a field that
                    // checkKeyKomoku requires before a save: KBN, BUZAI_CD, TANI_CD, MEISHO_CD,
                    // TEKIYO_CD and SURYO_KANSAN_RT.
                    this.masterSpread.Columns[0].Header = Resource.MstDisplay.TXT_GAIBU_SYSTEM_KBN + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[0].Width = 120;
                    numbCell = new GrapeCity.Windows.SpreadGrid.NumberCellType();

                    GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet numbFs0 = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet();
                    numbCell.FieldSet = numbFs0;
                    numbCell.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hide;

                    this.masterSpread.Columns[0].CellType = numbCell;
                    this.masterSpread.Columns[0].Locked = true;

                    // 外装システム部材CD
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtGaibuBuzaiHenkan.GAIBU_SYSTEM_BUZAI_CD)) };
                    this.masterSpread.Columns[1].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[1].Header = Resource.MstDisplay.TXT_GAIBU_SYSTEM_BUZAI_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[1].Width = 120;
                    textCell = new GrapeCity.Windows.SpreadGrid.TextCellType();

                    this.masterSpread.Columns[1].CellType = textCell;
                    // In READ mode both key columns are locked, so the user cannot re-key a row.
                    // Changing a key is what stamps a row "I" in the handler.
                    this.masterSpread.Columns[1].Locked = true;

                    // 単位CD
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtGaibuBuzaiHenkan.TANI_CD)) };
                    this.masterSpread.Columns[2].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[2].Header = Resource.MstDisplay.TXT_TANI_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[2].Width = 120;
                    textCell = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    // TANI_CD is limited to 3 bytes with the "9Aa" input format and the IME off.
                    // This byte limit matches the Shift_JIS byte check that ImportMasterDataMain
                    // applies to the same field.
                    textCell.MaxLength = 3;
                    textCell.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                    textCell.IsInputMethodEnabled = true;
                    textCell.Format = "9Aa";
                    textCell.ImeState = InputMethodState.Off;

                    // In READ mode, TANI_CD, MEISHO_CD, TEKIYO_CD and the conversion rate are the
                    // columns left unlocked.
                    masterSpread.Columns[2].CellType = textCell;

                    // 単位
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtGaibuBuzaiHenkan.TANI_NM)) };
                    this.masterSpread.Columns[3].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[3].Header = Resource.MstDisplay.TXT_TANI;
                    this.masterSpread.Columns[3].Width = 120;
                    textCell = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    textCell.MaxLength = 1024;
                    textCell.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                    textCell.IsInputMethodEnabled = true;
                    textCell.ImeState = InputMethodState.Off;

                    this.masterSpread.Columns[3].CellType = textCell;
                    // The unit name comes from the unit master in the handler, not from typing, so
                    // the column is locked and shaded.
                    this.masterSpread.Columns[3].Locked = true;

                    // LOCK_COL_COLOR is parsed into one brush here, and all the locked lookup
                    // columns in this layout share it.
                    SolidColorBrush mySolidColorBrush5 = new SolidColorBrush((Color)new ColorConverter().ConvertFrom(LOCK_COL_COLOR));

                    this.masterSpread.Columns[3].Background = mySolidColorBrush5;
                    // The medium black right border after the unit name separates the unit pair
                    // from the MEISHO/TEKIYO columns that follow.
                    this.masterSpread.Columns[3].BorderRight = new GrapeCity.Windows.SpreadGrid.BorderLine(System.Windows.Media.Colors.Black, GrapeCity.Windows.SpreadGrid.BorderLineStyle.Medium);

                    // 名称CD
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtGaibuBuzaiHenkan.MEISHO_CD)) };
                    this.masterSpread.Columns[4].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[4].Header = Resource.MstDisplay.TXT_MEISHO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[4].Width = 120;
                    textCell = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    // MEISHO_CD is limited to 11 bytes and TEKIYO_CD to 36 bytes. The import
                    // applies the same limits as Shift_JIS byte counts, so a value that fits in
                    // the grid also passes the import check.
                    textCell.MaxLength = 11;
                    textCell.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                    textCell.IsInputMethodEnabled = true;
                    textCell.Format = "9Aa";
                    textCell.ImeState = InputMethodState.Off;

                    this.masterSpread.Columns[4].CellType = textCell;

                    // 摘要CD
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtGaibuBuzaiHenkan.TEKIYO_CD)) };
                    this.masterSpread.Columns[5].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[5].Header = Resource.MstDisplay.TXT_TEKIYO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[5].Width = 120;
                    textCell = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    textCell.MaxLength = 36;
                    textCell.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                    textCell.IsInputMethodEnabled = true;
                    textCell.Format = "9Aa";
                    textCell.ImeState = InputMethodState.Off;

                    this.masterSpread.Columns[5].CellType = textCell;

                    // 名称
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtGaibuBuzaiHenkan.MEISHO_NM)) };
                    this.masterSpread.Columns[6].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[6].Header = Resource.Display.TXT_MEISHO;
                    this.masterSpread.Columns[6].Width = 120;
                    textCell = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    textCell.MaxLength = 1024;
                    textCell.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                    textCell.IsInputMethodEnabled = true;
                    textCell.ImeState = InputMethodState.Off;

                    this.masterSpread.Columns[6].CellType = textCell;
                    // The columns for MEISHO_NM, TEKIYO_NM and TANI_NM_2 are locked and shaded,
                    // because the handler fills all three from one reference lookup keyed on
                    // MEISHO_CD and TEKIYO_CD.
                    this.masterSpread.Columns[6].Locked = true;
                    this.masterSpread.Columns[6].Background = mySolidColorBrush5;

                    // 摘要
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtGaibuBuzaiHenkan.TEKIYO_NM)) };
                    this.masterSpread.Columns[7].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[7].Header = Resource.Display.TXT_TEKIYO;
                    this.masterSpread.Columns[7].Width = 120;
                    textCell = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    textCell.MaxLength = 1024;
                    textCell.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                    textCell.IsInputMethodEnabled = true;
                    textCell.Format = "9Aa";
                    textCell.ImeState = InputMethodState.Off;

                    this.masterSpread.Columns[7].CellType = textCell;
                    this.masterSpread.Columns[7].Locked = true;
                    this.masterSpread.Columns[7].Background = mySolidColorBrush5;

                    // 単位 2
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtGaibuBuzaiHenkan.TANI_NM_2)) };
                    this.masterSpread.Columns[8].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[8].Header = Resource.MstDisplay.TXT_TANI;
                    this.masterSpread.Columns[8].Width = 120;
                    textCell = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    textCell.MaxLength = 1024;
                    textCell.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                    textCell.IsInputMethodEnabled = true;
                    textCell.Format = "9Aa";
                    textCell.ImeState = InputMethodState.Off;

                    this.masterSpread.Columns[8].CellType = textCell;
                    this.masterSpread.Columns[8].Locked = true;
                    this.masterSpread.Columns[8].Background = mySolidColorBrush5;

                    // 数量換算率
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<decimal?>(() => udtGaibuBuzaiHenkan.SURYO_KANSAN_RT)), Converter = new PercentConverter() };
                    // The rate column binds SURYO_KANSAN_RT through PercentConverter. The cell
                    // itself is bounded to ±9999.99 and edits and shows two decimals with a
                    // thousands separator.
                    this.masterSpread.Columns[9].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[9].Header = Resource.MstDisplay.TXT_SURYO_KANSAN_RT+ Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[9].Width = 120;
                    numbCell = new GrapeCity.Windows.SpreadGrid.NumberCellType();
                    numbCell.MaxValue = 9999.99M;
                    numbCell.MinValue = -9999.99M;
                    numbCell.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,");
                    numbCell.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                    numbCell.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hide;

                    this.masterSpread.Columns[9].CellType = numbCell;

                    // 登録者
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtGaibuBuzaiHenkan.UPDATE_CD)) };
                    this.masterSpread.Columns[10].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[10].Width = 100;
                    // UPDATE_CD and SEDAI_NO are bound but hidden. They are carried with each row
                    // for the save, and the user never edits them.
                    this.masterSpread.Columns[10].IsVisible = false;

                    // 世代番号
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtGaibuBuzaiHenkan.SEDAI_NO)) };
                    this.masterSpread.Columns[11].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[11].Width = 100;
                    this.masterSpread.Columns[11].IsVisible = false;

                    break;

                // WRITE mode uses the same column order as READ mode. The difference is that both
                // key columns can be edited here.
                case K000_BaseMasterMaintenance.WindowMode.WRITE:
                    // 列セット数
                    masterSpread.ColumnCount = 12;

                    textCell = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    dateCell = new GrapeCity.Windows.SpreadGrid.DateTimeCellType();
                    numbCell = new GrapeCity.Windows.SpreadGrid.NumberCellType();

                    // 外装システム区分
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtGaibuBuzaiHenkan.GAIBU_SYSTEM_KBN)) };
                    this.masterSpread.Columns[0].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[0].Header = Resource.MstDisplay.TXT_GAIBU_SYSTEM_KBN + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[0].Width = 120;
                    // In WRITE mode, KBN is a text cell with input format "9" rather than a number
                    // cell, even though the bound property is an int?.
                    textCell = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    textCell.Format = "9";
                    this.masterSpread.Columns[0].CellType = textCell;

                    // 外装システム部材CD
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtGaibuBuzaiHenkan.GAIBU_SYSTEM_BUZAI_CD)) };
                    this.masterSpread.Columns[1].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[1].Header = Resource.MstDisplay.TXT_GAIBU_SYSTEM_BUZAI_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[1].Width = 120;
                    textCell = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    // GAIBU_SYSTEM_BUZAI_CD allows 512 characters, counted in characters rather
                    // than bytes. The import applies the same rule with a string Length check.
                    textCell.MaxLength = 512;
                    textCell.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Char;

                    this.masterSpread.Columns[1].CellType = textCell;

                    // 単位CD
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtGaibuBuzaiHenkan.TANI_CD)) };
                    this.masterSpread.Columns[2].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[2].Header = Resource.MstDisplay.TXT_TANI_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[2].Width = 120;
                    textCell = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    textCell.MaxLength = 3;
                    textCell.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                    textCell.IsInputMethodEnabled = true;
                    textCell.Format = "9Aa";
                    textCell.ImeState = InputMethodState.Off;

                    this.masterSpread.Columns[2].CellType = textCell;

                    // 単位
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtGaibuBuzaiHenkan.TANI_NM)) };
                    this.masterSpread.Columns[3].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[3].Header = Resource.MstDisplay.TXT_TANI;
                    this.masterSpread.Columns[3].Width = 120;
                    textCell = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    textCell.MaxLength = 1024;
                    textCell.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                    textCell.IsInputMethodEnabled = true;
                    textCell.ImeState = InputMethodState.Off;

                    this.masterSpread.Columns[3].CellType = textCell;
                    this.masterSpread.Columns[3].Locked = true;

                    SolidColorBrush mySolidColorBrush6 = new SolidColorBrush((Color)new ColorConverter().ConvertFrom(LOCK_COL_COLOR));

                    this.masterSpread.Columns[3].Background = mySolidColorBrush6;
                    this.masterSpread.Columns[3].BorderRight = new GrapeCity.Windows.SpreadGrid.BorderLine(System.Windows.Media.Colors.Black, GrapeCity.Windows.SpreadGrid.BorderLineStyle.Medium);

                    // 名称CD
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtGaibuBuzaiHenkan.MEISHO_CD)) };
                    this.masterSpread.Columns[4].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[4].Header = Resource.MstDisplay.TXT_MEISHO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[4].Width = 120;
                    textCell = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    textCell.MaxLength = 11;
                    textCell.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                    textCell.IsInputMethodEnabled = true;
                    textCell.Format = "9Aa";
                    textCell.ImeState = InputMethodState.Off;

                    this.masterSpread.Columns[4].CellType = textCell;

                    // 摘要CD
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtGaibuBuzaiHenkan.TEKIYO_CD)) };
                    this.masterSpread.Columns[5].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[5].Header = Resource.MstDisplay.TXT_TEKIYO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[5].Width = 120;
                    textCell = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    textCell.MaxLength = 36;
                    textCell.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                    textCell.IsInputMethodEnabled = true;
                    textCell.Format = "9Aa";
                    textCell.ImeState = InputMethodState.Off;

                    this.masterSpread.Columns[5].CellType = textCell;

                    // 名称
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtGaibuBuzaiHenkan.MEISHO_NM)) };
                    this.masterSpread.Columns[6].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[6].Header = Resource.Display.TXT_MEISHO;
                    this.masterSpread.Columns[6].Width = 120;
                    textCell = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    textCell.MaxLength = 1024;
                    textCell.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                    textCell.IsInputMethodEnabled = true;
                    textCell.ImeState = InputMethodState.Off;

                    this.masterSpread.Columns[6].CellType = textCell;
                    this.masterSpread.Columns[6].Locked = true;
                    this.masterSpread.Columns[6].Background = mySolidColorBrush6;

                    // 摘要
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtGaibuBuzaiHenkan.TEKIYO_NM)) };
                    this.masterSpread.Columns[7].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[7].Header = Resource.Display.TXT_TEKIYO;
                    this.masterSpread.Columns[7].Width = 120;
                    textCell = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    textCell.MaxLength = 1024;
                    textCell.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                    textCell.IsInputMethodEnabled = true;
                    textCell.Format = "9Aa";
                    textCell.ImeState = InputMethodState.Off;

                    this.masterSpread.Columns[7].CellType = textCell;
                    this.masterSpread.Columns[7].Locked = true;
                    this.masterSpread.Columns[7].Background = mySolidColorBrush6;

                    // 単位 2
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtGaibuBuzaiHenkan.TANI_NM_2)) };
                    this.masterSpread.Columns[8].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[8].Header = Resource.MstDisplay.TXT_TANI;
                    this.masterSpread.Columns[8].Width = 120;
                    textCell = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    textCell.MaxLength = 1024;
                    textCell.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                    textCell.IsInputMethodEnabled = true;
                    textCell.Format = "9Aa";
                    textCell.ImeState = InputMethodState.Off;

                    this.masterSpread.Columns[8].CellType = textCell;
                    this.masterSpread.Columns[8].Locked = true;
                    this.masterSpread.Columns[8].Background = mySolidColorBrush6;

                    // 数量換算率
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<decimal?>(() => udtGaibuBuzaiHenkan.SURYO_KANSAN_RT)), Converter = new PercentConverter() };
                    this.masterSpread.Columns[9].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[9].Header = Resource.MstDisplay.TXT_SURYO_KANSAN_RT + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[9].Width = 120;
                    numbCell = new GrapeCity.Windows.SpreadGrid.NumberCellType();
                    numbCell.MaxValue = 9999.99M;
                    numbCell.MinValue = -9999.99M;
                    numbCell.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,");
                    numbCell.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                    numbCell.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hide;

                    this.masterSpread.Columns[9].CellType = numbCell;

                    // 登録者
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtGaibuBuzaiHenkan.UPDATE_CD)) };
                    this.masterSpread.Columns[10].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[10].Width = 100;
                    this.masterSpread.Columns[10].IsVisible = false;

                    // 世代番号
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtGaibuBuzaiHenkan.SEDAI_NO)) };
                    this.masterSpread.Columns[11].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[11].Width = 100;
                    this.masterSpread.Columns[11].IsVisible = false;

                    break;

                // REFERENCE mode locks every column and binds eight properties in a different
                // order: KBN, BUZAI_CD, MEISHO_CD, TEKIYO_CD, TANI_CD, rate, and then the hidden
                // UPDATE_CD and SEDAI_NO. Only columns 0 to 7 are set up in this branch.
                case K000_BaseMasterMaintenance.WindowMode.REFERENCE:
                    // 列セット数
                    masterSpread.ColumnCount = 12;

                    textCell = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    dateCell = new GrapeCity.Windows.SpreadGrid.DateTimeCellType();
                    numbCell = new GrapeCity.Windows.SpreadGrid.NumberCellType();

                    // 外装システム区分
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtGaibuBuzaiHenkan.GAIBU_SYSTEM_KBN)) };
                    this.masterSpread.Columns[0].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[0].Header = Resource.MstDisplay.TXT_GAIBU_SYSTEM_KBN + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[0].Width = 120;
                    // The KBN number cell here keeps a default field set, unlike the READ layout,
                    // which assigns an explicit NumberFieldSet.
                    numbCell = new GrapeCity.Windows.SpreadGrid.NumberCellType();
                    numbCell.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hide;

                    masterSpread.Columns[0].CellType = numbCell;
                    this.masterSpread.Columns[0].Locked = true;

                    // 外装システム部材CD
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtGaibuBuzaiHenkan.GAIBU_SYSTEM_BUZAI_CD)) };
                    this.masterSpread.Columns[1].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[1].Header = Resource.MstDisplay.TXT_GAIBU_SYSTEM_BUZAI_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[1].Width = 120;
                    textCell = new GrapeCity.Windows.SpreadGrid.TextCellType();

                    this.masterSpread.Columns[1].CellType = textCell;
                    this.masterSpread.Columns[1].Locked = true;

                    // 名称CD
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtGaibuBuzaiHenkan.MEISHO_CD)) };
                    this.masterSpread.Columns[2].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[2].Header = Resource.MstDisplay.TXT_MEISHO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[2].Width = 120;
                    textCell = new GrapeCity.Windows.SpreadGrid.TextCellType();

                    this.masterSpread.Columns[2].CellType = textCell;
                    this.masterSpread.Columns[2].Locked = true;

                    // 摘要CD
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtGaibuBuzaiHenkan.TEKIYO_CD)) };
                    this.masterSpread.Columns[3].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[3].Header = Resource.MstDisplay.TXT_TEKIYO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[3].Width = 120;
                    textCell = new GrapeCity.Windows.SpreadGrid.TextCellType();

                    this.masterSpread.Columns[3].CellType = textCell;
                    this.masterSpread.Columns[3].Locked = true;


                    // 単位CD
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtGaibuBuzaiHenkan.TANI_CD)) };
                    this.masterSpread.Columns[4].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[4].Header = Resource.MstDisplay.TXT_TANI_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[4].Width = 120;
                    textCell = new GrapeCity.Windows.SpreadGrid.TextCellType();

                    this.masterSpread.Columns[4].CellType = textCell;
                    this.masterSpread.Columns[4].Locked = true;

                    // 数量換算率
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<decimal?>(() => udtGaibuBuzaiHenkan.SURYO_KANSAN_RT)), Converter = new PercentConverter() };
                    // The rate keeps the same converter, bounds and format as in the other two
                    // modes, so its value appears the same way in all three layouts.
                    this.masterSpread.Columns[5].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[5].Header = Resource.MstDisplay.TXT_SURYO_KANSAN_RT + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    this.masterSpread.Columns[5].Width = 120;
                    numbCell = new GrapeCity.Windows.SpreadGrid.NumberCellType();
                    numbCell.MaxValue = 9999.99M;
                    numbCell.MinValue = -9999.99M;
                    numbCell.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,");
                    numbCell.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                    numbCell.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Hide;

                    this.masterSpread.Columns[5].CellType = numbCell;
                    this.masterSpread.Columns[5].Locked = true;

                    // 登録者
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<string>(() => udtGaibuBuzaiHenkan.UPDATE_CD)) };
                    this.masterSpread.Columns[6].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[6].Width = 100;
                    this.masterSpread.Columns[6].IsVisible = false;

                    // 世代番号
                    bind = new Binding { Path = new PropertyPath(CommonUtility.GetPropertyName<int?>(() => udtGaibuBuzaiHenkan.SEDAI_NO)) };
                    this.masterSpread.Columns[7].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField { Binding = bind };
                    this.masterSpread.Columns[7].Width = 100;
                    this.masterSpread.Columns[7].IsVisible = false;

                    break;
            }
        }

        /// <summary>
        /// 検索ボタン押下処理
        /// </summary>
        public override void SearchMasterData()
        {
            // The search works directly on the grid through the base-class helper and does not
            // touch the edit list.
            searchSpread(this.masterSpread);
        }

        /// <summary>
        /// 更新チェック
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> UpdateMasterData()
        {
            // The save runs in a fixed order: the required-field check, the duplicate-key check,
            // the delete detection, then collecting the changed rows, then the write. Any failed
            // check returns false before the write service is called.
            bool result = false;

            // 必須チェック
            int? iCHikeKomokuCount = this.checkKeyKomoku();

            // Any row with a missing required field blocks the whole save. For example, one added
            // row with KBN 1 but an empty TANI_CD gives a count of 1 and shows EK000_001.
            if (iCHikeKomokuCount > 0 && iCHikeKomokuCount != null)
            {
                MessageBox.Show(Resource.MstMessage.EK000_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return result;
            }

            // 入力チェック
            UdtMstGaibuBuzaiHenkan udtKey = this.primaryCheck(mstGaibuBuzaiHenkanListEdit);
            // A non-null result means that two edit rows share KBN and a trimmed BUZAI_CD.
            if (udtKey != null)
            {
                MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_GAIBU_SYSTEM_KBN_BUZAI_CD), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                // The grid jumps to the first row whose trimmed BUZAI_CD equals the duplicate's
                // code. KBN is not compared here, so the selected row can have a different KBN.
                this.masterSpread.SelectedItem = this.mstGaibuBuzaiHenkanListEdit.FirstOrDefault(ii => udtKey.GAIBU_SYSTEM_BUZAI_CD.Trim() == ii.GAIBU_SYSTEM_BUZAI_CD.Trim());
                // A one-row range starting at the now-active row is selected, so that the user
                // sees the row that clashes.
                masterSpread.Select(new GrapeCity.Windows.SpreadGrid.CellRange(masterSpread.ActiveRowIndex, -1, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.Single);
                return result;
            }

            // 全削除、一部削除の絞り込みデータ取得
            IEnumerable<UdtMstGaibuBuzaiHenkan> updateDataList = this.updateMstDataShiborikomi(this.deleteMstDataShiborikomi());


            // With no deleted and no stamped rows, nothing is sent. refreshMasterFlg is called and
            // the method returns false without showing an error.
            if (updateDataList.Count() == 0)
            {
                this.refreshMasterFlg();
                return false;
            }

            // 更新範囲が存在する場合
            if (!(await this.writeMstData(updateDataList)))
            {
                // The write reports only success or failure, so any server-side rejection appears
                // as the same EK000_002 message.
                MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // True means the service accepted the batch. This method does not reload the lists;
            // that is left to the caller.
            return true;
        }

        /// <summary>
        /// The rows are grouped by KBN and by BUZAI_CD with spaces trimmed, and the first group
        /// holding more than one row is reported. For example, (1,"AB ") and (1,"AB") fall into one
        /// group of 2, while (1,"AB") and (2,"AB") do not clash. BUZAI_CD must not be null here,
        /// because Trim is called on it.
        /// </summary>
        private UdtMstGaibuBuzaiHenkan primaryCheck(IEnumerable<UdtMstGaibuBuzaiHenkan> mstData)
        {
            var lstt = from aa in mstData
                       group aa by new
                       {
                           aa.GAIBU_SYSTEM_KBN,
                           GAIBU_SYSTEM_BUZAI_CD = aa.GAIBU_SYSTEM_BUZAI_CD.Trim(),
                       } into item
                       select new
                       {
                           item.Key,
                           Num = item.Count()
                       };

            foreach (var x in lstt)
            {
                if (x.Num > 1)
                {
                    // Only the two key fields are filled in the returned object. Callers use it
                    // for the error message and for locating the row, not as a real row.
                    return new UdtMstGaibuBuzaiHenkan
                    {
                        GAIBU_SYSTEM_KBN = x.Key.GAIBU_SYSTEM_KBN,
                        GAIBU_SYSTEM_BUZAI_CD = x.Key.GAIBU_SYSTEM_BUZAI_CD.Trim(),
                    };
                }
            }
            // Null means every key is unique, including when the input is empty.
            return null;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        private int? checkKeyKomoku()
        {
            // This counts rows with a null KBN or rate, or with a null or empty BUZAI_CD,
            // MEISHO_CD, TEKIYO_CD or TANI_CD. New rows start with empty strings, so they fail
            // this check until every field has been filled in.
            return this.mstGaibuBuzaiHenkanListEdit.Where(mstData => mstData.GAIBU_SYSTEM_KBN == null ||
                                                                     string.IsNullOrEmpty(mstData.GAIBU_SYSTEM_BUZAI_CD) ||
                                                                     string.IsNullOrEmpty(mstData.MEISHO_CD) ||
                                                                     string.IsNullOrEmpty(mstData.TEKIYO_CD) ||
                                                                     string.IsNullOrEmpty(mstData.TANI_CD) ||
                                                                     mstData.SURYO_KANSAN_RT == null).Count();
        }

        /// <summary>
        /// 全削除データを絞り込む
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtMstGaibuBuzaiHenkan> deleteMstDataShiborikomi()
        {
            // A baseline row survives only if some edit row has the same KBN and the same
            // untrimmed BUZAI_CD and is not stamped "I"; every other baseline row is treated as
            // deleted. For example, if (1,"B") is re-typed in the grid, the edit row becomes "I",
            // so the baseline (1,"B") is still deleted and a fresh insert is sent alongside it.
            // The result is sorted by KBN and then by BUZAI_CD.
            var delLst = from delData in this.mstGaibuBuzaiHenkanList
                         where !(from data in this.mstGaibuBuzaiHenkanList
                                 from mstDataEdit in this.mstGaibuBuzaiHenkanListEdit
                                 select new { mstData = data, mstDataEdit = mstDataEdit })
                                .Where(a => a.mstData.GAIBU_SYSTEM_KBN == a.mstDataEdit.GAIBU_SYSTEM_KBN && a.mstData.GAIBU_SYSTEM_BUZAI_CD == a.mstDataEdit.GAIBU_SYSTEM_BUZAI_CD && a.mstDataEdit.UPDATE_CD != "I")
                                .Select(a => a.mstData)
                                .Contains(delData)
                         orderby delData.GAIBU_SYSTEM_KBN ascending, delData.GAIBU_SYSTEM_BUZAI_CD ascending
                         select delData;

            // This loop runs the deferred query once and stamps the baseline objects "D". The
            // query is not materialized, and callers that enumerate it again get the same rows,
            // because the filter never reads the baseline's own UPDATE_CD.
            foreach (var del in delLst)
            {
                del.UPDATE_CD = "D";
            }
            return delLst;
        }

        /// <summary>
        /// 一部削除データを絞り込む
        /// </summary>
        /// <param name="enumerable"></param>
        /// <returns></returns>
        private IEnumerable<UdtMstGaibuBuzaiHenkan> updateMstDataShiborikomi(IEnumerable<UdtMstGaibuBuzaiHenkan> enumerable)
        {
            // Every edit row with a non-empty UPDATE_CD ("I" or "U") is sent, sorted by key. Rows
            // left untouched since loading carry no stamp and are skipped.
            var updLst = from mstData in this.mstGaibuBuzaiHenkanListEdit
                         where !string.IsNullOrEmpty(mstData.UPDATE_CD)
                         orderby mstData.GAIBU_SYSTEM_KBN ascending, mstData.GAIBU_SYSTEM_BUZAI_CD ascending
                         select mstData;

            if (enumerable.Count() > 0)
            {
                // The deletes are appended after the inserts and updates, with repeats removed by
                // the type's default equality.
                return updLst.Union(enumerable);
            }
            return updLst;
        }

        /// <summary>
        /// 値の書き込み
        /// </summary>
        /// <param name="updateDataList"></param>
        /// <returns></returns>
        private async Task<bool> writeMstData(IEnumerable<UdtMstGaibuBuzaiHenkan> updateDataList)
        {
            // The combined batch of "I", "U" and "D" rows goes to the write service in a single
            // request.
            EsHttpClient httpClient = EsHttpClient.Instance;

            // サービス通信 -----------------------------------------------------------------------
            HttpResponseMessage httpResponse = await httpClient.SendRequestAsync
                                (this,
                                "K0C0_MstGaibuBuzaiHenkan.svc/WriteMstGaibuBuzaiHenkan",
                                updateDataList);
            //-------------------------------------------------------------------------------------


            string status = ServiceUtility.GetStatus(httpResponse);
            // Only an ERROR status counts as failure, and a non-empty response body is not
            // required. A status string that is not a member of the enum makes Enum.Parse throw
            // instead of returning false.
            if ((ServiceStatusConstant.K0C0_MST_GAIBU_BUZAI_HENKAN)Enum.Parse(
                typeof(ServiceStatusConstant.K0C0_MST_GAIBU_BUZAI_HENKAN), status) == ServiceStatusConstant.K0C0_MST_GAIBU_BUZAI_HENKAN.ERROR)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Inserts blank "I" rows. When the grid's new-row line is active, the rows are appended at
        /// the end; otherwise they are inserted at the selected row, as many as each selected range
        /// holds. The first selected range is used as the reference for choosing the anchor row.
        /// </summary>
        public override void AddRowMasterSpread()
        {
            CellRange range = masterSpread.SelectedRanges[0];

            foreach (CellRange cr in masterSpread.SelectedRanges)
            {
                // On the new-row line, the row count of the first range decides how many blank
                // rows are appended, and the method returns at once, so any further ranges are
                // ignored.
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    // 新規行選択時
                    for (int i = 0; i < cr.RowCount; i++)
                    {
                        // The fields are set before the handler is attached, so these assignments
                        // do not re-stamp UPDATE_CD and do not raise updateMasterFlg. The empty
                        // strings keep checkKeyKomoku failing until the user fills in the row.
                        UdtMstGaibuBuzaiHenkan mstData = new UdtMstGaibuBuzaiHenkan();

                        mstData.UPDATE_CD = "I";
                        // Each new row takes the SEDAI_NO currently selected, so rows added under
                        // one selection are saved under that value.
                        mstData.SEDAI_NO = (int)this.sedaiList.SelectedValue;

                        mstData.GAIBU_SYSTEM_KBN = default(int?);
                        mstData.GAIBU_SYSTEM_BUZAI_CD = string.Empty;
                        mstData.MEISHO_CD = string.Empty;
                        mstData.TEKIYO_CD = string.Empty;
                        mstData.TANI_CD = string.Empty;
                        mstData.SURYO_KANSAN_RT = default(decimal?);

                        mstData.PropertyChanged += mstGaibuBuzaiHenkan_PropertyChanged;
                        this.mstGaibuBuzaiHenkanListEdit.Add(mstData);
                    }
                    return;
                }
                else
                {
                    // For the first range the anchor is its own top row; for each later range it
                    // is the row just below that range's top row. Selecting the anchor makes
                    // SelectedItem the row before which the blanks are inserted.
                    if (cr == range)
                    {
                        masterSpread.Select(new GrapeCity.Windows.SpreadGrid.CellRange(cr.Row, -1, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.Single);
                    }
                    else
                    {
                        masterSpread.Select(new GrapeCity.Windows.SpreadGrid.CellRange(cr.Row + 1, -1, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.Single);
                    }

                    // 選択行のIndexを取得
                    int index = this.mstGaibuBuzaiHenkanListEdit.IndexOf((UdtMstGaibuBuzaiHenkan)masterSpread.SelectedItem);

                    // The index is computed once per range and every blank is inserted at that
                    // same position. Each insert pushes the previous ones down, so a range of 3
                    // rows at index 4 leaves the new rows at indexes 4 to 6 and the anchor row at
                    // 7.
                    for (int i = 0; i < cr.RowCount; i++)
                    {
                        UdtMstGaibuBuzaiHenkan mstData = new UdtMstGaibuBuzaiHenkan();

                        mstData.UPDATE_CD = "I";
                        mstData.SEDAI_NO = (int)this.sedaiList.SelectedValue;
                        mstData.GAIBU_SYSTEM_KBN = default(int?);
                        mstData.GAIBU_SYSTEM_BUZAI_CD = string.Empty;
                        mstData.MEISHO_CD = string.Empty;
                        mstData.TEKIYO_CD = string.Empty;
                        mstData.TANI_CD = string.Empty;
                        mstData.SURYO_KANSAN_RT = default(decimal?);
                        mstData.PropertyChanged += mstGaibuBuzaiHenkan_PropertyChanged;
                        this.mstGaibuBuzaiHenkanListEdit.Insert(index, mstData);
                    }
                }
            }
        }

        /// <summary>
        /// [GUI]アンドゥボタン押下処理
        /// </summary>
        public override void UndoMasterData()
        {
            // Nothing happens when the undo stack is empty. Otherwise the current edit list is
            // pushed for redo before the earlier list is popped, so a redo can restore it.
            if (this.UndoList.Count > 0)
            {
                this.MyRedoPush(this.mstGaibuBuzaiHenkanListEdit);
                // The popped list replaces the edit list object itself, so every later check and
                // save works on the restored snapshot.
                this.mstGaibuBuzaiHenkanListEdit = (ObservableCollection<UdtMstGaibuBuzaiHenkan>)this.MyUndoPop();
                // The handler is attached to every restored row, so edits to them keep stamping
                // UPDATE_CD and raising updateMasterFlg.
                foreach (UdtMstGaibuBuzaiHenkan mstGaibuBuzaiHenkan in this.mstGaibuBuzaiHenkanListEdit)
                {
                    mstGaibuBuzaiHenkan.PropertyChanged += new PropertyChangedEventHandler(mstGaibuBuzaiHenkan_PropertyChanged);
                }

                // The grid is rebound to the restored list with the same keep-or-reset cursor rule
                // used at load time.
                CellPosition _cp = masterSpread.ActiveCellPosition;
                masterSpread.ItemsSource = this.mstGaibuBuzaiHenkanListEdit;
                if (masterSpread.RowCount > _cp.Row)
                {
                    masterSpread.ActiveCellPosition = _cp;
                }
                else
                {
                    masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                // When the last undo step has been used, both undo buttons are disabled. The
                // pending-changes flag is cleared only if the base-class undoFlg is false.
                if (this.UndoList.Count == 0)
                {
                    this.quickUndo.IsEnabled = false;
                    this.undo.IsEnabled = false;
                    if (this.undoFlg == false)
                    {
                        this.updateMasterFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// [GUI]リドゥボタン押下処理
        /// </summary>
        public override void RedoMasterData()
        {
            // A redo first saves the current list on the undo stack through MakingUndoList and
            // then swaps in the redo snapshot, so undo and redo stay symmetric.
            if (this.RedoList.Count > 0)
            {
                this.MakingUndoList();
                this.mstGaibuBuzaiHenkanListEdit = (ObservableCollection<UdtMstGaibuBuzaiHenkan>)this.MyRedoPop();
                foreach (UdtMstGaibuBuzaiHenkan mstGaibuBuzaiHenkan in this.mstGaibuBuzaiHenkanListEdit)
                {
                    mstGaibuBuzaiHenkan.PropertyChanged += new PropertyChangedEventHandler(mstGaibuBuzaiHenkan_PropertyChanged);
                }

                CellPosition _cp = masterSpread.ActiveCellPosition;
                masterSpread.ItemsSource = this.mstGaibuBuzaiHenkanListEdit;
                if (masterSpread.RowCount > _cp.Row)
                {
                    masterSpread.ActiveCellPosition = _cp;
                }
                else
                {
                    masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                // With the redo stack empty, both redo buttons are disabled. A restored redo state
                // always counts as an unsaved change.
                if (this.RedoList.Count == 0)
                {
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// Excelファイルからのマスター取込
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> ImportMasterDataMain()
        {
            // Leftover rows from an earlier aborted import are dropped, so only this workbook's
            // rows are collected.
            this.importMstGaibuBuzaiHenkanList.Clear();

            // The working location is prepared under TEMPLATE_PATH for this master's file. The
            // workbook is copied to excelForPrint and then read from there.
            this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_GAIBU_BUZAI_HENKAN);
            // The chosen file is opened as a stream and held until the finally block disposes of
            // it, on every return path.
            Stream stream = this.opendiag.OpenFile();
            try
            {
                // File.Copy without overwrite throws if excelForPrint already exists, so the
                // working path must be free before the import starts.
                File.Copy(this.opendiag.FileName, this.excelForPrint.FullName);

                this.excelCreator.OpenBook(this.excelForPrint.FullName, string.Empty);
                // Only the first sheet is read. The reference sheet that exportMeisaiGakushuTekiyo
                // writes as sheet 1 is ignored.
                this.excelCreator.SheetNo = 0;

                // Shift_JIS byte counts enforce the same byte limits as the grid's Byte-unit
                // columns, where a full-width character counts as 2 bytes. For example, 6
                // full-width characters in MEISHO_CD make 12 bytes, which is over the limit of 11.
                Encoding encoding = Encoding.GetEncoding("Shift_JIS");

                string message = null;

                decimal outValue = 0;
                int inputKbnNo = 0;

                // Row 0 is the header row written by ExportMasterDataMain, so data is read from
                // row 1 through maxArea.Y inclusive.
                var maxArea = this.excelCreator.GetMaxArea();

                for (int row = 1; maxArea.Y >= row; row++)
                {
                    // Each sheet row becomes a new "I" row for the selected SEDAI_NO, because the
                    // import sends a full replacement rather than a merge.
                    UdtMstGaibuBuzaiHenkan mstData = new UdtMstGaibuBuzaiHenkan();
                    mstData.UPDATE_CD = "I";
                    mstData.SEDAI_NO = (int)this.sedaiList.SelectedValue;

                    // 外装システム区分
                    if (int.TryParse(this.excelCreator.Pos(1, row).Str, out inputKbnNo))
                    {
                        mstData.GAIBU_SYSTEM_KBN = inputKbnNo;
                        if (mstData.GAIBU_SYSTEM_KBN == null)
                        {
                            message = string.Format(Resource.MstMessage.EK000_003, row, Resource.MstDisplay.TXT_GAIBU_SYSTEM_KBN);
                            MessageBox.Show(message);
                            this.importMstGaibuBuzaiHenkanList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        // Every validation failure follows the same pattern: a message with the
                        // row number and field name, then the buffer is cleared and the method
                        // returns false, so a partly read workbook is never written.
                        message = string.Format(Resource.MstMessage.EK000_003, row, Resource.MstDisplay.TXT_GAIBU_SYSTEM_KBN);
                        MessageBox.Show(message);
                        this.importMstGaibuBuzaiHenkanList.Clear();
                        return false;
                    }



                    // 外装システム部材CD
                    mstData.GAIBU_SYSTEM_BUZAI_CD = Convert.ToString(this.excelCreator.Pos(2, row).Value);
                    // BUZAI_CD is checked by character count (at most 512), matching the Char unit
                    // of the WRITE-mode column, while the other code columns are checked in bytes.
                    if (mstData.GAIBU_SYSTEM_BUZAI_CD.Length > 512)
                    {
                        message = string.Format(Resource.MstMessage.EK000_003, row, Resource.MstDisplay.TXT_GAIBU_SYSTEM_BUZAI_CD);
                        MessageBox.Show(message);
                        this.importMstGaibuBuzaiHenkanList.Clear();
                        return false;
                    }

                    // 名称CD
                    mstData.MEISHO_CD = Convert.ToString(this.excelCreator.Pos(5, row).Value);
                    if (encoding.GetByteCount(mstData.MEISHO_CD) > 11)
                    {
                        message = string.Format(Resource.MstMessage.EK000_003, row, Resource.MstDisplay.TXT_MEISHO_CD);
                        MessageBox.Show(message);
                        this.importMstGaibuBuzaiHenkanList.Clear();
                        return false;
                    }

                    // 摘要CD
                    mstData.TEKIYO_CD = Convert.ToString(this.excelCreator.Pos(6, row).Value);
                    if (encoding.GetByteCount(mstData.TEKIYO_CD) > 36)
                    {
                        message = string.Format(Resource.MstMessage.EK000_003, row, Resource.MstDisplay.TXT_TEKIYO_CD);
                        MessageBox.Show(message);
                        this.importMstGaibuBuzaiHenkanList.Clear();
                        return false;
                    }

                    // 単位CD

                    mstData.TANI_CD = Convert.ToString(this.excelCreator.Pos(3, row).Value);

                    // TANI_CD may be at most 3 Shift_JIS bytes, matching the grid column. Its
                    // value is not checked against the unit master here.
                    if (encoding.GetByteCount(mstData.TANI_CD) > 3)
                    {
                        message = string.Format(Resource.MstMessage.EK000_003, row, Resource.MstDisplay.TXT_TANI_CD);
                        MessageBox.Show(message);
                        this.importMstGaibuBuzaiHenkanList.Clear();
                        return false;
                    }


                    // 数量換算率
                    if (decimal.TryParse(this.excelCreator.Pos(10, row).Str, out outValue))
                    {
                        mstData.SURYO_KANSAN_RT = outValue;
                        if (mstData.SURYO_KANSAN_RT == null)
                        {
                            message = string.Format(Resource.MstMessage.EK000_003, row, Resource.MstDisplay.TXT_SURYO_KANSAN_RT);
                            MessageBox.Show(message);
                            this.importMstGaibuBuzaiHenkanList.Clear();
                            return false;
                        }
                        if (outValue > 99.9999M || outValue < -99.9999M)
                        {
                            message = string.Format(Resource.MstMessage.EK000_003, row, Resource.MstDisplay.TXT_SURYO_KANSAN_RT);
                            MessageBox.Show(message);
                            this.importMstGaibuBuzaiHenkanList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        message = string.Format(Resource.MstMessage.EK000_003, row, Resource.MstDisplay.TXT_SURYO_KANSAN_RT);
                        MessageBox.Show(message);
                        this.importMstGaibuBuzaiHenkanList.Clear();
                        return false;
                    }
                    // A row is added to the buffer only after all its checks have passed.
                    this.importMstGaibuBuzaiHenkanList.Add(mstData);
                }

                // Duplicate keys inside the workbook are rejected with the same trimmed KBN and
                // BUZAI_CD grouping the grid save uses. The message names the first clashing KBN
                // and code.
                var objcheck = this.primaryCheck(this.importMstGaibuBuzaiHenkanList);
                if (objcheck != null)
                {
                    string skEnCcd = Resource.MstMessage.EK000_006 + Resource.MstDisplay.TXT_GAIBU_SYSTEM_KBN + Resource.Display.TXT_SPACE + objcheck.GAIBU_SYSTEM_KBN + Resource.MstDisplay.TXT_GAIBU_SYSTEM_BUZAI_CD + Resource.Display.TXT_SPACE + objcheck.GAIBU_SYSTEM_BUZAI_CD;
                    MessageBox.Show(skEnCcd, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.importMstGaibuBuzaiHenkanList.Clear();
                    return false;
                }

                // Every baseline row is stamped "D", so the write removes all existing rows for
                // this selection and inserts the imported ones in their place. Unsaved edits in
                // the grid are not part of this batch.
                foreach (UdtMstGaibuBuzaiHenkan udt in this.mstGaibuBuzaiHenkanList)
                {
                    udt.UPDATE_CD = "D";
                }

                // The batch is the baseline deletes followed by the imported inserts, with repeats
                // removed by the type's default equality.
                IEnumerable<UdtMstGaibuBuzaiHenkan> updateDataList = this.mstGaibuBuzaiHenkanList.Union(this.importMstGaibuBuzaiHenkanList);

                // A failed write returns false without a message of its own; any message is left
                // to the caller.
                if (!(await this.writeMstData(updateDataList)))
                {
                    return false;
                }
            }
            finally
            {
                // The stream from OpenFile is disposed on every path, including the early returns
                // after validation messages.
                stream.Dispose();
            }
            return true;
        }

        /// <summary>
        /// Writes the baseline list, not the edit list, so unsaved grid edits are not exported. The
        /// columns match the positions ImportMasterDataMain reads, so an exported file can be
        /// imported again.
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_GAIBU_BUZAI_HENKAN);

            // The workbook is created at excelForPrint's path in the 2007 format. The main sheet
            // is named here, and the reference sheet is added afterwards.
            this.excelCreator.CreateBook(excelForPrint.FullName, 3, JalvoRia.ExcelCreator.xlsxVersion.Excel2007);
            int row = 0;
            this.excelCreator.SheetName = Resource.MstFiles.SHEET_MST_GAIBU_BUZAI_HENKAN;
            // The header occupies row 0. Columns 0 to 16 hold the row number, the key and code
            // fields with their looked-up names, the rate and the audit fields.
            this.excelCreator.Pos(0, row).Str = Resource.MstDisplay.TXT_NO;
            this.excelCreator.Pos(1, row).Str = Resource.MstDisplay.TXT_GAIBU_SYSTEM_KBN;
            this.excelCreator.Pos(2, row).Str = Resource.MstDisplay.TXT_GAIBU_SYSTEM_BUZAI_CD;
            this.excelCreator.Pos(3, row).Str = Resource.MstDisplay.TXT_TANI_CD;
            this.excelCreator.Pos(4, row).Str = Resource.MstDisplay.TXT_TANI;

            this.excelCreator.Pos(5, row).Str = Resource.MstDisplay.TXT_MEISHO_CD;
            this.excelCreator.Pos(6, row).Str = Resource.MstDisplay.TXT_TEKIYO_CD;
            this.excelCreator.Pos(7, row).Str = Resource.Display.TXT_MEISHO;
            this.excelCreator.Pos(8, row).Str = Resource.Display.TXT_TEKIYO;
            this.excelCreator.Pos(9, row).Str = Resource.MstDisplay.TXT_TANI;
            this.excelCreator.Pos(10, row).Str = Resource.MstDisplay.TXT_SURYO_KANSAN_RT;
            this.excelCreator.Pos(11, row).Str = Resource.MstDisplay.TXT_CREATE_LOGIN_ID;
            this.excelCreator.Pos(12, row).Str = Resource.MstDisplay.TXT_CREATE_DT;
            this.excelCreator.Pos(13, row).Str = Resource.MstDisplay.TXT_CREATE_PG;
            this.excelCreator.Pos(14, row).Str = Resource.MstDisplay.TXT_UPDATE_LOGIN_ID;
            this.excelCreator.Pos(15, row).Str = Resource.MstDisplay.TXT_UPDATE_DT;
            this.excelCreator.Pos(16, row).Str = Resource.MstDisplay.TXT_UPDATE_PG;

            row++;

            foreach (UdtMstGaibuBuzaiHenkan mstData in this.mstGaibuBuzaiHenkanList)
            {
                // Column 0 holds a running number starting at 1. It is the sheet row index, not a
                // stored field, and the import skips it.
                this.excelCreator.Pos(0, row).Value = row;
                this.excelCreator.Pos(1, row).Value = mstData.GAIBU_SYSTEM_KBN;
                this.excelCreator.Pos(2, row).Str = mstData.GAIBU_SYSTEM_BUZAI_CD;
                this.excelCreator.Pos(3, row).Str = mstData.TANI_CD;
                this.excelCreator.Pos(4, row).Str = mstData.TANI_NM;
                this.excelCreator.Pos(5, row).Str = mstData.MEISHO_CD;
                this.excelCreator.Pos(6, row).Str = mstData.TEKIYO_CD;
                this.excelCreator.Pos(7, row).Str = mstData.MEISHO_NM;
                this.excelCreator.Pos(8, row).Str = mstData.TEKIYO_NM;

                this.excelCreator.Pos(9, row).Str = mstData.TANI_NM_2;
                // The rate is written as text. A null rate gives an empty string, which the import
                // then rejects, since it requires a parsable decimal.
                this.excelCreator.Pos(10, row).Value = mstData.SURYO_KANSAN_RT.ToString();
                this.excelCreator.Pos(11, row).Str = mstData.CREATE_LOGIN_ID;
                this.excelCreator.Pos(12, row).Value = mstData.CREATE_DT.ToString();
                this.excelCreator.Pos(13, row).Str = mstData.CREATE_PG;
                this.excelCreator.Pos(14, row).Str = mstData.UPDATE_LOGIN_ID;
                this.excelCreator.Pos(15, row).Value = mstData.UPDATE_DT.ToString();
                this.excelCreator.Pos(16, row).Str = mstData.UPDATE_PG;
                row++;
            }

            // The reference sheet is written after the main sheet, while the same workbook is
            // still open.
            this.exportMeisaiGakushuTekiyo();

            return true;
        }

        /// <summary>
        /// Runs when the user starts a row on the grid's new-row line. The undo snapshot is taken
        /// before the row is initialized, so an undo returns to the list without this row.
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            this.MakingUndoList();

            UdtMstGaibuBuzaiHenkan mstGaibuBuzaiHenkan = (UdtMstGaibuBuzaiHenkan)e.NewItem;
            // The new row gets the current SEDAI_NO, an "I" stamp and empty key and code fields.
            // These values are set before the handler is attached, so they do not trigger the
            // stamping logic.
            mstGaibuBuzaiHenkan.SEDAI_NO = (int)this.sedaiList.SelectedValue;
            mstGaibuBuzaiHenkan.UPDATE_CD = "I";
            mstGaibuBuzaiHenkan.GAIBU_SYSTEM_KBN = default(int?);
            mstGaibuBuzaiHenkan.GAIBU_SYSTEM_BUZAI_CD = string.Empty;
            mstGaibuBuzaiHenkan.MEISHO_CD = string.Empty;
            mstGaibuBuzaiHenkan.TEKIYO_CD = string.Empty;
            mstGaibuBuzaiHenkan.TANI_CD = string.Empty;
            mstGaibuBuzaiHenkan.SURYO_KANSAN_RT = default(decimal?);
            mstGaibuBuzaiHenkan.PropertyChanged += new PropertyChangedEventHandler(mstGaibuBuzaiHenkan_PropertyChanged);

            // A new row counts as an unsaved change even before anything is typed into it.
            updateMasterFlg = true;
        }

        /// <summary>
        /// Runs for every property change on an edit row. A change to UPDATE_CD is ignored so that
        /// the handler's own stamping does not recurse. A KBN or BUZAI_CD change stamps "I", which
        /// makes the save treat the row as new and delete the baseline row under the old key. Any
        /// other change stamps "U" unless the row is already "I", so a new row stays an insert
        /// after further edits.
        /// </summary>
        private async void mstGaibuBuzaiHenkan_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // 編集種別自体の変更時は処理しない
            if (e.PropertyName == CommonUtility.GetPropertyName<string>(() => ((UdtMstGaibuBuzaiHenkan)sender).UPDATE_CD))
            {
                return;
            }

            // 編集種別の設定
            if (e.PropertyName == CommonUtility.GetPropertyName<int?>(() => ((UdtMstGaibuBuzaiHenkan)sender).GAIBU_SYSTEM_KBN) ||
                e.PropertyName == CommonUtility.GetPropertyName<string>(() => ((UdtMstGaibuBuzaiHenkan)sender).GAIBU_SYSTEM_BUZAI_CD))
            {
                ((UdtMstGaibuBuzaiHenkan)sender).UPDATE_CD = "I";
            }
            else if (((UdtMstGaibuBuzaiHenkan)sender).UPDATE_CD != "I")
            {
                ((UdtMstGaibuBuzaiHenkan)sender).UPDATE_CD = "U";
            }


            // A change to MEISHO_CD or TEKIYO_CD refreshes the three name columns from the
            // reference service.
            if (e.PropertyName == CommonUtility.GetPropertyName<string>(() => ((UdtMstGaibuBuzaiHenkan)sender).MEISHO_CD) ||
                e.PropertyName == CommonUtility.GetPropertyName<string>(() => ((UdtMstGaibuBuzaiHenkan)sender).TEKIYO_CD))
            {

                var udt = (UdtMstGaibuBuzaiHenkan)sender;
                // The handler is detached while the async lookup runs and the names are written.
                // Otherwise each name assignment would re-enter here. While it is detached, other
                // changes to this row are not stamped.
                udt.PropertyChanged -= this.mstGaibuBuzaiHenkan_PropertyChanged;

                // 名称CDと摘要CDが共に入力済みだったら名称を取得
                if (!string.IsNullOrEmpty(udt.MEISHO_CD) && !string.IsNullOrEmpty(udt.TEKIYO_CD))
                {
                    var lstt = new UdtMstMojiNinshiki
                    {
                        MEISHO_CD = udt.MEISHO_CD,
                        TEKIYO_CD = udt.TEKIYO_CD,
                    };
                    var lstcommon = new List<UdtMstMojiNinshiki>();
                    lstcommon.Add(lstt);

                    // Only one code pair is sent, so only the first returned element is used.
                    IEnumerable<UdtMstMojiNinshiki> resLst = await this.getNinshikiRef(lstcommon);

                    if (resLst != null && resLst.Count() > 0)
                    {
                        // TEI_NM goes into MEISHO_NM, TEI_TEKIYO_NM into TEKIYO_NM, and the
                        // reference row's TANI_NM into TANI_NM_2. The row's own TANI_NM is left
                        // alone.
                        udt.MEISHO_NM = resLst.ElementAt(0).TEI_NM;
                        udt.TEKIYO_NM = resLst.ElementAt(0).TEI_TEKIYO_NM;
                        udt.TANI_NM_2 = resLst.ElementAt(0).TANI_NM;
                    }
                    else
                    {
                        // No match, or a failed lookup that returned null, blanks all three names,
                        // so stale names from the earlier code pair do not remain.
                        udt.MEISHO_NM = string.Empty;
                        udt.TEKIYO_NM = string.Empty;
                        udt.TANI_NM_2 = string.Empty;
                    }
                }
                else
                {
                    udt.MEISHO_NM = string.Empty;
                    udt.TEKIYO_NM = string.Empty;
                    udt.TANI_NM_2 = string.Empty;
                }
                // The handler is re-attached once the names have been written, so later edits to
                // this row are stamped again.
                udt.PropertyChanged += this.mstGaibuBuzaiHenkan_PropertyChanged;
            }

            else if (e.PropertyName == CommonUtility.GetPropertyName<string>(() => ((UdtMstGaibuBuzaiHenkan)sender).TANI_CD))
            {
                // A TANI_CD change looks up its name in the cached unit list by exact code. When
                // TANI_CD is cleared, TANI_NM is left as it was.
                var udt = (UdtMstGaibuBuzaiHenkan)sender;
                if (!string.IsNullOrEmpty(udt.TANI_CD))
                {
                    var tanilst = this.taniLst.Where(i => i.TANI_CD == udt.TANI_CD);
                    if (tanilst.Count() > 0)
                    {
                        // TANI_NM is assigned while the handler is still attached. The nested call
                        // only re-applies the "U"/"I" rule and the flags, since TANI_NM matches
                        // none of the lookup branches.
                        udt.TANI_NM = tanilst.ElementAt(0).TANI_NM;
                    }
                    else
                    {
                        udt.TANI_NM = string.Empty;
                    }
                }

            }
            // Any user edit invalidates the redo history. For the code-pair branch, this and the
            // flag below run only after the lookup has completed.
            this.RedoList.Clear();
            this.updateMasterFlg = true;
        }
        /// <summary>
        /// The undo snapshot is the current edit list object. Undo and redo later swap whole lists
        /// rather than reverting single cells.
        /// </summary>
        protected override void MakingUndoList()
        {
            this.MyUndoPush(this.mstGaibuBuzaiHenkanListEdit);
        }

        /// <summary>
        /// Inserts one blank "I" row per row of each range held in the base-class range, ahead of a
        /// paste. The blanks are appended when the new-row line is active and inserted above the
        /// selected row when an item is selected. Nothing happens when range is null.
        /// </summary>
        public override void PasteInsertMasterData()
        {
            if (range != null)
            {
                // スプレット内の入力中の値をセットする
                CellPosition _cp = masterSpread.ActiveCellPosition;

                // 新規行選択時
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    // On the new-row line, each range contributes its row count of blank rows at
                    // the end of the list. For example, ranges of 2 and 3 rows append 5 rows.
                    foreach (CellRange cr in range)
                    {
                        for (int i = 1; i <= cr.RowCount; i++)
                        {
                            UdtMstGaibuBuzaiHenkan mstData = new UdtMstGaibuBuzaiHenkan();
                            mstData.UPDATE_CD = "I";
                            mstData.SEDAI_NO = (int)this.sedaiList.SelectedValue;
                            mstData.GAIBU_SYSTEM_KBN = default(int?);
                            mstData.GAIBU_SYSTEM_BUZAI_CD = string.Empty;
                            mstData.MEISHO_CD = string.Empty;
                            mstData.TEKIYO_CD = string.Empty;
                            mstData.TANI_CD = string.Empty;
                            mstData.SURYO_KANSAN_RT = default(decimal?);
                            mstData.PropertyChanged += mstGaibuBuzaiHenkan_PropertyChanged;
                            this.mstGaibuBuzaiHenkanListEdit.Add(mstData);
                        }
                    }
                }

                // This block is separate from the one above, so it runs whenever an item is
                // selected, whichever way the new-row test went.
                if (masterSpread.SelectedItem != null)
                {
                    // 明細の行選択時
                    foreach (CellRange cr in range)
                    {
                        if (cr.RowCount > 0)
                        {
                            // The index is looked up again before each insert. The selected row
                            // moves down by one each time, so every blank lands directly above it.
                            // For example, a selected row at index 4 with a 3-row range ends at
                            // index 7, with the blanks at 4 to 6.
                            for (int i = 1; i <= cr.RowCount; i++)
                            {
                                // 選択行のIndexを取得
                                int index = this.mstGaibuBuzaiHenkanListEdit.IndexOf((UdtMstGaibuBuzaiHenkan)masterSpread.SelectedItem);

                                UdtMstGaibuBuzaiHenkan mstData = new UdtMstGaibuBuzaiHenkan();

                                mstData.UPDATE_CD = "I";
                                mstData.SEDAI_NO = (int)this.sedaiList.SelectedValue;
                                mstData.GAIBU_SYSTEM_KBN = default(int?);
                                mstData.GAIBU_SYSTEM_BUZAI_CD = string.Empty;
                                mstData.MEISHO_CD = string.Empty;
                                mstData.TEKIYO_CD = string.Empty;
                                mstData.TANI_CD = string.Empty;
                                mstData.SURYO_KANSAN_RT = default(decimal?);
                                mstData.PropertyChanged += mstGaibuBuzaiHenkan_PropertyChanged;
                                this.mstGaibuBuzaiHenkanListEdit.Insert(index, mstData);
                            }
                        }
                    }
                }
                // The cell position saved before the inserts is restored, so the cursor stays at
                // the same grid coordinates even though rows have shifted under it.
                masterSpread.ActiveCellPosition = _cp;

                // Inserting blank rows counts as an unsaved change. This method doesn't take an
                // undo snapshot.
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// Excel出力で明細学習摘要シート作成
        /// </summary>
        private void exportMeisaiGakushuTekiyo()
        {
            // 参照用シートを作成
            this.excelCreator.SheetNo = 1;
            // Sheet 1 is the reference sheet. It is written after the main sheet into the workbook
            // that ExportMasterDataMain created.
            this.excelCreator.SheetName = Resource.MstFiles.SHEET_MST_BUZAI_REF;

            // col is advanced after every cell, so the header and data columns stay aligned:
            // eleven columns, numbered 0 to 10.
            int row = 0;
            int col = 0;
            this.excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_NO;
            col++;
            this.excelCreator.Pos(col, row).Str = Resource.Display.TXT_TOROKU_KAISHA_NO;
            col++;
            this.excelCreator.Pos(col, row).Str = Resource.Display.TXT_MEISAI_GAKUSHU_NO;
            col++;
            this.excelCreator.Pos(col, row).Str = Resource.Display.TXT_DISP_NO;
            col++;
            this.excelCreator.Pos(col, row).Str = Resource.Display.TXT_TORIKOMIJI_KIKAKU_NM;
            col++;
            this.excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_CREATE_LOGIN_ID;
            col++;
            this.excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_CREATE_DT;
            col++;
            this.excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_CREATE_PG;
            col++;
            this.excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_UPDATE_LOGIN_ID;
            col++;
            this.excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_UPDATE_DT;
            col++;
            this.excelCreator.Pos(col, row).Str = Resource.MstDisplay.TXT_UPDATE_PG;
            col++;
            row++;

            // The filter value is the selected sedaiList value, held under the name kaisha_no and
            // compared with TOROKU_KAISHA_NO.
            var param = new
            {
                kaisha_no = (int)this.sedaiList.SelectedValue
            };

            // Only rows whose TOROKU_KAISHA_NO equals that value are written, ordered by
            // MEISAI_GAKUSHU_NO and then DISP_NO. The source is the list cached at load time, so
            // no service call is made here.
            var lst = from x in this.allMeisaiGakushuTekiyoList
                      where x.TOROKU_KAISHA_NO == param.kaisha_no
                      orderby x.MEISAI_GAKUSHU_NO, x.DISP_NO
                      select x;

            foreach (var item in lst)
            {
                col = 0;
                // As on the main sheet, column 0 is the sheet row index starting at 1. The audit
                // dates are written as text with ToString.
                this.excelCreator.Pos(col, row).Value = row;
                col++;
                this.excelCreator.Pos(col, row).Str = convertToString(item.TOROKU_KAISHA_NO);
                col++;
                this.excelCreator.Pos(col, row).Str = convertToString(item.MEISAI_GAKUSHU_NO);
                col++;
                this.excelCreator.Pos(col, row).Str = convertToString(item.DISP_NO);
                col++;
                this.excelCreator.Pos(col, row).Str = item.TORIKOMIJI_TEKIYO_NM;
                col++;
                this.excelCreator.Pos(col, row).Str = item.CREATE_LOGIN_ID;
                col++;
                this.excelCreator.Pos(col, row).Str = item.CREATE_DT.ToString();
                col++;
                this.excelCreator.Pos(col, row).Str = item.CREATE_PG;
                col++;
                this.excelCreator.Pos(col, row).Str = item.UPDATE_LOGIN_ID;
                col++;
                this.excelCreator.Pos(col, row).Str = item.UPDATE_DT.ToString();
                col++;
                this.excelCreator.Pos(col, row).Str = item.UPDATE_PG;
                col++;
                row++;
            }
        }

        /// <summary>
        /// A missing number is returned as null instead of the empty string that a nullable's
        /// ToString would give, so the cell receives null rather than "".
        /// </summary>
        private string convertToString(int? intNum)
        {
            if (intNum != null)
            {
                return intNum.ToString();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The same null handling as the int? overload, for long? values.
        /// </summary>
        private string convertToString(long? longNum)
        {
            if (longNum != null)
            {
                return longNum.ToString();
            }
            else
            {
                return null;
            }
        }
    }
}
