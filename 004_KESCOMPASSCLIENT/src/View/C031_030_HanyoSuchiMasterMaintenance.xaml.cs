/*
 * Maintains a two-level numeric master: a header grid (masterSpread) lists categories, and a
 * detail grid (masterSpreadDetail) shows and edits the rows of the selected category through the
 * K0B0_MstHanyoMeisho service called via EsHttpClient. GetMasterData loads both lists and keeps
 * every detail row in allHanyoSuchiDetailList. shiborikomiDetailData then cuts the selected
 * category out of that list into an editable list bound to the grid and a separate baseline list.
 * Edits are tracked through PropertyChanged, which stamps UPDATE_CD with "I" or "U". On save, rows
 * missing from the edit list are found by comparing it with the baseline and are stamped "D".
 * UpdateMasterData renumbers DISP_NO, runs the input checks and sends only stamped rows; undo and
 * redo swap whole edit collections, and ImportMasterDataMain replaces the whole table with rows
 * read from a workbook.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Net.Http;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using CONST_SVC = K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Resource;
using System.ComponentModel;
using System.Windows.Controls.Primitives;
using System.Collections;
using K_ESCOMPASS_CLIENT.Common.Utility;
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_CLIENT.View
{
    using SYMETEC_CLIENT_CUSTOM;


    /// <summary>
    /// C031_030_HanyoSuchiMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class C031_030_HanyoSuchiMasterMaintenance : K0B0_000_BaseB_MasterMaintenance
	{
        /// <summary>
        /// Index and width pairs for the two columns of the Grid that hosts the spreads; the
        /// constructor applies them, column 0 as a fixed pixel width.
        /// </summary>
        private int INDEX_COL_DEF_0 = 0;
        private double WIDTH_COL_DEF_0 = 400;
        private int INDEX_COL_DEF_1 = 1;
        /// <summary>
        /// The constructor uses this as a star weight, not pixels, so column 1 takes a proportional
        /// share of the width left after column 0's 400 pixels.
        /// </summary>
        private double WIDTH_COL_DEF_1 = 4;

        /// <summary>
        /// C031_030_HanyoSuchiMasterMaintenance プロパティ
        /// </summary>
        private IEnumerable<UdtMstHanyoSuchi> mstHanyoSuchiList
        {
            // Header rows bound to masterSpread. shiborikomiDetailData reads CATEGORY_NO and
            // SYSTEM_FLG from the selected one to pick and lock the detail rows. It stays null
            // when the load fails.
            get;
            set;
        }

        /// <summary>
        /// Baseline detail rows. GetMasterData and ImportMasterDataMain set it to every server row;
        /// shiborikomiDetailData replaces it with the shown category's rows, which
        /// deleteMstDataShiborikomi compares against the edit list to find deletions.
        /// </summary>
        private IEnumerable<UdtMstHanyoSuchi> mstHanyoSuchiDetailList
        {
            get;
            set;
        }

        /// <summary>
        /// Every detail row from the server, across all categories. shiborikomiDetailData filters
        /// from this list each time a category is shown or reset, so it must be set before that
        /// call.
        /// </summary>
        private IEnumerable<UdtMstHanyoSuchi> allHanyoSuchiDetailList
        {
            get;
            set;
        }

        /// <summary>
        /// The collection bound to masterSpreadDetail and edited by the user.
        /// shiborikomiDetailData, undo and redo replace it, and each of them must reattach
        /// hanyoSuchiDetailMaster_PropertyChanged to its rows, or edits go unstamped.
        /// </summary>
        public ObservableCollection<UdtMstHanyoSuchi> mstHanyoSuchiDetailListEdit
        {
            get;
            set;
        }

        /// <summary>
        /// Rows parsed from the import workbook, all stamped "I". It is cleared at the start of
        /// ImportMasterDataMain and again on every validation failure.
        /// </summary>
        private List<UdtMstHanyoSuchi> importHanyoSuchiDetailList
        {
            get;
            set;
        }

        /// <summary>
        /// The category last shown in the detail grid, null until the first selection.
        /// shiborikomiDetailData compares it with the newly selected header row to decide whether
        /// the undo and redo stacks still apply.
        /// </summary>
        private int? categoryNO
        {
            get;
            set;
        }

        /// <summary>
        /// C031_030_HanyoSuchiMasterMaintenance コンストラクタ
        /// </summary>
        public C031_030_HanyoSuchiMasterMaintenance(WindowMode _mode)
            : base(_mode)
        {
            InitializeComponent();

            //画面のタイトル部分 
            this.Title = K_ESCOMPASS_CLIENT.Resource.MstDisplay.WIN_C031_030;

            // Created here so ImportMasterDataMain can call Clear on it without a null check.
            importHanyoSuchiDetailList = new List<UdtMstHanyoSuchi>();

            // Default file name offered by the save dialog.
            savediag.FileName = K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_HANYO_SUCHI;

            // 一覧表示するSpreadのColumnの幅を設定する
            var grid = (Grid)this.contentArea.Content;
            // contentArea must hold a Grid with at least two column definitions; otherwise the
            // cast or the indexer throws.
            grid.ColumnDefinitions[INDEX_COL_DEF_0].Width = new GridLength(this.WIDTH_COL_DEF_0, GridUnitType.Pixel);
            grid.ColumnDefinitions[INDEX_COL_DEF_1].Width = new GridLength(this.WIDTH_COL_DEF_1, GridUnitType.Star);

            //インポートエクスポートボタンの非表示
            import.Visibility = System.Windows.Visibility.Collapsed;
            // The footer counterparts of the import and export controls are collapsed as well.
            export.Visibility = System.Windows.Visibility.Collapsed;
            importAndExport.Visibility = System.Windows.Visibility.Collapsed;

            importFooter.Visibility = System.Windows.Visibility.Collapsed;
            exportFooter.Visibility = System.Windows.Visibility.Collapsed;

        }

        /// <summary>
        /// 各社マスタデータ読み込みの実装(抽象メソッドを継承先でオーバライドして実装する)
        /// </summary>
        public async override void GetMasterData()
        {
            //一覧表示用データを取得する
            mstHanyoSuchiList = await getHanyoSuchiMaster();
            // A null result means the loader has already shown an error and closed the window, so
            // nothing is bound after it.
            if (mstHanyoSuchiList == null)
            {
                return;
            }

            //一覧表示用データを取得する
            mstHanyoSuchiDetailList = await getHanyoSuchiDetailMaster();
            if (mstHanyoSuchiDetailList == null)
            {
                return;
            }

            // The full list is kept before mstHanyoSuchiDetailList is narrowed to one category,
            // because later filtering, reset and import all start again from all server rows.
            allHanyoSuchiDetailList = mstHanyoSuchiDetailList;

            // The edit list is built from DeepCopy of the loaded rows. shiborikomiDetailData at
            // the end of this method replaces it with the selected category's rows.
            mstHanyoSuchiDetailListEdit = new ObservableCollection<UdtMstHanyoSuchi>(mstHanyoSuchiDetailList).DeepCopy();

            foreach (var item in mstHanyoSuchiDetailListEdit)
            {
                // Hooking every row lets each edit stamp UPDATE_CD. Every path that replaces the
                // edit collection repeats this step.
                item.PropertyChanged += hanyoSuchiDetailMaster_PropertyChanged;
            }

            //現在行
            var currentPos = masterSpread.ActiveCellPosition;

            //Spreadに表示する
            masterSpread.ItemsSource = mstHanyoSuchiList;

            //現在行の位置を戻す
            if (masterSpread.RowCount > currentPos.Row)
            {
                // The previous header position is kept after a reload only while that row still
                // exists; otherwise the first cell becomes active.
                masterSpread.ActiveCellPosition = currentPos;
            }
            else
            {
                masterSpread.ActiveCellPosition = new CellPosition(0, 0);
            }

            //条件合致したデータを表示する
            shiborikomiDetailData();
        }


        /// <summary>
        /// 汎用数値マスタデータを取得する
        /// </summary>
        /// <returns>汎用数値マスタの一覧</returns>
		private async Task<IEnumerable<UdtMstHanyoSuchi>> getHanyoSuchiMaster()
        {
            // サービスを呼出し、データを取得する
            EsHttpClient client = EsHttpClient.Instance;
            // Fetches the header (category) rows in one call.
            var response = await client.SendRequestAsync(this, "K0B0_MstHanyoMeisho.svc/GetMstHanyoSuchiList");

            var status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws when the status text names no member of K0B0_MST_HANYO_SUCHI. An
            // NG status and a missing payload are both treated as a load failure.
            if ((CONST_SVC.K0B0_MST_HANYO_SUCHI)(Enum.Parse(typeof(CONST_SVC.K0B0_MST_HANYO_SUCHI), status))
                == CONST_SVC.K0B0_MST_HANYO_SUCHI.K0B0_MST_HANYO_SUCHI_NG
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstHanyoSuchi>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                // On failure the window closes, and the null return tells GetMasterData to stop
                // before touching the grids.
                this.Close();
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstHanyoSuchi>>(response);
        }


        /// <summary>
        /// 汎用数値マスタ詳細データを取得する
        /// </summary>
        /// <returns>汎用数値マスタ詳細データの一覧</returns>
		private async Task<IEnumerable<UdtMstHanyoSuchi>> getHanyoSuchiDetailMaster()
        {
            // サービスを呼出し、データを取得する
            EsHttpClient client = EsHttpClient.Instance;
            // Same flow as getHanyoSuchiMaster, but it returns the detail rows of every category
            // at once; shiborikomiDetailData splits them by category on the client.
            var response = await client.SendRequestAsync(this, "K0B0_MstHanyoMeisho.svc/GetMstHanyoSuchiDetailList");

            var status = ServiceUtility.GetStatus(response);
            if ((CONST_SVC.K0B0_MST_HANYO_SUCHI)(Enum.Parse(typeof(CONST_SVC.K0B0_MST_HANYO_SUCHI), status))
                == CONST_SVC.K0B0_MST_HANYO_SUCHI.K0B0_MST_HANYO_SUCHI_NG
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstHanyoSuchi>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstHanyoSuchi>>(response);
        }

        /// <summary>
        /// 各社マスタのSpreadのフィールド設定の実装(抽象メソッドを継承先でオーバライドして実装する)
        /// </summary>
        public override void settingSpreadField()
        {
            // master スプレッド
            UdtMstHanyoSuchi udtHanyoSuchi = new UdtMstHanyoSuchi();

            //masterのスプレッドの項目数
            masterSpread.ColumnCount = 5;

            // FieldIndex0　カテゴリー番号
            Binding bindingData = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHanyoSuchi.CATEGORY_NO)) };
            // Binding paths come from CommonUtility.GetPropertyName over a lambda rather than from
            // string literals, so each column follows the UdtMstHanyoSuchi property it names.
            this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = bindingData };
            this.masterSpread.Columns[0].Header = Resource.MstDisplay.TXT_CATEGORY_NO + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            this.masterSpread.Columns[0].Width = 80;
            //読取専用
            TextCellType textCellType0 = new TextCellType();
            textCellType0.Format = "9";
            this.masterSpread.Columns[0].CellType = textCellType0;
            // Every visible header column is Locked, so the header grid is only used to choose a
            // category, never to edit one.
            this.masterSpread.Columns[0].Locked = true;

            // FieldIndex1　名称
            TextCellType textCellType1 = new TextCellType();
            bindingData = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHanyoSuchi.HANYO_SUCHI_NM)) };
            this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = bindingData };
            this.masterSpread.Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_HANYO_SUCHI_NM;
            this.masterSpread.Columns[1].Width = 150;
            //文字列制限
            textCellType1.MaxLength = 1024;
            textCellType1.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Char;
            //読取専用
            this.masterSpread.Columns[1].CellType = textCellType1;
            this.masterSpread.Columns[1].Locked = true;

            // FieldIndex2　システムフラグ
            CheckBoxCellType checkBoxCellType1 = new CheckBoxCellType();
            bindingData = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHanyoSuchi.SYSTEM_FLG)) };
            this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = bindingData };
            this.masterSpread.Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SYSTEM_FLG + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            this.masterSpread.Columns[2].Width = 120;
            //読取専用
            this.masterSpread.Columns[2].CellType = checkBoxCellType1;
            this.masterSpread.Columns[2].Locked = true;

            // FieldIndex3　並び順
            bindingData = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHanyoSuchi.DISP_NO)) };
            // DISP_NO and UPDATE_CD stay bound in hidden columns without being shown.
            this.masterSpread.Columns[3].DataField = new BindingDataField() { Binding = bindingData };
            this.masterSpread.Columns[3].Width = 100;
            this.masterSpread.Columns[3].IsVisible = false;

            // FieldIndex4　更新コード
            bindingData = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHanyoSuchi.UPDATE_CD)) };
            this.masterSpread.Columns[4].DataField = new BindingDataField() { Binding = bindingData };
            this.masterSpread.Columns[4].Width = 100;
            this.masterSpread.Columns[4].IsVisible = false;


            // master detailのスプレッド
            //detailのスプレッドの項目数
            UdtMstHanyoSuchi udtHanyoSuchiDetail = new UdtMstHanyoSuchi();
            // Nineteen detail columns. Index 0 (HANYO_SUCHI_KBN) is the column
            // settingSpreadLockField locks and unlocks, so it must stay at position 0.
            this.masterSpreadDetail.ColumnCount = 19;

            // FieldIndex0　区分
            TextCellType textCellTypeDetail0 = new TextCellType();
            bindingData = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHanyoSuchiDetail.HANYO_SUCHI_KBN)) };
            this.masterSpreadDetail.Columns[0].DataField = new BindingDataField() { Binding = bindingData };
            this.masterSpreadDetail.Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_HANYO_SUCHI_KBN + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            this.masterSpreadDetail.Columns[0].Width = 60;
            textCellTypeDetail0.Format = "9";
            // The division column is not locked here; settingSpreadLockField decides whether it is
            // editable from the selected category's SYSTEM_FLG.
            this.masterSpreadDetail.Columns[0].CellType = textCellTypeDetail0;

            // FieldIndex1　名称
            TextCellType textCellTypeDetail1 = new TextCellType();
            bindingData = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHanyoSuchiDetail.HANYO_SUCHI_NM)) };
            this.masterSpreadDetail.Columns[1].DataField = new BindingDataField() { Binding = bindingData };
            this.masterSpreadDetail.Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_HANYO_SUCHI_NM;
            this.masterSpreadDetail.Columns[1].Width = 300;
            //文字列制限
            textCellTypeDetail1.MaxLength = 1024;
            // The 1024-character limit matches the length check ImportMasterDataMain applies to
            // HANYO_SUCHI_NM.
            textCellTypeDetail1.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Char;
            this.masterSpreadDetail.Columns[1].CellType = textCellTypeDetail1;


            // FieldIndex2　汎用数値1
            NumberCellType numCellType121 = new NumberCellType();
            numCellType121.SpinButtonVisibility = CellButtonVisibility.NotShown;
            // FieldSet (editing) and DisplayFieldSet (display) get the same pattern string.
            // Columns 3 to 6 repeat this setup for the other four numeric values.
            numCellType121.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,###,###,##0.####,,,-,");
            // DB表示仕様
            numCellType121.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,###,###,##0.####,,,-,");
            bindingData = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHanyoSuchiDetail.HANYO_SHUCHI_1_VAL)) };
            this.masterSpreadDetail.Columns[2].DataField = new BindingDataField() { Binding = bindingData };
            this.masterSpreadDetail.Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_HANYO_SUCHI_1;
            this.masterSpreadDetail.Columns[2].Width = 70;
            this.masterSpreadDetail.Columns[2].CellType = numCellType121;


            // FieldIndex3　汎用数値2
            NumberCellType numCellType221 = new NumberCellType();
            numCellType221.SpinButtonVisibility = CellButtonVisibility.NotShown;
            numCellType221.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,###,###,##0.####,,,-,");
            // DB表示仕様
            numCellType221.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,###,###,##0.####,,,-,");
            bindingData = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHanyoSuchiDetail.HANYO_SHUCHI_2_VAL)) };
            this.masterSpreadDetail.Columns[3].DataField = new BindingDataField() { Binding = bindingData };
            this.masterSpreadDetail.Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_HANYO_SUCHI_2;
            this.masterSpreadDetail.Columns[3].Width = 70;
            this.masterSpreadDetail.Columns[3].CellType = numCellType221;

            // FieldIndex4　汎用数値3
            NumberCellType numCellType321 = new NumberCellType();
            numCellType321.SpinButtonVisibility = CellButtonVisibility.NotShown;
            numCellType321.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,###,###,##0.####,,,-,");
            // DB表示仕様
            numCellType321.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,###,###,##0.####,,,-,");
            bindingData = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHanyoSuchiDetail.HANYO_SHUCHI_3_VAL)) };
            this.masterSpreadDetail.Columns[4].DataField = new BindingDataField() { Binding = bindingData };
            this.masterSpreadDetail.Columns[4].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_HANYO_SUCHI_3;
            this.masterSpreadDetail.Columns[4].Width = 70;
            this.masterSpreadDetail.Columns[4].CellType = numCellType321;

            // FieldIndex5　汎用数値4
            NumberCellType numCellType421 = new NumberCellType();
            numCellType421.SpinButtonVisibility = CellButtonVisibility.NotShown;
            numCellType421.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,###,###,##0.####,,,-,");
            // DB表示仕様
            numCellType421.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,###,###,##0.####,,,-,");
            bindingData = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHanyoSuchiDetail.HANYO_SHUCHI_4_VAL)) };
            this.masterSpreadDetail.Columns[5].DataField = new BindingDataField() { Binding = bindingData };
            this.masterSpreadDetail.Columns[5].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_HANYO_SUCHI_4;
            this.masterSpreadDetail.Columns[5].Width = 70;
            this.masterSpreadDetail.Columns[5].CellType = numCellType421;

            // FieldIndex6　汎用数値5
            NumberCellType numCellType521 = new NumberCellType();
            numCellType521.SpinButtonVisibility = CellButtonVisibility.NotShown;
            numCellType521.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,###,###,##0.####,,,-,");
            // DB表示仕様
            numCellType521.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,###,###,##0.####,,,-,");
            bindingData = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHanyoSuchiDetail.HANYO_SHUCHI_5_VAL)) };
            this.masterSpreadDetail.Columns[6].DataField = new BindingDataField() { Binding = bindingData };
            this.masterSpreadDetail.Columns[6].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_HANYO_SUCHI_5;
            this.masterSpreadDetail.Columns[6].Width = 70;
            this.masterSpreadDetail.Columns[6].CellType = numCellType521;


            // FieldIndex7　予備文言1
            textCellTypeDetail1 = new TextCellType();
            bindingData = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHanyoSuchiDetail.HANYO_MONGON_1_NM)) };
            this.masterSpreadDetail.Columns[7].DataField = new BindingDataField() { Binding = bindingData };
            this.masterSpreadDetail.Columns[7].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_YOBI_MONGON_1;
            this.masterSpreadDetail.Columns[7].Width = 100;
            textCellTypeDetail1.MaxLength = 1024;
            textCellTypeDetail1.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Char;
            this.masterSpreadDetail.Columns[7].CellType = textCellTypeDetail1;


            // FieldIndex8　予備文言2
            textCellTypeDetail1 = new TextCellType();
            bindingData = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHanyoSuchiDetail.HANYO_MONGON_2_NM)) };
            this.masterSpreadDetail.Columns[8].DataField = new BindingDataField() { Binding = bindingData };
            this.masterSpreadDetail.Columns[8].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_YOBI_MONGON_2;
            this.masterSpreadDetail.Columns[8].Width = 100;
            textCellTypeDetail1.MaxLength = 1024;
            textCellTypeDetail1.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Char;
            this.masterSpreadDetail.Columns[8].CellType = textCellTypeDetail1;

            // FieldIndex9　予備文言3
            textCellTypeDetail1 = new TextCellType();
            bindingData = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHanyoSuchiDetail.HANYO_MONGON_3_NM)) };
            this.masterSpreadDetail.Columns[9].DataField = new BindingDataField() { Binding = bindingData };
            this.masterSpreadDetail.Columns[9].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_YOBI_MONGON_3;
            this.masterSpreadDetail.Columns[9].Width = 100;
            textCellTypeDetail1.MaxLength = 1024;
            textCellTypeDetail1.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Char;
            this.masterSpreadDetail.Columns[9].CellType = textCellTypeDetail1;

            // FieldIndex10　予備文言4
            textCellTypeDetail1 = new TextCellType();
            bindingData = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHanyoSuchiDetail.HANYO_MONGON_4_NM)) };
            this.masterSpreadDetail.Columns[10].DataField = new BindingDataField() { Binding = bindingData };
            this.masterSpreadDetail.Columns[10].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_YOBI_MONGON_4;
            this.masterSpreadDetail.Columns[10].Width = 100;
            textCellTypeDetail1.MaxLength = 1024;
            textCellTypeDetail1.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Char;
            this.masterSpreadDetail.Columns[10].CellType = textCellTypeDetail1;

            // FieldIndex11　予備文言5
            textCellTypeDetail1 = new TextCellType();
            bindingData = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHanyoSuchiDetail.HANYO_MONGON_5_NM)) };
            this.masterSpreadDetail.Columns[11].DataField = new BindingDataField() { Binding = bindingData };
            this.masterSpreadDetail.Columns[11].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_YOBI_MONGON_5;
            this.masterSpreadDetail.Columns[11].Width = 100;
            textCellTypeDetail1.MaxLength = 1024;
            textCellTypeDetail1.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Char;
            this.masterSpreadDetail.Columns[11].CellType = textCellTypeDetail1;

            // FieldIndex12　既定値
            CheckBoxCellType checkBoxCellTypeDetail12 = new CheckBoxCellType();
            // DEFAULT_FLG: UpdateMasterData refuses to save unless exactly one row in the category
            // has it checked.
            bindingData = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHanyoSuchiDetail.DEFAULT_FLG)) };
            this.masterSpreadDetail.Columns[12].DataField = new BindingDataField() { Binding = bindingData };
            this.masterSpreadDetail.Columns[12].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KITEICHI;
            this.masterSpreadDetail.Columns[12].Width = 60;
            this.masterSpreadDetail.Columns[12].CellType = checkBoxCellTypeDetail12;

            // FieldIndex13　削除フラグ
            CheckBoxCellType checkBoxCellTypeDetail13 = new CheckBoxCellType();
            // DELETE_FLG must be non-null on every row (checkKeyKomoku), and at least one row must
            // keep it false (checkDeleteFlag) before a save proceeds.
            bindingData = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHanyoSuchiDetail.DELETE_FLG)) };
            this.masterSpreadDetail.Columns[13].DataField = new BindingDataField() { Binding = bindingData };
            this.masterSpreadDetail.Columns[13].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_DELETE_FLG + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            this.masterSpreadDetail.Columns[13].Width = 80;
            this.masterSpreadDetail.Columns[13].CellType = checkBoxCellTypeDetail13;

            // FieldIndex14　並び順
            bindingData = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHanyoSuchiDetail.DISP_NO)) };
            // DISP_NO is hidden because setDispNo rewrites it from row position before every save;
            // users order rows by moving them, not by typing this value.
            this.masterSpreadDetail.Columns[14].DataField = new BindingDataField() { Binding = bindingData };
            this.masterSpreadDetail.Columns[14].Width = 100;
            this.masterSpreadDetail.Columns[14].IsVisible = false;

            // FieldIndex15　カテゴリー
            bindingData = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHanyoSuchiDetail.CATEGORY_NO)) };
            // CATEGORY_NO is kept on each detail row but hidden, since the detail grid only ever
            // shows one category.
            this.masterSpreadDetail.Columns[15].DataField = new BindingDataField() { Binding = bindingData };
            this.masterSpreadDetail.Columns[15].Width = 100;
            this.masterSpreadDetail.Columns[15].IsVisible = false;

            bindingData = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHanyoSuchiDetail.HEADER_FLG)) };
            // HEADER_FLG is bound but hidden; every row created on this screen sets it to false.
            this.masterSpreadDetail.Columns[16].DataField = new BindingDataField() { Binding = bindingData };
            this.masterSpreadDetail.Columns[16].Width = 100;
            this.masterSpreadDetail.Columns[16].IsVisible = false;

            bindingData = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHanyoSuchiDetail.SYSTEM_FLG)) };
            // SYSTEM_FLG is copied from the header row into new rows and is hidden here.
            this.masterSpreadDetail.Columns[17].DataField = new BindingDataField() { Binding = bindingData };
            this.masterSpreadDetail.Columns[17].Width = 100;
            this.masterSpreadDetail.Columns[17].IsVisible = false;

            // FieldIndex18　更新コード
            bindingData = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udtHanyoSuchiDetail.UPDATE_CD)) };
            // UPDATE_CD holds the "I", "U" or "D" stamp used to choose which rows are sent on
            // save.
            this.masterSpreadDetail.Columns[18].DataField = new BindingDataField() { Binding = bindingData };
            this.masterSpreadDetail.Columns[18].Width = 100;
            this.masterSpreadDetail.Columns[18].IsVisible = false;
        }

        /// <summary>
        /// 各社マスタの検索の実装(抽象メソッドを継承先でオーバライドして実装する)
        /// </summary>
        public override void SearchMasterData()
        {
            // searchSpread runs on whichever grid activeSpread names; any other value falls
            // through without a search.
            switch (this.activeSpread)
            {
                case ActiveSpread.ICHIRAN:

                    this.searchSpread(this.masterSpread);
                    break;

                case ActiveSpread.DETAIL:

                    this.searchSpread(this.masterSpreadDetail);
                    break;
            }
        }


        /// <summary>
        /// 各社マスタの更新の実装(抽象メソッドを継承先でオーバライドして実装する)
        /// </summary>
        public async override Task<bool> UpdateMasterData()
        {

            // Renumbering comes first because shiborikomiUpdateData orders the rows it sends by
            // DISP_NO, and that order must follow the current row order.
            this.setDispNo();

            // Any row lacking a division number or a delete flag blocks the save before the other
            // checks run.
            if (this.checkKeyKomoku() > 0)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // When a (category, division) pair is duplicated, the code warns and selects the first
            // row with that division. After shiborikomiDetailData the edit list holds a single
            // category, so matching on division alone finds the clash.
            var kg = this.primaryCheck(mstHanyoSuchiDetailListEdit);
            if (kg != null)
            {
                MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_CATEGORY_NO_HANYO_SUCHI_KBN), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                this.masterSpreadDetail.SelectedItem = this.mstHanyoSuchiDetailListEdit.Where(ii => kg.HANYO_SUCHI_KBN == ii.HANYO_SUCHI_KBN).FirstOrDefault();
                this.masterSpreadDetail.Select(new CellRange(this.masterSpreadDetail.ActiveRowIndex + 1, -1, 1, 1), SelectionType.New);
                return false;
            }

            // ObservableCollection is not a List, so this binds to the overload returning bool.
            // That overload gives true only when at least one row keeps DELETE_FLG false, so an
            // empty or fully deleted category fails.
            var chk = this.checkDeleteFlag(mstHanyoSuchiDetailListEdit);

            if (chk == false)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.MstMessage.IK0B3_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // Exactly one default row is required. For example, defaults checked on rows 1 and 4
            // give a count of 2 and block the save, and no checked row gives 0.
            if (this.checkDefaultFlag(mstHanyoSuchiDetailListEdit) != 1)
            {
                MessageBox.Show("既定値を一つのみ選択してください。", Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // Baseline rows missing from the edit list are stamped "D" first, then merged with the
            // edited rows stamped "I" or "U".
            var updateDataList = this.shiborikomiUpdateData(this.deleteMstDataShiborikomi());

            // Count() runs the deferred queries. With nothing stamped there is nothing to send, so
            // the flags are refreshed and false is returned without a service call.
            if (updateDataList.Count() == 0)
            {
                this.refreshMasterFlg();
                return false;
            }

            // DB更新
            if (await this.writeMstData(updateDataList) == false)
            {
                // A failed write leaves the edit list, the stamps and the change flags as they
                // were, so the same save can be tried again.
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // 更新後画面再表示
            this.updateMasterFlg = false;
            this.mstDetailUpdateFlg = false;

            // The result is true only after the service reports a status other than NG.
            return true;
        }

        /// <summary>
        /// Numbers DISP_NO from 1 within each CATEGORY_NO, following the current order of the edit
        /// list. GroupBy keeps source order, so rows with categories [3, 3, 5, 3] get 1, 2, 1, 3.
        /// New rows inserted with a DISP_NO of null or of a list index are corrected here.
        /// </summary>
        private void setDispNo()
        {
            int? dispNo = 1;
            var cntCateotyNo = this.mstHanyoSuchiDetailListEdit.GroupBy(aa => aa.CATEGORY_NO);
            foreach (var item in cntCateotyNo)
            {
                dispNo = 1;
                foreach (var cnt in item)
                {
                    cnt.DISP_NO = dispNo;
                    dispNo = dispNo + 1;
                }
            }
        }

        /// <summary>
        /// Returns a new object holding only the key fields of the first (CATEGORY_NO,
        /// HANYO_SUCHI_KBN) pair that occurs more than once, or null when every pair is unique. For
        /// keys (2,1), (2,3), (2,1) the groups are (2,1)x2 and (2,3)x1, so (2,1) is returned. Null
        /// keys compare equal, so two rows with a null division also clash.
        /// </summary>
        private UdtMstHanyoSuchi primaryCheck(IEnumerable<UdtMstHanyoSuchi> list)
        {
            var cntList = from aa in list
                          group aa by new { aa.CATEGORY_NO, aa.HANYO_SUCHI_KBN } into item
                          select new { item.Key, Num = item.Count() };

            foreach (var cnt in cntList)
            {
                if (cnt.Num > 1)
                {
                    var rtnData = new UdtMstHanyoSuchi() { CATEGORY_NO = cnt.Key.CATEGORY_NO, HANYO_SUCHI_KBN = cnt.Key.HANYO_SUCHI_KBN };
                    return rtnData;
                }
            }

            return null;
        }

        /// <summary>
        /// Counts rows missing a division number or a delete flag; UpdateMasterData only checks
        /// whether the count is above zero.
        /// </summary>
        private int checkKeyKomoku()
        {
            return this.mstHanyoSuchiDetailListEdit.Where(mstData => mstData.HANYO_SUCHI_KBN == null || mstData.DELETE_FLG == null).Count();
        }

        /// <summary>
        /// Finds baseline rows whose HANYO_SUCHI_KBN no longer matches any edit row that is not
        /// stamped "I". A changed division restamps the row "I", so the old division counts as
        /// deleted: changing division 3 to 4 sends a "D" row for 3 and an "I" row for 4.
        /// </summary>
        private IEnumerable<UdtMstHanyoSuchi> deleteMstDataShiborikomi()
        {
            //削除されたデータに削除フラグを入れる
            var dellist = this.mstHanyoSuchiDetailList
                .Where(delMstData => !this.mstHanyoSuchiDetailList.SelectMany(mstData => this.mstHanyoSuchiDetailListEdit, (mstData, mstDataEdit) => new { mstData, mstDataEdit })
                        .Where(a => a.mstData.HANYO_SUCHI_KBN == a.mstDataEdit.HANYO_SUCHI_KBN && a.mstDataEdit.UPDATE_CD != "I").Select(a => a.mstData).Contains(delMstData))
                .OrderBy(delMstData => delMstData.DISP_NO);

            // Enumerating the deferred query stamps the baseline objects themselves. The returned
            // query runs again when it is counted or merged, and yields the same rows because its
            // filter never reads the baseline's UPDATE_CD.
            foreach (var item in dellist)
            {
                item.UPDATE_CD = "D";
            }

            return dellist;
        }


        /// <summary>
        /// Takes the edit rows with any stamp ("I" or "U"), ordered by DISP_NO, and appends the
        /// deleted baseline rows. Union also drops duplicates by the type's equality, and the
        /// result is still a deferred query.
        /// </summary>
        private IEnumerable<UdtMstHanyoSuchi> shiborikomiUpdateData(IEnumerable<UdtMstHanyoSuchi> deleMstData)
        {
            IEnumerable<UdtMstHanyoSuchi> updatedata = this.mstHanyoSuchiDetailListEdit.Where(mstData => !string.IsNullOrEmpty(mstData.UPDATE_CD)).OrderBy(mstData => mstData.DISP_NO);

            if (deleMstData.Count() > 0)
            {
                updatedata = updatedata.Union(deleMstData);
            }

            return updatedata;

        }


        /// <summary>
        /// 汎用数値マスタを更新する
        /// </summary>
        /// <param name="updateDataList">汎用数値マスタの一覧</param>
        /// <returns>true:更新成功、false:更新失敗</returns>
        private async Task<bool> writeMstData(IEnumerable<UdtMstHanyoSuchi> updateDataList)
        {
            // サービスを呼出し、データを更新する
            EsHttpClient client = EsHttpClient.Instance;

            // Inserts, updates and deletes go to the service in one call. Only an NG status counts
            // as failure; the response body is not read.
            var response = await client.
                SendRequestAsync<IEnumerable<UdtMstHanyoSuchi>>(this, "K0B0_MstHanyoMeisho.svc/WriteMstHanyoSuchi", updateDataList);

            var status = ServiceUtility.GetStatus(response);
            if ((CONST_SVC.K0B0_MST_HANYO_SUCHI)(Enum.Parse(typeof(CONST_SVC.K0B0_MST_HANYO_SUCHI), status))
                == CONST_SVC.K0B0_MST_HANYO_SUCHI.K0B0_MST_HANYO_SUCHI_NG)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// SPREADに行を追加する
        /// </summary>
        public override void AddRowMasterSpread()
        {

            // The header grid gets no new rows; adding there only refreshes the change flags.
            switch (this.activeSpread)
            {
                case ActiveSpread.ICHIRAN:

                    this.refreshMasterFlg();

                    break;

                case ActiveSpread.DETAIL:

                    // Detail rows need a selected category, because each new row copies its
                    // CATEGORY_NO and SYSTEM_FLG from it.
                    if (this.masterSpread.SelectedItem != null)
                    {

                        // Rows cannot be added to a system category; the detail change flag is
                        // cleared because nothing was edited.
                        if (((UdtMstHanyoSuchi)this.masterSpread.SelectedItem).SYSTEM_FLG == true)
                        {
                            MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.MstMessage.IK0B3_002, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
                            this.mstDetailUpdateFlg = false;
                            return;
                        }

                        // The first selected range is kept so the loop below can tell it apart
                        // from later ranges when it picks the row to reselect.
                        var aa = masterSpreadDetail.SelectedRanges[0];

                        foreach (var srcellRange in masterSpreadDetail.SelectedRanges)
                        {
                            //新規追加行が選択されている場合
                            if (this.masterSpreadDetail.ActiveRowIndex == this.masterSpreadDetail.NewRowIndex)
                            {
                                // When the active row is the grid's new-row placeholder, RowCount
                                // blank rows are appended at the end and the loop stops, so any
                                // further ranges are ignored.
                                for (var i = 0; i < srcellRange.RowCount; i++)
                                {
                                    UdtMstHanyoSuchi insert = new UdtMstHanyoSuchi();
                                    insert.UPDATE_CD = "I";
                                    insert.CATEGORY_NO = ((UdtMstHanyoSuchi)this.masterSpread.SelectedItem).CATEGORY_NO;
                                    insert.HANYO_SUCHI_KBN = null;
                                    insert.HEADER_FLG = false;
                                    insert.HANYO_SUCHI_NM = string.Empty;
                                    insert.HANYO_SHUCHI_1_VAL = null;
                                    insert.HANYO_SHUCHI_2_VAL = null;
                                    insert.HANYO_SHUCHI_3_VAL = null;
                                    insert.HANYO_SHUCHI_4_VAL = null;
                                    insert.HANYO_SHUCHI_5_VAL = null;
                                    insert.HANYO_MONGON_1_NM = string.Empty;
                                    insert.HANYO_MONGON_2_NM = string.Empty;
                                    insert.HANYO_MONGON_3_NM = string.Empty;
                                    insert.HANYO_MONGON_4_NM = string.Empty;
                                    insert.HANYO_MONGON_5_NM = string.Empty;
                                    insert.DEFAULT_FLG = false;
                                    insert.DELETE_FLG = false;
                                    insert.SYSTEM_FLG = ((UdtMstHanyoSuchi)this.masterSpread.SelectedItem).SYSTEM_FLG;
                                    insert.DISP_NO = null;


                                    // The handler is attached after the defaults are set, so
                                    // filling the row does not run it, and the row keeps its "I"
                                    // stamp.
                                    insert.PropertyChanged += hanyoSuchiDetailMaster_PropertyChanged;
                                    this.mstHanyoSuchiDetailListEdit.Add(insert);
                                }
                                break;
                            }

                            // The first range reselects its own top row; each later range
                            // reselects the row one below its recorded start.
                            if (srcellRange == aa)
                            {
                                masterSpreadDetail.Select(new CellRange(srcellRange.Row, -1, 1, 1), SelectionType.New);
                            }
                            else
                            {
                                masterSpreadDetail.Select(new CellRange(srcellRange.Row + 1, -1, 1, 1), SelectionType.New);
                            }

                            //選択の項目のindexを取得する
                            var index = this.mstHanyoSuchiDetailListEdit.IndexOf((UdtMstHanyoSuchi)this.masterSpreadDetail.SelectedItem);


                            // Each Insert at the same index pushes the rows inserted before it
                            // down, so RowCount blank rows end up just above the selected row. For
                            // example, a two-row range over the item at index 5 inserts two rows
                            // at 5, and that item moves to 7.
                            for (var i = 0; i < srcellRange.RowCount; i++)
                            {
                                UdtMstHanyoSuchi insert = new UdtMstHanyoSuchi();
                                insert.UPDATE_CD = "I";
                                insert.CATEGORY_NO = ((UdtMstHanyoSuchi)this.masterSpread.SelectedItem).CATEGORY_NO;
                                insert.HANYO_SUCHI_KBN = null;
                                insert.HEADER_FLG = false;
                                insert.HANYO_SUCHI_NM = string.Empty;
                                insert.HANYO_SHUCHI_1_VAL = null;
                                insert.HANYO_SHUCHI_2_VAL = null;
                                insert.HANYO_SHUCHI_3_VAL = null;
                                insert.HANYO_SHUCHI_4_VAL = null;
                                insert.HANYO_SHUCHI_5_VAL = null;
                                insert.HANYO_MONGON_1_NM = string.Empty;
                                insert.HANYO_MONGON_2_NM = string.Empty;
                                insert.HANYO_MONGON_3_NM = string.Empty;
                                insert.HANYO_MONGON_4_NM = string.Empty;
                                insert.HANYO_MONGON_5_NM = string.Empty;
                                insert.DEFAULT_FLG = false;
                                insert.DELETE_FLG = false;
                                insert.SYSTEM_FLG = ((UdtMstHanyoSuchi)this.masterSpread.SelectedItem).SYSTEM_FLG;
                                // This DISP_NO is provisional; setDispNo renumbers every row on
                                // save.
                                insert.DISP_NO = index;

                                insert.PropertyChanged += hanyoSuchiDetailMaster_PropertyChanged;
                                this.mstHanyoSuchiDetailListEdit.Insert(index, insert);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// SPREADから行を削除する
        /// </summary>
        public override void DeleteRowMasterSpread()
        {
            // gap counts the rows removed by earlier ranges, since each removal shifts the rows
            // below it up by one.
            var gap = 0;
            switch (this.activeSpread)
            {
                case ActiveSpread.ICHIRAN:

                    this.refreshMasterFlg();

                    break;

                case ActiveSpread.DETAIL:

                    // Rows of a system category cannot be deleted; the detail change flag is
                    // cleared and nothing is removed.
                    if (((UdtMstHanyoSuchi)this.masterSpread.SelectedItem).SYSTEM_FLG == true)
                    {
                        MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.MstMessage.IK0B3_001, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
                        this.mstDetailUpdateFlg = false;
                        return;
                    }

                    var aa = this.masterSpreadDetail.SelectedRanges[0];


                    foreach (var item in this.masterSpreadDetail.SelectedRanges)
                    {
                        var cellRangeItem = item;

                        // Each pass removes the same index because the next row moves up into it.
                        // For ranges {row 2, 2 rows} and {row 6, 1 row}, index 2 is removed twice,
                        // gap becomes 2, and the second range removes index 4.
                        for (var i = 0; i < cellRangeItem.RowCount; i++)
                        {
                            if (aa == cellRangeItem)
                            {
                                // Removal stops at the grid's new-row placeholder, which is not a
                                // data row.
                                if (this.masterSpreadDetail.NewRowIndex == cellRangeItem.Row)
                                {
                                    break;
                                }

                                this.masterSpreadDetail.Rows.Remove(cellRangeItem.Row, 1);
                            }
                            else
                            {
                                if (this.masterSpreadDetail.NewRowIndex == cellRangeItem.Row - gap)
                                {
                                    break;
                                }

                                this.masterSpreadDetail.Rows.Remove(cellRangeItem.Row - gap, 1);
                            }

                        }
                        gap = gap + cellRangeItem.RowCount;
                    }

                    // Removed rows are not stamped here; on save, deleteMstDataShiborikomi
                    // compares the baseline with the edit list and stamps the missing rows "D".
                    this.updateMasterFlg = true;
                    this.mstDetailUpdateFlg = true;
                    break;
            }
        }

        /// <summary>
        /// When a snapshot exists, the current edit collection is pushed to the redo stack and the
        /// previous snapshot becomes the edit list.
        /// </summary>
        public override void UndoMasterData()
        {
            if (UndoList.Count > 0)
            {
                MyRedoPush(mstHanyoSuchiDetailListEdit);
                mstHanyoSuchiDetailListEdit = (ObservableCollection<UdtMstHanyoSuchi>)MyUndoPop();

                foreach (var item in mstHanyoSuchiDetailListEdit)
                {
                    // Handlers are reattached to the restored rows so edits made after an undo are
                    // still stamped.
                    item.PropertyChanged += hanyoSuchiDetailMaster_PropertyChanged;
                }
            }
            {

                //現在行
                var currentPos1 = masterSpreadDetail.ActiveCellPosition;

                //Spreadに表示する
                masterSpreadDetail.ItemsSource = mstHanyoSuchiDetailListEdit;

                //現在行の位置を戻す
                if (masterSpreadDetail.RowCount > currentPos1.Row)
                {
                    // The detail cell position is kept only while that row still exists after the
                    // rebind; otherwise the first cell becomes active.
                    masterSpreadDetail.ActiveCellPosition = currentPos1;
                }
                else
                {
                    masterSpreadDetail.ActiveCellPosition = new CellPosition(0, 0);
                }

                // shiborikomiDetailData reapplies the lock state and rebuilds the baseline and
                // edit lists from the server rows. The undone collection is saved before the call
                // and put back after it, so the rebuilt list does not replace it. The category is
                // unchanged, so both stacks survive the call.
                var restoredUndo = mstHanyoSuchiDetailListEdit;
                shiborikomiDetailData();
                mstHanyoSuchiDetailListEdit = restoredUndo;
                masterSpreadDetail.ItemsSource = mstHanyoSuchiDetailListEdit;


                // With the undo stack empty, both undo controls are disabled. The change flag is
                // cleared only when undoFlg is false.
                if (UndoList.Count == 0)
                {
                    quickUndo.IsEnabled = false;
                    undo.IsEnabled = false;

                    if (!undoFlg)
                    {
                        this.mstDetailUpdateFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors UndoMasterData: MakingUndoList pushes the current collection onto the undo
        /// stack, the top redo snapshot becomes the edit list, and the grid is rebound the same
        /// way.
        /// </summary>
        public override void RedoMasterData()
        {
            if (RedoList.Count > 0)
            {
                MakingUndoList();
                mstHanyoSuchiDetailListEdit = (ObservableCollection<UdtMstHanyoSuchi>)MyRedoPop();

                foreach (var item in mstHanyoSuchiDetailListEdit)
                {
                    item.PropertyChanged += hanyoSuchiDetailMaster_PropertyChanged;
                }

                {

                    //現在行
                    var currentPos1 = masterSpreadDetail.ActiveCellPosition;

                    //Spreadに表示する
                    masterSpreadDetail.ItemsSource = mstHanyoSuchiDetailListEdit;

                    //現在行の位置を戻す
                    if (masterSpreadDetail.RowCount > currentPos1.Row)
                    {
                        masterSpreadDetail.ActiveCellPosition = currentPos1;
                    }
                    else
                    {
                        masterSpreadDetail.ActiveCellPosition = new CellPosition(0, 0);
                    }

                    // Same save-and-restore around shiborikomiDetailData as in UndoMasterData, so
                    // the redone collection stays bound.
                    var restoredRedo = mstHanyoSuchiDetailListEdit;
                    shiborikomiDetailData();
                    mstHanyoSuchiDetailListEdit = restoredRedo;
                    masterSpreadDetail.ItemsSource = mstHanyoSuchiDetailListEdit;


                    if (RedoList.Count == 0)
                    {
                        quickRedo.IsEnabled = false;
                        redo.IsEnabled = false;
                    }

                    // A redo always leaves the detail marked as changed.
                    this.mstDetailUpdateFlg = true;
                }
            }
        }

        /// <summary>
		/// 各社マスタのインポートの実装(抽象メソッドを継承先でオーバライドして実装する)
		/// </summary>
		public override async Task<bool> ImportMasterDataMain()
        {


            // Starts from an empty import list; every failure path below clears it again before
            // returning false.
            importHanyoSuchiDetailList.Clear();

            // The baseline is pointed at every server row, not just the shown category, so all of
            // them are stamped "D" below and the import replaces the whole table. These are the
            // same objects held in allHanyoSuchiDetailList.
            mstHanyoSuchiDetailList = allHanyoSuchiDetailList;

            // パラメータ、システムプロパティ情報の設定
            makingDirectory(K_ESCOMPASS_CLIENT.Properties.Settings.Default.TEMPLATE_PATH, K_ESCOMPASS_CLIENT.Resource.MstFiles.
                SHEET_MST_HANYO_MEISHO);


            Stream fi;
            // The stream from the open dialog is not read; it is only disposed in the finally
            // block. The data is read from the copied workbook.
            fi = opendiag.OpenFile();

            try
            {

                // The chosen workbook is copied to excelForPrint and opened from there. File.Copy
                // without an overwrite argument throws when that path already exists.
                System.IO.File.Copy(opendiag.FileName, this.excelForPrint.FullName);

                //テンプレートのExcelを開く
                this.excelCreator.OpenBook(this.excelForPrint.FullName, string.Empty);
                // Only the first sheet is read.
                this.excelCreator.SheetNo = 0;

                //位置情報
                var tmpPos = this.excelCreator.GetMaxArea();

                System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding("Shift_JIS");

                string errStat = null;
                int int32Temp = 0;
                bool boolTemp = false;


                // Reads rows 1 to tmpPos.Y of the area reported by GetMaxArea. Columns are 1
                // category, 2 division, 3 name, 4 delete flag, 5 display order and 7 system flag.
                for (var row = 1; row <= tmpPos.Y; row++)
                {
                    UdtMstHanyoSuchi importHanyoSuchi = new UdtMstHanyoSuchi();

                    // Every imported row is an insert; the existing rows are removed by stamping
                    // them "D" after the loop.
                    importHanyoSuchi.UPDATE_CD = "I";

                    //カテゴリー
                    if (int.TryParse(this.excelCreator.Pos(1, row).Str, out int32Temp) == true)
                    {
                        // Text that is not an integer aborts the whole import with the row number
                        // in the message, and no partial list is kept.
                        importHanyoSuchi.CATEGORY_NO = int32Temp;
                        if (importHanyoSuchi.CATEGORY_NO == null)
                        {
                            errStat = string.Format(Resource.MstMessage.EK000_003, row, Resource.MstDisplay.TXT_CATEGORY_NO);


                            MessageBox.Show(errStat);
                            this.importHanyoSuchiDetailList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        errStat = string.Format(Resource.MstMessage.EK000_003, row, Resource.MstDisplay.TXT_CATEGORY_NO);

                        MessageBox.Show(errStat);
                        this.importHanyoSuchiDetailList.Clear();
                        return false;
                    }

                    //汎用数値区分
                    if (int.TryParse(this.excelCreator.Pos(2, row).Str, out int32Temp) == true)
                    {
                        importHanyoSuchi.HANYO_SUCHI_KBN = int32Temp;
                        if (importHanyoSuchi.HANYO_SUCHI_KBN == null)
                        {
                            errStat = string.Format(Resource.MstMessage.EK000_003, row, Resource.MstDisplay.TXT_HANYO_MEISHO_KBN);

                            MessageBox.Show(errStat);
                            this.importHanyoSuchiDetailList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        errStat = string.Format(Resource.MstMessage.EK000_003, row, Resource.MstDisplay.TXT_HANYO_SUCHI_KBN);

                        MessageBox.Show(errStat);
                        this.importHanyoSuchiDetailList.Clear();
                        return false;
                    }

                    // HEADER_FLG is not read from the sheet; imported rows always get false.
                    importHanyoSuchi.HEADER_FLG = false;

                    //削除フラグ
                    if (bool.TryParse(this.excelCreator.Pos(4, row).Str, out boolTemp) == true)
                    {
                        // bool.TryParse accepts True or False in any letter case. Anything else,
                        // including an empty cell, aborts the import.
                        importHanyoSuchi.DELETE_FLG = boolTemp;
                        if (importHanyoSuchi.DELETE_FLG == null)
                        {
                            errStat = string.Format(Resource.MstMessage.EK000_003, row, Resource.MstDisplay.TXT_DELETE_FLG);

                            MessageBox.Show(errStat);
                            this.importHanyoSuchiDetailList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        errStat = string.Format(Resource.MstMessage.EK000_003, row, Resource.MstDisplay.TXT_DELETE_FLG);

                        MessageBox.Show(errStat);
                        this.importHanyoSuchiDetailList.Clear();
                        return false;
                    }

                    //並び順
                    if (int.TryParse(this.excelCreator.Pos(5, row).Str, out int32Temp) == true)
                    {
                        // The sheet's display order is taken as given; setDispNo is not applied on
                        // this path.
                        importHanyoSuchi.DISP_NO = int32Temp;
                        if (importHanyoSuchi.DISP_NO == null)
                        {
                            errStat = string.Format(Resource.MstMessage.EK000_003, row, Resource.MstDisplay.TXT_DISP_NO);

                            MessageBox.Show(errStat);
                            this.importHanyoSuchiDetailList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        errStat = string.Format(Resource.MstMessage.EK000_003, row, Resource.MstDisplay.TXT_DISP_NO);

                        MessageBox.Show(errStat);
                        this.importHanyoSuchiDetailList.Clear();
                        return false;
                    }

                    //名称
                    importHanyoSuchi.HANYO_SUCHI_NM = Convert.ToString(this.excelCreator.Pos(3, row).Value);

                    // Convert.ToString turns a null cell value into an empty string, so Length is
                    // safe here. More than 1024 characters, the grid's limit, aborts the import.
                    if (importHanyoSuchi.HANYO_SUCHI_NM.Length > 1024)
                    {
                        errStat = string.Format(Resource.MstMessage.EK000_003, row, Resource.MstDisplay.TXT_HANYO_NM);

                        MessageBox.Show(errStat);
                        this.importHanyoSuchiDetailList.Clear();
                        return false;
                    }

                    //システムフラグ
                    if (bool.TryParse(this.excelCreator.Pos(7, row).Str, out boolTemp) == true)
                    {
                        // Column 6 is not read, and DEFAULT_FLG, the five numeric values and the
                        // five text values are left as a new object has them.
                        importHanyoSuchi.SYSTEM_FLG = boolTemp;
                    }
                    else
                    {
                        errStat = string.Format(Resource.MstMessage.EK000_003, row, Resource.MstDisplay.TXT_SYSTEM_FLG);

                        MessageBox.Show(errStat);
                        this.importHanyoSuchiDetailList.Clear();
                        return false;
                    }

                    //取込データリストの格納
                    this.importHanyoSuchiDetailList.Add(importHanyoSuchi);
                }

                //入力一致チェック
                var kg = this.primaryCheck(this.importHanyoSuchiDetailList);
                // Applies the same duplicate-key rule as a save, but across every category in the
                // workbook at once.
                if (kg != null)
                {
                    errStat = K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_006 + Resource.MstDisplay.TXT_CATEGORY_NO + Display.TXT_SPACE + kg.CATEGORY_NO + Resource.MstDisplay.TXT_HANYO_SUCHI_KBN + Display.TXT_SPACE + kg.HANYO_SUCHI_KBN;
                    MessageBox.Show(errStat, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    this.importHanyoSuchiDetailList.Clear();
                    return false;
                }

                // Delete Flag Check
                var chk = this.checkDeleteFlag(this.importHanyoSuchiDetailList);

                // importHanyoSuchiDetailList is a List, so this binds to the overload that returns
                // the first category whose rows are all marked deleted, or null.
                if (chk != null)
                {
                    errStat = string.Format(Resource.MstMessage.IK0B3_005, Resource.MstDisplay.TXT_DELETE_FLG + Display.TXT_SPACE + chk.CATEGORY_NO);

                    MessageBox.Show(errStat);
                    this.importHanyoSuchiDetailList.Clear();
                    return false;
                }

                //削除されたデータに削除フラグを入れる
                //全体に削除をいれる
                foreach (var delMstData in this.mstHanyoSuchiDetailList)
                {
                    // Stamps every existing row "D". These objects are shared with
                    // allHanyoSuchiDetailList, so the stamps remain on them after the import.
                    delMstData.UPDATE_CD = "D";
                }

                // データ取込
                var updateDataList = this.mstHanyoSuchiDetailList.Union(this.importHanyoSuchiDetailList);

                // Deletes and inserts go to the service in one call. A failure returns false
                // without a message here.
                if (await this.writeMstData(updateDataList) == false)
                {
                    return false;
                }
            }
            finally
            {
                // Runs on every return inside the try block, including each validation failure.
                if (fi != null)
                {
                    fi.Dispose();
                }
            }

            return true;
        }

        /// <summary>
        /// 各社マスタのエクスポートの実装(抽象メソッドを継承先でオーバライドして実装する)
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            // Nothing is written; the method always reports success.
            return true;
        }

        /// <summary>
        /// Rows added in the header grid get no default values.
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
        }

        public override void masterSpreadDetail_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {

            // A new detail row is allowed only while the header grid's active row is a real
            // category, not its own new-row placeholder.
            if (masterSpread.ActiveRowIndex != masterSpread.NewRowIndex)
            {

                // A snapshot is taken before the new row is filled, so an undo removes the row.
                MakingUndoList();

                var drv = (UdtMstHanyoSuchi)e.NewItem;
                drv.UPDATE_CD = "I";
                drv.CATEGORY_NO = ((UdtMstHanyoSuchi)this.masterSpread.SelectedItem).CATEGORY_NO;
                drv.HANYO_SUCHI_KBN = null;
                drv.HEADER_FLG = false;
                drv.HANYO_SUCHI_NM = string.Empty;
                drv.HANYO_SHUCHI_1_VAL = null;
                drv.HANYO_SHUCHI_2_VAL = null;
                drv.HANYO_SHUCHI_3_VAL = null;
                drv.HANYO_SHUCHI_4_VAL = null;
                drv.HANYO_SHUCHI_5_VAL = null;
                drv.HANYO_MONGON_1_NM = string.Empty;
                drv.HANYO_MONGON_2_NM = string.Empty;
                drv.HANYO_MONGON_3_NM = string.Empty;
                drv.HANYO_MONGON_4_NM = string.Empty;
                drv.HANYO_MONGON_5_NM = string.Empty;
                drv.DEFAULT_FLG = false;
                drv.DISP_NO = null;
                drv.DELETE_FLG = false;
                drv.SYSTEM_FLG = ((UdtMstHanyoSuchi)this.masterSpread.SelectedItem).SYSTEM_FLG;

                // The handler is attached after the defaults are set, so the defaults themselves
                // do not stamp the row; it keeps "I".
                drv.PropertyChanged += hanyoSuchiDetailMaster_PropertyChanged;
                updateMasterFlg = true;
                this.mstDetailUpdateFlg = true;

            }
            else
            {
                // Otherwise a message is shown and focus moves back to the header grid.
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.MstMessage.IK0B3_004, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Information);
                masterSpread.Focus();
            }
        }

        /// <summary>
        /// Stamps the edited row. A change to HANYO_SUCHI_KBN makes it "I" (saved as a new row,
        /// with the old division deleted); any other change makes it "U" unless it is already "I".
        /// Changes to UPDATE_CD itself are skipped, so the handler's own writes do not run this
        /// logic again. Each tracked edit clears the redo stack and marks the screen as changed.
        /// </summary>
        private void hanyoSuchiDetailMaster_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstHanyoSuchi)sender).UPDATE_CD))
            {
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstHanyoSuchi)sender).HANYO_SUCHI_KBN))
                {
                    ((UdtMstHanyoSuchi)sender).UPDATE_CD = "I";
                }
                else if (((UdtMstHanyoSuchi)sender).UPDATE_CD != "I")
                {
                    ((UdtMstHanyoSuchi)sender).UPDATE_CD = "U";
                }

                RedoList.Clear();
                updateMasterFlg = true;
                this.mstDetailUpdateFlg = true;
            }
        }

        /// <summary>
        ///  元に戻すためのリスト
        /// </summary>
        protected override void MakingUndoList()
        {
            // Pushes the current edit collection. Callers run this before a change so an undo can
            // bring the collection back.
            MyUndoPush(mstHanyoSuchiDetailListEdit);
        }


        public override void PasteInsertMasterData()
        {
            switch (activeSpread)
            {
                case ActiveSpread.ICHIRAN:

                    this.refreshMasterFlg();
                    break;

                case ActiveSpread.DETAIL:

                    // Without a range nothing is inserted, and the change flags stay as they were.
                    if (range != null)
                    {
                        //現在行を保持する
                        var activePosiConst = this.masterSpreadDetail.ActiveCellPosition;

                        // When the active row is the new-row placeholder, blank rows are appended
                        // at the end, one for each row of each range.
                        if (this.masterSpreadDetail.ActiveRowIndex == this.masterSpreadDetail.NewRowIndex)
                        {
                            foreach (CellRange cellRangeItem in range)
                            {
                                //挿入を行の数分行う
                                for (var i = 1; i <= cellRangeItem.RowCount; i++)
                                {
                                    // Only UPDATE_CD, the category, the header flag and the system
                                    // flag are set; every other field keeps the value a new object
                                    // has.
                                    UdtMstHanyoSuchi pasteInsert = new UdtMstHanyoSuchi();
                                    pasteInsert.UPDATE_CD = "I";
                                    pasteInsert.CATEGORY_NO = ((UdtMstHanyoSuchi)this.masterSpread.SelectedItem).CATEGORY_NO;
                                    pasteInsert.HEADER_FLG = false;
                                    pasteInsert.SYSTEM_FLG = ((UdtMstHanyoSuchi)this.masterSpread.SelectedItem).SYSTEM_FLG;

                                    pasteInsert.PropertyChanged += hanyoSuchiDetailMaster_PropertyChanged;
                                    this.mstHanyoSuchiDetailListEdit.Add(pasteInsert);
                                }
                            }
                        }

                        // With a row selected, rows are also inserted above it, one for each row
                        // of each range.
                        if (this.masterSpreadDetail.SelectedItem != null)
                        {
                            foreach (CellRange cellRangeItem in range)
                            {
                                if (cellRangeItem.RowCount > 0)
                                {

                                    //挿入を行の数分行う
                                    for (var i = 1; i <= cellRangeItem.RowCount; i++)
                                    {
                                        //index取得
                                        var index = this.mstHanyoSuchiDetailListEdit.IndexOf((UdtMstHanyoSuchi)this.masterSpreadDetail.SelectedItem);

                                        // IndexOf is taken again for each row because each Insert
                                        // pushes the selected item down one place. If the selected
                                        // item is at index 4, the first row goes in at 4, the item
                                        // moves to 5, and the next row goes in at 5.
                                        UdtMstHanyoSuchi pasteInsert = new UdtMstHanyoSuchi();
                                        pasteInsert.UPDATE_CD = "I";
                                        pasteInsert.CATEGORY_NO = ((UdtMstHanyoSuchi)this.masterSpread.SelectedItem).CATEGORY_NO;
                                        pasteInsert.HEADER_FLG = false;
                                        pasteInsert.SYSTEM_FLG = ((UdtMstHanyoSuchi)this.masterSpread.SelectedItem).SYSTEM_FLG;

                                        pasteInsert.PropertyChanged += hanyoSuchiDetailMaster_PropertyChanged;
                                        this.mstHanyoSuchiDetailListEdit.Insert(index, pasteInsert);
                                    }
                                }
                            }
                        }


                        // 更新後画面再表示
                        this.masterSpreadDetail.ActiveCellPosition = activePosiConst;

                        // The earlier active position is restored first, then the screen is marked
                        // as changed.
                        updateMasterFlg = true;
                        this.mstDetailUpdateFlg = true;
                    }

                    break;
            }
        }

        /// <summary>
        /// 条件合致したデータを表示、ない場合は枠のみ表示
        /// </summary>
        public override void shiborikomiDetailData()
        {

            //現在行を保持する
            var gap = masterSpreadDetail.ActiveCellPosition;

            //抽出条件
            if (this.masterSpread.SelectedItem != null)
            {
                // The selected header row decides which rows are shown, whether they are locked,
                // and whether the undo history is kept.
                var selectObj = (UdtMstHanyoSuchi)this.masterSpread.SelectedItem;
                // categoryNO records the category currently shown in the detail grid. Undo and
                // redo hold that category's rows, so another category starts with none.
                if (this.categoryNO != selectObj.CATEGORY_NO)
                {
                    UndoList.Clear();
                    RedoList.Clear();
                    this.quickUndo.IsEnabled = this.undo.IsEnabled = this.quickRedo.IsEnabled = this.redo.IsEnabled = false;
                }
                this.categoryNO = selectObj.CATEGORY_NO;

                // A system category locks the division column and blocks new rows; any other
                // category, including a null flag, unlocks both.
                this.settingSpreadLockField(selectObj.SYSTEM_FLG);

                // Takes the selected category's rows from the full server list, ordered by
                // DISP_NO. The UPDATE_CD test reads selectObj, so it has the same result for every
                // row: either the whole category is taken or, when the header row is stamped "I",
                // no row is.
                var dataListCnt = this.allHanyoSuchiDetailList.Where(mstDAtaDetail => selectObj.CATEGORY_NO == mstDAtaDetail.CATEGORY_NO && selectObj.UPDATE_CD != "I").OrderBy(mstDAtaDetail => mstDAtaDetail.DISP_NO);

                var dataListCntOrg = this.allHanyoSuchiDetailList.Where(mstDAtaDetail => selectObj.CATEGORY_NO == mstDAtaDetail.CATEGORY_NO && selectObj.UPDATE_CD != "I").OrderBy(mstDAtaDetail => mstDAtaDetail.DISP_NO);

                // Two separate DeepCopy results are built from the same filter: the edit list for
                // the grid, and the baseline that deleteMstDataShiborikomi compares against on
                // save.
                this.mstHanyoSuchiDetailListEdit = new ObservableCollection<UdtMstHanyoSuchi>(dataListCnt).DeepCopy();
                this.mstHanyoSuchiDetailList = new ObservableCollection<UdtMstHanyoSuchi>(dataListCntOrg).DeepCopy();

                foreach (var item in mstHanyoSuchiDetailListEdit)
                {
                    item.PropertyChanged += hanyoSuchiDetailMaster_PropertyChanged;
                }


                //Spreadに表示する
                masterSpreadDetail.ItemsSource = this.mstHanyoSuchiDetailListEdit;
            }
            else
            {
                // With no category selected, the detail grid shows an emptied edit list.
                this.mstHanyoSuchiDetailListEdit.Clear();

                //Spreadに表示する
                masterSpreadDetail.ItemsSource = this.mstHanyoSuchiDetailListEdit;
            }

            //現在行の位置を戻す
            if (gap.Row < this.mstHanyoSuchiDetailListEdit.Count)
            {
                // The detail cell position is kept only if that row index exists in the new list.
                masterSpreadDetail.ActiveCellPosition = gap;
            }
            else
            {
                masterSpreadDetail.ActiveCellPosition = new CellPosition(0, 0);
            }

        }

        /// <summary>
        /// 編集したデータをリセット(元に戻す)
        /// </summary>
        public override void ResetMstData()
        {
            //現在行を保持する
            var gap = masterSpread.ActiveCellPosition;

            // Handlers go on the current baseline rows. shiborikomiDetailData then rebuilds both
            // the baseline and the edit list from allHanyoSuchiDetailList, which discards unsaved
            // edits.
            foreach(var item in this.mstHanyoSuchiDetailList)
            {
                item.PropertyChanged += hanyoSuchiDetailMaster_PropertyChanged;
            }

            //Spreadに表示する
            masterSpread.ItemsSource = mstHanyoSuchiList;

            //条件合致したデータを表示する
            shiborikomiDetailData();

            //現在行の位置を戻す
            if (masterSpread.RowCount > gap.Row)
            {
                masterSpread.ActiveCellPosition = gap;
            }
            else
            {
                masterSpread.ActiveCellPosition = new CellPosition(0, 0);
            }

            // The change flags are cleared once the data is shown again.
            refreshMasterFlg();
        }

        /// <summary>
        /// Only a flag of true locks the division column and blocks new rows; false and null leave
        /// both open.
        /// </summary>
        private void settingSpreadLockField(bool? lockflag)
        {
            if (lockflag == true)
            {
                this.masterSpreadDetail.Columns[0].Locked = true;
                this.masterSpreadDetail.CanUserAddRows = false;
            }
            else
            {
                this.masterSpreadDetail.Columns[0].Locked = false;
                this.masterSpreadDetail.CanUserAddRows = true;
            }
        }

        /// <summary>
        /// Returns true when at least one row has DELETE_FLG false. Grouping by the flag gives
        /// separate groups for true, false and null, and only the false group counts. Flags [true,
        /// false, true] give true; [true, true] or an empty list give false.
        /// </summary>
        private bool checkDeleteFlag(IEnumerable<UdtMstHanyoSuchi> udtMstHanyoList)
        {
            var customerDataList = from aa in udtMstHanyoList
                                   group aa by new { aa.DELETE_FLG } into item
                                   select new { item.Key, Num = item.Count() };

            bool chk = customerDataList.Any(x => x.Key.DELETE_FLG == false && x.Num > 0) ? true : false;

            if (chk)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns a new object holding the CATEGORY_NO of the first category whose rows are all
        /// marked deleted, or null. For each (category, flag) group, cnt is the category's total
        /// row count, and a true-flag group fails when cnt &lt; Num + 1, meaning it holds every
        /// row. With 3 rows all true, 3 &lt; 4 fails; with 2 of 3 true, 3 &lt; 3 passes.
        /// </summary>
        private UdtMstHanyoSuchi checkDeleteFlag(List<UdtMstHanyoSuchi> udtMstHanyoList)
        {
            var customerDataList = from aa in udtMstHanyoList
                                   group aa by new { aa.CATEGORY_NO, aa.DELETE_FLG } into item
                                   select new { item.Key, Num = item.Count() };

            foreach (var item in customerDataList)
            {
                var cnt = udtMstHanyoList.Where(mstData => mstData.CATEGORY_NO == item.Key.CATEGORY_NO).Count();

                // For a null flag, ToString gives an empty string and bool.Parse throws
                // FormatException. Rows built by ImportMasterDataMain always have the flag set.
                if (bool.Parse(item.Key.DELETE_FLG.ToString()) && cnt < item.Num + 1)
                {
                    var dt = new UdtMstHanyoSuchi() { CATEGORY_NO = item.Key.CATEGORY_NO };
                    return dt;
                }
            }

            return null;
        }

        /// <summary>
        /// Counts rows with DEFAULT_FLG true; null or empty input gives 0. UpdateMasterData accepts
        /// only a result of 1.
        /// </summary>
        private int checkDefaultFlag(IEnumerable<UdtMstHanyoSuchi> udtMstHanyoList)
        {
            if (udtMstHanyoList == null)
            {
                return 0;
            }

            if (udtMstHanyoList.Count() == 0)
            {
                return 0;
            }

            var dataList = udtMstHanyoList.Where(mstData => mstData.DEFAULT_FLG == true).ToList();

            if (dataList == null)
            {
                return 0;
            }

            return dataList.Count();
        }
    }
}
