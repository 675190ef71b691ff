/*
 * Code-behind for a WPF window that edits LCA material settings for the rows selected in the
 * parent O010_010 screen. BeforeDispDetail first suspends grid recalculation. It then refreshes
 * thickness-cell locks using a lazily built name-to-material index, binds meisaiSpread to
 * vmLCA.SelectedRows, and queues a service call whose result becomes DetailList and the rows of
 * detailSpread. Editing a detail row marks it updated and recomputes the matching parent quantity.
 * Material double-clicks, category filtering, text search and PageUp/PageDown navigation all act
 * on vmLCA, the view model shared with the XAML, and on the parent window's spread.
 */
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace K_ESCOMPASS_CLIENT.View {
	///  <summary>
	///  O010_020_OneClickLCASettingDetail.xaml の相互作用ロジック
	///  </summary>
	public partial class O010_020_OneClickLCASettingDetail : IG_CLIENT_CUSTOM.KXamRibbonWindow {
		private const string COL_NAME_KEY_1 = "VmKamokubetsuKeyView";  // 1画面分のモデル
		/// <summary>
		/// Used as the Name of the first detailSpread column in setDetailSpread.
		/// </summary>
		private const string COL_NAME_KEY_2 = "KAISO_NM";   // 深耕用キー列名

		#region プロパティ
		/// <summary>
		/// Parent setting window. moveSelectedRow shifts the selection in its Spread, and its
		/// RowHeightAdjust measures meisaiSpread rows for resizing.
		/// </summary>
		private O010_010_OneClickLCASetting o010 { get; set; }

		/// <summary>
		/// Panelオブジェクト
		/// </summary>
		public E010_MitsumoriPanel Panel { get; set; }

		/// <summary>
		/// 選択された明細行のモデル
		/// </summary>
		public UdtKamokubetsuMeisaiListRet UdtMeisai { get; set; }
		/// <summary>
		/// 内訳書科目別明細項目情報（親）
		/// </summary>
		public IEnumerable<UdtKamokubetsuMeisaiListRet> MeisaiList { get; set; }

		/// <summary>
		/// 内訳書科目別明細項目情報（親）表示用
		/// </summary>
		public ObservableCollection<VmKamokubetsuKeyView> MeisaiView { get; set; }

		/// <summary>
		/// 内訳書科目別明細項目情報（子）表示用
		/// </summary>
		public ObservableCollection<VmKamokubetsuDetailView> DetailView { get; set; }

        /// <summary>
        /// Backing field for DetailList. Its items carry this window's PropertyChanged handler only
        /// while they belong to the current list.
        /// </summary>
        private IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet> _DetailList;
		/// <summary>
		/// 内訳書科目別明細項目情報（子）
		/// </summary>
		public IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet> DetailList {
			get { return _DetailList; }
            // On reassignment the handler is detached from every item of the old list and then
            // attached to every item of the new one, so edits to discarded rows stop changing
            // totals. Assigning the same instance does nothing. The new value must be non-null,
            // because the attaching loop enumerates it.
            set {
                if (_DetailList != value) {
                    // if インスタンス重複の状態で 
                    if (_DetailList != null) {
                        foreach (var udt in _DetailList) {
                            // event解除
                            udt.PropertyChanged -= ReadKamokubetsuMeisaiDetailListRet_PropertyChanged;
                        }
                    }
                    _DetailList = value;
                    foreach (var udt in _DetailList) {
                        // event登録
                        udt.PropertyChanged += ReadKamokubetsuMeisaiDetailListRet_PropertyChanged;
                    }
                }
            }
        }

        /// <summary>
        /// OCL見積仮登録画面固有列名とヘッダを持つ辞書
        /// </summary>
        private Dictionary<string, UdtIOColumnPatternHeader> colHeaderDic { get; set; }

		/// <summary>
		/// バインドされているビューモデル
		/// </summary>
		public VmOneClickLCASetting viewModel { get; set; }
        #endregion プロパティ

        /// <summary>
        /// Single pattern passed to both the edit and display field sets of every number cell built
        /// here, so editing and display use the same formatting.
        /// </summary>
        private string NUM_FORMAT = "###,###,###,##0.####,,,-,";
        /// <summary>
        /// Background painted on lcaAtsuChange cells that SetAtsuColumn locks. Unlocked cells get a
        /// null background instead.
        /// </summary>
        private SolidColorBrush LockedColor = new SolidColorBrush(Colors.LightGray);
        #region コンストラクタ
        /// <summary>
        /// panel supplies MototeiList, BukenSeteiDetailDic, ColumnInf, CanInputColumn and
        /// MitsumoriCalc for building grids and recalculating totals. o010 supplies the parent
        /// spread.
        /// </summary>
        public O010_020_OneClickLCASettingDetail(E010_MitsumoriPanel panel, O010_010_OneClickLCASetting o010, VmOneClickLCASetting vm) {
            this.InitializeComponent();
            this.o010 = o010;
            this.Panel = panel;
            this.DataContext = vm;
            // vmLCA is the view model instance declared in the XAML. It is replaced here with the
            // one passed in, after InitializeComponent has created the controls, so every handler
            // below works on the caller's view model.
            vmLCA = this.DataContext as VmOneClickLCASetting;

            // 数値セルについてフォーマット設定
            this.cellFormatSetting();

            // Subscribed in the constructor so the height adjustment already applies to the first
            // binding done in BeforeDispDetail.
            meisaiSpread.RowCollectionChanged += meisaiSpread_RowCollectionChanged;
        }
        #endregion コンストラクタ

        #region メソッド
        /// <summary>
        /// バインドされているビューに対して、資材名などのタイトルテキストを設定する
        /// </summary>
        public override void setWindowText() {
            // The clear button's caption comes from the view model, while both search buttons use
            // the same resource string.
            this.buzaiClear.Content = vmLCA.BtnClearLca;
            this.buzaiSearchButton.Content = Display.BTN_SEARCH;
            this.hijuSearchButton.Content = Display.BTN_SEARCH;
        }

        /// <summary>
        /// 数値セルにフォーマットを設定する
        /// </summary>
        private void cellFormatSetting() {
            // 明細数量
            this.meisaiSuryo.CellType = getNewNumberCellType();
            this.meisaiSuryo.Width = 65;
            // 経費列
            this.detailSuryo.CellType = getNewNumberCellType();
            this.detailSuryo.Width = 65;

            // LCA厚さ変更
            this.lcaAtsuChange.CellType = getNewNumberCellType();
            this.lcaAtsuChange.Width = 65;

            // LCA厚さ
            this.atsu.CellType = getNewNumberCellType();
            this.atsu.Width = 65;
            // 資材マスタ厚さ
            this.mstAtsu.CellType = getNewNumberCellType();
            this.mstAtsu.Width = 65;
        }
        /// <summary>
        /// Returns a new instance on each call, so no two columns share one cell type object. Spin
        /// buttons are always shown and NUM_FORMAT drives both editing and display.
        /// </summary>
        private NumberCellType getNewNumberCellType() {
            var cellType = new NumberCellType();
            cellType.SpinButtonVisibility = CellButtonVisibility.Always;
            cellType.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(NUM_FORMAT);
            cellType.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet(NUM_FORMAT);
            return cellType;
        }

        /// <summary>
        /// OCL見積仮登録画面を表示する。
        /// </summary>
        /// <returns>表示処理の結果</returns>
        public async System.Threading.Tasks.Task<bool> ShowDialog() {
            // Prepares the grids before showing. Show is modeless, so this returns true as soon as
            // the window appears. The detail rows may still be loading then, because
            // BeforeDispDetail only queues that fetch.
            await BeforeDispDetail();
            this.Show();
            return true;
        }

        /// <summary>
        /// 科目別明細項目情報子リスト取得処理を呼び出す。
        /// </summary>
        public async System.Threading.Tasks.Task<bool> GetKamokubetsuDetailAsync() {
            /***サービスを呼び出して科目別明細項目情報子リストを取得する ***/
            // サービス用Httpクライアント取得
            EsHttpClient client = EsHttpClient.Instance;

            // Sends vmLCA.SelectedRows to the service. The response carries a status string and,
            // on success, the detail list.
            HttpResponseMessage response = await client.SendRequestAsync<IEnumerable<UdtKamokubetsuMeisaiListRet>>(
                null,
                "E010_Mitsumori.svc/GetKamokubetsuMeisaiDetailListLCA",
                vmLCA.SelectedRows);

            string serviceStatus = ServiceUtility.GetStatus(response);

            // Enum.Parse turns the status string into the status enum. Any value other than
            // NORMAL_END shows an error dialog and returns false, leaving DetailList and
            // detailSpread unchanged. A string naming no member makes Enum.Parse throw.
            if ((ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_DETAIL_LIST)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_DETAIL_LIST), serviceStatus)
                    != ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_DETAIL_LIST.NORMAL_END) {
                // システムで例外が発生した旨を、ユーザーに通知する
                System.Windows.MessageBox.Show(this, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            // Assigning through the property rewires PropertyChanged handlers before
            // makeMeisaiSpreadDetail rebuilds the rows from the new list.
            DetailList = ServiceUtility.GetResponseObject<IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet>>(response);

            this.makeMeisaiSpreadDetail();

            return true;
        }

		/// <summary>
		/// Spread1行分のデータを作成する。
		/// </summary>
		private void makeMeisaiSpreadData() {
            // Builds the single parent row: its names come from UdtMeisai, and its quantities are
            // keyed by MOTO_TEI_KBN from MeisaiList. Every MeisaiList item needs a non-null
            // MOTO_TEI_KBN unique within the list, since Value and ToDictionary throw otherwise.
            MeisaiView = new ObservableCollection<VmKamokubetsuKeyView>();
			VmKamokubetsuKeyView vm = new VmKamokubetsuKeyView();
			vm.MeisaiName = UdtMeisai.BEFORE_MEISAI_NM;
			vm.TekiyoName = UdtMeisai.BEFORE_TEKIYO_NM;
			
			vm.KamokubetuMeisai = MeisaiList.ToDictionary(n => n.MOTO_TEI_KBN.Value, n => n);

			MeisaiView.Add(vm);
		}

        private void ReadKamokubetsuMeisaiDetailListRet_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            UdtReadKamokubetsuMeisaiDetailListRet udtDetail = (UdtReadKamokubetsuMeisaiDetailListRet)sender;
            // Changes to UPDATE_CD itself are ignored. If UPDATE_CD raises PropertyChanged,
            // setting it on the next line would otherwise re-enter this handler.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => udtDetail.UPDATE_CD)) { return; }

            udtDetail.UPDATE_CD = "U";
            // 内訳書科目別明細項目総合計の再計算
            decimal amount = DetailList
                .Where(A => A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN)
                .Select(A => Panel.MitsumoriCalc.CnvDec(A.MEISAI_SU) * Panel.MitsumoriCalc.CnvDec(A.BAISU))
                .Sum();
            // The total covers every detail row with the edited row's MOTO_TEI_KBN, each MEISAI_SU
            // times BAISU after CnvDec. For example, rows 3×2 and 1.5×4 give 12. The result goes
            // to the same key in the one parent row's dictionary, so makeMeisaiSpreadData must
            // have built MeisaiView with that key first.
            MeisaiView.ElementAt(0).KamokubetuMeisai[udtDetail.MOTO_TEI_KBN.Value].MEISAI_SU = amount; // インデックスは常に0固定
        }

		/// <summary>
		/// Spread2行分のデータを作成する。登録順は明細行順となる
		/// </summary>
		private void makeMeisaiSpreadDetail() {
            // Produces one detail row per distinct MEISAI_NO, in first-appearance order. Each row
            // maps MOTO_TEI_KBN to that number's item, so a column bound to [kbn] finds its cell.
            // Example: items (no 1, kbn 0), (no 1, kbn 1) and (no 2, kbn 0) yield two rows, the
            // first holding keys 0 and 1, the second only key 0.
            DetailView = new ObservableCollection<VmKamokubetsuDetailView>();
			VmKamokubetsuDetailView vm = null;
			// 内訳部門情報は親テーブルと子テーブルで共通なため、ケースおよびテレコの数分繰り返す
			var udtList = DetailList.Select(A => A.MEISAI_NO).Distinct().ToList();
			IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet> tempList = null;
            foreach (var meisaiNo in udtList) {
                vm = new VmKamokubetsuDetailView();
                tempList = DetailList.Where(A => A.MEISAI_NO == meisaiNo).ToList();
                // Within one MEISAI_NO each MOTO_TEI_KBN must be non-null and unique, or Value or
                // ToDictionary throws. The dictionary is filled in ascending key order, and
                // KaisoName below is read from its first entry.
                vm.KamokubetsuDetail = tempList.OrderBy(A => A.MOTO_TEI_KBN).ToDictionary(n => n.MOTO_TEI_KBN.Value, n => n);
                vm.KaisoName = vm.KamokubetsuDetail.First().Value.UCHIWAKE_NM;
                DetailView.Add(vm);
            }
            // Assigning ItemsSource replaces whatever rows detailSpread showed before.
            detailSpread.ItemsSource = DetailView;
        }

        /// <summary>
        /// 見積先科目統合・個別種別の画面を表示する
        /// </summary>
        public async System.Threading.Tasks.Task<bool?> ShowDialog(UdtKamokubetsuMeisaiListRet udtMeisai, IEnumerable<UdtKamokubetsuMeisaiListRet> meisaiList) {
            // Shows the window modally through the base window class and returns its dialog result
            // once the window closes.
            return base.ShowDialog();
        }

        /// <summary>
        /// 明細スプレッドの列を作成する
        /// </summary>
        private void setMeisaiSpread() {
            // Rebuilds meisaiSpread's columns in code after clearing its binding, rows and
            // columns. It uses 22 columns under a two-row header: name and tekiyo come first, with
            // headers spanning both rows, then a quantity and unit pair per qualifying MototeiList
            // entry. Two fixed columns plus pairs in 22 columns allows at most 10 such entries.
            KSpreadGrid spread = meisaiSpread;
            spread.ItemsSource = null;
            spread.RowCount = 0;
            spread.Columns.Clear();
            spread.RowHeader.IsVisible = false;
            spread.Columns.Add(22);
            spread.ColumnHeader.RowCount = 2;

            VmKamokubetsuKeyView vmView = new VmKamokubetsuKeyView();
            UdtKamokubetsuMeisaiListRet udtKamoku = new UdtKamokubetsuMeisaiListRet();
            Column column = null;
            string path = null;
            Binding binding = null;

            // 明細名称
            column = spread.Columns[0];
            column.Name = "VmKamokubetsuKeyView__MEISAI_NM";
            path = CommonUtility.GetPropertyName(() => vmView.MeisaiName);
            binding = new Binding() { Path = new PropertyPath(path) };
            column.DataField = new BindingDataField() { Binding = binding };
            column.Width = 177;
            spread.ColumnHeader[0, 0].RowSpan = 2;
            spread.ColumnHeader[0, 0].VerticalAlignment = CellVerticalAlignment.Center;
            // colHeaderDic must contain the keys MEISAI_NM, TEKIYO_NM, MEISAI_SU and TANI_NM,
            // because the dictionary indexer throws on a missing key.
            spread.ColumnHeader[0, 0].Text = colHeaderDic["MEISAI_NM"].COL_HEADER_NM;

            // 摘要
            column = spread.Columns[1];
            column.Name = "VmKamokubetsuKeyView__TEKIYO_NM";
            path = CommonUtility.GetPropertyName(() => vmView.TekiyoName);
            binding = new Binding() { Path = new PropertyPath(path) };
            column.DataField = new BindingDataField() { Binding = binding };
            column.Width = 160;
            spread.ColumnHeader[0, 1].RowSpan = 2;
            spread.ColumnHeader[0, 1].VerticalAlignment = CellVerticalAlignment.Center;
            spread.ColumnHeader[0, 1].Text = colHeaderDic["TEKIYO_NM"].COL_HEADER_NM;

            int colIndex = 2;
            int? kbn = null;
            // Entries with CATEGORY_NO 2 get no columns. For each remaining HANYO_MEISHO_KBN,
            // BukenSeteiDetailDic must hold an entry for the group header text, which spans the
            // pair's two columns.
            foreach (var mototei in Panel.ViewModel.MototeiList.Where(x => x.CATEGORY_NO != 2)) {
                kbn = mototei.HANYO_MEISHO_KBN;
                spread.ColumnHeader[0, colIndex].ColumnSpan = 2;
                spread.ColumnHeader[0, colIndex].HorizontalAlignment = CellHorizontalAlignment.Center;
                spread.ColumnHeader[0, colIndex].Text = Panel.BukenSeteiDetailDic[kbn].HYOJIYO_RETSU_MEISHO;

                // 数量
                column = spread.Columns[colIndex];
                column.Name = "MEISAI_SU__" + mototei.HANYO_MEISHO_KBN.ToString();
                column.Header = colHeaderDic["MEISAI_SU"].COL_HEADER_NM;
                // The path joins the dictionary property name, the key and the field name. For key
                // 3 it has the form Dict[3].Field, so the cell binds to that field of the row's
                // entry keyed 3.
                path = string.Format("{0}[{1}].{2}",
                    CommonUtility.GetPropertyName(() => vmView.KamokubetuMeisai),
                    mototei.HANYO_MEISHO_KBN,
                    CommonUtility.GetPropertyName(() => udtKamoku.MEISAI_SU));
                binding = new Binding() { Path = new PropertyPath(path) };
                column.DataField = new BindingDataField() { Binding = binding };
                column.Width = 80;
                column.CellType = getNewNumberCellType();
                colIndex++;

                // 単位
                column = spread.Columns[colIndex];
                column.Name = "TANI_NM__" + mototei.HANYO_MEISHO_KBN.ToString();
                column.Header = colHeaderDic["TANI_NM"].COL_HEADER_NM;
                path = string.Format("{0}[{1}].{2}",
                    CommonUtility.GetPropertyName(() => vmView.KamokubetuMeisai),
                    mototei.HANYO_MEISHO_KBN,
                    CommonUtility.GetPropertyName(() => udtKamoku.BEFORE_TANI_NM));
                binding = new Binding() { Path = new PropertyPath(path) };
                column.DataField = new BindingDataField() { Binding = binding };
                column.Width = 55;
                column.HorizontalAlignment = CellHorizontalAlignment.Center;
                colIndex++;
            }
            // The two name columns stay in view while the quantity and unit pairs scroll.
            spread.FrozenColumnCount = 2;
        }

        /// <summary>
        /// 詳細スプレッドの列を作成する
        /// </summary>
        private void setDetailSpread() {
            // Same layout as setMeisaiSpread, but with 21 columns: one locked hierarchy-name
            // column, then a quantity and unit pair per MototeiList entry whose CATEGORY_NO is not
            // 2, which again allows at most 10 pairs.
            KSpreadGrid spread = detailSpread;
            spread.ItemsSource = null;
            spread.RowCount = 0;
            spread.Columns.Clear();
            spread.Columns.Add(21);
            spread.ColumnHeader.RowCount = 2;

            VmKamokubetsuDetailView vmView = new VmKamokubetsuDetailView();
            UdtReadKamokubetsuMeisaiDetailListRet udtDetail = new UdtReadKamokubetsuMeisaiDetailListRet();
            Column column = null;
            string path = null;
            Binding binding = null;

            // 元階層
            column = spread.Columns[0];
            column.Name = COL_NAME_KEY_2;
            path = CommonUtility.GetPropertyName(() => vmView.KaisoName);
            binding = new Binding() { Path = new PropertyPath(path) };
            column.DataField = new BindingDataField() { Binding = binding };
            column.Width = 300;
            column.Locked = true;
            spread.ColumnHeader[0, 0].RowSpan = 2;
            spread.ColumnHeader[0, 0].VerticalAlignment = CellVerticalAlignment.Center;
            spread.ColumnHeader[0, 0].Text = Display.TXT_MOTO_KAISO;

            int colIndex = 1;
            int? kbn = null;
            foreach (var mototei in Panel.ViewModel.MototeiList.Where(x => x.CATEGORY_NO != 2)) {
                kbn = mototei.HANYO_MEISHO_KBN;
                spread.ColumnHeader[0, colIndex].ColumnSpan = 2;
                spread.ColumnHeader[0, colIndex].HorizontalAlignment = CellHorizontalAlignment.Center;
                spread.ColumnHeader[0, colIndex].Text = Panel.BukenSeteiDetailDic[kbn].HYOJIYO_RETSU_MEISHO;

                // 数量
                column = spread.Columns[colIndex];
                column.Name = "MEISAI_SU__" + mototei.HANYO_MEISHO_KBN.ToString();
                column.Header = colHeaderDic["MEISAI_SU"].COL_HEADER_NM;
                path = string.Format("{0}[{1}].{2}",
                    CommonUtility.GetPropertyName(() => vmView.KamokubetsuDetail),
                    mototei.HANYO_MEISHO_KBN,
                    CommonUtility.GetPropertyName(() => udtDetail.MEISAI_SU));
                binding = new Binding() { Path = new PropertyPath(path) };
                column.DataField = new BindingDataField() { Binding = binding };
                column.Width = 80;
                // Quantity limits and nullability come from Panel.ColumnInf["MEISAI_SU"].
                // MaxValue, MinValue and Nullable must all have values, because Value is read on
                // each.
                var columnInf = Panel.ColumnInf["MEISAI_SU"];
                var cellType = new NumberCellType();
                cellType.MaxValue = columnInf.MaxValue.Value;
                cellType.MinValue = columnInf.MinValue.Value;
                cellType.SpinButtonVisibility = CellButtonVisibility.Always;
                cellType.AllowDeleteToNull = columnInf.Nullable.Value;
                cellType.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(NUM_FORMAT);
                cellType.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet(NUM_FORMAT);
                column.CellType = cellType;
                colIndex++;
                // colIndex has already advanced, but column still refers to the quantity column,
                // so this lock applies to it. The quantity is editable only where
                // Panel.CanInputColumn allows MEISAI_SU.
                column.Locked = !Panel.CanInputColumn("MEISAI_SU");
                // For key 0 under option tellador the quantity stays read-only even when the column
                // is otherwise editable.
                if (kbn == 0 && ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador) {
                    column.Locked = true;
                }

                // 単位
                column = spread.Columns[colIndex];
                column.Name = "TANI_NM__" + mototei.HANYO_MEISHO_KBN.ToString();
                column.Header = colHeaderDic["TANI_NM"].COL_HEADER_NM;
                path = string.Format("{0}[{1}].{2}",
                    CommonUtility.GetPropertyName(() => vmView.KamokubetsuDetail),
                    mototei.HANYO_MEISHO_KBN,
                    CommonUtility.GetPropertyName(() => udtDetail.TANI_NM));
                binding = new Binding() { Path = new PropertyPath(path) };
                column.DataField = new BindingDataField() { Binding = binding };
                column.Width = 55;
                column.HorizontalAlignment = CellHorizontalAlignment.Center;
                // Unit cells in the detail grid are always locked.
                column.Locked = true;
                colIndex++;
            }
            // Only the hierarchy name column is frozen.
            spread.FrozenColumnCount = 1;
        }

        /// <summary>
        /// 見積先科目統合の画面を開く前の処理
        /// </summary>
        public async System.Threading.Tasks.Task<bool> BeforeDispDetail() {
            try {
                // Recalculation on all three grids stays suspended while thickness locks, bindings
                // and focus are set. It is resumed at the end of the try block.
                this.SwitchSpreadCalcService(VmOneClickLCASetting.LayoutCalcService.MODE_FAST_FORWARD);

                this.SetAllAtsuColumns();

                meisaiSpread.ItemsSource = vmLCA.SelectedRows;	// 上流からのクリックから設定されているので
                // Gives lcaSpread an active cell at (0,0) when it has rows but none is active, so
                // keys have a target once it takes focus.
                if (lcaSpread != null && lcaSpread.Rows != null && lcaSpread.Rows.Any() && lcaSpread.ActiveCell == null) {
                    lcaSpread.ActiveCellPosition = new CellPosition(0, 0);
                } 
                lcaSpread.Focus();
                if (lcaSpread.IsEnabled == false) {
                    // LCAスプレッドにフォーカスがないとキー操作ができないため
                    // 無効となっている場合はフォーカスを外す処理を増やす
                    meisaiSpread.Focus();
                }

                // ディスパッチャーで後から実行する
                this.Dispatcher.InvokeAsync(() => {
                    // Queued at Background priority and not awaited. BeforeDispDetail and
                    // ShowDialog therefore return, and calc service is resumed, before the detail
                    // rows are fetched and detailSpread is rebuilt.
                    GetKamokubetsuDetailAsync();
                }, System.Windows.Threading.DispatcherPriority.Background);

                this.SwitchSpreadCalcService(VmOneClickLCASetting.LayoutCalcService.MODE_NORMAL);
            } finally {
            }
            return true;
        }
        /// <summary>
        /// MODE_FAST_FORWARD suspends and MODE_NORMAL resumes calc service on lcaSpread,
        /// detailSpread and meisaiSpread. Calls are made in pairs so that no grid stays suspended.
        /// </summary>
        private void SwitchSpreadCalcService(VmOneClickLCASetting.LayoutCalcService mode) {
            switch (mode) {
            case VmOneClickLCASetting.LayoutCalcService.MODE_NORMAL:
                lcaSpread.ResumeCalcService(true);
                detailSpread.ResumeCalcService(true);
                meisaiSpread.ResumeCalcService(true);
                break;
            case VmOneClickLCASetting.LayoutCalcService.MODE_FAST_FORWARD:
                lcaSpread.SuspendCalcService();
                detailSpread.SuspendCalcService();
                meisaiSpread.SuspendCalcService();
                break;
            }
        }

        /// <summary>
        /// Copies the double-clicked buzaiSpread material into the current LCA item. The hit row
        /// index indexes ShiborikomiBuzaiList, so buzaiSpread must list that collection in the same
        /// order.
        /// </summary>
        private void Spread_PreviewMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            KSpreadGrid grid = (KSpreadGrid)sender;
            var info = grid.HitTest(e.GetPosition(grid));
            if (info is CellHitTestInfo) {
                var ci = (CellHitTestInfo)info;
                // The values go to the LcaDetailCollection current item, while the lock goes to
                // lcaSpread.ActiveRowIndex. Both must refer to the same row for the lock to land
                // on the edited row.
                VmOneClickLCADisp disp = vmLCA.LcaDetailCollection.CurrentItem as VmOneClickLCADisp;
                var item = vmLCA.ShiborikomiBuzaiList[ci.RowIndex];
                disp.LCA_ATSU = item.ATSU;
                disp.LCA_TANI = item.TANI_NM_SUISHO;
                disp.LCA_BUZAI_NM = item.BUZAI_NM;
                disp.LCA_BUZAI_CD = item.BUZAI_CD;
                SetAtsuColumn(lcaSpread.ActiveRowIndex, item, disp);
            }
            // The active cell then moves one row down, even when the double-click missed a cell,
            // so repeated double-clicks fill consecutive LCA rows.
            if (lcaSpread.ActiveRowIndex < 4) {	// 一番下の行でダブルクリックするとエラーが起こるので暫定対応
                lcaSpread.ActiveCellPosition = new CellPosition(lcaSpread.ActiveCell.Position.Row + 1, lcaSpread.ActiveCell.Position.Column);
            }
        }

        /// <summary>
        /// Lazy map from material name to the first master entry with that name; for example, two
        /// entries named alike keep the earlier one. Names must be non-null for ToDictionary. The
        /// map is built once and is not rebuilt if MstBuzaiList changes later.
        /// </summary>
        private Dictionary<string, UdtMstLcaBuzai> buzaiIndex { get; set; }

        /// <summary>
        /// Walks LcaDetailCollection in LCA_DISP_NO order and uses the loop position as the
        /// lcaSpread row index, so the grid must show its rows in that order. A row whose name is
        /// empty or unknown gets a null material, which locks its thickness-change cell.
        /// </summary>
        public void SetAllAtsuColumns() {
            bool noEditMode = false;
            int i = 0;
            if (buzaiIndex == null) {
                var fml = vmLCA.MstBuzaiList ?? Enumerable.Empty<UdtMstLcaBuzai>();
                buzaiIndex = fml
                .GroupBy(x => x.BUZAI_NM)
                .ToDictionary(g => g.Key, g => g.First());
            }
            foreach (var item in vmLCA.LcaDetailCollection.Cast<VmOneClickLCADisp>().OrderBy(x => x.LCA_DISP_NO)) {
                UdtMstLcaBuzai obj = null;
                if (!string.IsNullOrEmpty(item.LCA_BUZAI_NM)) {
                    buzaiIndex.TryGetValue(item.LCA_BUZAI_NM, out obj);
                }
                SetAtsuColumn(i, obj, item);

                // Once any row has UPDATE_CD_SHUKEI_KAISO, controls are disabled for the rest of
                // the loop; until then each row enables them. Example: rows normal, shukei, normal
                // leave them disabled. With no rows the enabled state is left unchanged.
                if (item != null && item.UPDATE_CD == VmOneClickLCASetting.UPDATE_CD_SHUKEI_KAISO) {
                    this.switchControlEnabled(false);
                    noEditMode = true;
                } else if (noEditMode == false) {
                    this.switchControlEnabled(true);
                }
                i++;
            }
        }

        /// <summary>
        /// OCL見積仮登録画面内の全てのコントロールの入力可否を切り替える。
        /// </summary>
        /// <remarks>ここで切り替えられなかったコントロールについてはビューモデル側の複数列の依存関係に関する切り替え機能を使用する</remarks>
        /// <param name="isEnabled">入力可否</param>
        private void switchControlEnabled(bool isEnabled) {
            // バインディングが効いていない（ViewModelのNonAmountListForView及びIsEnabled_***を使用していない）
            this.lcaSpread.IsEnabled = isEnabled;	// NOTE スプレッドは編集切り替えにIsEnabledを使用しているが見た目が分かりにくい
            this.buiCombo.IsEnabled = isEnabled;
            this.taishoCheck.IsEnabled = isEnabled;
            this.buzaiSpread.IsEnabled = isEnabled;	// スプレッド受ける元の可否フラグについては別に用意する
            this.buzaiClear.IsEnabled = isEnabled;
        }

        /// <summary>
        /// Unlocks row i's thickness-change cell only when the material has ATSU_FLG true and the
        /// row's trimmed DISP_LCA_TANI equals "m2" exactly. A null material, a false or null flag,
        /// or any other unit locks it and paints it LockedColor. Example: " m2 " unlocks, while
        /// "M2" locks because the comparison is case-sensitive.
        /// </summary>
        private void SetAtsuColumn(int i, UdtMstLcaBuzai obj, VmOneClickLCADisp item) {
            if (obj != null && obj.ATSU_FLG == true) {
                var tani = item.DISP_LCA_TANI ?? string.Empty;
                if (tani.Trim() == "m2") {
                    // 可変厚指定型
                    lcaSpread.Rows[i].Cells[lcaAtsuChange.Index].Locked = false;    // これがLockedかどうか
                    lcaSpread.Rows[i].Cells[lcaAtsuChange.Index].Background = null; // スプレッドの背景に塗りつぶされる
                    return;
                }
            }
            // 編集不可で固定表示の時
            lcaSpread.Rows[i].Cells[lcaAtsuChange.Index].Locked = true; 
            lcaSpread.Rows[i].Cells[lcaAtsuChange.Index].Background = LockedColor;
        }

        private void categoryCombo_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if(vmLCA == null) {
                return;
            }
            if(vmLCA.MstBuzaiList == null) {
                return;
            }
            if(vmLCA.MstLcaBuzaiCategoryList == null) {
                return;
            }
            if(vmLCA.MstLcaCategoryList == null) {
                return;
            }

            // Index 0 shows the whole master list. Any other index keeps the materials linked to
            // that category in MstLcaBuzaiCategoryList by CATEGORY_ID and BUZAI_CD. The index also
            // selects from MstLcaCategoryList, so both lists must use the same order and a
            // selection must exist.
            int selectedIndex = categoryCombo.SelectedIndex;
            vmLCA.CategoryComboSelectedIndex = selectedIndex;
            UdtMstLcaCategory category = vmLCA.MstLcaCategoryList[selectedIndex];
            if(selectedIndex == 0) {
                vmLCA.ShiborikomiBuzaiList = vmLCA.MstBuzaiList;
            } else { 
                var list = vmLCA.MstBuzaiList.Where(x => 
                    vmLCA.MstLcaBuzaiCategoryList.Any(y => category.CATEGORY_ID == y.CATEGORY_ID && x.BUZAI_CD == y.BUZAI_CD ));
                // The result is a new list in both branches, empty when nothing matches. The lazy
                // query is never assigned, so later changes to the source lists do not alter the
                // filtered list.
                if(!list.Any()) {
                    vmLCA.ShiborikomiBuzaiList = new List<UdtMstLcaBuzai>();
                } else {
                   vmLCA.ShiborikomiBuzaiList = list.ToList();
                }
            }
        }

        /// <summary>
        /// Pressing Enter in either word box searches the grid paired with that box, matched by
        /// control Name, and then returns focus to the box.
        /// </summary>
        private void word_KeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Return) {
                if ((sender as TextBox).Name == buzaiWordText.Name) {
                    this.searchWord(this.buzaiSpread, this.buzaiWordText.Text);
                } else if ((sender as TextBox).Name == hijuWordText.Name) {
                    this.searchWord(this.hijuSpread, this.hijuWordText.Text);
                }
                (sender as TextBox).Focus();
            }
        }
        /// <summary>
        /// Search buttons pick their grid by control Name in the same way as word_KeyDown.
        /// </summary>
        private void search_Click(object sender, RoutedEventArgs e) {
            if ((sender as Button).Name == buzaiSearchButton.Name) {
                this.searchWord(this.buzaiSpread, this.buzaiWordText.Text);
            } else if ((sender as Button).Name == hijuSearchButton.Name) {
                this.searchWord(this.hijuSpread, this.hijuWordText.Text);
            }
        }
        /// <summary>
        /// Searches visible rows for a non-null cell whose text contains word, as an ordinal,
        /// case-sensitive substring match, so an empty word matches the first non-null cell. The
        /// search starts just after the active cell, wraps around, and stops at the first hit. The
        /// active cell itself is never tested; with no active cell, that excluded cell is (0,0).
        /// </summary>
        private void searchWord(KSpreadGrid TargetSpread, string word) {
            KSpreadGrid targetSpread = TargetSpread;
            if (targetSpread.RowCount == 0) {
                return;
            }
            // 検索範囲：現在の表示行数、列数
            // 検索開始位置はアクティブセルの１つ後の行列から
            // 行、列がそれぞれ現在表示行数、列数を超えた時は先頭行以降0列以降から開始
            // アクティブセルが見つからなかった場合は先頭行以降先頭列以降から表示可能・内容がnullではないセルを対象に検索
            int start_rowindex = targetSpread.ActiveRowIndex;
            if (start_rowindex < 0) {
                start_rowindex = 0;
            }
            int start_columnindex = targetSpread.ActiveColumnIndex;
            if (start_columnindex < 0) {
                start_columnindex = 0;
            }
            for (int i = start_rowindex; i < targetSpread.RowCount; i++) {
                int start_index_clm = 0;
                if (i == start_rowindex) {
                    start_index_clm = start_columnindex + 1;
                } else {
                    start_index_clm = 0;
                }
                for (int j = start_index_clm; j < targetSpread.ColumnCount; j++) {
                    if (targetSpread.Rows[i].IsVisible) {
                        if (targetSpread.Rows[i].Cells[j].Value != null) {
                            string value = targetSpread.Rows[i].Cells[j].Value.ToString();
                            if (value.Contains(word)) {
                                targetSpread.ActiveCellPosition = new CellPosition(i, j);
                                // 選択範囲の右端にスクロールさせる
                                targetSpread.NavigationCommands.MoveToLastInCurrentRow.Execute(null);
                                // 選択状態の解除
                                targetSpread.ActiveCellPosition = new CellPosition(i, j);
                                // 最後に選択したセルを表示させる
                                targetSpread.ShowCell(i, j, VerticalPosition.Nearest, HorizontalPosition.Nearest);
                                return;
                            }
                        }
                    }
                }
            }
            // Wrap-around pass over rows 0 up to the start row, stopping before the start column
            // on that row. Example: with the active cell at (2,3) in a grid of 5 rows and 4
            // columns, the first pass covers rows 3 and 4. This pass then covers rows 0 and 1 plus
            // columns 0 to 2 of row 2.
            for (int i = 0; i <= start_rowindex; i++) {
                int start_index_clm = 0;
                if (i == start_rowindex) {
                    start_index_clm = start_columnindex;
                } else {
                    start_index_clm = targetSpread.ColumnCount;
                }
                for (int j = 0; j < start_index_clm; j++) {
                    if (targetSpread.Rows[i].IsVisible) {
                        if (targetSpread.Rows[i].Cells[j].Value != null) {
                            string value = targetSpread.Rows[i].Cells[j].Value.ToString();
                            if (value.Contains(word)) {
                                targetSpread.ActiveCellPosition = new CellPosition(i, j);
                                // 選択範囲の左端にスクロールさせる
                                targetSpread.NavigationCommands.MoveToFirstInCurrentRow.Execute(null);
                                // 選択状態の解除
                                targetSpread.ActiveCellPosition = new CellPosition(i, j);
                                // 最後に選択したセルを表示させる
                                targetSpread.ShowCell(i, j, VerticalPosition.Nearest, HorizontalPosition.Nearest);
                                return;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Only combo editors are filled. They list the MstLcaBuzaiTani entries with the current
        /// row's LCA_BUZAI_CD, display and select by TANI_NM, and preselect the row's
        /// LCA_TANI_HENKO, so each row offers only its own material's units.
        /// </summary>
        private void lcaSpread_EditElementShowing(object sender, EditElementShowingEventArgs e) {
            ComboBoxEditElement combo = e.EditElement as ComboBoxEditElement;
            if (combo != null) {
                VmOneClickLCADisp row = lcaSpread.SelectedItem as VmOneClickLCADisp;
                if (row != null) {
                    var list = vmLCA.MstLcaBuzaiTani.Where(x => x.BUZAI_CD == row.LCA_BUZAI_CD).ToList();
                    combo.ItemsSource = list;
                    combo.ContentPath = "TANI_NM";
                    combo.SelectedValuePath = "TANI_NM";
                    combo.SelectedValue = row.LCA_TANI_HENKO;
                }
            }
        }

        /// <summary>
        /// After any lcaSpread cell edit, the row's material is looked up again by name and the
        /// thickness lock is reapplied to the active row. The lock then follows whatever the edit
        /// changed in the material name or displayed unit.
        /// </summary>
        private void lcaSpread_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e) {
            VmOneClickLCADisp disp = lcaSpread.SelectedItem as VmOneClickLCADisp;
            if (disp == null) {
                return;
            }

            // Same lazy build as in SetAllAtsuColumns; whichever method runs first fills the
            // shared map.
            if (buzaiIndex == null) {
                var fml = vmLCA.MstBuzaiList ?? Enumerable.Empty<UdtMstLcaBuzai>();
                buzaiIndex = fml
                .GroupBy(x => x.BUZAI_NM)
                .ToDictionary(g => g.Key, g => g.First());
            }
            UdtMstLcaBuzai obj = null;
            if (!string.IsNullOrEmpty(disp.LCA_BUZAI_NM)) {
                buzaiIndex.TryGetValue(disp.LCA_BUZAI_NM, out obj);
            }
            SetAtsuColumn(lcaSpread.ActiveRowIndex, obj, disp);
        }

        /// <summary>
        /// Deletes the selected items when there are any. Otherwise it deletes the rows covered by
        /// the first selected cell range, by position in LcaDetailCollection. Example: a range
        /// starting at row 2 with RowCount 3 passes items 2, 3 and 4.
        /// </summary>
        private void deleteDetail() {
            var selectedItems = lcaSpread.SelectedItems.Cast<VmOneClickLCADisp>().ToList();
            if(selectedItems != null && selectedItems.Any()) {
                foreach (var item in selectedItems) {
                    vmLCA.DeleteLcaDetail(item, false);
                }
            } else if(lcaSpread.SelectedRanges != null && lcaSpread.SelectedRanges.Any()) {
                // The collection is copied to an array first, so positions refer to the rows as
                // they were before any deletion, whatever DeleteLcaDetail does to the collection.
                var temp = vmLCA.LcaDetailCollection.OfType<VmOneClickLCADisp>().ToArray();
                int index = lcaSpread.SelectedRanges.First().Row;
                for(int i = index; i < index + lcaSpread.SelectedRanges.First().RowCount ; i++) {
                    vmLCA.DeleteLcaDetail(temp[i], false);
                }
            }
        }

        private void buzaiClear_Click(object sender, RoutedEventArgs e) {
            deleteDetail();
        }

        /// <summary>
        /// PageUp (Key.Prior) and PageDown (Key.Next) anywhere in the window move the parent
        /// selection, during the preview phase. e.Handled is not set, so the focused control still
        /// receives the key.
        /// </summary>
        private async void KXamRibbonWindow_PreviewKeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Prior) {
                await moveSelectedRow(MOVE_DIR.UP);
            } else if (e.Key == Key.Next) {
                await moveSelectedRow(MOVE_DIR.DOWN);
            }
        }

        /// <summary>
        /// 列挙型：前方向、後方向
        /// </summary>
        private enum MOVE_DIR {
            UP, DOWN
        }
        /// <summary>
        /// Moves the first selected range of the parent spread one row up or down, collapsing it to
        /// one cell in its left column, then reruns BeforeDispDetail for the new row. Without a
        /// selection, or at an edge, it returns false unchanged. Example: row 0 moving up gives -1;
        /// with 5 rows, row 4 moving down gives 5, and both return false.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> moveSelectedRow(MOVE_DIR dir) {
            try {
                var range = this.getSelectedRange();
                if (range == null) {
                    return false;
                }
                int spreadCount = this.o010.Spread.Rows.Count;
                switch (dir) {
                    case MOVE_DIR.UP:
                        range = new CellRange(range.Row -1, range.Column, 1, 1);
                        if (range.Row < 0) {
                            return false;
                        }
                        break;
                    case MOVE_DIR.DOWN:
                        range = new CellRange(range.Row +1, range.Column, 1, 1);
                        if(spreadCount <= range.Row) {
                            return false;
                        }
                        break;
                }
                this.o010.Spread.Select(range, SelectionType.All);
                await this.BeforeDispDetail();
                return true;
            } finally {
            }
        }
        /// <summary>
        /// Returns null when the parent has no spread or no selected range; otherwise only the
        /// first range is used.
        /// </summary>
        private CellRange getSelectedRange() {
            if(this.o010.Spread != null && this.o010.Spread.SelectedRanges != null && this.o010.Spread.SelectedRanges.Any()) {
                return this.o010.Spread.SelectedRanges.First();
            }
            return null;
        }

        /// <summary>
		/// 明細スプレッドの行数変更イベントハンドラ。新明細行に対応した高さになるようスプレッドの高さ、画面の高さを調整する。
		/// </summary>
		/// <param name="sender">イベント発生させたインスタンス</param>
		/// <param name="e">イベント情報</param>
		private void meisaiSpread_RowCollectionChanged(object sender, SpreadCollectionChangedEventArgs e) {
			// Only a Reset of the row collection triggers resizing. Any other change, or a grid
			// with no rows, leaves the heights as they are.
			int lineCnt = 1;
			int sumMaxLines = 0;
            KSpreadGrid meiTargetSpread = (KSpreadGrid)sender;

			switch (e.Action) {
				case CollectionChangedAction.Reset:
					break;
				default:
					return;
			}
			if (meiTargetSpread.Rows.Count == 0) {
				return;
			}
			// colIndex walks row indexes. The parent's RowHeightAdjust reports each row's line
			// count, and the largest count is kept.
			for (int colIndex = 0; colIndex <= meisaiSpread.Rows.Count() - 1; colIndex++) {
                o010.RowHeightAdjust(meiTargetSpread, colIndex, out lineCnt);
				if (sumMaxLines < lineCnt) {
					sumMaxLines = lineCnt;
				}
			}
            // Heights grow by 30 per line of the tallest row. For example, a maximum of 2 lines
            // gives a grid row of 50 + 60 = 110 and a window height of 410 + 60 = 470.
            spreadHeight.Height = new System.Windows.GridLength(50 + 30 * sumMaxLines);
            this.Height = 410 + 30 * sumMaxLines;
        }
        #endregion メソッド
        #region イベントハンドラ
        /// <summary>
        /// Up button shares moveSelectedRow with PageUp.
        /// </summary>
        private async void KButton_Click(object sender, RoutedEventArgs e) {
            await moveSelectedRow(MOVE_DIR.UP);
        }

        /// <summary>
        /// Down button shares moveSelectedRow with PageDown.
        /// </summary>
        private async void KButton_Click_1(object sender, RoutedEventArgs e) {
            await moveSelectedRow(MOVE_DIR.DOWN);
        }
        #endregion
    }
}
