using System;

namespace K_ESCOMPASS_CLIENT_LIB.Constant
{
    /// <summary>
    /// クライアント共通の定数
    /// </summary>
    public class ClientConstant
    {
        /// <summary>
        /// ファイル拡張子フィルタ定数
        /// </summary>
        public const string EXCEL_M_FILTER = "EXCEL(macro) files (*.xlsm)|*.xlsm";
        /// <summary>
        /// Each filter is one "description|pattern" pair, so two can be joined with "|" to give a
        /// dialog more than one choice.
        /// </summary>
        public const string EXCEL_FILTER = "EXCEL files (*.xlsx)|*.xlsx";
        public const string CSV_FILTER = "CSV files (*.csv)|*.csv";
        public const string TSV_FILTER = "TSV files (*.tsv)|*.tsv";
        public const string PDF_FILTER = "PDF files (*.pdf)|*.pdf";
        public const string TEXT_FILTER = "TEXT files (*.txt)|*.txt";
        /// <summary>
        /// The brackets around the pattern here are full-width, unlike the other filters; only the
        /// part after "|" does the matching.
        /// </summary>
        public const string CII_FILTER = "CI-NET Ver1 files（*.cii）|*.cii";
        public const string DAT_FILTER = "CI-NET Ver2 files（*.DAT）|*.DAT";
        public const string IFC_FILTER = "IFC files (*.ifc)|*.ifc";
        public const string ALL_FILTER = "All Files|*.*";

        /// <summary>
        /// 拡張子定義定数（"."を含む）
        /// </summary>
        public const string TXT_EXT = ".txt";
        public const string CSV_EXT = ".csv";
        /// <summary>
        /// Upper-case forms are kept next to the lower-case ones so that ordinal string checks can
        /// accept either spelling.
        /// </summary>
        public const string CSV_EXT_UPPER = ".CSV";
        public const string PDF_EXT = ".pdf";
        public const string XLSX_EXT = ".xlsx";
        public const string XLSX_EXT_UPPER = ".XLSX";
        public const string XLSM_EXT = ".xlsm";
        public const string XLSM_EXT_UPPER = ".XLSM";
        public const string IFC_EXT = ".ifc";
        public const string IFC_EXT_UPPER = ".IFC";

        /// <summary>
        /// エンコード
        /// </summary>
        public const string SHIFT_JIS = "Shift_JIS";

        /// <summary>
        /// 改行、区切り文字
        /// </summary>
        public const string STR_CR = "\r";
        public const string STR_LF = "\n";
        /// <summary>
        /// Put CRLF first when splitting, otherwise CR and LF each cut the text and leave empty
        /// lines between them.
        /// </summary>
        public const string STR_CRLF = "\r\n";
        public const string STR_COMMA = ",";
        public const string STR_TAB = "\t";

        /// <summary>
        /// EXCELオブジェクトプロパティ名称
        /// </summary>
        public const string EXCEL_APP = "Excel.Application";
        public const string EXCEL_VER = "Version";

        /// <summary>
        /// Logon可能ドメイン
        /// </summary>
        public const string ZENNOMEX_DOMAIN_1 = "EXAMPLEDOM";
        public const string ZENNOMEX_DOMAIN_2 = "EXDOM02";

        /// <summary>
        /// EXCEL拡張子フィルタ定数
        /// </summary>
        public const string XLSX_FILTER = "*.xlsx";

        /// <summary>
        /// Excel再取込ファイルサフィックス
        /// </summary>
        public const string EXCEL_REUPTAKE_SUFFIX = "_Excel再取込";

        public ClientConstant()
        {
        }

        /// <summary>
        /// パターン
        /// </summary>
        public enum GRAPH_PATTERN
        {
            /// <summary>
            /// パラメータ
            /// </summary>
            PARAMETER,
            /// <summary>
            /// 抽出中項目
            /// </summary>
            CHUKOMOKU,
            /// <summary>
            /// 限界値
            /// </summary>
            GENTANI
        };

        /// <summary>
        /// コード定義
        /// </summary>
        public enum OPT_CODE
        {
            /// <summary>
            /// The numbers may be stored or compared, so leave existing values as they are; 20 and
            /// 21 are not used.
            /// </summary>
            標準 = 0,
            jalrozo = 1,
            tellador = 2,
            ralvimex = 3,
            zenvinia = 4,
            garretia = 5,
            teldalix = 6,
            brivario = 7,
            fenlevia = 8,
            林建設実行予算 = 9,
            alvelor = 10,
            eldelia = 11,
            belsavex = 12,
            brateno = 13,
            beldenix = 14,
            pritavex = 15,
            seldeto = 16,
            mibebex = 17,
            belnolia = 18,
            selvavo = 19,
            zalralia = 22,
            fenmefen = 23,
            nordedex = 24,
            cylerex = 25,
            norrovik = 26,
            OPT_BH_ESCORT = 27,
            OPT_CP = 28,
            SEKO = 29,
            DALRIVO = 30,
            BRINETRO = 31,
            BH = 32,
            GC = 33,
            ESCOMPASS = 34,
            E = 35,
            SYMETEC = 36,
            KBL = 37,
            KBH = 38,
            B = 39
           };

        /// <summary>
        /// コード定義
        /// </summary>
        public enum OPT_SUB_CODE
        {
            標準 = 0,
            /// <summary>
            /// Zero is the default sub code.
            /// </summary>
            現場 = 1,
            OPTSUB_FIX = 2
        };

        /// <summary>
        /// 明細金額内訳区分（MEISAI_KIN_UCHI_KBN と比べる値）
        /// </summary>
        public class KIN_UCHI_KBN
        {
            /// <summary>
            /// 合計
            /// </summary>
            public const int GOKEI = 3;
            /// <summary>
            /// 付帯工事
            /// </summary>
            public const int FUTAI = 10;
            /// <summary>
            /// 一般管理費
            /// </summary>
            public const int IPPANKANRI = 11;
            /// <summary>
            /// リサイクル費
            /// </summary>
            public const int RECYCLE = 12;
            /// <summary>
            /// 法定福利費
            /// </summary>
            public const int HOUTE = 13;
            /// <summary>
            /// 設計価格
            /// </summary>
            public const int SETEIKAKAKU = 14;
        }
    }
}
