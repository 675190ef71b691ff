// Stand-in for the spread grid's cell types (GrapeCity.WPF.SpreadGrid): plain holders of the
// settings the code gives a cell's editor.
using System;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid.Editors;

namespace GrapeCity.Windows.SpreadGrid
{
    public abstract class CellType : DependencyObject
    {
        public bool IsReadOnly { get; set; }

        public InputMethodState ImeState { get; set; }

        public ImeConversionModeValues ImeConversionMode { get; set; }

        public bool IsInputMethodEnabled { get; set; }

        public void UpdateProperties()
        {
        }
    }

    public abstract class CellTypeBase : CellType
    {
    }

    public interface IImageSourceConverter
    {
        ImageSource GetImageSource(object value);
    }

    public class GeneralCellType : CellTypeBase
    {
        public string FormatString { get; set; }
    }

    public class TextCellType : CellTypeBase
    {
        public int MaxLength { get; set; }
        public LengthUnit MaxLengthUnit { get; set; }
        public bool AcceptsReturn { get; set; }
        public bool Multiline { get; set; }
        public string Format { get; set; }
        public string RecommendedValue { get; set; }
        public bool ShowRecommendedValue { get; set; }
    }

    public class NumberCellType : CellTypeBase
    {
        public NumberFieldSet FieldSet { get; set; }
        public NumberDisplayFieldSet DisplayFieldSet { get; set; }
        public string Format { get; set; }
        public decimal MaxValue { get; set; }
        public decimal MinValue { get; set; }
        public bool AllowDeleteToNull { get; set; }
        public bool AllowSpin { get; set; }
        public CellButtonVisibility SpinButtonVisibility { get; set; }
    }

    public class DateTimeCellType : CellTypeBase
    {
        public DateFieldSet FieldSet { get; set; }
        public DateDisplayFieldSet DisplayFieldSet { get; set; }
        public bool AllowDropDownOpen { get; set; }
        public CellButtonVisibility DropDownButtonVisibility { get; set; }
    }

    public class CheckBoxCellType : CellTypeBase
    {
        public object Content { get; set; }
        public bool IsThreeState { get; set; }
    }

    public class ComboBoxCellType : CellTypeBase
    {
        public static readonly DependencyProperty TextMemberPathProperty = DependencyProperty.Register(
            "TextMemberPath", typeof(string), typeof(ComboBoxCellType));

        public ComboBoxCellType()
        {
            Items = new ArrayList();
        }

        public ComboBoxCellType(IEnumerable itemsSource) : this()
        {
            ItemsSource = itemsSource;
        }

        public IEnumerable ItemsSource { get; set; }
        public IList Items { get; private set; }
        public string DisplayMemberPath { get; set; }
        public string SelectedValuePath { get; set; }
        public string ContentPath { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public ComboBoxValueType ValueType { get; set; }
        public Type EditorValueType { get; set; }
        public bool AllowDropDownOpen { get; set; }
        public bool Editable { get; set; }
        public bool IsEditable { get; set; }
        public int MatchingColumnIndex { get; set; }
        public ClearMode ClearMode { get; set; }
        public CellButtonVisibility DropDownButtonVisibility { get; set; }

        public BindingExpressionBase SetBinding(DependencyProperty property, BindingBase binding)
        {
            return BindingOperations.SetBinding(this, property, binding);
        }

        /// <summary>The display text of the item whose value member equals the value; the value
        /// itself when no item matches.</summary>
        public object GetText(object value)
        {
            string valuePath = ValueMember ?? SelectedValuePath;
            string textPath = DisplayMember ?? DisplayMemberPath ?? ContentPath;
            foreach (object item in (ItemsSource ?? Items).Cast<object>())
            {
                if (Equals(Read(item, valuePath), value) || (value != null && Equals(Convert.ToString(Read(item, valuePath)), Convert.ToString(value))))
                {
                    return Read(item, textPath);
                }
            }
            return value;
        }

        private static object Read(object item, string path)
        {
            if (item == null || string.IsNullOrEmpty(path)) { return item; }
            var row = item as System.Data.DataRowView;
            if (row != null) { return row[path]; }
            var property = item.GetType().GetProperty(path);
            return property == null ? null : property.GetValue(item, null);
        }
    }

    public class ButtonCellType : CellTypeBase
    {
        public object Content { get; set; }
        public DataTemplate ContentTemplate { get; set; }
        public ICommand Command { get; set; }
        public object CustomCommandParameter { get; set; }
    }

    public class ImageCellType : CellTypeBase
    {
        public IImageSourceConverter ImageConverter { get; set; }
        public Stretch Stretch { get; set; }
    }

    public class RadioGroupCellType : CellTypeBase
    {
        public IEnumerable ItemsSource { get; set; }
        public string DisplayMemberPath { get; set; }
        public string SelectedValuePath { get; set; }
    }

    public class DataTemplateCellType : CellTypeBase
    {
        public DataTemplate DisplayElementTemplate { get; set; }
        public DataTemplate EditElementTemplate { get; set; }
    }
}
