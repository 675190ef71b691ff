namespace K_ESCOMPASS_CLIENT.View
{
    using Microsoft.Win32;
    using System.Windows;
    using System.Windows.Controls;
    using IG_CLIENT_CUSTOM;
    using K_ESCOMPASS_CLIENT.Model;
    using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using SYMETEC_CLIENT_CUSTOM;
    using SYMETEC_COMMON_LIB.DataObject.UserDataType;

    /// <summary>
    /// D040_010_ExcelImportDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter
    {
        #region 定数
        /// <summary>
        /// 取込ファイルダイアログフィルタ(全ファイル / Excelマクロ有効ファイル / Excelファイル)
        /// </summary>
        private const string TRIPLE_FILTER = "All Files|*.*|EXCEL(macro) files (*.xlsm)|*.xlsm|EXCEL files (*.xlsx)|*.xlsx";

        /// <summary>
        /// 出力ファイルダイアログフィルタ(Excelファイル / CSVファイル)
        /// </summary>
        private const string XLS_CSV_FILTER = "EXCEL files (*.xlsx)|*.xlsx|CSV files (*.csv)|*.csv";

        /// <summary>
        /// 桁数（記号）
        /// </summary>
        private static readonly decimal KETA_KIGOU = 1024M;

        /// <summary>
        /// 桁数（名称）
        /// </summary>
        private static readonly decimal KETA_MEISHO = 1024M;

        /// <summary>
        /// 桁数（摘要1）
        /// </summary>
        private static readonly decimal KETA_TEKIYO1 = 1024M;

        /// <summary>
        /// 桁数（摘要2）
        /// </summary>
        private static readonly decimal KETA_TEKIYO2 = 1024M;

        /// <summary>
        /// 桁数（摘要3）
        /// </summary>
        private static readonly decimal KETA_TEKIYO3 = 1024M;

        /// <summary>
        /// 桁数（単位）
        /// </summary>
        private static readonly decimal KETA_TANI = 1024M;

        /// <summary>
        /// 桁数（数量）
        /// </summary>
        private static readonly decimal KETA_SURYO = 15.4M;

        /// <summary>
        /// 桁数（単価）
        /// </summary>
        private static readonly decimal KETA_TANKA = 15.4M;

        /// <summary>
        /// 桁数（金額）
        /// </summary>
        private static readonly decimal KETA_KINGAKU = 15.4M;

        /// <summary>
        /// 桁数（備考）
        /// </summary>
        private static readonly decimal KETA_BIKO = 1024M;

        /// <summary>
        /// 桁数（メーカー名）
        /// </summary>
        private static readonly decimal KETA_MAKER = 15.4M;

        /// <summary>
        /// 桁数（定価）
        /// </summary>
        private static readonly decimal KETA_TEIKA = 15.4M;

        /// <summary>
        /// 桁数（部位）
        /// </summary>
        private static readonly decimal KETA_BUI = 6M;

        /// <summary>
        /// 桁数（積算備考）
        /// </summary>
        private static readonly decimal KETA_SEKISAN_BIKO = 40M;

        /// <summary>
        /// データ区分（受入）
        /// </summary>
        private const string DATA_KB_HEAD = "HED";

        /// <summary>
        /// 既定の項目数
        /// </summary>
        private const int DEFAULT_ITEM_COUNT = 12;

        /// <summary>
        /// EXCEL行番号の最小値
        /// </summary>
        private const int MIN_EXCEL_ROW_NUMBER = 1;

        /// <summary>
        /// EXCEL行番号の最大値
        /// </summary>
        private const int MAX_EXCEL_ROW_NUMBER = 1048576;

        /// <summary>
        /// 最大の列（XFD列）
        /// </summary>
        private const string MAX_EXCEL_COLUMN_NAME = "XFD";

        /// <summary>
        /// 金額項目の最小値(-922337203685477.5808)
        /// </summary>
        private static readonly decimal MIN_MONEY_VALUE = -922337203685477.5808M;

        /// <summary>
        /// 金額項目の最大値(922337203685477.5807)
        /// </summary>
        private static readonly decimal MAX_MONEY_VALUE = 922337203685477.5807M;

        /// <summary>
        /// 少数点文字列
        /// </summary>
        private const string SHOSUTEN = ".";
        #endregion

        #region 定数
        /// <summary>
        /// 正規表現:アルファベットにマッチングする文字列パターン
        /// </summary>
        private const string REGULAR_EXPRESSION_ALPHABET = "[a-z|A-Z]{1,}";

        /// <summary>
        /// 改行文字
        /// </summary>
        private const string STR_LF = "\n";

        /// <summary>
        /// ゼロ文字列
        /// </summary>
        private const string STR_ZERO = "0";
        #region　行属性
        /// <summary>
        /// 行属性:削除
        /// </summary>
        private const string GYO_ZOKUSEI_DELETE = "D";

        /// <summary>
        /// 行属性:別紙親(内訳明細)
        /// </summary>
        private const string GYO_ZOKUSEI_BESHI_OYA = "B";

        /// <summary>
        /// 行属性:合成内訳（内訳明細）
        /// </summary>
        private const string GYO_ZOKUSEI_GOUSEI_UCHIWAKE = "G";

        /// <summary>
        /// 行属性(内訳明細)の別紙(明細)
        /// </summary>
        private const string GYO_ZOKUSEI_BESHI_MEISAI = "BM";

        /// <summary>
        /// 行属性:附属合成
        /// </summary>
        private const string GYO_ZOKUSEI_FUZOKU_GOUSEI = "F";

        /// <summary>
        /// 行属性(内訳明細)の附属合成(明細)
        /// </summary>
        private const string GYO_ZOKUSEI_FUZOKU_GOUSEI_MEISAI = "FM";
        #endregion

        #region 合成内訳
        /// <summary>
        /// 合成内訳時の名称項目の、コメント先頭文字（全角スペース・）
        /// </summary>
        private const string GOSEI_UCHIWAKE_KOMEISAI = "\u3000・";

        /// <summary>
        /// 合成内訳時の名称項目の、コメント先頭文字（全角スペース２つ）
        /// </summary>
        private const string GOSEI_UCHIWAKE_KOMEISAI_INDENT = "\u3000\u3000";
        #endregion

        #region 除外階層
        /// <summary>
        /// 除外階層_階層1
        /// </summary>
        private const int KAISO_LEVEL_1 = 1;

        /// <summary>
        /// 除外階層_階層2
        /// </summary>
        private const int KAISO_LEVEL_2 = 2;

        /// <summary>
        /// 除外階層_階層3
        /// </summary>
        private const int KAISO_LEVEL_3 = 3;

        /// <summary>
        /// 除外階層_階層4
        /// </summary>
        private const int KAISO_LEVEL_4 = 4;

        /// <summary>
        /// 除外階層_階層5
        /// </summary>
        private const int KAISO_LEVEL_5 = 5;

        /// <summary>
        /// 除外階層_階層6
        /// </summary>
        private const int KAISO_LEVEL_6 = 6;

        /// <summary>
        /// 除外階層_階層7
        /// </summary>
        private const int KAISO_LEVEL_7 = 7;

        /// <summary>
        /// 除外階層_階層8
        /// </summary>
        private const int KAISO_LEVEL_8 = 8;

        /// <summary>
        /// 除外階層_階層9
        /// </summary>
        private const int KAISO_LEVEL_9 = 9;

        /// <summary>
        /// 除外階層_階層12
        /// </summary>
        private const int KAISO_LEVEL_12 = 12;
        #endregion

        #region 内訳Noのフォーマットに関する正規表現
        /// <summary>
        /// 内訳Noを検索する正規表現(数字とハイフンの後のピリオドまでを検索)
        /// </summary>
        private const string UCHIWAKE_REGEX = @"^\d+(-\d+)*[.]";
        #endregion

        /// <summary>
        /// 1件
        /// </summary>
        private const int COUNT_ONE = 1;
        #endregion

        /// <summary>
        /// バイト数（名称（上下段））
        /// </summary>
        private const int BYTE_COUNT_MEISHO_JOGEDAN = 64;

        /// <summary>
        /// 丸め桁
        /// </summary>
        private const int MARUME_DIGIT = 0;

        /// <summary>
        /// バイト数（科目）
        /// </summary>
        private const int BYTE_COUNT_KAMOKU = 4;

        /// <summary>
        /// （取込対象外シート値）
        /// </summary>
        private const string NOT_IMPORT_SHEET_VALUE = "★";

        /// <summary>
        /// ピリオド区切り文字
        /// </summary>
        private static readonly char[] PERIOD_ARRAY = { '.' };

        /// <summary>
        /// ハイフン区切り文字
        /// </summary>
        private static readonly char[] HYPHEN_ARRAY = { '-' };

        /// <summary>
        /// エクセル数式のエラー名称一覧
        /// </summary>
        private static readonly string[] EXCEL_FORMULA_ERROR_ARRAY = { "#REF!", "#VALUE!", "#DIV/0!", "#NAME?", "#NUM!", "#N/A", "#NULL!" };
    }
}
