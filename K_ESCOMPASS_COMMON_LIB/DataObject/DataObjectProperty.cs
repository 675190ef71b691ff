/*
 * Reads and writes object properties through dotted binding paths using reflection, with no
 * caching between calls. Each path segment is a property name, optionally followed by one
 * bracketed key. Split separates the name from the key, GetPart reads one segment, and FindIndexer
 * plus ChangeType turn the key text into an indexer argument. SetValue walks every segment but the
 * last with GetPart, then assigns the last one and returns its previous value. The copy helpers
 * and IsBlank apply the same reflection to whole objects, and ChangeType is the shared conversion
 * used for every value written.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;

namespace K_ESCOMPASS_COMMON_LIB.DataObject
{
    /// <summary>
    /// データオブジェクトのプロパティをバインディングパス（例: MeisaiKihon.HINMEI_NM, MeisaiName[2].Value）で読み書きします。
    /// </summary>
    internal static class DataObjectProperty
    {
        /// <summary>
        /// パスの示すプロパティに値を設定し、設定前の値を返します。
        /// </summary>
        /// <param name="target">起点のオブジェクト</param>
        /// <param name="path">バインディングパス</param>
        /// <param name="value">設定する値（プロパティの型に変換します）</param>
        /// <returns>設定前の値。パスの途中が null の時は null</returns>
        public static object SetValue(object target, string path, object value)
        {
            string[] parts = path.Split('.');
            object owner = target;
            // The walk stops as soon as an intermediate value is null, so a path like A.B.C with a
            // null B sets nothing and returns null. A caller cannot tell this apart from a
            // property whose old value was null.
            for (int i = 0; i < parts.Length - 1 && owner != null; i++)
            {
                owner = GetPart(owner, parts[i]);
            }
            if (owner == null)
            {
                return null;
            }

            string name;
            string index;
            Split(parts[parts.Length - 1], out name, out index);
            // With an indexed last segment, the collection itself is read and only its element is
            // replaced through the indexer. The collection property is never reassigned.
            if (index != null)
            {
                object collection = GetPart(owner, name);
                PropertyInfo indexer = FindIndexer(collection);
                // The key text is converted to the indexer's parameter type. For example,
                // "MeisaiName[2]" on a list gives the int 2.
                object key = ChangeType(index, indexer.GetIndexParameters()[0].ParameterType);
                object before = indexer.GetValue(collection, new[] { key });
                indexer.SetValue(collection, ChangeType(value, indexer.PropertyType), new[] { key });
                return before;
            }

            PropertyInfo property = owner.GetType().GetProperty(name);
            if (property == null)
            {
                throw new ArgumentException(string.Format("'{0}' has no property '{1}'", owner.GetType().Name, name), "path");
            }
            object old = property.GetValue(owner, null);
            // For example, "" written to an int? property stores null, "" written to an int stores
            // 0, and "12" written to an int stores 12.
            property.SetValue(owner, ChangeType(value, property.PropertyType), null);
            return old;
        }

        /// <summary>
        /// パスの示すプロパティの値を返します。パスの途中が null の時は null です。
        /// </summary>
        public static object GetValue(object target, string path)
        {
            object current = target;
            foreach (string part in path.Split('.'))
            {
                if (current == null)
                {
                    return null;
                }
                current = GetPart(current, part);
            }
            return current;
        }

        /// <summary>
        /// Reads one segment. An unknown name throws ArgumentException instead of returning null. A
        /// missing dictionary key yields null, but an out-of-range list index still throws from the
        /// list's own indexer.
        /// </summary>
        private static object GetPart(object owner, string part)
        {
            string name;
            string index;
            Split(part, out name, out index);
            PropertyInfo property = owner.GetType().GetProperty(name);
            if (property == null)
            {
                throw new ArgumentException(string.Format("'{0}' has no property '{1}'", owner.GetType().Name, name), "path");
            }
            object value = property.GetValue(owner, null);
            // Without a key, or when the collection itself is null, the property value is returned
            // unchanged.
            if (index == null || value == null)
            {
                return value;
            }
            PropertyInfo indexer = FindIndexer(value);
            object key = ChangeType(index, indexer.GetIndexParameters()[0].ParameterType);
            if (value is IDictionary dictionary && !dictionary.Contains(key))
            {
                return null;
            }
            return indexer.GetValue(value, new[] { key });
        }

        /// <summary>
        /// Example: "MeisaiName[2]" gives name "MeisaiName" and index "2", while "HINMEI_NM" gives
        /// index null. Only the first bracket pair is read, and any text after ']' is ignored. A
        /// '[' without a matching ']' makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        private static void Split(string part, out string name, out string index)
        {
            int open = part.IndexOf('[');
            if (open < 0)
            {
                name = part;
                index = null;
                return;
            }
            name = part.Substring(0, open);
            index = part.Substring(open + 1, part.IndexOf(']', open) - open - 1);
        }

        /// <summary>
        /// Takes the first public property with exactly one index parameter in the order that
        /// reflection reports them. A type without one makes the path fail with ArgumentException.
        /// </summary>
        private static PropertyInfo FindIndexer(object collection)
        {
            foreach (PropertyInfo p in collection.GetType().GetProperties())
            {
                if (p.GetIndexParameters().Length == 1)
                {
                    return p;
                }
            }
            throw new ArgumentException(collection.GetType().Name + " has no indexer", "path");
        }

        /// <summary>
        /// 読み書きできる同名・同型のプロパティの値をコピー元からコピー先へ写し、コピー先を返します。
        /// </summary>
        public static T CopyProperties<T>(object source, T target)
        {
            // Copies by reference, so a reference-typed value ends up shared by source and target.
            // Public properties inherited from base types are included. A same-named property
            // whose type is not assignable, such as a string into an int?, is skipped without
            // error.
            foreach (PropertyInfo from in source.GetType().GetProperties())
            {
                if (!from.CanRead || from.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                PropertyInfo to = target.GetType().GetProperty(from.Name);
                if (to == null || !to.CanWrite || !to.PropertyType.IsAssignableFrom(from.PropertyType))
                {
                    continue;
                }
                to.SetValue(target, from.GetValue(source, null), null);
            }
            return target;
        }

        /// <summary>
        /// コピー先の一覧（ObservableCollection）に、同名または名前に List を足したコピー元の一覧の要素を写します
        /// （サーバーの応答の IEnumerable/List は型が違うので CopyProperties では写りません）。コピー元の一覧が null の時は空の一覧です。
        /// </summary>
        public static T CopyListProperties<T>(object source, T target)
        {
            // Only ObservableCollection<T> targets are filled. A source found as "Items" or
            // "ItemsList" is skipped when its type is already assignable, which CopyProperties
            // handles, or when it is not IEnumerable<T>. Otherwise a new collection is built from
            // its elements; for example, a List<X> named ItemsList fills ObservableCollection<X>
            // Items.
            foreach (PropertyInfo to in target.GetType().GetProperties())
            {
                Type type = to.PropertyType;
                if (!to.CanWrite || !type.IsGenericType || type.GetGenericTypeDefinition() != typeof(System.Collections.ObjectModel.ObservableCollection<>))
                {
                    continue;
                }
                PropertyInfo from = source.GetType().GetProperty(to.Name) ?? source.GetType().GetProperty(to.Name + "List");
                Type items = typeof(System.Collections.Generic.IEnumerable<>).MakeGenericType(type.GetGenericArguments());
                if (from == null || !from.CanRead || type.IsAssignableFrom(from.PropertyType) || !items.IsAssignableFrom(from.PropertyType))
                {
                    continue;
                }
                object value = from.GetValue(source, null);
                to.SetValue(target, value == null ? Activator.CreateInstance(type) : Activator.CreateInstance(type, value), null);
            }
            return target;
        }

        /// <summary>
        /// 読み取れるどのプロパティにも値が無い（null か空文字）かを返します。
        /// </summary>
        public static bool IsBlank(object target)
        {
            // Returns false at the first property that holds a value. A boxed value type such as
            // an int 0 counts as a value, and so does a whitespace-only string. A type with no
            // readable properties counts as blank.
            foreach (PropertyInfo property in target.GetType().GetProperties())
            {
                if (!property.CanRead || property.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                object value = property.GetValue(target, null);
                if (value != null && !(value is string text && text.Length == 0))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 値をプロパティの型に変換します。空文字は null 許容の型では null です。
        /// </summary>
        public static object ChangeType(object value, Type type)
        {
            Type underlying = Nullable.GetUnderlyingType(type);
            // The value counts as nullable for reference types and for Nullable<T>. An empty
            // string only means "no value" when the target type is not string.
            bool nullable = !type.IsValueType || underlying != null;
            if (value == null || (value is string s && s.Length == 0 && type != typeof(string)))
            {
                return nullable ? null : Activator.CreateInstance(type);
            }
            Type target = underlying ?? type;
            // A value that already has the target type is returned as it is, with no conversion.
            if (target.IsInstanceOfType(value))
            {
                return value;
            }
            if (target.IsEnum)
            {
                // With the enum in this library, "X0XX" parses to Tm_2219_HasuChoseiCd.X0XX, and
                // the number 102 maps to the same member.
                return value is string name ? Enum.Parse(target, name) : Enum.ToObject(target, value);
            }
            // The invariant culture makes "1.5" convert to decimal 1.5 whatever the UI culture is.
            // Text that cannot be converted throws from Convert.ChangeType.
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }
    }
}
