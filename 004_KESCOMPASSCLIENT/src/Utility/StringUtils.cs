using System;

namespace K_ESCOMPASS_CLIENT.Utility
{
    public static class StringUtils
    {
        /// <summary>
        /// 比較対象文字列に対してよりも小さい（早い）かどうかを比較する。
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        public static bool LessThan(string a, string b)
        {
            // A null left side is never less, greater or equal, so each pair of these methods can
            // both return false. A null right side with a non-null left compares as greater.
            if (a == null) return false;
            // CompareTo is culture-sensitive, and it is only guaranteed to return a negative, zero
            // or positive number, not exactly -1 or 1. A result other than -1 reads as not less.
            return a.CompareTo(b) == -1;
        }

        /// <summary>
        /// 比較対象文字列に対してよりも小さい（早い）かどうかを比較する。
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        public static bool LessThanEqual(string a, string b)
        {
            if (a == null) return false;
            var c = a.CompareTo(b);
            return (c == -1) || (c == 0);
        }

        /// <summary>
        /// 比較対象文字列に対してよりも大きい（遅い）かどうかを比較する。
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        public static bool GreaterThan(string a, string b)
        {
            if (a == null) return false;
            // This relies on CompareTo returning exactly 1. Any other positive result reads as not
            // greater.
            return a.CompareTo(b) == 1;
        }

        /// <summary>
        /// 比較対象文字列に対してよりも大きい（遅い）かどうかを比較する。
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        public static bool GreaterThanEqual(string a, string b)
        {
            if (a == null) return false;
            var c = a.CompareTo(b);
            return (c == 0) || (c == 1);
        }
    }
}
