/*
 * Moves data-object values between shapes by reflection: into another object's matching
 * properties, into a UTF-8 XML file written as a List<T>, or into a DataTable with one column per
 * readable property. All three work from public instance properties and skip indexers. A null
 * input becomes nothing copied, an empty list or an empty table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;

namespace SYMETEC_COMMON_LIB.Utility
{
    /// <summary>
    /// データオブジェクト操作ユーティリティ
    /// </summary>
    public static class DataObjectUtility
    {
        /// <summary>
        /// コピー元の公開プロパティの値を、同じ名前で型の合うコピー先のプロパティへ写します。
        /// </summary>
        /// <param name="source">コピー元</param>
        /// <param name="destination">コピー先</param>
        public static void CopyDataObject(object source, object destination)
        {
            if (source == null || destination == null)
            {
                return;
            }

            // Destination properties are indexed by name once, keeping only settable, non-indexed
            // ones, so read-only targets are never written.
            var destProps = destination.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanWrite && p.GetIndexParameters().Length == 0)
                .ToDictionary(p => p.Name);

            foreach (var srcProp in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!srcProp.CanRead || srcProp.GetIndexParameters().Length != 0)
                {
                    continue;
                }

                PropertyInfo destProp;
                // A match needs the same name and an assignable type: int copies into int?, but
                // int? into int, or long into int, is skipped.
                if (!destProps.TryGetValue(srcProp.Name, out destProp)
                    || !destProp.PropertyType.IsAssignableFrom(srcProp.PropertyType))
                {
                    continue;
                }

                // The value is assigned as is, so a list or object property ends up shared by both
                // objects rather than cloned.
                destProp.SetValue(destination, srcProp.GetValue(source, null), null);
            }
        }

        /// <summary>
        /// 一覧を「フォルダ\名前.xml」へ XML (UTF-8) で保存します。読み込み側は List&lt;T&gt; として読み込みます。
        /// </summary>
        /// <typeparam name="T">要素の型</typeparam>
        /// <param name="directory">保存先フォルダ（無ければ作成します）</param>
        /// <param name="name">拡張子を除いたファイル名</param>
        /// <param name="items">保存する一覧</param>
        public static void SaveXmlFile<T>(string directory, string name, IEnumerable<T> items)
        {
            // Creates the folder and any missing parent folders; a folder that already exists is
            // left as it is.
            Directory.CreateDirectory(directory);
            var list = items == null ? new List<T>() : items.ToList();
            // Writing as List<T> fixes the root element, so a reader must also deserialize as
            // List<T>.
            var serializer = new XmlSerializer(typeof(List<T>));
            // Passing false for append overwrites an existing file, and UTF8Encoding(false) writes
            // no byte order mark.
            using (var writer = new StreamWriter(Path.Combine(directory, name + ".xml"), false, new UTF8Encoding(false)))
            {
                serializer.Serialize(writer, list);
            }
        }

        /// <summary>
        /// 一覧から、公開プロパティを列とする DataTable を作成します（テーブル名は要素の型名、null は DBNull）。
        /// </summary>
        /// <typeparam name="T">要素の型</typeparam>
        /// <param name="items">変換する一覧</param>
        /// <returns>作成した DataTable</returns>
        public static DataTable List2DataTable<T>(IEnumerable<T> items)
        {
            var table = new DataTable(typeof(T).Name);
            var props = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                .ToArray();

            foreach (var prop in props)
            {
                // DataColumn does not accept Nullable<>, so an int? property becomes an int column
                // whose nulls are stored as DBNull.
                var columnType = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                table.Columns.Add(prop.Name, columnType).AllowDBNull = true;
            }

            if (items == null)
            {
                // A null list still returns a table with every column and no rows.
                return table;
            }

            foreach (var item in items)
            {
                var row = table.NewRow();
                foreach (var prop in props)
                {
                    // Values are read through the properties of T, so members that only a derived
                    // element adds are not exported.
                    row[prop.Name] = prop.GetValue(item, null) ?? DBNull.Value;
                }
                table.Rows.Add(row);
            }

            return table;
        }
    }
}
