// Stand-in for the spread grid's edit elements and field sets (GrapeCity.WPF.SpreadGrid); a number
// edit element's value follows its text; a combo edit element taken off the grid closes its list.
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace GrapeCity.Windows.SpreadGrid.Editors
{
    public enum LengthUnit { Byte, Char, Character, ByteCount, Characters, Element, Grapheme, Letter, NativeUnits }

    public class TextEditElement : TextBox
    {
        public int MaxLineCount { get; set; }
        public bool Multiline { get; set; }
    }

    public class NumberEditElement : TextBox
    {
        /// <summary>The number the edit commits; it follows the text, null while the text reads as no number.</summary>
        public decimal? Value { get; set; }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            decimal number;
            Value = decimal.TryParse(Text, NumberStyles.Any, CultureInfo.CurrentCulture, out number) ? number : (decimal?)null;
        }
    }

    public class CheckBoxEditElement : CheckBox
    {
        /// <summary>The cell presenter the editor edits; set by the grid when editing starts.</summary>
        public Presenters.CellPresenter Owner { get; set; }
    }

    public class GcComboBox : ComboBox
    {
    }

    public class ComboBoxEditElement : GcComboBox
    {
        public string ContentPath { get; set; }

        /// <summary>Taken off the grid (its edit ended), the element closes its list.</summary>
        protected override void OnVisualParentChanged(DependencyObject oldParent)
        {
            base.OnVisualParentChanged(oldParent);
            if (VisualParent == null) { IsDropDownOpen = false; }
        }
    }

    public class RadioGroupEditElement : ListBox
    {
    }

    public class NumberFieldSet
    {
        public NumberFieldSet()
        {
        }

        public NumberFieldSet(string formatString)
        {
            FormatString = formatString;
        }

        public string FormatString { get; set; }
    }

    public class NumberDisplayFieldSet
    {
        public NumberDisplayFieldSet()
        {
        }

        public NumberDisplayFieldSet(string formatString)
        {
            FormatString = formatString;
        }

        public string FormatString { get; set; }
    }

    public class DateFieldSet
    {
        public DateFieldSet()
        {
        }

        public DateFieldSet(string formatString)
        {
            FormatString = formatString;
        }

        public string FormatString { get; set; }
    }

    public class DateDisplayFieldSet
    {
        public DateDisplayFieldSet()
        {
        }

        public DateDisplayFieldSet(string formatString)
        {
            FormatString = formatString;
        }

        public string FormatString { get; set; }
    }
}
