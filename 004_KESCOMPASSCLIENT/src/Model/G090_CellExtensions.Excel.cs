/*
 * Extension methods for writing analysis sheets. Cell-attribute dictionaries keyed by Pair collect
 * values through AddPair and SetValueFromPtr, and Write puts them on the sheet. SetValue,
 * UnionValues and GetValues keep named values for each workbook. Update saves and closes the book,
 * then opens the saved file.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using JalvoRia.ExcelCreator.Xlsx;
using BRATEFEN.Utility;
using Newtonsoft.Json;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 分析書のセル属性をエクセルへ書込む拡張メソッド
    /// </summary>
    public static partial class G090_CellExtensions
    {
        /// <summary>
        /// 見出しとして残す行数(データはこの次の行から)
        /// </summary>
        public const int RaReservedRows = 3;

        /// <summary>
        /// ブックごとに名前で置いた値
        /// </summary>
        private static readonly ConditionalWeakTable<XlsxCreator, Dictionary<string, object>> namedValues =
            new ConditionalWeakTable<XlsxCreator, Dictionary<string, object>>();

        /// <summary>
        /// セル属性をすべて写す
        /// </summary>
        /// <param name="attrs">写し先</param>
        /// <param name="source">写し元</param>
        public static void AddPair(this Dictionary<Pair, Attr> attrs, Dictionary<Pair, Attr> source)
        {
            foreach (var pair in source)
            {
                // Later entries overwrite existing keys, so the source wins on duplicates.
                attrs[pair.Key] = pair.Value;
            }
        }

        /// <summary>
        /// 値の未設定なセル属性のうち、左の列から順に値と書込む行を設定する
        /// </summary>
        /// <param name="attrs">セル属性</param>
        /// <param name="row">書込む行</param>
        /// <param name="value">値</param>
        public static void SetValueFromPtr(this Dictionary<Pair, Attr> attrs, int row, object value)
        {
            // ValueRow 0 marks an unfilled cell, and the leftmost one takes the value: with free
            // cells in columns 5 and 2, column 2 is filled first. When every cell is filled, the
            // value is dropped.
            var keys = attrs.Keys.Where(k => attrs[k].ValueRow == 0).OrderBy(k => k.Col).ToList();
            if (keys.Count == 0)
            {
                return;
            }
            var attr = attrs[keys[0]];
            attr.Value = value;
            attr.ValueRow = row;
            // The changed attr is stored back, so the change holds even if Attr is a value type.
            attrs[keys[0]] = attr;
        }

        /// <summary>
        /// 値の設定されたセル属性をその行・列へ書込む
        /// </summary>
        /// <param name="excel">エクセル</param>
        /// <param name="attrs">セル属性</param>
        public static void Write(this XlsxCreator excel, Dictionary<Pair, Attr> attrs)
        {
            foreach (var pair in attrs.Where(p => p.Value.ValueRow > 0))
            {
                // ValueRow is 1-based and the sheet row is 0-based, so ValueRow 4 writes to row
                // index 3.
                excel.Pos(pair.Key.Col, pair.Value.ValueRow - 1).Value = pair.Value.Value;
            }
        }

        /// <summary>
        /// 名前で値を置く
        /// </summary>
        public static void SetValue(this XlsxCreator excel, string name, object value)
        {
            // Values are tied to the workbook object and go away with it; the first call creates
            // an empty dictionary, and GetValues then returns "{}" until something is set.
            namedValues.GetOrCreateValue(excel)[name] = value;
        }

        /// <summary>
        /// 名前で置いた値をまとめて返す(JSON)
        /// </summary>
        public static string GetValues(this XlsxCreator excel)
        {
            return JsonConvert.SerializeObject(namedValues.GetOrCreateValue(excel));
        }

        /// <summary>
        /// 貼付に失敗した情報を値に加える
        /// </summary>
        public static void UnionValues<T>(this XlsxCreator excel, IEnumerable<T> values)
        {
            // The key is the element type's name, so a second call with the same T replaces the
            // first list.
            namedValues.GetOrCreateValue(excel)[typeof(T).Name] = values.ToList();
        }

        /// <summary>
        /// ブックを保存して閉じ、編集できるように開く
        /// </summary>
        public static void Update(this XlsxCreator excel)
        {
            // The file name is read before CloseBook(true) saves and closes the book; the shell
            // then opens the saved file.
            string fileName = excel.FileName;
            excel.CloseBook(true);
            Process.Start(fileName);
        }

        /// <summary>
        /// 応答の中身を取り出す
        /// </summary>
        public static T GetRefObject<T>(this HttpResponseMessage response)
        {
            return ServiceUtility.GetResponseObject<T>(response);
        }
    }
}
