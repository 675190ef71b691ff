/*
 * Helpers for reading GrapeCity SpreadGrid cells and describing cell positions. Convert<T>
 * dispatches on T to private converters built on System.Convert. Pair is a key whose equality and
 * hash use only the column and row, so it works as a dictionary key by position alone. Attr
 * bundles settings for a single cell. ConvertR1C1ToA1 turns numeric coordinates into A1 notation.
 */
using System;
using GrapeCity.Windows.SpreadGrid;
namespace K_ESCOMPASS_CLIENT.Model
{
    public static partial class G090_CellExtensions
    {
        /// <summary>
        /// セル情報を取り出す拡張メソッド
        /// decimal?, int?, bool, string, decimal, intの取り出しが可能。
        /// </summary>
        /// <param name="cell">対象のセル</param>
        /// <returns></returns>
        public static T Convert<T>(this Cell cell)
        {
            // The typeof checks are exact, so any T other than the six listed falls through to the
            // exception. The cast goes through object because the compiler cannot convert a
            // concrete type straight to T.
            if (typeof(T) == typeof(decimal))
            {
                // The non-nullable converters map a null Value to a default through
                // System.Convert: 0 for numbers, false for bool, and an empty string for string.
                // Text that does not parse as a number throws FormatException.
                return (T)(object)ToDecimal(cell);
            }
            else if (typeof(T) == typeof(decimal?))
            {
                // The nullable converters return null when either Text or Value is null, instead
                // of returning 0.
                return (T)(object)ToNullableDecimal(cell);
            }
            else if (typeof(T) == typeof(bool))
            {
                return (T)(object)ToBool(cell);
            }
            else if (typeof(T) == typeof(string))
            {
                return (T)(object)ToStringValue(cell);
            }
            else if (typeof(T) == typeof(int))
            {
                return (T)(object)ToInt(cell);
            }
            else if (typeof(T) == typeof(int?))
            {
                return (T)(object)ToNullableInt(cell);
            }
            throw new ArgumentException("Invalid destination type");
        }

        /// <summary>
        /// セルの色々な情報を連結したオブジェクト構造体
        /// </summary>
        public struct Pair
        {
            /// <summary>
            /// 列情報
            /// </summary>
            public int Col { get; private set; }

            /// <summary>
            /// 行情報
            /// </summary>
            public int Row { get; private set; }

            /// <summary>
            /// パラメータID(値を置く名前)
            /// </summary>
            public string ParameterID { get; set; }

            /// <summary>
            /// 引数の情報を繋いだオブジェクトに変換して返します。
            /// </summary>
            /// <param name="col">取込データ列</param>
            /// <param name="row">取込データ行</param>
            public Pair(int col, int row) : this()
            {
                // The constructor chains to this() so that all auto-properties, including
                // ParameterID, start with their defaults before Col and Row are set.
                Col = col;
                Row = row;
            }

            /// <summary>
            /// ハッシュ値取得のオーバーライド
            /// <para>Equalsが同値の場合、ハッシュ値を同じにしないと辞書型などで問題になる</para>
            /// <para>こうすることで辞書型で同値判定が同じになる(名前や列のみなど同値判定条件の変更はGetHashCodeの計算式も変更する)</para>
            /// </summary>
            /// <returns>ハッシュ値</returns>
            public override int GetHashCode()
            {
                // This gives ((13 * 7 + Col) * 7) + Row. For Col 2 and Row 3 that is (91 + 2) * 7
                // + 3 = 654, because an int's hash is its own value.
                int hash = 13;
                hash = (hash * 7) + Col.GetHashCode();
                hash = (hash * 7) + Row.GetHashCode();
                return hash;
            }

            /// <summary>
            /// 等値比較のオーバーライド
            /// <para>入力値における各プロパティが比較して同じならば同値と判定します。</para>
            /// </summary>
            /// <param name="obj">対象の型</param>
            /// <returns></returns>
            public override bool Equals(object obj)
            {
                // ParameterID is ignored here. Two pairs for the same cell with different IDs are
                // equal, and in a dictionary they collide as one key.
                if (obj is Pair)
                {
                    Pair p = (Pair)obj;
                    return (this.Col == p.Col && this.Row == p.Row);
                }

                return false;
            }
        }

        /// <summary>
        /// セルの属性を格納する値オブジェクト
        /// </summary>
        public struct Attr
        {
            /// <summary>
            /// セルロック判定
            /// </summary>
            public bool Lock { get; set; }

            /// <summary>
            /// 計算式設定判定
            /// </summary>
            public bool Calculable { get; set; }

            /// <summary>
            /// 行数の自動伸張判定
            /// </summary>
            public bool RowAutoFit { get; set; }

            /// <summary>
            /// 列の自動伸張判定
            /// </summary>
            public bool ColumnAutoFit { get; set; }

            /// <summary>
            /// 行高さサイズ
            /// </summary>
            public double? Height { get; set; }

            /// <summary>
            /// 列幅サイズ
            /// </summary>
            public double? Width { get; set; }

            /// <summary>
            /// 対象キー(物件情報の項目名)
            /// </summary>
            public string TargetKey { get; set; }

            /// <summary>
            /// 書込む値
            /// </summary>
            public object Value { get; set; }

            /// <summary>
            /// 値を書込む行(0:未設定)
            /// </summary>
            public int ValueRow { get; set; }
        }

        /// <summary>
        /// decimalに型変換します。
        /// </summary>
        private static decimal ToDecimal(Cell cell) => System.Convert.ToDecimal(cell.Value);

        /// <summary>
        /// decimal? (null許容型)に型変換します。
        /// </summary>
        private static decimal? ToNullableDecimal(Cell cell) =>
            cell.Text == null ? null : cell.Value == null ? null : (decimal?)System.Convert.ToDecimal(cell.Value);

        /// <summary>
        /// boolに型変換します。
        /// </summary>
        private static bool ToBool(Cell cell) => System.Convert.ToBoolean(cell.Value);

        /// <summary>
        /// stringに型変換します。
        /// </summary>
        private static string ToStringValue(Cell cell) => System.Convert.ToString(cell.Value);


        /// <summary>
        /// intに型変換します。
        /// </summary>
        private static int ToInt(Cell cell) => System.Convert.ToInt32(cell.Value);

        /// <summary>
        /// int? (null許容型)に型変換します。
        /// </summary>
        private static int? ToNullableInt(Cell cell) =>
            cell.Text == null ? null : cell.Value == null ? null : (int?)System.Convert.ToInt32(cell.Value);

        /// <summary>
        /// セルの座標情報をR1C1形式からA1形式に変換します。
        /// </summary>
        /// <param name="row">行番号</param>
        /// <param name="column">列番号</param>
        /// <returns>A1形式</returns>
        public static string ConvertR1C1ToA1(int row,int column)
        {
            // If column is 0 or less, the loop never runs and only the row is returned. For
            // example, (5, 0) gives "5".
            var res = "";

            // 余りから計算を行う
            while (column > 0)
            {
                // Column letters have no zero digit, so 1 is subtracted first. Column 26 gives a =
                // 25, which is 'Z', and then column becomes 0.
                var a = (column - 1) % 26;
                res = System.Convert.ToChar('A' + a) + res;
                // For column 28: a = 1 gives 'B', then (28 - 1) / 26 = 1; then a = 0 gives 'A', so
                // the result is "AB". With row 5 it returns "AB5".
                column = (column - a) / 26;
            }

            // それぞれの文字列を結合して返す
            return res + row;
        }
    }

}
