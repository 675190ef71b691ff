/*
 * Splits a detail-code string into a list of sixteen integers by parsing fixed-width numeric
 * fields, with zero for any field that does not parse.
 */
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;
using SYMETEC_COMMON_LIB;
using System;
using System.Collections.Generic;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// Cinet請求ファイル変換取込
    /// </summary>
    public partial class D010_CinetFileImport : ID000_FileImporter
    {
        private IList<int> extractMeisaiCd(string meisaiCd)
        {
            // Short input is padded with spaces, so trailing fields trim to empty, fail TryParse
            // and become 0.
            meisaiCd = meisaiCd.PadRight(MEISAI_CD_MAX_LENGTH);
            IList<int> results = new List<int>();
            for (int i = 0; i < 16; i++)
            {
                if (i < 12)
                {
                    // Each field is four characters at offset 4*i; for example, "00010002X" yields
                    // 1, 2, then "X   " fails to parse and gives 0.
                    string str = meisaiCd.Substring(4 * i, 4);
                    if (Int32.TryParse(str.Trim(), out int tempInt))
                    {
                        results.Add(tempInt);
                    }
                    else
                    {
                        results.Add(0);
                    }

                    continue;
                }
                else if (i == 12)
                {
                    // The thirteenth value takes everything from offset 48 to the end, not just
                    // four characters.
                    string str = meisaiCd.Substring(4 * i);
                    if (Int32.TryParse(str.Trim(), out int tempInt))
                    {
                        results.Add(tempInt);
                    }
                    else
                    {
                        results.Add(0);
                    }

                    continue;
                }

                // Positions 13 to 15 are always 0, and each pass adds one value, so the list
                // always has 16 entries.
                results.Add(0);
            }

            return results;
        }
    }
}
