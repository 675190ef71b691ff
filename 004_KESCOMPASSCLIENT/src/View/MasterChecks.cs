/*
 * Holds static helpers for master screens: a required-value check driven by the grid's column
 * headers, a comparison of a grid's shown rows with a list to save, and the current time. The
 * required check collects binding paths from columns whose header ends in the required mark. It
 * then counts the rows that have an empty value at any of those paths and throws a
 * BusinessException carrying that count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// マスタの必須入力チェック
    /// </summary>
    public static class kHissuNyuryokuCheck
    {
        /// <summary>
        /// 見出しに必須の印がある列の値が空の行を数え、あれば止める
        /// </summary>
        /// <param name="rows">マスタの行</param>
        /// <param name="spread">マスタのスプレッド</param>
        public static void inputCheckMsterTree(List<object> rows, GcSpreadGrid spread)
        {
            List<string> paths = new List<string>();
            for (int column = 0; column < spread.ColumnCount; column++)
            {
                string header = Convert.ToString(spread.Columns[column].Header);
                // Only columns bound through a BindingDataField with a path take part; other
                // columns are ignored even when their header carries the mark.
                if (header != null && header.EndsWith(MstDisplay.TXT_REQUIRED_ITEM) && spread.Columns[column].DataField is BindingDataField field && field.Binding?.Path != null)
                {
                    paths.Add(field.Binding.Path.Path);
                }
            }
            // Each path is read as a single top-level property name, so a dotted path or a missing
            // property gives null and counts as empty. Example: with paths A and B, the rows
            // {A="x", B=""} and {A="y", B="z"} give a count of 1.
            int count = rows.Count(row => paths.Any(path => string.IsNullOrEmpty(Convert.ToString(row.GetType().GetProperty(path)?.GetValue(row)))));
            if (count > 0)
            {
                throw new BusinessException("MSG-0062", new string[] { count.ToString() });
            }
        }
    }

    /// <summary>
    /// マスタの排他チェック
    /// </summary>
    public static class kExclusiveCheck
    {
        /// <summary>
        /// スプレッドが表示している行
        /// </summary>
        public static IEnumerable<object> getMstItem(GcSpreadGrid spread)
        {
            // A null or non-enumerable ItemsSource gives an empty list; ToList takes a snapshot of
            // the rows at this moment.
            return (spread.ItemsSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
        }

        /// <summary>
        /// 表示している行に保存する行に無いもの（別の編集の行）があれば true
        /// </summary>
        public static bool exclusiveCheck(IEnumerable<object> shownItems, IEnumerable editList)
        {
            List<object> edit = editList.Cast<object>().ToList();
            // Contains uses each item's Equals, which for classes without an override is reference
            // identity. Example: shown rows [a, b] with edit list [a] gives true.
            return shownItems.Any(item => !edit.Contains(item));
        }
    }

    /// <summary>
    /// 日時
    /// </summary>
    public static class kDatetime
    {
        /// <summary>
        /// 現在日時
        /// </summary>
        public static DateTime getSysDate()
        {
            // Local time of this machine, not UTC.
            return DateTime.Now;
        }
    }
}
