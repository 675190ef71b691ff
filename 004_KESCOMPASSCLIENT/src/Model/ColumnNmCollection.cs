/*
 * Column and table name strings used to match the header information of the estimate spreadsheet.
 */
namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積の列名（項目名そのもの）とテーブル名（列ヘッダ情報の TableName）
    /// </summary>
    public static class ColumnNmCollection
    {
        /// <summary>内訳の列名</summary>
        public static class UCHIWAKE
        {
            /// <summary>
            /// Each value is the literal column name, identical to its identifier; a value that
            /// differs from the header name would stop matching, so keep the two equal.
            /// </summary>
            public const string UCHIWAKE_KIGO_RENDO_MOTO_TEI_KBN = "UCHIWAKE_KIGO_RENDO_MOTO_TEI_KBN";
            public const string UCHIWAKE_KIN_UCHI_KBN = "UCHIWAKE_KIN_UCHI_KBN";
            public const string UCHIWAKE_KIN_UCHI_KBN_NM = "UCHIWAKE_KIN_UCHI_KBN_NM";
            public const string UCHIWAKE_NM_RENDO_MOTO_TEI_KBN = "UCHIWAKE_NM_RENDO_MOTO_TEI_KBN";
            public const string UCHIWAKE_SU_RENDO_MOTO_TEI_KBN = "UCHIWAKE_SU_RENDO_MOTO_TEI_KBN";
            public const string UCHIWAKE_SU_UCHI_KBN = "UCHIWAKE_SU_UCHI_KBN";
            public const string UCHIWAKE_SU_UCHI_KBN_NM = "UCHIWAKE_SU_UCHI_KBN_NM";
            public const string UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN = "UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN";
            public const string UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN = "UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN";
            public const string UCHIWAKE_TN_RENDO_MOTO_TEI_KBN = "UCHIWAKE_TN_RENDO_MOTO_TEI_KBN";
        }

        /// <summary>明細の列名</summary>
        public static class MEISAI
        {
            /// <summary>
            /// Mirrors the breakdown list entry for entry, with the MEISAI prefix in place of
            /// UCHIWAKE.
            /// </summary>
            public const string MEISAI_KIGO_RENDO_MOTO_TEI_KBN = "MEISAI_KIGO_RENDO_MOTO_TEI_KBN";
            public const string MEISAI_KIN_UCHI_KBN = "MEISAI_KIN_UCHI_KBN";
            public const string MEISAI_KIN_UCHI_KBN_NM = "MEISAI_KIN_UCHI_KBN_NM";
            public const string MEISAI_NM_RENDO_MOTO_TEI_KBN = "MEISAI_NM_RENDO_MOTO_TEI_KBN";
            public const string MEISAI_SU_RENDO_MOTO_TEI_KBN = "MEISAI_SU_RENDO_MOTO_TEI_KBN";
            public const string MEISAI_SU_UCHI_KBN = "MEISAI_SU_UCHI_KBN";
            public const string MEISAI_SU_UCHI_KBN_NM = "MEISAI_SU_UCHI_KBN_NM";
            public const string MEISAI_TANI_RENDO_MOTO_TEI_KBN = "MEISAI_TANI_RENDO_MOTO_TEI_KBN";
            public const string MEISAI_TEKI_RENDO_MOTO_TEI_KBN = "MEISAI_TEKI_RENDO_MOTO_TEI_KBN";
            public const string MEISAI_TN_RENDO_MOTO_TEI_KBN = "MEISAI_TN_RENDO_MOTO_TEI_KBN";
        }

        /// <summary>テーブル名</summary>
        public static class TABLE
        {
            /// <summary>
            /// These strings equal the names of the data types UdtIOUchiwakeInf and UdtIOMeisaiInf,
            /// which header TableName values are compared against.
            /// </summary>
            public const string UdtIOUchiwakeInf = "UdtIOUchiwakeInf";
            public const string UdtIOMeisaiInf = "UdtIOMeisaiInf";
        }
    }
}
