/*
 * Builds the column descriptors for the Excel import detail window from the import setting held in
 * selectedExcelTorikomiSetei. Each method walks a fixed sequence of setting properties, and for
 * each one holding a non-empty spreadsheet column it appends one typeColumnName. That entry pairs
 * a DObjCp3ExcelFileWork property name, a caption from Display and that spreadsheet column. Unset
 * entries are skipped, so the length and positions of the list depend on the setting. The first
 * method covers all fifteen hierarchy levels and the paired upper and lower fields, while the
 * second covers only the first level and a different field set. Both dereference
 * selectedExcelTorikomiSetei without a null check, so it must be assigned before either method is
 * called.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Model;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D040_010_ExcelImportDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class D040_010_ExcelImportDetail : IG_CLIENT_CUSTOM.KXamRibbonWindow, ID000_FileImporter
    {
        #region フィールド

        #endregion

        #region メソッド

        /// <summary>
        /// 画面に表示する列を生成します。
        /// </summary>
        /// <returns>列名称</returns>
        private IEnumerable<typeColumnName> makeTargetColumnList()
        {
            // The order of the Add calls below is the order of the entries in the result. The
            // method returns a fully built List rather than a lazy sequence, so each call produces
            // a fresh list. When the setting names no column at all, the result is an empty list,
            // not null.
            IList<typeColumnName> result = new List<typeColumnName>();
            // This instance is never read or written; it exists only so GetPropertyName can take a
            // typed lambda and return the property name as a string. Renaming a property of
            // DObjCp3ExcelFileWork then updates PhysicalName at compile time instead of leaving a
            // stale literal.
            DObjCp3ExcelFileWork dummy = new DObjCp3ExcelFileWork();

            // IsNullOrEmpty skips both null and "", but a setting holding only whitespace, such as
            // " ", still counts as set and produces an entry. The same test guards every block
            // below.
            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.KAISO_1))
            {
                // PhysicalName binds the grid column to the work-object property, LogicalName is
                // the caption shown to the user, and ColumnName is the spreadsheet column taken
                // from the setting. All three must refer to the same item, or values land under
                // the wrong header.
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Kaiso1),
                    LogicalName = Display.TXT_KAISO_1,
                    ColumnName = selectedExcelTorikomiSetei.KAISO_1
                });
            }

            // Each hierarchy level is tested on its own, so gaps are allowed. With KAISO_1 and
            // KAISO_3 set and KAISO_2 empty, the list holds Kaiso1 then Kaiso3 as adjacent
            // entries, and nothing stands in for the missing level.
            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.KAISO_2))
            {
                // No check is made that two settings name different spreadsheet columns. If
                // KAISO_1 and KAISO_2 hold the same column, both entries are added with the same
                // ColumnName and different PhysicalName values.
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Kaiso2),
                    LogicalName = Display.TXT_KAISO_2,
                    ColumnName = selectedExcelTorikomiSetei.KAISO_2
                });
            }

            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.KAISO_3))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Kaiso3),
                    LogicalName = Display.TXT_KAISO_3,
                    ColumnName = selectedExcelTorikomiSetei.KAISO_3
                });
            }

            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.KAISO_4))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Kaiso4),
                    LogicalName = Display.TXT_KAISO_4,
                    ColumnName = selectedExcelTorikomiSetei.KAISO_4
                });
            }

            // Levels 4 to 15 repeat the same pattern. Each block must keep its setting property,
            // its KaisoN property and its TXT_KAISO_N caption on the same N, because nothing else
            // ties them together.
            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.KAISO_5))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Kaiso5),
                    LogicalName = Display.TXT_KAISO_5,
                    ColumnName = selectedExcelTorikomiSetei.KAISO_5
                });
            }

            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.KAISO_6))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Kaiso6),
                    LogicalName = Display.TXT_KAISO_6,
                    ColumnName = selectedExcelTorikomiSetei.KAISO_6
                });
            }

            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.KAISO_7))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Kaiso7),
                    LogicalName = Display.TXT_KAISO_7,
                    ColumnName = selectedExcelTorikomiSetei.KAISO_7
                });
            }

            // Adding or removing a level means editing this chain by hand, since the levels are
            // written out rather than looped over an index.
            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.KAISO_8))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Kaiso8),
                    LogicalName = Display.TXT_KAISO_8,
                    ColumnName = selectedExcelTorikomiSetei.KAISO_8
                });
            }

            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.KAISO_9))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Kaiso9),
                    LogicalName = Display.TXT_KAISO_9,
                    ColumnName = selectedExcelTorikomiSetei.KAISO_9
                });
            }

            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.KAISO_10))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Kaiso10),
                    LogicalName = Display.TXT_KAISO_10,
                    ColumnName = selectedExcelTorikomiSetei.KAISO_10
                });
            }

            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.KAISO_11))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Kaiso11),
                    LogicalName = Display.TXT_KAISO_11,
                    ColumnName = selectedExcelTorikomiSetei.KAISO_11
                });
            }

            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.KAISO_12))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Kaiso12),
                    LogicalName = Display.TXT_KAISO_12,
                    ColumnName = selectedExcelTorikomiSetei.KAISO_12
                });
            }

            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.KAISO_13))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Kaiso13),
                    LogicalName = Display.TXT_KAISO_13,
                    ColumnName = selectedExcelTorikomiSetei.KAISO_13
                });
            }

            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.KAISO_14))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Kaiso14),
                    LogicalName = Display.TXT_KAISO_14,
                    ColumnName = selectedExcelTorikomiSetei.KAISO_14
                });
            }

            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.KAISO_15))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Kaiso15),
                    LogicalName = Display.TXT_KAISO_15,
                    ColumnName = selectedExcelTorikomiSetei.KAISO_15
                });
            }

            // After the fifteen hierarchy levels, the non-hierarchy fields follow in a fixed order
            // that is independent of where their columns sit in the spreadsheet.
            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_KIGO))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Kigo),
                    LogicalName = Display.TXT_SIGN,
                    ColumnName = selectedExcelTorikomiSetei.RETSU_KIGO
                });
            }

            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_BUI))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Bui),
                    LogicalName = Display.TXT_BUI,
                    ColumnName = selectedExcelTorikomiSetei.RETSU_BUI
                });
            }

            // The setting names and property names are not symmetrical. RETSU_NM_UE feeds
            // MeishoUe, while RETSU_NM, with no suffix, feeds MeishoShita in the next block. This
            // mapping is defined only here, so it must be kept exactly as written.
            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_NM_UE))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.MeishoUe),
                    LogicalName = Display.TXT_NAME_UE,
                    ColumnName = selectedExcelTorikomiSetei.RETSU_NM_UE
                });
            }

            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_NM))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.MeishoShita),
                    LogicalName = Display.TXT_NAME_SHITA,
                    ColumnName = selectedExcelTorikomiSetei.RETSU_NM
                });
            }

            // RETSU_TEKIYO_UE and RETSU_TEKIYO_SHITA feed KikakuUe and KikakuShita, so the setting
            // stem and the property stem differ for this pair.
            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_TEKIYO_UE))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.KikakuUe),
                    LogicalName = Display.TXT_KIKAKU_UE,
                    ColumnName = selectedExcelTorikomiSetei.RETSU_TEKIYO_UE
                });
            }

            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_TEKIYO_SHITA))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.KikakuShita),
                    LogicalName = Display.TXT_KIKAKU_SHITA,
                    ColumnName = selectedExcelTorikomiSetei.RETSU_TEKIYO_SHITA
                });
            }

            // Only names are mapped here, and no cell values are read. Any parsing of quantity,
            // unit price or amount happens wherever the returned list is consumed.
            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_SU))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Suryo),
                    LogicalName = Display.TXT_SURYO,
                    ColumnName = selectedExcelTorikomiSetei.RETSU_SU
                });
            }

            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_TANI))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Tani),
                    LogicalName = Display.TXT_TANI,
                    ColumnName = selectedExcelTorikomiSetei.RETSU_TANI
                });
            }

            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_TANKA))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Tanka),
                    LogicalName = Display.TXT_TANKA,
                    ColumnName = selectedExcelTorikomiSetei.RETSU_TANKA
                });
            }

            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_GAKU))
            {
                // The initializer lists ColumnName before LogicalName here, unlike the other
                // blocks. The assignments are independent, so the result is the same.
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Kingaku),
                    ColumnName = selectedExcelTorikomiSetei.RETSU_GAKU,
                    LogicalName = Display.TXT_KINGAKU
                });
            }

            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_BIKO_UE))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.BikoUe),
                    LogicalName = Display.TXT_BIKO_UE,
                    ColumnName = selectedExcelTorikomiSetei.RETSU_BIKO_UE
                });
            }

            // Like RETSU_NM, the unsuffixed RETSU_BIKO feeds the lower property BikoShita, while
            // RETSU_BIKO_UE above feeds BikoUe.
            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_BIKO))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.BikoShita),
                    LogicalName = Display.TXT_BIKO_SHITA,
                    ColumnName = selectedExcelTorikomiSetei.RETSU_BIKO
                });
            }

            // This is the last possible entry. With all fifteen levels and all thirteen field
            // settings filled, the list reaches its maximum of 28 entries.
            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_TEIKA))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Teika),
                    LogicalName = Display.TXT_PRICE,
                    ColumnName = selectedExcelTorikomiSetei.RETSU_TEIKA
                });
            }

            // An empty result is returned as is, so a caller that needs at least one column must
            // check the count itself.
            return result;
        }

        /// <summary>
        /// ExcelCP3画面に表示する列を生成します。
        /// </summary>
        /// <returns>列名称</returns>
        private IEnumerable<typeColumnName> makeTargetColumnListExcelKaiso()
        {
            // This method follows the same skip-if-empty pattern over a different selection. It
            // includes only KAISO_1 and ignores KAISO_2 through KAISO_15 even when they are set.
            // It leaves out the upper variants RETSU_NM_UE, RETSU_TEKIYO_UE and RETSU_BIKO_UE, and
            // it adds five settings the first method never reads. With every included setting
            // filled, it yields at most 16 entries.
            IList<typeColumnName> result = new List<typeColumnName>();
            // This is a separate throwaway instance with the same role as in makeTargetColumnList.
            // It is used only inside the GetPropertyName lambdas.
            DObjCp3ExcelFileWork dummy = new DObjCp3ExcelFileWork();

            // The caption is built by appending the literal "CD" to Display.TXT_KAISO rather than
            // taken from TXT_KAISO_1. If TXT_KAISO resolved to "X", the header would read "XCD".
            // The property is still Kaiso1, so it binds to the same field as level 1 in the other
            // list.
            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.KAISO_1))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Kaiso1),
                    LogicalName = Display.TXT_KAISO + "CD",
                    ColumnName = selectedExcelTorikomiSetei.KAISO_1
                });
            }

            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_KIGO))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Kigo),
                    LogicalName = Display.TXT_SIGN,
                    ColumnName = selectedExcelTorikomiSetei.RETSU_KIGO
                });
            }

            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_BUI))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Bui),
                    LogicalName = Display.TXT_BUI,
                    ColumnName = selectedExcelTorikomiSetei.RETSU_BUI
                });
            }

            // Only the lower name field is taken. Even if RETSU_NM_UE is set in the setting, this
            // list never produces a MeishoUe entry.
            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_NM))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.MeishoShita),
                    LogicalName = Display.TXT_NAME_SHITA,
                    ColumnName = selectedExcelTorikomiSetei.RETSU_NM
                });
            }

            // As with the name field, only the lower spec field appears, and KikakuUe is never
            // produced by this method.
            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_TEKIYO_SHITA))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.KikakuShita),
                    LogicalName = Display.TXT_KIKAKU_SHITA,
                    ColumnName = selectedExcelTorikomiSetei.RETSU_TEKIYO_SHITA
                });
            }

            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_SU))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Suryo),
                    LogicalName = Display.TXT_SURYO,
                    ColumnName = selectedExcelTorikomiSetei.RETSU_SU
                });
            }

            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_TANI))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Tani),
                    LogicalName = Display.TXT_TANI,
                    ColumnName = selectedExcelTorikomiSetei.RETSU_TANI
                });
            }

            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_TANKA))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Tanka),
                    LogicalName = Display.TXT_TANKA,
                    ColumnName = selectedExcelTorikomiSetei.RETSU_TANKA
                });
            }

            // The amount, remarks and list price blocks that follow keep the same relative order
            // as in makeTargetColumnList. Their positions in the list can still differ between the
            // two methods, because different entries come before them.
            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_GAKU))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Kingaku),
                    ColumnName = selectedExcelTorikomiSetei.RETSU_GAKU,
                    LogicalName = Display.TXT_KINGAKU
                });
            }

            // Only RETSU_BIKO, mapped to BikoShita, is included here. RETSU_BIKO_UE is not read by
            // this method.
            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_BIKO))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.BikoShita),
                    LogicalName = Display.TXT_BIKO_SHITA,
                    ColumnName = selectedExcelTorikomiSetei.RETSU_BIKO
                });
            }

            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_TEIKA))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Teika),
                    LogicalName = Display.TXT_PRICE,
                    ColumnName = selectedExcelTorikomiSetei.RETSU_TEIKA
                });
            }

            // From here to the end, every entry exists only in this method. makeTargetColumnList
            // never emits Bugakari, TeiKakeritsuCd, Biko2, Biko3 or KohiShubetsu, even when these
            // settings are filled.
            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_BUGAKARI))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Bugakari),
                    LogicalName = Display.TXT_BUGAKARI,
                    ColumnName = selectedExcelTorikomiSetei.RETSU_BUGAKARI
                });
            }

            // Unlike the other blocks, this caption is not a plain resource read. It is computed
            // at call time by CaptionChangeUtility.CaptionChange, with Display.TXT_SUBMIT_RATIO
            // passed in alongside the two numeric arguments. The header therefore depends on
            // whatever that call returns when the list is built.
            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_TEI_KAKERITSU_CD))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.TeiKakeritsuCd),
                    LogicalName = CaptionChangeUtility.CaptionChange(8650, 0, Display.TXT_SUBMIT_RATIO),
                    ColumnName = selectedExcelTorikomiSetei.RETSU_TEI_KAKERITSU_CD
                });
            }

            // The captions for Biko2 and Biko3 come from RIBC_BIKO_NM_2 and RIBC_BIKO_NM_3 rather
            // than from TXT_ entries. Renaming those resource keys affects these two headers.
            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_BIKO_2))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Biko2),
                    LogicalName = Display.RIBC_BIKO_NM_2,
                    ColumnName = selectedExcelTorikomiSetei.RETSU_BIKO_2
                });
            }

            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_BIKO_3))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.Biko3),
                    LogicalName = Display.RIBC_BIKO_NM_3,
                    ColumnName = selectedExcelTorikomiSetei.RETSU_BIKO_3
                });
            }

            // This is the last possible entry in this list. When every other setting is empty, it
            // becomes the only entry.
            if (!string.IsNullOrEmpty(selectedExcelTorikomiSetei.RETSU_KOHI_SHUBETSU))
            {
                result.Add(new typeColumnName()
                {
                    PhysicalName = CommonUtility.GetPropertyName(() => dummy.KohiShubetsu),
                    LogicalName = Display.TXT_KOHI_SHUBETSU,
                    ColumnName = selectedExcelTorikomiSetei.RETSU_KOHI_SHUBETSU
                });
            }

            // As in makeTargetColumnList, the list is returned fully built and may be empty.
            return result;
        }
        #endregion

    }
}
