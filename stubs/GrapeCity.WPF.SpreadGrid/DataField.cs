// Stand-in for the spread grid's data fields (GrapeCity.WPF.SpreadGrid): where a column takes its
// cell values from the row's data item. A value written is converted to the item's property type, as
// a binding converts it; one that does not convert leaves the item as it is. A DataRowView's empty field (DBNull)
// reads as null, before the binding's converter; a null written stores DBNull. A value read that the binding's
// converter throws on gives no value (null), as a binding falls back, so drawing the cell does not throw.
// A path may step through `Name[n]`, entry n of a list or an int-keyed dictionary; one that ends in such a step
// reads and writes that entry.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Data;

namespace GrapeCity.Windows.SpreadGrid
{
    [TypeConverter(typeof(DataFieldConverter))]
    public abstract class DataField
    {
        public abstract object GetValue(object item);

        public abstract void SetValue(object item, object value);
    }

    public class BindingDataField : DataField
    {
        public BindingDataField()
        {
        }

        public BindingDataField(string path)
        {
            Binding = new Binding(path);
        }

        public Binding Binding { get; set; }

        public override object GetValue(object item)
        {
            var row = item as DataRowView;
            if (row != null && Binding != null && Binding.Path != null && row.Row.Table.Columns.Contains(Binding.Path.Path))
            {
                object field = row[Binding.Path.Path];
                return Converted(field is DBNull ? null : field);
            }
            PropertyInfo property;
            int index;
            object owner = Resolve(item, out property, out index);
            object value = property == null ? null : property.GetValue(owner, null);
            return Converted(index < 0 ? value : Entry(value, index));
        }

        // As a binding does, a value read passes through the binding's converter, and a value written goes back through it;
        // a value the converter fails on (a cast of another type, DBNull) gives no value, as a binding falls back, and does not throw.
        private object Converted(object value)
        {
            if (Binding?.Converter == null) { return value; }
            try { return Binding.Converter.Convert(value, typeof(object), Binding.ConverterParameter, CultureInfo.CurrentCulture); }
            catch (Exception e) when (!(e is OutOfMemoryException)) { return null; }
        }

        public override void SetValue(object item, object value)
        {
            if (Binding?.Converter != null) { value = Binding.Converter.ConvertBack(value, typeof(object), Binding.ConverterParameter, CultureInfo.CurrentCulture); }
            var row = item as DataRowView;
            if (row != null && Binding != null && Binding.Path != null && row.Row.Table.Columns.Contains(Binding.Path.Path))
            {
                row[Binding.Path.Path] = value ?? DBNull.Value;
                return;
            }
            PropertyInfo property;
            int index;
            object owner = Resolve(item, out property, out index);
            if (property != null && index >= 0)
            {
                // A path that ends in `Name[n]` writes entry n: of a dictionary, or of a list that has it.
                object list = property.GetValue(owner, null);
                var dictionary = list as IDictionary;
                var entries = list as IList;
                if ((dictionary != null || (entries != null && index < entries.Count)) && ToType(ref value, EntryType(list)))
                {
                    if (dictionary != null) { dictionary[index] = value; } else { entries[index] = value; }
                }
            }
            else if (property != null && property.CanWrite && ToType(ref value, property.PropertyType))
            {
                property.SetValue(owner, value, null);
            }
        }

        // As a binding does, a value of another type (an edited text or number) is converted to the property's (or entry's);
        // one that does not convert (a text pasted into a number) answers false, and the item is left as it is.
        private static bool ToType(ref object value, Type target)
        {
            Type type = Nullable.GetUnderlyingType(target) ?? target;
            if (value is IConvertible && !type.IsInstanceOfType(value) && typeof(IConvertible).IsAssignableFrom(type))
            {
                try { value = value as string == string.Empty ? null : Convert.ChangeType(value, type, CultureInfo.CurrentCulture); }
                catch (Exception e) when (e is FormatException || e is OverflowException || e is InvalidCastException) { return false; }
            }
            return true;
        }

        // The type of a list's or dictionary's entries (object when its type does not say).
        private static Type EntryType(object list)
        {
            Type type = list.GetType();
            if (type.IsArray) { return type.GetElementType(); }
            Type generic = type.GetInterfaces().FirstOrDefault(t => t.IsGenericType
                && (t.GetGenericTypeDefinition() == typeof(IList<>) || t.GetGenericTypeDefinition() == typeof(IDictionary<,>)));
            return generic == null ? typeof(object) : generic.GetGenericArguments().Last();
        }

        // Entry n of an int-keyed dictionary or of a list (none past its end, as a binding shows nothing there).
        private static object Entry(object list, int index)
        {
            var dictionary = list as IDictionary;
            if (dictionary != null) { return dictionary[index]; }
            var entries = list as IList;
            return entries != null && index < entries.Count ? entries[index] : null;
        }

        // Walks the binding's dotted path down from the item to the last property; a step `Name[n]` takes
        // the entry n of the list or the int-keyed dictionary. When the last step is `Name[n]`, the property is
        // that list's and index is n (else -1).
        private object Resolve(object item, out PropertyInfo property, out int index)
        {
            property = null;
            index = -1;
            if (item == null || Binding == null || Binding.Path == null || string.IsNullOrEmpty(Binding.Path.Path))
            {
                return null;
            }
            string[] names = Binding.Path.Path.Split('.');
            object owner = item;
            for (int i = 0; i < names.Length; i++)
            {
                int bracket = names[i].IndexOf('[');
                property = owner.GetType().GetProperty(bracket < 0 ? names[i] : names[i].Substring(0, bracket));
                int entry = bracket < 0 ? -1 : int.Parse(names[i].Substring(bracket + 1, names[i].Length - bracket - 2), CultureInfo.InvariantCulture);
                if (property == null || i == names.Length - 1)
                {
                    index = property == null ? -1 : entry;
                    break;
                }
                owner = property.GetValue(owner, null);
                if (bracket >= 0 && owner != null)
                {
                    owner = Entry(owner, entry);
                }
                if (owner == null)
                {
                    property = null;
                    break;
                }
            }
            return owner;
        }
    }

    /// <summary>A field read from and written to the item's property of the given name.</summary>
    public class PropertyDataField : BindingDataField
    {
        public string Property
        {
            get { return Binding == null || Binding.Path == null ? null : Binding.Path.Path; }
            set { Binding = new Binding(value); }
        }
    }

    public class DataFieldConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var path = value as string;
            return path != null ? new BindingDataField(path) : base.ConvertFrom(context, culture, value);
        }
    }
}
