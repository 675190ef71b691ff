// Stand-in for the spread grid's data fields (GrapeCity.WPF.SpreadGrid): where a column takes its
// cell values from the row's data item. A value written is converted to the item's property type, as
// a binding converts it; one that does not convert leaves the item as it is. A value read that the binding's
// converter throws on gives no value (null), as a binding falls back, so drawing the cell does not throw.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;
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
                return Converted(row[Binding.Path.Path]);
            }
            PropertyInfo property;
            object owner = Resolve(item, out property);
            return Converted(property == null ? null : property.GetValue(owner, null));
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
            object owner = Resolve(item, out property);
            if (property != null && property.CanWrite)
            {
                // As a binding does, a value of another type (an edited text or number) is converted to the property's;
                // one that does not convert (a text pasted into a number) leaves the property as it is.
                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                if (value is IConvertible && !type.IsInstanceOfType(value) && typeof(IConvertible).IsAssignableFrom(type))
                {
                    try { value = value as string == string.Empty ? null : Convert.ChangeType(value, type, CultureInfo.CurrentCulture); }
                    catch (Exception e) when (e is FormatException || e is OverflowException || e is InvalidCastException) { return; }
                }
                property.SetValue(owner, value, null);
            }
        }

        // Walks the binding's dotted path down from the item to the last property; a step `Name[n]` takes
        // the entry n of the list or the int-keyed dictionary.
        private object Resolve(object item, out PropertyInfo property)
        {
            property = null;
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
                if (property == null || (i == names.Length - 1 && bracket < 0))
                {
                    break;
                }
                owner = property.GetValue(owner, null);
                if (bracket >= 0 && owner != null)
                {
                    int index = int.Parse(names[i].Substring(bracket + 1, names[i].Length - bracket - 2), CultureInfo.InvariantCulture);
                    owner = owner is IDictionary ? ((IDictionary)owner)[index] : ((IList)owner)[index];
                }
                if (owner == null || i == names.Length - 1)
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
