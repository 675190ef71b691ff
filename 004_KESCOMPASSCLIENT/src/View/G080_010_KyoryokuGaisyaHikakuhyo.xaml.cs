/*
 * Loads comparison rows for the current property and subject code, plus a list of cost-code
 * ranges, from two web service calls, and shows them in a spreadsheet grid whose columns are built
 * at run time. display_do runs the path after the window loads: fetch both lists, wrap the ranges
 * with pseudo codes -2 and -1 in front and a total (int.MaxValue) at the end, call makeColumns,
 * call makeSourceData, call setBorder, then call setVisibility to reveal the grid. Each range gets
 * a GAIBU/NET/SA column triple bound into a per-row dictionary keyed by range code, and
 * columnTypeList records every dynamic column so the radio-button filter, borders and Excel export
 * can find them. Rows are grouped by UCHIWAKE_NO_PATH, each with its own total entry, and a final
 * grand-total row is added last. createDispDataTable and setspread_data describe a separate fixed
 * 32-column DataTable layout addressed through COL_HIKAKU.
 */
using JalvoRia.ExcelCreator.Xlsx;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Common.Utility;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using System.Windows.Media;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.Constant;
namespace K_ESCOMPASS_CLIENT.View
{
	public partial class G080_010_KyoryokuGaisyaHikakuhyo : IG_CLIENT_CUSTOM.KXamRibbonWindow
	{
		/// <summary>
		/// Pseudo range codes: display_do puts entries with UCHIWAKE_NO -2 and -1 ahead of the
		/// server ranges, and makeSourceData sets the matching columnsVisibility flag when any item
		/// carries one of them as its GENKASHUKEI_NO.
		/// </summary>
		private static readonly int CODE_NOT_INPUT = -2;
		private static readonly int CODE_ERROR = -1;
		public static readonly string DATA_INS = "I";
		public static readonly string DATA_UPD = "U";
		public static readonly string DATA_DEL = "D";
		/// <summary>
		/// FORMAT1 is used for the GAIBU and NET amount cells, FORMAT2 for the man-day cells and
		/// FORMAT3 for the SA cells; each is passed as-is to NumberFieldSet.
		/// </summary>
		private const string FORMAT1 = "###,###,###,##0,,,-,";
		private const string FORMAT2 = "###,###,###,##0.00,,,,";
		private const string FORMAT3 = "###,###,###,##0.0,,%,-,%";
		public bool Result = false;
		/// <summary>
		/// setWindowText reads it to caption the net radio button, and excelOut_Click passes it on
		/// to the export model.
		/// </summary>
		private IEnumerable<UdtIOBukenSeteiDetail> bukenSeteiDetail;
		protected Microsoft.Win32.OpenFileDialog opendiag { get; set; }
		protected JalvoRia.ExcelCreator.Xlsx.XlsxCreator excelCreator { get; set; }
		/// <summary>
		/// Both are set by makingDirectory: tmpDir is a new temporary directory and excelForPrint
		/// is a path inside it that reuses the template's file name.
		/// </summary>
		protected DirectoryInfo tmpDir { get; set; }
		protected FileInfo excelForPrint { get; set; }
		private UdtBukenInf bukenInfo { get; set; }
		protected string kamoku_cd { get; set; }
		/// <summary>
		/// The raw rows from getKyoryokuGaisyaHikakuAsync; display_do sends them through
		/// makeSourceData after scaling DIFF by 100.
		/// </summary>
		private IEnumerable<UdtKaishaHikakuhyo> kyoryokugaisyaHikakuData { get; set; }
		private DataTable spreadTable { get; set; }
		/// <summary>
		/// Ordered as -2, -1, the server ranges, then one int.MaxValue total entry. makeColumns
		/// creates columns in this order, and createDic depends on the total being the last
		/// element.
		/// </summary>
		private ICollection<UdtKaishaHikakuhyo> genkashukeiList { get; set; }
		/// <summary>
		/// The rows bound to the grid. The last element is the grand-total row, and the same
		/// collection is handed to the Excel export.
		/// </summary>
		private ObservableCollection<VmKyoryokuGaishaHikakuhyo> dataSource { get; set; }
		/// <summary>
		/// Seeded with false for CODE_ERROR and CODE_NOT_INPUT in the constructor. makeSourceData
		/// sets a flag to true when data uses that code, and setVisibility then shows the column
		/// triple or removes it.
		/// </summary>
		private Dictionary<int, bool> columnsVisibility { get; set; }
		/// <summary>
		/// Column names of the DataTable built by createDispDataTable; setspread_data binds to the
		/// same strings, so a rename has to be made in both places.
		/// </summary>
		private const string DT_UCHIWAKE_NO_PATH = "UCHIWAKE_NO_PATH";
		private const string DT_UCHIWAKE_NO = "UCHIWAKE_NO";
		private const string DT_UCHIWAKE_NM = "UCHIWAKE_NM";
		private const string DT_TREE_DISP_NO = "TREE_DISP_NO";
		private const string DT_A_ZAI_ZAIONLY_GAIBU = "A_ZAI_ZAIONLY_GAIBU";
		private const string DT_A_ZAI_ZAIONLY_NET = "A_ZAI_ZAIONLY_NET";
		private const string DT_A_ZAI_ZAIONLY_SA = "A_ZAI_ZAIONLY_SA";
		private const string DT_A_ZAI_ZAIKOU_GAIBU = "A_ZAI_ZAIKOU_GAIBU";
		private const string DT_A_ZAI_ZAIKOU_NET = "A_ZAI_ZAIKOU_NET";
		private const string DT_A_ZAI_ZAIKOU_SA = "A_ZAI_ZAIKOU_SA";
		private const string DT_IPPANZAI_GAIBU = "IPPANZAI_GAIBU";
		private const string DT_IPPANZAI_NET = "IPPANZAI_NET";
		private const string DT_IPPANZAI_SA = "IPPANZAI_SA";
		private const string DT_SHOMOHIN_GAIBU = "SHOMOHIN_GAIBU";
		private const string DT_SHOMOHIN_NET = "SHOMOHIN_NET";
		private const string DT_SHOMOHIN_SA = "SHOMOHIN_SA";
		private const string DT_ZATSUKOJI_GAIBU = "ZATSUKOJI_GAIBU";
		private const string DT_ZATSUKOJI_NET = "ZATSUKOJI_NET";
		private const string DT_ZATSUKOJI_SA = "ZATSUKOJI_SA";
		private const string DT_ROMUHI_GAIBU = "ROMUHI_GAIBU";
		private const string DT_ROMUHI_NET = "ROMUHI_NET";
		private const string DT_ROMUHI_SA = "ROMUHI_SA";
		private const string DT_UNPANHI_GAIBU = "UNPANHI_GAIBU";
		private const string DT_UNPANHI_NET = "UNPANHI_NET";
		private const string DT_UNPANHI_SA = "UNPANHI_SA";
		private const string DT_SHOKEIHI_GAIBU = "SHOKEIHI_GAIBU";
		private const string DT_SHOKEIHI_NET = "SHOKEIHI_NET";
		private const string DT_SHOKEIHI_SA = "SHOKEIHI_SA";
		private const string DT_NINKUSU = "NINKUSU";
		private const string DT_TOTAL_GAIBU = "TOTAL_GAIBU";
		private const string DT_TOTAL_NET = "TOTAL_NET";
		private const string DT_TOTAL_SA = "TOTAL_SA";
		/// <summary>
		/// Values 0 to 31 match the order in which createDispDataTable adds its columns and the
		/// literal column indexes used in setspread_data. makeColumns uses only the first four as
		/// fixed column positions.
		/// </summary>
		private enum COL_HIKAKU
		{
			UCHIWAKE_NO_PATH,
			UCHIWAKE_NO,
			UCHIWAKE_NM,
			TREE_DISP_NO,
			A_ZAI_ZAIONLY_GAIBU,
			A_ZAI_ZAIONLY_NET,
			A_ZAI_ZAIONLY_SA,
			A_ZAI_ZAIKOU_GAIBU,
			A_ZAI_ZAIKOU_NET,
			A_ZAI_ZAIKOU_SA,
			IPPANZAI_GAIBU,
			IPPANZAI_NET,
			IPPANZAI_SA,
			SHOMOHIN_GAIBU,
			SHOMOHIN_NET,
			SHOMOHIN_SA,
			ZATSUKOJI_GAIBU,
			ZATSUKOJI_NET,
			ZATSUKOJI_SA,
			ROMUHI_GAIBU,
			ROMUHI_NET,
			ROMUHI_SA,
			UNPANHI_GAIBU,
			UNPANHI_NET,
			UNPANHI_SA,
			SHOKEIHI_GAIBU,
			SHOKEIHI_NET,
			SHOKEIHI_SA,
			NINKUSU,
			TOTAL_GAIBU,
			TOTAL_NET,
			TOTAL_SA
		}
		private enum NUMBER_CELL_TYPE
		{
			TYPE1,
			TYPE2,
			TYPE3
		}
		/// <summary>
		/// Kind of a dynamic column. radioButton_Checked filters on it and setBorder chooses the
		/// separator style from it.
		/// </summary>
		public enum COLUMN_TYPE
		{
			NET,
			GAIBU,
			SA,
			NINKU
		}
		/// <summary>
		/// One dynamic grid column. HanyoMeishoKbn holds the UCHIWAKE_NO of the range that produced
		/// the column, int.MaxValue - 1 for the man-day column, and int.MaxValue for the total
		/// triple.
		/// </summary>
		public struct COLUMN_INF
		{
			public COLUMN_TYPE ColumnType { get; set; }
			public int ColumnIndex { get; set; }
			public long HanyoMeishoKbn { get; set; }
		}
		/// <summary>
		/// Null until makeColumns runs, which is why radioButton_Checked returns early when it is
		/// null. setVisibility can later remove entries for empty pseudo-code groups, and every
		/// method that walks this list then skips those columns.
		/// </summary>
		private IList<COLUMN_INF> columnTypeList { get; set; }
		/// <summary>
		/// Returns a new NumberCellType on each call, so every column gets its own instance. TYPE1
		/// allows twelve integer digits, TYPE2 adds two decimals, and TYPE3 is limited to ±9999.9
		/// and cannot be cleared to null.
		/// </summary>
		private NumberCellType getNumberCellType(NUMBER_CELL_TYPE type)
		{
			switch (type)
			{
				case NUMBER_CELL_TYPE.TYPE1:
					return new NumberCellType()
					{
						SpinButtonVisibility = CellButtonVisibility.Visible,
						FieldSet = new NumberFieldSet(FORMAT1),
						AllowDeleteToNull = true,
						MaxValue = 999999999999m,
						MinValue = -999999999999m
					};
				case NUMBER_CELL_TYPE.TYPE2:
					return new NumberCellType()
					{
						SpinButtonVisibility = CellButtonVisibility.Visible,
						FieldSet = new NumberFieldSet(FORMAT2),
						AllowDeleteToNull = true,
						MaxValue = 999999999999.99m,
						MinValue = -999999999999.99m
					};
				case NUMBER_CELL_TYPE.TYPE3:
					return new NumberCellType()
					{
						SpinButtonVisibility = CellButtonVisibility.Visible,
						FieldSet = new NumberFieldSet(FORMAT3),
						AllowDeleteToNull = false,
						MaxValue = 9999.9m,
						MinValue = -9999.9m
					};
				// Any other value gets a NumberCellType with default settings.
				default:
					return new NumberCellType();
			}
		}
		/// <summary>
		/// The columns come from the genkashukeiList field, so display_do must fill that field
		/// first. The grid must hold only the four fixed columns when this runs, so that each
		/// Columns.Add() lands at the current basecol.
		/// </summary>
		private void makeColumns(IEnumerable<UdtKaishaHikakuhyo> genkaShukeiNoList)
		{
			columnTypeList = new List<COLUMN_INF>();
			// The three header rows hold, from top to bottom, the range label, the range name, and
			// the column-kind caption that createColumn writes.
			spread.ColumnHeader.RowCount = 3;
			// With property names HikakuInf and UCHIWAKE_NM, bindingPath gives
			// "HikakuInf.UCHIWAKE_NM". For range code 5, netGaibuformat gives
			// "GenkaShukeiList[5].GAIBU_SHUKEI", which indexes the dictionary by key.
			string bindingPath = "{0}.{1}";
			string netGaibuformat = "{0}[{1}].{2}";
			VmKyoryokuGaishaHikakuhyo tmp = new VmKyoryokuGaishaHikakuhyo();
			var netGaibuDif = bindingPath;
			var hikakuInf = CommonUtility.GetPropertyName(() => tmp.HikakuInf);
			// The first three COL_HIKAKU values (0, 1, 2) are used here only as header row
			// indexes, so all three header rows get the same background.
			spread.ColumnHeader.Rows[(int)COL_HIKAKU.UCHIWAKE_NO_PATH].Background = System.Windows.Media.Brushes.MediumSeaGreen;
			spread.ColumnHeader.Rows[(int)COL_HIKAKU.UCHIWAKE_NO].Background = System.Windows.Media.Brushes.MediumSeaGreen;
			spread.ColumnHeader.Rows[(int)COL_HIKAKU.UCHIWAKE_NM].Background = System.Windows.Media.Brushes.MediumSeaGreen;
			//บบบบบบบบบบบบบ UCHIWAKE_NO_PATH
			Binding bind = new Binding()
			{
				Path = new PropertyPath(string.Format(netGaibuDif, hikakuInf, CommonUtility.GetPropertyName(() => tmp.HikakuInf.UCHIWAKE_NO_PATH)))
			};
			spread.Columns[(int)COL_HIKAKU.UCHIWAKE_NO_PATH].DataField = new BindingDataField()
			{
				Binding = bind
			};
			// The path and number columns stay hidden; they exist only so each row carries its
			// keys.
			spread.Columns[(int)COL_HIKAKU.UCHIWAKE_NO_PATH].IsVisible = false;
			//บบบบบบบบบบบบบ UCHIWAKE_NO
			bind = new Binding()
			{
				Path = new PropertyPath(string.Format(netGaibuDif, hikakuInf, CommonUtility.GetPropertyName(() => tmp.HikakuInf.UCHIWAKE_NO)))
			};
			spread.Columns[(int)COL_HIKAKU.UCHIWAKE_NO].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spread.Columns[(int)COL_HIKAKU.UCHIWAKE_NO].IsVisible = false;
			//บบบบบบบบบบบบบ UCHIWAKE_NM
			spread.ColumnHeader[0, (int)COL_HIKAKU.UCHIWAKE_NM].RowSpan = 3;
			spread.Columns[(int)COL_HIKAKU.UCHIWAKE_NM].Header = Display.TXT_UCHIWAKE_MEISHO;
			bind = new Binding()
			{
				Path = new PropertyPath(string.Format(netGaibuDif, hikakuInf, CommonUtility.GetPropertyName(() => tmp.HikakuInf.UCHIWAKE_NM)))
			};
			spread.Columns[(int)COL_HIKAKU.UCHIWAKE_NM].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spread.Columns[(int)COL_HIKAKU.UCHIWAKE_NM].Width = 160;
			spread.Columns[(int)COL_HIKAKU.UCHIWAKE_NM].Locked = true;
			//บบบบบบบบบบบบบ TREE_DISP_NO
			bind = new Binding()
			{
				Path = new PropertyPath(string.Format(netGaibuDif, hikakuInf, CommonUtility.GetPropertyName(() => tmp.HikakuInf.TREE_DISP_NO)))
			};
			spread.Columns[(int)COL_HIKAKU.TREE_DISP_NO].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spread.Columns[(int)COL_HIKAKU.TREE_DISP_NO].IsVisible = false;
			// Freezes the three hidden key columns and the name column, so the name stays in view
			// while the wide range columns scroll.
			spread.FrozenColumnCount = 4;
			// 外・NET・差造作
			int basecol = (int)COL_HIKAKU.TREE_DISP_NO + 1;
			var genkashukeiListProp = CommonUtility.GetPropertyName(() => tmp.GenkaShukeiList);
			var netProp = CommonUtility.GetPropertyName(() => tmp.HikakuInf.NET_SHUKEI);
			var gaibuProp = CommonUtility.GetPropertyName(() => tmp.HikakuInf.GAIBU_SHUKEI);
			var sagakuProp = CommonUtility.GetPropertyName(() => tmp.HikakuInf.DIFF);
			foreach (var tmpCol in genkashukeiList)
			{
				// Only the total entry adds an extra column: the man-day column placed just before
				// the total triple, with a single header spanning all three rows.
				if (tmpCol.UCHIWAKE_NO == int.MaxValue)
				{
					var ninkusubind = new Binding()
					{
						Path = new PropertyPath(string.Format(netGaibuDif, hikakuInf, CommonUtility.GetPropertyName(() => tmp.HikakuInf.NINKUSU)))
					};
					spread.Columns.Add();
					spread.Columns[basecol].DataField = new BindingDataField()
					{
						Binding = ninkusubind
					};
					spread.Columns[basecol].IsVisible = true;
					spread.Columns[basecol].Locked = true;
					spread.Columns[basecol].Width = 80;
					spread.Columns[basecol].CellType = getNumberCellType(NUMBER_CELL_TYPE.TYPE2);
					spread.ColumnHeader[0, basecol].RowSpan = 3;
					spread.Columns[basecol].Header = Display.TXT_NINKUSU;
					// int.MaxValue - 1 keeps the man-day column apart from the total triple
					// (int.MaxValue), so the total lookup in makeSourceData finds the total GAIBU
					// column and not this one.
					columnTypeList.Add(new COLUMN_INF()
					{
						ColumnIndex = basecol,
						ColumnType = COLUMN_TYPE.NINKU,
						HanyoMeishoKbn = int.MaxValue - 1
					});
					basecol++;
				}
				// The order within a triple is fixed as GAIBU, NET, then SA; each column is
				// registered in columnTypeList with the range code it belongs to.
				createColumn(tmpCol, gaibuProp, basecol, genkashukeiListProp, netGaibuformat, getNumberCellType(NUMBER_CELL_TYPE.TYPE1), System.Windows.Media.Brushes.LightCyan, gaibu.Content.ToString());
				columnTypeList.Add(new COLUMN_INF()
				{
					ColumnIndex = basecol,
					ColumnType = COLUMN_TYPE.GAIBU,
					HanyoMeishoKbn = (long)tmpCol.UCHIWAKE_NO
				});
				basecol++;
				createColumn(tmpCol, netProp, basecol, genkashukeiListProp, netGaibuformat, getNumberCellType(NUMBER_CELL_TYPE.TYPE1), System.Windows.Media.Brushes.PaleGreen, net.Content.ToString());
				columnTypeList.Add(new COLUMN_INF()
				{
					ColumnIndex = basecol,
					ColumnType = COLUMN_TYPE.NET,
					HanyoMeishoKbn = (long)tmpCol.UCHIWAKE_NO
				});
				basecol++;
				createColumn(tmpCol, sagakuProp, basecol, genkashukeiListProp, netGaibuformat, getNumberCellType(NUMBER_CELL_TYPE.TYPE3), System.Windows.Media.Brushes.Yellow, Display.TXT_SAGAKU_PERCENT);
				columnTypeList.Add(new COLUMN_INF()
				{
					ColumnIndex = basecol,
					ColumnType = COLUMN_TYPE.SA,
					HanyoMeishoKbn = (long)tmpCol.UCHIWAKE_NO
				});
				// A double black left border on the SA column separates it from the NET column to
				// its left, in both the body and the header.
				spread.SetBorder(spread.Columns[basecol].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Double), SetBorderOptions.Left);
				spread.ColumnHeader.SetBorder(spread.Columns[basecol].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Double), SetBorderOptions.Left);
				basecol++;
			}
		}
		/// <summary>
		/// Draws the right-hand separators according to the radio selection. GAIBU and NET columns
		/// get a black double line only while their own filter is checked; otherwise they get a
		/// white line. SA and man-day columns always get the black line.
		/// </summary>
		private void setBorder()
		{
			Action<int, bool> setColumnBorder = (column, doSet) =>
			{
				if (doSet)
				{
					spread.SetBorder(spread.Columns[column].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Double), SetBorderOptions.Right);
					spread.ColumnHeader.SetBorder(spread.Columns[column].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Double), SetBorderOptions.Right);
					return;
				}
				// A white double line is drawn instead of clearing the border.
				spread.SetBorder(spread.Columns[column].ToCellRange(), new BorderLine(Colors.White, BorderLineStyle.Double), SetBorderOptions.Right);
				spread.ColumnHeader.SetBorder(spread.Columns[column].ToCellRange(), new BorderLine(Colors.White, BorderLineStyle.Double), SetBorderOptions.Right);
			};
			foreach (var item in columnTypeList)
			{
				switch (item.ColumnType)
				{
					case COLUMN_TYPE.NET:
						setColumnBorder(item.ColumnIndex, net.IsChecked ?? false);
						break;
					case COLUMN_TYPE.GAIBU:
						setColumnBorder(item.ColumnIndex, gaibu.IsChecked ?? false);
						break;
					case COLUMN_TYPE.SA:
						setColumnBorder(item.ColumnIndex, true);
						break;
					case COLUMN_TYPE.NINKU:
						setColumnBorder(item.ColumnIndex, true);
						break;
				}
			}
			// Draws a double line above the last row, which makeSourceData always adds as the
			// grand-total row. With no rows, the index would be -1.
			spread.SetBorder(spread.Rows[spread.Rows.Count - 1].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Double), SetBorderOptions.Top);
		}
		/// <summary>
		/// Appends one bound column for a range entry. The binding path comes from
		/// dicPropertyFormat, so the cell reads the dictionary entry keyed by this range's
		/// UCHIWAKE_NO.
		/// </summary>
		private void createColumn(UdtKaishaHikakuhyo hanyoNameRet, string netGaibuDif, int columnIndex, string genka, string dicPropertyFormat, NumberCellType cellType, SolidColorBrush brush, string motoTeiNm)
		{
			Binding bind = new Binding()
			{
				Path = new PropertyPath(string.Format(dicPropertyFormat, genka, hanyoNameRet.UCHIWAKE_NO, netGaibuDif))
			};
			// The column is appended before it is indexed; columnIndex must equal the new column's
			// position, or the settings below change a different column.
			spread.Columns.Add();
			if (hanyoNameRet.UCHIWAKE_NO == int.MaxValue)
			{
				// For the total entry, row 0 spans two rows, so "計" covers both the range row and
				// the name row.
				spread.ColumnHeader[0, columnIndex].RowSpan = 2;
			}
			spread.Columns[columnIndex].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spread.Columns[columnIndex].IsVisible = true;
			spread.Columns[columnIndex].Locked = true;
			spread.Columns[columnIndex].Width = 80;
			spread.Columns[columnIndex].CellType = cellType;
			spread.Columns[columnIndex].Background = brush;
			string headerFormat = "{0}～{1}";
			string headerFormat2 = "{0}";
			string header1 = string.Empty;
			// Row 0 stays empty for the pseudo codes (zero or below). For real ranges: with
			// MIN_HEADER " 10 " and MAX_HEADER "19" it reads "10～19"; with only one of them it
			// shows that one trimmed; with neither it stays empty.
			if (hanyoNameRet.UCHIWAKE_NO > 0)
			{
				if (hanyoNameRet.UCHIWAKE_NO == int.MaxValue)
				{
					header1 = Display.TXT_KEI;
				}
				else if (!string.IsNullOrWhiteSpace(hanyoNameRet.MAX_HEADER) && !string.IsNullOrWhiteSpace(hanyoNameRet.MIN_HEADER))
				{
					header1 = string.Format(headerFormat, hanyoNameRet.MIN_HEADER.Trim(), hanyoNameRet.MAX_HEADER.Trim());
				}
				else if (!string.IsNullOrWhiteSpace(hanyoNameRet.MAX_HEADER))
				{
					header1 = string.Format(headerFormat2, hanyoNameRet.MAX_HEADER.Trim());
				}
				else if (!string.IsNullOrWhiteSpace(hanyoNameRet.MIN_HEADER))
				{
					header1 = string.Format(headerFormat2, hanyoNameRet.MIN_HEADER.Trim());
				}
			}
			spread.ColumnHeader[0, columnIndex].Text = header1;
			// Row 1 shows the range name, and row 2 shows the column-kind caption passed in by
			// makeColumns.
			spread.ColumnHeader[1, columnIndex].Text = hanyoNameRet.UCHIWAKE_NM;
			spread.ColumnHeader[2, columnIndex].Text = motoTeiNm;
		}
		/// <summary>
		/// Resolves a template path under the executable's folder, creates a fresh temporary
		/// directory and points excelForPrint at a file of the same name in it. Nothing is copied
		/// here.
		/// </summary>
		protected void makingDirectory(string fileFormat, string fileName)
		{
			var exePath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
			var tmpPath = System.IO.Path.Combine(exePath, fileFormat, fileName);
			FileInfo file = new FileInfo(tmpPath);
			var tempDir = FileUtility.CreateTempDirectory();
			tmpDir = tempDir;
			var excelForPrnPath = System.IO.Path.Combine(tmpDir.FullName, file.Name);
			excelForPrint = new System.IO.FileInfo(excelForPrnPath);
		}
		/// <summary>
		/// The grid is hidden until loading finishes; display_do shows it again through
		/// setVisibility.
		/// </summary>
		public G080_010_KyoryokuGaisyaHikakuhyo(string kamoku_cd, IEnumerable<UdtIOBukenSeteiDetail> bukenSeteiDetail)
		{
			InitializeComponent();
			// The Hidden branch of setVisibility does not touch columnTypeList, which is still
			// null at this point.
			setVisibility(System.Windows.Visibility.Hidden);
			this.kamoku_cd = kamoku_cd;
			columnsVisibility = new Dictionary<int, bool>();
			columnsVisibility.Add(CODE_ERROR, false);
			columnsVisibility.Add(CODE_NOT_INPUT, false);
			// Stored through CommonUtility.DeepCopy, and then only read by setWindowText and the
			// export.
			this.bukenSeteiDetail = CommonUtility.DeepCopy(bukenSeteiDetail);
		}
		/// <summary>
		/// Builds an untyped DataTable with the 32 columns named by the DT_ constants, in
		/// COL_HIKAKU order: four key columns, then decimal GAIBU/NET/SA groups, man-days and
		/// totals.
		/// </summary>
		private void createDispDataTable()
		{
			Type typStr = typeof(System.String);
			Type typInt = typeof(System.Int32);
			Type typDecimal = typeof(System.Decimal);
			var table = new DataTable();
			DataColumn ware1 = new DataColumn(DT_UCHIWAKE_NO_PATH, typStr);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_UCHIWAKE_NO, typInt);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_UCHIWAKE_NM, typStr);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_TREE_DISP_NO, typStr);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_A_ZAI_ZAIONLY_GAIBU, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_A_ZAI_ZAIONLY_NET, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_A_ZAI_ZAIONLY_SA, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_A_ZAI_ZAIKOU_GAIBU, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_A_ZAI_ZAIKOU_NET, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_A_ZAI_ZAIKOU_SA, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_IPPANZAI_GAIBU, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_IPPANZAI_NET, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_IPPANZAI_SA, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_SHOMOHIN_GAIBU, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_SHOMOHIN_NET, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_SHOMOHIN_SA, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_ZATSUKOJI_GAIBU, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_ZATSUKOJI_NET, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_ZATSUKOJI_SA, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_ROMUHI_GAIBU, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_ROMUHI_NET, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_ROMUHI_SA, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_UNPANHI_GAIBU, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_UNPANHI_NET, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_UNPANHI_SA, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_SHOKEIHI_GAIBU, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_SHOKEIHI_NET, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_SHOKEIHI_SA, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_NINKUSU, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_TOTAL_GAIBU, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_TOTAL_NET, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			ware1 = new DataColumn(DT_TOTAL_SA, typDecimal);
			// 列追加
			table.Columns.Add(ware1);
			spreadTable = table;
		}
		/// <summary>
		/// Lays out the fixed grid for spreadTable, so createDispDataTable must run first. The
		/// column count is taken from the table, and cell types, bindings, widths and headers are
		/// set by fixed index.
		/// </summary>
		private void setspread_data(GC_CLIENT_CUSTOM.KSpreadGrid spd)
		{
			spd.ColumnCount = spreadTable.Columns.Count;
			spd.ColumnHeader.RowCount = 3;
			NumberCellType num1 = new NumberCellType()
			{
				SpinButtonVisibility = CellButtonVisibility.Visible,
				FieldSet = new NumberFieldSet(FORMAT1),
				AllowDeleteToNull = true,
				MaxValue = 999999999999m,
				MinValue = -999999999999m
			};
			NumberCellType num2 = new NumberCellType()
			{
				SpinButtonVisibility = CellButtonVisibility.Visible,
				FieldSet = new NumberFieldSet(FORMAT2),
				AllowDeleteToNull = true,
				MaxValue = 999999999999.99m,
				MinValue = -999999999999.99m
			};
			NumberCellType num3 = new NumberCellType()
			{
				SpinButtonVisibility = CellButtonVisibility.Visible,
				FieldSet = new NumberFieldSet(FORMAT3),
				AllowDeleteToNull = false,
				MaxValue = 9999.9m,
				MinValue = -9999.9m
			};
			// num1, num2 and num3 match TYPE1, TYPE2 and TYPE3 of getNumberCellType. Man-days get
			// two decimals and each _SA column gets the percentage format.
			spd.Columns[(int)COL_HIKAKU.UCHIWAKE_NO].CellType = num1;
			spd.Columns[(int)COL_HIKAKU.A_ZAI_ZAIONLY_GAIBU].CellType = num1;
			spd.Columns[(int)COL_HIKAKU.A_ZAI_ZAIONLY_NET].CellType = num1;
			spd.Columns[(int)COL_HIKAKU.A_ZAI_ZAIONLY_SA].CellType = num3;
			spd.Columns[(int)COL_HIKAKU.A_ZAI_ZAIKOU_GAIBU].CellType = num1;
			spd.Columns[(int)COL_HIKAKU.A_ZAI_ZAIKOU_NET].CellType = num1;
			spd.Columns[(int)COL_HIKAKU.A_ZAI_ZAIKOU_SA].CellType = num3;
			spd.Columns[(int)COL_HIKAKU.IPPANZAI_GAIBU].CellType = num1;
			spd.Columns[(int)COL_HIKAKU.IPPANZAI_NET].CellType = num1;
			spd.Columns[(int)COL_HIKAKU.IPPANZAI_SA].CellType = num3;
			spd.Columns[(int)COL_HIKAKU.SHOMOHIN_GAIBU].CellType = num1;
			spd.Columns[(int)COL_HIKAKU.SHOMOHIN_NET].CellType = num1;
			spd.Columns[(int)COL_HIKAKU.SHOMOHIN_SA].CellType = num3;
			spd.Columns[(int)COL_HIKAKU.ZATSUKOJI_GAIBU].CellType = num1;
			spd.Columns[(int)COL_HIKAKU.ZATSUKOJI_NET].CellType = num1;
			spd.Columns[(int)COL_HIKAKU.ZATSUKOJI_SA].CellType = num3;
			spd.Columns[(int)COL_HIKAKU.ROMUHI_GAIBU].CellType = num1;
			spd.Columns[(int)COL_HIKAKU.ROMUHI_NET].CellType = num1;
			spd.Columns[(int)COL_HIKAKU.ROMUHI_SA].CellType = num3;
			spd.Columns[(int)COL_HIKAKU.UNPANHI_GAIBU].CellType = num1;
			spd.Columns[(int)COL_HIKAKU.UNPANHI_NET].CellType = num1;
			spd.Columns[(int)COL_HIKAKU.UNPANHI_SA].CellType = num3;
			spd.Columns[(int)COL_HIKAKU.SHOKEIHI_GAIBU].CellType = num1;
			spd.Columns[(int)COL_HIKAKU.SHOKEIHI_NET].CellType = num1;
			spd.Columns[(int)COL_HIKAKU.SHOKEIHI_SA].CellType = num3;
			spd.Columns[(int)COL_HIKAKU.NINKUSU].CellType = num2;
			spd.Columns[(int)COL_HIKAKU.TOTAL_GAIBU].CellType = num1;
			spd.Columns[(int)COL_HIKAKU.TOTAL_NET].CellType = num1;
			spd.Columns[(int)COL_HIKAKU.TOTAL_SA].CellType = num3;
			#region binding
			Binding bind = new Binding()
			{
				Path = new PropertyPath(DT_UCHIWAKE_NO_PATH)
			};
			spd.Columns[(int)COL_HIKAKU.UCHIWAKE_NO_PATH].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[(int)COL_HIKAKU.UCHIWAKE_NO_PATH].IsVisible = false;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_UCHIWAKE_NO)
			};
			spd.Columns[(int)COL_HIKAKU.UCHIWAKE_NO].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[(int)COL_HIKAKU.UCHIWAKE_NO].IsVisible = false;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_UCHIWAKE_NM)
			};
			spd.Columns[(int)COL_HIKAKU.UCHIWAKE_NM].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[(int)COL_HIKAKU.UCHIWAKE_NM].Width = 160;
			spd.Columns[(int)COL_HIKAKU.UCHIWAKE_NM].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_TREE_DISP_NO)
			};
			spd.Columns[(int)COL_HIKAKU.TREE_DISP_NO].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[(int)COL_HIKAKU.TREE_DISP_NO].IsVisible = false;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_A_ZAI_ZAIONLY_GAIBU)
			};
			spd.Columns[(int)COL_HIKAKU.A_ZAI_ZAIONLY_GAIBU].DataField = new BindingDataField()
			{
				Binding = bind
			};
			// The literal indexes repeat the COL_HIKAKU values: 4 is A_ZAI_ZAIONLY_GAIBU, and so
			// on up to 31 for TOTAL_SA.
			spd.Columns[4].Width = 80;
			spd.Columns[4].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_A_ZAI_ZAIONLY_NET)
			};
			spd.Columns[(int)COL_HIKAKU.A_ZAI_ZAIONLY_NET].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[5].Width = 80;
			spd.Columns[5].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_A_ZAI_ZAIONLY_SA)
			};
			spd.Columns[(int)COL_HIKAKU.A_ZAI_ZAIONLY_SA].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[6].Width = 80;
			spd.Columns[6].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_A_ZAI_ZAIKOU_GAIBU)
			};
			spd.Columns[(int)COL_HIKAKU.A_ZAI_ZAIKOU_GAIBU].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[7].Width = 80;
			spd.Columns[7].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_A_ZAI_ZAIKOU_NET)
			};
			spd.Columns[(int)COL_HIKAKU.A_ZAI_ZAIKOU_NET].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[8].Width = 80;
			spd.Columns[8].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_A_ZAI_ZAIKOU_SA)
			};
			spd.Columns[(int)COL_HIKAKU.A_ZAI_ZAIKOU_SA].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[9].Width = 80;
			spd.Columns[9].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_IPPANZAI_GAIBU)
			};
			spd.Columns[(int)COL_HIKAKU.IPPANZAI_GAIBU].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[10].Width = 80;
			spd.Columns[10].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_IPPANZAI_NET)
			};
			spd.Columns[(int)COL_HIKAKU.IPPANZAI_NET].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[11].Width = 80;
			spd.Columns[11].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_IPPANZAI_SA)
			};
			spd.Columns[(int)COL_HIKAKU.IPPANZAI_SA].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[12].Width = 80;
			spd.Columns[12].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_SHOMOHIN_GAIBU)
			};
			spd.Columns[(int)COL_HIKAKU.SHOMOHIN_GAIBU].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[13].Width = 80;
			spd.Columns[13].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_SHOMOHIN_NET)
			};
			spd.Columns[(int)COL_HIKAKU.SHOMOHIN_NET].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[14].Width = 80;
			spd.Columns[14].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_SHOMOHIN_SA)
			};
			spd.Columns[(int)COL_HIKAKU.SHOMOHIN_SA].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[15].Width = 80;
			spd.Columns[15].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_ZATSUKOJI_GAIBU)
			};
			spd.Columns[(int)COL_HIKAKU.ZATSUKOJI_GAIBU].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[16].Width = 80;
			spd.Columns[16].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_ZATSUKOJI_NET)
			};
			spd.Columns[(int)COL_HIKAKU.ZATSUKOJI_NET].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[17].Width = 80;
			spd.Columns[17].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_ZATSUKOJI_SA)
			};
			spd.Columns[(int)COL_HIKAKU.ZATSUKOJI_SA].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[18].Width = 80;
			spd.Columns[18].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_ROMUHI_GAIBU)
			};
			spd.Columns[(int)COL_HIKAKU.ROMUHI_GAIBU].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[19].Width = 80;
			spd.Columns[19].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_ROMUHI_NET)
			};
			spd.Columns[(int)COL_HIKAKU.ROMUHI_NET].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[20].Width = 80;
			spd.Columns[20].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_ROMUHI_SA)
			};
			spd.Columns[(int)COL_HIKAKU.ROMUHI_SA].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[21].Width = 80;
			spd.Columns[21].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_SHOKEIHI_GAIBU)
			};
			spd.Columns[(int)COL_HIKAKU.SHOKEIHI_GAIBU].DataField = new BindingDataField()
			{
				Binding = bind
			};
			// SHOKEIHI is bound before UNPANHI in this block, but the enum puts UNPANHI at 22 to
			// 24 and SHOKEIHI at 25 to 27, so these indexes still match their columns.
			spd.Columns[25].Width = 80;
			spd.Columns[25].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_SHOKEIHI_NET)
			};
			spd.Columns[(int)COL_HIKAKU.SHOKEIHI_NET].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[26].Width = 80;
			spd.Columns[26].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_SHOKEIHI_SA)
			};
			spd.Columns[(int)COL_HIKAKU.SHOKEIHI_SA].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[27].Width = 80;
			spd.Columns[27].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_UNPANHI_GAIBU)
			};
			spd.Columns[(int)COL_HIKAKU.UNPANHI_GAIBU].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[22].Width = 80;
			spd.Columns[22].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_UNPANHI_NET)
			};
			spd.Columns[(int)COL_HIKAKU.UNPANHI_NET].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[23].Width = 80;
			spd.Columns[23].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_UNPANHI_SA)
			};
			spd.Columns[(int)COL_HIKAKU.UNPANHI_SA].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[24].Width = 80;
			spd.Columns[24].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_NINKUSU)
			};
			spd.Columns[(int)COL_HIKAKU.NINKUSU].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[28].Width = 80;
			spd.Columns[28].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_TOTAL_GAIBU)
			};
			spd.Columns[(int)COL_HIKAKU.TOTAL_GAIBU].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[29].Width = 100;
			spd.Columns[29].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_TOTAL_NET)
			};
			spd.Columns[(int)COL_HIKAKU.TOTAL_NET].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[30].Width = 100;
			spd.Columns[30].Locked = true;
			bind = new Binding()
			{
				Path = new PropertyPath(DT_TOTAL_SA)
			};
			spd.Columns[(int)COL_HIKAKU.TOTAL_SA].DataField = new BindingDataField()
			{
				Binding = bind
			};
			spd.Columns[31].Width = 80;
			spd.Columns[31].Locked = true;
			#endregion
			// The table's DefaultView becomes the row source; the header loop below then reads
			// cells from these rows.
			spd.ItemsSource = spreadTable.DefaultView;
			spd.FrozenColumnCount = 4;
			spd.ColumnHeader.Rows[0].Background = System.Windows.Media.Brushes.MediumSeaGreen;
			spd.ColumnHeader.Rows[1].Background = System.Windows.Media.Brushes.MediumSeaGreen;
			spd.ColumnHeader.Rows[2].Background = System.Windows.Media.Brushes.MediumSeaGreen;
			//บบบบบบบบบบบบบ UCHIWAKE_NM
			spd.ColumnHeader[0, (int)COL_HIKAKU.UCHIWAKE_NM].RowSpan = 3;
			// Man-days span all three header rows. The totals span rows 0 and 1 under "計", and row
			// 2 gets their kind caption from the loop below.
			spd.ColumnHeader[0, (int)COL_HIKAKU.NINKUSU].RowSpan = 3;
			spd.ColumnHeader[0, (int)COL_HIKAKU.TOTAL_GAIBU].RowSpan = 2;
			spd.ColumnHeader[0, (int)COL_HIKAKU.TOTAL_NET].RowSpan = 2;
			spd.ColumnHeader[0, (int)COL_HIKAKU.TOTAL_SA].RowSpan = 2;
			spd.Columns[(int)COL_HIKAKU.UCHIWAKE_NM].Header = Display.TXT_UCHIWAKE_MEISHO;
			spd.Columns[(int)COL_HIKAKU.NINKUSU].Header = Display.TXT_NINKUSU;
			double sagaku;
			// Classifies each column by its enum name. The suffix decides the row-2 caption and
			// the background colour; the prefix decides the range label and name in rows 0 and 1.
			for (var index = 0; index <= (int)COL_HIKAKU.TOTAL_SA; index++)
			{
				// A suffix test: for ROMUHI_SA, IndexOf("_SA") is 6 and Length - 3 is 6, so it
				// matches. IndexOf finds the first occurrence, so a name that also contains the
				// suffix earlier would not match.
				if (((COL_HIKAKU)index).ToString().IndexOf("_GAIBU") == ((COL_HIKAKU)index).ToString().Length - 6)
				{
					spd.ColumnHeader[2, index].Value = "外部取込";
					spd.Columns[index].Background = System.Windows.Media.Brushes.LightCyan;
				}
				else if (((COL_HIKAKU)index).ToString().IndexOf("_NET") == ((COL_HIKAKU)index).ToString().Length - 4)
				{
					spd.ColumnHeader[2, index].Value = "NET";
					spd.Columns[index].Background = System.Windows.Media.Brushes.PaleGreen;
				}
				else if (((COL_HIKAKU)index).ToString().IndexOf("_SA") == ((COL_HIKAKU)index).ToString().Length - 3)
				{
					spd.ColumnHeader[2, index].Value = "差(%)";
					spd.Columns[index].Background = System.Windows.Media.Brushes.Yellow;
					// Only rows present at this point are checked; a parsed difference above 100
					// turns the cell orange.
					for (int i = 0; i <= spd.RowCount - 1; i++)
					{
						if (spd.Cells[i, index].Value != null && double.TryParse(spd.Cells[i, index].Value.ToString(), out sagaku))
						{
							if (sagaku > 100)
							{
								spd.Cells[i, index].Background = System.Windows.Media.Brushes.Orange;
							}
						}
					}
				}
				// Prefix tests are anchored at position 0. The label strings here are fixed,
				// unlike makeColumns, which takes its labels from the range data.
				if (((COL_HIKAKU)index).ToString().IndexOf("A_ZAI_ZAIONLY_") == 0)
				{
					spd.ColumnHeader[0, index].Value = "1101～1199";
					spd.ColumnHeader[1, index].Value = "A材 材のみ";
				}
				else if (((COL_HIKAKU)index).ToString().IndexOf("A_ZAI_ZAIKOU_") == 0)
				{
					spd.ColumnHeader[0, index].Value = "1201～1299";
					spd.ColumnHeader[1, index].Value = "A材 材工";
				}
				else if (((COL_HIKAKU)index).ToString().IndexOf("IPPANZAI_") == 0)
				{
					spd.ColumnHeader[0, index].Value = "1301～1399";
					spd.ColumnHeader[1, index].Value = "一般材";
				}
				else if (((COL_HIKAKU)index).ToString().IndexOf("SHOMOHIN_") == 0)
				{
					spd.ColumnHeader[0, index].Value = "1400";
					spd.ColumnHeader[1, index].Value = "消耗品";
				}
				else if (((COL_HIKAKU)index).ToString().IndexOf("ZATSUKOJI_") == 0)
				{
					spd.ColumnHeader[0, index].Value = "1501～1599";
					spd.ColumnHeader[1, index].Value = "雑工事";
				}
				else if (((COL_HIKAKU)index).ToString().IndexOf("ROMUHI_") == 0)
				{
					spd.ColumnHeader[0, index].Value = "1600";
					spd.ColumnHeader[1, index].Value = "労務費";
				}
				else if (((COL_HIKAKU)index).ToString().IndexOf("UNPANHI_") == 0)
				{
					spd.ColumnHeader[0, index].Value = "1700";
					spd.ColumnHeader[1, index].Value = "運搬費";
				}
				else if (((COL_HIKAKU)index).ToString().IndexOf("SHOKEIHI_") == 0)
				{
					spd.ColumnHeader[0, index].Value = "1800";
					spd.ColumnHeader[1, index].Value = "諸経費";
				}
				else if (((COL_HIKAKU)index).ToString().IndexOf("TOTAL_") == 0)
				{
					spd.ColumnHeader[0, index].Value = "計";
				}
			}
		}
		/// <summary>
		/// Sets the window and control captions. The net and gaibu radio captions set here are read
		/// again by makeColumns as row-2 header text.
		/// </summary>
		public override void setWindowText()
		{
			this.Title = Display.WIN_G080_010;
			editTab.Header = Display.TXT_EDIT;
			edit.Caption = Display.TXT_EDIT;
			all.Content = Display.TXT_ALL;
			// The NET caption comes from the first setting whose MOTO_TEI_KBN is 0; when no
			// setting has that value, a fixed caption is used.
			UdtIOBukenSeteiDetail bukenSetei = bukenSeteiDetail.FirstOrDefault(x => x.MOTO_TEI_KBN == 0);
			if (bukenSetei == null)
			{
				bukenSetei = new UdtIOBukenSeteiDetail()
				{
					HYOJIYO_RETSU_MEISHO = "原価"
				};
			}
			net.Content = bukenSetei.HYOJIYO_RETSU_MEISHO;
			gaibu.Content = K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility.CaptionChange(2, 90, Display.TXT_GAIBU_TORIKOMI);
			this.excelOut.Caption = Display.BTN_EXCEL_OUTPUT;
			this.appMenu.Caption = Display.MENU_HOME;
			this.appClose.Caption = Display.BTN_CLOSE;
		}
		/// <summary>
		/// Empty handlers: closing is never cancelled, and the grid's edit and selection events
		/// have no effect here.
		/// </summary>
		private void G080_010_Closing(object sender, CancelEventArgs e)
		{
		}
		private void syosikiSettei_CellEditEnding(object sender, SpreadCellEditEndingEventArgs e)
		{
		}
		private void syosikiSettei_EditElementShowing(object sender, EditElementShowingEventArgs e)
		{
		}
		private void syosikiSettei_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
		{
		}
		private void syosikiSettei_SelectionChanged(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Reads the current property from App.Current, appends its two names to the title, then
		/// loads the data.
		/// </summary>
		private async void G080_010_Loaded(object sender, RoutedEventArgs e)
		{
			// 物件情報取得
			this.bukenInfo = App.Current.bukenInfo;
			this.Title += string.Format("{0}{1}{2}", Display.TXT_SPACE, bukenInfo.BUKEN_NM_1, bukenInfo.BUKEN_NM_2);

			// The handlers are attached before loading. If one fires before makeColumns,
			// radioButton_Checked returns because columnTypeList is still null.
			all.Checked += new RoutedEventHandler(radioButton_Checked);
			net.Checked += new RoutedEventHandler(radioButton_Checked);
			gaibu.Checked += new RoutedEventHandler(radioButton_Checked);


			await display_do();
		}
		/// <summary>
		/// Runs the load sequence. If either service call returns null, a load-error box is shown
		/// and the grid stays hidden.
		/// </summary>
		private async Task display_do()
		{
			kyoryokugaisyaHikakuData = await getKyoryokuGaisyaHikakuAsync();
			if (kyoryokugaisyaHikakuData == null)
			{
				System.Windows.MessageBox.Show(
					K_ESCOMPASS_CLIENT.Resource.Message.EZ999_011,
					K_ESCOMPASS_CLIENT.Resource.Display.DLG_LOAD_ERROR,
					System.Windows.MessageBoxButton.OK,
					System.Windows.MessageBoxImage.Error);
				return;
			}
			var tmpGenkashukeiList = await getHanyoNameListAsync();
			if (tmpGenkashukeiList == null)
			{
				System.Windows.MessageBox.Show(
					K_ESCOMPASS_CLIENT.Resource.Message.EZ999_011,
					K_ESCOMPASS_CLIENT.Resource.Display.DLG_LOAD_ERROR,
					System.Windows.MessageBoxButton.OK,
					System.Windows.MessageBoxImage.Error);
				return;
			}
			genkashukeiList = tmpGenkashukeiList.ToArray();
			// Range(1, 2).Reverse() yields 2 and then 1, giving UCHIWAKE_NO -2 (TXT_CODE_UNSET)
			// and -1 (TXT_CODE_ERROR) ahead of the server ranges. The int.MaxValue total is
			// appended last.
			genkashukeiList = Enumerable.Range(1, 2).Reverse().Select(x => new UdtKaishaHikakuhyo() { UCHIWAKE_NO = x * -1, UCHIWAKE_NM = x == 2 ? K_ESCOMPASS_CLIENT.Resource.Display.TXT_CODE_UNSET : K_ESCOMPASS_CLIENT.Resource.Display.TXT_CODE_ERROR })
					.Concat(genkashukeiList)
					.Concat(new[] { new UdtKaishaHikakuhyo() { UCHIWAKE_NO = int.MaxValue, UCHIWAKE_NM = Display.TXT_KEI } }).ToArray();
			makeColumns(genkashukeiList);

			// Select is lazy and changes each item, so DIFF is multiplied by 100 when
			// makeSourceData enumerates it. The sequence must be enumerated only once; the GroupBy
			// inside does that.
			dataSource = makeSourceData(kyoryokugaisyaHikakuData.Select(x => { x.DIFF = x.DIFF * 100; return x; }));

			// Borders and visibility are applied only after the rows exist: setBorder indexes the
			// last row, and setVisibility needs the flags that makeSourceData sets.
			setBorder();
			setVisibility(System.Windows.Visibility.Visible);
		}
		/// <summary>
		/// Builds one view-model row per UCHIWAKE_NO_PATH group plus a grand-total row. Each row's
		/// GenkaShukeiList gets a key for every range code, so every column binding resolves even
		/// where there is no data.
		/// </summary>
		private ObservableCollection<VmKyoryokuGaishaHikakuhyo> makeSourceData(IEnumerable<UdtKaishaHikakuhyo> kyoryokugaisyaHikakuData)
		{
			ObservableCollection<VmKyoryokuGaishaHikakuhyo> result = new ObservableCollection<VmKyoryokuGaishaHikakuhyo>();
			// The collection is bound before it is filled, so each Add below reaches the grid as
			// its own Added row change.
			spread.ItemsSource = result;
			// rowKei gathers per-code sums across all groups and is added last, which makes it the
			// grand-total row.
			VmKyoryokuGaishaHikakuhyo rowKei = new VmKyoryokuGaishaHikakuhyo();
			rowKei.GenkaShukeiList = createDic();
			rowKei.HikakuInf = new UdtKaishaHikakuhyo();
			// NET as a percentage of GAIBU. With net 150 and gaibu 100 the result is 150; a null
			// gaibu gives null; a null net or a zero gaibu gives 0.
			Func<decimal?, decimal?, decimal?> getDif = (a, b) => b == null ? null : (a == null || b == 0) ? (decimal?)0 : a / b * 100;
			foreach (var group in kyoryokugaisyaHikakuData.GroupBy(x => x.UCHIWAKE_NO_PATH))
			{
				var row = new VmKyoryokuGaishaHikakuhyo();
				row.GenkaShukeiList = new Dictionary<long, UdtKaishaHikakuhyo>();
				// The first item of the group supplies the row's name, keys and man-days through
				// HikakuInf.
				row.HikakuInf = group.FirstOrDefault();
				// Pre-filled with an empty entry per range code, so codes without data still bind
				// to an object whose values are null.
				var dic = createDic();
				decimal? sumNet = null;
				decimal? sumGaibu = null;
				// Items without a GENKASHUKEI_NO are left out of the cells and sums, though one
				// may still be the row's HikakuInf.
				foreach (var item in group.Where(x => x.GENKASHUKEI_NO != null))
				{
					// Two items with the same code in one group: the later one fills the cell, but
					// both are added to the sums.
					dic[item.GENKASHUKEI_NO.Value] = item;
					if (item.GENKASHUKEI_NO == CODE_ERROR)
					{
						columnsVisibility[CODE_ERROR] = true;
					}
					else
					{
						if (item.GENKASHUKEI_NO == CODE_NOT_INPUT)
						{
							columnsVisibility[CODE_NOT_INPUT] = true;
						}
					}
					// Sums ignore nulls but stay null while every value is null, so an empty row
					// total shows blank instead of 0.
					if (item.NET_SHUKEI != null)
					{
						if (sumNet == null)
							sumNet = item.NET_SHUKEI;
						else
							sumNet += item.NET_SHUKEI;
					}
					if (item.GAIBU_SHUKEI != null)
					{
						if (sumGaibu == null)
							sumGaibu = item.GAIBU_SHUKEI;
						else
							sumGaibu += item.GAIBU_SHUKEI;
					}
					if (item.NET_SHUKEI != null)
					{
						// Every GENKASHUKEI_NO must be -2, -1 or a code returned by the range
						// service, because rowKei has no other keys and this read would throw
						// KeyNotFoundException.
						if (rowKei.GenkaShukeiList[item.GENKASHUKEI_NO.Value].NET_SHUKEI == null)
						{
							rowKei.GenkaShukeiList[item.GENKASHUKEI_NO.Value].NET_SHUKEI = item.NET_SHUKEI;
						}
						else
						{
							var net = rowKei.GenkaShukeiList[item.GENKASHUKEI_NO.Value].NET_SHUKEI;
							rowKei.GenkaShukeiList[item.GENKASHUKEI_NO.Value].NET_SHUKEI = net + item.NET_SHUKEI;
						}
					}
					if (item.GAIBU_SHUKEI != null)
					{
						if (rowKei.GenkaShukeiList[item.GENKASHUKEI_NO.Value].GAIBU_SHUKEI == null)
						{
							rowKei.GenkaShukeiList[item.GENKASHUKEI_NO.Value].GAIBU_SHUKEI = item.GAIBU_SHUKEI;
						}
						else
						{
							var gaibu = rowKei.GenkaShukeiList[item.GENKASHUKEI_NO.Value].GAIBU_SHUKEI;
							rowKei.GenkaShukeiList[item.GENKASHUKEI_NO.Value].GAIBU_SHUKEI = gaibu + item.GAIBU_SHUKEI;
						}
					}
					// The group's first non-null man-day value is copied onto each item.
					var ninkushu = group.FirstOrDefault(x => x.NINKUSU != null);
					if (ninkushu != null)
					{
						item.NINKUSU = ninkushu.NINKUSU;
					}
				}
				foreach (var newItem in dic)
				{
					row.GenkaShukeiList.Add(newItem.Key, newItem.Value);
				}
				// The row total is stored under int.MaxValue, the key the total triple's bindings
				// use.
				row.GenkaShukeiList.Add(int.MaxValue, new UdtKaishaHikakuhyo() { GENKASHUKEI_NO = int.MaxValue, NET_SHUKEI = sumNet, GAIBU_SHUKEI = sumGaibu, DIFF = getDif(sumNet, sumGaibu) });
				result.Add(row);
			}
			// The grand totals add up the per-code sums gathered in rowKei, and each code's DIFF
			// is recomputed from those sums with getDif.
			decimal? sumNetAll = null;
			decimal? sumGaibuAll = null;
			foreach (var group in rowKei.GenkaShukeiList)
			{
				if (group.Value.NET_SHUKEI != null)
				{
					if (sumNetAll == null)
					{
						sumNetAll = group.Value.NET_SHUKEI;
					}
					else
						sumNetAll += group.Value.NET_SHUKEI;
				}
				if (group.Value.GAIBU_SHUKEI != null)
				{
					if (sumGaibuAll == null)
					{
						sumGaibuAll = group.Value.GAIBU_SHUKEI;
					}
					else
						sumGaibuAll += group.Value.GAIBU_SHUKEI;
				}
				group.Value.DIFF = getDif(group.Value.NET_SHUKEI, group.Value.GAIBU_SHUKEI);
			}
			rowKei.GenkaShukeiList.Add(int.MaxValue, new UdtKaishaHikakuhyo() { GENKASHUKEI_NO = int.MaxValue, NET_SHUKEI = sumNetAll, GAIBU_SHUKEI = sumGaibuAll, DIFF = getDif(sumNetAll, sumGaibuAll) });
			// Enumerable.Sum over decimal? skips nulls and gives 0 when every row's man-day value
			// is null.
			rowKei.HikakuInf.NINKUSU = result.Sum(x => x.HikakuInf.NINKUSU);
			// HanyoMeishoKbn int.MaxValue first matches the total GAIBU column, because the
			// man-day column uses int.MaxValue - 1.
			var totalCol = columnTypeList.FirstOrDefault(x => x.HanyoMeishoKbn == int.MaxValue).ColumnIndex;
			rowKei.HikakuInf.UCHIWAKE_NM = Display.TXT_KEI;
			for (int i = totalCol; i < spread.ColumnCount; i++)
			{
				spread.ColumnHeader[0, i].Text = Display.TXT_KEI;
			}
			// Added last so that setBorder's last-row border falls on the grand total.
			result.Add(rowKei);
			return result;
		}
		/// <summary>
		/// Creates an empty entry for every genkashukeiList code except the last (the int.MaxValue
		/// total), which each row adds separately. A duplicate range code would make Add throw.
		/// </summary>
		private Dictionary<long, UdtKaishaHikakuhyo> createDic()
		{
			Dictionary<long, UdtKaishaHikakuhyo> dic = new Dictionary<long, UdtKaishaHikakuhyo>();
			foreach (var item in genkashukeiList.Take(genkashukeiList.Count - 1))
			{
				dic.Add(item.UCHIWAKE_NO.Value, new UdtKaishaHikakuhyo());
			}
			return dic;
		}
		/// <summary>
		/// Posts the property number and subject code and returns the deserialized rows, or null on
		/// a server validation error.
		/// </summary>
		private async Task<IEnumerable<UdtKaishaHikakuhyo>> getKyoryokuGaisyaHikakuAsync()
		{

			// 要求パラメータ
			var prm = new K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsKamokubetsuMeisaiListPrm();
			// BUKEN_NO is nullable; .Value throws if no property number is set.
			prm.BukenNo = this.bukenInfo.BUKEN_NO.Value;

			prm.KamokuCode = this.kamoku_cd;

			// サービスの実行
			var client = EsHttpClient.Instance;
			HttpResponseMessage response = await client.SendRequestAsync(this, "G060_BunsekiHyo.svc/GetKyoryokuGaisyaHikaku", prm);
			string status = ServiceUtility.GetStatus(response);
			// Enum.Parse throws when the returned status string is not a member of the enum.
			if ((ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO)Enum.Parse(typeof(ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO), status) == ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO.SERVER_VALIDATE_ERROR)
			{
				return null;
			}
			else
			{
				return ServiceUtility.GetResponseObject<IEnumerable<UdtKaishaHikakuhyo>>(response);
			}
		}
		/// <summary>
		/// Fetches the cost-code ranges for the current property. The body is the raw BUKEN_NO,
		/// with no parameter object around it.
		/// </summary>
		private async Task<IEnumerable<UdtKaishaHikakuhyo>> getHanyoNameListAsync()
		{

			var client = EsHttpClient.Instance;
			HttpResponseMessage response = await client.SendRequestAsync(this, "G060_BunsekiHyo.svc/GetGenkaShukeiCdRange", bukenInfo.BUKEN_NO);
			string status = ServiceUtility.GetStatus(response);
			// A validation error returns null, which the caller reports as a load error.
			if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.SERVER_VALIDATE_ERROR)
			{
				return null;
			}
			else
			{
				return ServiceUtility.GetResponseObject<IEnumerable<UdtKaishaHikakuhyo>>(response);
			}
		}
		/// <summary>
		/// Shows or hides dynamic columns for the checked filter and then redraws the separators to
		/// match. Columns removed from columnTypeList by setVisibility are not touched, so they
		/// stay hidden.
		/// </summary>
		private void radioButton_Checked(object sender, RoutedEventArgs e)
		{
			if (columnTypeList == null)
			{
				return;
			}
			foreach (var item in columnTypeList)
			{
				var col = spread.Columns[item.ColumnIndex];
				if (all.IsChecked ?? false)
				{
					col.IsVisible = true;
				}
				else if (net.IsChecked ?? false)
				{
					// NET view also keeps the man-day column. SA columns are visible only in the
					// all view.
					col.IsVisible = (item.ColumnType == COLUMN_TYPE.NET || item.ColumnType == COLUMN_TYPE.NINKU) ? true : false;
				}
				else if (gaibu.IsChecked ?? false)
				{
					col.IsVisible = (item.ColumnType == COLUMN_TYPE.GAIBU) ? true : false;
				}
			}
			setBorder();
		}
		private void excelOut_Click(object sender, RoutedEventArgs e)
		{
			List<IEnumerable<string>> headerRows = new List<IEnumerable<string>>();
			// Exports the text of header rows 0 and 1, skipping the four fixed columns and any
			// column no longer in columnTypeList, then passes it with the rows and column map to
			// the export model.
			foreach (Row row in spread.ColumnHeader.Rows.Take(2))
			{
				headerRows.Add(row.Cells.Skip(4).Where(x => columnTypeList.Any(a => a.ColumnIndex == x.Position.Column)).Select(x => x.Text).ToArray());
			}

			// excelに出力
			new Model.G030_KaishaHikakuhyo(bukenInfo, dataSource, columnTypeList, headerRows, bukenSeteiDetail);
		}
		/// <summary>
		/// For Visible, decides the pseudo-code triples before showing the grid: a triple stays
		/// visible only if data used its code. Otherwise its columns are hidden and its entries are
		/// removed from columnTypeList, so filters, borders and export skip it.
		/// </summary>
		private void setVisibility(System.Windows.Visibility value)
		{
			if (value == System.Windows.Visibility.Visible)
			{
				// Six columns, the -2 and -1 triples at indexes 4 to 9; the array serves only as a
				// loop counter of six.
				var cols = spread.Columns.Skip(4).Take(6).Reverse().ToArray();
				// The -1 triple ends at index 9, so the loop walks 9 down to 4. Max throws if
				// makeColumns has not yet registered -1 columns.
				int targetCol = columnTypeList.Where(x => x.HanyoMeishoKbn == CODE_ERROR).Max(x => x.ColumnIndex);
				foreach (var col in cols)
				{
					// Indexes below 7 belong to the -2 triple, which starts at 4; this literal
					// depends on the -2 group being the first dynamic group.
					if (targetCol < 7)
					{
						spread.Columns[targetCol].IsVisible = columnsVisibility[CODE_NOT_INPUT];
						if (!columnsVisibility[CODE_NOT_INPUT])
						{
							spread.Columns[targetCol].IsVisible = false;
							// Only one entry is removed per pass, but three passes per triple
							// remove all three entries of a hidden code.
							if (columnTypeList.Any(x => x.HanyoMeishoKbn == CODE_NOT_INPUT))
								columnTypeList.Remove(columnTypeList.First(x => x.HanyoMeishoKbn == CODE_NOT_INPUT));
						}
					}
					else
					{
						spread.Columns[targetCol].IsVisible = columnsVisibility[CODE_ERROR];
						if (!columnsVisibility[CODE_ERROR])
						{
							spread.Columns[targetCol].IsVisible = false;
							if (columnTypeList.Any(x => x.HanyoMeishoKbn == CODE_ERROR))
								columnTypeList.Remove(columnTypeList.First(x => x.HanyoMeishoKbn == CODE_ERROR));
						}
					}
					targetCol--;
				}
			}
			// Hidden skips the block above, which is why the constructor can call this before
			// columnTypeList exists.
			spread.Visibility = value;
		}

		/// <summary>
		/// Colours a newly added row's SA cells orange when their value is above 100. Only the row
		/// at NewStartingIndex is checked, which covers the one-row adds done by makeSourceData.
		/// </summary>
		private void spread_RowCollectionChanged(object sender, SpreadCollectionChangedEventArgs e)
		{
			if (e.Action == CollectionChangedAction.Added)
			{
				foreach (var column in columnTypeList)
				{
					switch (column.ColumnType)
					{
						case COLUMN_TYPE.SA:
							// A value that is not a decimal becomes null through the as cast, and
							// null > 100 is false, so those cells stay uncoloured.
							var val = spread.Cells[e.NewStartingIndex, column.ColumnIndex].Value as decimal?;
							if (val > 100)
							{
								spread.Cells[e.NewStartingIndex, column.ColumnIndex].Background = System.Windows.Media.Brushes.Orange;
							}
							break;
						case COLUMN_TYPE.NET:
							break;
						case COLUMN_TYPE.GAIBU:
							break;
						case COLUMN_TYPE.NINKU:
							break;
						default:
							break;
					}
				}
			}
		}

		/// <summary>
		/// Closes the window.
		/// </summary>
		private void close_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}
	}
}
