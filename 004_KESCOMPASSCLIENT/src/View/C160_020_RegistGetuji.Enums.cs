/*
 * Column and attribute numbers for the monthly registration screen. COL_INDEX and
 * IOGeppoDetailClmInx take their values from COL_GEPDAT, so they follow its numbering, and
 * reordering COL_GEPDAT moves them with it. GEPDAT_FIELD is indexed by the same COL_GEPDAT ordinal
 * to give each column's row field name.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C160_020_RegistGetuji
    {
        /// <summary>
        /// 明細スプレッドの計算に使う列番号 (COL_GEPDAT の列: 積算原価の4科目と合計、科目金額の4科目と合計、
        /// 進行基準の進捗率と金額と設備工事高、施工時VE金額。geppoDetailCalc は calcDetailRow と同じ式で読む)
        /// </summary>
        private enum COL_INDEX
        {
            /// <summary>
            /// The member names differ from the COL_GEPDAT members they alias; the right-hand side
            /// decides which column is read.
            /// </summary>
            INURI_TTL = COL_GEPDAT.積算原価_衛生,
            GAICHU_NYUKA_TTL = COL_GEPDAT.積算原価_空調,
            GENKASHO = COL_GEPDAT.積算原価_電気,
            SONOHOKA_RIEKI = COL_GEPDAT.積算原価_昇降機,
            GROSS = COL_GEPDAT.積算原価_合計,
            C_OPEN = COL_GEPDAT.科目金額_衛生,
            H_OPEN = COL_GEPDAT.科目金額_空調,
            H_ENSOU = COL_GEPDAT.科目金額_電気,
            DOUMEISHA = COL_GEPDAT.科目金額_昇降機,
            VE = COL_GEPDAT.科目金額_合計,
            C_REPAIR = COL_GEPDAT.進行基準_先月_進捗率,
            TEIKI_SYUZEN_HIYO = COL_GEPDAT.進行基準_先月_金額,
            HOUEN_REPAIR = COL_GEPDAT.進行基準_当月_進捗率,
            TEIKI_SYUZEN_HIYO_SAN = COL_GEPDAT.進行基準_当月_金額,
            HOUEN_Z_HIYO = COL_GEPDAT.進行基準_設備工事高,
            TOTAL_ATO_KAMOKU = COL_GEPDAT.施工時VE金額,
        }

        /// <summary>
        /// 明細スプレッドの列 (COL_GEPDAT の順) の名前: 行 (UdtIOGeppoDetail) の項目名で、レイアウトテンプレートの
        /// DataColumnName が引く。null の列は名前を持たない
        /// </summary>
        private static readonly string[] GEPDAT_FIELD =
        {
            "ZOKUSEI", null, "SHITEN_CD", "YEAR", "MONTH", "DISP_NO", "KANKOKI_KBN", "JOTYU_FLG",
            "JYUTYUKI", "KANKOKI", "JYUTYU_KBN", "KOJI_NM", "TYAKO_ARARI_RT", "SOKOJI_MONEY",
            "SEKISAN_EISEI", "SEKISAN_KUTYO", "SEKISAN_DENKI", "SEKISAN_SYOKOUKI", "SEKISAN_GOKEI",
            "KAMOKU_EISEI", "KAMOKU_KUTYO", "KAMOKU_DENKI", "KAMOKU_SYOKOKI", "KAMOKU_GOKEI",
            "PROGRESS_LAST_MONTH_RT", "PROGRESS_THIS_MONTH_RT", "PROGRESS_KOJIDAKA", "VE_MONEY", "VE_RT", "TUIKA_KOJI_MONEY", "BIKOU",
            null, null, null, null, null, null, null, null, null, null, null, null, null, null,
            "KAMOKU_EISEI_RT", "KAMOKU_KUTYO_RT", "KAMOKU_DENKI_RT", "KAMOKU_SYOKOKI_RT", "KAMOKU_GOKEI_RT",
            "PROGRESS_LAST_MONTH_KG", "PROGRESS_THIS_MONTH_KG",
        };

        /// <summary>
        /// 月報詳細スプレッドの列番号
        /// </summary>
        private enum IOGeppoDetailClmInx
        {
            /// <summary>
            /// The value is taken from COL_GEPDAT.完工期区分, so this enum is another name for the same
            /// column number.
            /// </summary>
            KANKOKI_KBN = COL_GEPDAT.完工期区分,
        }

        /// <summary>
        /// 行ヘッダーの列番号
        /// </summary>
        private enum CmnGrdClmInx
        {
            /// <summary>
            /// 0 is the first column of the row header.
            /// </summary>
            ID = 0,
        }

        /// <summary>
        /// 受注の属性(削除できない行。GEPPO_ZOKUSEI_KBN の値の後に続く番号)
        /// </summary>
        private enum JYUTYU_ZOKUSEI
        {
            /// <summary>
            /// Values are set explicitly, so adding or reordering members leaves 3, 4 and 5
            /// unchanged.
            /// </summary>
            管理見出し = 3,
            一般 = 4,
            工事費下り = 5,
        }

        /// <summary>
        /// 行の属性(挿入行とその前後の行の判定)
        /// </summary>
        private enum ZokuseiKbn
        {
            /// <summary>
            /// 6 to 8 continue after JYUTYU_ZOKUSEI's 5, so values from the two enums never
            /// overlap.
            /// </summary>
            Kokyaku = 6,
            Seikyusho = 7,
            MukeCompni = 8,
        }
    }
}
