/*
 * Builds, for one column of a detail row, the query that picks out the entries of a checked-value
 * list whose Name matches that row's value in the column. The column name chosen by the switch
 * decides which property of the UdtReadMeisaiAll row is read and how it is turned into text. Plain
 * text is compared through NullToString, codes are trimmed, and numbers and rates are compared
 * both in a formatted display form and in their raw string form. The result is stored in the
 * class's columnData field and also returned. Since LINQ Where is deferred, the row's values are
 * read only when the caller enumerates the result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary><see cref="columnData"/>を取得する</summary>
        private IEnumerable<VmCheckObject> getColumnData(UdtReadMeisaiAll meisai, List<VmCheckObject> checkedList, string colname)
        {
            // Column names are matched exactly and case-sensitively. A name with no case leaves
            // columnData as it was, so whatever query the field last held is returned.
            switch (colname)
            {
                case "UCHIWAKE_NM_PATH":
                    // Plain text columns compare Name with the row value as given by NullToString,
                    // with no trimming or formatting. The lambda captures meisai, so a change to
                    // the row before enumeration changes the result.
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.UCHIWAKE_NM_PATH));
                    break;
                case "YAKAN_NM":
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.YAKAN_NM));
                    break;
                case "KINGAKU_TAISHOGAI_NM_0":
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.KINGAKU_TAISHOGAI_NM_0));
                    break;
                case "MEISAI_COMMENT":
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.MEISAI_COMMENT));
                    break;
                case "TEI_KAKERITSU_CD":
                    // Codes are compared after trimming both sides, so a Name of "A1 " matches a
                    // code of " A1". The ?? keeps Trim from being called on a null Name.
                    columnData = checkedList.Where(i => (i.Name ?? string.Empty).Trim() == NullToString(meisai.TEI_KAKERITSU_CD).Trim());
                    break;
                case "KOSU_SHUBETSU_CD_0":
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.KOSU_SHUBETSU_CD_0));
                    break;
                case "BUGAKARI_0_STR":
                    // A Name matches either the stored string or the same number rewritten with
                    // group separators and four fixed decimals. For example, "1234.5" becomes
                    // "1,234.5000" under a culture that uses comma and dot. The null checks run
                    // first, so Convert.ToDecimal is reached only when both are present. A value
                    // that is not a number raises FormatException while the query is being
                    // enumerated, not here.
                    columnData = checkedList.Where(i => (i.Name != null && meisai.BUGAKARI_0_STR != null && i.Name == Convert.ToDecimal(meisai.BUGAKARI_0_STR).ToString("###,###,###,##0.0000")) || i.Name == NullToString(meisai.BUGAKARI_0_STR));
                    break;
                case "MEISAI_NM_0":
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.MEISAI_NM_0));
                    break;
                case "TEKIYO_NM_0":
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.TEKIYO_NM_0));
                    break;
                case "MEISAI_SU_0_STR":
                    // Same two-form match, but with up to four optional decimals: "1234.50"
                    // formats to "1,234.5" and "3" to "3".
                    columnData = checkedList.Where(i => (i.Name != null && meisai.MEISAI_SU_0_STR != null && i.Name == Convert.ToDecimal(meisai.MEISAI_SU_0_STR).ToString("###,###,###,##0.####")) || i.Name == NullToString(meisai.MEISAI_SU_0_STR));
                    break;
                case "TANI_NM_0":
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.TANI_NM_0));
                    break;
                case "KIJUN_TN_STR":
                    columnData = checkedList.Where(i => (i.Name != null && meisai.KIJUN_TN_STR != null && i.Name == Convert.ToDecimal(meisai.KIJUN_TN_STR).ToString("###,###,###,##0.####")) || i.Name == NullToString(meisai.KIJUN_TN_STR));
                    break;
                case "KIJUN_TEIKA_RT":
                    // Rates are shown as percentages: 0.125 formats to "12.5%", because the %
                    // multiplies by 100. When the rate has no value, the nullable ToString gives
                    // an empty string, and that is what the second test compares against.
                    columnData = checkedList.Where(i =>
                            (i.Name != null && meisai.KIJUN_TEIKA_RT != null && i.Name == meisai.KIJUN_TEIKA_RT.Value.ToString("#0.##%")) || i.Name == NullToString(meisai.KIJUN_TEIKA_RT.ToString()));
                    break;
                case "TEIKA_KG_STR":
                    columnData = checkedList.Where(i => (i.Name != null && meisai.TEIKA_KG_STR != null && i.Name == Convert.ToDecimal(meisai.TEIKA_KG_STR).ToString("###,###,###,##0.####")) || i.Name == NullToString(meisai.TEIKA_KG_STR));
                    break;
                case "SEKO_NM":
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.SEKO_NM));
                    break;
                case "YOTO_NM":
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.YOTO_NM));
                    break;
                case "KIJUN_KG":
                    // Amounts use no decimals, so 1234.4 formats to "1,234". The raw ToString form
                    // of the value is also accepted.
                    columnData = checkedList.Where(i => (i.Name != null && meisai.KIJUN_KG != null && i.Name == meisai.KIJUN_KG.Value.ToString("###,###,###,##0")) || i.Name == NullToString(meisai.KIJUN_KG.ToString()));
                    break;
                case "TEIKA_KG_KG":
                    columnData = checkedList.Where(i => (i.Name != null && meisai.TEIKA_KG_KG != null && i.Name == meisai.TEIKA_KG_KG.Value.ToString("###,###,###,##0")) || i.Name == NullToString(meisai.TEIKA_KG_KG.ToString()));
                    break;
                case "MEISAI_COMMENT_2":
                    columnData = checkedList.Where(i => (i.Name != null && meisai.MEISAI_COMMENT_2 != null && i.Name == meisai.MEISAI_COMMENT_2) || i.Name == NullToString(meisai.MEISAI_COMMENT_2));
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.MEISAI_COMMENT_2));
                    break;
                case "TEIKA_RT_0":
                    columnData = checkedList.Where(i => (i.Name != null && meisai.TEIKA_RT_0 != null && i.Name == meisai.TEIKA_RT_0.Value.ToString("#0.##%")) || i.Name == NullToString(meisai.TEIKA_RT_0.ToString()));
                    break;
                case "MEISAI_TN_0":
                    columnData = checkedList.Where(i => (i.Name != null && meisai.MEISAI_TN_0 != null && i.Name == meisai.MEISAI_TN_0.Value.ToString("###,###,###,##0.####")) || i.Name == NullToString(meisai.MEISAI_TN_0.ToString()));
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.MEISAI_TN_0.ToString()));
                    break;
                case "MEISAI_KG_0":
                    columnData = checkedList.Where(i => (i.Name != null && meisai.MEISAI_KG_0 != null && i.Name == meisai.MEISAI_KG_0.Value.ToString("###,###,###,##0")) || i.Name == NullToString(meisai.MEISAI_KG_0.ToString()));
                    break;
                case "MEISAI_BIKO_0":
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.MEISAI_BIKO_0));
                    break;
                case "TORIKOMIJI_TEI_KAKERITSU_CD":
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.TORIKOMIJI_TEI_KAKERITSU_CD));
                    break;
                case "TORIKOMIJI_KOSU_SHUBETSU_CD":
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.TORIKOMIJI_KOSU_SHUBETSU_CD));
                    break;
                case "TORIKOMI_BUGAKARI":
                    // This column is compared as plain text, unlike the formatted BUGAKARI_0_STR
                    // case above.
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.TORIKOMI_BUGAKARI));
                    break;
                case "MEISAI_NM_90":
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.MEISAI_NM_90));
                    break;
                case "TEKIYO_NM_90":
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.TEKIYO_NM_90));
                    break;
                case "MEISAI_SU_90":
                    // The _90 quantity is held as a nullable number, so it is formatted directly
                    // instead of being parsed from a string as MEISAI_SU_0_STR is.
                    columnData = checkedList.Where(i => (i.Name != null && meisai.MEISAI_SU_90 != null && i.Name == meisai.MEISAI_SU_90.Value.ToString("###,###,###,##0.####")) || i.Name == NullToString(meisai.MEISAI_SU_90.ToString()));
                    break;
                case "TANI_NM_90":
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.TANI_NM_90));
                    break;
                case "MEISAI_TN_90":
                    columnData = checkedList.Where(i => (i.Name != null && meisai.MEISAI_TN_90 != null && i.Name == meisai.MEISAI_TN_90.Value.ToString("###,###,###,##0.####")) || i.Name == NullToString(meisai.MEISAI_TN_90.ToString()));
                    break;
                case "MEISAI_KG_90":
                    columnData = checkedList.Where(i => (i.Name != null && meisai.MEISAI_KG_90 != null && i.Name == meisai.MEISAI_KG_90.Value.ToString("###,###,###,##0")) || i.Name == NullToString(meisai.MEISAI_KG_90.ToString()));
                    break;
                case "TORIKOMIJI_TEIKA":
                    columnData = checkedList.Where(i => (i.Name != null && meisai.TORIKOMIJI_TEIKA != null && i.Name == meisai.TORIKOMIJI_TEIKA.Value.ToString("###,###,###,##0.####")) || i.Name == NullToString(meisai.TORIKOMIJI_TEIKA.ToString()));
                    break;
                case "KO_SU":
                    // KO_SU is compared only through its own ToString, with no display formatting.
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.KO_SU.ToString()));
                    break;
                case "TORIKOMIJI_BIKO_1":
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.TORIKOMIJI_BIKO_1));
                    break;
                case "TORIKOMIJI_BIKO_2":
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.TORIKOMIJI_BIKO_2));
                    break;
                case "TORIKOMIJI_BIKO_3":
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.TORIKOMIJI_BIKO_3));
                    break;
                case "MEISAI_MST_NM":
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.MEISAI_MST_NM));
                    break;
                case "KIKAKU_MST_NM":
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.KIKAKU_MST_NM));
                    break;
                case "KINGAKU_TAISHOGAI_NM_1":
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.KINGAKU_TAISHOGAI_NM_1));
                    break;
                case "MEISAI_NM_1":
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.MEISAI_NM_1));
                    break;
                case "TEKIYO_NM_1":
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.TEKIYO_NM_1));
                    break;
                case "MEISAI_SU_1_STR":
                    // Parsed and formatted the same way as MEISAI_SU_0_STR: the stored string and
                    // its four-optional-decimal form both match.
                    columnData = checkedList.Where(i => (i.Name != null && meisai.MEISAI_SU_1_STR != null && i.Name == Convert.ToDecimal(meisai.MEISAI_SU_1_STR).ToString("###,###,###,##0.####")) || i.Name == NullToString(meisai.MEISAI_SU_1_STR));
                    break;
                case "TANI_NM_1":
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.TANI_NM_1));
                    break;
                case "MEISAI_TN_1":
                    columnData = checkedList.Where(i => (i.Name != null && meisai.MEISAI_TN_1 != null && i.Name == meisai.MEISAI_TN_1.Value.ToString("###,###,###,##0.####")) || i.Name == NullToString(meisai.MEISAI_TN_1.ToString()));
                    break;
                case "MEISAI_KG_1":
                    // Unlike MEISAI_KG_0 and MEISAI_KG_90, which use whole numbers, this amount
                    // keeps up to four decimals in its display form.
                    columnData = checkedList.Where(i => (i.Name != null && meisai.MEISAI_KG_1 != null && i.Name == meisai.MEISAI_KG_1.Value.ToString("###,###,###,##0.####")) || i.Name == NullToString(meisai.MEISAI_KG_1.ToString()));
                    break;
                case "MEISAI_BIKO_1":
                    columnData = checkedList.Where(i => i.Name == NullToString(meisai.MEISAI_BIKO_1));
                    break;
                case "MEISAI_TN_0_STR":
                    // The _STR column accepts three forms: the formatted numeric MEISAI_TN_0, its
                    // raw ToString, and the separate MEISAI_TN_0_STR string. A Name written in any
                    // of them matches.
                    columnData = checkedList.Where(i => (i.Name != null && meisai.MEISAI_TN_0 != null && i.Name == meisai.MEISAI_TN_0.Value.ToString("###,###,###,##0.####")) || i.Name == NullToString(meisai.MEISAI_TN_0.ToString()) || i.Name == NullToString(meisai.MEISAI_TN_0_STR));
                    break;
                case "MEISAI_TN_1_STR":
                    // Mirrors the MEISAI_TN_0_STR case for the second price, reading MEISAI_TN_1
                    // and MEISAI_TN_1_STR.
                    columnData = checkedList.Where(i => (i.Name != null && meisai.MEISAI_TN_1 != null && i.Name == meisai.MEISAI_TN_1.Value.ToString("###,###,###,##0.####")) || i.Name == NullToString(meisai.MEISAI_TN_1.ToString()) || i.Name == NullToString(meisai.MEISAI_TN_1_STR));
                    break;
            }

            // The returned query is the same object held in columnData. It is re-evaluated against
            // checkedList and meisai each time it is enumerated.
            return columnData;
        }
    }
}
