/*
 * Fills the summary sheet template by replacing reserved placeholder keys in cells with values
 * from reserveDic. For the four categories built by CreateCategoryData, hensyuTemplate_welsavik
 * checks which name and unit-price values are present. It then writes a text made of placeholder
 * keys, symbol and unit into each category's cell, and GetOrAddNull records any missing key in
 * reserveDic with a null value. outputHeadFoot scans every cell up to endPoint and substitutes
 * keys with their values, blanking keys mapped to null. Under the FentaRoClouds option it formats
 * the eight unit-price keys from EnsurePriceKeySet with thousands separators, while outputDetail
 * picks one of two detail routines by heiretsuFlg.
 */
using JalvoRia.ExcelCreator.Xlsx;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Resource;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class N010_OutputSokatsu
    {
        #region 総括表工法別テンプレート

        /// <summary>
        /// 総括表工法別テンプレート【特定オプション専用】
        /// </summary>
        /// <returns></returns>
        private bool hensyuTemplate_welsavik()
        {
            // Each category carries four reserve keys (left and right name, left and right price),
            // a target cell address, and the symbol and unit used to build its text.
            var categories = CreateCategoryData();
            foreach (var cat in categories)
            {
                // Lookups go through GetOrAddNull, so a key absent from reserveDic is added here
                // with a null value, which later makes outputHeadFoot blank any cell holding
                // exactly that key.
                string leftName = GetOrAddNull(cat.LeftNameKey);
                string leftPriceStr = GetOrAddNull(cat.LeftPriceKey);
                string rightName = GetOrAddNull(cat.RightNameKey);
                string rightPriceStr = GetOrAddNull(cat.RightPriceKey);

                // 価格取得(型枠、鉄筋、鉄骨本体用)
                int parsedLeftVal;
                int? leftVal = null;
                // int.TryParse with default styles accepts only a plain integer with an optional
                // sign and surrounding whitespace, so a value such as "12,000" or "1.5" counts as
                // having no price.
                if (int.TryParse(leftPriceStr, out parsedLeftVal))
                {
                    leftVal = parsedLeftVal;
                }
                int parsedRightVal;
                int? rightVal = null;
                if (int.TryParse(rightPriceStr, out parsedRightVal))
                {
                    rightVal = parsedRightVal;
                }

                // 各条件数値抽出
                bool hasLeftName = !string.IsNullOrWhiteSpace(leftName);
                bool hasRightName = !string.IsNullOrWhiteSpace(rightName);
                bool hasLeftPrice = leftVal.HasValue;
                bool hasRightPrice = rightVal.HasValue;
                // 左側
                string leftSan = string.Empty;
                // The text is built from the reserve keys themselves, not the looked-up values;
                // the values only decide which keys appear, and a later key replacement pass turns
                // them into values. Example for a category with Symbol "＠" and Unit "/t" and both
                // left values present: LeftNameKey + "＠" + LeftPriceKey + "/t".
                if (hasLeftName && hasLeftPrice)
                {
                    // 左名称あり,左金額あり
                    leftSan = cat.LeftNameKey + cat.Symbol + cat.LeftPriceKey + cat.Unit;
                }
                else if (hasLeftName && !hasLeftPrice)
                {
                    // 左名称あり,左金額なし
                    leftSan = cat.LeftNameKey;
                }
                else if (!hasLeftName && hasLeftPrice)
                {
                    // 左名称なし,左金額あり
                    leftSan = cat.Symbol + cat.LeftPriceKey + cat.Unit;
                }
                else
                {
                    // 左名称なし,左金額なし
                    leftSan = cat.Symbol + cat.Unit;
                }
                // 右側
                string rightSan = string.Empty;
                // Unlike the left side, a right side with neither name nor price yields null
                // rather than Symbol + Unit, so only the left side falls back to the bare
                // symbol-and-unit text.
                if (hasRightName && hasRightPrice)
                {
                    // 右名称あり,右金額あり
                    rightSan = cat.RightNameKey + cat.Symbol + cat.RightPriceKey + cat.Unit;
                }
                else if (hasRightName && !hasRightPrice)
                {
                    // 右名称あり,右金額なし
                    rightSan = cat.RightNameKey;
                }
                else if (!hasRightName && hasRightPrice)
                {
                    // 右名称なし,右金額あり
                    rightSan = cat.Symbol + cat.RightPriceKey + cat.Unit;
                }
                else
                {
                    // 右名称なし,右金額なし
                    rightSan = null;
                }
                // 記号と単位のみの場合
                string reiki = cat.Symbol + cat.Unit;

                // For the first category, whose Symbol and Unit are both empty, the left fallback
                // is an empty string and counts as absent here; the other categories fall back to
                // Symbol + Unit, which is not empty.
                bool hasLeftNow = !string.IsNullOrEmpty(leftSan);
                bool hasRightNow = !string.IsNullOrEmpty(rightSan);

                string output = string.Empty;
                if (hasLeftNow && hasRightNow)
                {
                    if (leftSan == reiki && rightSan == reiki)
                    {
                        output = reiki;
                    }
                    else
                    {
                        // Both sides are joined with the ideographic comma U+3001, e.g.
                        // "LeftNameKey、RightNameKey＠RightPriceKey/t".
                        output = leftSan + '\u3001' + rightSan;
                    }
                }
                else if (hasLeftNow && !hasRightNow)
                {
                    output = leftSan;
                }
                else if (!hasLeftNow && hasRightNow)
                {
                    // For the first category reiki is empty, so the result begins with the
                    // separator, e.g. "、" followed by RightNameKey.
                    output = reiki + '\u3001' + rightSan;
                }
                else
                {
                    // With neither side present the cell gets reiki, which is empty for the first
                    // category and, for example, "＠/t" for a category with that symbol and unit.
                    output = reiki;
                }

                int x, y;
                // The A1-style address becomes zero-based column x and row y for xlsxCreator.Pos;
                // an invalid address throws ArgumentException, leaving the categories before it
                // already written.
                A1ToZeroBasedXY(cat.CellAddress, out x, out y);
                xlsxCreator.Pos(x, y).Value = output ?? string.Empty;
            }
            // Reached only after all categories are written; the one failure path is the exception
            // from the address conversion.
            return true;
        }
        /// <summary>
        /// 総括表工法別テンプレート【特定オプション専用】カテゴリーリスト
        /// </summary>
        /// <returns></returns>
        private static IReadOnlyList<CategoryMeta> CreateCategoryData()
        {
            // Entries are in fixed order, with every key made by formatting a Display resource
            // name through RESERVE_KEY_FORMAT, the same formatting EnsurePriceKeySet uses, so the
            // price keys here match that set.
            var list = new List<CategoryMeta>
            {
                new CategoryMeta { CategoryName = CONCRETE_NAME,  CellAddress = CONCRETE_ADDRESS,  Symbol = "", Unit = "", LeftNameKey = string.Format(RESERVE_KEY_FORMAT, Display.SOKATSUHYO_SOKATSU_CONCRETE_KOMOKU_1), LeftPriceKey = string.Format(RESERVE_KEY_FORMAT, Display.SOKATSUHYO_SOKATSU_CONCRETE_TANKA_1), RightNameKey = string.Format(RESERVE_KEY_FORMAT, Display.SOKATSUHYO_SOKATSU_CONCRETE_KOMOKU_2), RightPriceKey = string.Format(RESERVE_KEY_FORMAT, Display.SOKATSUHYO_SOKATSU_CONCRETE_TANKA_2) },
                new CategoryMeta { CategoryName = KATAWAKU_NAME,     CellAddress = KATAWAKU_ADDRESS,     Symbol = "＠", Unit = KATAWAKU_UNIT, LeftNameKey = string.Format(RESERVE_KEY_FORMAT, Display.SOKATSUHYO_SOKATSU_KATAWAKU_KOMOKU_1),   LeftPriceKey = string.Format(RESERVE_KEY_FORMAT, Display.SOKATSUHYO_SOKATSU_KATAWAKU_TANKA_1),   RightNameKey = string.Format(RESERVE_KEY_FORMAT, Display.SOKATSUHYO_SOKATSU_KATAWAKU_KOMOKU_2),   RightPriceKey = string.Format(RESERVE_KEY_FORMAT, Display.SOKATSUHYO_SOKATSU_KATAWAKU_TANKA_2) },
                new CategoryMeta { CategoryName = TEKKIN_NAME,        CellAddress = TEKKIN_ADDRESS,        Symbol = "＠", Unit = "/t", LeftNameKey = string.Format(RESERVE_KEY_FORMAT, Display.SOKATSUHYO_SOKATSU_TEKIN_KOMOKU_1),      LeftPriceKey = string.Format(RESERVE_KEY_FORMAT, Display.SOKATSUHYO_SOKATSU_TEKIN_TANKA_1),      RightNameKey = string.Format(RESERVE_KEY_FORMAT, Display.SOKATSUHYO_SOKATSU_TEKIN_KOMOKU_2),      RightPriceKey = string.Format(RESERVE_KEY_FORMAT, Display.SOKATSUHYO_SOKATSU_TEKIN_TANKA_2) },
                new CategoryMeta { CategoryName = TEKKOTSU_NAME,      CellAddress = TEKKOTSU_ADDRESS,      Symbol = "＠", Unit = "/t", LeftNameKey = string.Format(RESERVE_KEY_FORMAT, Display.SOKATSUHYO_SOKATSU_TEKOTSU_KOMOKU_1),    LeftPriceKey = string.Format(RESERVE_KEY_FORMAT, Display.SOKATSUHYO_SOKATSU_TEKOTSU_TANKA_1),    RightNameKey = string.Format(RESERVE_KEY_FORMAT, Display.SOKATSUHYO_SOKATSU_TEKOTSU_KOMOKU_2),    RightPriceKey = string.Format(RESERVE_KEY_FORMAT, Display.SOKATSUHYO_SOKATSU_TEKOTSU_TANKA_2) },
            };
            return list;
        }
        /// <summary>
        /// 総括表工法別テンプレート【特定オプション専用】キーから値を取得
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private string GetOrAddNull(string key)
        {
            // A null key yields null and leaves reserveDic unchanged.
            if (key == null)
            {
                return null;
            }
            object v;
            // A missing key is inserted with a null value and reported as null, so later lookups
            // find the entry, and outputHeadFoot treats a null entry as a placeholder to blank.
            if (!reserveDic.TryGetValue(key, out v))
            {
                reserveDic[key] = null;
                return null;
            }
            // A stored null stays null; any other value is returned as its ToString text.
            return v == null ? null : v.ToString();
        }
        /// <summary>
        /// 総括表工法別テンプレート【特定オプション専用】編集対象アドレス番号をセルアドレスに変換
        /// </summary>
        /// <param name="a1"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private static void A1ToZeroBasedXY(string a1, out int x, out int y)
        {
            // Letters are read as a base-26 column and digits as a row, e.g. "AB12": A gives 1,
            // then 1*26+2=28, row 12, so x=27 and y=11; upper-casing makes "ab12" give the same
            // result.
            if (string.IsNullOrEmpty(a1)) throw new ArgumentException("cell address");
            int col = 0, row = 0, i = 0;
            while (i < a1.Length && char.IsLetter(a1[i]))
            {
                char c = char.ToUpperInvariant(a1[i]);
                col = col * 26 + (c - 'A' + 1);
                i++;
            }
            while (i < a1.Length && char.IsDigit(a1[i]))
            {
                row = row * 10 + (a1[i] - '0');
                i++;
            }
            // Characters after the digits are ignored, while an address with no leading letters or
            // no digits, such as "$A$1", or a row of 0 fails here.
            if (col <= 0 || row <= 0)
            {
                throw new ArgumentException("invalid A1 address: " + a1);
            }
            x = col - 1;
            y = row - 1;
        }
        #endregion
        private void initKei()
        {
            // Creates a fresh dictionary on every call, keyed 1 through 8 with an empty list of
            // Point each, discarding earlier contents.
            keiRowSumDic = new Dictionary<int, List<Point>>();
            for (int i = 1; i <= 8; i++)
                keiRowSumDic.Add(i, new List<Point>());
        }

        #region ヘッダー、フッター以外の出力処理

        /// <summary>
        /// ヘッダー、フッター以外の出力処理
        /// </summary>
        /// <returns></returns>
        private bool outputHeadFoot()
        {
            bool result = true;
            // The price key set is built only under the FentaRoClouds option; both later uses of
            // priceKeys check that option first, so the set is not read while null.
            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.FentaRoClouds)
            {
                // 以下の処理の条件判定に使用するキー集合の初期化
                EnsurePriceKeySet();
            }
            // Visits every cell from (0,0) to endPoint inclusive; cells whose text lacks
            // RESERVE_KEY_COMMON keep their value.
            for (int i = 0; i <= endPoint.X; i++)
            {
                for (int j = 0; j <= endPoint.Y; j++)
                {
                    object obj = xlsxCreator.Pos(i, j).Value;
                    if (obj != null)
                    {
                        // Cells are compared by their ToString text, so only an exact key string
                        // takes the first branch.
                        string tmp = obj.ToString();
                        if (tmp.Contains(RESERVE_KEY_COMMON))
                        {
                            // 予約文字含むか
                            if (reserveDic.ContainsKey(tmp))
                            {
                                //　予約文字と完全一致した
                                if (reserveDic[tmp] == null)
                                {
                                    // 見つからなかった予約文字
                                    xlsxCreator.Pos(i, j).Value = string.Empty;
                                }
                                else if (App.Current.OptionCode == ClientConstant.OPT_CODE.FentaRoClouds && priceKeys.Contains(tmp))
                                {
                                    // 予約キーに対応した値を取得。【特定オプション専用】で対象キーの場合、3桁区切りに編集して出力
                                    xlsxCreator.Pos(i, j).Value = FormatToThousandsIfNumeric(reserveDic[tmp]);
                                }
                                else
                                {
                                    // 予約キーに対応した値をセット
                                    xlsxCreator.Pos(i, j).Value = reserveDic[tmp];
                                }
                            }
                            else
                            {
                                // 予約文字かたまりか
                                foreach (string key in reserveDic.Keys)
                                {
                                    // Without an exact match the cell is text holding one or more
                                    // keys, and each key in reserveDic is substituted in turn,
                                    // with keys mapped to null replaced by an empty string.
                                    if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.FentaRoClouds)
                                    {
                                        // 【特定オプション専用】で対象キーの場合、3桁区切りに編集
                                        var raw = reserveDic[key] ?? string.Empty;
                                        // Only unit-price keys get thousands separators; other
                                        // keys use the raw value's ToString.
                                        var replacing = priceKeys.Contains(key) ? FormatToThousandsIfNumeric(raw) : raw.ToString();
                                        tmp = tmp.Replace(key, replacing);
                                    }
                                    else
                                    {
                                        tmp = tmp.Replace(key, (reserveDic[key] ?? string.Empty).ToString());
                                    }
                                    // Stops once no RESERVE_KEY_COMMON marker remains, so later
                                    // keys are skipped; if markers remain after every key, the
                                    // partly replaced text is written as it is.
                                    if (!tmp.Contains(RESERVE_KEY_COMMON))
                                    {
                                        break;
                                    }
                                }
                                xlsxCreator.Pos(i, j).Value = tmp;
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 【特定オプション専用】で対象項目キーを判定、keyを保持する
        /// </summary>
        private void EnsurePriceKeySet()
        {
            // The set is built once and kept in priceKeys for later calls.
            if (priceKeys != null) return;

            // 対象は単価のみ
            priceKeys = new HashSet<string>(StringComparer.Ordinal);
            // Only the eight unit-price keys, two per category, are included, so name keys are
            // never formatted; ordinal comparison means a cell must match a key exactly.
            priceKeys.Add(string.Format(RESERVE_KEY_FORMAT, Display.SOKATSUHYO_SOKATSU_CONCRETE_TANKA_1));
            priceKeys.Add(string.Format(RESERVE_KEY_FORMAT, Display.SOKATSUHYO_SOKATSU_CONCRETE_TANKA_2));
            priceKeys.Add(string.Format(RESERVE_KEY_FORMAT, Display.SOKATSUHYO_SOKATSU_KATAWAKU_TANKA_1));
            priceKeys.Add(string.Format(RESERVE_KEY_FORMAT, Display.SOKATSUHYO_SOKATSU_KATAWAKU_TANKA_2));
            priceKeys.Add(string.Format(RESERVE_KEY_FORMAT, Display.SOKATSUHYO_SOKATSU_TEKIN_TANKA_1));
            priceKeys.Add(string.Format(RESERVE_KEY_FORMAT, Display.SOKATSUHYO_SOKATSU_TEKIN_TANKA_2));
            priceKeys.Add(string.Format(RESERVE_KEY_FORMAT, Display.SOKATSUHYO_SOKATSU_TEKOTSU_TANKA_1));
            priceKeys.Add(string.Format(RESERVE_KEY_FORMAT, Display.SOKATSUHYO_SOKATSU_TEKOTSU_TANKA_2));
        }

        /// <summary>
        /// 【特定オプション専用】で対象項目値を受けて正規化 + 数値なら3桁区切り
        /// </summary>
        private static string FormatToThousandsIfNumeric(object val)
        {
            if (val == null) return string.Empty;
            string s = val.ToString();
            if (string.IsNullOrWhiteSpace(s)) return string.Empty;

            // 全角数字→半角、カンマ除去、全角カンマ対応、空白/全角スペース除去
            string norm = NormalizeNumberString(s);
            if (string.IsNullOrEmpty(norm)) return string.Empty;

            // Text that fails the parse comes back as the original input, e.g. "1,234.5"
            // normalizes to "1234.5", is not an integer, and is returned with its comma; values
            // beyond int range are returned unchanged too.
            int n;
            // NumberStyles.Integer with invariant culture allows an optional sign but no
            // separators, e.g. "１２３４５" normalizes to "12345" and is written as "12,345", and
            // "-1000" becomes "-1,000".
            if (int.TryParse(norm, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out n))
            {
                return n.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
            }
            // 数値以外はそのまま
            return s;
        }
        /// <summary>
        /// 【特定オプション専用】で対象項目値を正規化、全角数字・カンマ・空白・NBSPを削減して半角へ
        /// </summary>
        private static string NormalizeNumberString(string input)
        {
            // FormatToThousandsIfNumeric filters blank input before calling, so there it sees only
            // non-blank text.
            if (string.IsNullOrWhiteSpace(input)) return null;

            var sb = new StringBuilder(input.Length);
            foreach (char ch in input)
            {
                // 全角数字 -> 半角
                if (ch >= '０' && ch <= '９')
                {
                    // Full-width digits are shifted to ASCII by their offset from '０', e.g. '７'
                    // becomes '7'.
                    sb.Append((char)('0' + (ch - '０')));
                    continue;
                }
                // カンマ系スキップ
                if (ch == ',' || ch == '，') continue;
                // 小数点など（全角・半角）
                if (ch == '．' || ch == '.') { sb.Append('.'); continue; }
                // 空白系除去（半角・全角・NBSP）
                if (Char.IsWhiteSpace(ch) || ch == '\u00A0' || ch == '　') continue;

                // Any other character, such as a letter or currency sign, is kept, so "１，２３４円"
                // becomes "1234円", which then fails the int parse in the caller.
                sb.Append(ch);
            }
            // The result can be empty when the input held only commas, such as ",，", which the
            // caller turns into an empty string.
            return sb.ToString();
        }


        #endregion

        #region 明細出力
        /// <summary>
        /// 明細出力
        /// </summary>
        /// <returns></returns>
        private bool outputDetail()
        {
            bool result = true;

            // heiretsuFlg selects the detail layout, and this method returns true in either case.
            if (heiretsuFlg)
            {
                //平列明細
                outputDetailHeiretsu();
            }
            else
            {
                //多内訳
                outputDetailTou();
            }

            return result;
        }
        #endregion
    }
}
