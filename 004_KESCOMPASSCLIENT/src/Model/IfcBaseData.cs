/*
 * Turns records of an ISO 10303-21 IFC file into typed objects for the equipment import. Each
 * constructor gets a record's instance number and argument bytes and decodes them from Shift_JIS.
 * readValue then builds a tree of strings, ints for #n references, nested lists and nulls, and
 * decodeText undoes the standard's character escapes. ArgText, ArgId and ArgList pick arguments by
 * position, giving null, 0 or an empty list for a missing or differently typed argument, so the
 * subclass constructors do not throw on short records. Function.IsIfcTextEnd makes the same
 * closing-quote decision on raw bytes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// IFCデータのタイプ (the entity kinds the equipment IFC import reads)
    /// </summary>
    public enum IfcType
    {
        /// <summary>
        /// Type stores Convert.ToInt32 of these members, so None is 0 and the rest count up from 1
        /// in declaration order. Inserting or reordering members changes the stored numbers.
        /// </summary>
        None,
        IfcRelDefinesByProperties,
        IfcPropertySet,
        IfcPropertySingleValue,
        IfcPropertyListValue,
        IfcDiscreteAccessory,
        IfcDistributionElement,
        IfcElectricDistributionPoint,
        IfcEnergyConversionDevice,
        IfcFlowController,
        IfcFlowFitting,
        IfcFlowMovingDevice,
        IfcFlowSegment,
        IfcFlowTerminal,
        IfcFlowTreatmentDevice,
    }

    /// <summary>
    /// IFC (ISO 10303-21) のデータ1件
    /// GlobalId is the record's instance number (#n), the number other records refer to it by;
    /// Type is an IfcType value.
    /// </summary>
    public class IfcBaseData
    {
        /// <summary>インスタンス番号</summary>
        public int GlobalId { get; set; }

        /// <summary>タイプ (IfcType)</summary>
        public int Type { get; set; }

        /// <summary>
        /// Leaves GlobalId and Type at 0 (None) and Arguments null, since only the protected
        /// constructor assigns it. The Arg helpers need an instance built through that constructor.
        /// </summary>
        public IfcBaseData()
        {
        }

        /// <summary>
        /// dataAry holds the record's arguments as read from the file, from the opening '(' up to
        /// the ';' (Shift_JIS bytes).
        /// </summary>
        protected IfcBaseData(int id, IfcType type, List<byte> dataAry)
        {
            this.GlobalId = id;
            this.Type = Convert.ToInt32(type);
            // Decoding the whole record before parsing means the parser works on characters, so a
            // two-byte Shift_JIS character is never split by the quote or comma checks.
            string text = Encoding.GetEncoding(932).GetString(dataAry.ToArray());
            // Everything before the first '(' is ignored. With no '(' the record gets an empty
            // argument list.
            int pos = text.IndexOf('(');
            var args = pos < 0 ? null : readValue(text, ref pos) as List<object>;
            this.Arguments = args ?? new List<object>();
        }

        /// <summary>引数 (text: string, #n: int, list: List&lt;object&gt;, $ and *: null)</summary>
        protected List<object> Arguments { get; }

        /// <summary>n番目の引数の文字列 (a typed value such as IFCLABEL('x') gives its value)</summary>
        protected string ArgText(int index)
        {
            object value = index < this.Arguments.Count ? this.Arguments[index] : null;
            // Example: reference #12 is stored as int 12 and comes back as "#12", the same text a
            // quoted '#12' gives. A nested list or a null argument returns null.
            return value is int ? "#" + value : value as string;
        }

        /// <summary>n番目の引数が参照するインスタンス番号</summary>
        protected int ArgId(int index)
        {
            // 0 stands both for a missing argument and for one that is not a reference.
            return index < this.Arguments.Count && this.Arguments[index] is int ? (int)this.Arguments[index] : 0;
        }

        /// <summary>n番目の引数 (リスト) の要素</summary>
        protected IEnumerable<object> ArgList(int index)
        {
            // The ?? binds tighter than ?:, so an argument that is present but not a list also
            // yields an empty list.
            return index < this.Arguments.Count ? this.Arguments[index] as List<object> ?? new List<object>() : new List<object>();
        }

        /// <summary>
        /// Reads one value at pos: a list "( ... )", a text '...', a reference #n, a typed value
        /// NAME(value) (its value), $ or * (null), or a bare token (number, .ENUM.).
        /// </summary>
        private static object readValue(string text, ref int pos)
        {
            skipSpace(text, ref pos);
            if (pos >= text.Length)
            {
                return null;
            }
            char c = text[pos];
            // A list reads values until ')' and skips one comma after each. An empty argument, as
            // in (a,,b), comes back from the token branch as an empty string.
            if (c == '(')
            {
                var list = new List<object>();
                pos++;
                skipSpace(text, ref pos);
                while (pos < text.Length && text[pos] != ')')
                {
                    list.Add(readValue(text, ref pos));
                    skipSpace(text, ref pos);
                    if (pos < text.Length && text[pos] == ',')
                    {
                        pos++;
                    }
                }
                // Steps over the closing ')'. If the text ended first, pos goes one past the end,
                // which the pos < text.Length checks used throughout tolerate.
                pos++;
                return list;
            }
            // A doubled quote inside text becomes one quote. Text with no closing quote runs to
            // the end of the record.
            if (c == '\'')
            {
                var sb = new StringBuilder();
                pos++;
                while (pos < text.Length)
                {
                    if (text[pos] == '\'')
                    {
                        if (pos + 1 < text.Length && text[pos + 1] == '\'')
                        {
                            sb.Append('\'');
                            pos += 2;
                            continue;
                        }
                        pos++;
                        break;
                    }
                    sb.Append(text[pos]);
                    pos++;
                }
                return decodeText(sb.ToString());
            }
            int start = pos;
            // A bare token runs to the next ',', ')' or '(' and is trimmed, e.g. 1.5 or .T. A '('
            // right after it marks a typed value.
            while (pos < text.Length && text[pos] != ',' && text[pos] != ')' && text[pos] != '(')
            {
                pos++;
            }
            string token = text.Substring(start, pos - start).Trim();
            if (pos < text.Length && text[pos] == '(')
            {
                // 型付きの値 IFCLABEL('...') など
                var inner = readValue(text, ref pos) as List<object>;
                // Example: IFCLABEL('Pump') reads the token IFCLABEL, then the list ["Pump"], and
                // returns "Pump". IFCBOOLEAN(.T.) returns ".T.", and an empty typed value returns
                // null.
                return inner != null && inner.Count > 0 ? inner[0] : null;
            }
            if (token == "$" || token == "*")
            {
                return null;
            }
            int id;
            // #12 becomes int 12, which is how references are told apart from text. A # followed
            // by non-digits stays a string.
            if (token.StartsWith("#") && int.TryParse(token.Substring(1), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
            {
                return id;
            }
            return token;
        }

        private static void skipSpace(string text, ref int pos)
        {
            // char.IsWhiteSpace includes line breaks, so arguments split over several lines still
            // parse.
            while (pos < text.Length && char.IsWhiteSpace(text[pos]))
            {
                pos++;
            }
        }

        /// <summary>
        /// ISO 10303-21 の文字の符号化 (\X2\hhhh...\X0\, \X\hh, \S\c, \\) を戻す
        /// </summary>
        private static string decodeText(string value)
        {
            if (value.IndexOf('\\') < 0)
            {
                return value;
            }
            var sb = new StringBuilder();
            int i = 0;
            while (i < value.Length)
            {
                // Any backslash sequence not matched below, such as \X4\, is copied one character
                // at a time.
                if (string.CompareOrdinal(value, i, "\\X2\\", 0, 4) == 0)
                {
                    i += 4;
                    // Reads four hex digits per character until the next backslash, e.g.
                    // \X2\0041\X0\ gives "A". A closing \X0\ is skipped when present, and a
                    // non-hex group makes Convert.ToInt32 throw FormatException.
                    while (i + 4 <= value.Length && value[i] != '\\')
                    {
                        sb.Append((char)Convert.ToInt32(value.Substring(i, 4), 16));
                        i += 4;
                    }
                    if (string.CompareOrdinal(value, i, "\\X0\\", 0, 4) == 0)
                    {
                        i += 4;
                    }
                }
                else if (string.CompareOrdinal(value, i, "\\X\\", 0, 3) == 0 && i + 5 <= value.Length)
                {
                    // \X\hh takes two hex digits as one character code, e.g. \X\E9 gives U+00E9.
                    sb.Append((char)Convert.ToInt32(value.Substring(i + 3, 2), 16));
                    i += 5;
                }
                else if (string.CompareOrdinal(value, i, "\\S\\", 0, 3) == 0 && i + 4 <= value.Length)
                {
                    // \S\c adds 128 to the following character's code, e.g. \S\A (65) gives U+00C1
                    // (193).
                    sb.Append((char)(value[i + 3] + 128));
                    i += 4;
                }
                else if (string.CompareOrdinal(value, i, "\\\\", 0, 2) == 0)
                {
                    sb.Append('\\');
                    i += 2;
                }
                else
                {
                    sb.Append(value[i]);
                    i++;
                }
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// IfcRelDefinesByProperties (GlobalId, OwnerHistory, Name, Description, RelatedObjects,
    /// RelatingPropertyDefinition)
    /// </summary>
    public class IfcRelDefinesByProperties : IfcBaseData
    {
        /// <summary>関連付けられたオブジェクトのインスタンス番号</summary>
        public int[] RelatedObjectIDAry { get; }

        /// <summary>プロパティセットのインスタンス番号</summary>
        public int RelatingPropertyDefinitionID { get; }

        public IfcRelDefinesByProperties(int id, List<byte> dataAry)
            : base(id, IfcType.IfcRelDefinesByProperties, dataAry)
        {
            // RelatedObjects is argument 4. OfType<int> keeps only references and drops nulls,
            // text and nested lists.
            this.RelatedObjectIDAry = this.ArgList(4).OfType<int>().ToArray();
            // Argument 5 is the property set reference, or 0 when it is absent or not a reference.
            this.RelatingPropertyDefinitionID = this.ArgId(5);
        }
    }

    /// <summary>
    /// IfcPropertySet (GlobalId, OwnerHistory, Name, Description, HasProperties)
    /// </summary>
    public class IfcPropertySet : IfcBaseData
    {
        /// <summary>プロパティセット名 (Pset_...)</summary>
        public string ShapeType { get; }

        /// <summary>プロパティのインスタンス番号</summary>
        public int[] HasPropertiesIDAry { get; }

        public IfcPropertySet(int id, List<byte> dataAry)
            : base(id, IfcType.IfcPropertySet, dataAry)
        {
            // Argument 2 is the set's Name. HasProperties at argument 4 keeps only its references.
            this.ShapeType = this.ArgText(2);
            this.HasPropertiesIDAry = this.ArgList(4).OfType<int>().ToArray();
        }
    }

    /// <summary>
    /// IfcPropertySingleValue (Name, Description, NominalValue, Unit)
    /// </summary>
    public class IfcPropertySingleValue : IfcBaseData
    {
        /// <summary>プロパティ名</summary>
        public string Name { get; }

        /// <summary>値</summary>
        public string Value { get; }

        public IfcPropertySingleValue(int id, List<byte> dataAry)
            : base(id, IfcType.IfcPropertySingleValue, dataAry)
        {
            this.Name = this.ArgText(0);
            // NominalValue is argument 2. A typed value like IFCLABEL('x') arrives as "x", and $
            // gives null.
            this.Value = this.ArgText(2);
        }
    }

    /// <summary>
    /// IfcPropertyListValue (Name, Description, ListValues, Unit)
    /// </summary>
    public class IfcPropertyListValue : IfcBaseData
    {
        /// <summary>プロパティ名</summary>
        public string Name { get; }

        /// <summary>値の並び</summary>
        public List<string> Value { get; }

        public IfcPropertyListValue(int id, List<byte> dataAry)
            : base(id, IfcType.IfcPropertyListValue, dataAry)
        {
            this.Name = this.ArgText(0);
            // Elements are turned to text as ArgText does: references become "#n" again, and
            // nested lists and nulls become null.
            this.Value = this.ArgList(2).Select(x => x is int ? "#" + x : x as string).ToList();
        }
    }

    /// <summary>
    /// 設備の要素 (GlobalId, OwnerHistory, Name, Description, ObjectType, ...)
    /// </summary>
    public abstract class IfcElementData : IfcBaseData
    {
        /// <summary>名称</summary>
        public string Name { get; }

        protected IfcElementData(int id, IfcType type, List<byte> dataAry)
            : base(id, type, dataAry)
        {
            // Every element record keeps its Name at argument 2; the subclasses below only set
            // Type.
            this.Name = this.ArgText(2);
        }
    }

    public class IfcDiscreteAccessory : IfcElementData
    {
        public IfcDiscreteAccessory(int id, List<byte> dataAry) : base(id, IfcType.IfcDiscreteAccessory, dataAry) { }
    }

    public class IfcDistributionElement : IfcElementData
    {
        public IfcDistributionElement(int id, List<byte> dataAry) : base(id, IfcType.IfcDistributionElement, dataAry) { }
    }

    public class IfcElectricDistributionPoint : IfcElementData
    {
        public IfcElectricDistributionPoint(int id, List<byte> dataAry) : base(id, IfcType.IfcElectricDistributionPoint, dataAry) { }
    }

    public class IfcEnergyConversionDevice : IfcElementData
    {
        public IfcEnergyConversionDevice(int id, List<byte> dataAry) : base(id, IfcType.IfcEnergyConversionDevice, dataAry) { }
    }

    public class IfcFlowController : IfcElementData
    {
        public IfcFlowController(int id, List<byte> dataAry) : base(id, IfcType.IfcFlowController, dataAry) { }
    }

    public class IfcFlowFitting : IfcElementData
    {
        public IfcFlowFitting(int id, List<byte> dataAry) : base(id, IfcType.IfcFlowFitting, dataAry) { }
    }

    public class IfcFlowMovingDevice : IfcElementData
    {
        public IfcFlowMovingDevice(int id, List<byte> dataAry) : base(id, IfcType.IfcFlowMovingDevice, dataAry) { }
    }

    public class IfcFlowSegment : IfcElementData
    {
        public IfcFlowSegment(int id, List<byte> dataAry) : base(id, IfcType.IfcFlowSegment, dataAry) { }
    }

    public class IfcFlowTerminal : IfcElementData
    {
        public IfcFlowTerminal(int id, List<byte> dataAry) : base(id, IfcType.IfcFlowTerminal, dataAry) { }
    }

    public class IfcFlowTreatmentDevice : IfcElementData
    {
        public IfcFlowTreatmentDevice(int id, List<byte> dataAry) : base(id, IfcType.IfcFlowTreatmentDevice, dataAry) { }
    }

    /// <summary>
    /// IFC ファイル読込の共通処理
    /// </summary>
    public static class Function
    {
        /// <summary>
        /// Tells whether the quote at index end closes the text opened by the quote at index
        /// start: a doubled quote ('') stands for one quote inside the text, so the quote closes it
        /// only when it ends an odd run of quotes and no further quote follows.
        /// </summary>
        public static bool IsIfcTextEnd(byte[] data, int start, int end)
        {
            // 0x27 is the ASCII quote byte. A quote followed by another quote is not a closer,
            // because it may be the first half of a doubled pair.
            if (end + 1 < data.Length && data[end + 1] == 0x27)
            {
                return false;
            }
            int run = 0;
            // Counts the run of quotes that ends at end without reaching start. Example with
            // 'it''s' at indexes 0 to 6: end 3 fails because a quote follows, end 4 has a run of 2
            // (even), and end 6 has a run of 1, so it closes the text. For '' the loop stops
            // before start, giving a run of 1.
            for (int i = end; i > start && data[i] == 0x27; i--)
            {
                run++;
            }
            return run % 2 == 1;
        }
    }
}
