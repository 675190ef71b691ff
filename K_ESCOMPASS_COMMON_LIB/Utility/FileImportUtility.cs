/*
 * Shapes imported text fields and classifies numeric input. Lengths are measured in Shift JIS
 * bytes, so a full-width character counts two and an ASCII one counts one; GetMeishoOrBiko cuts
 * upper and lower rows by this measure and JudgeTekiyoKaishiGyoKbn classifies them with it.
 * IsExpression normalizes full-width input, rejects plain numbers, then checks the rest with a
 * small recursive-descent parser.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace K_ESCOMPASS_COMMON_LIB.Utility
{
    /// <summary>
    /// ファイル取込の共通処理
    /// </summary>
    public static class FileImportUtility
    {
        /// <summary>小数点以下の最大桁数</summary>
        private const int SHOSU_KETA_MAX = 4;

        /// <summary>摘要開始行を判定する下段の長さ (バイト)</summary>
        private const int TEKIYO_LENGTH = 32;

        /// <summary>改行</summary>
        private static readonly string[] NEW_LINES = { "\r\n", "\n", "\r" };

        /// <summary>長さを測る文字コード (シフトJIS)</summary>
        private static Encoding ByteEncoding
        {
            // Code page 932 is fetched on each access; GetByteCount on it gives 2 for a character
            // such as あ and 1 for ASCII.
            get { return Encoding.GetEncoding(932); }
        }

        /// <summary>
        /// 上段と下段から名称または備考を作成します。
        /// 空でない段を行として改行でつなぎ、各行は指定バイト数を超えた分を切り捨てます。
        /// </summary>
        /// <param name="ue">上段</param>
        /// <param name="shita">下段</param>
        /// <param name="length">1行の最大バイト数</param>
        /// <returns>名称または備考 (どちらの段も空の時は null)</returns>
        public static string GetMeishoOrBiko(string ue, string shita, int length)
        {
            var lines = new List<string>();
            // Upper row first, then lower; a null or empty row adds nothing, but blank lines
            // inside a row are kept because the split uses StringSplitOptions.None.
            foreach (var dan in new[] { ue, shita })
            {
                if (string.IsNullOrEmpty(dan))
                {
                    continue;
                }
                // "\r\n" comes before "\n" and "\r" in NEW_LINES so a CRLF counts as one break;
                // each line is cut separately, e.g. length 4 turns "あいう\r\nab" into "あい" and "ab",
                // rejoined with CRLF.
                lines.AddRange(dan.Split(NEW_LINES, StringSplitOptions.None).Select(line => CutByte(line, length)));
            }
            return lines.Count == 0 ? null : string.Join("\r\n", lines);
        }

        /// <summary>
        /// 数値の小数点以下の桁数を返します (末尾の 0 は数えず、最大4桁)。
        /// </summary>
        /// <param name="value">数量または単価</param>
        /// <param name="isTanka">単価の時 true (数量と同じ規則で数えます)</param>
        /// <returns>小数点以下の桁数 (値が無い時は null)</returns>
        public static int? GetShosuKetaCount(decimal? value, bool isTanka = false)
        {
            if (!value.HasValue)
            {
                return null;
            }
            // 1.2300m / 1.0000000000000000000000000000m で末尾の 0 を落とす
            string text = (value.Value / 1.0000000000000000000000000000m).ToString(CultureInfo.InvariantCulture);
            // E.g. "1.23" has its point at index 1 and length 4, giving 4-1-1 = 2; 0.123456 gives
            // 6, capped to 4; a minus sign sits before the point and does not change the count.
            int point = text.IndexOf('.');
            if (point < 0)
            {
                return 0;
            }
            return Math.Min(text.Length - point - 1, SHOSU_KETA_MAX);
        }

        /// <summary>
        /// 文字列が計算式 (数値・演算子・括弧からなる式で、数値だけではないもの) かを判定します。
        /// </summary>
        /// <param name="text">判定する文字列</param>
        /// <returns>計算式の時 true</returns>
        public static bool IsExpression(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }
            // Normalizing first lets full-width input such as "１，０００" be read as the number 1000.
            string shiki = Normalize(text);
            decimal number;
            // A plain number is not an expression: "-5" returns false, while "1+2" and "(3)"
            // return true because NumberStyles.Number does not allow parentheses.
            if (decimal.TryParse(shiki, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                return false;
            }
            var parser = new ExpressionParser(shiki);
            // Trailing characters, as in "1+2a", make Parse return false.
            return parser.Parse();
        }

        /// <summary>
        /// 摘要開始行区分を判定します。
        /// 上段がある時、または下段が改行を含むか長さを超える時は 1、それ以外は 0 です。
        /// </summary>
        /// <param name="ue">上段</param>
        /// <param name="shita">下段</param>
        /// <param name="isCheckLength">下段の長さ (32バイト) も判定する時 true</param>
        /// <returns>摘要開始行区分</returns>
        public static int JudgeTekiyoKaishiGyoKbn(string ue, string shita, bool isCheckLength = true)
        {
            if (!string.IsNullOrEmpty(ue))
            {
                return 1;
            }
            if (string.IsNullOrEmpty(shita))
            {
                return 0;
            }
            // A line break in the lower row gives 1 even when isCheckLength is false.
            if (shita.Contains("\n") || shita.Contains("\r"))
            {
                return 1;
            }
            // Only the byte count matters: 16 full-width characters are 32 bytes and give 0, 17
            // are 34 and give 1.
            return isCheckLength && ByteEncoding.GetByteCount(shita) > TEKIYO_LENGTH ? 1 : 0;
        }

        /// <summary>
        /// 指定バイト数に収まるように文字列の末尾を切り捨てます (2バイト文字は分けません)。
        /// </summary>
        private static string CutByte(string text, int length)
        {
            var encoding = ByteEncoding;
            if (encoding.GetByteCount(text) <= length)
            {
                return text;
            }
            var result = new StringBuilder();
            int count = 0;
            // Walking text elements rather than chars keeps surrogate pairs and combining
            // sequences whole.
            var enumerator = StringInfo.GetTextElementEnumerator(text);
            while (enumerator.MoveNext())
            {
                string element = enumerator.GetTextElement();
                int size = encoding.GetByteCount(element);
                // Stops at the first element that would overflow: "あいう" with length 5 keeps あ and
                // い (4 bytes) because う would make 6; a length of zero or less gives an empty
                // string.
                if (count + size > length)
                {
                    break;
                }
                result.Append(element);
                count += size;
            }
            return result.ToString();
        }

        /// <summary>
        /// 全角の数字・演算子を半角にし、空白と桁区切りを取り除きます。
        /// </summary>
        private static string Normalize(string text)
        {
            var result = new StringBuilder();
            foreach (char c in text)
            {
                char h = c;
                // Full-width digits are contiguous from ０, so the offset maps each to its ASCII
                // digit.
                if (c >= '０' && c <= '９')
                {
                    h = (char)('0' + (c - '０'));
                }
                else
                {
                    switch (c)
                    {
                        case '＋': h = '+'; break;
                        case '－': case '−': h = '-'; break;
                        case '＊': case '×': h = '*'; break;
                        case '／': case '÷': h = '/'; break;
                        case '（': h = '('; break;
                        case '）': h = ')'; break;
                        case '．': h = '.'; break;
                        case '，': h = ','; break;
                    }
                }
                // Checked after mapping so full-width commas go too; char.IsWhiteSpace also covers
                // the full-width space, so "１，０００ ＋ ２" becomes "1000+2".
                if (h == ',' || char.IsWhiteSpace(h))
                {
                    continue;
                }
                result.Append(h);
            }
            return result.ToString();
        }

        /// <summary>
        /// 四則演算の式の構文を確かめる再帰下降パーサ
        /// </summary>
        private class ExpressionParser
        {
            /// <summary>
            /// pos is the cursor all rules share; each rule advances it past what it accepts and
            /// nothing backtracks, so a failed parse leaves it where it stopped.
            /// </summary>
            private readonly string text;
            private int pos;

            public ExpressionParser(string text)
            {
                this.text = text;
            }

            /// <summary>式全体が構文どおりの時 true</summary>
            public bool Parse()
            {
                // E.g. "(1+2)*3" is true, while "1+" fails because Term finds no factor after the
                // operator.
                return this.Expression() && this.pos == this.text.Length;
            }

            // 式 = 項 { (+|-) 項 }
            private bool Expression()
            {
                if (!this.Term())
                {
                    return false;
                }
                while (this.Peek('+') || this.Peek('-'))
                {
                    this.pos++;
                    if (!this.Term())
                    {
                        return false;
                    }
                }
                return true;
            }

            // 項 = 因子 { (*|/) 因子 }
            private bool Term()
            {
                if (!this.Factor())
                {
                    return false;
                }
                while (this.Peek('*') || this.Peek('/'))
                {
                    this.pos++;
                    if (!this.Factor())
                    {
                        return false;
                    }
                }
                return true;
            }

            // 因子 = [+|-] (数値 | "(" 式 ")")
            private bool Factor()
            {
                // At most one unary sign per factor, so "-(1)" passes but "--1" fails.
                if (this.Peek('+') || this.Peek('-'))
                {
                    this.pos++;
                }
                if (this.Peek('('))
                {
                    this.pos++;
                    if (!this.Expression() || !this.Peek(')'))
                    {
                        return false;
                    }
                    this.pos++;
                    return true;
                }
                int start = this.pos;
                bool point = false;
                // Digits with at most one point; a second point ends the number, so "1.2.3" leaves
                // ".3" unread and Parse fails.
                while (this.pos < this.text.Length && (char.IsDigit(this.text[this.pos]) || (this.text[this.pos] == '.' && !point)))
                {
                    point |= this.text[this.pos] == '.';
                    this.pos++;
                }
                // Needs at least one character and not a lone point: "1." and ".5" pass, "." does
                // not.
                return this.pos > start && this.text.Substring(start, this.pos - start) != ".";
            }

            private bool Peek(char c)
            {
                return this.pos < this.text.Length && this.text[this.pos] == c;
            }
        }
    }
}
