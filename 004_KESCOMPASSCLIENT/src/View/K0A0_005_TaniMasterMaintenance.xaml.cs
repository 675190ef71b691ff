/*
 * Code-behind for a WPF window that loads UdtMstTani master rows from a web service, lets the user
 * edit them in a GrapeCity SpreadGrid, writes the changes back, and moves the master to and from
 * Excel. When bukenNo is null, every service call goes to the GetMstTaniList and WriteMstTani
 * endpoints; otherwise it goes to GetBukenTaniList and WriteBukenTani with that number.
 * GetMasterData keeps the service result in mstTaniList as a baseline and binds a deep copy,
 * mstTaniListEdit, to the grid. A PropertyChanged handler flags each edited row's UPDATE_CD as "I"
 * or "U", and rows created by initNewTani start as "I". On save, baseline rows that have vanished
 * from the edited list are flagged "D" and sent with the flagged rows, while import flags every
 * baseline row "D" and sends each sheet row as "I". Undo and redo swap whole snapshots of
 * mstTaniListEdit through the base class stacks, so after each swap the handlers are reattached
 * and the grid is rebound.
 */
using JalvoRia.ExcelCreator;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Utility;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// K0A0_005_TaniMasterMaintenance.xaml の相互作用ロジック
	/// </summary>
	public partial class K0A0_005_TaniMasterMaintenance : K0A0_000_BaseA_MasterMaintenance
	{
		#region 定数
		/// <summary>
		/// Excel テンプレートシートの列数
		/// </summary>
		private const int COLUMN_COUNT = 16;

        /// <summary>
        /// Format string given to the text cells of the two display-order columns, KEN_DISP_NO and
        /// SET_DISP_NO, in settingSpreadField.
        /// </summary>
        private const string FORMAT_NUMBER = "9";

		/// <summary>
		/// Excel テンプレートシートの数
		/// </summary>
		private const int SHEET_COUNT = 1;
		#endregion

		#region 初期化
		#region member
		/// <summary>
		/// 単位マスタリスト
		/// </summary>
		private IEnumerable<UdtMstTani> mstTaniList { get; set; }

		/// <summary>
		/// 画面表示用単位マスタリスト
		/// </summary>
		private ObservableCollection<UdtMstTani> mstTaniListEdit { get; set; }

		/// <summary>
		/// インポートマスターデータリスト
		/// </summary>
		private List<UdtMstTani> importMstTaniList { get; set; }

		/// <summary>
		/// 物件番号
		/// </summary>
		private int? bukenNo { get; set; }
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="_mode">ウィンドウモード</param>
		public K0A0_005_TaniMasterMaintenance(WindowMode _mode) : base(_mode)
		{
			//-- InitializeComponentの前に記述することでウィンドウの幅、高さが解る

			InitializeComponent();

			// In this constructor bukenNo stays null, which routes getTaniMaster and writeMstData
			// to the MstTani endpoints.
			this.Title = K_ESCOMPASS_CLIENT.Resource.MstDisplay.WIN_K0A0_005;
	        // Default name offered by the save dialog; the same resource name is passed to
	        // makingDirectory before import and export.
	        savediag.FileName = K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_TANI;
			// Created once here and only cleared later, so GetMasterData and ImportMasterDataMain
			// can call Clear on it without a null check.
			importMstTaniList = new List<UdtMstTani>();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="_mode">ウィンドウモード</param>
		public K0A0_005_TaniMasterMaintenance(WindowMode _mode, int? bukenNo) : base(_mode)
		{
			//-- InitializeComponentの前に記述することでウィンドウの幅、高さが解る

			InitializeComponent();
			// A non-null bukenNo switches every service call in this window to the Buken endpoints
			// and is sent with both the read and the write.
			this.bukenNo = bukenNo;
			// The title resource takes one format argument, which is filled with the caption text
			// for the Buken label.
			this.Title = string.Format(K_ESCOMPASS_CLIENT.Resource.MstDisplay.WIN_K0A0_005_BUKEN, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
			savediag.FileName = K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_TANI;
			importMstTaniList = new List<UdtMstTani>();
		}
		#endregion

		#region 初期処理
		/// <summary>
		/// 単位マスタ取得
		/// </summary>
		async public override void GetMasterData()
		{
			//-- フォーカス設定
			masterSpread.Focus();

			//-- インポート用マスタデータリストのクリアと元に戻す、やり直し用リストのクリア
			importMstTaniList.Clear();
			// Both history stacks are emptied on each reload, since their snapshots describe rows
			// that are about to be replaced; Undo and Redo then have nothing to restore until the
			// next edit.
			this.UndoList.Clear();
			this.RedoList.Clear();

			// マスタ取得
			mstTaniList = await this.getTaniMaster();
			// mstTaniList is null at this point as well, and mstTaniListEdit and the grid keep
			// whatever they held before.
			if (mstTaniList == null)
			{
				return;
			}
			// The grid edits a deep copy, so mstTaniList stays as the service returned it;
			// deleteMstDataShiborikomi later compares the two lists by TANI_CD to find removed
			// rows, and export reads only the baseline.
			mstTaniListEdit = CommonUtility.DeepCopy<ObservableCollection<UdtMstTani>>(new ObservableCollection<UdtMstTani>(mstTaniList));
			foreach (UdtMstTani mstData in mstTaniListEdit)
			{
				// Every loaded row needs this handler so that an edit sets its UPDATE_CD; a row
				// whose UPDATE_CD stays null or empty is left out of the save by
				// updateMstDataShiborikomi.
				mstData.PropertyChanged += taniMaster_PropertyChanged;
			}

			// The active cell is read before ItemsSource is replaced so the cursor can return to
			// the same cell after the rebind. If the new list is shorter, for example 3 rows while
			// row 5 was active, the cursor falls back to the top-left cell.
			GrapeCity.Windows.SpreadGrid.CellPosition position = masterSpread.ActiveCellPosition;

			// 画面にデータリストを格納する
			this.masterSpread.ItemsSource = this.mstTaniListEdit;
			//-- アクティブなセルを元の位置にする
			if (this.masterSpread.RowCount > position.Row)
			{
				this.masterSpread.ActiveCellPosition = position;
			}
			else
			{
				this.masterSpread.ActiveCellPosition = new GrapeCity.Windows.SpreadGrid.CellPosition(0, 0);
			}
		}

		/// <summary>
		/// 単位マスタ取得サービスの呼び出し
		/// </summary>
		/// <returns>単位マスタ取得結果</returns>
		private async Task<IEnumerable<UdtMstTani>> getTaniMaster()
		{
			//-- サービスに接続してデータ取得
			EsHttpClient http = EsHttpClient.Instance;
			//-- サービスに接続してデータ取得
			HttpResponseMessage response;
			// Both branches send a request; only the endpoint and the bukenNo argument differ.
			if (bukenNo == null)
			{
				response = await
					http.SendRequestAsync(this, "K0A0_MstTani.svc/GetMstTaniList");
			}
			else
			{
				response = await
					http.SendRequestAsync(this, "K0A0_MstTani.svc/GetBukenTaniList", bukenNo);
			}
			//-- ステータスを取得
			string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

			// The status text is parsed into the enum that belongs to the endpoint just called;
			// Enum.Parse throws if the text is not a member name of that enum.
			if (bukenNo == null)
			{
				//-- ステータスが異常のとき
				if ((K0A0_MST_TANI)Enum.Parse(typeof(K0A0_MST_TANI), status) == K0A0_MST_TANI.ERROR
					|| BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtMstTani>>(response) == null)
				{
					// The error is shown when the status is ERROR or when the body does not
					// deserialize to a list; the window closes as soon as the message box is
					// dismissed.
					MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
					this.Close();
					// The window is already closed when this returns null. GetMasterData then stops
					// without building the grid.
					return null;
				}
			}
			else
			{
				//-- ステータスが異常のとき
				if ((K0A0_BUKEN_TANI)Enum.Parse(typeof(K0A0_BUKEN_TANI), status) == K0A0_BUKEN_TANI.ERROR
					|| BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtMstTani>>(response) == null)
				{
					MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
					this.Close();
					return null;
				}
			}

			//-- レスポンスオブジェクトを返す
			return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtMstTani>>(response);
		}

		#endregion

		#region 画面表示
		/// <summary>
		/// 画面起動時の設定処理
		/// </summary>
		public override void settingSpreadField()
		{
			// udt is a blank instance used only as the target of the lambdas passed to
			// CommonUtility.GetPropertyName, whose results become the binding paths.
			UdtMstTani udt = new UdtMstTani();

            System.Windows.Data.Binding codBinding;
            // systemType from the running App decides further down whether the SET_SHOSU_UMU_FLG
            // and SET_DISP_NO columns are shown; a value of 0 hides both.
            int systemType = ((App)Application.Current).SystemType;
            // Ten columns are filled below in a fixed order, and colCount is advanced after each
            // one. Adding a column requires raising this count as well, or Columns[colCount] would
            // index past the defined columns.
            masterSpread.ColumnCount = 10;
            int colCount = 0;

			//-- 単位コード
			masterSpread.Columns[colCount].Header = Resource.MstDisplay.TXT_TANI_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
			//-- バインドを設定
			codBinding = new System.Windows.Data.Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TANI_CD)) };
			masterSpread.Columns[colCount].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = codBinding };
			GrapeCity.Windows.SpreadGrid.TextCellType checkCodeCell = new GrapeCity.Windows.SpreadGrid.TextCellType();
			// The code cell accepts at most 3 bytes, the same limit that ImportMasterDataMain
			// applies to TANI_CD, and the IME is switched off for this column.
			checkCodeCell.MaxLength = 3;
			checkCodeCell.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
			checkCodeCell.Format = "9Aa";
			checkCodeCell.ImeState = System.Windows.Input.InputMethodState.Off;
			masterSpread.Columns[colCount].CellType = checkCodeCell;
			masterSpread.Columns[colCount].Width = 120;
			colCount += 1;

			//-- 単位名称
			masterSpread.Columns[colCount].Header = Resource.MstDisplay.TXT_TANI_NM;
			//-- バインドを設定
			codBinding = new System.Windows.Data.Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TANI_NM)) };
			masterSpread.Columns[colCount].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = codBinding };
			GrapeCity.Windows.SpreadGrid.TextCellType regCheckCell = new GrapeCity.Windows.SpreadGrid.TextCellType();
			// Both name columns share this cell type, so the 1024-byte limit applies to TANI_NM
			// and TANI_LANG2_NM alike; the import checks on these fields count characters instead
			// of bytes.
			regCheckCell.MaxLength = 1024;
			regCheckCell.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
			masterSpread.Columns[colCount].CellType = regCheckCell;
			masterSpread.Columns[colCount].Width = 100;
			colCount += 1;

			masterSpread.Columns[colCount].Header = Resource.MstDisplay.TXT_TANI_LANG2_NM;
			//-- バインドを設定
			codBinding = new System.Windows.Data.Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TANI_LANG2_NM)) };
			masterSpread.Columns[colCount].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = codBinding };
			masterSpread.Columns[colCount].CellType = regCheckCell;
			masterSpread.Columns[colCount].Width = 100;
			colCount += 1;

			//-- 県集計方法
			masterSpread.Columns[colCount].Header = Resource.MstDisplay.TXT_KEN_SHOSU_UMU_FLG + Resource.MstDisplay.TXT_REQUIRED_ITEM;
			//-- バインドを設定
			codBinding = new System.Windows.Data.Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KEN_SHOSU_UMU_FLG)) };
			masterSpread.Columns[colCount].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = codBinding };
			// One checkbox cell type is reused for the four flag columns: KEN_SHOSU_UMU_FLG,
			// SET_SHOSU_UMU_FLG, SIM_SU_RT_UMU_FLG and TANKA_INJI_FLG.
			GrapeCity.Windows.SpreadGrid.CheckBoxCellType kenSouaiCheck = new GrapeCity.Windows.SpreadGrid.CheckBoxCellType();
			masterSpread.Columns[colCount].CellType = kenSouaiCheck;
			masterSpread.Columns[colCount].Width = 120;
			colCount += 1;

			//-- セット集計方法
			masterSpread.Columns[colCount].Header = Resource.MstDisplay.TXT_SET_SHOSU_UMU_FLG + Resource.MstDisplay.TXT_REQUIRED_ITEM;
			//-- バインドを設定
			codBinding = new System.Windows.Data.Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SET_SHOSU_UMU_FLG)) };
			masterSpread.Columns[colCount].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = codBinding };
			masterSpread.Columns[colCount].CellType = kenSouaiCheck;
			masterSpread.Columns[colCount].Width = 120;
			// Hiding the column only sets IsVisible, and the column keeps its binding.
			// checkKeyKomoku still requires SET_SHOSU_UMU_FLG, which initNewTani sets to false on
			// new rows.
			if (systemType == 0)
			{
				//-- 一時的に非表示にする
				masterSpread.Columns[colCount].IsVisible = false;
			}
			colCount += 1;

			//-- 概算数量算出方法
			masterSpread.Columns[colCount].Header = Resource.MstDisplay.TXT_SIM_SU_RT_UMU_FLG + Resource.MstDisplay.TXT_REQUIRED_ITEM;
			//-- バインドを設定
			codBinding = new System.Windows.Data.Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SIM_SU_RT_UMU_FLG)) };
			masterSpread.Columns[colCount].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = codBinding };
			masterSpread.Columns[colCount].CellType = kenSouaiCheck;
			masterSpread.Columns[colCount].Width = 120;
			colCount += 1;

			//-- 見積書表示順
			masterSpread.Columns[colCount].Header = Resource.MstDisplay.TXT_KEN_DISP_NO + Resource.MstDisplay.TXT_REQUIRED_ITEM;
			//-- バインドを設定
			codBinding = new System.Windows.Data.Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KEN_DISP_NO)) };
			masterSpread.Columns[colCount].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = codBinding };
			// numberCell is shared by KEN_DISP_NO and SET_DISP_NO, and both columns are
			// right-aligned.
			GrapeCity.Windows.SpreadGrid.TextCellType numberCell = new GrapeCity.Windows.SpreadGrid.TextCellType();
			numberCell.Format = FORMAT_NUMBER;
			masterSpread.Columns[colCount].CellType = numberCell;
			masterSpread.Columns[colCount].HorizontalAlignment = GrapeCity.Windows.SpreadGrid.CellHorizontalAlignment.Right;
			masterSpread.Columns[colCount].Width = 120;
			colCount += 1;

			//-- 内訳書表示順
			masterSpread.Columns[colCount].Header = Resource.MstDisplay.TXT_SET_DISP_NO + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            //-- バインドを設定
            codBinding = new System.Windows.Data.Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SET_DISP_NO)) };
			masterSpread.Columns[colCount].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = codBinding };
			masterSpread.Columns[colCount].CellType = numberCell;
			masterSpread.Columns[colCount].HorizontalAlignment = GrapeCity.Windows.SpreadGrid.CellHorizontalAlignment.Right;
			masterSpread.Columns[colCount].Width = 120;
			// The same systemType rule applies as for SET_SHOSU_UMU_FLG. New rows still get
			// SET_DISP_NO from initNewTani, so the hidden column does not block the required-field
			// check.
			if (systemType == 0)
			{
				//-- 一時的に非表示にする
				masterSpread.Columns[colCount].IsVisible = false;
			}
			colCount += 1;

			//-- 単価印字フラグ
			masterSpread.Columns[colCount].Header = Resource.MstDisplay.TXT_TANKA_INJI_FLG + Resource.MstDisplay.TXT_REQUIRED_ITEM;
			//-- バインドを設定
			codBinding = new System.Windows.Data.Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TANKA_INJI_FLG)) };
			masterSpread.Columns[colCount].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = codBinding };
			masterSpread.Columns[colCount].CellType = kenSouaiCheck;
			masterSpread.Columns[colCount].Width = 120;
			colCount += 1;

			//-- 柔軟なマスタ管理-機能強化-データ変更フラグ
			codBinding = new System.Windows.Data.Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) };
			// The tenth column binds UPDATE_CD but is hidden, so the row flags set by
			// taniMaster_PropertyChanged and initNewTani are not shown to the user.
			masterSpread.Columns[colCount].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = codBinding };
			masterSpread.Columns[colCount].IsVisible = false;
			colCount += 1;
		}
		#endregion

		#region 検索
		/// <summary>
		/// 画面検索処理
		/// </summary>
		public override void SearchMasterData()
		{
			// The search is handed entirely to the base class's searchSpread, using this window's
			// grid.
			searchSpread(masterSpread);
		}
        #endregion

        #region 更新・更新後、画面再表示処理
        /// <summary>
        /// マスタデータの更新処理
        /// </summary>
        /// <returns>更新結果</returns>
		public async override Task<bool> UpdateMasterData()
		{
			//-- 入力チェック
			if (checkKeyKomoku() > 0)
			{
				// 単位マスタ画面の"必須"または"半角"が付いている項目は入力必須項目です
				MessageBox.Show(Resource.MstMessage.EK000_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
				// checkKeyKomoku counts rows in mstTaniListEdit with an empty TANI_CD or a null in
				// any of the four flag fields or either display-order field. A single such row is
				// enough to stop the save before any other step runs.
				return false;
			}

			//-- Primary重複チェック
			//-- Primaryが重複していた場合ワーニング表示して画面表示を終了する
			string cnt = primaryCheck(mstTaniListEdit);
			// The required-field check runs first, so every TANI_CD is non-empty by the time
			// primaryCheck calls Trim on it. A non-empty result is the duplicated code after
			// trimming.
			if (!string.IsNullOrEmpty(cnt))
			{
				MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_TANI_CD), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
				// The duplicate is located by its trimmed code, so with rows "KG" and "KG " the
				// first of the two becomes the selected item; the block selection then starts at
				// the active row index.
				this.masterSpread.SelectedItem = this.mstTaniListEdit.Where(ii => cnt == ii.TANI_CD.Trim()).FirstOrDefault();
				this.masterSpread.Select(new GrapeCity.Windows.SpreadGrid.CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.Block);
				return false;
			}

			//-- 選り込みデータチェック
			//-- 下記の処理は手動再試行処理なので、入力チェックにて入力漏れ等あった場合、下記の処理は実施しない。
			IEnumerable<UdtMstTani> updateMstDataList = updateMstDataShiborikomi(deleteMstDataShiborikomi());

			//-- DBへのデータ更新終了かチェック
            bool updateResult = await this.writeMstData(updateMstDataList);
            // The list sent here comes from deleteMstDataShiborikomi and updateMstDataShiborikomi.
            // It holds the rows of mstTaniListEdit whose UPDATE_CD is non-empty, joined by Union
            // with the baseline rows newly flagged "D" when there are any.
            if (!updateResult)
			{
				// Nothing in mstTaniListEdit is reset on failure, so the user can correct the data
				// and save again; baseline rows already flagged "D" keep that flag.
				MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
				return false;
			}
            return true;
		}

		/// <summary>
		/// Primaryキーの存在チェック
		/// </summary>
		/// <param name="checkDataList">チェック対象リスト</param>
		/// <returns>重複したデータのキー値</returns>
		private string primaryCheck(IEnumerable<UdtMstTani> checkDataList)
		{
			//-- 重複しているデータを取得
			var duplicatedDataList = from p in checkDataList
									 group p by p.TANI_CD.Trim() into g
									 select new { Key = g.Key, Num = g.Count() };

			//-- 重複データ数が 0 以外の場合
			foreach (var item in duplicatedDataList)
			{
				// primaryCheck groups rows by trimmed TANI_CD and returns the first group key with
				// more than one row, in the order in which groups first appear. For rows "M",
				// "KG", "M " it returns "M". An empty string means no duplicates, which is also
				// the result for an empty list.
				if (item.Num > 1)
				{
					return item.Key;
				}
			}

			return string.Empty;
		}

		/// <summary>
		/// キー項目の入力チェック
		/// </summary>
		/// <returns>入力漏れしている項目数</returns>
		private int checkKeyKomoku()
		{
			//-- 入力漏れしている項目数
			return mstTaniListEdit.Where(
								mstData => (string.IsNullOrEmpty(mstData.TANI_CD)
                                   || mstData.KEN_SHOSU_UMU_FLG == null
                                   || mstData.SET_SHOSU_UMU_FLG == null
                                   || mstData.SIM_SU_RT_UMU_FLG == null
                                   || mstData.KEN_DISP_NO == null
                                   || mstData.SET_DISP_NO == null
                                   || mstData.TANKA_INJI_FLG == null)).Count();
		}

		/// <summary>
		/// DB値を元に選り込みデータの削除フラグを設定する
		/// </summary>
		/// <returns>削除対象データ</returns>
		private IEnumerable<UdtMstTani> deleteMstDataShiborikomi()
		{
			//-- 画面表示用リストに存在しないデータが削除対象
            var deleteMstData = from delMstData in this.mstTaniList
                                where !(from mstData in this.mstTaniList
                                        from mstDataEdit in this.mstTaniListEdit
                                        where mstData.TANI_CD == mstDataEdit.TANI_CD
                                        && mstDataEdit.UPDATE_CD != "I"
                                        select mstData).Contains(delMstData)
                                select delMstData;

            // deleteMstData is a deferred query that picks each baseline row whose TANI_CD matches
            // no row in mstTaniListEdit other than rows flagged "I". For example, a loaded row
            // "KG" renamed in the grid to "KGS" gets "I" from taniMaster_PropertyChanged. No other
            // row holds "KG", so the baseline "KG" is flagged "D" and "KGS" is sent for insert.
            foreach (var deleteData in deleteMstData)
            {
                deleteData.UPDATE_CD = "D";
            }
            // The query itself is returned rather than a list, so it is evaluated again each time
            // updateMstDataShiborikomi counts or unions it. The result does not change, because
            // the condition reads only codes and flags of mstTaniListEdit rows, and this loop
            // changes neither.
            return deleteMstData;
		}

		/// <summary>
		/// 物件データ選り込み変更
		/// </summary>
		private IEnumerable<UdtMstTani> updateMstDataShiborikomi(IEnumerable<UdtMstTani> deleMstData)
		{
			//-- ステータスが登録の物は登録する
			var updateMstData = mstTaniListEdit.Where(mstData => !string.IsNullOrEmpty(mstData.UPDATE_CD));
			//-- 削除対象データが１件以上だったら
			if (deleMstData.Count() > 0)
			{
				//-- Unionで削除と更新対象を結合
				return updateMstData.Union(deleMstData);
			}
			else
			{
				//-- 更新対象のみを返す
				return updateMstData;
			}
		}

		/// <summary>
		/// マスタデータ変更サービスの呼出し
		/// </summary>
		/// <param name="updateMstDataList">変更対象マスタデータ</param>
		/// <returns>呼出し結果</returns>
		async private Task<bool> writeMstData(IEnumerable<UdtMstTani> updateMstDataList)
		{
			//-- サービスに接続
			EsHttpClient http = EsHttpClient.Instance;
			HttpResponseMessage response;
			string status;
            // Each branch tests for ERROR with its own enum; any other status falls through to the
            // final check that the status is non-empty.
            if (bukenNo == null)
            {
                //-- サービスに接続
                response = await http.SendRequestAsync(this, "K0A0_MstTani.svc/WriteMstTani", updateMstDataList);
                //-- ステータスを取得
                status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
                if ((K0A0_MST_TANI)Enum.Parse(typeof(K0A0_MST_TANI), status) == K0A0_MST_TANI.ERROR)
                {
                    return false;
                }
            }
            else
            {
                // For a Buken the rows are wrapped in a WsTani together with BUKEN_NO, while the
                // shared master endpoint takes the bare list.
                WsTani wstani = new WsTani()
                {
                    BUKEN_NO = bukenNo,
                    MST_DATA_LIST = updateMstDataList
                };
                //-- サービスに接続
                response = await http.SendRequestAsync(this, "K0A0_MstTani.svc/WriteBukenTani", wstani);
                //-- ステータスを取得
                status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
                if ((K0A0_BUKEN_TANI)Enum.Parse(typeof(K0A0_BUKEN_TANI), status) == K0A0_BUKEN_TANI.ERROR)
                {
                    return false;
                }
            }

            //-- ステータスが取得できなければ異常終了
            return !string.IsNullOrEmpty(status);
		}

		/// <summary>
		/// 行追加時の処理
		/// </summary>
		public override void AddRowMasterSpread()
		{
			// The first selected range is kept so the loop can tell it apart from later ranges;
			// indexing [0] requires at least one selected range.
			GrapeCity.Windows.SpreadGrid.CellRange cellRange = masterSpread.SelectedRanges[0];

			int newRow;
            int insertIndex;
            foreach (GrapeCity.Windows.SpreadGrid.CellRange currentRange in masterSpread.SelectedRanges)
			{
				// When the active cell is on the grid's new-item row, the new rows for the first
				// range are appended to the end of the list and the method returns, so further
				// ranges add nothing.
				if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
				{
					for (newRow = 0; newRow < currentRange.RowCount; newRow++)
					{
						UdtMstTani newTani = new UdtMstTani();
						newTani = initNewTani(newTani);

						//-- データリストに新規データを追加
						mstTaniListEdit.Add(newTani);
					}
					return;
				}
				else
				{
					//-- 新規入力行にカレントセルがない場合は、選択行の位置に挿入
					if (currentRange == cellRange)
					{
						// Otherwise the first range selects its own start row and each later range
						// selects the row after its start; the item selected there gives the
						// insertion index.
						this.masterSpread.Select(new GrapeCity.Windows.SpreadGrid.CellRange(currentRange.Row, -1, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.Block);
					}
					else
					{
						this.masterSpread.Select(new GrapeCity.Windows.SpreadGrid.CellRange(currentRange.Row + 1, -1, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.Block);
					}
					insertIndex = mstTaniListEdit.IndexOf(this.masterSpread.SelectedItem as UdtMstTani);
					// Each new row is inserted at the same index, which pushes the earlier ones
					// down. If the selected item sits at index 2 and RowCount is 3, three blank
					// rows take indices 2 to 4 and the old row moves to 5.
					for (newRow = 0; newRow < currentRange.RowCount; newRow++)
					{
						UdtMstTani newTani = new UdtMstTani();
						newTani = initNewTani(newTani);

						//-- データリストに新規データを追加
						mstTaniListEdit.Insert(insertIndex, newTani);
					}
				}
			}
		}

		/// <summary>
		/// 新規行用単位情報の初期化
		/// </summary>
		/// <param name="newTani">新規行用単位情報</param>
		/// <returns>初期化済み単位情報</returns>
		private UdtMstTani initNewTani(UdtMstTani newTani)
		{
			// New rows start flagged "I" with every required flag set to false, so they pass
			// checkKeyKomoku once TANI_CD is filled. UPDATE_CD is assigned before the handler is
			// attached, so this assignment does not run taniMaster_PropertyChanged.
			newTani.UPDATE_CD = "I";
			newTani.KEN_SHOSU_UMU_FLG = false;
			newTani.SET_SHOSU_UMU_FLG = false;
			newTani.SIM_SU_RT_UMU_FLG = false;
			newTani.TANKA_INJI_FLG = false;
			// Both display-order numbers are one past the active grid row: with row 4 active, the
			// new row gets 5 for both KEN_DISP_NO and SET_DISP_NO.
			newTani.KEN_DISP_NO = masterSpread.ActiveRow.Index + 1;
			newTani.SET_DISP_NO = masterSpread.ActiveRow.Index + 1;

			//-- データ変更フラグを持つプロパティを持つクラスは下記Event記載する
			newTani.PropertyChanged += taniMaster_PropertyChanged;

			return newTani;
		}
		#endregion

		#region やり直し
		/// <summary>
		/// やり直し
		/// </summary>
		public override void UndoMasterData()
		{
			//-- やり直しリストが0以上だったら
			if (this.UndoList.Count > 0)
			{
				// やり直し用リストにデータをとっておく
                this.MyRedoPush(mstTaniListEdit);

				//-- やり直し命令を実行
				mstTaniListEdit = this.MyUndoPop() as ObservableCollection<UdtMstTani>;

				//-- データ変更フラグを持つプロパティを持つクラスは下記Event記載する
				foreach (UdtMstTani mstData in mstTaniListEdit)
				{
					// The snapshot taken from the undo stack gets the handler again so that edits
					// to the restored rows still set UPDATE_CD and clear the redo stack.
					mstData.PropertyChanged += taniMaster_PropertyChanged;
				}

				// This is the same rebind as in GetMasterData: the cursor returns to its old cell
				// if that row still exists, and otherwise goes to (0, 0).
				GrapeCity.Windows.SpreadGrid.CellPosition position = masterSpread.ActiveCellPosition;

				// 画面にデータリストを格納する
				this.masterSpread.ItemsSource = this.mstTaniListEdit;
				//-- アクティブなセルを元の位置にする
				if (this.masterSpread.RowCount > position.Row)
				{
					this.masterSpread.ActiveCellPosition = position;
				}
				else
				{
					this.masterSpread.ActiveCellPosition = new GrapeCity.Windows.SpreadGrid.CellPosition(0, 0);
				}


				//-- やり直しリストの件数が0だったら
				if (this.UndoList.Count == 0)
				{
					//-- やり直しボタンを非活性にする
					this.quickUndo.IsEnabled = false;
					// Once the undo stack is empty both undo buttons are disabled. updateMasterFlg
					// is then cleared unless undoFlg is set, so undoing all the way back can count
					// as no change.
					this.undo.IsEnabled = false;
					//-- やり直し命令で逆戻りした１回は更新してることにしない
					if (!undoFlg)
					{
						//-- データ更新フラグをfalseにしておく
						this.updateMasterFlg = false;
					}
				}
			}
		}
		#endregion

		#region もう一度
		/// <summary>
		/// もう一度
		/// </summary>
		public override void RedoMasterData()
		{
			//-- もう一度リストが0以上だったら
			if (this.RedoList.Count > 0)
			{
				//-- 元に戻す用リストにデータをとっておく
				this.MakingUndoList();

				//-- もう一度命令を実行
				mstTaniListEdit = this.MyRedoPop() as ObservableCollection<UdtMstTani>;

				//-- データ変更フラグを持つプロパティを持つクラスは下記Event記載する
				foreach (UdtMstTani mstData in mstTaniListEdit)
				{
					// MakingUndoList pushed the current list before the pop, so this redo can
					// itself be undone; the handlers are reattached for the same reason as in
					// UndoMasterData.
					mstData.PropertyChanged += taniMaster_PropertyChanged;
				}

				GrapeCity.Windows.SpreadGrid.CellPosition position = masterSpread.ActiveCellPosition;

				// 画面にデータリストを格納する
				this.masterSpread.ItemsSource = this.mstTaniListEdit;
				//-- アクティブなセルを元の位置にする
				if (this.masterSpread.RowCount > position.Row)
				{
					this.masterSpread.ActiveCellPosition = position;
				}
				else
				{
					this.masterSpread.ActiveCellPosition = new GrapeCity.Windows.SpreadGrid.CellPosition(0, 0);
				}

				//-- やり直しリストの件数が0だったら
				if (this.RedoList.Count == 0)
				{
					//-- もう一度を非活性
					this.quickRedo.IsEnabled = false;
					// Unlike UndoMasterData, every redo sets updateMasterFlg to true, whatever is
					// left on either stack.
					this.redo.IsEnabled = false;
				}

				//-- データ更新フラグをtrueにしておく
				this.updateMasterFlg = true;
			}
		}
		#endregion

		#region データインポート処理
		/// <summary>
		/// マスタデータインポート処理
		/// </summary>
		/// <returns>処理結果</returns>
		async public override Task<bool> ImportMasterDataMain()
		{
			// インポートマスターリストクリア
			importMstTaniList.Clear();
            //-- マスタ作成用ファイルの存在チェック
            makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_TANI);

            // msg, num and numBool are reused for every row and column. Any invalid cell ends the
            // import at once with false, which leaves importMstTaniList partly filled until its
            // next Clear.
            string msg = string.Empty;
            int num = 0;
            bool numBool = false;
            //-- ファイルオープン
            using (Stream stream = opendiag.OpenFile())
            {
                // The chosen file is copied to excelForPrint.FullName, and the workbook is read
                // from that copy rather than from the stream opened above.
                File.Copy(opendiag.FileName, excelForPrint.FullName);
                excelCreator.OpenBook(excelForPrint.FullName, string.Empty);
                excelCreator.SheetNo = 0;

                // GetMaxArea bounds the rows that are read. Row 0 is the header row written by
                // ExportMasterDataMain, so i starts at 1 and runs up to and including maxArea.Y.
                System.Drawing.Point maxArea = excelCreator.GetMaxArea();
                // Byte counts for TANI_CD are taken in the Shift_JIS encoding.
                var euc_jp = Encoding.GetEncoding("Shift_JIS");

                for (int i = 1; i <= maxArea.Y; i++)
                {
                    UdtMstTani mstTani = new UdtMstTani();

                    //-- Excelの２行目からデータを取得して格納する
                    //-- 0はカウンタ変数の為格納しない
                    int col = 1;
                    // Column 0 holds the row number written on export and is skipped. Columns 1 to
                    // 9 are read in the export's order, and the audit columns 10 to 15 are not
                    // read.
                    mstTani.UPDATE_CD = "I";
                    mstTani.TANI_CD = Convert.ToString(this.excelCreator.Pos(col, i).Value);
                    // Convert.ToString gives an empty string for an empty cell, so a missing code
                    // fails here as well as one over 3 bytes. i is reported as the row number,
                    // which equals the number in column 0 of an exported sheet.
                    if (euc_jp.GetByteCount(mstTani.TANI_CD) > 3 || string.IsNullOrEmpty(mstTani.TANI_CD))
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_TANI_CD);
                        MessageBox.Show(msg, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    col++;
                    mstTani.TANI_NM = Convert.ToString(this.excelCreator.Pos(col, i).Value);
                    if (mstTani.TANI_NM.Length > 1024)
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_TANI_NM);
                        MessageBox.Show(msg, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    col++;
                    mstTani.TANI_LANG2_NM = Convert.ToString(this.excelCreator.Pos(col, i).Value);
                    if (mstTani.TANI_LANG2_NM.Length > 1024)
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_TANI_LANG2_NM);
                        MessageBox.Show(msg, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    col++;
                    // Each flag must parse with Boolean.TryParse, which accepts "True" or "False"
                    // in any case, as written by export. An empty cell fails, so every flag column
                    // needs a value.
                    if (Boolean.TryParse(this.excelCreator.Pos(col, i).Str, out numBool))
                    {
                        mstTani.KEN_SHOSU_UMU_FLG = numBool;
                    }
                    else
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_KEN_SHOSU_UMU_FLG);
                        MessageBox.Show(msg, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    col++;
                    if (Boolean.TryParse(this.excelCreator.Pos(col, i).Str, out numBool))
                    {
                        mstTani.SET_SHOSU_UMU_FLG = numBool;
                    }
                    else
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_SET_SHOSU_UMU_FLG);
                        MessageBox.Show(msg, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    col++;
                    if (Boolean.TryParse(this.excelCreator.Pos(col, i).Str, out numBool))
                    {
                        mstTani.SIM_SU_RT_UMU_FLG = numBool;
                    }
                    else
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_SIM_SU_RT_UMU_FLG);
                        MessageBox.Show(msg, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    col++;
                    // Display-order cells must parse as int, so blanks or decimals stop the
                    // import.
                    if (int.TryParse(this.excelCreator.Pos(col, i).Str, out num))
                    {
                        mstTani.KEN_DISP_NO = num;
                    }
                    else
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_KEN_DISP_NO);
                        MessageBox.Show(msg, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    col++;
                    if (int.TryParse(this.excelCreator.Pos(col, i).Str, out num))
                    {
                        mstTani.SET_DISP_NO = num;
                    }
                    else
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_SET_DISP_NO);
                        MessageBox.Show(msg, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    col++;
                    if (Boolean.TryParse(this.excelCreator.Pos(col, i).Str, out numBool))
                    {
                        mstTani.TANKA_INJI_FLG = numBool;
                    }
                    else
                    {
                        msg = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_TANKA_INJI_FLG);
                        MessageBox.Show(msg, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    col++;

                    importMstTaniList.Add(mstTani);
                }
            }

            //-- Primary重複チェック
            //-- Primaryが重複していた場合ワーニング表示して画面表示を終了する
            string cnt = primaryCheck(importMstTaniList);
            // Duplicates are checked across the whole sheet only after every row has passed the
            // cell checks. On a duplicate the list is cleared and nothing is written.
            if (!string.IsNullOrEmpty(cnt))
            {
                // This message is built by concatenation rather than format arguments: the message
                // text, the code label, a space and the duplicated code.
                msg = string.Format(Resource.MstMessage.EK000_006 + Resource.MstDisplay.TXT_TANI_CD + Resource.Display.TXT_SPACE + cnt);
                MessageBox.Show(msg, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                // 画面を終了する
                importMstTaniList.Clear();
                return false;
            }

            //-- 既存マスタに削除フラグを立てる
            foreach (UdtMstTani mstData in mstTaniList)
            {
                // Every baseline row is flagged "D", including rows whose code appears again in
                // the sheet; the imported row with that code goes out as "I" in the same request.
                mstData.UPDATE_CD = "D";
            }

            //-- 差込
            var updateMst = mstTaniList.Union(importMstTaniList);

            //-- DBへのデータ更新が正常終了かチェック
            bool updateResult = await this.writeMstData(updateMst);
            // Unlike UpdateMasterData, this method shows no message box of its own when the write
            // fails, and mstTaniList keeps its "D" flags.
            if (!updateResult)
            {
                return false;
            }

			return true;

		}
		#endregion


        /// <summary>
        /// Exports mstTaniList, the list as last loaded from the service, not the grid copy, so
        /// edits that have not been saved are not exported.
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            //-- マスタ作成用ファイルの存在チェック
            makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_TANI);

            //-- エクセル出力（マスタ作成用に出力）
            excelCreator.CreateBook(this.excelForPrint.FullName, SHEET_COUNT, xlsxVersion.ver2007);

            // Row 0 receives the 16 header cells, matching COLUMN_COUNT, and data rows start at
            // row 1.
            int row = 0;

            //-- 各エクセルに合わせてシート名を変更（必ず0シートに出力すること）
            excelCreator.SheetName = Resource.MstFiles.SHEET_MST_TANI;

            //-- カウンター変数初期化
            int c = 0;

            //-- ヘッダ行を入れる
            excelCreator.Pos(c, row).Str = Resource.MstDisplay.TXT_NO; //-- 行番号
            c++;
            excelCreator.Pos(c, row).Str = Resource.MstDisplay.TXT_TANI_CD;
            c++;
            excelCreator.Pos(c, row).Str = Resource.MstDisplay.TXT_TANI_NM;
            c++;
            excelCreator.Pos(c, row).Str = Resource.MstDisplay.TXT_TANI_LANG2_NM;
            c++;
            excelCreator.Pos(c, row).Str = Resource.MstDisplay.TXT_KEN_SHOSU_UMU_FLG;
            c++;
            excelCreator.Pos(c, row).Str = Resource.MstDisplay.TXT_SET_SHOSU_UMU_FLG;
            c++;
            excelCreator.Pos(c, row).Str = Resource.MstDisplay.TXT_SIM_SU_RT_UMU_FLG;
            c++;
            excelCreator.Pos(c, row).Str = Resource.MstDisplay.TXT_KEN_DISP_NO;
            c++;
            excelCreator.Pos(c, row).Str = Resource.MstDisplay.TXT_SET_DISP_NO;
            c++;
            excelCreator.Pos(c, row).Str = Resource.MstDisplay.TXT_TANKA_INJI_FLG;
            c++;
            // Columns 10 to 15 hold the audit fields, which ImportMasterDataMain does not read
            // back.
            excelCreator.Pos(c, row).Str = Resource.MstDisplay.TXT_CREATE_LOGIN_ID;
            c++;
            excelCreator.Pos(c, row).Str = Resource.MstDisplay.TXT_CREATE_DT;
            c++;
            excelCreator.Pos(c, row).Str = Resource.MstDisplay.TXT_CREATE_PG;
            c++;
            excelCreator.Pos(c, row).Str = Resource.MstDisplay.TXT_UPDATE_LOGIN_ID;
            c++;
            excelCreator.Pos(c, row).Str = Resource.MstDisplay.TXT_UPDATE_DT;
            c++;
            excelCreator.Pos(c, row).Str = Resource.MstDisplay.TXT_UPDATE_PG;
            c++;

            row++;

            // Rows are written in the order of mstTaniList.
            foreach (UdtMstTani mstTani in mstTaniList)
            {
                //-- カウンター変数初期化
                c = 0;

                // Column 0 gets the sheet row index, so the first data row shows "1"; import
                // reports its errors with the same number.
                excelCreator.Pos(c, row).Str = row.ToString();
                c++;
                excelCreator.Pos(c, row).Str = mstTani.TANI_CD;
                c++;
                excelCreator.Pos(c, row).Str = mstTani.TANI_NM;
                c++;
                excelCreator.Pos(c, row).Str = mstTani.TANI_LANG2_NM;
                c++;
                // Flags and numbers are written through ToString, which gives "True"/"False" and
                // plain digits that the import parses back; a null value becomes an empty cell.
                excelCreator.Pos(c, row).Str = mstTani.KEN_SHOSU_UMU_FLG.ToString();
                c++;
                excelCreator.Pos(c, row).Str = mstTani.SET_SHOSU_UMU_FLG.ToString();
                c++;
                excelCreator.Pos(c, row).Str = mstTani.SIM_SU_RT_UMU_FLG.ToString();
                c++;
                excelCreator.Pos(c, row).Str = mstTani.KEN_DISP_NO.ToString();
                c++;
                excelCreator.Pos(c, row).Str = mstTani.SET_DISP_NO.ToString();
                c++;
                excelCreator.Pos(c, row).Str = mstTani.TANKA_INJI_FLG.ToString();
                c++;
                excelCreator.Pos(c, row).Str = mstTani.CREATE_LOGIN_ID;
                c++;
                excelCreator.Pos(c, row).Str = mstTani.CREATE_DT.ToString();
                c++;
                excelCreator.Pos(c, row).Str = mstTani.CREATE_PG;
                c++;
                excelCreator.Pos(c, row).Str = mstTani.UPDATE_LOGIN_ID;
                c++;
                excelCreator.Pos(c, row).Str = mstTani.UPDATE_DT.ToString();
                c++;
                excelCreator.Pos(c, row).Str = mstTani.UPDATE_PG;
                c++;

                row++;
            }

            // The workbook is only built here, and the method returns true without saving it.
            return true;
        }


		#region MasterSpreadイベント
		/// <summary>
		/// 新規行追加時のイベント
		/// </summary>
		/// <param name="sender">マスタスプレッド</param>
		/// <param name="e">新規行追加イベントクラス</param>
		public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
		{
			//-- undoリストへ格納
			this.MakingUndoList();

			//-- データ変更フラグを持つプロパティを持つクラスは下記Event記載する
			UdtMstTani newTani = e.NewItem as UdtMstTani;

			//初期化
			newTani = initNewTani(newTani);

			//-- データ更新フラグをtrueにしておく
			this.updateMasterFlg = true;
		}

		/// <summary>
		/// データ変更フラグを持つプロパティを持つクラスは下記Event記載する
		/// </summary>
		/// <param name="sender">単位マスタ情報</param>
		/// <param name="e">イベントのデータ</param>
		private void taniMaster_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Changes to UPDATE_CD itself are ignored, so if the flag assignments below raise this
			// event, those calls do nothing. Changing TANI_CD flags the row "I", and any other
			// edit flags it "U" unless it is already "I". For example, a loaded row edited in
			// TANI_NM becomes "U", then becomes "I" when its TANI_CD is edited, and stays "I"
			// after further edits.
			if (e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstTani)sender).UPDATE_CD))
			{
				//-- 単位コードが変更されたらフラグを'I'で格納
				if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstTani)sender).TANI_CD))
				{
					((UdtMstTani)sender).UPDATE_CD = "I";
				}

				//-- 新規データ以外だったら更新フラグを'U'で格納
				if (((UdtMstTani)sender).UPDATE_CD != "I")
				{
					((UdtMstTani)sender).UPDATE_CD = "U";
				}

				//-- やり直しリストを初期化
				RedoList.Clear();
				//-- やり直しの非活性
				this.quickRedo.IsEnabled = false;
				// A real edit starts a new history branch, so the redo stack is emptied and both
				// redo buttons are disabled.
				this.redo.IsEnabled = false;
				//-- データ更新フラグをtrueにしておく
				this.updateMasterFlg = true;
			}
		}

		/// <summary>
		/// 各マスタ独自の元に戻すリストにデータを格納する処理
		/// </summary>
		protected override void MakingUndoList()
		{
			// Pushes the current edit list onto the base undo stack;
			// masterSpread_InitializingNewItem and RedoMasterData call it before they change the
			// list.
			this.MyUndoPush(this.mstTaniListEdit);
		}
		#endregion

		#region 貼り付け（挿入）時処理
		/// <summary>
		/// 貼り付け時処理
		/// </summary>
		public override void PasteInsertMasterData()
		{
			//-- 値がnullじゃなかったら
			if (range != null)
			{
				// range holds cell ranges kept by the base class, and their row counts are summed
				// below; two blocks of 2 and 3 rows give 5 blank rows.
				GrapeCity.Windows.SpreadGrid.CellPosition position = masterSpread.ActiveCellPosition;
				int addRow = 0;
				foreach (GrapeCity.Windows.SpreadGrid.CellRange rangeCount in range)
				{
					addRow = addRow + rangeCount.RowCount;
				}

				// 入力用行にカレントセルあった
				if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
				{
					//-- 新規データをコピー行数分追加する
					for (int count = 1; count <= addRow; count++)
					{
						// With the active cell on the new-item row, the blank rows are appended to
						// the end of the list.
						int index = mstTaniListEdit.IndexOf(this.masterSpread.SelectedItem as UdtMstTani);
						UdtMstTani newTani = new UdtMstTani();
						newTani = initNewTani(newTani);

						mstTaniListEdit.Add(newTani);
					}
				}
				else
				{
					//-- 新規データをコピー行数分挿入する
					for (int count = 1; count <= addRow; count++)
					{
						// IndexOf is read again on each pass before inserting, so each blank row
						// goes in just above the selected item at its current position.
						int index = mstTaniListEdit.IndexOf(this.masterSpread.SelectedItem as UdtMstTani);
						UdtMstTani newTani = new UdtMstTani();
						newTani = initNewTani(newTani);

						mstTaniListEdit.Insert(index, newTani);
					}
				}
				//-- アクティブなセルを元の位置にする
				masterSpread.ActiveCellPosition = position;

				// The blank rows carry the initNewTani defaults, including the "I" flag, so they
				// are part of the next save.
				this.updateMasterFlg = true;
			}
		}
		#endregion
	}
}
