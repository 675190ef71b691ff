/*
 * Collects general helpers: property names from lambdas, deep copies and property-by-property
 * comparison, colour unpacking, Shift_JIS byte counting and splitting, width conversion, range
 * checks and decimal rounding. HasuChosei turns a count of integer digits into a decimal-place
 * count for EffectiveDigit. EffectiveDigit scales the value so the rounding point falls on the
 * units place, applies the EFFECTIVE_TYPE rule and scales back. Both length checks return -1 when
 * a value is over its limit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Media;

namespace SYMETEC_COMMON_LIB.Utility
{
    /// <summary>
    /// 共通ユーティリティ
    /// </summary>
    public static partial class CommonUtility
    {
        #region 列挙型

        /// <summary>
        /// 端数処理の種類（同じ値の名前は同じ処理です）
        /// </summary>
        public enum EFFECTIVE_TYPE
        {
            /// <summary>四捨五入</summary>
            ROUND = 0,
            /// <summary>
            /// Every name that is set to another name shares its number. A switch case written for
            /// ROUND therefore also matches these aliases, so EffectiveDigit handles only seven
            /// distinct values. Enum.ToString may report any one of the equal names.
            /// </summary>
            ROUNDING = ROUND,
            Round = ROUND,
            Roundoff = ROUND,
            ROUND_OFF = ROUND,
            ROUND_HALF_UP = ROUND,
            ROUND_HALF_AWAY_FROM_ZERO = ROUND,
            FRACTION_ROUND = ROUND,
            Default = ROUND,
            AUTO = ROUND,
            ADJUST = ROUND,
            /// <summary>四捨五入（端数調整）</summary>
            CLASS_ROUND_UP = ROUND,

            /// <summary>切上げ（0から遠い方へ）</summary>
            UP = 1,
            ROUND_UP = UP,
            ROUNDUP = UP,
            ROUNDING_UP = UP,
            UPPER = UP,
            /// <summary>切上げ（端数調整）</summary>
            CLASS_AGE_UP = UP,

            /// <summary>切捨て（0に近い方へ）</summary>
            DOWN = 2,
            ROUND_DOWN = DOWN,
            ROUNDDOWN = DOWN,
            ROUNDING_DOWN = DOWN,
            RoundDown = DOWN,
            roundDown = DOWN,
            UNDER = DOWN,
            SAGE = DOWN,
            CUT = DOWN,
            CUT_OFF = DOWN,
            TRUNCATION = DOWN,
            FRACTION_CUT = DOWN,
            /// <summary>丸めずに有効桁数を超える桁を落とす</summary>
            NONE = DOWN,
            NON_EFFECTIVE = DOWN,
            /// <summary>切捨て（端数調整）</summary>
            CLASS_CUT = DOWN,

            /// <summary>銀行型丸め（偶数丸め）</summary>
            BANKERS_ROUNDING = 3,
            BANKERS_CEIL = BANKERS_ROUNDING,

            /// <summary>正の無限大方向へ切上げ</summary>
            Ceiling = 4,

            /// <summary>負の無限大方向へ切捨て</summary>
            Floor = 5,

            /// <summary>四捨五入し、末尾の0を取り除く</summary>
            TRAIL_ZERO = 6,
            ZERO = TRAIL_ZERO,
        }

        /// <summary>
        /// 数値範囲チェック結果（同じ値の名前は同じ結果です）
        /// </summary>
        public enum CHECK_NUM_RANGE_RET
        {
            /// <summary>範囲内</summary>
            OK = 0,
            /// <summary>最小値未満</summary>
            LESS_THAN_MIN_VALUE = 1,
            MIN_ERROR = LESS_THAN_MIN_VALUE,
            /// <summary>
            /// RANGE_OUT has the value 1, so it equals only the below-minimum result and does not
            /// match OVER_THAN_MAX_VALUE.
            /// </summary>
            RANGE_OUT = LESS_THAN_MIN_VALUE,
            /// <summary>最大値超過</summary>
            OVER_THAN_MAX_VALUE = 2,
            MAX_ERROR = OVER_THAN_MAX_VALUE,
        }

        /// <summary>
        /// 文字列長チェックで上限を超えた時の戻り値
        /// </summary>
        private const int CHECK_STR_LEN_NG = -1;

        /// <summary>
        /// 数値の 1（1 から数える範囲の始まりなど）
        /// </summary>
        public const int INT_ONE = 1;

        /// <summary>
        /// バイト数の計算に使う文字コード
        /// </summary>
        private static readonly Encoding sjis = Encoding.GetEncoding("Shift_JIS");

        #endregion

        #region プロパティ名

        /// <summary>
        /// ラムダ式で指定したプロパティの名前を取得します。（例：() => udt.HANYO_NM → "HANYO_NM"）
        /// </summary>
        public static string GetPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            Expression body = propertyExpression.Body;
            // A conversion node wraps the member when the lambda's type differs from the property
            // type, for example an int property read through Func<object>. Unwrapping it still
            // yields the name.
            if (body is UnaryExpression unary)
            {
                body = unary.Operand;
            }
            // For a chain such as () => a.B.C, only the last member, C, is returned. Fields pass
            // this check as well as properties.
            if (body is MemberExpression member)
            {
                return member.Member.Name;
            }
            throw new ArgumentException("The expression does not name a property.", nameof(propertyExpression));
        }

        #endregion

        #region オブジェクト操作

        /// <summary>
        /// オブジェクトの複製を作成します。（DataContract の属性に従ってシリアライズし、復元します）
        /// </summary>
        public static T DeepCopy<T>(this T source)
        {
            if (source == null)
            {
                return default(T);
            }

            // クエリ（Where・Select の結果）は型そのものを直列化できないので、呼び出し元の宣言したコレクション型で複製する
            Type type = source is System.Collections.IEnumerable && !source.GetType().IsVisible ? typeof(T) : source.GetType();
            // Otherwise the runtime type is used, so the members of a derived class are written
            // and read back. The result is a new object graph, not shared references.
            var serializer = new DataContractSerializer(type);
            using (var ms = new MemoryStream())
            {
                serializer.WriteObject(ms, source);
                // The stream must be rewound, or ReadObject would start reading at the end of what
                // was just written.
                ms.Position = 0;
                return (T)serializer.ReadObject(ms);
            }
        }

        /// <summary>
        /// 2つのオブジェクトの公開プロパティの値を比較します。
        /// </summary>
        /// <param name="obj1">比較対象1</param>
        /// <param name="obj2">比較対象2</param>
        /// <param name="exclusionList">比較しないプロパティ名</param>
        /// <returns>すべて等しい時 true</returns>
        public static bool CompareDataObject<T>(T obj1, T obj2, IEnumerable<string> exclusionList = null)
        {
            if (obj1 == null || obj2 == null)
            {
                // Two nulls count as equal; a null against an object counts as different.
                return obj1 == null && obj2 == null;
            }

            var exclusion = new HashSet<string>(exclusionList ?? Enumerable.Empty<string>());
            // Properties come from the declared T, not the runtime type, so members that only a
            // derived class adds are not compared.
            foreach (var property in typeof(T).GetProperties())
            {
                if (!property.CanRead || property.GetIndexParameters().Length > 0 || exclusion.Contains(property.Name))
                {
                    continue;
                }
                // The static Equals compares by value for types that override Equals, such as
                // strings and boxed numbers, and by reference otherwise. Two separate lists with
                // the same items therefore count as different.
                if (!Equals(property.GetValue(obj1, null), property.GetValue(obj2, null)))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region 変換

        /// <summary>
        /// ARGB を詰めた整数を色に変換します。
        /// </summary>
        public static Color Int2Color(this int argb)
        {
            // Bytes are taken from high to low: 0xFF336699 gives alpha 0xFF, red 0x33, green 0x66
            // and blue 0x99.
            return Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
        }

        #endregion

        #region 文字列

        /// <summary>
        /// 文字列を指定のバイト数（Shift_JIS）ごとに分割します。文字の途中では分割しません。
        /// </summary>
        public static List<string> SplitString(string value, int byteLength)
        {
            var result = new List<string>();
            if (string.IsNullOrEmpty(value))
            {
                return result;
            }

            var part = new StringBuilder();
            int bytes = 0;
            foreach (char c in value)
            {
                // Each char is counted on its own: a full-width kana takes 2 bytes and an ASCII
                // letter takes 1.
                int len = sjis.GetByteCount(new[] { c });
                // A piece is closed only when the next char would overflow it and it already holds
                // something. A char wider than byteLength therefore still forms its own piece
                // instead of producing an empty piece. For example, "あいう" with a limit of 4 gives
                // "あい" and "う".
                if (bytes + len > byteLength && part.Length > 0)
                {
                    result.Add(part.ToString());
                    part.Clear();
                    bytes = 0;
                }
                part.Append(c);
                bytes += len;
            }
            // The last, partly filled piece is added here, because the loop flushes only pieces
            // that would overflow.
            result.Add(part.ToString());
            return result;
        }

        /// <summary>
        /// 文字列のバイト数（Shift_JIS）をチェックします。
        /// </summary>
        /// <returns>バイト数。上限を超える時は -1</returns>
        public static int CheckStrLenB(this string value, int maxByte)
        {
            // Null counts as zero bytes. "ＡＢ" counts as 4 bytes, so with maxByte 3 the result is
            // -1.
            int len = value == null ? 0 : sjis.GetByteCount(value);
            return len > maxByte ? CHECK_STR_LEN_NG : len;
        }

        /// <summary>
        /// null なら false を返します。
        /// </summary>
        public static bool BoolOrDefault(this bool? value)
        {
            return value ?? false;
        }

        /// <summary>
        /// 整数 (long) に変換します。変換できない時は 0。
        /// </summary>
        public static long BigIntOrDefault(this string value)
        {
            long result;
            // Null, text such as "12.5" or "1,000", and values beyond the long range all fail
            // TryParse and give 0.
            return long.TryParse(value, out result) ? result : 0;
        }

        /// <summary>
        /// 改行 (CRLF / LF) で分割します。null・空文字は null 一つの配列。
        /// </summary>
        public static string[] SplitByCrlf(this string value)
        {
            // CRLF is first folded to LF so both line endings split once. A lone CR is not a
            // separator, and a trailing newline leaves an empty last element. "a\r\nb\nc" gives
            // "a", "b" and "c".
            return string.IsNullOrEmpty(value) ? new string[1] : value.Replace("\r\n", "\n").Split(new[] { "\n" }, StringSplitOptions.None);
        }

        /// <summary>
        /// 半角の英数字・記号・空白を全角にします（その他の文字はそのまま）。
        /// </summary>
        public static string ToWide(this string value)
        {
            if (value == null) return null;
            var sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                // A half-width space becomes the ideographic space U+3000. Printable ASCII from
                // '!' to '~' shifts by 0xFEE0 into the full-width block, so 'A' (0x41) becomes 'Ａ'
                // (0xFF21).
                if (c == ' ') sb.Append('\u3000');
                else if (c >= '!' && c <= '~') sb.Append((char)(c + 0xFEE0));
                else sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 文字列の文字数をチェックします。
        /// </summary>
        /// <returns>文字数。上限を超える時は -1</returns>
        public static int CheckStrLen(string value, int maxLength)
        {
            // Counts UTF-16 chars, not bytes; null counts as 0.
            int len = value == null ? 0 : value.Length;
            return len > maxLength ? CHECK_STR_LEN_NG : len;
        }

        #endregion

        #region チェック

        /// <summary>
        /// 数値が範囲内（最小値以上、最大値以下）かチェックします。
        /// </summary>
        public static CHECK_NUM_RANGE_RET CheckNumRange<T>(this T value, T minValue, T maxValue) where T : IComparable<T>
        {
            // The minimum is tested first. If minValue exceeds maxValue, every value fails: it
            // reports the minimum when below minValue, and the maximum otherwise.
            if (value.CompareTo(minValue) < 0)
            {
                return CHECK_NUM_RANGE_RET.LESS_THAN_MIN_VALUE;
            }
            if (value.CompareTo(maxValue) > 0)
            {
                return CHECK_NUM_RANGE_RET.OVER_THAN_MAX_VALUE;
            }
            return CHECK_NUM_RANGE_RET.OK;
        }

        /// <summary>
        /// null を許す数値が範囲内（最小値以上、最大値以下）かチェックします（null は最小値未満）。
        /// </summary>
        public static CHECK_NUM_RANGE_RET CheckNumRange<T>(this T? value, T minValue, T maxValue) where T : struct, IComparable<T>
        {
            // A missing value is reported as below the minimum rather than OK, so an empty input
            // fails the range check.
            if (!value.HasValue)
            {
                return CHECK_NUM_RANGE_RET.LESS_THAN_MIN_VALUE;
            }
            return CheckNumRange(value.Value, minValue, maxValue);
        }

        #endregion

        #region パス

        /// <summary>
        /// デスクトップのパスを取得します。
        /// </summary>
        public static string GetDesktopPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        }

        #endregion

        #region 有効桁数

        /// <summary>
        /// 小数点以下の桁数を指定して端数処理を行います。
        /// </summary>
        /// <param name="value">処理対象数値</param>
        /// <param name="digit">小数点以下の桁数（負の値は整数部の桁：-1で10の位に丸め）</param>
        /// <param name="type">端数処理の種類</param>
        /// <returns>処理結果（nullはnull）</returns>
        public static decimal? EffectiveDigit(this decimal? value, int digit = 0, EFFECTIVE_TYPE type = EFFECTIVE_TYPE.ROUND)
        {
            if (!value.HasValue)
            {
                return null;
            }

            // 丸め単位（digit 0 で 1、2 で 0.01、-1 で 10）
            decimal tani = 1m;
            // Only one of the two loops runs. A positive digit divides the unit by 10 per step and
            // a negative digit multiplies it. Beyond 28 places tani becomes zero and the division
            // throws; below -28 the multiplication overflows.
            for (int i = 0; i < digit; i++) tani /= 10m;
            for (int i = 0; i > digit; i--) tani *= 10m;

            // Dividing by the unit moves the rounding point to the units place. For example, 1.245
            // with digit 2 gives 124.5, and 1234.5 with digit -1 gives 123.45.
            decimal work = value.Value / tani;
            switch (type)
            {
                case EFFECTIVE_TYPE.ROUND:
                    // Half away from zero: 124.5 becomes 125, giving 1.25, and -124.5 becomes
                    // -125.
                    work = Math.Round(work, 0, MidpointRounding.AwayFromZero);
                    break;
                case EFFECTIVE_TYPE.UP:
                    // Away from zero on both signs: 123.1 becomes 124 and -123.1 becomes -124,
                    // whereas Ceiling takes -123.1 to -123.
                    work = work < 0 ? Math.Floor(work) : Math.Ceiling(work);
                    break;
                case EFFECTIVE_TYPE.DOWN:
                    work = Math.Truncate(work);
                    break;
                case EFFECTIVE_TYPE.BANKERS_ROUNDING:
                    // Ties go to the even neighbour: 124.5 becomes 124 (giving 1.24), while 125.5
                    // becomes 126.
                    work = Math.Round(work, 0, MidpointRounding.ToEven);
                    break;
                case EFFECTIVE_TYPE.Ceiling:
                    work = Math.Ceiling(work);
                    break;
                case EFFECTIVE_TYPE.Floor:
                    work = Math.Floor(work);
                    break;
                case EFFECTIVE_TYPE.TRAIL_ZERO:
                    // Rounds like ROUND before the zeros are stripped, so 1.2000 with digit 4
                    // returns 1.2 rather than 1.2000.
                    work = Math.Round(work, 0, MidpointRounding.AwayFromZero);
                    // 1.0000m で割ると末尾の0が除かれる
                    return work * tani / 1.000000000000000000000000000000000m;
                default:
                    // Reached only by a number outside the seven defined values, such as
                    // (EFFECTIVE_TYPE)9, which returns the value unrounded.
                    return value;
            }

            // Scaling back gives the result the unit's scale: 125 × 0.01 is 1.25, and 123 × 10 is
            // 1230.
            return work * tani;
        }

        #endregion

        #region 端数調整

        /// <summary>
        /// 端数調整を行います。
        /// </summary>
        /// <param name="value">処理対象数値</param>
        /// <param name="ketaNum">有効桁数（1：1の位、2：10の位、0：小数第1位までを残す）</param>
        /// <param name="type">端数処理の種類</param>
        /// <returns>端数調整結果（符号は保持し、絶対値に対して処理します）</returns>
        public static decimal? HasuChosei(decimal? value, int ketaNum, EFFECTIVE_TYPE type)
        {
            // 有効桁数 k は丸め単位 10^(k-1)、すなわち小数点以下 1-k 桁
            return EffectiveDigit(value, 1 - ketaNum, type);
        }

        #endregion
    }
}
