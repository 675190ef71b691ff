/*
 * Builds the column map used to re-import a spreadsheet into DObjReuptakeExcelFileWork rows, and
 * tests strings against the class's keiLevelDictionary for deletion.
 * makeTargetColumnListExcelReuptake returns 32 entries. Each one pairs a property name taken from
 * a lambda on the nested fsx holder with a display caption and a column letter, running without
 * gaps from B to AG. judgeDeleteTarget strips the space captions from a string, looks the result
 * up in keiLevelDictionary, and treats only a level of -99 as a deletion target.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using IG_CLIENT_CUSTOM;
using Infragistics.Calculations;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// D040_010_ExcelImportDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter {

        /// <summary>
        /// 取込対象列定義配列の生成
        /// </summary>
        /// <returns>取込対象列定義配列</returns>
        private IEnumerable<typeColumnName> makeTargetColumnListExcelReuptake() {

            // This instance is only a target for the lambdas passed to GetPropertyName below. It
            // supplies property names and its values are never read. Taking names from expressions
            // means a property rename carries through to the mapping.
            fsx dp = new fsx();
            // The lambdas below reach through dp.dummy, so every PhysicalName is the name of a
            // DObjReuptakeExcelFileWork property. None is a name of fsx.
            dp.dummy = new DObjReuptakeExcelFileWork();

            // Entries are added in ascending column order, with exactly one entry per letter from
            // B to AG. A new column must take an unused letter, or two entries would claim the
            // same cell.
            IList<typeColumnName> returnList = new List<typeColumnName>();
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName<string>(() => dp.dummy.GyoIdNo), LogicalName = Display.TXT_GYO_ID_NO, ColumnName = "B" });
            // This caption is built by appending the literal "CD" to TXT_KAISO rather than taken
            // from a single Display entry.
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName(() => dp.dummy.Kaiso1), LogicalName = Display.TXT_KAISO + "CD", ColumnName = "C" });
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName<string>(() => dp.dummy.ZokuseiStr), LogicalName = Display.TXT_ZOKUSEI, ColumnName = "D" });
            // Unlike its neighbours, this caption goes through CaptionChangeUtility.CaptionChange,
            // with TXT_SUBMIT_RATIO passed as its last argument, so the header text can differ
            // from the plain Display value.
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName(() => dp.dummy.TeiKakeritsuCd), LogicalName = CaptionChangeUtility.CaptionChange(8650, 0, Display.TXT_SUBMIT_RATIO), ColumnName = "E" });
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName(() => dp.dummy.KohiShubetsu), LogicalName = Display.TXT_KOHI_SHUBETSU, ColumnName = "F" });
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName(() => dp.dummy.Bugakari), LogicalName = Display.TXT_BUGAKARI, ColumnName = "G" });
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName(() => dp.dummy.MeishoShita), LogicalName = Display.TXT_NAME_SHITA, ColumnName = "H" });
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName(() => dp.dummy.KikakuShita), LogicalName = Display.TXT_KIKAKU_SHITA, ColumnName = "I" });
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName<decimal?>(() => dp.dummy.Suryo), LogicalName = Display.TXT_SURYO, ColumnName = "J" });
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName(() => dp.dummy.Tani), LogicalName = Display.TXT_TANI, ColumnName = "K" });
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName<decimal?>(() => dp.dummy.Tanka), LogicalName = Display.TXT_TANKA, ColumnName = "L" });
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName(() => dp.dummy.Teika), LogicalName = Display.TXT_PRICE, ColumnName = "M" });
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName<decimal?>(() => dp.dummy.Kingaku), LogicalName = Display.TXT_KINGAKU, ColumnName = "N" });
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName<string>(() => dp.dummy.GaibuBuzaiCd), LogicalName = Display.TXT_GAIBU_CD, ColumnName = "O" });
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName(() => dp.dummy.BikoShita), LogicalName = Display.TXT_BIKO_SHITA, ColumnName = "P" });
            // The two extra note columns take RIBC_ captions rather than TXT_ ones.
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName(() => dp.dummy.Biko2), LogicalName = Display.RIBC_BIKO_NM_2, ColumnName = "Q" });
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName(() => dp.dummy.Biko3), LogicalName = Display.RIBC_BIKO_NM_3, ColumnName = "R" });
            // Columns S to AB hold the first breakdown: name, spec, quantity, unit, base price,
            // list amount, base amount, price, amount and note. Several captions repeat ones used
            // earlier, such as TXT_SURYO and TXT_TANI, so captions cannot serve as keys;
            // PhysicalName tells the entries apart.
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName<string>(() => dp.dummy.Tanka1MeisaiNmShita), LogicalName = Display.TXT_MEISHO, ColumnName = "S" });
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName<string>(() => dp.dummy.Tanka1KikakuNmShita), LogicalName = Display.TXT_KIKAKU, ColumnName = "T" });
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName<decimal?>(() => dp.dummy.Tanka1Su), LogicalName = Display.TXT_SURYO, ColumnName = "U" });
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName<string>(() => dp.dummy.Tanka1TaniNm), LogicalName = Display.TXT_TANI, ColumnName = "V" });
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName<decimal?>(() => dp.dummy.KijunTanka), LogicalName = Display.TXT_KIJUN_TANKA, ColumnName = "W" });
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName<decimal?>(() => dp.dummy.TankaTeika), LogicalName = Display.TXT_TEIKA_KG, ColumnName = "X" });
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName<decimal?>(() => dp.dummy.KijunKg), LogicalName = Display.TXT_KIJUN_KG, ColumnName = "Y" });
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName<decimal?>(() => dp.dummy.Tanka1Tanka), LogicalName = Display.TXT_TANKA, ColumnName = "Z" });
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName<decimal?>(() => dp.dummy.Tanka1Kg), LogicalName = Display.TXT_KINGAKU, ColumnName = "AA" });
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName<string>(() => dp.dummy.Tanka1Biko), LogicalName = Display.TXT_BIKO, ColumnName = "AB" });
            // The second breakdown, AC to AG, has only quantity, unit, price, amount and note.
            // There are no name, spec or base-price columns, so it is five entries against the
            // first breakdown's ten.
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName<decimal?>(() => dp.dummy.Tanka2Su), LogicalName = Display.TXT_SURYO, ColumnName = "AC" });
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName<string>(() => dp.dummy.Tanka2TaniNm), LogicalName = Display.TXT_TANI, ColumnName = "AD" });
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName<decimal?>(() => dp.dummy.Tanka2Tanka), LogicalName = Display.TXT_TANKA, ColumnName = "AE" });
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName<decimal?>(() => dp.dummy.Tanka2Kg), LogicalName = Display.TXT_KINGAKU, ColumnName = "AF" });
            returnList.Add(new typeColumnName() { PhysicalName = CommonUtility.GetPropertyName<string>(() => dp.dummy.Tanka2Biko), LogicalName = Display.TXT_BIKO, ColumnName = "AG" });
            // A new list is built on each call, so a caller that changes it does not affect later
            // calls.
            return returnList;
        }

        /// <summary>
        /// 削除対象かの判定
        /// </summary>
        /// <param name="targetString">選択対象文字列</param>
        /// <returns>対象部分削除の際に、削除対象だったらtrue</returns>
        private bool judgeDeleteTarget(string targetString) {

            // A null or empty string skips the lookup and falls through to false.
            if (!string.IsNullOrEmpty(targetString)) {
                // Both space captions are removed throughout the string, inner occurrences
                // included, so the key looked up is the text with all of them stripped. The
                // multi-space caption is removed before the single one. If the multi-space text
                // contains the single-space text, reversing the order would break it up before it
                // could be matched.
                string targetStringManaged = targetString.Replace(Display.TXT_SPACE_MULTI, string.Empty).Replace(Display.TXT_SPACE, string.Empty);

                // The ContainsKey check comes before the indexer because the Dictionary indexer
                // throws KeyNotFoundException for an absent key. Absent keys therefore yield
                // false.
                if (keiLevelDictionary.ContainsKey(targetStringManaged)) {
                    // Only a stored level of exactly -99 marks a deletion target. A key found with
                    // any other level returns false.
                    if (keiLevelDictionary[targetStringManaged] == -99) {
                        return true;
                    }
                }
            }
            // Reached for empty input, for an unknown key and for a known key whose level is not
            // -99.
            return false;
        }

        /// <summary>
        /// 列名取得用の取込ワーク入れ物
        /// </summary>
        private class fsx
        {
            /// <summary>
            /// The field is public so the lambdas in the outer class can name it. The holder serves
            /// only as a source of property names for makeTargetColumnListExcelReuptake.
            /// </summary>
            public DObjReuptakeExcelFileWork dummy;
        }
    }
}
