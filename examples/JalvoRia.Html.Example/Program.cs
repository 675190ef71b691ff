/*
 * Builds one HTML table with TableCreator, fills a header row, three data rows and a total row,
 * then styles it and prints the HTML. A final SetFont call with an empty size is wrapped in a try
 * block, and any TableCreatorException it raises is printed. The program exits with 0 either way.
 */
using System;
using JalvoRia.Html;

namespace JalvoRia.Html.Example
{
	/// <summary>
	/// HTML テーブル作成の例: 固定ゾーン付きの 4 列 5 行のテーブルを作り HTML を出力します
	/// </summary>
	internal static class Program
	{
		private static int Main()
		{
			// 左 1 列・上 1 行・下 1 行を固定
			TableCreator table = new TableCreator("estimate", 4, 5, 1, 0, 1, 1);

			// Header texts go in row 0; the last two numbers in each call are the column and then
			// the row.
			table.SetCellValue(SelectMethod.cell, TableZone.all, 0, 0, 0, "No.");
			table.SetCellValue(SelectMethod.cell, TableZone.all, 0, 1, 0, "Item");
			table.SetCellValue(SelectMethod.cell, TableZone.all, 0, 2, 0, "Qty");
			table.SetCellValue(SelectMethod.cell, TableZone.all, 0, 3, 0, "Amount");
			// Rows 1 to 3 hold data. The amounts are r * 1500, that is 1500, 3000 and 4500.
			for(int r = 1; r < 4; r++)
			{
				table.SetCellValue(SelectMethod.cell, TableZone.all, 0, 0, r, r.ToString());
				table.SetCellValue(SelectMethod.cell, TableZone.all, 0, 1, r, "Concrete " + r);
				table.SetCellValue(SelectMethod.cell, TableZone.all, 0, 2, r, (r * 10).ToString());
				table.SetCellValue(SelectMethod.cell, TableZone.all, 0, 3, r, (r * 1500).ToString());
			}
			// The first two arguments match the column and row of the "Total" cell written next;
			// column 3 of that row is filled with the amount.
			table.ConbineCell(1, 4, 2, 1);
			table.SetCellValue(SelectMethod.cell, TableZone.all, 0, 1, 4, "Total");
			// The total is literal text, 1500 + 3000 + 4500 = 9000, and is not computed from the
			// cells.
			table.SetCellValue(SelectMethod.cell, TableZone.all, 0, 3, 4, "9000");

			table.SetFont(SelectMethod.row, TableZone.all, 0, 0, 0, FontStyle.normal, null, FontWeight.bold, "12px", null, "MS Gothic");
			table.SetTextAlign(SelectMethod.col, TableZone.middle, 0, 3, 0, TextAlign.right);
			table.SetValueType(SelectMethod.col, TableZone.middle, 0, 3, 0, ValueType.number);
			table.SetBorder(SelectMethod.zone, TableZone.top_center, 0, 0, 0, "1px", "#000000", BorderStyle.solid);
			table.SetBackGroundColor(SelectMethod.zone, TableZone.bottom, 0, 0, 0, "#EEEEEE");
			table.AddImage(3, 4, 2, 2, "16px", "16px", "check.png", "checked");
			// Repeats the same literal total as the last row.
			table.AddReferenceVariable("total", "9000");
			table.AddStyleSheet("#estimate .total", "font-weight", "bold");

			Console.Write(table.GetHTML(400, 200, false, true, 0));

			try
			{
				// Unlike the first SetFont call, this one passes an empty font size.
				table.SetFont(SelectMethod.cell, TableZone.all, 0, 0, 0, null, null, null, "", null, "MS Gothic");
			}
			catch(TableCreatorException ex)
			{
				Console.WriteLine("TableCreatorException: " + ex.Message);
			}
			// The exit code does not depend on whether the exception was caught.
			return 0;
		}
	}
}
