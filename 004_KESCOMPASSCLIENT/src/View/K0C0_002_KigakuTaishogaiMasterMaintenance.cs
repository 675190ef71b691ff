/*
 * Keeps one generation of UdtMstKigakuTaishogai rows in a spread grid: it loads them from a web
 * service, lets the user edit them, and on save sends back only rows marked INSERT, UPDATE or
 * DELETE in UPDATE_CD. mstKigakuTaishogaiList holds the rows as loaded, and
 * mstKigakuTaishogaiListEdit, built from it by CommonUtility.DeepCopy, is what the grid shows. A
 * PropertyChanged handler on each grid row sets its mark, and saving compares the two collections
 * to find deleted rows. Import replaces a whole generation from a workbook, and export writes the
 * loaded rows in the column layout that import reads back.
 */
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_CLIENT.Common.Converter;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0C0_002_KigakuTaishogaiMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0C0_002_KigakuTaishogaiMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {
        /// <summary>
        /// 金額対象外マスタリスト保持用(一時保存)
        /// </summary>
        public IEnumerable<UdtMstKigakuTaishogai> mstKigakuTaishogaiList { get; set; }

        /// <summary>
        /// 金額対象外マスタリスト保持用(編集用)
        /// </summary>
        public ObservableCollection<UdtMstKigakuTaishogai> mstKigakuTaishogaiListEdit { get; set; }

        /// <summary>
        /// インポート金額対象外マスタリスト
        /// </summary>
        private List<UdtMstKigakuTaishogai> importMstKigakuTaishogaiList { get; set; }

        /// <summary>
        /// 金額対象外マスタを管理するコンストラクタです。
        /// </summary>
        /// <param name="_mode">画面モード</param>
        public K0C0_002_KigakuTaishogaiMasterMaintenance(WindowMode _mode)
            : base(14, _mode, false)
        {
            // Runs first because masterSpread and the other XAML controls that every later method
            // touches are only created here. The import list is created once and reused; each
            // import clears it instead of replacing it.
            InitializeComponent();
            // 画面タイトル設定
            this.Title = K_ESCOMPASS_CLIENT.Resource.MstDisplay.WIN_K0C0_002;
            // インポート、エクスポート用ファイル名設定
            this.savediag.FileName = Resource.MstFiles.FILE_MST_KIGAKU_TAISHOGAI;
            // インポート対象金額対象外マスタリスト生成
            importMstKigakuTaishogaiList = new List<UdtMstKigakuTaishogai>();
        }

        /// <summary>
        /// マスタ情報取得
        /// </summary>
        public async override void GetMasterData()
        {
            // フォーカスをマスタスプレッドに遷移させる
            this.masterSpread.Focus();

            //世代コンボボックスのセットされていなければ世代番号のセット
            if (sedaiList.ItemsSource == null)
            {
                // The generation combo must be filled before getMstKigakuTaishogai reads
                // sedaiList.SelectedValue. It is filled only on the first load, so later reloads
                // keep the generation the user picked.
                await base.settingSedaiCombo();
            }

            // 金額対象外マスタ情報取得
            this.mstKigakuTaishogaiList = await this.getMstKigakuTaishogai();
            // Null comes only from the error branch of getMstKigakuTaishogai, and
            // mstKigakuTaishogaiList has just been set to that null while the grid keeps its old
            // ItemsSource. Past this check, the loaded list stays as fetched and the grid is bound
            // to the collection made from it. deleteMstDataShiborikomi later compares the two, and
            // export writes the loaded list.
            if (this.mstKigakuTaishogaiList == null)
            {
                return;
            }

            // 金額対象外マスタ情報を保持したリストのクローンを生成
            this.mstKigakuTaishogaiListEdit = CommonUtility.DeepCopy(
                new ObservableCollection<UdtMstKigakuTaishogai>(this.mstKigakuTaishogaiList));

            // mstKigakuTaishogaiListEdit内のUdtMstKigakuTaishogaiの各プロパティを変更したらビューに伝わるようにする
            foreach (var item in this.mstKigakuTaishogaiListEdit)
            {
                // プロパティチェンジを設定する
                item.PropertyChanged += mstKigakuTaishogai_PropertyChanged;
            }

            // グリッドのスクロール位置を保持する
            var pos = this.masterSpread.ActiveCellPosition;

            // 金額対象外マスタスプレッドに金額対象外マスタリストを適用
            this.masterSpread.ItemsSource = this.mstKigakuTaishogaiListEdit;

            // スクロールを位置を戻す
            if (this.masterSpread.RowCount > pos.Row)
            {
                // The position is taken before rebinding and restored only if that row still
                // exists. For example, if pos.Row is 12 and the reload returns 10 rows, the cursor
                // goes to the first cell instead.
                this.masterSpread.ActiveCellPosition = pos;
            }
            else
            {
                this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
            }
        }

        /// <summary>
        /// 金額対象外マスタを取得します。
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstKigakuTaishogai>> getMstKigakuTaishogai()
        {
            // Fetches the rows of the generation picked in sedaiList. SelectedValue must hold an
            // int, because the unboxing cast below throws when it is null.
            EsHttpClient esClient = EsHttpClient.Instance;

            //世代コンボ
            int? sedaino = (int)this.sedaiList.SelectedValue;
            // The generation number is the only request argument.
            var response = await esClient.SendRequestAsync(this, "K0C0_MstKigakuTaishogai.svc/GetMstKigakuTaishogaiList", sedaino);

            // ステータスコードを取得
            var status = ServiceUtility.GetStatus(response);

            // Enum.Parse throws, rather than yielding ERROR, when the status string is not a
            // member name of K0C0_MST_KIGAKU_TAISHOGAI. A missing payload is handled the same way
            // as an ERROR status: the user sees a message and the window closes.
            if ((ServiceStatusConstant.K0C0_MST_KIGAKU_TAISHOGAI)Enum.Parse(typeof(ServiceStatusConstant.K0C0_MST_KIGAKU_TAISHOGAI), status) ==
                ServiceStatusConstant.K0C0_MST_KIGAKU_TAISHOGAI.ERROR || ServiceUtility.GetResponseObject<IEnumerable<UdtMstKigakuTaishogai>>(response) == null)
            {
                // エラー
                System.Windows.MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                // 自画面を閉じる
                this.Close();
                // After closing the window this returns null. GetMasterData then stops without
                // loading the grid.
                return null;
            }
            else
            {
                // 正常終了

                // 返却用オブジェクトを返す
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMstKigakuTaishogai>>(response);
            }
        }

        /// <summary>
        /// スプレッドの表示項目を制御します。
        /// </summary>
        public override void settingSpreadField()
        {
            // udt is not added to any collection. It only gives the GetPropertyName lambdas an
            // instance, so each Binding path comes from the property itself rather than from a
            // typed string.
            UdtMstKigakuTaishogai udt = new UdtMstKigakuTaishogai();

            // Every mode builds seven columns with the same bindings: 0 KINGAKU_TAISHOGAI_CD, 1
            // KINGAKU_TAISHOGAI_NM, 2 and 3 the two coefficients, and 4 to 6 the hidden DISP_NO,
            // UPDATE_CD and SEDAI_NO. READ and REFERENCE lock every visible column, and only WRITE
            // leaves them editable with input limits. A mode outside these three leaves the
            // columns unset.
            switch (myMode)
            {
                case WindowMode.READ:
                    {
                        // 列数
                        this.masterSpread.ColumnCount = 7;

                        TextCellType tct = new TextCellType();
                        DateTimeCellType dct = new DateTimeCellType();
                        NumberCellType nct = new NumberCellType();
                        Binding fromBinding;

                        #region 金額対象外コード
                        fromBinding = new Binding();
                        fromBinding.Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KINGAKU_TAISHOGAI_CD));
                        this.masterSpread.Columns[0].DataField = new BindingDataField { Binding = fromBinding };
                        // The TXT_REQUIRED_ITEM suffix goes on the code and on both coefficient
                        // columns, the same three fields that checkKeyKomoku requires before
                        // saving. The name column has no suffix and may stay empty.
                        this.masterSpread.Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KINGAKU_TAISHOGAI_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                        this.masterSpread.Columns[0].Width = 120;
                        tct = new TextCellType();
                        this.masterSpread.Columns[0].CellType = tct;
                        this.masterSpread.Columns[0].Locked = true;
                        #endregion

                        #region 金額対象外名称
                        fromBinding = new Binding();
                        fromBinding.Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KINGAKU_TAISHOGAI_NM));
                        this.masterSpread.Columns[1].DataField = new BindingDataField { Binding = fromBinding };
                        this.masterSpread.Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KINGAKU_TAISHOGAI_NM;
                        this.masterSpread.Columns[1].Width = 100;
                        tct = new TextCellType();
                        this.masterSpread.Columns[1].CellType = tct;
                        this.masterSpread.Columns[1].Locked = true;
                        #endregion

                        #region 事前でまとめる債権残高の負担金額に係る係数
                        fromBinding = new Binding();
                        fromBinding.Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU));
                        // The binding passes the stored coefficient through PercentConverter, so
                        // the -9999.99 to 9999.99 limits set below apply to the converted cell
                        // value, not to the stored number.
                        fromBinding.Converter = new PercentConverter();
                        this.masterSpread.Columns[2].DataField = new BindingDataField { Binding = fromBinding };
                        this.masterSpread.Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                        this.masterSpread.Columns[2].Width = 120;
                        nct = new NumberCellType();
                        nct.MaxValue = (decimal)9999.99;
                        nct.MinValue = (decimal)-9999.99;
                        nct.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,");
                        nct.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                        nct.SpinButtonVisibility = CellButtonVisibility.WhenActive;
                        this.masterSpread.Columns[2].CellType = nct;
                        this.masterSpread.Columns[2].Locked = true;
                        #endregion

                        #region 貸出条件を見て誤差を吸収して決める債権残高の負担金額に係る係数
                        fromBinding = new Binding();
                        fromBinding.Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU));
                        fromBinding.Converter = new PercentConverter();
                        this.masterSpread.Columns[3].DataField = new BindingDataField { Binding = fromBinding };
                        this.masterSpread.Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                        this.masterSpread.Columns[3].Width = 120;
                        nct = new NumberCellType();
                        nct.MaxValue = (decimal)9999.99;
                        nct.MinValue = (decimal)-9999.99;
                        nct.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,");
                        nct.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                        nct.SpinButtonVisibility = CellButtonVisibility.WhenActive;
                        this.masterSpread.Columns[3].CellType = nct;
                        this.masterSpread.Columns[3].Locked = true;
                        #endregion

                        #region 表示順

                        // DISP_NO, UPDATE_CD and SEDAI_NO are bound but hidden. They travel with
                        // each row, where setDispNo, the change handler and the save queries read
                        // them, and the user does not see them.
                        fromBinding = new Binding();
                        fromBinding.Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.DISP_NO));
                        this.masterSpread.Columns[4].DataField = new BindingDataField { Binding = fromBinding };
                        this.masterSpread.Columns[4].Width = 100;
                        this.masterSpread.Columns[4].IsVisible = false;
                        #endregion

                        #region 事前申立金額対象外更新コード
                        fromBinding = new Binding();
                        fromBinding.Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD));
                        this.masterSpread.Columns[5].DataField = new BindingDataField { Binding = fromBinding };
                        this.masterSpread.Columns[5].Width = 100;
                        this.masterSpread.Columns[5].IsVisible = false;
                        #endregion

                        #region 世代番号
                        fromBinding = new Binding();
                        fromBinding.Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SEDAI_NO));
                        this.masterSpread.Columns[6].DataField = new BindingDataField { Binding = fromBinding };
                        this.masterSpread.Columns[6].Width = 100;
                        this.masterSpread.Columns[6].IsVisible = false;
                        #endregion
                    }
                    break;
                // Same columns, bindings and numeric limits as READ, but no column is locked and
                // the two text columns get input limits.
                case WindowMode.WRITE:
                    {
                        // 列数
                        this.masterSpread.ColumnCount = 7;

                        TextCellType tct = new TextCellType();
                        DateTimeCellType dct = new DateTimeCellType();
                        NumberCellType nct = new NumberCellType();
                        Binding fromBinding;

                        #region 金額対象外コード
                        fromBinding = new Binding();
                        fromBinding.Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KINGAKU_TAISHOGAI_CD));
                        this.masterSpread.Columns[0].DataField = new BindingDataField { Binding = fromBinding };
                        this.masterSpread.Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KINGAKU_TAISHOGAI_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                        this.masterSpread.Columns[0].Width = 100;
                        tct = new TextCellType();
                        // The length is counted in bytes. Import applies its own two-byte limit to
                        // this field, counted in Shift_JIS. Format "9Aa" restricts which kinds of
                        // character can be typed, and ImeState Off starts the cell with the input
                        // method off.
                        tct.MaxLength = 2;
                        tct.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                        tct.IsInputMethodEnabled = true;
                        tct.Format = "9Aa";
                        tct.ImeState = InputMethodState.Off;
                        this.masterSpread.Columns[0].CellType = tct;
                        #endregion

                        #region 金額対象外名称
                        fromBinding = new Binding();
                        fromBinding.Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KINGAKU_TAISHOGAI_NM));
                        this.masterSpread.Columns[1].DataField = new BindingDataField { Binding = fromBinding };
                        this.masterSpread.Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KINGAKU_TAISHOGAI_NM;
                        this.masterSpread.Columns[1].Width = 120;
                        tct = new TextCellType();
                        // Counted in characters here, while import applies 1024 to the Shift_JIS
                        // byte count of the same field.
                        tct.MaxLength = 1024;
                        tct.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Char;
                        this.masterSpread.Columns[1].CellType = tct;
                        #endregion

                        #region 事前でまとめる債権残高の負担金額に係る係数
                        fromBinding = new Binding();
                        fromBinding.Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU));
                        fromBinding.Converter = new PercentConverter();
                        this.masterSpread.Columns[2].DataField = new BindingDataField { Binding = fromBinding };
                        this.masterSpread.Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                        this.masterSpread.Columns[2].Width = 120;
                        nct = new NumberCellType();
                        nct.MaxValue = (decimal)9999.99;
                        nct.MinValue = (decimal)-9999.99;
                        nct.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,");
                        nct.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                        nct.SpinButtonVisibility = CellButtonVisibility.WhenActive;
                        this.masterSpread.Columns[2].CellType = nct;
                        #endregion

                        #region 貸出条件を見て誤差を吸収して決める債権残高の負担金額に係る係数
                        fromBinding = new Binding();
                        fromBinding.Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU));
                        fromBinding.Converter = new PercentConverter();
                        this.masterSpread.Columns[3].DataField = new BindingDataField { Binding = fromBinding };
                        this.masterSpread.Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                        this.masterSpread.Columns[3].Width = 120;
                        nct = new NumberCellType();
                        nct.MaxValue = (decimal)9999.99;
                        nct.MinValue = (decimal)-9999.99;
                        nct.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,");
                        nct.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                        nct.SpinButtonVisibility = CellButtonVisibility.WhenActive;
                        this.masterSpread.Columns[3].CellType = nct;
                        #endregion

                        #region 表示順

                        fromBinding = new Binding();
                        fromBinding.Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.DISP_NO));
                        this.masterSpread.Columns[4].DataField = new BindingDataField { Binding = fromBinding };
                        this.masterSpread.Columns[4].Width = 100;
                        this.masterSpread.Columns[4].IsVisible = false;
                        #endregion

                        #region 事前申立金額対象外更新コード
                        fromBinding = new Binding();
                        fromBinding.Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD));
                        this.masterSpread.Columns[5].DataField = new BindingDataField { Binding = fromBinding };
                        this.masterSpread.Columns[5].Width = 100;
                        this.masterSpread.Columns[5].IsVisible = false;
                        #endregion

                        #region 世代番号
                        fromBinding = new Binding();
                        fromBinding.Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SEDAI_NO));
                        this.masterSpread.Columns[6].DataField = new BindingDataField { Binding = fromBinding };
                        this.masterSpread.Columns[6].Width = 100;
                        this.masterSpread.Columns[6].IsVisible = false;
                        #endregion
                    }
                    break;
                // Same setup as READ, column for column.
                case WindowMode.REFERENCE:
                    {
                        // 列数
                        this.masterSpread.ColumnCount = 7;

                        TextCellType tct = new TextCellType();
                        DateTimeCellType dct = new DateTimeCellType();
                        NumberCellType nct = new NumberCellType();
                        Binding fromBinding;

                        #region 金額対象外コード
                        fromBinding = new Binding();
                        fromBinding.Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KINGAKU_TAISHOGAI_CD));
                        this.masterSpread.Columns[0].DataField = new BindingDataField { Binding = fromBinding };
                        this.masterSpread.Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KINGAKU_TAISHOGAI_CD + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                        this.masterSpread.Columns[0].Width = 120;
                        tct = new TextCellType();
                        this.masterSpread.Columns[0].CellType = tct;
                        this.masterSpread.Columns[0].Locked = true;
                        #endregion

                        #region 金額対象外名称
                        fromBinding = new Binding();
                        fromBinding.Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KINGAKU_TAISHOGAI_NM));
                        this.masterSpread.Columns[1].DataField = new BindingDataField { Binding = fromBinding };
                        this.masterSpread.Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KINGAKU_TAISHOGAI_NM;
                        this.masterSpread.Columns[1].Width = 100;
                        tct = new TextCellType();
                        this.masterSpread.Columns[1].CellType = tct;
                        this.masterSpread.Columns[1].Locked = true;
                        #endregion

                        #region 事前でまとめる債権残高の負担金額に係る係数
                        fromBinding = new Binding();
                        fromBinding.Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU));
                        fromBinding.Converter = new PercentConverter();
                        this.masterSpread.Columns[2].DataField = new BindingDataField { Binding = fromBinding };
                        this.masterSpread.Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                        this.masterSpread.Columns[2].Width = 120;
                        nct = new NumberCellType();
                        nct.MaxValue = (decimal)9999.99;
                        nct.MinValue = (decimal)-9999.99;
                        nct.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,");
                        nct.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                        nct.SpinButtonVisibility = CellButtonVisibility.WhenActive;
                        this.masterSpread.Columns[2].CellType = nct;
                        this.masterSpread.Columns[2].Locked = true;
                        #endregion

                        #region 貸出条件を見て誤差を吸収して決める債権残高の負担金額に係る係数
                        fromBinding = new Binding();
                        fromBinding.Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU));
                        fromBinding.Converter = new PercentConverter();
                        this.masterSpread.Columns[3].DataField = new BindingDataField { Binding = fromBinding };
                        this.masterSpread.Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
                        this.masterSpread.Columns[3].Width = 120;
                        nct = new NumberCellType();
                        nct.MaxValue = (decimal)9999.99;
                        nct.MinValue = (decimal)-9999.99;
                        nct.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("#,##0.00,,,-,");
                        nct.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("#,##0.00,,,-,");
                        nct.SpinButtonVisibility = CellButtonVisibility.WhenActive;
                        this.masterSpread.Columns[3].CellType = nct;
                        this.masterSpread.Columns[3].Locked = true;
                        #endregion

                        #region 表示順

                        fromBinding = new Binding();
                        fromBinding.Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.DISP_NO));
                        this.masterSpread.Columns[4].DataField = new BindingDataField { Binding = fromBinding };
                        this.masterSpread.Columns[4].Width = 100;
                        this.masterSpread.Columns[4].IsVisible = false;
                        #endregion

                        #region 事前申立金額対象外更新コード
                        fromBinding = new Binding();
                        fromBinding.Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD));
                        this.masterSpread.Columns[5].DataField = new BindingDataField { Binding = fromBinding };
                        this.masterSpread.Columns[5].Width = 100;
                        this.masterSpread.Columns[5].IsVisible = false;
                        #endregion

                        #region 世代番号
                        fromBinding = new Binding();
                        fromBinding.Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SEDAI_NO));
                        this.masterSpread.Columns[6].DataField = new BindingDataField { Binding = fromBinding };
                        this.masterSpread.Columns[6].Width = 100;
                        this.masterSpread.Columns[6].IsVisible = false;
                        #endregion
                    }
                    break;
            }
        }

        /// <summary>
        /// 検索条件によりスプレッドの検索を行います。
        /// </summary>
        public override void SearchMasterData()
        {
            // Delegates to searchSpread on masterSpread. Nothing is fetched from the service here.
            this.searchSpread(this.masterSpread);
        }

        /// <summary>
        /// マスタ情報を更新します。
        /// </summary>
        /// <returns>true:成功; false:失敗;</returns>
        public async override Task<bool> UpdateMasterData()
        {
            // Renumbers DISP_NO from the grid order first, so the update list, which is sorted by
            // DISP_NO, goes out in the order the user sees.
            this.setDispNo(this.mstKigakuTaishogaiListEdit);

            // 主キー入力チェック
            int? inputKomokuKensu = this.checkKeyKomoku();
            // checkKeyKomoku returns a Count, so the result is never null. One incomplete row is
            // enough to stop the save before any request is sent.
            if (inputKomokuKensu != null && inputKomokuKensu > 0)
            {
                MessageBox.Show(Resource.MstMessage.EK000_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // The edits stay in the grid so the user can complete the rows and save again.
                return false;
            }

            // 重複チェック
            var cnt = this.primaryCheck(mstKigakuTaishogaiListEdit);

            // primaryCheck returns the first code that occurs more than once after trimming, or an
            // empty string. It runs after the required check has passed, so no code here is null
            // or empty and Trim cannot throw.
            if (!string.IsNullOrEmpty(cnt))
            {
                MessageBox.Show(string.Format(K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_008, K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KINGAKU_TAISHOGAI_CD), K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // Selects the first row whose trimmed code equals the duplicate, then highlights
                // the whole row at ActiveRowIndex so the user lands on it.
                this.masterSpread.SelectedItem = this.mstKigakuTaishogaiListEdit.Where(ii => cnt == ii.KINGAKU_TAISHOGAI_CD.Trim()).FirstOrDefault();
                this.masterSpread.Select(new CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1), SelectionType.Row);
                return false;
            }

            // 金額対象外マスタリストを指定の形式で取得する
            var updateDataList = this.updateMstDataShiborikomi(this.deleteMstDataShiborikomi());

            // 金額対象外マスタリストの件数をチェックし、0件だったら更新せずにリフレッシュを行う
            if (updateDataList.Count() == 0)
            {
                // Before this point deleteMstDataShiborikomi has marked DELETE on each loaded row
                // that no longer has a match, and updateMstDataShiborikomi has added those rows
                // after the marked grid rows. An empty result means nothing was changed or
                // deleted: the flags are reset without a request, and false is returned even
                // though nothing failed.
                this.refreshMasterFlg();
                return false;
            }

            //データベース反映
            var DbFlg = await writeMstData(updateDataList);

            // Only an ERROR status from the write service makes DbFlg false. The grid is left as
            // it is.
            if (DbFlg == false)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_002, K_ESCOMPASS_CLIENT.Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            // 更新に成功したらtrue
            return true;
        }

        /// <summary>
        /// 第1キー重複チェック処理を行います。
        /// </summary>
        /// <param name="mstData"></param>
        /// <returns></returns>
        string primaryCheck(IEnumerable<UdtMstKigakuTaishogai> mstData)
        {
            // Groups follow the order in which each trimmed code first appears, so the key
            // returned is the first duplicated code in list order. Example: codes "A ", "B", "A"
            // form groups A (2) and B (1), and "A" is returned. A null code makes Trim throw, so
            // every code must be non-null before this is called.
            var x = mstData.GroupBy(p => p.KINGAKU_TAISHOGAI_CD.Trim()).Select(g => new { Key = g.Key, Num = g.Count() });
            foreach (var xx in x)
            {
                //重複データがあったらKeyを呼び出しreturnする。
                if (xx.Num > 1)
                {
                    return xx.Key;
                }
            }
            // The empty string is the no-duplicate signal, which both callers test with
            // IsNullOrEmpty.
            return string.Empty;
        }

        /// <summary>
        /// 必須項目入力チェック
        /// </summary>
        /// <returns></returns>
        private int? checkKeyKomoku()
        {
            // Counts rows whose code is empty or whose coefficients are null; the name may be
            // empty. New rows start in exactly that state (empty code, null coefficients), so a
            // row that is added and left blank blocks the save.
            return this.mstKigakuTaishogaiListEdit.Where(mstData =>
                string.IsNullOrEmpty(mstData.KINGAKU_TAISHOGAI_CD) ||
                mstData.MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU == null ||
                mstData.TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU == null
            ).Count();
        }

        /// <summary>
        /// 画面に出力されている金額対象外マスタリストの表示順をセットする
        /// </summary>
        /// <param name="mstData">マスタデータ</param>
        private void setDispNo(IEnumerable<UdtMstKigakuTaishogai> mstData)
        {
            //表示順カウンターを用意する
            int? cnt = 1;
            // Rows get 1, 2, 3 and so on in collection order. Example: DISP_NO values 5, null, 2
            // become 1, 2, 3. A value is assigned only when it differs, so if the setter raises
            // PropertyChanged, the change handler marks UPDATE only on rows whose number actually
            // moved.
            foreach (var item in mstData)
            {
                //現在の表示順が算出した表示順と異なる場合
                if (item.DISP_NO != cnt)
                {
                    //算出した表示順で上書きする
                    item.DISP_NO = cnt;
                }

                //次の表示順を算出する
                cnt = cnt == null ? null : cnt + 1;
            }
        }

        /// <summary>
        /// 画面に出力されている金額対象外マスタリストを整理する
        /// </summary>
        private IEnumerable<UdtMstKigakuTaishogai> deleteMstDataShiborikomi()
        {
            // 削除対象リスト生成
            IEnumerable<UdtMstKigakuTaishogai> delList = this.mstKigakuTaishogaiList.Where(delData =>
                // データベースにあり、スプレッドにない場合（他の人が起動していて、マスタデータを新規登録してきた場合に、データベースにのみ存在するデータが更新対象になるのを防ぐ）
                !(this.mstKigakuTaishogaiList.SelectMany(mstData => this.mstKigakuTaishogaiListEdit, (mstData, mstDataEdit) => new { mstData, mstDataEdit }).Where(a => a.mstData.KINGAKU_TAISHOGAI_CD == a.mstDataEdit.KINGAKU_TAISHOGAI_CD && a.mstData.UPDATE_CD != SystemConstant.UpdateProcessPattern.INSERT).Select(a => a.mstData).Contains(delData)
            )).OrderBy(delData => delData.DISP_NO);

            //取得したデータを削除対象とする
            foreach (var item in delList)
            {
                // A loaded row is in delList when no grid row has exactly the same code, or when
                // its own UPDATE_CD is INSERT. Example: loaded codes 01 and 02 with grid codes 01
                // and 03 give a delList of 02. Renaming a grid row from 01 to 05 also puts 01
                // here, while the change handler marks the renamed row INSERT, so a rename is sent
                // as a delete plus an insert. Codes are compared untrimmed here, unlike in
                // primaryCheck.
                item.UPDATE_CD = SystemConstant.UpdateProcessPattern.DELETE;
            }

            // 戻り値用のリストを生成
            return delList;
        }

        /// <summary>
        /// 画面に出力されている金額対象外マスタリストの更新コードが空ではないもの
        /// </summary>
        /// <param name="enumerable"></param>
        /// <returns></returns>
        private IEnumerable<UdtMstKigakuTaishogai> updateMstDataShiborikomi(IEnumerable<UdtMstKigakuTaishogai> enumerable)
        {
            // 更新用リスト生成
            IEnumerable<UdtMstKigakuTaishogai> updateDataList = this.mstKigakuTaishogaiListEdit.Where(mstData =>
                // 更新コードが空でないもの
                !string.IsNullOrEmpty(mstData.UPDATE_CD)
            ).OrderBy(mstData => mstData.DISP_NO);

            // 削除リストがある場合は削除データと、編集対象データを結合する
            if (enumerable.Count() > 0)
            {
                // Union puts the marked grid rows first, in DISP_NO order, then the deletions, and
                // skips any element equal to one already taken. enumerable is the deferred query
                // from deleteMstDataShiborikomi, so the Count above and this Union each run it
                // again. The DELETE marks it has already set do not change the result, because its
                // filter only asks whether a loaded row is INSERT.
                return updateDataList.Union(enumerable);
            }
            // Grid rows whose UPDATE_CD is empty are not included.
            return updateDataList;
        }

        /// <summary>
        /// 画面に出力されている金額対象外リストをデータベースに反映させます。
        /// </summary>
        /// <param name="updateDataList">更新対象データ</param>
        /// <returns>true: 反映成功; false: 反映失敗;</returns>
        private async Task<bool> writeMstData(IEnumerable<UdtMstKigakuTaishogai> updateDataList)
        {
            // Used by both the save and the import. Each sends one list that can mix INSERT,
            // UPDATE and DELETE rows in a single request.
            EsHttpClient esClient = EsHttpClient.Instance;
            var response = await esClient.SendRequestAsync(this, "K0C0_MstKigakuTaishogai.svc/WriteMstKigakuTaishogai", updateDataList);

            // ステータスコードを取得
            var status = ServiceUtility.GetStatus(response);

            // Only ERROR counts as failure; any other member of the enum returns true, and the
            // response body is not read. A status string that is not a member name makes
            // Enum.Parse throw.
            if ((ServiceStatusConstant.K0C0_MST_KIGAKU_TAISHOGAI)Enum.Parse(typeof(ServiceStatusConstant.K0C0_MST_KIGAKU_TAISHOGAI), status) ==
                ServiceStatusConstant.K0C0_MST_KIGAKU_TAISHOGAI.ERROR)
            {
                // DBサーバーエラーの場合はfalseをリターン
                return false;
            }
            return true;
        }

        /// <summary>
        /// スプレッドに行追加を行います。
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // 最後のセルをカレントセルにする場合
            CellRange lastActiveCell = this.masterSpread.SelectedRanges[0];

            // 選択状態セルを基準にスプレッドに行追加を行います。
            foreach (CellRange ranges in this.masterSpread.SelectedRanges)
            {
                // 新規行が選択されている場合は、以下の処理
                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    // 選択行数分、明細行への行追加を行います。
                    for (int j = 0; j < ranges.RowCount; j++)
                    {
                        // This branch runs when the active row is the grid's placeholder new row.
                        // It appends ranges.RowCount blank rows at the end and returns, so only
                        // the first selected range is used. SelectedRanges[0] above requires at
                        // least one selected range.
                        UdtMstKigakuTaishogai addData = new UdtMstKigakuTaishogai();
                        addData.UPDATE_CD = SystemConstant.UpdateProcessPattern.INSERT;
                        addData.SEDAI_NO = (int)this.sedaiList.SelectedValue;
                        addData.KINGAKU_TAISHOGAI_CD = string.Empty;
                        addData.KINGAKU_TAISHOGAI_NM = string.Empty;
                        addData.MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU = null;
                        addData.TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU = null;
                        // The handler is attached after the initial values are set, so setting
                        // them neither changes the mark nor clears RedoList, and the row stays
                        // INSERT.
                        addData.PropertyChanged += new PropertyChangedEventHandler(mstKigakuTaishogai_PropertyChanged);
                        this.mstKigakuTaishogaiListEdit.Add(addData);
                    }
                    // 追加処理終了
                    return;
                }

                // 選択行に行追加を行います。
                // ※データソース行をベースに行追加を行う
                if (ranges == lastActiveCell)
                {
                    // 先頭の選択範囲の場合は、選択行を追加位置とする
                    this.masterSpread.Select(new CellRange(ranges.Row, -1, 1, 1), SelectionType.Row);
                }
                else
                {
                    // 複数行選択している場合は、次の行に追加を行います。
                    this.masterSpread.Select(new CellRange(ranges.Row + 1, -1, 1, 1), SelectionType.Row);
                }

                // INSERT位置取得
                int insertRow = this.mstKigakuTaishogaiListEdit.IndexOf((UdtMstKigakuTaishogai)this.masterSpread.SelectedItem);

                // Every new row is inserted at the same index, which pushes the selected row down,
                // so the block ends up above it. Example: when grid rows follow list order, a
                // range starting at row 3 with RowCount 2 selects index 3, the blank rows take
                // indices 3 and 4, and the former row 3 moves to 5. Every range after the first
                // selects the row after its start instead.
                for (int j = 0; j < ranges.RowCount; j++)
                {
                    // リストに行追加
                    UdtMstKigakuTaishogai addData = new UdtMstKigakuTaishogai();
                    addData.UPDATE_CD = SystemConstant.UpdateProcessPattern.INSERT;
                    addData.SEDAI_NO = (int)this.sedaiList.SelectedValue;
                    addData.KINGAKU_TAISHOGAI_CD = string.Empty;
                    addData.KINGAKU_TAISHOGAI_NM = string.Empty;
                    addData.MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU = null;
                    addData.TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU = null;
                    addData.PropertyChanged += new PropertyChangedEventHandler(mstKigakuTaishogai_PropertyChanged);
                    this.mstKigakuTaishogaiListEdit.Insert(insertRow, addData);
                }
            }
        }

        /// <summary>
        /// アンドゥリストから金額対象外マスタリストを取り出します。
        /// </summary>
        public override void UndoMasterData()
        {
            // Acts only when UndoList has entries. The current collection goes onto the redo
            // stack, then the popped collection replaces it, and its rows get the change handler
            // again before rebinding.
            if (UndoList.Count > 0)
            {
                // 現在の状態を退避
                MyRedoPush(this.mstKigakuTaishogaiListEdit);

                // 金額対象外マスタ、退避したデータをBaseのリストから取得して表示します。
                this.mstKigakuTaishogaiListEdit = (ObservableCollection<UdtMstKigakuTaishogai>)MyUndoPop();

                // mstKigakuTaishogaiListEdit内のUdtMstKigakuTaishogaiの各プロパティを変更したらビューに伝わるようにする
                foreach (var item in this.mstKigakuTaishogaiListEdit)
                {
                    // プロパティチェンジを設定する
                    item.PropertyChanged += mstKigakuTaishogai_PropertyChanged;
                }

                // グリッドのスクロール位置を保持する
                var pos = this.masterSpread.ActiveCellPosition;

                // スプレッドシートに反映
                this.masterSpread.ItemsSource = this.mstKigakuTaishogaiListEdit;
                // データソースが変わるとcurrent行が0行目に戻ってしまうので、今まで表示していた位置に戻す
                if (this.masterSpread.RowCount > pos.Row)
                {
                    this.masterSpread.ActiveCellPosition = pos;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }
                //復元用リストの件数が0になったらボタン使用不可
                if (UndoList.Count == 0)
                {
                    // An empty undo stack means the oldest saved state is shown. Both undo buttons
                    // are disabled, and updateMasterFlg is cleared unless undoFlg is set.
                    this.quickUndo.IsEnabled = false;
                    this.undo.IsEnabled = false;
                    // 一時保存ボタンによるアンドゥの場合は、ファイル保存時の確認メッセージが不要
                    if (false == undoFlg)
                    {
                        //置き換え済みフラグをfalseに
                        updateMasterFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// リドゥリストから金額対象外マスタリストを取り出して表示します。
        /// </summary>
        public override void RedoMasterData()
        {
            // Mirrors UndoMasterData: MakingUndoList pushes the current collection onto the undo
            // stack before the redo stack is popped. Unlike undo, it always sets updateMasterFlg
            // afterwards and touches only the redo buttons.
            if (RedoList.Count > 0)
            {
                // 現在の状態を退避
                MakingUndoList();

                // 金額対象外マスタ、退避したデータをBaseのリストから取得して表示します。
                this.mstKigakuTaishogaiListEdit = (ObservableCollection<UdtMstKigakuTaishogai>)MyRedoPop();

                // mstKigakuTaishogaiListEdit内のUdtMstKigakuTaishogaiの各プロパティを変更したらビューに伝わるようにする
                foreach (var item in this.mstKigakuTaishogaiListEdit)
                {
                    // プロパティチェンジを設定する
                    item.PropertyChanged += mstKigakuTaishogai_PropertyChanged;
                }

                // グリッドのスクロール位置を保持する
                var pos = this.masterSpread.ActiveCellPosition;

                // スプレッドシートに反映
                this.masterSpread.ItemsSource = this.mstKigakuTaishogaiListEdit;
                // データソースが変わるとcurrent行が0行目に戻ってしまうので、今まで表示していた位置に戻す
                if (this.masterSpread.RowCount > pos.Row)
                {
                    this.masterSpread.ActiveCellPosition = pos;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }
                //復元用リストの件数が0になったらボタン使用不可
                if (RedoList.Count == 0)
                {
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }
                //置き換え済みフラグをtrueに
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// インポート実行処理を行います。
        /// </summary>
        /// <returns>true: 成功; false: 失敗;</returns>
        public async override Task<bool> ImportMasterDataMain()
        {
            // Clearing first drops any rows left from an earlier import attempt.
            this.importMstKigakuTaishogaiList.Clear();

            //ディレクトりパスの存在チェック。なかったら新規作成。
            this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_KIGAKU_TAISHOGAI);

            // The stream from opendiag is held open while the workbook is read from a copy at
            // excelForPrint.FullName. File.Copy is called without overwrite, so it throws if that
            // path already exists.
            using (Stream stream = this.opendiag.OpenFile())
            {
                //ファイルの読み込み。
                File.Copy(this.opendiag.FileName, this.excelForPrint.FullName);
                // 参照エクセルクリエイトファイルオープン
                this.excelCreator.OpenBook(this.excelForPrint.FullName, string.Empty);

                //シート指定
                this.excelCreator.SheetNo = 0;

                //日本の文字コードを設定
                Encoding enc = Encoding.GetEncoding("Shift_JIS");

                //文字列チェック用文字列
                string cecker;
                //文字列チェック用数字
                int cecker2;
                decimal cecker3;

                //読み込む最後の行をセット
                System.Drawing.Point lastArea = this.excelCreator.GetMaxArea();
                //読み込んだ値をリストに格納
                for (int i = 1; i <= lastArea.Y; i++)
                {
                    // 金額対象外マスタ
                    UdtMstKigakuTaishogai udt = new UdtMstKigakuTaishogai();
                    // Rows 1 to lastArea.Y inclusive are read, so row 0 is treated as the header
                    // row that ExportMasterDataMain writes. Column 0 (No) is not read, and columns
                    // 1 to 5 follow the export layout. Every imported row is INSERT.
                    udt.UPDATE_CD = SystemConstant.UpdateProcessPattern.INSERT;
                    // SEDAI_NO comes from the combo, not from the file, so a workbook exported
                    // from one generation can be imported into another.
                    udt.SEDAI_NO = (int)this.sedaiList.SelectedValue;
                    #region 金額対象外コード
                    udt.KINGAKU_TAISHOGAI_CD = Convert.ToString(this.excelCreator.Pos(1, i).Value);
                    // Convert.ToString turns an empty cell's null into an empty string, so the
                    // code is never null here and primaryCheck can trim it. Its Shift_JIS byte
                    // count must not exceed 2.
                    if (enc.GetByteCount(udt.KINGAKU_TAISHOGAI_CD) > 2)
                    {
                        // The message receives i, the row index passed to Pos, together with the
                        // field name.
                        cecker = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_KINGAKU_TAISHOGAI_CD);
                        MessageBox.Show(cecker);
                        this.importMstKigakuTaishogaiList.Clear();
                        return false;
                    }
                    #endregion

                    #region 金額対象外名称
                    udt.KINGAKU_TAISHOGAI_NM = Convert.ToString(this.excelCreator.Pos(2, i).Value);
                    // The limit is in Shift_JIS bytes: 1024 single-byte characters pass, but 513
                    // double-byte characters (1026 bytes) fail.
                    if (enc.GetByteCount(udt.KINGAKU_TAISHOGAI_NM) > 1024)
                    {
                        cecker = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_KINGAKU_TAISHOGAI_NM);
                        MessageBox.Show(cecker);
                        this.importMstKigakuTaishogaiList.Clear();
                        return false;
                    }

                    #endregion

                    #region 事前でまとめる債権残高の負担金額に係る係数
                    // Coefficients are parsed from the cell text with decimal.TryParse under the
                    // current culture. An empty or non-numeric cell fails the whole import, which
                    // is how the required coefficients are enforced here. Values are stored as
                    // read, with no PercentConverter, which matches the stored values that export
                    // writes.
                    if (decimal.TryParse(this.excelCreator.Pos(3, i).Str, out cecker3))
                    {
                        udt.MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU = cecker3;
                    }
                    else
                    {
                        //文字列チェック結果をセット
                        cecker = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU);
                        this.importMstKigakuTaishogaiList.Clear();
                        MessageBox.Show(cecker);
                        return false;
                    }
                    #endregion

                    #region 貸出条件を見て誤差を吸収して決める債権残高の負担金額に係る係数
                    if (decimal.TryParse(this.excelCreator.Pos(4, i).Str, out cecker3))
                    {
                        udt.TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU = cecker3;
                    }
                    else
                    {
                        //文字列チェック結果をセット
                        cecker = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU);
                        this.importMstKigakuTaishogaiList.Clear();
                        MessageBox.Show(cecker);
                        return false;
                    }
                    #endregion

                    #region 表示順
                    // DISP_NO must parse as an int. The imported number is kept as given and is
                    // not renumbered the way setDispNo renumbers the grid.
                    if (int.TryParse(this.excelCreator.Pos(5, i).Str, out cecker2) == true)
                    {
                        udt.DISP_NO = cecker2;
                        //必須チェック
                        if (udt.DISP_NO == null)
                        {
                            //文字列チェック結果をセット
                            cecker = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_DISP_NO);
                            MessageBox.Show(cecker);
                            return false;
                        }
                    }
                    else
                    {
                        //文字列チェック結果をセット
                        cecker = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_DISP_NO);
                        MessageBox.Show(cecker);
                        return false;
                    }
                    #endregion

                    //リストに退避
                    this.importMstKigakuTaishogaiList.Add(udt);
                }

                //インポートリスト重複チェック
                var cnt = this.primaryCheck(this.importMstKigakuTaishogaiList).ToString();

                // primaryCheck compares trimmed codes, so "A" and "A " in the file count as the
                // same code. The first such code is appended to the message.
                if (!string.IsNullOrEmpty(cnt))
                {
                    //文字列チェック結果をセット
                    cecker = string.Format(Resource.MstMessage.EK000_006 + Resource.MstDisplay.TXT_KINGAKU_TAISHOGAI_CD + Resource.Display.TXT_SPACE + cnt);
                    MessageBox.Show(cecker, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.importMstKigakuTaishogaiList.Clear();
                    return false;
                }

                //既存データの削除対象化
                foreach (var delData in this.mstKigakuTaishogaiList)
                {
                    // Import replaces the generation: each loaded row is marked DELETE and each
                    // imported row is sent as INSERT, all in one request. Example: loaded rows 01
                    // and 02 with file rows 02 and 03 send DELETE 01, DELETE 02, INSERT 02 and
                    // INSERT 03, deletions first. The marks are set on mstKigakuTaishogaiList
                    // itself, not on the grid collection.
                    delData.UPDATE_CD = SystemConstant.UpdateProcessPattern.DELETE;
                }

                //更新対象データ作成用リスト生成
                IEnumerable<UdtMstKigakuTaishogai> updateDataList = this.mstKigakuTaishogaiList.Union(this.importMstKigakuTaishogaiList);

                //更新処理実施
                if (!await writeMstData(updateDataList))
                {
                    // Nothing here resets the DELETE marks on the loaded rows. A reload through
                    // GetMasterData replaces that list.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// データベースからデータを抽出し、エクセルファイルに出力します。
        /// </summary>
        /// <returns>出力結果(True：成功/False：失敗)</returns>
        public override bool ExportMasterDataMain()
        {
            // エクスポート対象フォルダチェック
            this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_KIGAKU_TAISHOGAI);

            //ブック作成
            excelCreator.CreateBook(excelForPrint.FullName, 3, JalvoRia.ExcelCreator.xlsxVersion.ver2007);

            ////項目タイトル書込み//////////////////////////////////////////////////
            int rowint = 0;
            // The workbook is created at excelForPrint.FullName. It is not saved or closed in this
            // method.
            this.excelCreator.SheetName = Resource.MstFiles.SHEET_MST_KIGAKU_TAISHOGAI;
            // Row 0 holds the twelve headings. Import skips it and reads data from row 1.
            this.excelCreator.Pos(0, rowint).Str = Resource.MstDisplay.TXT_NO;												//No
            this.excelCreator.Pos(1, rowint).Str = Resource.MstDisplay.TXT_KINGAKU_TAISHOGAI_CD;								//金額対象外コード
            this.excelCreator.Pos(2, rowint).Str = Resource.MstDisplay.TXT_KINGAKU_TAISHOGAI_NM;								//金額対象外名称
            this.excelCreator.Pos(3, rowint).Str = Resource.MstDisplay.TXT_MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU;			//事前でまとめる債権残高の負担金額に係る係数
            this.excelCreator.Pos(4, rowint).Str = Resource.MstDisplay.TXT_TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU;			//貸出条件を見て誤差を吸収して決める債権残高の負担金額に係る係数
            this.excelCreator.Pos(5, rowint).Str = Resource.MstDisplay.TXT_DISP_NO;											//表示順

            // Columns 6 to 11 carry the creator and updater fields, which import does not read.
            this.excelCreator.Pos(6, rowint).Str = Resource.MstDisplay.TXT_CREATE_LOGIN_ID;									//作成者
            this.excelCreator.Pos(7, rowint).Str = Resource.MstDisplay.TXT_CREATE_DT;										//作成日時
            this.excelCreator.Pos(8, rowint).Str = Resource.MstDisplay.TXT_CREATE_PG;										//作成PG
            this.excelCreator.Pos(9, rowint).Str = Resource.MstDisplay.TXT_UPDATE_LOGIN_ID;									//更新者
            this.excelCreator.Pos(10, rowint).Str = Resource.MstDisplay.TXT_UPDATE_DT;										//更新日時
            this.excelCreator.Pos(11, rowint).Str = Resource.MstDisplay.TXT_UPDATE_PG;										//更新PG
            rowint++;

            // Exports the list as loaded from the service, not the grid collection, so unsaved
            // grid edits are not in the file.
            foreach (UdtMstKigakuTaishogai item in mstKigakuTaishogaiList)
            {
                // The header takes row 0, so the running number equals the data row's index: the
                // first item goes to row 1 with No 1.
                this.excelCreator.Pos(0, rowint).Value = rowint;
                //No
                this.excelCreator.Pos(1, rowint).Value = item.KINGAKU_TAISHOGAI_CD;																//金額対象外コード
                this.excelCreator.Pos(2, rowint).Str = item.KINGAKU_TAISHOGAI_NM;																//金額対象外名称
                // The coefficients are written as text through ToString. A null coefficient
                // becomes an empty string, which the decimal.TryParse in import would reject.
                this.excelCreator.Pos(3, rowint).Value = item.MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU.ToString();									//事前でまとめる債権残高の負担金額に係る係数
                this.excelCreator.Pos(4, rowint).Value = item.TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU.ToString();									//貸出条件を見て誤差を吸収して決める債権残高の負担金額に係る係数

                // DISP_NO also goes out as text, which int.TryParse reads back on import.
                this.excelCreator.Pos(5, rowint).Str = item.DISP_NO.ToString();																	//表示順
                this.excelCreator.Pos(6, rowint).Str = item.CREATE_LOGIN_ID;																	//作成者
                // Dates are written with ToString under the current culture.
                this.excelCreator.Pos(7, rowint).Value = item.CREATE_DT.ToString();																//作成日時
                this.excelCreator.Pos(8, rowint).Str = item.CREATE_PG;																			//作成PG
                this.excelCreator.Pos(9, rowint).Str = item.UPDATE_LOGIN_ID;																	//更新者
                this.excelCreator.Pos(10, rowint).Value = item.UPDATE_DT.ToString();															//更新日時
                this.excelCreator.Pos(11, rowint).Str = item.UPDATE_PG;																			//更新PG
                rowint++;
            }

            // Returns true on every path that completes. Exceptions from excelCreator reach the
            // caller.
            return true;
        }

        /// <summary>
        /// スプレッドで初期化された時に発生します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // 置き換え前データをアンドゥリストに退避
            MakingUndoList();
            // The undo snapshot is pushed before the new row is initialized, so undo returns to
            // the state before this row. The row then gets the same defaults as
            // AddRowMasterSpread.
            UdtMstKigakuTaishogai udtTmp = (UdtMstKigakuTaishogai)e.NewItem;

            //初期値
            udtTmp.SEDAI_NO = (int)this.sedaiList.SelectedValue;
            udtTmp.UPDATE_CD = SystemConstant.UpdateProcessPattern.INSERT;
            udtTmp.KINGAKU_TAISHOGAI_CD = string.Empty;
            udtTmp.KINGAKU_TAISHOGAI_NM = string.Empty;
            udtTmp.MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU = null;
            udtTmp.TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU = null;
            // From here on, mstKigakuTaishogai_PropertyChanged reacts to edits. A change to
            // KINGAKU_TAISHOGAI_CD marks the row INSERT, any other property marks it UPDATE unless
            // it is already INSERT, and changes to UPDATE_CD itself are skipped so the handler's
            // own assignments do not loop. Each such edit also clears RedoList. Example: editing
            // the name of a loaded row marks it UPDATE, and editing its code afterwards turns it
            // into INSERT.
            udtTmp.PropertyChanged += new PropertyChangedEventHandler(mstKigakuTaishogai_PropertyChanged);

            //置き換え済みフラグをtrueに
            updateMasterFlg = true;
        }

        /// <summary>
        /// INotifyPropertyChangedプロパティ更新イベントで発生します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void mstKigakuTaishogai_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // 更新コードのプロパティは除外
            if (e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstKigakuTaishogai)sender).UPDATE_CD))
            {
                // 金額対象外コードを変更した場合は、更新コードをIとする
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstKigakuTaishogai)sender).KINGAKU_TAISHOGAI_CD))
                {
                    ((UdtMstKigakuTaishogai)sender).UPDATE_CD = SystemConstant.UpdateProcessPattern.INSERT;
                }
                // 変更箇所が更新コード以外かつ、更新コードがIの場合以外は、更新コードをUとする
                else if (((UdtMstKigakuTaishogai)sender).UPDATE_CD != SystemConstant.UpdateProcessPattern.INSERT)
                {
                    ((UdtMstKigakuTaishogai)sender).UPDATE_CD = SystemConstant.UpdateProcessPattern.UPDATE;
                }
                //取り消しリストをクリアする
                RedoList.Clear();
                //置き換え済みフラグをtrueに
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// アンドゥ用のリストを作ります。
        /// </summary>
        protected override void MakingUndoList()
        {
            // Pushes the edit collection onto the undo stack. RedoMasterData and
            // masterSpread_InitializingNewItem call this before they change the grid.
            MyUndoPush(this.mstKigakuTaishogaiListEdit);
        }

        /// <summary>
        /// スプレッドに対して指定行に貼り付けを行います。
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // When range is null nothing happens. This method only makes room: it adds empty
            // INSERT rows, one for each row of each range, and it writes no cell values.
            if (range != null)
            {
                // カーソル位置を保持
                var act_Cell = this.masterSpread.ActiveCellPosition;

                // 新規行の場合
                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    // 貼り付け
                    foreach (CellRange ranges in range)
                    {
                        // 貼り付ける行数分、明細行への行追加を行います。
                        for (int i = 1; i <= ranges.RowCount; i++)
                        {
                            // 金額対象外マスタ
                            UdtMstKigakuTaishogai addData = new UdtMstKigakuTaishogai();
                            // On the placeholder row, the blank rows are appended at the end, as
                            // many as the sum of RowCount over all ranges.
                            addData.UPDATE_CD = SystemConstant.UpdateProcessPattern.INSERT;
                            addData.SEDAI_NO = (int)this.sedaiList.SelectedValue;
                            addData.KINGAKU_TAISHOGAI_CD = string.Empty;
                            addData.KINGAKU_TAISHOGAI_NM = string.Empty;
                            addData.MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU = null;
                            addData.TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU = null;
                            addData.PropertyChanged += new PropertyChangedEventHandler(mstKigakuTaishogai_PropertyChanged);
                            this.mstKigakuTaishogaiListEdit.Add(addData);
                        }
                    }
                }

                // 明細行末尾以外の場合
                // ※以下処理だと、最後の行の上まで貼り付けられて、最後の行には貼りならないが仕様ということにしておく
                if (this.masterSpread.SelectedItem != null)
                {
                    // 貼り付け
                    foreach (CellRange ranges in range)
                    {
                        if (ranges.RowCount > 0)
                        {
                            // 貼り付ける行数分まわす
                            for (int i = 1; i <= ranges.RowCount; i++)
                            {
                                // リストに行追加
                                int insertRow = this.mstKigakuTaishogaiListEdit.IndexOf((UdtMstKigakuTaishogai)this.masterSpread.SelectedItem);

                                UdtMstKigakuTaishogai addData = new UdtMstKigakuTaishogai();
                                addData.UPDATE_CD = SystemConstant.UpdateProcessPattern.INSERT;
                                addData.SEDAI_NO = (int)this.sedaiList.SelectedValue;
                                addData.KINGAKU_TAISHOGAI_CD = string.Empty;
                                addData.KINGAKU_TAISHOGAI_NM = string.Empty;
                                addData.MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU = null;
                                addData.TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU = null;
                                addData.PropertyChanged += new PropertyChangedEventHandler(mstKigakuTaishogai_PropertyChanged);

                                // IndexOf is read again for every row, and each insert pushes the
                                // selected row down by one, so the new rows stack above it.
                                // Example: a selected row at index 4 and three rows to paste give
                                // inserts at 4, 5 and 6, which leaves the selected row at 7.
                                this.mstKigakuTaishogaiListEdit.Insert(insertRow, addData);
                            }
                        }
                    }
                }
                // カーソル位置を戻す
                this.masterSpread.ActiveCellPosition = act_Cell;

                //置き換え済みフラグをtrueに
                updateMasterFlg = true;
            }
        }
    }
}
