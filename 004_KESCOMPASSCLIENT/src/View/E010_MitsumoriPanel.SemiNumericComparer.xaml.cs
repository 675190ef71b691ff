/*
 * Provides helpers for sorting and picking grid data in the estimate panel: a selector that takes
 * the detail object out of an Int32-keyed pair, two tests for one exact column name each, and two
 * string comparers. The comparers order numeric text by its decimal value rather than character by
 * character. The percent variant strips "%" first and then applies the same rules.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View {
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged {
        #region SelectMeisaiDetailメソッド
        /// <summary>
        /// Drops the Int32 key and returns only the detail, so it can serve as a projection over a
        /// dictionary of details.
        /// </summary>
        private static K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiDetail SelectMeisaiDetail(KeyValuePair<Int32, K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiDetail> A) {
            return A.Value;
        }
        #endregion

        #region IsMeisaiTnColumn0メソッド
        /// <summary>
        /// Matches only the exact, case-sensitive column name; the other helper below does the same
        /// for the second column.
        /// </summary>
        private static bool IsMeisaiTnColumn0(Column A) {
            return A.Name == "UdtIOMeisaiDetail__MEISAI_TN__0";
        }
        #endregion

        #region IsMeisaiTnColumn1メソッド
        private static bool IsMeisaiTnColumn1(Column A) {
            return A.Name == "UdtIOMeisaiDetail__MEISAI_TN__1";
        }
        #endregion

        #region SemiNumericComparerクラス
        /// <summary>
        /// Two numeric strings compare by value, so "10" vs "9" returns 1, where plain text order
        /// would put "10" first.
        /// </summary>
        private class SemiNumericComparer : IComparer<string> {
            public int Compare(string s1, string s2) {

                if (IsNumeric(s1) && IsNumeric(s2)) {
                    if (Convert.ToDecimal(s1) > Convert.ToDecimal(s2)) return 1;
                    if (Convert.ToDecimal(s1) < Convert.ToDecimal(s2)) return -1;
                    if (Convert.ToDecimal(s1) == Convert.ToDecimal(s2)) return 0;
                }

                // In a mixed pair, numeric text sorts after non-numeric text; two non-numeric
                // strings, null or empty included, use case-insensitive text order.
                if (IsNumeric(s1) && !IsNumeric(s2))
                    return 1;

                else if (!IsNumeric(s1) && IsNumeric(s2))
                    return -1;

                else
                    return string.Compare(s1, s2, true);
            }

            /// <summary>
            /// TryParse and Convert.ToDecimal both use the current culture, so text that passes
            /// here converts above without throwing.
            /// </summary>
            public static bool IsNumeric(string value) {
                decimal r = 0;
                return decimal.TryParse(value, out r);
            }
        }
        #endregion

        #region SemiNumericComparerPercentクラス
        private class SemiNumericComparerPercent : IComparer<string> {

            public int Compare(string s1, string s2) {
                //比較する前にパーセントを除く
                if (!string.IsNullOrEmpty(s1)) {
                    // Every "%" is removed wherever it appears, so "10%" vs "9%" compares 10 with
                    // 9 and returns 1.
                    s1 = s1.Replace("%", string.Empty);
                }
                if (!string.IsNullOrEmpty(s2)) {
                    s2 = s2.Replace("%", string.Empty);
                }

                if (IsNumeric(s1) && IsNumeric(s2)) {
                    if (Convert.ToDecimal(s1) > Convert.ToDecimal(s2)) return 1;
                    if (Convert.ToDecimal(s1) < Convert.ToDecimal(s2)) return -1;
                    if (Convert.ToDecimal(s1) == Convert.ToDecimal(s2)) return 0;
                }
                if (IsNumeric(s1) && !IsNumeric(s2))
                    return 1;

                else if (!IsNumeric(s1) && IsNumeric(s2))
                    return -1;

                else
                    return string.Compare(s1, s2, true);
            }

            public static bool IsNumeric(string value) {
                decimal r = 0;
                return decimal.TryParse(value, out r);
            }
        }
        #endregion
    }
}
