/*
 * Runs a dialog that keeps a folder of Excel rule workbooks and applies one workbook's name or
 * spec rules to a copy of a sheet in the workbook being processed. GetHenkanList reads the 名称 or
 * 規格 sheet of the selected rule file. In each rule row, column A holds the text to match, B holds
 * the replacement and C holds the operation. The rules come back ordered as deletes, then changes,
 * then inserts, then combines. makeExcelSheet then works on a background thread: it copies the
 * first selected sheet under a new numbered name, applies every rule to the chosen column from the
 * bottom row up, appends total rows, and refreshes byte-count formulas through the owner window
 * before saving. The setting and add buttons open a modal editor and then reload the file list;
 * callers read newSheetNm and isOkClick after the dialog closes.
 */
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Drawing;
using System.Reflection;
using System.Threading.Tasks;
using Point = System.Drawing.Point;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// エクセル加工登録用の画面
	/// </summary>
	public partial class X060_018_MeishoHenkan : IG_CLIENT_CUSTOM.KXamRibbonWindow
	{
		/// <summary>
		/// 協力会社エクセルが格納されたディレクトリ名
		/// </summary>
		private const string EXCEL_DIRECTORY = "協力会社";

		#region パラメータ
		/// <summary>
		/// Passed as the state argument to X060_018_01_MeishoKikakuHenkan so it can tell editing an
		/// existing rule file from creating a new one.
		/// </summary>
		private const string SETTING_BUTTON = "SETTINGS";
		private const string ADDNEW_BUTTON = "ADD_NEW";

		private const string HENKAN_TYPE_MEISHO = "名称";
		private const string HENKAN_TYPE_KIKAKU = "規格";

		/// <summary>
		/// Operation keywords matched against column C of a rule row; GetHenkanList turns an empty
		/// C cell into CHANGE_LINE, and any other text is dropped.
		/// </summary>
		private const string CHANGE_LINE = "";
		private const string DELETE_LINE = "行削除";
		private const string INSERT_LINE_UNDER = "下行挿入";
		private const string COMBINE_LINE = "集計";

		/// <summary>
		/// Rule sheet names; the same values also act as the mode switch, compared with sheetNm to
		/// choose the KIKAKU or MEISHO fields and columns.
		/// </summary>
		private const string SHEET_MEISHO = "名称";
		private const string SHEET_KIKAKU = "規格";

		/// <summary>
		/// FORMAT1 is used for totals, quantities and computed amounts; FORMAT3 is used for the
		/// byte-count cells written by setBorder.
		/// </summary>
		private const string EXCEL_NUM_FORMAT1 = "##,###,###";
		private const string EXCEL_NUM_FORMAT2 = "##,###,###.0000";
		private const string EXCEL_NUM_FORMAT3 = "#";
		#endregion
		#region 変数
		/// <summary>
		/// Supplies DOWNLOAD_FILE_PATH, the workbook that is modified and saved, and
		/// SELECT_SHEET_LIST, whose first entry is the sheet that gets copied.
		/// </summary>
		private UdtExcelKakoInfo fileINF { get; set; }
		/// <summary>
		/// Written by makeExcelSheet with the name of the sheet it created, for the caller to read
		/// once the dialog has closed.
		/// </summary>
		public string newSheetNm { get; set; }
		/// <summary>
		/// Set to true in the finally block of both execute handlers, so it is true whenever a run
		/// got past the empty-rule check.
		/// </summary>
		public bool isOkClick { get; set; }
		/// <summary>
		/// Owner window whose chk_overbyte_flg and bytefomulaset are called to rebuild the
		/// byte-count cells.
		/// </summary>
		private X060_011_ExcelKakoShoriNew Win { get; set; }
		/// <summary>
		/// Snapshot of the three combo selections, taken on the UI thread so the Task.Run body can
		/// read column letters without touching WPF controls, which belong to the UI thread.
		/// </summary>
		private _meishohenkanState meishohenkanState { get; set; }

		/// <summary>
		/// Column letters whose list index equals the zero-based column number, so a COL value used
		/// as SelectedIndex picks the matching letter, e.g. MEISHO 5 picks "F".
		/// </summary>
		List<string> strl = new List<string>() {"A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K","L",
		"M","N","O","P","Q","R","S","T","U","V","W","X","Y","Z"};

		/// <summary>
		/// Zero-based column positions of the processed sheet layout, used directly as X in Pos and
		/// compared with the X from Alphabet2Point; MEISHO_SU and KIKAKU_SU are 17 and 18.
		/// </summary>
		private enum COL
		{
			/// <summary>番号</summary>
			RENBAN,
			/// <summary>定掛</summary>
			TEI_KAKE,
			/// <summary>仕様</summary>
			KOSU_SHUBETSU,
			/// <summary>歩掛</summary>
			BUGAKARI,
			/// <summary>階層</summary>
			KAISO,
			/// <summary>名称</summary>
			MEISHO,
			/// <summary>規格</summary>
			KIKAKU,
			/// <summary>数量</summary>
			SURYO,
			/// <summary>単位</summary>
			TANI,
			/// <summary>単価</summary>
			TANKA,
			/// <summary>金額</summary>
			KINGAKU,
			/// <summary>定価</summary>
			TEIKA,
			/// <summary>備考</summary>
			BIKO,
			/// <summary>備考２</summary>
			BIKO2,
			/// <summary>備考3</summary>
			BIKO3,
			/// <summary>計算金額</summary>
			KEISAN_KINGAKU,
			/// <summary>差額</summary>
			SAGAKU,
			/// <summary>名称のバイト数</summary>
			MEISHO_SU,
			/// <summary>規格のバイト数</summary>
			KIKAKU_SU,
		}
		#endregion

		#region メソッド
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public X060_018_MeishoHenkan(UdtExcelKakoInfo savepath, X060_011_ExcelKakoShoriNew win)
		{
			InitializeComponent();
			this.fileINF = savepath;
			this.Win = win;
		}

		/// <summary>
		/// 画面表示項目設定処理
		/// </summary>
		public override void setWindowText()
		{
			// Window and control captions come from the Display resources.
			this.Title = Display.TXT_3_MEISHO_HENKAN;

			btn_seteiGamen.Content = Display.BTN_MEISHO_HENKAN_SETEI;
			btn_addNew.Content = Display.BTN_MEISHO_HENKAN_ADD;
			btn_deleteItem.Content = Display.BTN_DELETE;
			lbl_Meisho.Content = Display.TXT_MEISHO;
			btn_MeishoExecute.Content = Display.BTN_OK;
			lbl_Kikaku.Content = Display.TXT_TEKIYO;
			btn_KikakuExecute.Content = Display.BTN_OK;
			lbl_Merge.Content = Display.TXT_SHUKEI_TAISHO;
			btn_Cancel.Content = Display.BTN_CANCEL;
		}

		/// <summary>
		/// 初期処理
		/// </summary>
		private void X060_018_MeishoHenkan_Loaded(object sender, RoutedEventArgs e)
		{
			// 変数の設定
			Setini();
		}

		/// <summary>
		/// 初期設定
		/// </summary>
		private void Setini()
		{
			//変換対象列の設定プルダウン設置処理(A～Z)
			cmb_MeishoColumn.ItemsSource = strl;
			// The defaults are F for names, G for specs and K (KINGAKU, 10) for the column that
			// gets summed.
			cmb_MeishoColumn.SelectedIndex = (int)COL.MEISHO;

			cmb_KikakuColumn.ItemsSource = strl;
			cmb_KikakuColumn.SelectedIndex = (int)COL.KIKAKU;

			cmb_MergeTargetColumn.ItemsSource = strl;
			cmb_MergeTargetColumn.SelectedIndex = (int)COL.KINGAKU;

			// ファイルリスト取得
			GetList("");
		}

		/// <summary>
		/// ファイルリスト
		/// </summary>
		private void GetList(string FileName)
		{
			string folderPath;
			// The rule folder sits under the executable's directory; it is created when missing so
			// EnumerateFiles does not throw.
			folderPath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), Settings.Default.KYORYOKU_PATH);
			if (!Directory.Exists(folderPath))
			{
				Directory.CreateDirectory(folderPath);
			}
			// Only .xlsx files are listed, shown without their extension; the delete and execute
			// paths add ".xlsx" back.
			var enumerateFiles = Directory.EnumerateFiles(folderPath, "*.xlsx");
			int index = 0;
			kaisha_List.Items.Clear();
			foreach (var file in enumerateFiles)
			{
				var value = System.IO.Path.GetFileNameWithoutExtension(file);
				kaisha_List.Items.Add(value);
				// Reselects the entry named FileName; when FileName is "" or matches nothing,
				// index stays 0 and the first file is selected.
				if (value == FileName)
				{
					index = kaisha_List.Items.Count - 1;
				}
			}
			// SelectedIndex is set only when the list is non-empty.
			if (kaisha_List.Items.Count > 0)
			{
				kaisha_List.SelectedIndex = index;
			}
		}

		/// <summary>
		/// 設定ボタン
		/// </summary>
		private void setting_Click(object sender, RoutedEventArgs e)
		{
			// ファイルリストの選択項目を取得
			string state = SETTING_BUTTON;
			string fileName = (string)kaisha_List.SelectedValue;
			// Nothing selected means there is nothing to edit.
			if (string.IsNullOrEmpty(fileName))
			{
				return;
			}
			// 画面遷移
			X060_018_01_MeishoKikakuHenkan window = new X060_018_01_MeishoKikakuHenkan(state, fileName);
			window.Owner = this;
			window.ShowDialog();
			// Read after the modal dialog returns so GetList can reselect the file under its
			// possibly new name.
			fileName = window.new_Title;
			// ファイルリスト再取得
			GetList(fileName);
		}

		/// <summary>
		/// 新規追加ボタン
		/// </summary>
		private void addNew_Click(object sender, RoutedEventArgs e)
		{
			string state = ADDNEW_BUTTON;
			// An empty name tells the editor no existing file is being opened.
			string fileName = string.Empty;
			// 画面遷移
			X060_018_01_MeishoKikakuHenkan window = new X060_018_01_MeishoKikakuHenkan(state, fileName);
			window.Owner = this;
			window.ShowDialog();
			fileName = window.new_Title;
			// ファイルリスト再取得
			GetList(fileName);
		}

		/// <summary>
		/// 取消ボタン
		/// </summary>
		private void cancel_Click(object sender, RoutedEventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Creates the destination folder only when it is absent and copies the source folder's
		/// attributes onto it.
		/// </summary>
		private void createDirectory(string stSourcePath, string stDestPath)
		{
			if (!Directory.Exists(stDestPath))
			{
				Directory.CreateDirectory(stDestPath);
				File.SetAttributes(stDestPath, File.GetAttributes(stSourcePath));
			}
		}

		/// <summary>
		/// ファイルリスト再取得
		/// </summary>
		private List<string> getFileList()
		{
			// Returns the names, with extension, of the .xlsx files found in a fixed folder.
			List<string> state = new List<string>();
			DirectoryInfo ExcelDir = new DirectoryInfo(@"D:\Test");
			FileInfo[] ExcelFiles = ExcelDir.GetFiles("*.xlsx");

			string fileName = "";
			foreach (FileInfo File in ExcelFiles)
			{
				fileName = fileName + ", " + File.Name;
			}
			state = ExcelFiles.Select(file => file.Name).ToList();

			return state;
		}

		/// <summary>
		/// ファイル削除
		/// </summary>
		private void deleteItem_Click(object sender, RoutedEventArgs e)
		{
			// Both a selection and an existing file are required before the confirmation is shown.
			if (string.IsNullOrEmpty((string)kaisha_List.SelectedValue))
			{
				return;
			}
			var folderPath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), Settings.Default.KYORYOKU_PATH);
			var file = Path.Combine(folderPath, (string)kaisha_List.SelectedValue) + ".xlsx";
			if (!File.Exists(file))
			{
				return;
			}
			//メッセージボックス表示
			MessageBoxResult result = MessageBox.Show(Message.QC050_002,
						Display.DLG_DELETE_CHECK,
						MessageBoxButton.OKCancel,
						MessageBoxImage.Question,
						MessageBoxResult.Cancel);
			//メッセージボックスの返却値（DialogResult列挙型）で分岐
			switch (result)
			{
				//[OK][はい]ボタンが押されたときの処理
				case MessageBoxResult.OK:
					// Only OK continues to the deletion; Cancel or closing the box (the default
					// result is Cancel) returns with nothing changed.
					break;
				//[キャンセル]ボタンが押されたときの処理
				case MessageBoxResult.Cancel:
					return;
				default:
					return;
			}
			File.Delete(file);
			// After a deletion the list reloads and the first remaining file is selected.
			GetList("");
		}

		/// <summary>
		/// 名称変換実行処理
		/// </summary>
		private async void MeishoExecute_Click(object sender, RoutedEventArgs e)
		{
			List<UdtMeishoHenkanSetei> ExeList = new List<UdtMeishoHenkanSetei>();
			ExeList = GetHenkanList(SHEET_MEISHO);
			// With no rule file or no usable rule rows, the handler returns and the window stays
			// open.
			if (ExeList.Count() <= 0)
			{
				return;
			}
			try
			{
				// Wait cursor and a disabled window cover the background work; the finally block
				// restores both and closes the dialog even if makeExcelSheet throws.
				Mouse.OverrideCursor = Cursors.Wait;
				this.IsEnabled = false;
				// Must run before the await, because makeExcelSheet reads meishohenkanState from
				// its background task.
				setMeishoHenkanState();
				await makeExcelSheet(ExeList, SHEET_MEISHO);
			}
			finally
			{
				Mouse.OverrideCursor = null;
				this.IsEnabled = true;
				isOkClick = true;
				Close();
			}
		}
		
		/// <summary>
		/// 規格変換実行処理
		/// </summary>
		private async void KikakuExecute_Click(object sender, RoutedEventArgs e)
		{
			List<UdtMeishoHenkanSetei> ExeList = new List<UdtMeishoHenkanSetei>();
			// Same flow as MeishoExecute_Click, but it uses the 規格 rule sheet and the spec column.
			ExeList = GetHenkanList(SHEET_KIKAKU);
			if (ExeList.Count() <= 0)
			{
				return;
			}
			try
			{
				Mouse.OverrideCursor = Cursors.Wait;
				this.IsEnabled = false;
				setMeishoHenkanState();
				await makeExcelSheet(ExeList, SHEET_KIKAKU);
			}
			finally
			{
				Mouse.OverrideCursor = null;
				this.IsEnabled = true;
				isOkClick = true;
				Close();
			}
		}

		/// <summary>
		/// 変換状態
		/// </summary>
		private void setMeishoHenkanState()
		{
			// The struct is filled locally and assigned as a whole, so the field always holds all
			// three letters from one click.
			_meishohenkanState state = new _meishohenkanState();
			state.cmb_MeishoColumn_select = (string)cmb_MeishoColumn.SelectedValue;
			state.cmb_KikakuColumn_select = (string)cmb_KikakuColumn.SelectedValue;
			state.cmb_MergeTargetColumn_select = (string)cmb_MergeTargetColumn.SelectedValue;
			meishohenkanState = state;
		}

		/// <summary>
		/// 変換設定リスト取得
		/// </summary>
		private List<UdtMeishoHenkanSetei> GetHenkanList(string sheetNm)
		{
			List<UdtMeishoHenkanSetei> changeList = new List<UdtMeishoHenkanSetei>();
			List<UdtMeishoHenkanSetei> deleteList = new List<UdtMeishoHenkanSetei>();
			List<UdtMeishoHenkanSetei> insertList = new List<UdtMeishoHenkanSetei>();
			List<UdtMeishoHenkanSetei> combineList = new List<UdtMeishoHenkanSetei>();
			List<UdtMeishoHenkanSetei> ExeList = new List<UdtMeishoHenkanSetei>();

			XlsxCreator excelCreator = new XlsxCreator();
			excelCreator.Keyword = "YOUR_EXCELCREATOR_KEYWORD";

			Point SHUBETSU = new Point();
			Point HENKAN = new Point();
			Point HENKAN_OP = new Point();

			// Only the X of each point is used: columns A, B and C of the rule sheet; rows come
			// from the loop.
			SHUBETSU = ExcelUtility.Alphabet2Point("A1");
			HENKAN = ExcelUtility.Alphabet2Point("B1");
			HENKAN_OP = ExcelUtility.Alphabet2Point("C1");

			string filePath = string.Empty;

			// With no rule file listed, an information message is shown and an empty list is
			// returned, which stops the caller.
			if (kaisha_List.Items.Count < 1)
			{
				MessageBox.Show(Message.IX060_005, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
				ExeList = new List<UdtMeishoHenkanSetei>();
				return ExeList;
			}
			var folderPath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), Settings.Default.KYORYOKU_PATH);
			filePath = Path.Combine(folderPath, (string)kaisha_List.SelectedValue) + ".xlsx";
			excelCreator.OpenBook(filePath, "");
			// The active sheet is set by name, so the rule workbook must contain a sheet called
			// sheetNm.
			int TargetSheetNo = excelCreator.SheetNo2(sheetNm);
			excelCreator.SheetNo = TargetSheetNo;
			// 最大位置
			Point maxPos = getMaxData(excelCreator);
			// Reads rule rows from index 1 through the larger of the data and area extents found
			// by getMaxData.
			for (int rowIdx = 1; rowIdx <= maxPos.Y; rowIdx++)
			{
				UdtMeishoHenkanSetei UdtData = new UdtMeishoHenkanSetei();
				Cell CellData_A = excelCreator.Pos(SHUBETSU.X, rowIdx);
				string str_A = CellData_A.Value?.ToString();

				Cell CellData_B = excelCreator.Pos(HENKAN.X, rowIdx);
				string str_B = CellData_B.Value?.ToString();
				Cell CellData_C = excelCreator.Pos(HENKAN_OP.X, rowIdx);
				// A blank operation cell is treated as a plain replacement rule.
				string str_C = CellData_C.Value?.ToString() ?? CHANGE_LINE;

				// Only the field set for the current mode is filled, and makeExcelSheet reads that
				// same set.
				if (sheetNm == SHEET_KIKAKU)
				{
					UdtData.INDEX_KIKAKU = rowIdx;
					UdtData.KIKAKU = str_A;
					UdtData.HENKAN_KIKAKU = str_B;
					UdtData.LINE_OPERATION_KIKAKU = str_C;
				}
				else
				{
					UdtData.INDEX_MEISHO = rowIdx;
					UdtData.MEISHO = str_A;
					UdtData.HENKAN_MEISHO = str_B;
					UdtData.LINE_OPERATION_MEISHO = str_C;
				}


				switch (str_C)
				{
					case CHANGE_LINE:
						// A change row with both A and B empty is skipped; delete, insert and
						// combine rows are kept even when A is empty.
						if (string.IsNullOrEmpty(str_A) && string.IsNullOrEmpty(str_B)) break;
						changeList.Add(UdtData);
						break;
					case DELETE_LINE:
						deleteList.Add(UdtData);
						break;
					case INSERT_LINE_UNDER:
						insertList.Add(UdtData);
						break;
					case COMBINE_LINE:
						combineList.Add(UdtData);
						break;
					default:
						break;
				}

			}
			// The rule workbook is closed without saving; it is only read here.
			excelCreator.CloseBook(false);
			excelCreator.Dispose();
			excelCreator = null;

			// Rules are regrouped by operation, not kept in file order: a file with rows [集計 X,
			// 行削除 Y, blank Z] yields [Y, Z, X].
			ExeList.AddRange(deleteList);
			ExeList.AddRange(changeList);
			ExeList.AddRange(insertList);
			ExeList.AddRange(combineList);
			
			return ExeList;
		}

		/// <summary>
		/// 名称・規格変換シート作成
		/// </summary>
		private async Task<bool> makeExcelSheet(List<UdtMeishoHenkanSetei> ExeList, string sheetNm)
		{
			bool flag = true;
			// All workbook work runs off the UI thread and reads only fileINF, meishohenkanState
			// and Win.
			await Task.Run(() =>
			{
				#region makeExcel
				flag = true;
				XlsxCreator excelCreator = new XlsxCreator();
				excelCreator.Keyword = "YOUR_EXCELCREATOR_KEYWORD";

				// 新規シートワーク生成
				string cpySheetNm = fileINF.SELECT_SHEET_LIST.First();
				string CreateSheetNm = string.Empty;
				Dictionary<string, Decimal> dictionary = new Dictionary<string, Decimal>();
				dictionary.Clear();
				int cpySheetNo = -1;
				int loopbreak = 1;
				int sheetNum = 0;



				excelCreator.OpenBook(fileINF.DOWNLOAD_FILE_PATH, string.Empty);
				cpySheetNo = excelCreator.SheetNo2(cpySheetNm);
				// The base name is cut to 29 characters before "_N" is added. The loop raises N
				// until SheetNo2 returns zero or less for the candidate name. So if "見積_1" and
				// "見積_2" already exist, the new sheet is "見積_3".
				cpySheetNm = cpySheetNm.Length > 29 ? cpySheetNm.Substring(0, 29) : cpySheetNm;
				while (loopbreak > 0)
				{
					sheetNum++;
					loopbreak = excelCreator.SheetNo2(cpySheetNm + "_" + sheetNum.ToString());
				}
				CreateSheetNm = cpySheetNm + "_" + sheetNum.ToString();

				newSheetNm = CreateSheetNm;

				// The copy is placed at the end of the book, then looked up by name and made
				// active so every later Pos call targets the copy.
				excelCreator.CopySheet(cpySheetNo, excelCreator.SheetCount, CreateSheetNm);
				cpySheetNo = excelCreator.SheetNo2(CreateSheetNm);
				excelCreator.SheetNo = cpySheetNo;

				Point maxPos = getMaxData(excelCreator);

				string pos_col;

				pos_col = (sheetNm == SHEET_KIKAKU) ?
					meishohenkanState.cmb_KikakuColumn_select :
					meishohenkanState.cmb_MeishoColumn_select;
				// Walks bottom-up so each deleted or inserted row only shifts rows that were
				// already handled. A row inserted under the current one is never revisited. Pos
				// rows count from 0 while cell addresses count from 1, so i = maxPos.Y + 1 … 1
				// covers zero-based rows maxPos.Y … 0.
				for (int i = maxPos.Y + 1; i >= 1; i--)
				{
					string pos_num = pos_col + i;
					Point dataPos = ExcelUtility.Alphabet2Point(pos_num);
					// Cells whose FormattedString is null are skipped without trying any rule.
					string chkData = excelCreator.Pos(dataPos.X, dataPos.Y).FormattedString;
					if (chkData == null)
					{
						continue;
					}
					// Every rule is tried against the same cell in list order. Delete rules come
					// first (see GetHenkanList), so once a row is gone the remaining rules are
					// skipped for this position.
					bool rowDeleted = false;
					foreach (UdtMeishoHenkanSetei Exe in ExeList)
					{
						string name, henname, operation;
						if (sheetNm == SHEET_KIKAKU)
						{
							name = Exe.KIKAKU;
							henname = Exe.HENKAN_KIKAKU;
							operation = Exe.LINE_OPERATION_KIKAKU;
						}
						else
						{
							name = Exe.MEISHO;
							henname = Exe.HENKAN_MEISHO;
							operation = Exe.LINE_OPERATION_MEISHO;
						}
						Decimal kingaku;

						switch (operation)
						{
							case CHANGE_LINE:
								funcChangeline(name, henname, excelCreator, dataPos, pos_num);
								break;
							case DELETE_LINE:
								// The match is checked before funcDeleteline runs, because after
								// RowDelete the same position holds the next row's content.
								if (excelCreator.Pos(dataPos.X, dataPos.Y).Str == name) rowDeleted = true;
								funcDeleteline(name, excelCreator, dataPos);
								break;
							case INSERT_LINE_UNDER:
								funcInsertlineunder(name, henname, excelCreator, dataPos, pos_col);
								break;
							case COMBINE_LINE:

								// The amount is read from the merge column on the same row.
								// funcCombine deletes a matching row and returns its amount.
								// Amounts add up per replacement name, with null becoming "". For
								// example, two matched rows of 100 and 250 under replacement "金物"
								// give dictionary["金物"] = 350.
								string pos_target = meishohenkanState.cmb_MergeTargetColumn_select + i;
								Point possyukei = ExcelUtility.Alphabet2Point(pos_target);
								kingaku = funcCombine(name, henname, excelCreator, dataPos, possyukei);
								string key = henname ?? string.Empty;
								if (dictionary.ContainsKey(key))
								{
									dictionary[key] += kingaku;
								}
								else
								{
									dictionary.Add(key, kingaku);
								}
								break;
							default:
								break;
						}
						if (rowDeleted)
							break;
					}
				}

				// Each total becomes a new row below the current last row. The key goes in the
				// conversion column and the sum goes in the merge column.
				if (dictionary.Count > 0)
				{
					// 足し込みする
					maxPos = getMaxData(excelCreator);
					foreach (KeyValuePair<string, decimal> value in dictionary)
					{
						// name
						string pos_num = pos_col + maxPos.Y;
						Point namePos = ExcelUtility.Alphabet2Point(pos_num);

						// Only the X of namePos and targerPos is used; every write names its row
						// explicitly as maxPos.Y + 1.
						string pos_target = meishohenkanState.cmb_MergeTargetColumn_select + maxPos.Y;
						Point targerPos = ExcelUtility.Alphabet2Point(pos_target);

						excelCreator.RowInsert(maxPos.Y + 1);
						excelCreator.Pos(namePos.X, maxPos.Y + 1).Str = value.Key;
						excelCreator.Pos(targerPos.X, maxPos.Y + 1).Value = value.Value;
						excelCreator.Pos(targerPos.X, maxPos.Y + 1).Attr.Format = EXCEL_NUM_FORMAT1;

						// When the merge column is KINGAKU, the total row also gets quantity 1 in
						// SURYO, shown in blue.
						if (targerPos.X == (int)COL.KINGAKU) // 金額の列番目にいる時
						{
							// 数量
							excelCreator.Pos((int)COL.SURYO, maxPos.Y + 1).Value = 1;
							excelCreator.Pos((int)COL.SURYO, maxPos.Y + 1).Attr.Format = EXCEL_NUM_FORMAT1;
							Point pos = new Point((int)COL.SURYO, maxPos.Y + 1);
							string pos_col_inoutjp = ExcelUtility.Point2Alphabet(pos);
							excelCreator.Cell(pos_col_inoutjp).Attr.FontColor2 = xlColor.BLUE;
						}

						// フォント色を青にする
						string pos_col_EXE_num = pos_col + (maxPos.Y + 1 + 1).ToString();
						excelCreator.Cell(pos_col_EXE_num).Attr.FontColor2 = xlColor.BLUE;
						string pos_target_HENKAN_num = meishohenkanState.cmb_MergeTargetColumn_select + (maxPos.Y + 1 + 1).ToString();
						excelCreator.Cell(pos_target_HENKAN_num).Attr.FontColor2 = xlColor.BLUE;
						// 罫線設定
						setBorder(excelCreator.Pos(0, maxPos.Y + 1, (int)COL.BIKO3, maxPos.Y + 1).Attr, excelCreator, maxPos.Y + 1);

						// 最大位置再取得
						maxPos = getMaxData(excelCreator);
					}
				}

				#region ★★★ 半角/全角の計算判定
				// 比較させたい列
				Int32 C_KIKAKU_h_henkan_col = (int)COL.MEISHO_SU;
				Int32 C_KIKAKU_z_henkan_col = (int)COL.KIKAKU_SU;

				// Start at 99999 and are passed by ref to chk_overbyte_flg, which returns whether
				// that column is processed and may change the limit.
				Int32 KIKAKU_columnbyte = 99999;
				Int32 MEISHO_columnbyte = 99999;

				// 名称のバイト数
				bool bHankaku = Win.chk_overbyte_flg(excelCreator, C_KIKAKU_h_henkan_col, cpySheetNo, ref KIKAKU_columnbyte);
				// 規格のバイト数
				bool bZenkaku = Win.chk_overbyte_flg(excelCreator, C_KIKAKU_z_henkan_col, cpySheetNo, ref MEISHO_columnbyte);

				// 最大位置再取得
				var CellMaxData = getMaxData(excelCreator);

				// Rows from index 3 onward are handled. Each value's length is measured in
				// Shift_JIS bytes, e.g. "ABC" is 3 bytes and "名称" is 4, and passed to
				// bytefomulaset with the limit.
				for (var i = 0; i <= CellMaxData.Y; i++)
				{
					if (bHankaku && i >= 3)
					{
						object retval = excelCreator.Pos((int)COL.MEISHO, i).Value;
						double txtByteLength = retval == null ? 0 : Encoding.GetEncoding("Shift_JIS").GetByteCount(retval.ToString());
						Win.bytefomulaset(excelCreator, i, (int)COL.MEISHO, C_KIKAKU_h_henkan_col, retval, txtByteLength, KIKAKU_columnbyte, null);
					}


					if (bZenkaku && i >= 3)
					{
						object retval = excelCreator.Pos((int)COL.KIKAKU, i).Value;
						double txtByteLength = retval == null ? 0 : Encoding.GetEncoding("Shift_JIS").GetByteCount(retval.ToString());
						Win.bytefomulaset(excelCreator, i, (int)COL.KIKAKU, C_KIKAKU_z_henkan_col, retval, txtByteLength, MEISHO_columnbyte, null);
					}
				}
				#endregion

				// Saving here writes the new sheet into DOWNLOAD_FILE_PATH.
				excelCreator.CloseBook(true);
				excelCreator.Dispose();
				excelCreator = null;
				#endregion
			});
			return flag;
		}

		/// <summary>
		/// 変換行の設定
		/// </summary>
		private void funcChangeline(string name, string henname, JalvoRia.ExcelCreator.Xlsx.XlsxCreator excelCreator, Point pos, string cellname)
		{
			// A rule with both texts empty does nothing; otherwise the cell must equal name
			// exactly.
			if (name == "" && henname == "")
			{
				return;
			}
			if (excelCreator.Pos(pos.X, pos.Y).Str == name)
			{
				// 書き込みデータが空の場合はセルを空にする
				setCellStr(excelCreator, pos.X, pos.Y, henname);
				// cellname is the address of the same cell, so the replaced value is shown in
				// blue.
				excelCreator.Cell(cellname).Attr.FontColor2 = xlColor.BLUE;
			}
		}

		/// <summary>
		/// 削除行の設定
		/// </summary>
		private void funcDeleteline(string name, XlsxCreator excelCreator, Point pos)
		{
			// Removes the whole row only when the cell text equals name exactly.
			if (excelCreator.Pos(pos.X, pos.Y).Str == name)
			{
				excelCreator.RowDelete(pos.Y);
			}

		}

		/// <summary>
		/// 挿入行の設定
		/// </summary>
		private void funcInsertlineunder(string name, string henname, XlsxCreator excelCreator, Point pos, string targetcolumn)
		{
			if (name == "" && henname == "")
			{
				return;
			}
			if (excelCreator.Pos(pos.X, pos.Y).Str == name)
			{
				// Adds a row directly below and puts henname in the same column. It colours that
				// new cell blue, using the address row pos.Y + 2 for Pos row pos.Y + 1, and gives
				// the row borders and formulas.
				excelCreator.RowInsert(pos.Y + 1);
				setCellStr(excelCreator, pos.X, pos.Y + 1, henname);
				string pos_target_num = targetcolumn + (pos.Y + 1 + 1).ToString();
				excelCreator.Cell(pos_target_num).Attr.FontColor2 = xlColor.BLUE;
				// 罫線設定
				setBorder(excelCreator.Pos(0, pos.Y + 1, (int)COL.BIKO3, pos.Y + 1).Attr, excelCreator, pos.Y + 1);
			}
		}

		/// <summary>
		/// 集計行の設定
		/// </summary>
		private decimal funcCombine(string name, string henname, XlsxCreator excelCreator, Point pos, Point possyukei)
		{
			// Returns 0 for an empty rule or no match. A matching row is always deleted: "1500" in
			// the merge column returns 1500, and non-numeric text returns 0.
			if (name == "" && henname == "")
			{
				return 0;
			}
			if (excelCreator.Pos(pos.X, pos.Y).Str == name)
			{
				decimal kingaku;
				if (Decimal.TryParse(excelCreator.Pos(possyukei.X, possyukei.Y).Str, out kingaku))
				{
					excelCreator.RowDelete(pos.Y);
					return kingaku;
				}
				else
				{
					excelCreator.RowDelete(pos.Y);
					return 0;
				}
			}
			return 0;
		}

		/// <summary>
		/// 最大位置
		/// </summary>
		private Point getMaxData(JalvoRia.ExcelCreator.Xlsx.XlsxCreator excelCreator)
		{
			// Takes the larger of the data extent and the used-area extent on each axis, so
			// formatted but empty cells still count.
			Point maxData = excelCreator.GetMaxData(JalvoRia.ExcelCreator.MaxEndPoint.SheetAllArea);
			Point maxArea = excelCreator.GetMaxArea(JalvoRia.ExcelCreator.MaxEndPoint.SheetAllArea);
			Point maxPos = new Point
			{
				X = maxData.X > maxArea.X ? maxData.X : maxArea.X,
				Y = maxData.Y > maxArea.Y ? maxData.Y : maxArea.Y
			};

			return maxPos;
		}

		/// <summary>
		/// 罫線設定
		/// </summary>
		/// <param name="toRowIndex">ｉ＋１．何行目を整えればいいのかの数字</param>
		private void setBorder(JalvoRia.ExcelCreator.Xlsx.CellAttr cell, JalvoRia.ExcelCreator.Xlsx.XlsxCreator xl, int toRowIndex)
		{
			// Puts a thin black border on every side of the given range.
			var style = JalvoRia.ExcelCreator.BorderStyle.THIN;
			var color = JalvoRia.ExcelCreator.xlColor.BLACK;

			cell.LineBottom(style, color);
			cell.LineLeft(style, color);
			cell.LineRight(style, color);
			cell.LineTop(style, color);

			System.Drawing.Point cellpos;
			string celladdress = string.Empty;
			string celladd2 = string.Empty;
			string earlyformla = string.Empty;

			// Each of the four blocks runs only when header row index 2 of that column holds the
			// matching label, so sheets without that column are left alone. For toRowIndex 9,
			// SURYO (H) and TANKA (J) give "=IFERROR(H10*J10,"")".
			if (xl.Pos(15, 2).Value != null && xl.Pos(15, 2).Value.ToString() == Display.TXT_KEISAN_KG) // "計算金額"
			{
				earlyformla = string.Empty;
				cellpos = new Point((int)COL.SURYO, toRowIndex);
				celladdress = ExcelUtility.Point2Alphabet(cellpos);
				cellpos = new Point((int)COL.TANKA, toRowIndex);
				celladd2 = ExcelUtility.Point2Alphabet(cellpos);
				earlyformla = "=IFERROR(" + celladdress + "*" + celladd2 + ",\"\")";
				xl.Pos((int)COL.KEISAN_KINGAKU, toRowIndex).Func(earlyformla, null);

				xl.Pos((int)COL.KEISAN_KINGAKU, toRowIndex).Attr.BackColor2 = xlColor.LIGHT_CREAM;
				xl.Pos((int)COL.KEISAN_KINGAKU, toRowIndex).Attr.FontColor2 = xlColor.BLACK;
				xl.Pos((int)COL.KEISAN_KINGAKU, toRowIndex).Attr.Format = EXCEL_NUM_FORMAT1;
				xl.Pos((int)COL.KEISAN_KINGAKU, toRowIndex).Attr.LineBottom(style, color);
				xl.Pos((int)COL.KEISAN_KINGAKU, toRowIndex).Attr.LineLeft(style, color);
				xl.Pos((int)COL.KEISAN_KINGAKU, toRowIndex).Attr.LineRight(style, color);
				xl.Pos((int)COL.KEISAN_KINGAKU, toRowIndex).Attr.LineTop(style, color);
			}
			// Difference is KINGAKU minus KEISAN_KINGAKU, with errors shown as an empty string.
			if (xl.Pos(16, 2).Value != null && xl.Pos(16, 2).Value.ToString() == Display.TXT_SAGAKU) // "差額"
			{
				cellpos = new Point((int)COL.KINGAKU, toRowIndex);
				celladdress = ExcelUtility.Point2Alphabet(cellpos);
				cellpos = new Point((int)COL.KEISAN_KINGAKU, toRowIndex);
				celladd2 = ExcelUtility.Point2Alphabet(cellpos);
				earlyformla = "=IFERROR(" + celladdress + "-" + celladd2 + ",\"\")";
				xl.Pos((int)COL.SAGAKU, toRowIndex).Func(earlyformla, null);

				xl.Pos((int)COL.SAGAKU, toRowIndex).Attr.BackColor2 = xlColor.LIGHT_CREAM;
				xl.Pos((int)COL.SAGAKU, toRowIndex).Attr.FontColor2 = xlColor.BLACK;
				xl.Pos((int)COL.SAGAKU, toRowIndex).Attr.Format = EXCEL_NUM_FORMAT1;
				xl.Pos((int)COL.SAGAKU, toRowIndex).Attr.LineBottom(style, color);
				xl.Pos((int)COL.SAGAKU, toRowIndex).Attr.LineLeft(style, color);
				xl.Pos((int)COL.SAGAKU, toRowIndex).Attr.LineRight(style, color);
				xl.Pos((int)COL.SAGAKU, toRowIndex).Attr.LineTop(style, color);
			}
			// LENB gives the byte length of the name cell, matching the Shift_JIS counts taken in
			// makeExcelSheet.
			if (xl.Pos(17, 2).Value != null && xl.Pos(17, 2).Value.ToString() == Display.TXT_MEISHO) // "名称"
			{
				cellpos = new Point((int)COL.MEISHO, toRowIndex);
				celladdress = ExcelUtility.Point2Alphabet(cellpos);
				earlyformla = "=LENB(" + celladdress + ")";
				xl.Pos((int)COL.MEISHO_SU, toRowIndex).Func(earlyformla, null);

				xl.Pos((int)COL.MEISHO_SU, toRowIndex).Attr.BackColor2 = xlColor.LIGHT_CREAM;
				xl.Pos((int)COL.MEISHO_SU, toRowIndex).Attr.FontColor2 = xlColor.BLACK;
				xl.Pos((int)COL.MEISHO_SU, toRowIndex).Attr.Format = EXCEL_NUM_FORMAT3;
				xl.Pos((int)COL.MEISHO_SU, toRowIndex).Attr.LineBottom(style, color);
				xl.Pos((int)COL.MEISHO_SU, toRowIndex).Attr.LineLeft(style, color);
				xl.Pos((int)COL.MEISHO_SU, toRowIndex).Attr.LineRight(style, color);
				xl.Pos((int)COL.MEISHO_SU, toRowIndex).Attr.LineTop(style, color);
			}
			if (xl.Pos(18, 2).Value != null && xl.Pos(18, 2).Value.ToString() == Display.TXT_KIKAKU) // "規格"
			{
				cellpos = new Point((int)COL.KIKAKU, toRowIndex);
				celladdress = ExcelUtility.Point2Alphabet(cellpos);
				earlyformla = "=LENB(" + celladdress + ")";
				xl.Pos((int)COL.KIKAKU_SU, toRowIndex).Func(earlyformla, null);

				xl.Pos((int)COL.KIKAKU_SU, toRowIndex).Attr.BackColor2 = xlColor.LIGHT_CREAM;
				xl.Pos((int)COL.KIKAKU_SU, toRowIndex).Attr.FontColor2 = xlColor.BLACK;
				xl.Pos((int)COL.KIKAKU_SU, toRowIndex).Attr.Format = EXCEL_NUM_FORMAT3;
				xl.Pos((int)COL.KIKAKU_SU, toRowIndex).Attr.LineBottom(style, color);
				xl.Pos((int)COL.KIKAKU_SU, toRowIndex).Attr.LineLeft(style, color);
				xl.Pos((int)COL.KIKAKU_SU, toRowIndex).Attr.LineRight(style, color);
				xl.Pos((int)COL.KIKAKU_SU, toRowIndex).Attr.LineTop(style, color);
			}
		}

		/// <summary>
		/// 文字列設定
		/// </summary>
		private void setCellStr(XlsxCreator excelCreator, int rowIdx, int columnIdx, string value)
		{
			// Callers pass the column first and the row second, and both go straight to Pos in
			// that order.
			if (string.IsNullOrEmpty(value))
			{
				// null または 空文字の場合はセルを空にする
				excelCreator.Pos(rowIdx, columnIdx).Clear(CellClearMode.Value);
			}
			else
			{
				excelCreator.Pos(rowIdx, columnIdx).Str = value;
			}
		}

		#endregion
		#region 構造体
		/// <summary>
		/// Holds the column letters chosen for names, specs and the summed column.
		/// </summary>
		private struct _meishohenkanState
		{
			public string cmb_MeishoColumn_select { get; set; }
			public string cmb_KikakuColumn_select { get; set; }
			public string cmb_MergeTargetColumn_select { get; set; }
		}
		#endregion
	}
}
