using System;
using System.Drawing;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace JalvoRia.Html
{
	/// <summary>
	/// HTMLテーブル作成クラス
	/// </summary>
	public class TableCreator
	{
		/// <summary>インスタンスのユニーク IDです（テーブル ID になります）</summary>
		private string				tableID;
		/// <summary>テーブルの最大列数です</summary>
		private int					tableCols;
		/// <summary>テーブルの最大行数です</summary>
		private int					tableRows;
		/// <summary>テーブルの表示領域に固定表示される行数です</summary>
		private int					topRows;
		/// <summary>テーブルの表示領域の下端に固定表示される行数です</summary>
		private int					bottomRows;
		/// <summary>テーブルの表示領域に固定表示される列数です</summary>
		private int					leftCols;
		/// <summary>テーブルの表示領域の右端に固定表示される列数です</summary>
		private int					rightCols;
		/// <summary>テーブルの列グループです</summary>
		private int[]				colSpans;
		/// <summary>テーブルデータです</summary>
		private TagData				tableData;
		/// <summary>ゾーンdivデータです</summary>
		private TagData[,]			zoneDivData;
		/// <summary>ゾーンテーブルデータです</summary>
		private TagData[,]			zoneTableData;
		/// <summary>列グループデータです</summary>
		private TagData[,]			colGroupData;
		/// <summary>列データです</summary>
		private TagData[,]			colData;
		/// <summary>行データです</summary>
		private TagData[,]			rowData;
		/// <summary>セルデータです</summary>
		private TagData[,]			cellData;
		/// <summary>セルの結合リストです</summary>
		private List<Rectangle>		conbineList;
		/// <summary>スタイルシートリストです</summary>
		private List<StyleSheet>	styleSheetList;
		/// <summary>イメージリストです</summary>
		private List<Image>			imageList;
		/// <summary>参照変数リストです</summary>
		private List<string>		referenceList;

		//----------------------------------------------------------------------

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="tableID">インスタンスのユニーク ID です（テーブル ID になります）</param>
		/// <param name="cols">HTML テーブルの最大列数です</param>
		/// <param name="rows">HTML テーブルの最大行数です</param>
		/// <param name="leftCols">
		/// 横スクロール時に移動しない列数を指定します。
		/// テーブルの左端から、左方向に指定列分は移動しません。
		/// </param>
		/// <param name="rightCols">
		/// 横スクロール時に移動しない列数を指定します。
		/// テーブルの右端から、右方向に指定列分は移動しません。
		/// </param>
		/// <param name="topRows">
		/// 縦スクロール時に移動しない行数を指定します
		/// テーブルの先頭から、上方向に指定行分は移動しません。
		/// </param>
		/// <param name="bottomRows">
		/// 縦スクロール時に移動しない行数を指定します。
		/// テーブルの最終行から、下方向に指定行分は移動しません。
		/// </param>
		public TableCreator(string tableID, int cols, int rows, int leftCols, int rightCols, int topRows, int bottomRows)
		{
			//----- フィールドに引数値をセット -----
			this.tableID	 = tableID;
			// Fields are assigned before validation; if the check below throws, the constructor
			// fails and no instance is returned.
			this.tableCols	 = cols;
			this.tableRows	 = rows;
			this.topRows	 = topRows;
			this.bottomRows	 = bottomRows;
			this.leftCols	 = leftCols;
			this.rightCols	 = rightCols;

			//----- 引数値チェック -----
			if(cols < 1 || rows < 1 || leftCols + rightCols >= cols || topRows + bottomRows >= rows)
			{
				// Reached when a size is below one or when the fixed bands leave no scrolling
				// column or row. For example, cols = 5 with leftCols = 2 and rightCols = 3 gives 5
				// >= 5 and throws. So the middle band in each direction always has at least one
				// column and one row, which GetHTML relies on.
				throw new TableCreatorException("TableCreatorコンストラクタの引数が正しくありません");
			}

			//----- テーブルデータの作成 -----
			tableData = new TagData("div", tableID);

			//----- ゾーンデータの作成 -----
			zoneDivData	  = new TagData[3, 3];
			// Both zone arrays are indexed [horizontal band, vertical band], 0..2 each. zoneIDs
			// below is laid out [row, column], which is why the loop reads zoneIDs[r, c] while
			// writing [c, r].
			zoneTableData = new TagData[3, 3];
			string[,] zoneIDs = new string[3, 3] {
				{"topleft", "topcenter", "topright"},
				{"middleleft", "middlecenter", "middleright"},
				{"bottomleft", "bottomcenter", "bottomright"}
			};
			for(int r = 0; r < 3; r++)
			{
				for(int c = 0; c < 3; c++)
				{
					// With tableID "t", zoneDivData[2, 0] gets id "t_topright" and
					// zoneTableData[2, 0] gets "t_toprighttable". GetZoneID rebuilds the same div
					// ids from TableZone names so stylesheet selectors match.
					zoneDivData[c, r]	= new TagData("div", string.Format("{0}_{1}", tableID, zoneIDs[r, c]));
					zoneTableData[c, r]	= new TagData("table", string.Format("{0}_{1}table", tableID, zoneIDs[r, c]));
				}
			}
			//----- 列グループ指標は作成しない -----
			colSpans = new int[] {};
			// Until CreateColGroup is called, colSpans is empty and colGroupData is null. Any
			// colGroup selection in SetData/DeleteData fails the index check before colGroupData
			// is touched.
			colGroupData = null;

			//----- 列データの作成 -----
			colData = new TagData[cols, 3];
			// Each table column gets one col tag per vertical band (top/middle/bottom), because
			// every zone table in band r writes its own col tags from colData[*, r]. Column index
			// 2 in the middle band becomes "t_middlecol3" (1-based in the id).
			string[] zoneIDs3 = new string[3] { "top", "middle", "bottom" };
			for(int r = 0; r < 3; r++)
			{
				for(int c = 0; c < cols; c++)
				{
					colData[c, r] = new TagData("col", string.Format("{0}_{1}col{2}", tableID, zoneIDs3[r], c + 1));
				}
			}

			//----- 行データの作成 -----
			rowData = new TagData[3, rows];
			// Each table row gets one tr per horizontal band (left/center/right), since the left,
			// center and right zone tables each write their own copy of the row. Row index 3 in
			// the right band becomes "t_rightrow4".
			string[] zoneIDs6 = new string[3] { "left", "center", "right" };
			for(int r = 0; r < rows; r++)
			{
				for(int c = 0; c < 3; c++)
				{
					rowData[c, r] = new TagData("tr", string.Format("{0}_{1}row{2}", tableID, zoneIDs6[c], r + 1));
				}
			}

			//----- セルデータの作成 -----
			cellData = new TagData[cols, rows];
			for(int r = 0; r < rows; r++)
			{
				for (int c = 0; c < cols; c++)
				{
					// Cell ids are 1-based, row first: cellData[0, 0] becomes "t_R1C1". The array
					// itself is indexed [col, row].
					cellData[c, r] = new TagData("td", tableID + string.Format("_R{0}C{1}", r + 1, c + 1));
				}
			}

			//----- セルの結合リストの作成 -----
			conbineList = new List<Rectangle>();

			//----- スタイルシートリストの作成 -----
			styleSheetList = new List<StyleSheet>();
			// Default rules for the whole table. AddStyleSheet replaces an entry with the same
			// selector and property in place. So, for example, SetColWidth with zone all writes
			// "#t col" width and overwrites this 100px default instead of adding a second rule.
			AddStyleSheet("#" + tableID + " col", "width", "100px");
			AddStyleSheet("#" + tableID + " tr", "height", "0px");
			AddStyleSheet("#" + tableID + " td", "white-space", "nowrap");
			AddStyleSheet("#" + tableID + " td", "padding", "2px 5px");
			AddStyleSheet("#" + tableID + " input", "margin", "0px");
			AddStyleSheet("#" + tableID + " .selected", "background-color", "#DDDDDD");

			//----- イメージリストの作成 -----
			imageList = new List<Image>();

			//----- 参照変数リストの作成 -----
			referenceList = new List<string>();
		}

		//----------------------------------------------------------------------
		// テーブル作成
		//----------------------------------------------------------------------

		/// <summary>
		/// テーブルの列グループを作成します
		/// </summary>
		/// <param name="spans">HTML テーブルの列グループを定義します</param>
		public void CreateColGroup(int[] spans)
		{
			// Running total of the requested spans, checked against the table width once the loop
			// ends.
			int cols = 0;

			//----- 列グループの引数チェック -----
			for(int i = 0; i < spans.Length; i++)
			{
				// A group must cover at least one column; zero or negative spans throw before any
				// state changes.
				if(spans[i] < 1)
				{
					throw new TableCreatorException("列グループの列数は1以上でなければなりません");
				}

				// Spans are summed without checking their order; group i starts where the sum of
				// spans 0..i-1 ends. SetData recomputes that start in the same way.
				cols += spans[i];
			}
			// Only the total is limited. spans {2, 3} on a 6-column table is accepted and leaves
			// the last column outside every group. An empty array passes with a total of 0 and
			// leaves no selectable group.
			if(cols > tableCols)
			{
				throw new TableCreatorException("列グループの列数の合計はテーブルの列数以下でなければなりません");
			}

			//----- 列グループデータの作成 -----
			colGroupData = new TagData[spans.Length, 3];
			string[] zoneIDs3 = new string[3] { "top", "middle", "bottom" };
			for(int r = 0; r < 3; r++)
			{
				for(int c = 0; c < spans.Length; c++)
				{
					// One colgroup tag per group per vertical band, e.g. "t_topcg1". Calling this
					// method again replaces the array, so settings stored on earlier colgroup tags
					// are dropped.
					colGroupData[c, r] = new TagData("colgroup", string.Format("{0}_{1}cg{2}", tableID, zoneIDs3[r], c + 1));
				}
			}

			//----- リストに格納 -----
			colSpans = spans;
		}

		/// <summary>
		/// セルの結合を定義します
		/// </summary>
		/// <param name="col">結合指定するセルの左端を定義する列位置を指標（0～）で指定します</param>
		/// <param name="row">結合指定するセルの上端を定義する行位置を指標（0～）で指定します</param>
		/// <param name="cols">結合指定の列数を指定します</param>
		/// <param name="rows">結合指定の行数を指定します</param>
		/// <remarks>
		/// 範囲外指定です、範囲指定を間違えています、先に指定した結合セル範囲以内の結合指定をすると例外が発生します
		/// CSSレイアウトに準拠する HTML テーブルが崩れないようのチェックしているだけで、
		/// JalvoRia ExcelCreator での表示をチェックしているわけではありません
		/// </remarks>
		public void ConbineCell(int col, int row, int cols, int rows)
		{
			//----- 結合指定範囲を確認 -----
			Rectangle rect = new Rectangle(col, row, cols, rows);
			// The span must lie fully inside the table. On a 10-column table, (col 8, cols 3)
			// fails because 8 + 3 > 10.
			Rectangle range = new Rectangle(0, 0, tableCols, tableRows);
			if(!range.Contains(rect))
			{
				throw new TableCreatorException("ConbineCellメソッドの引数領域がテーブルの範囲外です");
			}

			//----- 先に指定した結合範囲の重複チェック -----
			foreach(Rectangle rc in conbineList)
			{
				// Only overlapping areas count. Spans (0,0,2,2) and (2,0,2,2) share an edge but do
				// not intersect, so both are accepted.
				if(rc.IntersectsWith(rect))
				{
					throw new TableCreatorException("ConbineCellメソッドの引数領域に結合済み領域が含まれます");
				}
			}

			//----- ゾーンにまたがっていないか -----
			if((col < leftCols && col + cols > leftCols) || (col < tableCols - rightCols && col + cols > tableCols - rightCols) ||
				(row < topRows && row + rows > topRows) || (row < tableRows - bottomRows && row + rows > tableRows - bottomRows))
			{
				// A span may not cross a band boundary, because each zone is written as a separate
				// table. With leftCols = 2, col = 1 and cols = 2 gives 1 < 2 and 1 + 2 > 2, so it
				// throws. col = 2 and cols = 2 is accepted because it starts inside the center
				// band.
				throw new TableCreatorException("ConbineCellメソッドの引数領域がゾーンを跨いでいます");
			}

			//----- 結合リストに追加 -----
			conbineList.Add(rect);

			//----- colspan="cols"、rowspan="rows"を指標位置に出力 -----
			if(cols > 1)
			{
				// The span is recorded on the top-left cell only; a 1-wide or 1-high span adds no
				// attribute in that direction.
				cellData[col, row].SetData("colspan", null, cols.ToString());
			}
			if(rows > 1)
			{
				cellData[col, row].SetData("rowspan", null, rows.ToString());
			}

			//----- 他のセルはnullにして出力しない -----
			for(int r = 0; r < rows; r++)
			{
				for(int c = 0; c < cols; c++)
				{
					if(r != 0 || c != 0)
					{
						// Covered cells are set to null, not emptied. GetHTML skips them, and
						// SetData/DeleteData silently ignore them. Text or settings stored on them
						// earlier are lost, and this method has no way to undo the change.
						cellData[col + c, row + r] = null;
					}
				}
			}
		}

		//----------------------------------------------------
		// 画像・参照変数
		//----------------------------------------------------

		/// <summary>
		/// HTML テーブルに貼り付ける画像を定義します
		/// </summary>
		/// <param name="col">画像の基準位置を決める列位置を指標（0～）で指定します</param>
		/// <param name="row">画像の基準位置を決める行位置を指標（0～）で指定します</param>
		/// <param name="x">画像の基準位置からの水平 offset (px) を指定します</param>
		/// <param name="y">画像の基準位置からの垂直 offset (px) を指定します</param>
		/// <param name="width">画像の横幅を指定します</param>
		/// <param name="height">画像の高さを指定します</param>
		/// <param name="url">画像URL を指定します</param>
		/// <param name="alt">代替テキストを指定します</param>
		/// <remarks>
		/// col と row を任意（0 以上の）値、x と y を 0 pxに指定すると、
		/// HTML テーブル全体の任意位置に貼り付けが可能です。
		/// </remarks>
		public void AddImage(int col, int row, int x, int y, string width, string height, string url, string alt)
		{
			//----- ゾーンを判定 -----
			int zone = -1;
			// A negative col or row leaves zone at -1. GetHTML then writes the image after all
			// zones, placed by absolute left/top pixels inside the outer div.
			if(col >= 0 && row >= 0)
			{
				int c = (col < leftCols) ? 0 : (col < tableCols - rightCols) ? 1 : 2;
				int r = (row < topRows) ? 0 : (row < tableRows - bottomRows) ? 1 : 2;
				// The band is chosen by the same boundaries GetHTML uses. With tableCols 10,
				// leftCols 1, rightCols 1, tableRows 30, topRows 2 and bottomRows 0: col 5, row 0
				// gives c = 1 and r = 0, so zone 1 (top center). GetHTML computes r * 3 + c for
				// each zone it writes and emits the image there.
				zone = (r * 3) + c;
			}

			//----- イメージリストに追加 -----
			imageList.Add(new Image(zone, col, row, x, y, width, height, url, alt));
		}

		/// <summary>
		/// HTML テーブル連携用の参照変数を定義します
		/// </summary>
		/// <param name="variableName">参照変数名を指定します</param>
		/// <param name="value">値を指定します</param>
		public void AddReferenceVariable(string variableName, string value)
		{
			//----- リストに追加 -----
			referenceList.Add("\"" + variableName + "\":" + value);
		}

		//----------------------------------------------------------------------
		// テーブル取得
		//----------------------------------------------------------------------

		/// <summary>
		/// ここまでの定義で HTML テーブルを作成して HTML 文字列を取得します
		/// </summary>
		/// <param name="showWidth">HTML テーブルの表示領域横幅 (px) を指定します</param>
		/// <param name="showHeight">HTML テーブルの表示領域高さ (px) を指定します</param>
		/// <param name="autoLayout">
		/// HTML テーブルの table-layout を “auto” にします
		/// （false だと table-layout ="fixed"になります）
		/// 固定の場合は、列幅/行高は形式指定では指定できません。
		/// </param>
		/// <param name="borderCollapse">
		/// HTML テーブルの border-collapse を “collapse” にします
		/// （false だと border-collapse = "separate"になります）
		/// </param>
		/// <param name="borderSpacing">
		/// HTML テーブルの border-spacing を指定ピクセルにします。
		/// borderCollapse = false の場合のみ有効。
		/// </param>
		/// <returns>HTML 文字列が返ります</returns>
		public string GetHTML(int showWidth, int showHeight, bool autoLayout, bool borderCollapse, int borderSpacing)
		{
			// Every generated line ends with CRLF.
			string NL = "\r\n";
			StringBuilder sb = new StringBuilder();

			//----- スタイルシートの出力 -----
			if(styleSheetList.Count > 0)
			{
				// The constructor always adds six rules, so this block is written unless every
				// rule was removed with DeleteStyleSheet.
				sb.Append("<style type=\"text/css\">" + NL);
				foreach(StyleSheet css in styleSheetList)
				{
					sb.Append(css.ToString() + NL);
				}
				sb.Append("</style>" + NL);
			}

			//----- スクリプトの出力 -----
			sb.Append("<script type=\"text/javascript\">" + NL);
			// Uses jQuery's ready shorthand to run the script once the DOM is loaded. It assigns a
			// new TableCreator script object, built from the table id, to a variable named tableID
			// + "Table". The page's script supplies that object.
			sb.Append("$(function() {" + NL);
			sb.Append("\t" + tableID + "Table = new TableCreator('" + tableID + "');" + NL);
			sb.Append("});" + NL);
			sb.Append("</script>" + NL);

			//----- HTML テーブルの出力 -----
			tableData.SetData("data-adv-width", null, showWidth.ToString());
			tableData.SetData("data-adv-height", null, showHeight.ToString());
			tableData.SetData("data-adv-cols", null, tableCols.ToString());
			tableData.SetData("data-adv-left", null, leftCols.ToString());
			tableData.SetData("data-adv-right", null, rightCols.ToString());
			tableData.SetData("data-adv-rows", null, tableRows.ToString());
			tableData.SetData("data-adv-top", null, topRows.ToString());
			tableData.SetData("data-adv-bottom", null, bottomRows.ToString());

			// The reference entries are joined into one object literal. AddReferenceVariable("a",
			// "1") and ("b", "'x'") give {"a":1,"b":'x'}. Values are inserted exactly as given.
			if(referenceList.Count > 0)
			{
				string reference = string.Empty;
				foreach(string value in referenceList)
				{
					// An empty accumulator marks the first entry, which opens the brace; every
					// later entry is preceded by a comma.
					reference += (reference == string.Empty) ? "{" : ",";
					reference += value;
				}
				// The value contains double quotes, so TagAttr.ToString writes it in single quotes
				// after HTML-encoding it.
				tableData.SetData("data-adv-reference", null, reference + "}");
			}

			// Relative positioning on the outer div is the reference point for the absolutely
			// positioned zone divs and images inside it.
			tableData.SetData("style", "position", "relative");

			sb.Append(tableData.GetStartTag() + NL);
			// For each band, heights/widths hold the first row/column index and heights2/widths2
			// hold the count. With 30 rows, topRows 2 and bottomRows 3, the starts are {0, 2, 27}
			// and the counts {2, 25, 3}.
			int[]	heights  = new int[3] { 0, topRows, tableRows - bottomRows };
			int[]	heights2 = new int[3] { topRows, tableRows - (topRows + bottomRows), bottomRows };
			int[]	widths	 = new int[3] { 0, leftCols, tableCols - rightCols };
			int[]	widths2  = new int[3] { leftCols, tableCols - (leftCols + rightCols), rightCols };
			for(int r = 0; r < 3; r++)
			{
				int height	= heights[r];
				int height2 = heights2[r];
				// A band with zero rows, such as topRows = 0, is skipped entirely, so no empty
				// zone div is written for it.
				if(height2 != 0)
				{
					for(int c = 0; c < 3; c++)
					{
						int width  = widths[c];
						int width2 = widths2[c];
						// Same for column bands; leftCols = 0 leaves out every left zone. Only
						// zones with both counts non-zero are written, in top-to-bottom,
						// left-to-right order.
						if(width2 != 0)
						{
							//----- ゾーン div の出力 -----
							zoneDivData[c, r].SetData("style", "position", "absolute");
							sb.Append(zoneDivData[c, r].GetStartTag() + NL);

							//----- ゾーンテーブルの出力 -----
							zoneTableData[c, r].SetData("style", "table-layout", (autoLayout ? "auto" : "fixed"));
							zoneTableData[c, r].SetData("style", "border-collapse", (borderCollapse ? "collapse" : "separate"));
							zoneTableData[c, r].SetData("style", "border-spacing", borderSpacing.ToString() + "px");
							sb.Append(zoneTableData[c, r].GetStartTag() + NL);

							//----- 列データの出力 -----
							for(int i = width; i < width + width2; i++)
							{
								// Self-closing col tags for this zone's column range only, taken
								// from this vertical band's row of colData.
								sb.Append(colData[i, r].GetStartTag());
							}
							sb.Append(NL);

							//----- 行データとセルデータの出力 -----
							for(int i = height; i < height + height2; i++)
							{
								// The tr comes from the horizontal band's copy of row i, so each
								// row's attributes are per band. Cells nulled by ConbineCell are
								// left out, and the rowspan/colspan on the spanning cell fills
								// their place.
								sb.Append(rowData[c, i].GetStartTag());
								for(int j = width; j < width + width2; j++)
								{
									if(cellData[j, i] != null)
									{
										sb.Append(cellData[j, i].GetStartTag());
										// Text is whatever SetCellValue stored last; it is empty
										// by default.
										sb.Append(cellData[j, i].Text);
										sb.Append("</td>");
									}
								}
								sb.Append("</tr>" + NL);
							}
							sb.Append("</table>" + NL);

							//----- イメージの出力 -----
							int zoneIndex = (r * 3) + c;
							foreach(Image img in imageList)
							{
								if(img.ZoneIndex == zoneIndex)
								{
									sb.Append(img.GetTag() + NL);
								}
							}

							//----- ゾーン div の終了タグの出力 -----
							sb.Append("</div>" + NL);
						}
					}
				}
			}

			//----- 固定要素のイメージの出力 -----
			foreach(Image img in imageList)
			{
				// Images not tied to a zone (index -1) are written after all zones, directly
				// inside the outer div.
				if(img.ZoneIndex == -1)
				{
					sb.Append(img.GetTag() + NL);
				}
			}

			//----- HTML テーブルの終了タグの出力 -----
			sb.Append("</div>" + NL);

			// Building the HTML changes the stored tags (data-adv-* attributes and zone styles)
			// but leaves the cell definitions intact, so later changes followed by another GetHTML
			// call produce updated markup.
			return sb.ToString();
		}

		//----------------------------------------------------------------------
		// その他
		//----------------------------------------------------------------------

		/// <summary>
		/// 文字列値をセルに対して指定します
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="value">セルに出力する文字列を指定します</param>
		public void SetCellValue(SelectMethod method, TableZone zone, int colGroup, int col, int row, string value)
		{
			// A null attribute name makes TagData.SetData store the value as text. toCell is true,
			// so a zone, col or row selection writes the same text into every live cell of the
			// range. For example, col 2 with zone all fills column 2 in every row.
			SetData(method, zone, colGroup, col, row, null, null, value, true);
		}

		/// <summary>
		/// ExcelCreator への指定する値の型を指定します
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="valueType">ExcelCreator への指定する値の型を指定します</param>
		public void SetValueType(SelectMethod method, TableZone zone, int colGroup, int col, int row, ValueType valueType)
		{
			// The enum name is stored as the attribute value. Only style values are lowercased, so
			// the value keeps its case.
			SetData(method, zone, colGroup, col, row, "data-adv-type", null, valueType.ToString(), false);
		}

		/// <summary>
		/// ExcelCreator の値の型の指定を削除します
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="valueType">ExcelCreator への指定する値の型を指定します</param>
		public void DeleteValueType(SelectMethod method, TableZone zone, int colGroup, int col, int row, ValueType valueType)
		{
			// For attributes other than class, TagData.DeleteData removes the named attribute
			// whatever value is passed, so valueType only has to be a valid argument.
			DeleteData(method, zone, colGroup, col, row, "data-adv-type", null, valueType.ToString(), false);
		}

		/// <summary>
		/// ExcelCreator への指定する値の形式（日付や時刻のみ）を指定します
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="format">ExcelCreator への指定する、値の形式を指定します</param>
		public void SetFormat(SelectMethod method, TableZone zone, int colGroup, int col, int row, string format)
		{
			// A non-empty format gets a leading "*", so "yyyy/mm/dd" is stored as "*yyyy/mm/dd".
			// An empty format stays empty, and TagAttr.ToString writes nothing for empty values,
			// so the attribute disappears from the markup.
			SetData(method, zone, colGroup, col, row, "data-adv-format", null, (format == string.Empty) ? format : "*" + format, false);
		}

		/// <summary>
		/// ExcelCreator への指定する、数式を指定します
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="formula">指定値に対する数式を指定します</param>
		public void SetFormula(SelectMethod method, TableZone zone, int colGroup, int col, int row, string formula)
		{
			// toCell is false, so for zone, colGroup, col or row selections the attribute goes on
			// the zone table, colgroup, col or tr tags, not on each td.
			SetData(method, zone, colGroup, col, row, "data-adv-formula", null, formula, false);
		}

		/// <summary>
		/// ExcelCreator への指定する、検証リストを指定します
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="verify">適用する検証リストを指定します</param>
		public void SetVerify(SelectMethod method, TableZone zone, int colGroup, int col, int row, string verify)
		{
			// Same routing as SetFormula; only a cell selection reaches an individual td.
			SetData(method, zone, colGroup, col, row, "data-adv-verify", null, verify, false);
		}

		/// <summary>
		/// クラスを指定します
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="className">インスタンス固有のクラスを指定します</param>
		/// <param name="toCell">
		/// 指定方法が “zone” ”colGroup” “col” “row” の場合でも、個々のセルの td タグに指定するか定義します。
		/// </param>
		public void SetClass(SelectMethod method, TableZone zone, int colGroup, int col, int row, string className, bool toCell)
		{
			// TagData joins class values. SetClass "a" then "b" on the same tag gives "a b", while
			// setting "a" twice gives "a a".
			SetData(method, zone, colGroup, col, row, "class", null, className, toCell);
		}

		/// <summary>
		/// DOM 属性を指定します
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="attrName">DOM 属性名を指定します</param>
		/// <param name="attrValue">属性値を指定します</param>
		/// <param name="toCell">
		/// 指定方法が “zone” ”colGroup” “col” “row” の場合でも、個々のセルの td タグに指定するか定義します。
		/// </param>
		public void SetAttr(SelectMethod method, TableZone zone, int colGroup, int col, int row, string attrName, string attrValue, bool toCell)
		{
			// TagData lowercases the attribute name. A null or empty name stores attrValue as cell
			// text instead, and the name "style" throws because no style name is passed.
			SetData(method, zone, colGroup, col, row, attrName, null, attrValue, toCell);
		}

		/// <summary>
		/// クラスの 指定を削除します
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="className">インスタンス固有のクラスを指定します</param>
		/// <param name="toCell">
		/// 指定方法が “zone” ”colGroup” “col” “row” の場合でも、個々のセルの td タグから指定を削除するかを定義します。
		/// </param>
		public void DeleteClass(SelectMethod method, TableZone zone, int colGroup, int col, int row, string className, bool toCell)
		{
			// The class value is removed by plain substring replacement. "big bold" minus "bold"
			// leaves "big ", which is kept; if only whitespace remains, the class attribute is
			// removed.
			DeleteData(method, zone, colGroup, col, row, "class", null, className, toCell);
		}

		/// <summary>
		/// DOM 属性を削除します
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="attrName">DOM 属性名を指定します</param>
		/// <param name="attrValue">属性値を指定します</param>
		/// <param name="toCell">
		/// 指定方法が “zone” ”colGroup” “col” “row” の場合でも、個々のセルの td タグから指定を削除するかを定義します。
		/// </param>
		public void DeleteAttr(SelectMethod method, TableZone zone, int colGroup, int col, int row, string attrName, string attrValue, bool toCell)
		{
			// attrValue is only used when attrName is "class"; any other attribute is removed by
			// name alone.
			DeleteData(method, zone, colGroup, col, row, attrName, null, attrValue, toCell);
		}

		//----------------------------------------------------------------------
		// フォント／段落指定
		//----------------------------------------------------------------------

		/// <summary>
		/// フォントを指定します
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="fontstyle">フォントスタイルを指定します</param>
		/// <param name="fontVariant">フォントバリアントを指定します</param>
		/// <param name="fontWeight">フォントウェイトを指定します</param>
		/// <param name="fontSize">必ず指定してください</param>
		/// <param name="lineHeight">行の高さを指定します</param>
		/// <param name="fontFamily">必ず指定してください</param>
		public void SetFont(SelectMethod method, TableZone zone, int colGroup, int col, int row, FontStyle? fontstyle, FontVariant? fontVariant, FontWeight? fontWeight, string fontSize, string lineHeight, string fontFamily)
		{
			//----- 設定値の作成 -----
			string value = "";
			// Builds a CSS font shorthand from the optional parts, each preceded by a space.
			// italic, bold, "12px", "1.5" and "Arial" give " italic bold 12px/1.5 'Arial'".
			// TagData then lowercases the whole value and turns underscores into hyphens.
			if(fontstyle != null)
			{
				value += " " + fontstyle.ToString();
			}
			if(fontVariant != null)
			{
				value += " " + fontVariant.ToString();
			}
			if(fontWeight != null)
			{
				value += " " + fontWeight.ToString();
			}
			// Size and family are required by this method. The checks run after the optional parts
			// are built, but they throw before anything is stored.
			if(fontSize == null || fontSize == string.Empty)
			{
				throw new TableCreatorException("SetFontメソッドのフォントサイズは省略できません");
			}
			value += " " + fontSize;
			if(lineHeight != null && lineHeight != string.Empty)
			{
				value += "/" + lineHeight;
			}
			if(fontFamily == null || fontFamily == string.Empty)
			{
				throw new TableCreatorException("SetFontメソッドのフォントの種類は省略できません");
			}
			value += " '" + fontFamily + "'";

			//(逆転)セル範囲の算出
			bool toCell = false;
			// Only column-based selections are copied into each td. zone and row selections keep
			// the font on the zone table or tr tag, and a cell selection returns early in SetData,
			// so the flag does not matter there.
			if(method == SelectMethod.colGroup || method == SelectMethod.col)
			{
				toCell = true;
			}

			//----- タグに設定 -----
			SetData(method, zone, colGroup, col, row, "style", "font", value, toCell);
		}

		/// <summary>
		/// 水平方向の文字表示位置を指定します
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="textAlign">テキストの配置を指定します</param>
		public void SetTextAlign(SelectMethod method, TableZone zone, int colGroup, int col, int row, TextAlign textAlign)
		{
			//(逆転)セル範囲の算出
			bool toCell = false;
			// Alignment goes to each td for colGroup, col and row selections, and stays on the
			// zone table tag for zone selections.
			if(method != SelectMethod.zone && method != SelectMethod.cell)
			{
				toCell = true;
			}

			//----- タグに設定 -----
			SetData(method, zone, colGroup, col, row, "style", "text-align", textAlign.ToString(), toCell);
		}

		/// <summary>
		/// 垂直方向の文字表示位置を指定します
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="verticalAlign">テキストの配置を指定します</param>
		public void SetVerticalAlign(SelectMethod method, TableZone zone, int colGroup, int col, int row, VerticalAlign verticalAlign)
		{
			// A zone selection becomes a stylesheet rule on the zone's tds. zone all gives "#t
			// td", middle_center gives "#t_middlecenter td". A repeated call replaces the earlier
			// rule.
			if(method == SelectMethod.zone)
			{
				//----- ゾーンの全セルに対して配置を設定する。CSSで代用 -----
				this.AddStyleSheet("#" + GetZoneID(zone) + " td", "vertical-align", verticalAlign.ToString());
			}
			else
			{
				// Every other selection writes vertical-align straight onto each live td in the
				// range.
				SetData(method, zone, colGroup, col, row, "style", "vertical-align", verticalAlign.ToString(), true);
			}
		}

		/// <summary>
		/// フォントの色を指定します
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="color">CSS system 形式の色パターンを指定します</param>
		public void SetColor(SelectMethod method, TableZone zone, int colGroup, int col, int row, string color)
		{
			//(逆転)セル範囲の算出
			bool toCell = false;
			// Same routing as SetFont: column selections are copied into tds; zone and row
			// selections stay on their tags.
			if(method == SelectMethod.colGroup || method == SelectMethod.col)
			{
				toCell = true;
			}

			//----- タグに設定 -----
			SetData(method, zone, colGroup, col, row, "style", "color", color, toCell);
		}

		/// <summary>
		/// 背景色を指定します
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="color">CSS system 形式の色パターンを指定します</param>
		public void SetBackGroundColor(SelectMethod method, TableZone zone, int colGroup, int col, int row, string color)
		{
			// toCell is false, so zone, colGroup, col and row selections color the zone table,
			// colgroup, col or tr tag, and only a cell selection colors a single td.
			SetData(method, zone, colGroup, col, row, "style", "background-color", color, false);
		}
		/// <summary>
		/// 背景色の指定を削除します
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="color">CSS system 形式の色パターンを指定します</param>
		public void DeleteBackGroundColor(SelectMethod method, TableZone zone, int colGroup, int col, int row, string color)
		{
			// Only the style name decides what is removed; the color value passed in is not
			// compared.
			DeleteData(method, zone, colGroup, col, row, "style", "background-color", color, false);
		}
		/// <summary>
		/// 背景にイメージを指定します
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="image">背景に貼り付ける画像 URL を指定します</param>
		/// <param name="repeat">画像の “くり返し” を指定します</param>
		/// <param name="position">画像の貼り付け位置を指定します</param>
		/// <param name="attachment">貼り付け画像を固定するかを指定します</param>
		public void SetBackGroundImage(SelectMethod method, TableZone zone, int colGroup, int col, int row, string image, BackgroundRepeat repeat, BackgroundPosition position, BackgroundAttachment attachment)
		{
			// Builds the CSS background shorthand "url(image) repeat position attachment" from the
			// enum names. TagData then turns underscores into hyphens.
			string value = string.Format("url({0}) {1} {2} {3}", image, repeat.ToString(), position.ToString(), attachment.ToString());
			SetData(method, zone, colGroup, col, row, "style", "background", value, false);
		}

		//----------------------------------------------------------------------
		// 罫線／列幅／行高指定
		//----------------------------------------------------------------------

		/// <summary>
		/// 列幅を指定します
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します。“row” “cell” は指定不可です。</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="width">列幅を指定します</param>
		public void SetColWidth(SelectMethod method, TableZone zone, int colGroup, int col, int row, string width)
		{
			// Widths apply to column structures only, so row and cell selections are rejected
			// before anything changes.
			if(method == SelectMethod.row || method == SelectMethod.cell)
			{
				throw new TableCreatorException("SetColWidthメソッドでは SelectMethod " + method.ToString() + " は指定できません");
			}

			if(method == SelectMethod.zone)
			{
				// A zone width becomes a "#zoneid col" rule. For zone all the selector is "#t
				// col", which replaces the constructor's 100px default in place.
				this.AddStyleSheet("#" + GetZoneID(zone) + " col", "width", width);
			}
			else
			{
				// colGroup and col selections put width on the colgroup or col tags in the
				// selected vertical bands.
				SetData(method, zone, colGroup, col, row, "style", "width", width, false);
			}
		}

		/// <summary>
		/// 行高を指定します
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します。“zone” “row” のみ指定可能です。</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="height">行高を指定します</param>
		public void SetRowHeight(SelectMethod method, TableZone zone, int colGroup, int col, int row, string height)
		{
			// Only zone and row selections are allowed.
			if(method != SelectMethod.zone && method != SelectMethod.row)
			{
				throw new TableCreatorException("SetRowHeightメソッドでは SelectMethod " + method.ToString() + " は指定できません");
			}

			if(method == SelectMethod.zone)
			{
				// A zone height becomes a "#zoneid tr" rule. For zone all the selector is "#t tr",
				// which replaces the constructor's 0px default.
				this.AddStyleSheet("#" + GetZoneID(zone) + " tr", "height", height);
			}
			else
			{
				// A row selection writes height on the tr copies in the selected horizontal bands.
				SetData(method, zone, colGroup, col, row, "style", "height", height, false);
			}
		}

		/// <summary>
		/// 罫線を指定します
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="width">罫線の太さを指定します</param>
		/// <param name="color">罫線の色指定します</param>
		/// <param name="style">罫線の種類を指定します</param>
		public void SetBorder(SelectMethod method, TableZone zone, int colGroup, int col, int row, string width, string color, BorderStyle style)
		{
			// Side 0 selects the "border" shorthand in the private overload; 1 to 4 select top,
			// bottom, left and right.
			SetBorder(method, zone, colGroup, col, row, width, color, 0, style);
		}

		/// <summary>
		/// 罫線を指定します（上辺）
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="width">罫線の太さを指定します</param>
		/// <param name="color">罫線の色指定します</param>
		/// <param name="style">罫線の種類を指定します</param>
		public void SetBorderTop(SelectMethod method, TableZone zone, int colGroup, int col, int row, string width, string color, BorderStyle style)
		{
			// Side 1 selects "border-top" in the private overload's name table.
			SetBorder(method, zone, colGroup, col, row, width, color, 1, style);
		}

		/// <summary>
		/// 罫線を指定します（下辺）
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="width">罫線の太さを指定します</param>
		/// <param name="color">罫線の色指定します</param>
		/// <param name="style">罫線の種類を指定します</param>
		public void SetBorderBottom(SelectMethod method, TableZone zone, int colGroup, int col, int row, string width, string color, BorderStyle style)
		{
			// Side 2 selects "border-bottom".
			SetBorder(method, zone, colGroup, col, row, width, color, 2, style);
		}

		/// <summary>
		/// 罫線を指定します（左辺）
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="width">罫線の太さを指定します</param>
		/// <param name="color">罫線の色指定します</param>
		/// <param name="style">罫線の種類を指定します</param>
		public void SetBorderLeft(SelectMethod method, TableZone zone, int colGroup, int col, int row, string width, string color, BorderStyle style)
		{
			// Side 3 selects "border-left".
			SetBorder(method, zone, colGroup, col, row, width, color, 3, style);
		}

		/// <summary>
		/// 罫線を指定します（右辺）
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="width">罫線の太さを指定します</param>
		/// <param name="color">罫線の色指定します</param>
		/// <param name="style">罫線の種類を指定します</param>
		public void SetBorderRight(SelectMethod method, TableZone zone, int colGroup, int col, int row, string width, string color, BorderStyle style)
		{
			// Side 4 selects "border-right".
			SetBorder(method, zone, colGroup, col, row, width, color, 4, style);
		}

		/// <summary>
		/// 罫線の指定処理です。公開版は上記のインターフェース
		/// </summary>
		private void SetBorder(SelectMethod method, TableZone zone, int colGroup, int col, int row, string width, string color, int side, BorderStyle style)
		{
			// Indexed by side: 0 border, 1 top, 2 bottom, 3 left, 4 right. The public wrappers
			// pass only these values.
			string[]	styleName = new string[5] { "border", "border-top", "border-bottom", "border-left", "border-right" };
			string		styleValue;

			// "1px", "#000000" and a solid style give "1px #000000 solid". TagData lowercases the
			// value when it is stored on a tag; the stylesheet path stores it as built.
			styleValue = string.Format("{0} {1} {2}", width, color, style.ToString());

			// Zone borders become a rule on the zone's tds. Every other selection writes the
			// property on each live td (toCell true), so borders never sit on tr, col or zone
			// table tags here.
			if(method == SelectMethod.zone)
			{
				//----- ゾーンの全セルに対して配置を設定する。CSSで代用 -----
				this.AddStyleSheet("#" + GetZoneID(zone) + " td", styleName[side], styleValue);
			}
			else
			{
				//----- タグに設定 -----
				SetData(method, zone, colGroup, col, row, "style", styleName[side], styleValue, true);
			}
		}

		/// <summary>
		/// 罫線の指定を削除します
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		public void DeleteBorder(SelectMethod method, TableZone zone, int colGroup, int col, int row)
		{
			// Each side is a separate property entry, so removing side 0 removes only the "border"
			// shorthand and leaves any border-top/bottom/left/right already set.
			DeleteBorder(method, zone, colGroup, col, row, 0);
		}

		/// <summary>
		/// 罫線の指定を削除します（上辺）
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		public void DeleteBorderTop(SelectMethod method, TableZone zone, int colGroup, int col, int row)
		{
			DeleteBorder(method, zone, colGroup, col, row, 1);
		}

		/// <summary>
		/// 罫線の指定を削除します（下辺）
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		public void DeleteBorderBottom(SelectMethod method, TableZone zone, int colGroup, int col, int row)
		{
			DeleteBorder(method, zone, colGroup, col, row, 2);
		}

		/// <summary>
		/// 罫線の指定を削除します（左辺）
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		public void DeleteBorderLeft(SelectMethod method, TableZone zone, int colGroup, int col, int row)
		{
			DeleteBorder(method, zone, colGroup, col, row, 3);
		}

		/// <summary>
		/// 罫線の指定を削除します（右辺）
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		public void DeleteBorderRight(SelectMethod method, TableZone zone, int colGroup, int col, int row)
		{
			DeleteBorder(method, zone, colGroup, col, row, 4);
		}

		private void DeleteBorder(SelectMethod method, TableZone zone, int colGroup, int col, int row, int side)
		{
			// Same side table as the setter, so a side index removes the property that the same
			// index set.
			string[]	styleName = new string[5] { "border", "border-top", "border-bottom", "border-left", "border-right" };

			// Removes the zone rule by selector and property; the empty value is not compared.
			if(method == SelectMethod.zone)
			{
				//----- ゾーンの全セルに対して削除する。CSSで代用 -----
				this.DeleteStyleSheet("#" + GetZoneID(zone) + " td", styleName[side], "");
			}
			else
			{
				//----- タグから削除 -----
				DeleteData(method, zone, colGroup, col, row, "style", styleName[side], "", true);
			}
		}

		//----------------------------------------------------------------------
		// その他スタイル指定
		//----------------------------------------------------------------------

		/// <summary>
		/// スタイルを指定します
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法を指定します</param>
		/// <param name="zone">指定方法が “zone” の場合の対象範囲を指定します</param>
		/// <param name="colGroup">
		/// 指定方法が “colGroup” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="col">
		/// 指定方法が “col”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		/// <param name="row">
		/// 指定方法が “row”、 “cell” の場合の対象範囲を指定します（0～）。
		/// </param>
		public void SetStyle(SelectMethod method, TableZone zone, int colGroup, int col, int row, string styleName, string styleValue, bool tocell)
		{
			// Passes the caller's toCell choice through unchanged. A zone selection with tocell
			// false styles the zone table tags, not a stylesheet rule.
			SetData(method, zone, colGroup, col, row, "style", styleName, styleValue, tocell);
		}


		/// <summary>
		/// スタイルシートを生成します
		/// </summary>
		/// <param name="selector">スタイルを適用するセレクタを指定します</param>
		/// <param name="styleName">スタイル名を指定します</param>
		/// <param name="styleValue">スタイル値を指定します</param>
		public void AddStyleSheet(string selector, string styleName, string styleValue)
		{
			//----- スタイルシート生成 -----
			StyleSheet css = new StyleSheet(selector, styleName, styleValue);

			//----- 既にスタイルシートがあるかチェックして上書きするかを調べる -----
			for(int i = 0; i < styleSheetList.Count; i++)
			{
				// Selector and property together identify a rule. A match is replaced at its
				// current position, so rule order in the style block stays the order of first
				// insertion.
				if(styleSheetList[i].Selector == selector && styleSheetList[i].StyleName == styleName)
				{
					styleSheetList[i] = css;
					return;
				}
			}

			//----- スタイルシートリストに追加 -----
			styleSheetList.Add(css);
		}

		/// <summary>
		/// スタイルシートエントリーの削除を行います
		/// </summary>
		/// <param name="selector">スタイルを適用するセレクタを指定します</param>
		/// <param name="styleName">スタイル名を指定します</param>
		/// <param name="styleValue">スタイル値を指定します</param>
		public void DeleteStyleSheet(string selector, string styleName, string styleValue)
		{
			//----- スタイルシート生成 -----
			StyleSheet css = new StyleSheet(selector, styleName, styleValue);

			//----- 既にスタイルシートがあるかチェックして削除する -----
			foreach(StyleSheet css2 in styleSheetList)
			{
				// Returning right after Remove means the foreach never moves on over the changed
				// list. Only the first matching rule is removed, and AddStyleSheet keeps at most
				// one per pair.
				if(css2.Selector == selector && css2.StyleName == styleName)
				{
					styleSheetList.Remove(css2);
					return;
				}
			}
		}

		//----------------------------------------------------------------------
		// private メソッド
		//----------------------------------------------------------------------

		/// <summary>
		/// パラメータをタグに設定します
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法</param>
		/// <param name="zone">対象ゾーン（指定方法が "zone" の場合）</param>
		/// <param name="colGroup">対象列グループ（指定方法が "colGroup" の場合）</param>
		/// <param name="col">対象列（指定方法が "col" "cell" の場合）</param>
		/// <param name="row">対象行（指定方法が "row" "cell" の場合）</param>
		/// <param name="attrName">属性名</param>
		/// <param name="styleName">スタイル名</param>
		/// <param name="value">設定値</param>
		/// <param name="tocell">指定方法が "zone" "colGroup" "col" "row" の場合でも、個々のセルの td タグに指定するか</param>
		private void SetData(SelectMethod method, TableZone zone, int colGroup, int col, int row, string attrName, string styleName, string value, bool tocell)
		{
			// Checks run before any tag changes, so an invalid call leaves everything as it was.
			if(method == SelectMethod.colGroup || method == SelectMethod.col)
			{
				// A column selection already fixes the horizontal position, so only zones that
				// select vertical bands (all, top, middle, bottom) are accepted.
				if(zone != TableZone.all && zone != TableZone.top && zone != TableZone.middle && zone != TableZone.bottom)
				{
					throw new TableCreatorException("SelectMethod.colGroup または SelectMethod.colでは TableZone " + zone.ToString() + " は指定できません");
				}
			}
			if(method == SelectMethod.row)
			{
				// A row selection fixes the vertical position, so only horizontal-band zones (all,
				// left, center, right) are accepted.
				if(zone != TableZone.all && zone != TableZone.left && zone != TableZone.center && zone != TableZone.right)
				{
					throw new TableCreatorException("SelectMethod.row では TableZone " + zone.ToString() + " は指定できません");
				}
			}

			if(method == SelectMethod.colGroup)
			{
				// Before CreateColGroup, colSpans has length 0, so every colGroup index throws
				// here.
				if(colGroup < 0 || colGroup >= colSpans.Length)
				{
					throw new TableCreatorException("列グループ指標が範囲外です");
				}
			}
			if(method == SelectMethod.col || method == SelectMethod.cell)
			{
				if(col < 0 || col >= tableCols)
				{
					throw new TableCreatorException("列指標が範囲外です");
				}
			}
			if(method == SelectMethod.row || method == SelectMethod.cell)
			{
				if(row < 0 || row >= tableRows)
				{
					throw new TableCreatorException("行指標が範囲外です");
				}
			}

			//----- cell -----
			if(method == SelectMethod.cell)
			{
				// A cell nulled by ConbineCell is skipped without error. zone, colGroup and tocell
				// play no part in a cell selection.
				if(cellData[col, row] != null)
				{
					cellData[col, row].SetData(attrName, styleName, value);
				}
				return;
			}

			Rectangle tableRange;
			// When false, the value goes on the structural tags of the selected zones; when true,
			// it is copied into each td in the range.
			if(tocell == false)
			{
				//----- ゾーン・列グループ・列・行はタグに付加 -----
				tableRange  = GetTableRange(zone);
				switch(method)
				{
				case SelectMethod.zone:
					// GetTableRange gives zone coordinates in the 3×3 grid: all covers nine zone
					// tables, top three, top_left one.
					for(int r = tableRange.Top; r < tableRange.Bottom; r++)
					{
						for(int c = tableRange.Left; c < tableRange.Right; c++)
						{
							zoneTableData[c, r].SetData(attrName, styleName, value);
						}
					}
					break;

				case SelectMethod.colGroup:
					// One colgroup tag per vertical band in the range. zone all covers the top,
					// middle and bottom copies of group colGroup.
					for(int r = tableRange.Top; r < tableRange.Bottom; r++)
					{
						colGroupData[colGroup, r].SetData(attrName, styleName, value);
					}
					break;

				case SelectMethod.col:
					// Same per-band loop for the selected column's col tags.
					for(int r = tableRange.Top; r < tableRange.Bottom; r++)
					{
						colData[col, r].SetData(attrName, styleName, value);
					}
					break;

				case SelectMethod.row:
					// One tr copy per horizontal band in the range. zone all covers the left,
					// center and right copies of the row.
					for(int c = tableRange.Left; c < tableRange.Right; c++)
					{
						rowData[c, row].SetData(attrName, styleName, value);
					}
					break;
				}
			}
			else
			{
				//----- ゾーン・列グループ・列・行はセルに付加 -----
				Rectangle cellRange = GetCellRange(zone);
				switch(method)
				{
				case SelectMethod.colGroup:
					// The group start is the sum of earlier spans. With spans {2, 3, 1}, colGroup
					// 2 gives X = 5 and Width = 1.
					cellRange.X			= 0;
					for(int i = 0; i < colGroup; i++)
					{
						cellRange.X += colSpans[i];
					}
					cellRange.Width		= colSpans[colGroup];
					break;

				case SelectMethod.col:
					// One column wide, rows limited by the zone band (all, top, middle or bottom).
					cellRange.X			= col;
					cellRange.Width		= 1;
					break;

				case SelectMethod.row:
					// One row high, columns limited by the zone band (all, left, center or right).
					cellRange.Y			= row;
					cellRange.Height	= 1;
					break;
				}
				for(int r = cellRange.Top; r < cellRange.Bottom; r++)
				{
					for(int c = cellRange.Left; c < cellRange.Right; c++)
					{
						// Cells covered by a merged span are null and are skipped; the spanning
						// cell at the top-left still receives the value.
						if(cellData[c, r] != null)
						{
							cellData[c, r].SetData(attrName, styleName, value);
						}
					}
				}
			}
		}

		/// <summary>
		/// パラメータをタグから削除します
		/// </summary>
		/// <param name="method">指定対象範囲の指定方法</param>
		/// <param name="zone">対象ゾーン（指定方法が "zone" の場合）</param>
		/// <param name="colGroup">対象列グループ（指定方法が "colGroup" の場合）</param>
		/// <param name="col">対象列（指定方法が "col" "cell" の場合）</param>
		/// <param name="row">対象行（指定方法が "row" "cell" の場合）</param>
		/// <param name="attrName">属性名</param>
		/// <param name="styleName">スタイル名</param>
		/// <param name="value">設定値</param>
		/// <param name="tocell">指定方法が "zone" "colGroup" "col" "row" の場合でも、個々のセルの td タグから削除するか</param>
		private void DeleteData(SelectMethod method, TableZone zone, int colGroup, int col, int row, string attrName, string styleName, string value, bool tocell)
		{
			// Same validation as SetData, so deleting accepts exactly the selections that setting
			// does.
			if(method == SelectMethod.colGroup || method == SelectMethod.col)
			{
				if(zone != TableZone.all && zone != TableZone.top && zone != TableZone.middle && zone != TableZone.bottom)
				{
					throw new TableCreatorException("SelectMethod.colGroup または SelectMethod.colでは TableZone " + zone.ToString() + " は指定できません");
				}
			}
			if(method == SelectMethod.row)
			{
				if(zone != TableZone.all && zone != TableZone.left && zone != TableZone.center && zone != TableZone.right)
				{
					throw new TableCreatorException("SelectMethod.row では TableZone " + zone.ToString() + " は指定できません");
				}
			}

			if(method == SelectMethod.colGroup)
			{
				if(colGroup < 0 || colGroup >= colSpans.Length)
				{
					throw new TableCreatorException("列グループ指標が範囲外です");
				}
			}
			if(method == SelectMethod.col || method == SelectMethod.cell)
			{
				if(col < 0 || col >= tableCols)
				{
					throw new TableCreatorException("列指標が範囲外です");
				}
			}
			if(method == SelectMethod.row || method == SelectMethod.cell)
			{
				if(row < 0 || row >= tableRows)
				{
					throw new TableCreatorException("行指標が範囲外です");
				}
			}

			//----- cell -----
			if(method == SelectMethod.cell)
			{
				// A nulled cell is skipped, as in SetData.
				if(cellData[col, row] != null)
				{
					cellData[col, row].DeleteData(attrName, styleName, value);
				}
				return;
			}

			Rectangle tableRange;
			// Mirrors SetData: tag level when false, each td when true. A value set at one level
			// can only be removed at that same level.
			if(tocell == false)
			{
				//----- ゾーン・列グループ・列・行はタグから削除 -----
				tableRange  = GetTableRange(zone);
				switch(method)
				{
				case SelectMethod.zone:
					for(int r = tableRange.Top; r < tableRange.Bottom; r++)
					{
						for(int c = tableRange.Left; c < tableRange.Right; c++)
						{
							zoneTableData[c, r].DeleteData(attrName, styleName, value);
						}
					}
					break;

				case SelectMethod.colGroup:
					for(int r = tableRange.Top; r < tableRange.Bottom; r++)
					{
						colGroupData[colGroup, r].DeleteData(attrName, styleName, value);
					}
					break;

				case SelectMethod.col:
					for(int r = tableRange.Top; r < tableRange.Bottom; r++)
					{
						colData[col, r].DeleteData(attrName, styleName, value);
					}
					break;

				case SelectMethod.row:
					for(int c = tableRange.Left; c < tableRange.Right; c++)
					{
						rowData[c, row].DeleteData(attrName, styleName, value);
					}
					break;
				}
			}
			else
			{
				//----- ゾーン・列グループ・列・行はセルから削除 -----
				Rectangle cellRange = GetCellRange(zone);
				// Same range narrowing as SetData, so the same arguments reach the same cells.
				switch(method)
				{
				case SelectMethod.colGroup:
					cellRange.X			= 0;
					for(int i = 0; i < colGroup; i++)
					{
						cellRange.X	+= colSpans[i];
					}
					cellRange.Width		= colSpans[colGroup];
					break;

				case SelectMethod.col:
					cellRange.X			= col;
					cellRange.Width		= 1;
					break;

				case SelectMethod.row:
					cellRange.Y			= row;
					cellRange.Height	= 1;
					break;
				}
				for(int r = cellRange.Top; r < cellRange.Bottom; r++)
				{
					for(int c = cellRange.Left; c < cellRange.Right; c++)
					{
						// Covered cells are null and skipped.
						if(cellData[c, r] != null)
						{
							cellData[c, r].DeleteData(attrName, styleName, value);
						}
					}
				}
			}
		}

		/// <summary>
		/// ゾーンに対応するテーブルデータの範囲を求める
		/// </summary>
		/// <param name="zone">対象ゾーン</param>
		/// <returns>ゾーン内のテーブルデータの位置が返ります</returns>
		private Rectangle GetTableRange(TableZone zone)
		{
			// Starts as the whole 3×3 zone grid; each switch below narrows one axis only. Unlisted
			// zones such as all leave it full.
			Rectangle ret = new Rectangle(0, 0, 3, 3);

			switch(zone)
			{
			case TableZone.left:
			case TableZone.top_left:
			case TableZone.middle_left:
			case TableZone.bottom_left:
				ret.X		= 0;
				ret.Width	= 1;
				break;

			case TableZone.center:
			case TableZone.top_center:
			case TableZone.middle_center:
			case TableZone.bottom_center:
				ret.X		= 1;
				ret.Width	= 1;
				break;

			case TableZone.right:
			case TableZone.top_right:
			case TableZone.middle_right:
			case TableZone.bottom_right:
				ret.X		= 2;
				ret.Width	= 1;
				break;
			}

			// The vertical switch is independent, so top_left narrows both axes to (0,0,1,1),
			// while "top" gives X 0, width 3 and Y 0, height 1.
			switch(zone)
			{
			case TableZone.top:
			case TableZone.top_left:
			case TableZone.top_center:
			case TableZone.top_right:
				ret.Y		= 0;
				ret.Height	= 1;
				break;

			case TableZone.middle:
			case TableZone.middle_left:
			case TableZone.middle_center:
			case TableZone.middle_right:
				ret.Y		= 1;
				ret.Height	= 1;
				break;

			case TableZone.bottom:
			case TableZone.bottom_left:
			case TableZone.bottom_center:
			case TableZone.bottom_right:
				ret.Y		= 2;
				ret.Height	= 1;
				break;
			}

			return ret;
		}

		/// <summary>
		/// ゾーンに対応するセルデータの範囲を求める
		/// </summary>
		/// <param name="zone">対象ゾーン</param>
		/// <returns>ゾーン内のセルデータの位置が返ります</returns>
		private Rectangle GetCellRange(TableZone zone)
		{
			Rectangle tableRange = GetTableRange(zone);
			// Band boundaries in cell units, indexed by the zone rectangle's edges. With 10
			// columns, leftCols 1 and rightCols 2, xs is {0, 1, 8, 10}. zone center (Left 1, Right
			// 2) gives X 1, width 7; zone all gives X 0, width 10.
			int[]	 xs = new int[4] { 0, leftCols, tableCols - rightCols, tableCols };
			int[]	 ys = new int[4] { 0, topRows, tableRows - bottomRows, tableRows };

			return new Rectangle {
				X		= xs[tableRange.Left],
				Width	= xs[tableRange.Right] - xs[tableRange.Left],
				Y		= ys[tableRange.Top],
				Height	= ys[tableRange.Bottom] - ys[tableRange.Top],
			};
		}

		/// <summary>
		/// ゾーン ID を取得します
		/// </summary>
		/// <param name="zone">対象ゾーン</param>
		/// <returns>ゾーン ID</returns>
		private string GetZoneID(TableZone zone)
		{
			// Dropping the underscore turns middle_center into "t_middlecenter", matching the zone
			// div id built in the constructor. all maps to the outer div's own id.
			return (zone == TableZone.all) ? tableID : string.Format("{0}_{1}", tableID, zone.ToString().Replace("_", ""));
		}

		//**********************************************************************
		// 以下はタグデータ操作の下請けクラスたち
		//**********************************************************************

		//----------------------------------------------------------------------
		// タグ要素項目
		//----------------------------------------------------------------------

		/// <summary>
		/// Tag属性値の要素情報クラス
		/// </summary>
		private class TagAttr
		{
			/// <summary>属性名です</summary>
			private string attrName;
			/// <summary>属性値です</summary>
			private string attrValue;

			/// <summary>
			/// プロパティ attrName の取得
			/// </summary>
			public string AttrName {
				get {
					return attrName;
				}
			}

			/// <summary>
			/// プロパティ attrValue の取得
			/// </summary>
			public string AttrValue {
				get {
					return attrValue;
				}
			}

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="attrName">属性名です</param>
			/// <param name="attrValue">属性値です</param>
			public TagAttr(string attrName, string attrValue)
			{
				this.attrName	= attrName;
				this.attrValue	= attrValue;
			}

			/// <summary>
			/// プロパティ attrName, attrValue　の取得
			/// </summary>
			/// <returns>プロパティ attrName, attrValue　を" name="value""</returns>
			public override string ToString()
			{
				// An empty value writes nothing at all, so an attribute can be hidden by setting
				// it to an empty string.
				if(attrValue == string.Empty)
				{
					return "";
				}
				else if(attrValue.Contains("\""))
				{
					// A value containing a double quote, such as the reference object, is wrapped
					// in single quotes; both branches HTML-encode the value.
					return string.Format(" {0}='{1}'", this.attrName, WebUtility.HtmlEncode(this.attrValue));
				}
				else
				{
					return string.Format(" {0}=\"{1}\"", this.attrName, WebUtility.HtmlEncode(this.attrValue));
				}
			}
		}

		/// <summary>
		/// style属性の値要素情報クラス
		/// </summary>
		private class Style
		{
			/// <summary>スタイル名です</summary>
			private string styleName;
			/// <summary>スタイル値です</summary>
			private string styleValue;

			/// <summary>
			/// プロパティ styleName の取得
			/// </summary>
			public string StyleName {
				get {
					return styleName;
				}
			}

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="styleName">スタイル名です</param>
			/// <param name="styleValue">スタイル値です</param>
			public Style(string styleName, string styleValue)
			{
				this.styleName	= styleName;
				this.styleValue	= styleValue;
			}

			/// <summary>
			/// プロパティ styleName, styleValue　の取得
			/// </summary>
			/// <returns>プロパティ styleName, styleValue　を" styleName:styleValue;"</returns>
			public override string ToString()
			{
				// Produces " name:value;" with a leading space. Several entries concatenate
				// directly, e.g. " width:10px; color:red;".
				return string.Format(" {0}:{1};", this.styleName, this.styleValue);
			}
		}

		/// <summary>
		/// スタイルシート情報クラス
		/// </summary>
		private class StyleSheet
		{
			/// <summary>セレクタです</summary>
			private string	selector;
			/// <summary>CSS要素情報です</summary>
			private Style	style;

			/// <summary>
			/// プロパティ selector の取得
			/// </summary>
			public string Selector {
				get { return selector; }
			}

			/// <summary>
			/// プロパティ StyleName の取得
			/// </summary>
			public string StyleName {
				// Taken from the wrapped Style, so AddStyleSheet and DeleteStyleSheet can match on
				// the property name.
				get { return style.StyleName; }
			}

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="selector">適用先のセレクタを指定します</param>
			/// <param name="styleName">スタイル名です</param>
			/// <param name="styleValue">スタイル値です</param>
			public StyleSheet(string selector, string styleName, string styleValue)
			{
				this.selector	= selector;
				this.style		= new Style(styleName, styleValue);
			}

			/// <summary>
			/// プロパティ selector, styleName, styleValue　の取得
			/// </summary>
			/// <returns>"selector {  styleName:styleValue; }"</returns>
			public override string ToString()
			{
				// The Style text already starts with a space, so "#t col" width 100px becomes "#t
				// col {  width:100px; }".
				return selector + " { " + style.ToString() + " }";
			}
		}

		//----------------------------------------------------------------------
		// タグクラス
		//----------------------------------------------------------------------
		private class TagData
		{
			/// <summary>HTML タグ名です</summary>
			private string				tagName;
			/// <summary>HTML タグ ID名です</summary>
			private string				tagID;
			/// <summary>HTML 属性リストです</summary>
			private List<TagAttr>		tagAttrs;
			/// <summary>HTML スタイルリストです</summary>
			private List<Style>			styles;
			/// <summary>表示文字列です</summary>
			private string				text;

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="tagName">HTML タグ名です</param>
			/// <param name="tagID">HTML タグ ID名です</param>
			public TagData(string tagName, string tagID)
			{
				//----- 引数値を格納 -----
				this.tagName	= tagName;
				// The id is fixed at creation; GetStartTag always writes it first.
				this.tagID		= tagID;

				//----- HTML 属性リストを作成 -----
				tagAttrs		= new List<TagAttr>();

				//----- HTML スタイルリストを作成 -----
				styles			= new List<Style>();

				//----- 表示文字列を空 -----
				this.text		= "";
			}

			/// <summary>
			/// HTML 情報要素を作成します
			/// </summary>
			/// <param name="attrName">属性名です</param>
			/// <param name="styleName">スタイル名です</param>
			/// <param name="value">設定値です</param>
			public void SetData(string attrName, string styleName, string value)
			{
				//----- 属性名が指定されていない場合は表示要素 value を指定 -----
				if(attrName == null || attrName == string.Empty)
				{
					// An empty attribute name means the value is the element's text, replacing any
					// earlier text.
					text = value;
					return;
				}

				//----- 属性名を小文字に変換 -----
				attrName = attrName.ToLower();

				//---------- スタイル ----------
				if(attrName == "style")
				{
					//----- 属性名 style の時にはスタイル名が設定されていない場合は例外 -----
					if(styleName == null)
					{
						// The style attribute is stored as separate properties, so a property name
						// is required.
						throw new TableCreatorException("スタイル名が指定されていません");
					}

					//----- スタイルを作成、スタイル名とスタイル値を小文字、スタイル値 _ を - に変換 -----
					Style style = new Style(styleName.ToLower(), value.ToLower().Replace('_', '-'));
					
					//----- 既に存在するかチェック、存在する場合は値を上書き、ない場合はスタイルを付加 -----
					for(int i = 0; i < styles.Count; i++)
					{
						// Name and value are lowercased and underscores become hyphens before
						// matching. A property already present is replaced at its position, so
						// each property appears once in its first-set order.
						if(styles[i].StyleName == style.StyleName)
						{
							styles[i] = style;
							return;
						}
					}
					styles.Add(style);

				//---------- 属性 ----------
				}
				else
				{
					//----- 属性を作成 -----
					TagAttr attr = new TagAttr(attrName, value);
					
					//----- 既に存在するかチェック、存在する場合は値を上書き、ない場合は属性を付加 -----
					for(int i = 0; i < tagAttrs.Count; i++)
					{
						if(tagAttrs[i].AttrName == attr.AttrName)
						{
							// class is the one attribute that accumulates: existing "a" plus value
							// "b" becomes "a b". Other attributes are overwritten.
							if(attrName == "class")
							{
								//----- class 属性で属性値が既にある場合は、空白区切りで属性値を結合 -----
								attr = new TagAttr(attrName, tagAttrs[i].AttrValue + " " + value);
							}
							tagAttrs[i] = attr;
							return;
						}
					}
					// New attributes are appended; GetStartTag writes them in this order.
					tagAttrs.Add(attr);
				}
			}

			/// <summary>
			/// HTML 情報要素を削除します
			/// </summary>
			/// <param name="attrName">属性名です</param>
			/// <param name="styleName">スタイル名です</param>
			/// <param name="value">設定値です</param>
			public void DeleteData(string attrName, string styleName, string value)
			{
				//---------- スタイル ----------
				if(attrName == "style")
				{
					//----- 属性名 style の時にはスタイル名が設定されていない場合は例外 -----
					if(styleName == null)
					{
						// Removing a style property needs its name.
						throw new TableCreatorException("スタイル名が指定されていません");
					}

					//----- スタイルを作成、スタイル名とスタイル値を小文字、スタイル値 _ を - に変換 -----
					Style style = new Style(styleName.ToLower(), value.ToLower().Replace('_', '-'));
					
					//----- 既に存在するかチェックして削除 -----
					foreach(Style style2 in styles)
					{
						// Matching is on the lowercased property name only; the value passed in
						// plays no part. Return right after Remove so the foreach does not
						// continue over the changed list.
						if(style2.StyleName == style.StyleName)
						{
							styles.Remove(style2);
							return;
						}
					}
					// An absent property is not an error.
					return;

				//---------- 属性 ----------
				}
				else
				{
					//----- 属性を作成 -----
					TagAttr attr = new TagAttr(attrName, value);
					
					//----- 既に存在するかチェックして削除 -----
					for(int i = 0; i < tagAttrs.Count; i++)
					{
						// The name is compared as passed, while SetData stores names lowercased.
						if(tagAttrs[i].AttrName == attr.AttrName)
						{
							if(attrName == "class")
							{
								//----- class 属性の場合は、クラス値を削除して空にならなければクラス属性値を入れ替え -----
								attr = new TagAttr(attrName, tagAttrs[i].AttrValue.Replace(value, ""));
								// The remaining class text is kept if it has any non-space
								// character; otherwise the loop falls through to remove the whole
								// attribute.
								if(attr.AttrValue.Trim() != "")
								{
									tagAttrs[i] = attr;
									return;
								}
							}
							// Non-class attributes, and class attributes that become blank, are
							// removed outright.
							tagAttrs.RemoveAt(i);
							return;
						}
					}
				}
			}

			/// <summary>
			/// HTML 開始タグ要素情報を作成します
			/// </summary>
			/// <returns>HTML 開始タグ要素が返ります</returns>
			public string GetStartTag()
			{
				//----- 開始タグ HTML 要素情報を作成、id を指定 -----
				string		ret;
				// The tag opens with its id, then the attributes in insertion order, then one
				// style attribute built from all properties; col tags self-close. A td with
				// colspan 2 and centered text gives <td id="t_R1C1" colspan="2" style="
				// text-align:center;" >.
				ret	 = string.Format("<{0} id=\"{1}\"", tagName, tagID);

				//----- HTML 属性リストがあったら追加作成 -----
				foreach(TagAttr attr in tagAttrs)
				{
					ret	+= attr.ToString();
				}

				//----- HTML スタイルがあったら追加作成 -----
				if(styles.Count > 0)
				{
					string styleText = "";
					foreach(Style style in styles)
					{
						styleText += style.ToString();
					}
					// The style attribute is written only when at least one property exists, and
					// its joined text is HTML-encoded.
					ret += " style=\"" + WebUtility.HtmlEncode(styleText) + "\"";
				}

				//----- col タグの場合は閉じて終了 -----
				ret += (tagName == "col") ? " />" : " >";

				return ret;
			}

			/// <summary>
			/// HTML 閉じタグ情報を作成します
			/// </summary>
			/// <returns>HTML 閉じタグが返ります</returns>
			public string GetEndTag()
			{
				return string.Format("</{0}>", tagName);
			}

			/// <summary>
			/// プロパティ text の取得
			/// </summary>
			public string Text {
				get { return text; }
			}
		}

		//----------------------------------------------------------------------
		// 画像
		//----------------------------------------------------------------------
		private class Image
		{
			/// <summary>所属ゾーンのインデックス（0:左上 1:上 2:右上 3:左 4:真ん中 5:右 6:左下 7:下 8:右下、固定要素=-1）です</summary>
			private int zoneIndex;
			/// <summary>対象列です</summary>
			private int col;
			/// <summary>対象行です</summary>
			private int row;
			/// <summary>画像 x 位置 (px) です</summary>
			private int x;
			/// <summary>画像 y 位置 (px) です</summary>
			private int y;
			/// <summary>画像幅 (px) です</summary>
			private string width;
			/// <summary>画像高 (px) です</summary>
			private string height;
			/// <summary>画像 URL です</summary>
			private string url;
			/// <summary>代替テキストです</summary>
			private string alt;

			/// <summary>
			/// プロパティ zoneIndex の取得
			/// </summary>
			public int ZoneIndex {
				get { return zoneIndex; }
			}

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="zoneIndex">所属ゾーンのインデックスです</param>
			/// <param name="col">対象列です</param>
			/// <param name="row">対象行です</param>
			/// <param name="x">画像 x 位置 (px) です</param>
			/// <param name="y">画像 y 位置 (px) です</param>
			/// <param name="width">画像幅 (px) です</param>
			/// <param name="height">画像高 (px) です</param>
			/// <param name="url">画像 URL です</param>
			/// <param name="alt">代替テキストです</param>
			public Image(int zoneIndex, int col, int row, int x, int y, string width, string height, string url, string alt)
			{
				// zoneIndex -1 marks an image placed against the whole table; 0 to 8 match the
				// zone order GetHTML uses.
				this.zoneIndex	= zoneIndex;
				this.col		= col;
				this.row		= row;
				this.x			= x;
				this.y			= y;
				this.width		= width;
				this.height		= height;
				this.url		= url;
				this.alt		= alt;
			}

			/// <summary>
			/// img タグ要素情報を作成します
			/// </summary>
			/// <returns>img タグ要素が返ります</returns>
			public string GetTag()
			{
				// A table-level image is placed directly by pixel left/top, relative to the outer
				// div.
				if(zoneIndex == -1)
				{
					return string.Format("<img src='{0}' alt='{1}' width='{2}' height='{3}' style='position:absolute; left:{4}px; top:{5}px' />", WebUtility.HtmlEncode(url), WebUtility.HtmlEncode(alt), WebUtility.HtmlEncode(width), WebUtility.HtmlEncode(height), x, y);
				}
				else
				{
					// A zone image gets no coordinates in its style. data-adv-position carries its
					// 1-based column and row plus pixel offsets: col 0, row 2, x 5, y 10 gives
					// "1,3,5,10".
					return string.Format("<img src='{0}' alt='{1}' width='{2}' height='{3}' data-adv-position='{4},{5},{6},{7}' style='position:absolute;' />", WebUtility.HtmlEncode(url), WebUtility.HtmlEncode(alt), WebUtility.HtmlEncode(width), WebUtility.HtmlEncode(height), col + 1, row + 1, x, y);
				}
			}
		}
	}
}
