/*
 * Reads SpreadGrid cells by their cell type. Checkbox cells give their caption and checked state,
 * while text and number cells give decimals. The predicates IsTextCell and IsCheckBoxCell decide
 * which cells the extractors and finders accept. The params methods take a row of cells, usually
 * label first, and pick the value cell from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GrapeCity.Windows.SpreadGrid;


namespace K_ESCOMPASS_CLIENT.Utility
{
	/// <summary>
	/// 特定のセルからデータを抜き出すためのユーティリティクラス
	/// </summary>
    public static class SpreadGridCellUtils
    {
		/// <summary>
		/// チェックボックスのセルを文字列に変換する
		/// </summary>
		/// <param name="aCell"></param>
		/// <returns></returns>
        public static string ExtractCheckBoxCellAsText(Cell aCell)
		{
			var cb_cel_type = aCell.CellType as CheckBoxCellType;
			// A cell that is not a checkbox gives null, as does a checkbox with no caption
			// content.
			if (cb_cel_type == null) return null;
			if (cb_cel_type.Content == null) return null;
			return cb_cel_type.Content.ToString();
		}

		/// <summary>
		/// 数値のセルをdecimalに変換する
		/// </summary>
		/// <param name="aCell"></param>
		/// <returns></returns>
		public static decimal? ExtractDecimalFromTextCell(Cell aCell)
		{
			// Only text and number cells are parsed. Every other type gives null, even if its
			// value looks numeric.
			if (aCell.CellType is NumberCellType || aCell.CellType is TextCellType)
			{
				if (aCell.Value == null) return null;

				decimal d = 0;
				string d0 = aCell.Value.ToString();
				// The value is parsed through its string form, so a stored 3 or "3" both give 3.
				// Unparsable text such as "abc" gives null.
				if (decimal.TryParse(d0, out d))
				{
					return d;
				}
			}
			return null;
		}

		/// <summary>
		/// チェックボックスのセルを名前&アイテムの組に変換する
		/// </summary>
		/// <param name="aCell"></param>
		/// <returns></returns>
		public static KeyValuePair<string, bool?> ExtractPairFromCheckBoxCell(Cell aCell)
		{
			var cb_cel_type = aCell.CellType as CheckBoxCellType;
			// On either failure the result is the default pair, with a null key and a null value.
			if (cb_cel_type == null) return default(KeyValuePair<string, bool?>);
			if (cb_cel_type.Content == null) return default(KeyValuePair<string, bool?>);
			// A value that is not a bool gives a null checked state.
			return new KeyValuePair<string, bool?>(cb_cel_type.Content.ToString(), aCell.Value as bool?);
		}

		/// <summary>
		/// セルがチェックボックスかどうか判定する
		/// </summary>
		/// <param name="aCell"></param>
		/// <returns></returns>
		public static bool IsCheckBoxCell(Cell aCell)
		{
			return aCell.CellType is CheckBoxCellType;
		}

		/// <summary>
		/// セルが空かどうかを判定する
		/// </summary>
		/// <param name="aCell"></param>
		/// <returns></returns>
		public static bool IsEmpty(Cell aCell)
		{
			// A cell counts as empty only when its value, type and text are all null.
			return aCell.Value == null && aCell.CellType == null && aCell.Text == null;
		}

		/// <summary>
		/// セルがラベルかどうかを判定する
		/// </summary>
		/// <param name="aCell"></param>
		/// <returns></returns>
		public static bool IsLabelCell(Cell aCell)
		{
			// A label is a cell with no type but with non-empty text.
			return aCell.CellType == null && !string.IsNullOrEmpty(aCell.Text);
		}

		/// <summary>
		/// セルがテキストセルかどうかを判定する
		/// </summary>
		/// <param name="aCell"></param>
		/// <returns></returns>
		public static bool IsTextCell(Cell aCell)
		{
			return aCell.CellType is TextCellType || aCell.CellType is NumberCellType;
		}


		/// <summary>
		/// テキストセルであるもののうち、最初に見つかるものを探す
		/// </summary>
		/// <param name="cells"></param>
		/// <returns></returns>
		public static Cell FindTextCell(params Cell[] cells)
		{
			// Cells typed as text or number take priority over every other cell.
			var target = cells.FirstOrDefault(cell => IsTextCell(cell));
			if (target == null)
			{
				decimal unused = 0;
				// As a fallback, the first cell whose displayed text parses as a decimal is
				// returned. If none does, the result is null.
				return cells.FirstOrDefault(cell => decimal.TryParse(cell.Text, out unused));
			}
			else
			{
				return target;
			}
		}

		/// <summary>
		/// データラベルとラベルデータを抜き取る
		/// </summary>
		/// <param name="cells"></param>
		/// <returns></returns>
		public static KeyValuePair<string, decimal?> ExtractTextCellAsLabelTextAndValue(params Cell[] cells)
		{
			var label_cell = cells.FirstOrDefault();
			// An empty array gives a pair with a null label and a null value.
			if (label_cell == null) return new KeyValuePair<string, decimal?>(null, null);

			// If the first cell is itself a text or number cell, it is also chosen as the value
			// cell.
			var numeric_cell = cells.FirstOrDefault(cell => IsTextCell(cell));
			if (numeric_cell == null || numeric_cell.Value == null) return new KeyValuePair<string, decimal?>(label_cell.Text, null);

			decimal v = 0;
			var s = numeric_cell.Value.ToString();
			// For example, a label "Area" followed by a number cell holding 12.5 gives ("Area",
			// 12.5), while holding "x" gives ("Area", null).
			if (decimal.TryParse(s, out v))	 
			{
				return new KeyValuePair<string, decimal?>(label_cell.Text, v);
			}
			else
			{
				return new KeyValuePair<string, decimal?>(label_cell.Text, null);
			}
		}

		/// <summary>
		/// チェッボックスからチェックマップを作成する
		/// </summary>
		/// <param name="cells"></param>
		/// <returns></returns>
		public static IDictionary<string, bool> ExtractCheckBoxCellAsCheckedValueMap(params Cell[] cells)
		{
			// Unchecked cells with a null value are skipped. The key is the caption, and
			// Convert.ToBoolean turns the value into the flag. A repeated or null caption makes
			// ToDictionary throw.
			return cells
				.Where(cell => cell.Value != null && cell.CellType is CheckBoxCellType)
				.Select(cell => Tuple.Create(SpreadGridCellUtils.ExtractCheckBoxCellAsText(cell), cell.Value))
				.ToDictionary(t => t.Item1, t => Convert.ToBoolean(t.Item2));
		}
    }
}
