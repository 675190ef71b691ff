/*
 * Shared constants, enums and static helpers for the estimate (Mitsumori) input screens. Grid
 * column names are built from a table part, an item part and an optional numeric part joined by a
 * double underscore. GetColumnHeaderInfo splits such a name back into its parts, and GetWidthKey
 * maps each uchiwake item and its meisai counterpart onto one saved-width key. Other helpers check
 * record sets for pending update codes, convert general-name records between category codes
 * according to the app's option code, validate digit counts and formula text, and deep-copy detail
 * lists in parallel blocks of 1000 rows. CreateInputMitsumoriAsync fetches the screen's initial
 * data from the web service while the window is built on its dispatcher, and returns the window
 * only when the data checks pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriCommon
    {
        #region Constant

        /// <summary>
        /// Custom .NET pattern made only of '#' placeholders, so zero formats as an empty string
        /// and 1234.5 as "1,234.5" where the culture uses ',' and '.'. DECIMAL_COMMON_FORMAT ends
        /// its integer part in "0", so it keeps a single "0" for zero instead.
        /// </summary>
        public const string DECIMAL_FORMAT_NORMAL = "#,###.####";

        /// <summary>
        /// Gives 17 characters: four-digit year, month, day, 24-hour hour, minute, second and three
        /// millisecond digits, all without separators. Two keys made within the same millisecond
        /// come out identical, so uniqueness needs another part.
        /// </summary>
        public const string DATETIME_FORMAT_FOR_KEY = "yyyyMMddHHmmssfff";

        /// <summary>Shift-JIS</summary>
        public const string ENCODING_SHIFT_JIS = "Shift_JIS";

        /// <summary>改行文字 CRLF</summary>
        public const string CRLF = "\r\n";
        /// <summary>改行文字 LF</summary>
        public const string LF = "\n";

        /// <summary>計算式の記号 加算 (CheckCalcString が許す記号)</summary>
        public const string PLUS_STRING = "+";
        /// <summary>計算式の記号 乗算</summary>
        public const string MULTIPLY_STRING = "*";
        /// <summary>計算式の記号 除算</summary>
        public const string DEVIDE_STRING = "/";
        /// <summary>計算式の記号 等号</summary>
        public const string EQUAL_STRING = "=";

        /// <summary>通常 数値フォーマット</summary>
        public const string DECIMAL_COMMON_FORMAT = "###,###,###,##0.####";

        /// <summary>明細行 単価入力可能フォーマット</summary>
        public const string MEISAI_TNKA_INPUT_FORMAT = MEISAI_SEISU_ONLY_INPUT_FORMAT;

        /// <summary>明細行 単価入力不可フォーマット</summary>
        public const string MEISAI_SEISU_ONLY_INPUT_FORMAT = null;

        //数値フォーマット
        /// <summary>通常数値フォーマット</summary>
        private const string BASE_FORMAT_A = "###,###,###,##0.####";
        /// <summary>
        /// Suffix appended to MONEY_FORMAT, MONEY_FORMAT_DALRIVO, PERCENT_FORMAT_INPUT,
        /// BUGAKARI_FORMAT, DECIMAL_FORMAT and the first two KEISAN_KEKKA_HYOJI formats, so editing
        /// it changes all of them at once. The percent display formats and LONG_NO_FORMAT spell out
        /// their own different tails instead of using it.
        /// </summary>
        public const string BASE_FORMAT_B = ",,,-,";                        //正・0・負の表示                              

        /// <summary>
        /// Same number part as the private BASE_FORMAT_A plus the BASE_FORMAT_B tail: digits
        /// grouped by threes, at least one integer digit, and up to four fraction digits with
        /// trailing zeros dropped. For example, 1234567.5 shows as "1,234,567.5" and 0 shows as
        /// "0".
        /// </summary>
        public const string MONEY_FORMAT = "###,###,###,##0.####" + BASE_FORMAT_B;                    //金額    

        /// <summary>
        /// Whole-number variant of MONEY_FORMAT with no fraction placeholders, so fractions are
        /// rounded away on display; 1234.6 shows as "1,235".
        /// </summary>
        public const string MONEY_FORMAT_DALRIVO = "###,###,###,##0" + BASE_FORMAT_B;                    //金額    

        /// <summary>
        /// Input pattern for percentages with at most two fraction digits and no '%' sign in its
        /// number part, so the edited value stays a plain number such as "12.5".
        /// </summary>
        public const string PERCENT_FORMAT_INPUT = "###,###,###,##0.##" + BASE_FORMAT_B;                    //%入力時
        /// <summary>
        /// Display pattern for percentages. It carries its own tail with '%' characters instead of
        /// BASE_FORMAT_B, so changing BASE_FORMAT_B does not affect it.
        /// </summary>
        public const string PERCENT_FORMAT_DISPLAY = "###,###,###,##0.##,,%,-,%";      //%表示時
        /// <summary>
        /// Differs from PERCENT_FORMAT_DISPLAY only in "0.0#": at least one fraction digit is
        /// always shown, so 5 displays with "5.0" in its number part where the plain display
        /// pattern gives "5".
        /// </summary>
        public const string PERCENT_FORMAT_DISPLAY_DALRIVO = "###,###,###,##0.0#,,%,-,%";      //%表示時

        /// <summary>
        /// Fixed four fraction digits ("0.0000"), so 1.5 shows as "1.5000". Every other number
        /// format here drops trailing zeros.
        /// </summary>
        public const string BUGAKARI_FORMAT = "###,###,###,##0.0000" + BASE_FORMAT_B;                    //負担掛率    

        /// <summary>最大値</summary>
        public static readonly decimal DEC_MAX_VALUE = 999999999999.9999m;
        /// <summary>最小値</summary>
        public static readonly decimal DEC_MIN_VALUE = -999999999999.9999m;
        /// <summary>
        /// Equals long.MaxValue (9223372036854775807) divided by 10,000: a fixed-point range of a
        /// signed 64-bit integer with four decimal places. It is wider than DEC_MAX_VALUE, which
        /// allows only 12 integer digits.
        /// </summary>
        public static readonly decimal SQL_MAX_MONEY = 922337203685477.5807m;
        /// <summary>
        /// Lower end of the same range. It ends in 8 rather than 7 because long.MinValue is one
        /// further from zero than long.MaxValue.
        /// </summary>
        public static readonly decimal SQL_MIN_MONEY = -922337203685477.5808m;

        /// <summary>
        /// Same string as MONEY_FORMAT, so values formatted with either look identical.
        /// </summary>
        public const string DECIMAL_FORMAT = "###,###,###,##0.####" + BASE_FORMAT_B;

        /// <summary>
        /// Nineteen '#' placeholders, the digit count of long.MaxValue. The pattern has no group
        /// separators and no fraction part, and its tail is ",,,," rather than BASE_FORMAT_B.
        /// </summary>
        public const string LONG_NO_FORMAT = "###################" + ",,,,";

        /// <summary>
        /// Fraction-digit limit that IsDigitOver applies for every option code except teldalix,
        /// which uses 2. DEC_MAX_VALUE and the money formats also stop at four fraction digits.
        /// </summary>
        public const int SHOSU_KETA_MAX_VALUE = 4;  //小数点以下最大桁数　

        #endregion

        #region 更新コード
        /// <summary>
        /// Codes written to UPDATE_CD. IsUpdatedUchiwakeRec and IsUpdatedMeisaiRec treat any
        /// non-empty code as a pending change, not only the codes listed here.
        /// </summary>
        public const string UPDATECODE_INSERT = "I";            //挿入 
        /// <summary>
        /// Two-letter code. Codes are compared as whole strings, so "GD" never matches "I" or "N".
        /// </summary>
        public const string UPDATECODE_GEN_DELETE = "GD";       //原価挿入行 
        /// <summary>
        /// Non-empty like the others, so a row marked "N" still counts as changed in the IsUpdated
        /// checks.
        /// </summary>
        public const string UPDATECODE_NOT_TARGET = "N";        //対象外
        /// <summary>
        /// "T" and "TU" differ only by the second letter; a prefix test on "T" would match both.
        /// </summary>
        public const string UPDATECODE_TANKA = "T";             //単価・比率対象
        /// <summary>
        /// Compare with == against the full string, for the reason given at UPDATECODE_TANKA.
        /// </summary>
        public const string UPDATECODE_TANKA_UPDATE = "TU";     //単価のみ対象
        #endregion

        #region 内訳明細書

        #region 摘要数量行数可変サイズ
        /// <summary>
        /// Line-count value named unlimited. Because it is 0, a limit of zero must be read as "no
        /// limit", not as "no lines".
        /// </summary>
        public const int MAX_LINE_UNLIMITED = 0;

        /// <summary>
        /// Default line limit of 2.
        /// </summary>
        public const int MAX_LINE = 2;

        /// <summary>
        /// Same number as MOJISU.LENGTH_32 and the enum's 32-character member.
        /// </summary>
        public const int MAX_DEFAULT_TEXT_SIZE = 32;

        /// <summary>
        /// Same number as MOJISU.LENGTH_20.
        /// </summary>
        public const int MAX_TEXT_SIZE_20 = 20;

        /// <summary>
        /// Larger limit for comment text, at 100 characters.
        /// </summary>
        public const int MAX_COMMENT_TEXT_SIZE = 100;
        #endregion

        /// <summary>
        /// First of three consecutive int codes, 0, 1 and 2, kept together as one set.
        /// </summary>
        public const int TAISHO_MOTO_TEI_KBN_0 = 0;

        public const int TAISHO_MOTO_TEI_KBN_1 = 1;

        public const int TAISHO_MOTO_TEI_KBN_2 = 2;

        #region Row高さ
        /// <summary>
        /// Row heights for the MS Gothic font. The OTHER pair below covers any other font and is
        /// larger: 22 and 17 against 18 and 12.
        /// </summary>
        public const double ROW_HEIGHT_DEFAULT_MS_GOTHIC = 18;
        /// <summary>
        /// Added amount paired with ROW_HEIGHT_DEFAULT_MS_GOTHIC. 18 + 12 = 30, which equals
        /// COLUMN_HEADER_HEIGHT_DEFAULT.
        /// </summary>
        public const double ROW_HEIGHT_ADD_MS_GOTHIC = 12;

        /// <summary>
        /// Default height for fonts other than MS Gothic.
        /// </summary>
        public const double ROW_HEIGHT_DEFAULT_OTHER = 22;
        /// <summary>
        /// Paired added amount for the other-font default; 22 + 17 = 39.
        /// </summary>
        public const double ROW_HEIGHT_ADD_OTHER = 17;

        /// <summary>
        /// Header height that is the same for every font.
        /// </summary>
        public const double COLUMN_HEADER_HEIGHT_DEFAULT = 30;
        #endregion

        #endregion

        #region Unique Name Format
        /// <summary>
        /// string.Format pattern with a single underscore, so ("A", "B") gives "A_B".
        /// GetColumnHeaderInfo splits only on the double underscore COL_DELIMITER, so a name built
        /// this way stays one part.
        /// </summary>
        public const string UNIQUE_NAME_FORMAT = "{0}_{1}";

        #endregion

        #region Format
        /// <summary>
        /// Result format with no group separators, so 12345.5 shows as "12345.5".
        /// </summary>
        public const string KEISAN_KEKKA_HYOJI_1_FORMAT = "###########0.####" + E010_MitsumoriCommon.BASE_FORMAT_B;                    //計算式と計算後の値を表示する時の計算後の値表示フォーマット
        /// <summary>
        /// Same as KEISAN_KEKKA_HYOJI_1_FORMAT but grouped, so 12345.5 shows as "12,345.5".
        /// </summary>
        public const string KEISAN_KEKKA_HYOJI_2_FORMAT = "###,###,###,##0.####" + E010_MitsumoriCommon.BASE_FORMAT_B;                    //計算式と計算後の値を表示する時の計算後の値表示フォーマット
        /// <summary>
        /// Percent form of the calculation result. Like PERCENT_FORMAT_DISPLAY, it has its own tail
        /// instead of BASE_FORMAT_B.
        /// </summary>
        public const string KEISAN_KEKKA_HYOJI_3_FORMAT = "###,###,###,##0.####,,%,-,%";    //計算式と計算後の値を表示する時の計算後の値表示フォーマット
        #endregion

        #region SQLErrorCode
        /// <summary>
        /// SQL error number named for numeric overflow. DEC_MAX_VALUE and the SQL money bounds
        /// above are the client-side numeric limits.
        /// </summary>
        public const int SQL_ERR_NUMERIC_OVER_FLOW = 8115;
        #endregion

        #region 処理件数・更新区分
        /// <summary>並列コピー時の1タスクあたりの行数</summary>
        private const int PARALELL_COPY_RANGE_INDEX = 1000;

        /// <summary>新規行をまとめて作成する件数</summary>
        public const int NEW_ROW_GATHER_COUNT = 100;

        /// <summary>明細全体 更新なし</summary>
        public const short MEISAI_ALL_NO_UPDATE = 0;
        /// <summary>明細全体 更新</summary>
        public const short MEISAI_ALL_UPDATE = 1;
        /// <summary>明細全体 更新（元に戻す・やり直し）</summary>
        public const short MEISAI_ALL_UPDATE_UNDOREDO = 2;
        #endregion

        #region NET表示
        /// <summary>
        /// Index 0 of the NET column views; NET_GAIBU_VIEW is its caption.
        /// </summary>
        public const int NET_GAIBU_COLUMN_VIEW = 0;
        /// <summary>
        /// Index 1, captioned by NET_TEISHUTSU_VIEW.
        /// </summary>
        public const int NET_TEISHUTSU_COLUMN_VIEW = 1;
        /// <summary>
        /// Caption text shown for index 0.
        /// </summary>
        public const string NET_GAIBU_VIEW = "NET協力会社見積";
        /// <summary>
        /// Caption text shown for index 1.
        /// </summary>
        public const string NET_TEISHUTSU_VIEW = "NET提出";
        #endregion

        /// <summary>明細行 単価入力値</summary>
        public static readonly decimal MEISAI_TNKA_INPUT_VALUE = 0m;

        #region 列ID名
        /// <summary>
        /// Table parts of column names. They equal the type names of the bound row objects, such as
        /// UdtIOUchiwakeInf, and MakeColumnName joins them to an item name with COL_DELIMITER.
        /// </summary>
        public const string COL_ID1_UCHI_INF = "UdtIOUchiwakeInf";//下見積内訳情報
        /// <summary>
        /// Table part for uchiwake detail rows. COL_NAME_UCHI_MEISHOU and COL_NAME_UCHI_SURYO begin
        /// with this string.
        /// </summary>
        public const string COL_ID1_UCHI_DET = "UdtIOUchiwakeDetail";//下見積内訳内訳
        /// <summary>
        /// Table part for the uchiwake summary (tekiyo) rows.
        /// </summary>
        public const string COL_ID1_UCHI_TEK = "UdtIOUchiwakeTekiyo";//下見積内訳摘要
        /// <summary>
        /// First column-name part for the uchiwake DALRIVO object.
        /// </summary>
        public const string COL_ID1_UCHI_DALRIVO = "UdtIOUchiwakeDALRIVOBiko";//下見積内訳協力会社
        /// <summary>
        /// Table part for meisai info rows. KEY_MEISAI_INF_COLOR and KEY_SEKEI_SU begin with this
        /// string plus the delimiter.
        /// </summary>
        public const string COL_ID1_MEI_INF = "UdtIOMeisaiInf";//下見積明細情報
        /// <summary>
        /// Table part for meisai detail rows, used by the name, quantity and unit-price comment
        /// column names.
        /// </summary>
        public const string COL_ID1_MEI_DET = "UdtIOMeisaiDetail";//下見積明細内訳
        /// <summary>
        /// Table part for the meisai summary (tekiyo) rows.
        /// </summary>
        public const string COL_ID1_MEI_TEK = "UdtIOMeisaiTekiyo";//下見積明細摘要
        /// <summary>
        /// First column-name part for the meisai DALRIVO object.
        /// </summary>
        public const string COL_ID1_MEI_DALRIVO = "UdtIOMeisaiDALRIVOBiko";//下見積明細協力会社
        /// <summary>
        /// Table parts for the kamokubetsu and gyoushabetsu columns. They differ from the UdtIO
        /// table parts, so an item name used in both grids still gives two distinct column names.
        /// </summary>
        public const string COL_ID1_KAMOKUBETSU = "KAMOKUBETSU";//科目別情報
        /// <summary>
        /// Second of the two non-UdtIO table parts, described at COL_ID1_KAMOKUBETSU.
        /// </summary>
        public const string COL_ID1_GYOUSHABETSU = "GYOUSHABETSU";//業者別見積情報
        /// <summary>
        /// Item parts of column names. Each equals the matching ITEM_ constant; for example,
        /// COL_ID2_UCHI_SU and ITEM_UCHIWAKE_SU are both "UCHIWAKE_SU".
        /// </summary>
        public const string COL_ID2_TEKIYO_NM = "TEKIYO_NM";
        /// <summary>
        /// Equals ITEM_UCHIWAKE_SU.
        /// </summary>
        public const string COL_ID2_UCHI_SU = "UCHIWAKE_SU";
        /// <summary>
        /// Equals ITEM_UCHIWAKE_TN, the uchiwake unit price.
        /// </summary>
        public const string COL_ID2_UCHI_TN = "UCHIWAKE_TN";
        /// <summary>
        /// Equals ITEM_UCHIWAKE_NM. GetWidthKey maps it to W_NAME.
        /// </summary>
        public const string COL_ID2_UCHI_NM = "UCHIWAKE_NM";
        /// <summary>
        /// Equals ITEM_UCHIWAKE_BIKO, which GetWidthKey maps to W_BIKO.
        /// </summary>
        public const string COL_ID2_UCHI_BIKO = "UCHIWAKE_BIKO";
        /// <summary>
        /// Shares its value with COL_ID2_MEI_DALRIVO_BIKO. The first column-name part is what
        /// tells the two apart.
        /// </summary>
        public const string COL_ID2_UCHI_DALRIVO_BIKO = "SEKISAN_BIKO";
        /// <summary>
        /// Equals ITEM_BUI_NM. GetWidthKey has no case for it, so it is its own width key.
        /// </summary>
        public const string COL_ID2_BUI_NM = "BUI_NM";
        /// <summary>
        /// Equals ITEM_MEISAI_SU, which shares width key W_SURYO with the uchiwake quantity.
        /// </summary>
        public const string COL_ID2_MEI_SU = "MEISAI_SU";
        /// <summary>
        /// Equals ITEM_MEISAI_TN, which shares W_TANKA with the uchiwake price.
        /// </summary>
        public const string COL_ID2_MEI_TN = "MEISAI_TN";
        /// <summary>
        /// Equals ITEM_MEISAI_NM.
        /// </summary>
        public const string COL_ID2_MEI_NM = "MEISAI_NM";
        /// <summary>
        /// Equals ITEM_MEISAI_BIKO.
        /// </summary>
        public const string COL_ID2_MEI_BIKO = "MEISAI_BIKO";
        /// <summary>
        /// Equals ITEM_MEISAI_MST_NM.
        /// </summary>
        public const string COL_ID2_MST_MEISHO = "MEISAI_MST_NM";           //新規予算明細書用
        /// <summary>
        /// Equals ITEM_KIKAKU_MST_NM.
        /// </summary>
        public const string COL_ID2_MST_KIKAKU = "KIKAKU_MST_NM";           //新規予算明細書用
        /// <summary>
        /// Same value as COL_ID2_UCHI_DALRIVO_BIKO.
        /// </summary>
        public const string COL_ID2_MEI_DALRIVO_BIKO = "SEKISAN_BIKO";
        /// <summary>
        /// MakeColumnName joins column-name parts with this string and GetColumnHeaderInfo splits
        /// on it. It is two underscores because item names themselves contain single underscores. A
        /// part that itself contained "__" would split into extra pieces.
        /// </summary>
        public const string COL_DELIMITER = "__";                           //DataGridの生成カラム名の区切り記号
        //説明:DataGridは同一カラム名が作れない
        //　　：下見積内訳明細書/下見積明細書と科目別/業者別見積を共存させると
        //　　：同一カラム名となるためこれを回避
        public const string BIND_DOT = ".";
        /// <summary>
        /// Index pattern: string.Format(BIND_SOEJI, 2) gives "[2]".
        /// </summary>
        public const string BIND_SOEJI = "[{0}]";
        /// <summary>
        /// Index followed by a dot, ready for a property name: "[2].".
        /// </summary>
        public const string BIND_SOEJI_DOT = "[{0}].";
        /// <summary>
        /// Property path: ("Detail", "MEISAI_SU") gives "Detail.MEISAI_SU".
        /// </summary>
        public const string BIND_PATH_NORMAL = "{0}.{1}";
        /// <summary>
        /// Indexed path: ("Tekiyo", 1) gives "Tekiyo[1]".
        /// </summary>
        public const string BIND_PATH_SUB = "{0}[{1}]";
        /// <summary>
        /// Indexed property path: ("Tekiyo", 1, "TEKIYO_NM") gives "Tekiyo[1].TEKIYO_NM".
        /// </summary>
        public const string BIND_PATH_SUB_PROP = "{0}[{1}].{2}";
        #endregion

        #region DataGrid列切替え区分
        /// <summary>
        /// Int view kinds 0 to 4. Values 0 to 3 equal VIEW_TYPE.SINGLE, TEKIYO, MULTI and
        /// TWO_RECORD; no VIEW_TYPE member has the value 4 used by VIEW_TYPE_TWOREC_WORK.
        /// </summary>
        public const int VIEW_TYPE_SINGLE = 0;//単一列（数値・チェック）
        /// <summary>
        /// Same number as VIEW_TYPE.TEKIYO.
        /// </summary>
        public const int VIEW_TYPE_TEKIYO = 1;//摘要行列
        /// <summary>
        /// Same number as VIEW_TYPE.MULTI and INPUT_STYLE.UDT_1.
        /// </summary>
        public const int VIEW_TYPE_MULTI = 2;//複数列（コンボ）
        /// <summary>
        /// Same number as VIEW_TYPE.TWO_RECORD and INPUT_STYLE.UDT_2.
        /// </summary>
        public const int VIEW_TYPE_TWOREC = 3;//２行分タイプ
        /// <summary>
        /// The only one of these kinds without a VIEW_TYPE member of the same value.
        /// </summary>
        public const int VIEW_TYPE_TWOREC_WORK = 4;//２行分タイプ(作業用)
        #endregion

        #region 置き換え区分（ツリー）
        /// <summary>
        /// Single-letter tree node types. "T" is also KNR_ROW_TYPE_TEKIYO and SHEET_ROW_TYPE.TITLE,
        /// so a bare "T" does not say which set it came from.
        /// </summary>
        public const string OKINIIRI_TYPE_TOP = "T"; //トップレベル
        /// <summary>
        /// Group node letter.
        /// </summary>
        public const string OKINIIRI_TYPE_GROUP = "G";      //グループ
        /// <summary>
        /// Function node letter.
        /// </summary>
        public const string OKINIIRI_TYPE_FUNC = "F";    //機能
        #endregion

        #region Grid行状態区分
        /// <summary>既存行区分</summary>
        public const string KNR_ROW_STATE_DATA = "D";
        /// <summary>新規行区分</summary>
        public const string KNR_ROW_STATE_NEW = "N";
        /// <summary>親行</summary>
        public const string KNR_ROW_TYPE_MAIN = "M";
        /// <summary>摘要行</summary>
        public const string KNR_ROW_TYPE_TEKIYO = "T";
        /// <summary>明細行枝番号 親行</summary>
        public const int KNR_ROW_EDABAN_0 = 0;
        /// <summary>明細行枝番号 子行</summary>
        public const int KNR_ROW_EDABAN_1 = 1;
        #endregion

        #region セル入力種別
        /// <summary>入力不可</summary>
        public const int INPUT_TYPE_NOT = 0;
        /// <summary>直接入力</summary>
        public const int INPUT_TYPE_DIRECT = 1;
        /// <summary>選択入力(専用リファラ)</summary>
        public const int INPUT_TYPE_SELECT = 2;
        /// <summary>組み合わせ選択(汎用リファラ)</summary>
        public const int INPUT_TYPE_KUMIAWASE = 3;
        #endregion

        #region セル種別
        /// <summary>通常（デザイン固定）</summary>
        public const int CELL_TYPE_NORMAL = 0;
        /// <summary>テキスト</summary>
        public const int CELL_TYPE_TEXT = 1;
        /// <summary>数値</summary>
        public const int CELL_TYPE_NUMERIC = 2;
        /// <summary>数値（整数）</summary>
        public const int CELL_TYPE_NUMERIC_INT = 3;
        /// <summary>数値（%）</summary>
        public const int CELL_TYPE_NUMERIC_PERCENT = 4;
        /// <summary>チェック</summary>
        public const int CELL_TYPE_CHECK = 5;
        /// <summary>カスタム入力</summary>
        public const int CELL_TYPE_CUSTOM = 6;
        /// <summary>計算欄</summary>
        public const int CELL_TYPE_KEISAN = 7;
        /// <summary>選択欄</summary>
        public const int CELL_TYPE_COMBO = 8;
        /// <summary>画像（分類コード）</summary>
        public const int CELL_TYPE_IMAGE = 9;
        #endregion

        #region セルの水平配置
        /// <summary>中央</summary>
        public const int CELL_HORIZON_CENTER = 0;
        /// <summary>均等割り付け</summary>
        public const int CELL_HORIZON_GENERAL = 1;
        /// <summary>左</summary>
        public const int CELL_HORIZON_LEFT = 2;
        /// <summary>右</summary>
        public const int CELL_HORIZON_RIGHT = 3;
        /// <summary>引き伸ばし</summary>
        public const int CELL_HORIZON_STRETCH = 4;
        #endregion

        #region リファラ名
        /// <summary>汎用□リファラ</summary>
        public const string RIFFER_MST_HANYO_MEISHO = "MST_HANYO_MEISHO";

        /// <summary>汎用○リファラ</summary>
        public const string RIFFER_MST_HANYO_SUCHI = "MST_HANYO_SUCHI";

        /// <summary>工種分類リファラ</summary>
        public const string RIFFER_MST_SHUMOKU = "MST_SHUMOKU";

        /// <summary>科目リファラ</summary>
        public const string RIFFER_MST_KAMOKU = "MST_KAMOKU";

        /// <summary>細目リファラ</summary>
        public const string RIFFER_MST_SAIMOKU = "MST_SAIMOKU";

        /// <summary>単位リファラ</summary>
        public const string RIFFER_MST_TANI = "MST_TANI";

        /// <summary>部位リファラ</summary>
        public const string RIFFER_MST_BUI = "MST_BUI";

        /// <summary>用途リファラ</summary>
        public const string RIFFER_MST_YOTO = "MST_YOTO";

        /// <summary>施工リファラ</summary>
        public const string RIFFER_MST_SEKO = "MST_SEKO";

        /// <summary>名称分類リファラ</summary>
        public const string RIFFER_MST_MEISHO_BUNRUI = "MST_MEISHO_BUNRUI";

        /// <summary>帳合分類リファラ</summary>
        public const string RIFFER_MST_CHOTATSU_BUNRUI = "MST_CHOTATSU_BUNRUI";

        /// <summary>定掛率リファラ</summary>
        public const string RIFFER_MST_TEI_KAKERITSU = "MST_TEI_KAKERITSU";

        /// <summary>メーカーリファラ</summary>
        public const string RIFFER_MST_MAKER = "MST_MAKER";

        /// <summary>端数区分リファラ</summary>
        public const string RIFFER_MST_HASU_KBN = "MST_HASU_KBN";

        /// <summary>メーカー掛率リファラ</summary>
        public const string RIFFER_MST_MAKER_KAKE_RT = "MST_MAKER_KAKE_RT";

        /// <summary>夜間区分リファラ</summary>
        public const string RIFFER_MST_YAKAN_KBN = "MST_YAKAN_KBN";

        /// <summary>金額対象外区分リファラ</summary>
        public const string RIFFER_MST_KINGAKU_TAISHOGAI = "MST_KINGAKU_TAISHOGAI";

        /// <summary>色選択ダイアログ</summary>
        public const string RIFFER_COLOR_DIALOG = "COLOR_DIALOG";

        /// <summary>テキスト入力</summary>
        public const string RIFFER_TEXT_INPUT = "TEXT_INPUT";

        /// <summary>協力会社</summary>
        public const string RIFFER_MST_KYOURYOKU_GYOUSHA = "MST_KYOURYOKU_GYOUSHA";
        #endregion

        #region アイテム名
        #region 共通項目
        /// <summary>更新区分</summary>
        public const string ITEM_UPDATE_CD = "UPDATE_CD";
        /// <summary>仮内訳番号</summary>
        public const string ITEM_KARI_UCHIWAKE_NO = "KARI_UCHIWAKE_NO";
        /// <summary>親仮内訳番号</summary>
        public const string ITEM_OYA_KARI_UCHIWAKE_NO = "OYA_KARI_UCHIWAKE_NO";
        /// <summary>内訳番号</summary>
        public const string ITEM_UCHIWAKE_NO = "UCHIWAKE_NO";
        /// <summary>物件番号</summary>
        public const string ITEM_BUKEN_NO = "BUKEN_NO";
        /// <summary>親内訳番号</summary>
        public const string ITEM_OYA_UCHIWAKE_NO = "OYA_UCHIWAKE_NO";
        /// <summary>工種コード</summary>
        public const string ITEM_SHUMOKU_CD = "SHUMOKU_CD";
        /// <summary>工種名</summary>
        public const string ITEM_SHUMOKU_NM = "SHUMOKU_NM";
        /// <summary>科目コード</summary>
        public const string ITEM_KAMOKU_CD = "KAMOKU_CD";
        /// <summary>科目名</summary>
        public const string ITEM_KAMOKU_NM = "KAMOKU_NM";
        /// <summary>細目コード</summary>
        public const string ITEM_SAIMOKU_CD = "SAIMOKU_CD";
        /// <summary>細目名</summary>
        public const string ITEM_SAIMOKU_NM = "SAIMOKU_NM";
        /// <summary>内訳属性区分</summary>
        public const string ITEM_UCHIWAKE_ZOKUSEI_KBN = "UCHIWAKE_ZOKUSEI_KBN";
        /// <summary>内訳属性区分名称</summary>
        public const string ITEM_UCHIWAKE_ZOKUSEI_KBN_NM = "UCHIWAKE_ZOKUSEI_KBN_NM";
        /// <summary>内訳種別区分</summary>
        public const string ITEM_UCHIWAKE_SHUBETSU_KBN = "UCHIWAKE_SHUBETSU_KBN";
        /// <summary>内訳種別区分名称</summary>
        public const string ITEM_UCHIWAKE_SHUBETSU_KBN_NM = "UCHIWAKE_SHUBETSU_KBN_NM";
        /// <summary>計区分</summary>
        public const string ITEM_KEI_KBN = "KEI_KBN";
        /// <summary>計区分名称</summary>
        public const string ITEM_KEI_KBN_NM = "KEI_KBN_NM";
        /// <summary>表示NO</summary>
        public const string ITEM_DISP_NO = "DISP_NO";
        /// <summary>ログインID</summary>
        public const string ITEM_LOGIN_ID = "LOGIN_ID";
        /// <summary> 外注フラグ</summary>
        public const string ITEM_GAICHU_FLG = "GAICHU_FLG";
        /// <summary> スリーブ有無フラグ</summary>
        public const string ITEM_SLEEVE_UMU_FLG = "SLEEVE_UMU_FLG";
        /// <summary>保護率有無フラグ</summary>
        public const string ITEM_HOKYU_RT_UMU_FLG = "HOKYU_RT_UMU_FLG";
        /// <summary>設備一括摘要</summary>
        public const string ITEM_SETSUBI_IKATSU_DT = "SETSUBI_IKATSU_DT";
        /// <summary>印刷時金消済有無区分</summary>
        public const string ITEM_PRT_KINTOWARI_KBN = "PRT_KINTOWARI_KBN";
        /// <summary>自動設定有無区分</summary>
        public const string ITEM_PRINT_AUTOKIGO_SKIP_FLG = "PRINT_AUTOKIGO_SKIP_FLG";
        /// <summary>再非表示フラグ</summary>
        public const string ITEM_SAI_HIHYOJI_FLG = "SAI_HIHYOJI_FLG";
        /// <summary>改ページフラグ</summary>
        public const string ITEM_KAIPAGE_FLG = "KAIPAGE_FLG";
        /// <summary>予備1</summary>
        public const string ITEM_YOBI_1 = "YOBI_1";
        /// <summary>予備2</summary>
        public const string ITEM_YOBI_2 = "YOBI_2";
        /// <summary>予備3</summary>
        public const string ITEM_YOBI_3 = "YOBI_3";
        /// <summary>予備4</summary>
        public const string ITEM_YOBI_4 = "YOBI_4";
        /// <summary>予備5</summary>
        public const string ITEM_YOBI_5 = "YOBI_5";
        /// <summary>予備6</summary>
        public const string ITEM_YOBI_6 = "YOBI_6";
        /// <summary>予備7</summary>
        public const string ITEM_YOBI_7 = "YOBI_7";
        /// <summary>予備8</summary>
        public const string ITEM_YOBI_8 = "YOBI_8";
        /// <summary>予備9</summary>
        public const string ITEM_YOBI_9 = "YOBI_9";
        /// <summary>予備10</summary>
        public const string ITEM_YOBI_10 = "YOBI_10";
        /// <summary>予備11</summary>
        public const string ITEM_YOBI_11 = "YOBI_11";
        /// <summary>予備12</summary>
        public const string ITEM_YOBI_12 = "YOBI_12";
        /// <summary>予備13</summary>
        public const string ITEM_YOBI_13 = "YOBI_13";
        /// <summary>予備14</summary>
        public const string ITEM_YOBI_14 = "YOBI_14";
        /// <summary>予備15</summary>
        public const string ITEM_YOBI_15 = "YOBI_15";
        /// <summary>予備16</summary>
        public const string ITEM_YOBI_16 = "YOBI_16";
        /// <summary>予備17</summary>
        public const string ITEM_YOBI_17 = "YOBI_17";
        /// <summary>予備18</summary>
        public const string ITEM_YOBI_18 = "YOBI_18";
        /// <summary>予備19</summary>
        public const string ITEM_YOBI_19 = "YOBI_19";
        /// <summary>予備20</summary>
        public const string ITEM_YOBI_20 = "YOBI_20";
        /// <summary>内訳仕訳コード1</summary>
        public const string ITEM_UCHIWAKE_SHIWAKE_1 = "UCHIWAKE_SHIWAKE_1";
        /// <summary>内訳仕訳コード2</summary>
        public const string ITEM_UCHIWAKE_SHIWAKE_2 = "UCHIWAKE_SHIWAKE_2";
        /// <summary>数量端数区分</summary>
        public const string ITEM_SURYO_KETA_KBN = "SURYO_KETA_KBN";
        /// <summary>労務単価比率</summary>
        public const string ITEM_ROMU_TANKA_RT = "ROMU_TANKA_RT";
        /// <summary>内訳コメント</summary>
        public const string ITEM_UCHIWAKE_COMMENT = "UCHIWAKE_COMMENT";
        /// <summary>内訳コメント色IRO</summary>
        public const string ITEM_UCHIWAKE_COMMENT_COLOR = "UCHIWAKE_COMMENT_COLOR";
        /// <summary>内訳コメント2</summary>
        public const string ITEM_UCHIWAKE_COMMENT_2 = "UCHIWAKE_COMMENT_2";
        /// <summary>内訳コメント色IRO_2</summary>
        public const string ITEM_UCHIWAKE_COMMENT_COLOR_2 = "UCHIWAKE_COMMENT_COLOR_2";
        /// <summary>諸数1名称</summary>
        public const string ITEM_SUCHI_1_NM = "SUCHI_1_NM";
        /// <summary>諸数1</summary>
        public const string ITEM_SUCHI_1 = "SUCHI_1";
        /// <summary>諸数2名称</summary>
        public const string ITEM_SUCHI_2_NM = "SUCHI_2_NM";
        /// <summary>諸数2</summary>
        public const string ITEM_SUCHI_2 = "SUCHI_2";
        /// <summary>諸数3名称</summary>
        public const string ITEM_SUCHI_3_NM = "SUCHI_3_NM";
        /// <summary>諸数3</summary>
        public const string ITEM_SUCHI_3 = "SUCHI_3";
        /// <summary>諸数4名称</summary>
        public const string ITEM_SUCHI_4_NM = "SUCHI_4_NM";
        /// <summary>諸数4</summary>
        public const string ITEM_SUCHI_4 = "SUCHI_4";
        /// <summary>諸数5名称</summary>
        public const string ITEM_SUCHI_5_NM = "SUCHI_5_NM";
        /// <summary>諸数5</summary>
        public const string ITEM_SUCHI_5 = "SUCHI_5";
        /// <summary>基準数量表示フラグ</summary>
        public const string ITEM_KIJUN_SU_DISP_FLG = "KIJUN_SU_DISP_FLG";
        /// <summary>基準数量</summary>
        public const string ITEM_KIJUN_SU = "KIJUN_SU";
        /// <summary>基準数量単位コード</summary>
        public const string ITEM_KIJUN_SU_TANI_CD = "KIJUN_SU_TANI_CD";
        /// <summary>基準数量単位名</summary>
        public const string ITEM_KIJUN_SU_TANI_NM = "KIJUN_SU_TANI_NM";
        /// <summary>基準数量計算区分</summary>
        public const string ITEM_KIJUN_SU_KEISAN_KBN = "KIJUN_SU_KEISAN_KBN";
        /// <summary>延床面積</summary>
        public const string ITEM_NOBEYUKA_MENSEKI = "NOBEYUKA_MENSEKI";
        /// <summary>内訳記号区分</summary>
        public const string ITEM_UCHIWAKE_KIGO_KBN = "UCHIWAKE_KIGO_KBN";
        /// <summary>前訳</summary>
        public const string ITEM_KEI_MAE_NM = "KEI_MAE_NM";
        /// <summary>後訳</summary>
        public const string ITEM_KEI_ATO_NM = "KEI_ATO_NM";
        /// <summary>掛備考</summary>
        public const string ITEM_KEI_BIKO = "KEI_BIKO";
        /// <summary>ユーザコード１</summary>
        public const string ITEM_USER_CODE1_TXT = "USER_CODE1_TXT";
        /// <summary>ユーザコード２</summary>                                     
        public const string ITEM_USER_CODE2_TXT = "USER_CODE2_TXT";
        /// <summary>ユーザコード３　ユーザ建設用の下見積作成日を登録する場所として使用</summary>
        public const string ITEM_USER_CODE3_TXT = "USER_CODE3_TXT";
        /// <summary>ユーザコード４　FJT用システムが算出した経過日数を数値で登録</summary>
        public const string ITEM_USER_CODE4_TXT = "USER_CODE4_TXT";
        /// <summary>ユーザコード５　FJT用印刷判定に使用する作成日もしくは統合日を算出して登録</summary>
        public const string ITEM_USER_CODE5_TXT = "USER_CODE5_TXT";
        /// <summary>状態区分</summary>                                     
        public const string ITEM_STATUS_KBN = "STATUS_KBN";
        /// <summary>スリーブ有無フラグ</summary>
        public const string ITEM_MST_SLEEVE_UMU_FLG = "MST_SLEEVE_UMU_FLG";
        /// <summary>空行フラグ</summary>
        public const string ITEM_KARAGYO_FLG = "KARAGYO_FLG";
        /// <summary>消費税フラグ</summary>
        public const string ITEM_SHOHIZEI_FLG = "SHOHIZEI_FLG";
        //消費税行で使用するカスタム入力の扱いの為
        /// <summary>消費税単価累計</summary>
        public const string ITEM_SHITA_SUM_KG = "SHITA_SUM_KG";
        /// <summary>作成者LOGIN_ID</summary>                               
        public const string ITEM_CREATE_LOGIN_ID = "CREATE_LOGIN_ID";
        /// <summary>作成者処理日</summary>  
        public const string ITEM_CREATE_DT = "CREATE_DT";
        /// <summary>作成者処理プログラム名</summary>  
        public const string ITEM_CREATE_PG = "CREATE_PG";
        /// <summary>更新者LOGIN_ID</summary>                               
        public const string ITEM_UPDATE_LOGIN_ID = "UPDATE_LOGIN_ID";
        /// <summary>更新者処理日</summary>  
        public const string ITEM_UPDATE_DT = "UPDATE_DT";
        /// <summary>更新者処理プログラム名</summary>  
        public const string ITEM_UPDATE_PG = "UPDATE_PG";
        #endregion

        #region 内訳項目
        /// <summary>種別名称</summary>
        public const string ITEM_MOTO_TEI_KBN = "MOTO_TEI_KBN";
        /// <summary>下見積記号名</summary>
        public const string ITEM_KIGO_NM = "KIGO_NM";
        /// <summary>内訳名</summary>
        public const string ITEM_UCHIWAKE_NM = "UCHIWAKE_NM";
        /// <summary>数量</summary>
        public const string ITEM_UCHIWAKE_SU = "UCHIWAKE_SU";
        /// <summary>数量内訳区分</summary>
        public const string ITEM_UCHIWAKE_SU_UCHI_KBN = "UCHIWAKE_SU_UCHI_KBN";
        /// <summary>数量内訳区分名称</summary>
        public const string ITEM_UCHIWAKE_SU_UCHI_KBN_NM = "UCHIWAKE_SU_UCHI_KBN_NM";
        /// <summary>数量比率</summary>
        public const string ITEM_UCHIWAKE_SU_RT = "UCHIWAKE_SU_RT";
        /// <summary>数量計算区分</summary>
        public const string ITEM_UCHIWAKE_SU_KEISANSHIKI = "UCHIWAKE_SU_KEISANSHIKI";
        /// <summary>数量小数点以下桁数</summary>
        public const string ITEM_UCHIWAKE_SU_SHOSU_KETA = "UCHIWAKE_SU_SHOSU_KETA";
        /// <summary>単位コード</summary>
        public const string ITEM_TANI_CD = "TANI_CD";
        /// <summary>単位名</summary>
        public const string ITEM_TANI_NM = "TANI_NM";
        /// <summary>単価</summary>
        public const string ITEM_UCHIWAKE_TN = "UCHIWAKE_TN";
        /// <summary>単価比率</summary>
        public const string ITEM_UCHIWAKE_TN_RT = "UCHIWAKE_TN_RT";
        /// <summary>単価計算式</summary>
        public const string ITEM_UCHIWAKE_TN_KEISANSHIKI = "UCHIWAKE_TN_KEISANSHIKI";
        /// <summary>単価小数点以下桁数</summary>
        public const string ITEM_UCHIWAKE_TN_SHOSU_KETA = "UCHIWAKE_TN_SHOSU_KETA";
        /// <summary>内訳金額</summary>
        public const string ITEM_UCHIWAKE_KG = "UCHIWAKE_KG";
        /// <summary>備考</summary>
        public const string ITEM_UCHIWAKE_BIKO = "UCHIWAKE_BIKO";
        /// <summary>削除フラグ</summary>
        public const string ITEM_HAIJO_FLG = "HAIJO_FLG";
        /// <summary>関係切りフラグ</summary>
        public const string ITEM_KANKEIGIRI_FLG = "KANKEIGIRI_FLG";
        /// <summary>目標金額</summary>
        public const string ITEM_MOKUHYO_KG = "MOKUHYO_KG";
        /// <summary>値引き金額</summary>
        public const string ITEM_NEBIKI_KG = "NEBIKI_KG";
        /// <summary>内訳金額内訳区分</summary>
        public const string ITEM_UCHIWAKE_KIN_UCHI_KBN = "UCHIWAKE_KIN_UCHI_KBN";
        /// <summary>内訳金額内訳区分</summary>
        public const string ITEM_UCHIWAKE_KIN_UCHI_KBN_NM = "UCHIWAKE_KIN_UCHI_KBN_NM";
        /// <summary>内訳記号連動元定掛率区分</summary>
        public const string ITEM_UCHIWAKE_KIGO_RENDO_MOTO_TEI_KBN = "UCHIWAKE_KIGO_RENDO_MOTO_TEI_KBN";
        /// <summary>内訳名連動元定掛率区分</summary>
        public const string ITEM_UCHIWAKE_NM_RENDO_MOTO_TEI_KBN = "UCHIWAKE_NM_RENDO_MOTO_TEI_KBN";
        /// <summary>内訳摘要連動元定掛率区分</summary>
        public const string ITEM_UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN = "UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN";
        /// <summary>数量連動元定掛率区分</summary>
        public const string ITEM_UCHIWAKE_SU_RENDO_MOTO_TEI_KBN = "UCHIWAKE_SU_RENDO_MOTO_TEI_KBN";
        /// <summary>単位連動元定掛率区分</summary>
        public const string ITEM_UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN = "UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN";
        /// <summary>内訳単価連動元定掛率区分</summary>
        public const string ITEM_UCHIWAKE_TN_RENDO_MOTO_TEI_KBN = "UCHIWAKE_TN_RENDO_MOTO_TEI_KBN";
        /// <summary>摘要開始区分</summary>
        public const string ITEM_TEKIYO_KAISHI_KBN = "TEKIYO_KAISHI_KBN";
        /// <summary>内訳名称</summary>
        public const string ITEM_MST_UCHIWAKE_NM = "MST_UCHIWAKE_NM";
        /// <summary>単位コード</summary>
        public const string ITEM_MST_TANI_CD = "MST_TANI_CD";
        /// <summary>単位名称</summary>
        public const string ITEM_MST_TANI_NM = "MST_TANI_NM";
        /// <summary>数量内訳区分</summary>
        public const string ITEM_MST_UCHIWAKE_SU_UCHI_KBN = "MST_UCHIWAKE_SU_UCHI_KBN";
        /// <summary>従属行数</summary>
        public const string ITEM_JUZOKU_GYOSU = "JUZOKU_GYOSU";
        /// <summary>摘要名</summary>
        public const string ITEM_TEKIYO_NM = "TEKIYO_NM";
        ///<summary>行データ更新日時</summary>
        public const string ITEM_USER_LAST_TS = "USER_LAST_TS";
        #endregion

        #region 明細項目
        /// <summary>仮明細番号</summary>
        public const string ITEM_KARI_MEISAI_NO = "KARI_MEISAI_NO";
        /// <summary>親仮明細番号</summary>
        public const string ITEM_OYA_KARI_MEISAI_NO = "OYA_KARI_MEISAI_NO";
        /// <summary>明細番号</summary>
        public const string ITEM_MEISAI_NO = "MEISAI_NO";
        /// <summary>親明細番号</summary>
        public const string ITEM_OYA_MEISAI_NO = "OYA_MEISAI_NO";
        /// <summary>名称コード</summary>
        public const string ITEM_MEISHO_CD = "MEISHO_CD";
        /// <summary>摘要コード</summary>
        public const string ITEM_TEKIYO_CD = "TEKIYO_CD";
        /// <summary>リンクコード</summary>
        public const string ITEM_LINK_CD = "LINK_CD";
        /// <summary>施工数量</summary>
        public const string ITEM_SEKEI_SU = "SEKEI_SU";
        /// <summary>施工数量計算区分</summary>
        public const string ITEM_SEKEI_SU_KEISANSHIKI = "SEKEI_SU_KEISANSHIKI";
        /// <summary>施工数量小数点以下桁数</summary>
        public const string ITEM_SEKEI_SU_SHOSU_KETA = "SEKEI_SU_SHOSU_KETA";
        /// <summary>定価額</summary>
        public const string ITEM_TEIKA_KG = "TEIKA_KG";
        /// <summary>内外区分</summary>
        public const string ITEM_NAIGAI_KBN = "NAIGAI_KBN";
        /// <summary>内外区分名称</summary>
        public const string ITEM_NAIGAI_KBN_NM = "NAIGAI_KBN_NM";
        /// <summary>部位コード</summary>
        public const string ITEM_BUI_CD = "BUI_CD";
        /// <summary>部位名称</summary>
        public const string ITEM_BUI_NM = "BUI_NM";
        /// <summary>協力会社番号</summary>
        public const string ITEM_KYOURYOKU_GYOUSHA_NO = "KYOURYOKU_GYOUSHA_NO";
        /// <summary>協力会社名</summary>
        public const string ITEM_KYOURYOKU_GYOUSHA_NM = "KYOURYOKU_GYOUSHA_NM";
        /// <summary>用途コード</summary>
        public const string ITEM_YOTO_CD = "YOTO_CD";
        /// <summary>用途名</summary>
        public const string ITEM_YOTO_NM = "YOTO_NM";
        /// <summary>施工コード</summary>
        public const string ITEM_SEKO_CD = "SEKO_CD";
        /// <summary>施工名</summary>
        public const string ITEM_SEKO_NM = "SEKO_NM";
        /// <summary>材料機器区分</summary>
        public const string ITEM_SOZAI_KIKI_KBN = "SOZAI_KIKI_KBN";
        /// <summary>材料機器区分名</summary>
        public const string ITEM_SOZAI_KIKI_KBN_NM = "SOZAI_KIKI_KBN_NM";
        /// <summary>名称分類コード</summary>
        public const string ITEM_MEISHO_BUNRUI_CD = "MEISHO_BUNRUI_CD";
        /// <summary>名称分類名称</summary>
        public const string ITEM_MEISHO_BUNRUI_NM = "MEISHO_BUNRUI_NM";
        /// <summary>帳合分類コード</summary>
        public const string ITEM_CHOTATSU_BUNRUI_CD = "CHOTATSU_BUNRUI_CD";
        /// <summary>帳合分類名称</summary>
        public const string ITEM_CHOTATSU_BUNRUI_NM = "CHOTATSU_BUNRUI_NM";
        /// <summary>定掛率コード</summary>
        public const string ITEM_TEI_KAKERITSU_CD = "TEI_KAKERITSU_CD";
        /// <summary>定掛率名称</summary>
        public const string ITEM_TEI_KAKERITSU_NM = "TEI_KAKERITSU_NM";
        /// <summary>集計欄1コード文字</summary>
        public const string ITEM_SHUKEI_1_CODE_TXT = "SHUKEI_1_CODE_TXT";
        /// <summary>集計欄2コード文字</summary>
        public const string ITEM_SHUKEI_2_CODE_TXT = "SHUKEI_2_CODE_TXT";
        /// <summary>集計欄3コード文字</summary>
        public const string ITEM_SHUKEI_3_CODE_TXT = "SHUKEI_3_CODE_TXT";
        /// <summary>集計欄4コード文字</summary>
        public const string ITEM_SHUKEI_4_CODE_TXT = "SHUKEI_4_CODE_TXT";
        /// <summary>集計欄5コード文字</summary>
        public const string ITEM_SHUKEI_5_CODE_TXT = "SHUKEI_5_CODE_TXT";
        /// <summary>集計欄6コード文字</summary>
        public const string ITEM_SHUKEI_6_CODE_TXT = "SHUKEI_6_CODE_TXT";
        /// <summary>集計欄7コード文字</summary>
        public const string ITEM_SHUKEI_7_CODE_TXT = "SHUKEI_7_CODE_TXT";
        /// <summary>集計欄8コード文字</summary>
        public const string ITEM_SHUKEI_8_CODE_TXT = "SHUKEI_8_CODE_TXT";
        /// <summary>集計欄9コード文字</summary>
        public const string ITEM_SHUKEI_9_CODE_TXT = "SHUKEI_9_CODE_TXT";
        /// <summary>集計欄10コード文字</summary>
        public const string ITEM_SHUKEI_10_CODE_TXT = "SHUKEI_10_CODE_TXT";
        /// <summary>ユーザ用表示順</summary>
        public const string ITEM_USER_DISP_NO = "USER_DISP_NO";
        /// <summary>寸法1</summary>
        public const string ITEM_SUNPO_1 = "SUNPO_1";
        /// <summary>寸法2</summary>
        public const string ITEM_SUNPO_2 = "SUNPO_2";
        /// <summary>寸法3</summary>
        public const string ITEM_SUNPO_3 = "SUNPO_3";
        /// <summary>基礎寸法1</summary>
        public const string ITEM_KISO_SUNPO_1 = "KISO_SUNPO_1";
        /// <summary>基礎寸法2</summary>
        public const string ITEM_KISO_SUNPO_2 = "KISO_SUNPO_2";
        /// <summary>基礎寸法3</summary>
        public const string ITEM_KISO_SUNPO_3 = "KISO_SUNPO_3";
        /// <summary>基礎内訳区分</summary>
        public const string ITEM_KISO_TYPE_KBN = "KISO_TYPE_KBN";
        /// <summary>基礎内訳区分名</summary>
        public const string ITEM_KISO_TYPE_KBN_NM = "KISO_TYPE_KBN_NM";
        /// <summary>基礎単価</summary>
        public const string ITEM_KISO_TN = "KISO_TN";
        /// <summary>基礎箇所数</summary>
        public const string ITEM_KISO_KASHOSU = "KISO_KASHOSU";
        /// <summary>重量</summary>
        public const string ITEM_JURYO = "JURYO";
        /// <summary>周長</summary>
        public const string ITEM_SHUCHO = "SHUCHO";
        /// <summary>口径</summary>
        public const string ITEM_KOKEI = "KOKEI";
        /// <summary>配管重量</summary>
        public const string ITEM_HAIKAN_JURYO = "HAIKAN_JURYO";
        /// <summary>搬入単価</summary>
        public const string ITEM_HANNYU_TN = "HANNYU_TN";
        /// <summary>搬入個数</summary>
        public const string ITEM_HANNYU_KOSU = "HANNYU_KOSU";
        /// <summary>明細属性区分</summary>
        public const string ITEM_MEISAI_ZOKUSEI_KBN = "MEISAI_ZOKUSEI_KBN";
        /// <summary>明細属性区分名</summary>
        public const string ITEM_MEISAI_ZOKUSEI_KBN_NM = "MEISAI_ZOKUSEI_KBN_NM";
        /// <summary>明細種別区分</summary>
        public const string ITEM_MEISAI_SHUBETSU_KBN = "MEISAI_SHUBETSU_KBN";
        /// <summary>明細種別区分名</summary>
        public const string ITEM_MEISAI_SHUBETSU_KBN_NM = "MEISAI_SHUBETSU_KBN_NM";
        /// <summary>メーカーコード</summary>
        public const string ITEM_MAKER_CD = "MAKER_CD";
        /// <summary>メーカー名</summary>
        public const string ITEM_MAKER_NM = "MAKER_NM";
        /// <summary>メーカー元定価率</summary>
        public const string ITEM_MAKER_MOTO_TEIKA_RT = "MAKER_MOTO_TEIKA_RT";
        /// <summary>メーカー定定価率</summary>
        public const string ITEM_MAKER_TEI_TEIKA_RT = "MAKER_TEI_TEIKA_RT";
        /// <summary>内訳按分区分</summary>
        public const string ITEM_UCHIBARI_KBN = "UCHIBARI_KBN";
        /// <summary>内訳按分区分名</summary>
        public const string ITEM_UCHIBARI_KBN_NM = "UCHIBARI_KBN_NM";
        /// <summary>夜間区分コード</summary>
        public const string ITEM_YAKAN_CD = "YAKAN_CD";
        /// <summary>夜間区分名</summary>
        public const string ITEM_YAKAN_NM = "YAKAN_NM";
        /// <summary>夜間割増率</summary>
        public const string ITEM_YAKAN_WARIMASHI_RT = "YAKAN_WARIMASHI_RT";
        /// <summary>単価端数調整区分</summary>
        public const string ITEM_HASU_CHOSEI_CD = "HASU_CHOSEI_CD";
        /// <summary>単価端数調整名</summary>
        public const string ITEM_HASU_CHOSEI_NM = "HASU_CHOSEI_NM";
        /// <summary>明細コメント</summary>
        public const string ITEM_MEISAI_COMMENT = "MEISAI_COMMENT";
        /// <summary>明細コメントIRO</summary>
        public const string ITEM_MEISAI_COMMENT_COLOR = "MEISAI_COMMENT_COLOR";
        /// <summary>明細コメント2</summary>
        public const string ITEM_MEISAI_COMMENT_2 = "MEISAI_COMMENT_2";
        /// <summary>明細コメント2IRO</summary>
        public const string ITEM_MEISAI_COMMENT_COLOR_2 = "MEISAI_COMMENT_COLOR_2";
        /// <summary>部位印字可否区分</summary>
        public const string ITEM_BUI_INJI_FLG = "BUI_INJI_FLG";
        /// <summary>外部システム区分</summary>
        public const string ITEM_TORIKOMI_GAIBU_SYSTEM_KBN = "TORIKOMI_GAIBU_SYSTEM_KBN";
        /// <summary>外部部材コード</summary>
        public const string ITEM_TORIKOMI_GAIBU_BUZAI_CD = "TORIKOMI_GAIBU_BUZAI_CD";
        /// <summary>部材組合せフラグ</summary>
        public const string ITEM_KUMIAWASE_BUZAI_FLG = "KUMIAWASE_BUZAI_FLG";
        /// <summary>改種別区分</summary>
        public const string ITEM_KAI_SHUBETSU_KBN = "KAI_SHUBETSU_KBN";
        /// <summary>自動作成フラグ</summary>
        public const string ITEM_JIDO_SAKUSEI_FLG = "JIDO_SAKUSEI_FLG";
        /// <summary>明細仕訳コード1</summary>
        public const string ITEM_MEISAI_SHIWAKE_1 = "MEISAI_SHIWAKE_1";
        /// <summary>明細仕訳コード2</summary>
        public const string ITEM_MEISAI_SHIWAKE_2 = "MEISAI_SHIWAKE_2";
        /// <summary>計測数量</summary>
        public const string ITEM_KEISOKU_SU = "KEISOKU_SU";
        /// <summary>計測単位コード</summary>
        public const string ITEM_KEISOKU_TANI_CD = "KEISOKU_TANI_CD";
        /// <summary>計測単位</summary>
        public const string ITEM_KEISOKU_TANI_NM = "KEISOKU_TANI_NM";
        /// <summary>明細階層NO</summary>
        public const string ITEM_MEISAI_KAISO_NO = "MEISAI_KAISO_NO";
        /// <summary>金額端数調整区分</summary>
        public const string ITEM_KIN_HASU_CHOSEI_CD = "KIN_HASU_CHOSEI_CD";
        /// <summary>基準歩掛り単位数</summary>
        public const string ITEM_BESHI_BUNBO_TANI_SU = "BESHI_BUNBO_TANI_SU";
        /// <summary>基準歩掛り少数</summary>
        public const string ITEM_BESHI_BUNBO_SHOSU = "BESHI_BUNBO_SHOSU";
        /// <summary>仕上げリストコード</summary>
        public const string ITEM_SHIAGE_LIST_CD = "SHIAGE_LIST_CD";
        /// <summary>単価名称</summary>
        public const string ITEM_TANKA_NM = "TANKA_NM";
        /// <summary>金額名称</summary>
        public const string ITEM_KG_NM = "KG_NM";
        /// <summary>採用業者フラグ</summary>
        public const string ITEM_SAIYOGYOSHA_KBN = "SAIYOGYOSHA_KBN";
        /// <summary>採用業者名</summary>
        public const string ITEM_SAIYOGYOSHA_NM = "SAIYOGYOSHA_NM";
        /// <summary>本換算数値</summary>
        public const string ITEM_HONKANSAN_SUCHI = "HONKANSAN_SUCHI";
        /// <summary>逆スンポウ率</summary>
        public const string ITEM_GYAKUSUNPO_RT = "GYAKUSUNPO_RT";
        /// <summary>用途名</summary>
        public const string ITEM_MST_YOTO_NM = "MST_YOTO_NM";
        /// <summary>施工名</summary>
        public const string ITEM_MST_SEKO_NM = "MST_SEKO_NM";
        /// <summary>材料機器区分</summary>
        public const string ITEM_MST_SOZAI_KIKI_KBN = "MST_SOZAI_KIKI_KBN";
        /// <summary>名称分類コード</summary>
        public const string ITEM_MST_MEISHO_BUNRUI_CD = "MST_MEISHO_BUNRUI_CD";
        /// <summary>帳合分類コード</summary>
        public const string ITEM_MST_CHOTATSU_BUNRUI_CD = "MST_CHOTATSU_BUNRUI_CD";
        /// <summary>定掛率コード</summary>
        public const string ITEM_MST_TEI_KAKERITSU_CD = "MST_TEI_KAKERITSU_CD";
        /// <summary>集計欄1コード文字</summary>
        public const string ITEM_MST_SHUKEI_1_CODE_TXT = "MST_SHUKEI_1_CODE_TXT";
        /// <summary>集計欄2コード文字</summary>
        public const string ITEM_MST_SHUKEI_2_CODE_TXT = "MST_SHUKEI_2_CODE_TXT";
        /// <summary>集計欄3コード文字</summary>
        public const string ITEM_MST_SHUKEI_3_CODE_TXT = "MST_SHUKEI_3_CODE_TXT";
        /// <summary>集計欄4コード文字</summary>
        public const string ITEM_MST_SHUKEI_4_CODE_TXT = "MST_SHUKEI_4_CODE_TXT";
        /// <summary>集計欄5コード文字</summary>
        public const string ITEM_MST_SHUKEI_5_CODE_TXT = "MST_SHUKEI_5_CODE_TXT";
        /// <summary>集計欄6コード文字</summary>
        public const string ITEM_MST_SHUKEI_6_CODE_TXT = "MST_SHUKEI_6_CODE_TXT";
        /// <summary>集計欄7コード文字</summary>
        public const string ITEM_MST_SHUKEI_7_CODE_TXT = "MST_SHUKEI_7_CODE_TXT";
        /// <summary>集計欄8コード文字</summary>
        public const string ITEM_MST_SHUKEI_8_CODE_TXT = "MST_SHUKEI_8_CODE_TXT";
        /// <summary>集計欄9コード文字</summary>
        public const string ITEM_MST_SHUKEI_9_CODE_TXT = "MST_SHUKEI_9_CODE_TXT";
        /// <summary>集計欄10コード文字</summary>
        public const string ITEM_MST_SHUKEI_10_CODE_TXT = "MST_SHUKEI_10_CODE_TXT";
        /// <summary>重量</summary>
        public const string ITEM_MST_JURYO = "MST_JURYO";
        /// <summary>周長</summary>
        public const string ITEM_MST_SHUCHO = "MST_SHUCHO";
        /// <summary>口径</summary>
        public const string ITEM_MST_KOKEI = "MST_KOKEI";
        /// <summary>明細種別区分</summary>
        public const string ITEM_MST_MEISAI_SHUBETSU_KBN = "MST_MEISAI_SHUBETSU_KBN";
        /// <summary>計区分</summary>
        public const string ITEM_MST_KEI_KBN = "MST_KEI_KBN";
        /// <summary>単価端数調整区分</summary>
        public const string ITEM_MST_HASU_CHOSEI_CD = "MST_HASU_CHOSEI_CD";
        /// <summary>明細コメント</summary>
        public const string ITEM_MST_MEISAI_COMMENT = "MST_MEISAI_COMMENT";
        /// <summary>明細コメントIRO</summary>
        public const string ITEM_MST_MEISAI_COMMENT_COLOR = "MST_MEISAI_COMMENT_COLOR";
        /// <summary>明細コメント2</summary>
        public const string ITEM_MST_MEISAI_COMMENT_2 = "MST_MEISAI_COMMENT_2";
        /// <summary>明細コメント2IRO</summary>
        public const string ITEM_MST_MEISAI_COMMENT_COLOR_2 = "MST_MEISAI_COMMENT_COLOR_2";
        /// <summary>部材組合せフラグ</summary>
        public const string ITEM_MST_KUMIAWASE_BUZAI_FLG = "MST_KUMIAWASE_BUZAI_FLG";
        /// <summary>改種別区分</summary>
        public const string ITEM_MST_KAI_SHUBETSU_KBN = "MST_KAI_SHUBETSU_KBN";
        /// <summary>摘要開始区分</summary>
        public const string ITEM_MST_TEKIYO_KAISHI_KBN = "MST_TEKIYO_KAISHI_KBN";
        /// <summary>金額端数調整区分</summary>
        public const string ITEM_MST_KIN_HASU_CHOSEI_CD = "MST_KIN_HASU_CHOSEI_CD";
        #endregion

        #region 内訳明細情報
        /// <summary>単価計算区分</summary>
        public const string ITEM_TANKA_KEISAN_KBN = "TANKA_KEISAN_KBN";
        /// <summary>明細名称</summary>
        public const string ITEM_MEISAI_NM = "MEISAI_NM";
        /// <summary>明細数量</summary>
        public const string ITEM_MEISAI_SU = "MEISAI_SU";
        /// <summary>明細数量内訳区分</summary>
        public const string ITEM_MEISAI_SU_UCHI_KBN = "MEISAI_SU_UCHI_KBN";
        /// <summary>明細数量内訳区分名</summary>
        public const string ITEM_MEISAI_SU_UCHI_KBN_NM = "MEISAI_SU_UCHI_KBN_NM";
        /// <summary>明細数量比率</summary>
        public const string ITEM_MEISAI_SU_RT = "MEISAI_SU_RT";
        /// <summary>明細数量計算式</summary>
        public const string ITEM_MEISAI_SU_KEISANSHIKI = "MEISAI_SU_KEISANSHIKI";
        /// <summary>明細数量小数点以下桁数</summary>
        public const string ITEM_MEISAI_SU_SHOSU_KETA = "MEISAI_SU_SHOSU_KETA";
        /// <summary>保護比率(労務率)</summary>
        public const string ITEM_HOKYU_RT = "HOKYU_RT";
        /// <summary>明細金額内訳区分</summary>
        public const string ITEM_MEISAI_KIN_UCHI_KBN = "MEISAI_KIN_UCHI_KBN";
        /// <summary>明細金額内訳区分名</summary>
        public const string ITEM_MEISAI_KIN_UCHI_KBN_NM = "MEISAI_KIN_UCHI_KBN_NM";
        /// <summary>金額対象外コード</summary>
        public const string ITEM_KINGAKU_TAISHOGAI_CD = "KINGAKU_TAISHOGAI_CD";
        /// <summary>金額対象外名称</summary>
        public const string ITEM_KINGAKU_TAISHOGAI_NM = "KINGAKU_TAISHOGAI_NM";
        /// <summary>金額対象外歩掛け係数</summary>
        public const string ITEM_KINGAKU_TAISHOGAI_BUGAKARI_KEISU = "KINGAKU_TAISHOGAI_BUGAKARI_KEISU";
        /// <summary>単価掛け比率</summary>
        public const string ITEM_TNKA_KAKE_RT = "TNKA_KAKE_RT";
        /// <summary>定価比率</summary>
        public const string ITEM_TEIKA_RT = "TEIKA_RT";
        /// <summary>明細単価</summary>
        public const string ITEM_MEISAI_TN = "MEISAI_TN";
        /// <summary>単価０文字（ハンデ単価）</summary>
        public const string ITEM_MEISAI_TN_0_STR = "MEISAI_TN_0_STR";
        /// <summary>単価１文字（適用単価）</summary>
        public const string ITEM_MEISAI_TN_1_STR = "MEISAI_TN_1_STR";
        /// <summary>明細単価計算式</summary>
        public const string ITEM_MEISAI_TN_KEISANSHIKI = "MEISAI_TN_KEISANSHIKI";
        /// <summary>明細単価小数点以下桁数</summary>
        public const string ITEM_MEISAI_TN_SHOSU_KETA = "MEISAI_TN_SHOSU_KETA";
        /// <summary>明細金額</summary>
        public const string ITEM_MEISAI_KG = "MEISAI_KG";
        /// <summary>単位数</summary>
        public const string ITEM_TANI_SU = "TANI_SU";
        /// <summary>明細備考</summary>
        public const string ITEM_MEISAI_BIKO = "MEISAI_BIKO";
        /// <summary>業者掛け単価</summary>
        public const string ITEM_GYOSHA_TN = "GYOSHA_TN";
        /// <summary>経費率</summary>
        public const string ITEM_KEIHI_RT = "KEIHI_RT";
        /// <summary>経費込み単価</summary>
        public const string ITEM_KEIHIKOMI_TN = "KEIHIKOMI_TN";
        /// <summary>希望掛け単価</summary>
        public const string ITEM_KIBO_KAKE_RT = "KIBO_KAKE_RT";
        /// <summary>希望単価</summary>
        public const string ITEM_KIBO_TN = "KIBO_TN";
        /// <summary>査定掛率</summary>
        public const string ITEM_SATEI_KAKE_RT = "SATEI_KAKE_RT";
        /// <summary>査定単価</summary>
        public const string ITEM_SATEI_TN = "SATEI_TN";
        /// <summary>明細記号連動元定掛率区分</summary>
        public const string ITEM_MEISAI_KIGO_RENDO_MOTO_TEI_KBN = "MEISAI_KIGO_RENDO_MOTO_TEI_KBN";
        /// <summary>明細名連動元定掛率区分</summary>
        public const string ITEM_MEISAI_NM_RENDO_MOTO_TEI_KBN = "MEISAI_NM_RENDO_MOTO_TEI_KBN";
        /// <summary>明細摘要連動元定掛率区分</summary>
        public const string ITEM_MEISAI_TEKI_RENDO_MOTO_TEI_KBN = "MEISAI_TEKI_RENDO_MOTO_TEI_KBN";
        /// <summary>明細数量連動元定掛率区分</summary>
        public const string ITEM_MEISAI_SU_RENDO_MOTO_TEI_KBN = "MEISAI_SU_RENDO_MOTO_TEI_KBN";
        /// <summary>明細単位連動元定掛率区分</summary>
        public const string ITEM_MEISAI_TANI_RENDO_MOTO_TEI_KBN = "MEISAI_TANI_RENDO_MOTO_TEI_KBN";
        /// <summary>明細単価連動元定掛率区分</summary>
        public const string ITEM_MEISAI_TN_RENDO_MOTO_TEI_KBN = "MEISAI_TN_RENDO_MOTO_TEI_KBN";
        /// <summary>見積コメント</summary>
        public const string ITEM_MITSUMORI_COMMENT = "MITSUMORI_COMMENT";
        /// <summary>歩掛り</summary>
        public const string ITEM_BUGAKARI = "BUGAKARI";
        /// <summary>工費名称コード</summary>
        public const string ITEM_KOHI_MEISHO_CD = "KOHI_MEISHO_CD";
        /// <summary>工費摘要コード</summary>
        public const string ITEM_KOHI_TEKIYO_CD = "KOHI_TEKIYO_CD";
        /// <summary>単価変更選択フラグ</summary>
        public const string ITEM_TN_HENKO_SENTAKU_FLG = "TN_HENKO_SENTAKU_FLG";
        /// <summary>単価変更比率</summary>
        public const string ITEM_TN_HENKO_RT = "TN_HENKO_RT";
        /// <summary>数量変更選択フラグ</summary>
        public const string ITEM_SU_HENKO_SENTAKU_FLG = "SU_HENKO_SENTAKU_FLG";
        /// <summary>数量変更比率</summary>
        public const string ITEM_SU_HENKO_RT = "SU_HENKO_RT";
        /// <summary>原価用拡張項目01</summary>
        public const string ITEM_KEISAN_01 = "KEISAN_01";
        /// <summary>原価用拡張項目02</summary>
        public const string ITEM_KEISAN_02 = "KEISAN_02";
        /// <summary>原価用拡張項目03</summary>
        public const string ITEM_KEISAN_03 = "KEISAN_03";
        /// <summary>原価用拡張項目04</summary>
        public const string ITEM_KEISAN_04 = "KEISAN_04";
        /// <summary>原価用拡張項目05</summary>
        public const string ITEM_KEISAN_05 = "KEISAN_05";
        /// <summary>原価用拡張項目06</summary>
        public const string ITEM_KEISAN_06 = "KEISAN_06";
        /// <summary>原価用拡張項目07</summary>
        public const string ITEM_KEISAN_07 = "KEISAN_07";
        /// <summary>原価用拡張項目08</summary>
        public const string ITEM_KEISAN_08 = "KEISAN_08";
        /// <summary>原価用拡張項目09</summary>
        public const string ITEM_KEISAN_09 = "KEISAN_09";
        /// <summary>原価用拡張項目10</summary>
        public const string ITEM_KEISAN_10 = "KEISAN_10";
        
        /// <summary>採用業者名</summary>
        public const string ITEM_SAIYO_GYOSHA_NAME = "SAIYO_GYOSHA_NAME";    
        /// <summary>業者名</summary>
        public const string ITEM_GYOSHA_NAME = "GYOSHA_NAME";    
        /// <summary>査定金額</summary>
        public const string ITEM_SATEI_KINGAKU = "SATEI_KINGAKU";
        /// <summary>査定金額合計</summary>
        public const string ITEM_SATEI_KINGAKU_TOTAL = "SATEI_KINGAKU_TOTAL";
        /// <summary>上摘要</summary>
        public const string ITEM_TEKIYO_NM_UPPER = "TEKIYO_NM_UPPER";
        /// <summary>下摘要</summary>
        public const string ITEM_TEKIYO_NM_LOWER = "TEKIYO_NM_LOWER";

        /// <summary>5月下見 未入力箇所をチェック必要の金額  FJTのみ実装</summary>
        public const string ITEM_NOT_INPUT_1 = "NOT_INPUT_1";
        /// <summary>5月下見 未入力箇所をチェック必要の金額  FJTのみ実装</summary>
        public const string ITEM_NOT_INPUT_2 = "NOT_INPUT_2";
        /// <summary>5月下見 未入力箇所をチェック必要の金額  FJTのみ実装</summary>
        public const string ITEM_NOT_INPUT_3 = "NOT_INPUT_3";
        /// <summary>5月下見 未入力箇所をチェック必要の金額  FJTのみ実装</summary>
        public const string ITEM_NOT_INPUT_4 = "NOT_INPUT_4";
        /// <summary>5月下見 未入力箇所をチェック必要の金額  FJTのみ実装</summary>
        public const string ITEM_NOT_INPUT_5 = "NOT_INPUT_5";

        /// <summary>
        /// Item names without summaries. ITEM_GYOSHA_KG, ITEM_KEIHIKOMI_KG and ITEM_KIBO_KG pair
        /// with ITEM_GYOSHA_TN, ITEM_KEIHIKOMI_TN and ITEM_KIBO_TN, as KEY_GYOSHA_KG pairs with
        /// KEY_GYOSHA_TN.
        /// </summary>
        public const string ITEM_SHUKEI_KG = "SHUKEI_KG";
        /// <summary>
        /// Amount partner of ITEM_GYOSHA_TN; the key form is KEY_GYOSHA_KG.
        /// </summary>
        public const string ITEM_GYOSHA_KG = "GYOSHA_KG";
        /// <summary>
        /// Amount partner of ITEM_KEIHIKOMI_TN; the key form is KEY_KEIHIKOMI_KG.
        /// </summary>
        public const string ITEM_KEIHIKOMI_KG = "KEIHIKOMI_KG";
        /// <summary>
        /// Amount partner of ITEM_KIBO_TN; the key form is KEY_KIBO_KG.
        /// </summary>
        public const string ITEM_KIBO_KG = "KIBO_KG";

        //経費込み、業者区分は金額内訳を見るとおかしいパターンがあるため、単価内訳を見る
        /// <summary>業者区分名称（単価内訳区分から算出）</summary>
        public const string ITEM_GYOSHA_KINGAKU_TOTAL = "GYOSHA_KINGAKU_TOTAL";
        ///<summary>経費込み区分名称（単価内訳区分から算出）</summary>
        public const string ITEM_KEIHIKOMI_KINGAKU_TOTAL = "KEIHIKOMI_KINGAKU_TOTAL";
        ///<summary>希望区分名称（単価内訳区分から算出）</summary>
        public const string ITEM_KIBO_KINGAKU_TOTAL = "KIBO_KINGAKU_TOTAL";

        /// <summary>内訳名パス</summary>
        public const string ITEM_UCHIWAKE_NM_PATH = "UCHIWAKE_NM_PATH";
        /// <summary>基準単価</summary>
        public const string ITEM_KIJUN_TN = "KIJUN_TN";
        /// <summary>定価率</summary>
        public const string ITEM_KIJUN_TEIKA_RT = "KIJUN_TEIKA_RT";
        /// <summary>基準金額</summary>
        public const string ITEM_KIJUN_KG = "KIJUN_KG";
        /// <summary>定価金額</summary>
        public const string ITEM_TEIKA_KG_KG = "TEIKA_KG_KG";
        ///<summary>取込時定掛率コード</summary>
        public const string ITEM_TORIKOMIJI_TEI_KAKERITSU_CD = "TORIKOMIJI_TEI_KAKERITSU_CD";
        /// <summary>
        /// Spelled TORIKOMIJI_. ITEM_TORIKOMI_KOSU_SHUBETSU_CD further down holds the shorter
        /// TORIKOMI_ spelling, and the two strings are different item names.
        /// </summary>
        public const string ITEM_TORIKOMIJI_KOSU_SHUBETSU_CD = "TORIKOMIJI_KOSU_SHUBETSU_CD";
        /// <summary>取込時定価</summary>
        public const string ITEM_TORIKOMIJI_TEIKA = "TORIKOMIJI_TEIKA";
        /// <summary>個数</summary>
        public const string ITEM_KO_SU = "KO_SU";
        /// <summary>
        /// TORIKOMIJI_ spelling. ITEM_TORIKOMI_BIKO_2 is a separate item with the TORIKOMI_
        /// spelling.
        /// </summary>
        public const string ITEM_TORIKOMIJI_BIKO_2 = "TORIKOMIJI_BIKO_2";
        /// <summary>
        /// Same spelling note as ITEM_TORIKOMIJI_BIKO_2; ITEM_TORIKOMI_BIKO_3 is a different
        /// string.
        /// </summary>
        public const string ITEM_TORIKOMIJI_BIKO_3 = "TORIKOMIJI_BIKO_3";
        /// <summary>名称マスタ名</summary>
        public const string ITEM_MEISAI_MST_NM = "MEISAI_MST_NM";
        /// <summary>規格マスタ名</summary>
        public const string ITEM_KIKAKU_MST_NM = "KIKAKU_MST_NM";
        /// <summary>
        /// Variants of ITEM_MEISAI_SU_RT, ITEM_TNKA_KAKE_RT and ITEM_TEIKA_RT with the suffixes _0
        /// and _1. The same _0/_1 split is used by MEISAI_TN_0_STR and MEISAI_TN_1_STR above.
        /// </summary>
        public const string ITEM_MEISAI_SU_RT_0 = "MEISAI_SU_RT_0";
        /// <summary>
        /// _1 partner of ITEM_MEISAI_SU_RT_0.
        /// </summary>
        public const string ITEM_MEISAI_SU_RT_1 = "MEISAI_SU_RT_1";
        /// <summary>
        /// _0 variant of ITEM_TNKA_KAKE_RT, the rate that GetWidthKey pairs with the uchiwake price
        /// rate.
        /// </summary>
        public const string ITEM_TNKA_KAKE_RT_0 = "TNKA_KAKE_RT_0";
        /// <summary>
        /// _1 partner of ITEM_TNKA_KAKE_RT_0.
        /// </summary>
        public const string ITEM_TNKA_KAKE_RT_1 = "TNKA_KAKE_RT_1";
        /// <summary>
        /// _0 variant of ITEM_TEIKA_RT.
        /// </summary>
        public const string ITEM_TEIKA_RT_0 = "TEIKA_RT_0";
        /// <summary>
        /// _1 partner of ITEM_TEIKA_RT_0.
        /// </summary>
        public const string ITEM_TEIKA_RT_1 = "TEIKA_RT_1";
        /// <summary>
        /// The constant name ends in _DISP but the value ends in _STR. Lookups by string must use
        /// "MEISAI_SU_0_STR".
        /// </summary>
        public const string ITEM_MEISAI_SU_0_DISP = "MEISAI_SU_0_STR";
        /// <summary>
        /// Same name/value mismatch as ITEM_MEISAI_SU_0_DISP: the value is "MEISAI_SU_1_STR".
        /// </summary>
        public const string ITEM_MEISAI_SU_1_DISP = "MEISAI_SU_1_STR";
        /// <summary>
        /// Text variant of ITEM_BUGAKARI. Unlike the quantity pair, it has only the _0 form.
        /// </summary>
        public const string ITEM_BUGAKARI_0_STR = "BUGAKARI_0_STR";
        /// <summary>基準単価</summary>        
        public const string ITEM_KIJUN_TN_STR = "KIJUN_TN_STR";
        /// <summary>定価金額</summary>        
        public const string ITEM_TEIKA_KG_STR = "TEIKA_KG_STR";
        /// <summary>
        /// _0/_1 variants of the name and summary items, using the same suffix scheme as the rate
        /// items above.
        /// </summary>
        public const string ITEM_MEISAI_NM_0 = "MEISAI_NM_0";
        /// <summary>
        /// _1 partner of ITEM_MEISAI_NM_0.
        /// </summary>
        public const string ITEM_MEISAI_NM_1 = "MEISAI_NM_1";
        /// <summary>
        /// _0 variant of ITEM_TEKIYO_NM.
        /// </summary>
        public const string ITEM_TEKIYO_NM_0 = "TEKIYO_NM_0";
        /// <summary>
        /// _1 partner of ITEM_TEKIYO_NM_0.
        /// </summary>
        public const string ITEM_TEKIYO_NM_1 = "TEKIYO_NM_1";
        #endregion

        #region コメント列名 Start
        /// <summary>
        /// Full column names written out from literals. Each equals MakeColumnName(COL_ID1_...,
        /// ITEM_..., null); here that is COL_ID1_UCHI_DET with ITEM_UCHIWAKE_NM. Because they are
        /// literals, they do not follow changes to COL_DELIMITER or the COL_ID1 values.
        /// GetColumnHeaderInfo on any of them gives MototeiKbn -1.
        /// </summary>
        public const string COL_NAME_UCHI_MEISHOU = "UdtIOUchiwakeDetail" + "__" + "UCHIWAKE_NM";                 //下見積内訳 科目名称
        /// <summary>
        /// Summary column of the uchiwake tekiyo table; equals MakeColumnName(COL_ID1_UCHI_TEK,
        /// ITEM_TEKIYO_NM, null).
        /// </summary>
        public const string COL_NAME_UCHI_TEKIYONM = "UdtIOUchiwakeTekiyo" + "__" + "TEKIYO_NM";                  //下見積内訳 摘要
        /// <summary>
        /// Equals MakeColumnName(COL_ID1_UCHI_DET, ITEM_UCHIWAKE_SU, null).
        /// </summary>
        public const string COL_NAME_UCHI_SURYO = "UdtIOUchiwakeDetail" + "__" + "UCHIWAKE_SU";                   //下見積内訳 数量
        /// <summary>
        /// Meisai detail name column; it splits into table "UdtIOMeisaiDetail" and item
        /// "MEISAI_NM".
        /// </summary>
        public const string COL_NAME_MEI_MEISHOU = "UdtIOMeisaiDetail" + "__" + "MEISAI_NM";                      //下見積内訳明細 名称
        /// <summary>
        /// Meisai summary column.
        /// </summary>
        public const string COL_NAME_MEI_TEKIYONM = "UdtIOMeisaiTekiyo" + "__" + "TEKIYO_NM";                     //下見積明細 摘要
        /// <summary>
        /// Meisai quantity column.
        /// </summary>
        public const string COL_NAME_MEI_SURYO = "UdtIOMeisaiDetail" + "__" + "MEISAI_SU";                        //下見積明細 数量
        /// <summary>
        /// The only name here built on UdtIOMeisaiInf with an amount item. KEY_TEIKA_KG reuses this
        /// value.
        /// </summary>
        public const string COL_NAME_MEI_TEIKA = "UdtIOMeisaiInf" + "__" + "TEIKA_KG";                            //下見積明細 定価額
        /// <summary>
        /// Meisai unit-price column on the detail table.
        /// </summary>
        public const string COL_NAME_MEI_TANKA = "UdtIOMeisaiDetail" + "__" + "MEISAI_TN";                        //下見積明細 単価
        /// <summary>
        /// The comment columns below are built on the Inf tables, not the Detail tables. Their item
        /// parts are the eight items returned by GetColorColumn.
        /// </summary>
        public const string COL_NAME_UCHI_COMMENT = "UdtIOUchiwakeInf" + "__" + "UCHIWAKE_COMMENT";                //下見積明細 内訳コメント
        /// <summary>
        /// Colour column paired with COL_NAME_UCHI_COMMENT.
        /// </summary>
        public const string COL_NAME_UCHI_COMMENT_COLOR = "UdtIOUchiwakeInf" + "__" + "UCHIWAKE_COMMENT_COLOR";    //下見積明細 内訳コメント色
        /// <summary>
        /// Second uchiwake comment column.
        /// </summary>
        public const string COL_NAME_UCHI_COMMENT_2 = "UdtIOUchiwakeInf" + "__" + "UCHIWAKE_COMMENT_2";            //下見積明細 内訳コメント2
        /// <summary>
        /// Colour column paired with COL_NAME_UCHI_COMMENT_2.
        /// </summary>
        public const string COL_NAME_UCHI_COMMENT_COLOR_2 = "UdtIOUchiwakeInf" + "__" + "UCHIWAKE_COMMENT_COLOR_2";//下見積明細 内訳コメント色  
        /// <summary>
        /// Meisai comment column on UdtIOMeisaiInf.
        /// </summary>
        public const string COL_NAME_MEI_COMMENT = "UdtIOMeisaiInf" + "__" + "MEISAI_COMMENT";                    //下見積明細 明細コメント
        /// <summary>
        /// Colour column paired with COL_NAME_MEI_COMMENT.
        /// </summary>
        public const string COL_NAME_MEI_COMMENT_COLOR = "UdtIOMeisaiInf" + "__" + "MEISAI_COMMENT_COLOR";        //下見積明細 明細コメント色
        /// <summary>
        /// Second meisai comment column.
        /// </summary>
        public const string COL_NAME_MEI_COMMENT_2 = "UdtIOMeisaiInf" + "__" + "MEISAI_COMMENT_2";                //下見積明細 明細コメント2
        /// <summary>
        /// Colour column paired with COL_NAME_MEI_COMMENT_2.
        /// </summary>
        public const string COL_NAME_MEI_COMMENT_COLOR_2 = "UdtIOMeisaiInf" + "__" + "MEISAI_COMMENT_COLOR_2";    //下見積明細 明細コメント色
        #endregion
        /// <summary>設計単価</summary>
        public const string ITEM_HOTEI_TSUBO_TN = "HOTEI_TSUBO_TN";
        /// <summary>施工坪単価</summary>
        public const string ITEM_SEKO_TSUBO_TN = "SEKO_TSUBO_TN";
        /// <summary>下見明細</summary>
        public const string ITEM_SHITAMI_MEISAI_KBN = "SHITAMI_MEISAI_KBN";
        /// <summary>明細数量丸め区分</summary>
        public const string ITEM_MEISAI_SU_MARUME_KBN = "MEISAI_SU_MARUME_KBN";
        /// <summary>明細数量丸め小数点以下桁数区分</summary>
        public const string ITEM_MEISAI_SU_MARUME_SHOSU_KETA_KBN = "MEISAI_SU_MARUME_SHOSU_KETA_KBN";
        /// <summary>内訳単価端数調整区分</summary>
        public const string ITEM_UCHIWAKE_TN_HASU_CHOSEI_CD = "UCHIWAKE_TN_HASU_CHOSEI_CD";
        /// <summary>内訳数量丸め区</summary>
        public const string ITEM_UCHIWAKE_SU_MARUME_KBN = "UCHIWAKE_SU_MARUME_KBN";
        /// <summary>内訳数量丸め小数点以下桁数区</summary>
        public const string ITEM_UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN = "UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN";
        /// <summary>内訳金額端数調整区分</summary>
        public const string ITEM_UCHIWAKE_KIN_HASU_CHOSEI_CD = "UCHIWAKE_KIN_HASU_CHOSEI_CD";
        /// <summary> 差額 </summary>
        public const string ITEM_SAGAKU = "SAGAKU";

        //該当アイテムのRow数を調査するためのViewModelのアイテム名
        public const string ITEM_VIEW_UCHIWAKE_COMMENT = "UchiwakeComment";
        /// <summary>
        /// Second uchiwake comment property. These values are PascalCase view-model property names,
        /// unlike the upper-case ITEM_ column items, so they cannot be passed to GetWidthKey or
        /// MakeColumnName as item names.
        /// </summary>
        public const string ITEM_VIEW_UCHIWAKE_COMMENT_2 = "UchiwakeComment2";

        /// <summary>
        /// Meisai counterpart of ITEM_VIEW_UCHIWAKE_COMMENT.
        /// </summary>
        public const string ITEM_VIEW_MEISAI_COMMENT = "MeisaiComment";
        /// <summary>
        /// Meisai counterpart of ITEM_VIEW_UCHIWAKE_COMMENT_2.
        /// </summary>
        public const string ITEM_VIEW_MEISAI_COMMENT_2 = "MeisaiComment2";


        //保全業者フラグによる行制御
        /// <summary>工数種別コード</summary>
        public const string ITEM_KOSU_SHUBETSU_CD = "KOSU_SHUBETSU_CD";
        /// <summary>取込時工数種別コード</summary>
        public const string ITEM_TORIKOMI_KOSU_SHUBETSU_CD = "TORIKOMI_KOSU_SHUBETSU_CD";
        /// <summary>取込時歩掛</summary>
        public const string ITEM_TORIKOMI_BUGAKARI = "TORIKOMI_BUGAKARI";
        /// <summary>取込時定掛率コード</summary>
        public const string ITEM_TORIKOMI_TEI_KAKERITSU_CD = "TORIKOMI_TEI_KAKERITSU_CD";
        /// <summary>取込時備考2</summary>
        public const string ITEM_TORIKOMI_BIKO_2 = "TORIKOMI_BIKO_2";
        /// <summary>取込時備考3</summary>
        public const string ITEM_TORIKOMI_BIKO_3 = "TORIKOMI_BIKO_3";


        /// <summary>歩掛り計算式</summary>
        public const string ITEM_BUGAKARI_KEISANSHIKI = "BUGAKARI_KEISANSHIKI";
        /// <summary>定価計算式</summary>
        public const string ITEM_TEIKA_KEISANSHIKI = "TEIKA_KEISANSHIKI";
        /// <summary>基準単価計算式</summary>
        public const string ITEM_KIJUNTANKA_KEISANSHIKI = "KIJUNTANKA_KEISANSHIKI";

        //金額内訳区分を廃止により使用停止項目
        /// <summary>内訳単価固定フラグ</summary>
        public const string ITEM_UCHI_TN_KOTEI_FLG = "UCHI_TN_KOTEI_FLG";
        /// <summary>明細単価固定フラグ</summary>
        public const string ITEM_MEI_TN_KOTEI_FLG = "MEI_TN_KOTEI_FLG";
        /// <summary>経費率</summary>
        public const string ITEM_KEISAN_KEIHI_RT = "KEISAN_KEIHI_RT";
        /// <summary>【一括値引き割振</summary>
        public const string ITEM_IKATSU_NEBIKI_FLG = "IKATSUNEBIKIWARIHURI_FLG";
        /// <summary>税率区分</summary>
        public const string ITEM_ZEIRITSU_KBN = "ZEIRITSU_KBN";
        /// <summary>【消費税（税抜き）</summary>
        public const string ITEM_ZEIGAKU_KG = "ZEIGAKU_KG";
        //歩掛金額統合対応のためのアイテム名
        public const string ITEM_GYOSHA_TN_DALRIVO = "GYOSHA_TN_DALRIVO";
        /// <summary>
        /// Item names of the DALRIVO row object. KEY_..._DALRIVO_TXT combines them with
        /// COL_ID1_MEI_DALRIVO.
        /// </summary>
        public const string ITEM_KEIHIKOMI_TN_DALRIVO = "KEIHIKOMI_TN_DALRIVO";
        /// <summary>
        /// DALRIVO item for the GYOSHA name.
        /// </summary>
        public const string ITEM_GYOSHA_NM = "GYOSHA_NM";
        /// <summary>
        /// DALRIVO item for the KIHI rate.
        /// </summary>
        public const string ITEM_KIHI_RITSU = "KIHI_RITSU";
        /// <summary>
        /// DALRIVO item for the SATEI rate.
        /// </summary>
        public const string ITEM_SATEI_RITSU = "SATEI_RITSU";
        #endregion

        #region 列幅キー名
        /// <summary>
        /// Width keys. GetWidthKey returns one of these for both an uchiwake item and its meisai
        /// counterpart, so both columns read and write one stored width; for example,
        /// UCHIWAKE_COMMENT and MEISAI_COMMENT both give "COMMENT".
        /// </summary>
        public const string W_COMMENT = "COMMENT";
        /// <summary>
        /// Key for the two first-comment colour items.
        /// </summary>
        public const string W_COMMENT_COLOR = "COMMENT_COLOR";
        /// <summary>
        /// Key for the two second-comment items.
        /// </summary>
        public const string W_COMMENT_2 = "COMMENT_2";
        /// <summary>
        /// Key for the two second-comment colour items.
        /// </summary>
        public const string W_COMMENT_COLOR_2 = "COMMENT_COLOR_2";
        /// <summary>
        /// Shared by ITEM_UCHIWAKE_ZOKUSEI_KBN and ITEM_MEISAI_ZOKUSEI_KBN.
        /// </summary>
        public const string W_ZOKUSEI_KBN = "ZOKUSEI_KBN";
        /// <summary>
        /// Shared by the two attribute-name items.
        /// </summary>
        public const string W_ZOKUSEI_KBN_NM = "ZOKUSEI_KBN_NM";
        /// <summary>
        /// Shared by ITEM_UCHIWAKE_SHUBETSU_KBN and ITEM_MEISAI_SHUBETSU_KBN.
        /// </summary>
        public const string W_SHUBETSU_KBN = "SHUBETSU_KBN";
        /// <summary>
        /// Shared by the two kind-name items.
        /// </summary>
        public const string W_SHUBETSU_KBN_NM = "SHUBETSU_KBN_NM";
        /// <summary>
        /// Shared by the two quantity-rounding items.
        /// </summary>
        public const string W_SU_MARUME_KBN = "SU_MARUME_KBN";
        /// <summary>
        /// Shared by the two rounding fraction-digit items.
        /// </summary>
        public const string W_SU_MARUME_SHOSU_KETA_KBN = "SU_MARUME_SHOSU_KETA_KBN";
        /// <summary>
        /// Holds "TN_HASU_CHOSEI_CD". GetWidthKey returns it for ITEM_UCHIWAKE_TN_HASU_CHOSEI_CD
        /// and for ITEM_HASU_CHOSEI_CD, whose name has no MEISAI prefix.
        /// </summary>
        public const string W_TN_HASU_CHOSEI_CD = "TN_HASU_CHOSEI_CD";
        /// <summary>
        /// Same string as ITEM_KIN_HASU_CHOSEI_CD, so for the meisai item the width key and the
        /// item name are identical.
        /// </summary>
        public const string W_KIN_HASU_CHOSEI_CD = "KIN_HASU_CHOSEI_CD";
        /// <summary>
        /// Shared by ITEM_UCHIWAKE_NM and ITEM_MEISAI_NM.
        /// </summary>
        public const string W_NAME = "NAME";
        /// <summary>
        /// Width key named for the quantity breakdown kind.
        /// </summary>
        public const string W_SU_UCHI_KBN = "SU_UCHI_KBN";
        /// <summary>
        /// Width key named for the quantity breakdown kind's name.
        /// </summary>
        public const string W_SU_UCHI_KBN_NM = "SU_UCHI_KBN_NM";
        /// <summary>
        /// Shared by ITEM_UCHIWAKE_SU and ITEM_MEISAI_SU.
        /// </summary>
        public const string W_SURYO = "SURYO";
        /// <summary>
        /// Shared by the two quantity-rate items.
        /// </summary>
        public const string W_SU_RT = "SU_RT";
        /// <summary>
        /// Shared by the two quantity-formula items.
        /// </summary>
        public const string W_SU_KEISANSHIKI = "SU_KEISANSHIKI";
        /// <summary>
        /// Shared by the two quantity fraction-digit items.
        /// </summary>
        public const string W_SU_SHOSU_KETA = "SU_SHOSU_KETA";
        /// <summary>
        /// Width key named for the amount breakdown kind.
        /// </summary>
        public const string W_KIN_UCHI_KBN = "KIN_UCHI_KBN";
        /// <summary>
        /// Width key named for the amount breakdown kind's name.
        /// </summary>
        public const string W_KIN_UCHI_KBN_NM = "KIN_UCHI_KBN_NM";
        /// <summary>
        /// Shared by ITEM_UCHIWAKE_TN and ITEM_MEISAI_TN.
        /// </summary>
        public const string W_TANKA = "TANKA";
        /// <summary>
        /// Shared by ITEM_UCHIWAKE_TN_RT and ITEM_TNKA_KAKE_RT.
        /// </summary>
        public const string W_TN_RT = "TN_RT";
        /// <summary>
        /// Shared by the two unit-price formula items.
        /// </summary>
        public const string W_TN_KEISANSHIKI = "TN_KEISANSHIKI";
        /// <summary>
        /// Shared by the two unit-price fraction-digit items.
        /// </summary>
        public const string W_TN_SHOSU_KETA = "TN_SHOSU_KETA";
        /// <summary>
        /// Shared by ITEM_UCHIWAKE_KG and ITEM_MEISAI_KG.
        /// </summary>
        public const string W_KINGAKU = "KINGAKU";
        /// <summary>
        /// Shared by the two remarks items.
        /// </summary>
        public const string W_BIKO = "BIKO";
        /// <summary>
        /// The six RENDO keys below drop the UCHIWAKE_/MEISAI_ prefix of their items; for example,
        /// both KIGO_RENDO_MOTO_TEI_KBN items map here.
        /// </summary>
        public const string W_KIGO_RENDO_MOTO_TEI_KBN = "KIGO_RENDO_MOTO_TEI_KBN";
        /// <summary>
        /// Shared by the two name-link items.
        /// </summary>
        public const string W_NM_RENDO_MOTO_TEI_KBN = "NM_RENDO_MOTO_TEI_KBN";
        /// <summary>
        /// Shared by the two summary-link items.
        /// </summary>
        public const string W_TEKI_RENDO_MOTO_TEI_KBN = "TEKI_RENDO_MOTO_TEI_KBN";
        /// <summary>
        /// Shared by the two quantity-link items.
        /// </summary>
        public const string W_SU_RENDO_MOTO_TEI_KBN = "SU_RENDO_MOTO_TEI_KBN";
        /// <summary>
        /// Shared by the two unit-link items.
        /// </summary>
        public const string W_TANI_RENDO_MOTO_TEI_KBN = "TANI_RENDO_MOTO_TEI_KBN";
        /// <summary>
        /// Shared by the two price-link items.
        /// </summary>
        public const string W_TN_RENDO_MOTO_TEI_KBN = "TN_RENDO_MOTO_TEI_KBN";
        /// <summary>
        /// The value carries a TN_ prefix that the constant name lacks. GetWidthKey maps
        /// ITEM_UCHIWAKE_SHIWAKE_1 and ITEM_MEISAI_SHIWAKE_1 to "TN_SHIWAKE_1".
        /// </summary>
        public const string W_SHIWAKE_1 = "TN_SHIWAKE_1";
        /// <summary>
        /// Same TN_ prefix as W_SHIWAKE_1, used for the two SHIWAKE_2 items.
        /// </summary>
        public const string W_SHIWAKE_2 = "TN_SHIWAKE_2";
        #endregion

        #region コピー制御区分・検索区分
        /// <summary>コピー制御 ツリー</summary>
        public const int COPY_CONTROL_KBN_TREE = 0;
        /// <summary>コピー制御 スプレッド</summary>
        public const int COPY_CONTROL_KBN_SPREAD = 1;

        /// <summary>検索</summary>
        public const int KENSAKU_KBN_SEARCH = 0;
        /// <summary>置換</summary>
        public const int KENSAKU_KBN_REPLACE = 1;
        /// <summary>絞込み</summary>
        public const int KENSAKU_KBN_NARROW = 2;
        /// <summary>単価表示</summary>
        public const int KENSAKU_KBN_TANKADISP = 3;
        #endregion

        /// <summary>取込時備考1</summary>
        public const string ITEM_TORIKOMIJI_BIKO_1 = "TORIKOMIJI_BIKO_1";
        /// <summary>経費計算区分</summary>
        public const string KEISAN_KEIHI_KBN = "KEISAN_KEIHI_KBN";

        /// <summary>比率最大値</summary>
        public static decimal RATIO_MAX_VALUE = 9999.99m;
        /// <summary>比率最小値</summary>
        public static decimal RATIO_MIN_VALUE = -9999.99m;

        #region Key名
        /// <summary>
        /// Lookup keys. Unlike the const fields above, these are static readonly, so they cannot be
        /// case labels in a switch; compare them with == or Equals. Most wrap an item name in
        /// double underscores, such as "__UCHIWAKE_TN__" around ITEM_UCHIWAKE_TN.
        /// </summary>
        public static readonly string KEY_UCHIWAKE_TANKA = "__UCHIWAKE_TN__";/// <summary>内訳単価</summary>
        /// <summary>
        /// Wraps ITEM_MEISAI_TN the same way.
        /// </summary>
        public static readonly string KEY_MEISAI_TANKA = "__MEISAI_TN__";/// <summary>明細単価</summary>
        /// <summary>
        /// Key for the uchiwake price formula, wrapping ITEM_UCHIWAKE_TN_KEISANSHIKI.
        /// </summary>
        public static readonly string KEY_UCHIWAKE_TANKA_KEISANSHIKI = "__UCHIWAKE_TN_KEISANSHIKI__";/// <summary>内訳単価計算式</summary>
        /// <summary>
        /// Key for the meisai price formula.
        /// </summary>
        public static readonly string KEY_MEISAI_TANKA_KEISANSHIKI = "__MEISAI_TN_KEISANSHIKI__";/// <summary>明細単価計算式</summary>
        /// <summary>
        /// Wraps ITEM_NEBIKI_KG.
        /// </summary>
        public static readonly string KEY_NEBIKI = "__NEBIKI_KG__";/// <summary>値引金額</summary>
        /// <summary>
        /// Wraps ITEM_UCHIWAKE_SU.
        /// </summary>
        public static readonly string KEY_UCHIWAKE_SU = "__UCHIWAKE_SU__";/// <summary>内訳数量</summary>
        /// <summary>
        /// Wraps the uchiwake quantity-formula item.
        /// </summary>
        public static readonly string KEY_UCHIWAKE_SU_KEISANSHIKI = "__UCHIWAKE_SU_KEISANSHIKI__";/// <summary>内訳数量計算式</summary>
        /// <summary>
        /// The constant name is shortened to RENDO_KBN, but the value spells out the full item
        /// UCHIWAKE_SU_RENDO_MOTO_TEI_KBN.
        /// </summary>
        public static readonly string KEY_UCHIWAKE_SU_RENDO_KBN = "__UCHIWAKE_SU_RENDO_MOTO_TEI_KBN__";/// <summary>内訳数量連動元定掛率区分</summary>
        /// <summary>
        /// Wraps ITEM_UCHIWAKE_SU_RT.
        /// </summary>
        public static readonly string KEY_UCHIWAKE_SU_RT = "__UCHIWAKE_SU_RT__";/// <summary>内訳数量比率</summary>
        /// <summary>
        /// Wraps the uchiwake quantity breakdown kind.
        /// </summary>
        public static readonly string KEY_UCHIWAKE_SU_UCHI_KBN = "__UCHIWAKE_SU_UCHI_KBN__";/// <summary>内訳数量内訳区分</summary>
        /// <summary>
        /// Wraps its name item.
        /// </summary>
        public static readonly string KEY_UCHIWAKE_SU_UCHI_KBN_NM = "__UCHIWAKE_SU_UCHI_KBN_NM__";/// <summary>内訳数量内訳区分名</summary>
        /// <summary>
        /// Only a leading "__", with no trailing one, unlike the keys above it. Matching must use
        /// the exact string, so appending "__" out of habit will not match.
        /// </summary>
        public static readonly string KEY_UCHIWAKE_SHUBETSU_KBN_NM = "__UCHIWAKE_SHUBETSU_KBN_NM";/// <summary>内訳種別区分名称</summary>
        /// <summary>
        /// Also leading-only, like KEY_UCHIWAKE_SHUBETSU_KBN_NM.
        /// </summary>
        public static readonly string KEY_UCHIWAKE_ZOKUSEI_KBN_NM = "__UCHIWAKE_ZOKUSEI_KBN_NM";/// <summary>内訳属性区分名称</summary>
        /// <summary>
        /// Wraps the uchiwake amount breakdown kind, with both underscore pairs.
        /// </summary>
        public static readonly string KEY_UCHIWAKE_KIN_UCHI_KBN = "__UCHIWAKE_KIN_UCHI_KBN__";/// <summary>内訳金額内訳区分</summary>
        /// <summary>
        /// Wraps ITEM_UCHIWAKE_TN_RT.
        /// </summary>
        public static readonly string KEY_UCHIWAKE_TN_RT = "__UCHIWAKE_TN_RT__";/// <summary>内訳単価比率</summary>
        /// <summary>
        /// Wraps ITEM_UCHIWAKE_KG.
        /// </summary>
        public static readonly string KEY_UCHIWAKE_KG = "__UCHIWAKE_KG__";/// <summary>内訳金額</summary>
        /// <summary>
        /// Wraps ITEM_MEISAI_SU.
        /// </summary>
        public static readonly string KEY_MEISAI_SU = "__MEISAI_SU__";/// <summary>明細数量</summary>
        /// <summary>
        /// Wraps the meisai quantity-formula item.
        /// </summary>
        public static readonly string KEY_MEISAI_SU_KEISANSHIKI = "__MEISAI_SU_KEISANSHIKI__";/// <summary>明細数量計算式</summary>
        /// <summary>
        /// As with the uchiwake key, the short constant name holds the full
        /// MEISAI_SU_RENDO_MOTO_TEI_KBN item.
        /// </summary>
        public static readonly string KEY_MEISAI_SU_RENDO_KBN = "__MEISAI_SU_RENDO_MOTO_TEI_KBN__";/// <summary>明細数量連動元定掛率区分</summary>
        /// <summary>
        /// Wraps ITEM_MEISAI_SU_RT.
        /// </summary>
        public static readonly string KEY_MEISAI_SU_RT = "__MEISAI_SU_RT__";/// <summary>明細数量比率</summary>
        /// <summary>
        /// Wraps the meisai quantity breakdown kind.
        /// </summary>
        public static readonly string KEY_MEISAI_SU_UCHI_KBN = "__MEISAI_SU_UCHI_KBN__";/// <summary>明細数量内訳区分</summary>
        /// <summary>
        /// Wraps its name item.
        /// </summary>
        public static readonly string KEY_MEISAI_SU_UCHI_KBN_NM = "__MEISAI_SU_UCHI_KBN_NM__";/// <summary>明細数量内訳区分名</summary>
        /// <summary>
        /// Leading-only form, like the uchiwake attribute-name key.
        /// </summary>
        public static readonly string KEY_MEISAI_ZOKUSEI_KBN_NM = "__MEISAI_ZOKUSEI_KBN_NM";/// <summary>明細属性区分名称</summary>
        /// <summary>
        /// Wraps the meisai amount breakdown kind's name.
        /// </summary>
        public static readonly string KEY_MEISAI_KIN_UCHI_KBN_NM = "__MEISAI_KIN_UCHI_KBN_NM__";/// <summary>明細金額内訳区分名</summary>
        /// <summary>
        /// Wraps TNKA_KAKE_RT rather than a MEISAI_TN_RT item. This matches GetWidthKey, which
        /// pairs ITEM_TNKA_KAKE_RT with the uchiwake price rate.
        /// </summary>
        public static readonly string KEY_MEISAI_TN_RT = "__TNKA_KAKE_RT__";/// <summary>明細単価比率</summary>
        /// <summary>
        /// Wraps ITEM_MEISAI_KG.
        /// </summary>
        public static readonly string KEY_MEISAI_KG = "__MEISAI_KG__";/// <summary>明細金額</summary>
        /// <summary>
        /// Full column-name form rather than the wrapped form; it equals
        /// MakeColumnName(COL_ID1_MEI_INF, ITEM_SEKEI_SU, null).
        /// </summary>
        public static readonly string KEY_SEKEI_SU = "UdtIOMeisaiInf__SEKEI_SU";/// <summary>施工数量</summary>
        /// <summary>
        /// Full column name of the construction-quantity formula on UdtIOMeisaiInf.
        /// </summary>
        public static readonly string KEY_SEKEI_SU_KEISANSHIKI = "UdtIOMeisaiInf__SEKEI_SU_KEISANSHIKI";/// <summary>施工数量計算式</summary>
        /// <summary>
        /// Wraps ITEM_BESHI_BUNBO_TANI_SU, the field MakeCustomReserve reads for BunboTaniSu.
        /// </summary>
        public static readonly string KEY_BESHI_BUNBO_TANI_SU = "__BESHI_BUNBO_TANI_SU__";/// <summary>基準歩掛り母数単位数</summary>
        /// <summary>
        /// Wraps ITEM_TEKIYO_NM.
        /// </summary>
        public static readonly string KEY_TEKIYO_NAME = "__TEKIYO_NM__";/// <summary>摘要名</summary>
        /// <summary>
        /// Wraps ITEM_UCHIWAKE_NM.
        /// </summary>
        public static readonly string KEY_UCHIWAKE_NAME = "__UCHIWAKE_NM__";/// <summary>内訳名</summary>
        /// <summary>
        /// Wraps ITEM_MEISAI_NM.
        /// </summary>
        public static readonly string KEY_MEISAI_NAME = "__MEISAI_NM__";/// <summary>明細名</summary>
        /// <summary>
        /// Wraps ITEM_UCHIWAKE_BIKO.
        /// </summary>
        public static readonly string KEY_UCHIWAKE_BIKO = "__UCHIWAKE_BIKO__";/// <summary>内訳備考</summary>
        /// <summary>
        /// Wraps ITEM_MEISAI_BIKO.
        /// </summary>
        public static readonly string KEY_MEISAI_BIKO = "__MEISAI_BIKO__";/// <summary>明細備考</summary>
        /// <summary>
        /// The comment keys are leading-only: "__UCHIWAKE_COMMENT" has no trailing underscores.
        /// </summary>
        public static readonly string KEY_UCHIWAKE_COMMENT = "__UCHIWAKE_COMMENT";/// <summary>内訳コメント</summary>
        /// <summary>
        /// Leading-only colour key.
        /// </summary>
        public static readonly string KEY_UCHIWAKE_COMMENT_COLOR = "__UCHIWAKE_COMMENT_COLOR";/// <summary>内訳コメント色</summary>
        /// <summary>
        /// Leading-only second-comment key.
        /// </summary>
        public static readonly string KEY_UCHIWAKE_COMMENT_2 = "__UCHIWAKE_COMMENT_2";/// <summary>内訳コメント2</summary>
        /// <summary>
        /// Same string as KEY_MEISAI_DALRIVO_BIKO, so the two keys cannot be told apart by value.
        /// </summary>
        public static readonly string KEY_UCHIWAKE_DALRIVO_BIKO = "__SEKISAN_BIKO";/// <summary>FJT積算備考列</summary>
        /// <summary>
        /// Leading-only colour key for the second comment.
        /// </summary>
        public static readonly string KEY_UCHIWAKE_COMMENT_COLOR_2 = "__UCHIWAKE_COMMENT_COLOR_2";/// <summary>内訳コメント2色</summary>
        /// <summary>
        /// Meisai comment keys follow the same leading-only shape.
        /// </summary>
        public static readonly string KEY_MEISAI_COMMENT = "__MEISAI_COMMENT";/// <summary>明細コメント</summary>
        /// <summary>
        /// Leading-only meisai colour key.
        /// </summary>
        public static readonly string KEY_MEISAI_COMMENT_COLOR = "__MEISAI_COMMENT_COLOR";/// <summary>明細コメント色</summary>
        /// <summary>
        /// Leading-only second meisai comment key.
        /// </summary>
        public static readonly string KEY_MEISAI_COMMENT_2 = "__MEISAI_COMMENT_2";/// <summary>明細コメント2</summary>
        /// <summary>
        /// Leading-only second meisai colour key.
        /// </summary>
        public static readonly string KEY_MEISAI_COMMENT_COLOR_2 = "__MEISAI_COMMENT_COLOR_2";/// <summary>明細コメント色2</summary>
        /// <summary>
        /// Same string as KEY_UCHIWAKE_DALRIVO_BIKO.
        /// </summary>
        public static readonly string KEY_MEISAI_DALRIVO_BIKO = "__SEKISAN_BIKO";/// <summary>FJT積算備考列</summary>
        /// <summary>
        /// Just the table part and the delimiter. It is a prefix of every UdtIOMeisaiInf column
        /// name, such as KEY_SEKEI_SU, so a StartsWith test on it matches all of them.
        /// </summary>
        public static readonly string KEY_MEISAI_INF_COLOR = "UdtIOMeisaiInf__";/// <summary>明細情報色</summary>
        /// <summary>
        /// Wraps ITEM_HAIJO_FLG.
        /// </summary>
        public static readonly string KEY_HAIJO_FLG = "__HAIJO_FLG__";/// <summary>削除フラグ</summary>
        /// <summary>
        /// Wraps ITEM_TANI_CD.
        /// </summary>
        public static readonly string KEY_TANI_CODE = "__TANI_CD__";/// <summary>単位コード</summary>
        /// <summary>
        /// Wraps ITEM_TANI_NM.
        /// </summary>
        public static readonly string KEY_TANI_NAME = "__TANI_NM__";/// <summary>単位名</summary>
        /// <summary>
        /// Full uchiwake unit-link item wrapped on both sides.
        /// </summary>
        public static readonly string KEY_UCHIWAKE_TANI_RENDO_KBN = "__UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN__";/// <summary>内訳単位連動元定掛率区分</summary>
        /// <summary>
        /// Meisai counterpart of KEY_UCHIWAKE_TANI_RENDO_KBN.
        /// </summary>
        public static readonly string KEY_MEISAI_TANI_RENDO_KBN = "__MEISAI_TANI_RENDO_MOTO_TEI_KBN__";/// <summary>明細単位連動元定掛率区分</summary>
        /// <summary>
        /// Leading-only key for ITEM_SAGAKU.
        /// </summary>
        public static readonly string KEY_SAGAKU = "__SAGAKU";/// <summary> 差額 </summary>
        /// <summary>
        /// Leading-only key for ITEM_SATEI_KAKE_RT.
        /// </summary>
        public static readonly string KEY_SATEI_KAKE_RT = "__SATEI_KAKE_RT";/// <summary>査定掛比率</summary>
        /// <summary>
        /// Wrapped ITEM_GYOSHA_TN; pairs with KEY_GYOSHA_KG.
        /// </summary>
        public static readonly string KEY_GYOSHA_TN = "__GYOSHA_TN__";/// <summary>業者掛単価</summary>
        /// <summary>
        /// Wrapped ITEM_GYOSHA_KG.
        /// </summary>
        public static readonly string KEY_GYOSHA_KG = "__GYOSHA_KG__";/// <summary>業者掛金額</summary>
        /// <summary>
        /// Wrapped ITEM_KEIHIKOMI_TN.
        /// </summary>
        public static readonly string KEY_KEIHIKOMI_TN = "__KEIHIKOMI_TN__";/// <summary>経費込み単価</summary>
        /// <summary>
        /// Wrapped ITEM_KEIHIKOMI_KG.
        /// </summary>
        public static readonly string KEY_KEIHIKOMI_KG = "__KEIHIKOMI_KG__";/// <summary>経費込み金額</summary>
        /// <summary>
        /// Wrapped ITEM_KIBO_TN.
        /// </summary>
        public static readonly string KEY_KIBO_TN = "__KIBO_TN__";/// <summary>希望単価</summary>
        /// <summary>
        /// Wrapped ITEM_KIBO_KG.
        /// </summary>
        public static readonly string KEY_KIBO_KG = "__KIBO_KG__";/// <summary>希望金額</summary>
        /// <summary>
        /// Wrapped ITEM_SATEI_TN.
        /// </summary>
        public static readonly string KEY_SATEI_TN = "__SATEI_TN__";/// <summary>査定単価</summary>
        /// <summary>
        /// Wrapped ITEM_SATEI_KINGAKU.
        /// </summary>
        public static readonly string KEY_SATEI_KINGAKU = "__SATEI_KINGAKU__";/// <summary>査定金額</summary>
        /// <summary>
        /// Wrapped ITEM_BUGAKARI.
        /// </summary>
        public static readonly string KEY_BUGAKARI = "__BUGAKARI__";/// <summary>歩掛り</summary>
        /// <summary>
        /// Takes COL_NAME_MEI_TEIKA, a full column name, not a wrapped item. Because that source is
        /// a const, the value is fixed when the static field is initialised.
        /// </summary>
        public static readonly string KEY_TEIKA_KG = COL_NAME_MEI_TEIKA;/// <summary>定価金額</summary>

        //金額内訳区分を廃止により使用停止項目
        /// <summary>内訳単価固定フラグ</summary>
        public static readonly string KEY_UCHI_TANKA_KOTEI_FLG = "UdtIOUchiwakeDetail" + "__" + "UCHI_TN_KOTEI_FLG";
        /// <summary>明細単価固定フラグ</summary>
        public static readonly string KEY_MEI_TANKA_KOTEI_FLG = "UdtIOMeisaiDetail" + "__" + "MEI_TN_KOTEI_FLG";
        /// <summary>経費率</summary>
        public static readonly string KEY_KEISAN_KEIHI_RT = "UdtIOMeisaiDetail" + "__" + "KEISAN_KEIHI_RT";
        /// <summary>ユーザコード2必須下見積内訳</summary>                                                  
        public static readonly string KEY_UCHI_USER_CODE2_TXT = "UdtIOUchiwakeInf" + "__" + "USER_CODE2_TXT";
        /// <summary>ユーザコード2必須下見積明細</summary>                                                   
        public static readonly string KEY_MEI_USER_CODE2_TXT = "UdtIOMeisaiInf" + "__" + "USER_CODE2_TXT";
        /// <summary>内外区分</summary>                                                   
        public static readonly string KEY_NAIGAI_KBN_TXT = "UdtIOMeisaiInf" + "__" + "NAIGAI_KBN";
        /// <summary>内外区分名称</summary>                                                   
        public static readonly string KEY_NAIGAI_KBN_NM_TXT = "UdtIOMeisaiInf" + "__" + "NAIGAI_KBN_NM";
        /// <summary>業者単価</summary>                                                   
        public static readonly string KEY_GYOSHA_TN_DALRIVO_TXT = "UdtIOMeisaiDALRIVOBiko" + "__" + "GYOSHA_TN_DALRIVO";
        /// <summary>経費込み単価</summary>                                                   
        public static readonly string KEY_KEIHIKOMI_TN_DALRIVO_TXT = "UdtIOMeisaiDALRIVOBiko" + "__" + "KEIHIKOMI_TN_DALRIVO";
        /// <summary>業者名</summary>                                                   
        public static readonly string KEY_GYOSHA_NM_TXT = "UdtIOMeisaiDALRIVOBiko" + "__" + "GYOSHA_NM";
        /// <summary>経費率</summary>                                                   
        public static readonly string KEY_KIHI_RITSU_TXT = "UdtIOMeisaiDALRIVOBiko" + "__" + "KIHI_RITSU";
        /// <summary>査定率</summary>                                                   
        public static readonly string KEY_SATEI_RITSU_TXT = "UdtIOMeisaiDALRIVOBiko" + "__" + "SATEI_RITSU";

        #endregion

        #region カラム名関連
        /// <summary>
        /// カラム名からヘッダ情報を取得
        /// </summary>
        public static DObjMitsumoriColumnHeader GetColumnHeaderInfo(string colmnName)
        {
            // Splitting drops empty pieces, so a leading or doubled delimiter is skipped:
            // "A__B__2" and "__A__B__2" both give A, B, 2. The name needs at least two non-empty
            // parts, otherwise ids[1] throws IndexOutOfRangeException; a null name throws
            // NullReferenceException.
            string[] ids = colmnName.Split(new string[] { COL_DELIMITER }, StringSplitOptions.RemoveEmptyEntries);
            DObjMitsumoriColumnHeader header = new DObjMitsumoriColumnHeader();
            header.ColumnName = colmnName;
            // The first part is the table part, such as a COL_ID1_ value.
            header.TableName = ids[0];
            // The second part is the item name that GetItemName returns.
            header.ItemName = ids[1];
            // When a third part is present it must be an integer string, since int.Parse throws
            // FormatException otherwise. A fourth or later part is ignored.
            if (ids.Length >= 3)
            {
                header.MototeiKbn = int.Parse(ids[2]);
            }
            else
            {
                // -1 marks "no third part". MakeColumnName never appends a negative part, so a
                // name it builds parses back to the same value it was given, or -1 when it was
                // given null.
                header.MototeiKbn = -1;
            }
            return header;
        }

        /// <summary>
        /// アイテム名から列幅のキーを取得
        /// </summary>
        public static string GetWidthKey(string itemName)
        {
            // Maps an uchiwake item and its meisai counterpart onto one width key, so both grids
            // share a saved width. An item with no case comes back unchanged and serves as its own
            // key. Case labels must be distinct const strings; two ITEM_ constants with the same
            // value would fail to compile here.
            switch (itemName)
            {
                // The comment and colour items map to the W_COMMENT family.
                case ITEM_UCHIWAKE_COMMENT:
                case ITEM_MEISAI_COMMENT:
                    return W_COMMENT;
                case ITEM_UCHIWAKE_COMMENT_COLOR:
                case ITEM_MEISAI_COMMENT_COLOR:
                    return W_COMMENT_COLOR;
                case ITEM_UCHIWAKE_COMMENT_2:
                case ITEM_MEISAI_COMMENT_2:
                    return W_COMMENT_2;
                case ITEM_UCHIWAKE_COMMENT_COLOR_2:
                case ITEM_MEISAI_COMMENT_COLOR_2:
                    return W_COMMENT_COLOR_2;
                // Name items share W_NAME.
                case ITEM_UCHIWAKE_NM:
                case ITEM_MEISAI_NM:
                    return W_NAME;
                case ITEM_UCHIWAKE_SU:
                case ITEM_MEISAI_SU:
                    return W_SURYO;
                case ITEM_UCHIWAKE_SU_RT:
                case ITEM_MEISAI_SU_RT:
                    return W_SU_RT;
                case ITEM_UCHIWAKE_SU_KEISANSHIKI:
                case ITEM_MEISAI_SU_KEISANSHIKI:
                    return W_SU_KEISANSHIKI;
                case ITEM_UCHIWAKE_SU_SHOSU_KETA:
                case ITEM_MEISAI_SU_SHOSU_KETA:
                    return W_SU_SHOSU_KETA;
                // Unit-price items share W_TANKA.
                case ITEM_UCHIWAKE_TN:
                case ITEM_MEISAI_TN:
                    return W_TANKA;
                case ITEM_UCHIWAKE_TN_RT:
                // The uchiwake rate pairs with ITEM_TNKA_KAKE_RT, not with a MEISAI_TN_RT item;
                // KEY_MEISAI_TN_RT follows the same pairing.
                case ITEM_TNKA_KAKE_RT:
                    return W_TN_RT;
                case ITEM_UCHIWAKE_TN_KEISANSHIKI:
                case ITEM_MEISAI_TN_KEISANSHIKI:
                    return W_TN_KEISANSHIKI;
                case ITEM_UCHIWAKE_TN_SHOSU_KETA:
                case ITEM_MEISAI_TN_SHOSU_KETA:
                    return W_TN_SHOSU_KETA;
                // Amount items share W_KINGAKU.
                case ITEM_UCHIWAKE_KG:
                case ITEM_MEISAI_KG:
                    return W_KINGAKU;
                case ITEM_UCHIWAKE_BIKO:
                case ITEM_MEISAI_BIKO:
                    return W_BIKO;
                // The RENDO items map to keys without their UCHIWAKE_/MEISAI_ prefix.
                case ITEM_UCHIWAKE_KIGO_RENDO_MOTO_TEI_KBN:
                case ITEM_MEISAI_KIGO_RENDO_MOTO_TEI_KBN:
                    return W_KIGO_RENDO_MOTO_TEI_KBN;
                case ITEM_UCHIWAKE_NM_RENDO_MOTO_TEI_KBN:
                case ITEM_MEISAI_NM_RENDO_MOTO_TEI_KBN:
                    return W_NM_RENDO_MOTO_TEI_KBN;
                case ITEM_UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN:
                case ITEM_MEISAI_TEKI_RENDO_MOTO_TEI_KBN:
                    return W_TEKI_RENDO_MOTO_TEI_KBN;
                case ITEM_UCHIWAKE_SU_RENDO_MOTO_TEI_KBN:
                case ITEM_MEISAI_SU_RENDO_MOTO_TEI_KBN:
                    return W_SU_RENDO_MOTO_TEI_KBN;
                case ITEM_UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN:
                case ITEM_MEISAI_TANI_RENDO_MOTO_TEI_KBN:
                    return W_TANI_RENDO_MOTO_TEI_KBN;
                case ITEM_UCHIWAKE_TN_RENDO_MOTO_TEI_KBN:
                case ITEM_MEISAI_TN_RENDO_MOTO_TEI_KBN:
                    return W_TN_RENDO_MOTO_TEI_KBN;
                // The SHIWAKE items map to the TN_-prefixed keys.
                case ITEM_UCHIWAKE_SHIWAKE_1:
                case ITEM_MEISAI_SHIWAKE_1:
                    return W_SHIWAKE_1;
                case ITEM_UCHIWAKE_SHIWAKE_2:
                case ITEM_MEISAI_SHIWAKE_2:
                    return W_SHIWAKE_2;
                case ITEM_UCHIWAKE_ZOKUSEI_KBN:
                case ITEM_MEISAI_ZOKUSEI_KBN:
                    return W_ZOKUSEI_KBN;
                case ITEM_UCHIWAKE_ZOKUSEI_KBN_NM:
                case ITEM_MEISAI_ZOKUSEI_KBN_NM:
                    return W_ZOKUSEI_KBN_NM;
                case ITEM_UCHIWAKE_SHUBETSU_KBN:
                case ITEM_MEISAI_SHUBETSU_KBN:
                    return W_SHUBETSU_KBN;
                case ITEM_UCHIWAKE_SHUBETSU_KBN_NM:
                case ITEM_MEISAI_SHUBETSU_KBN_NM:
                    return W_SHUBETSU_KBN_NM;
                case ITEM_UCHIWAKE_SU_MARUME_KBN:
                case ITEM_MEISAI_SU_MARUME_KBN:
                    return W_SU_MARUME_KBN;
                case ITEM_UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN:
                case ITEM_MEISAI_SU_MARUME_SHOSU_KETA_KBN:
                    return W_SU_MARUME_SHOSU_KETA_KBN;
                case ITEM_UCHIWAKE_TN_HASU_CHOSEI_CD:
                // The meisai counterpart is ITEM_HASU_CHOSEI_CD, which has no MEISAI_ prefix.
                case ITEM_HASU_CHOSEI_CD:
                    return W_TN_HASU_CHOSEI_CD;
                case ITEM_UCHIWAKE_KIN_HASU_CHOSEI_CD:
                // The returned value is the same string as this meisai item.
                case ITEM_KIN_HASU_CHOSEI_CD:
                    return W_KIN_HASU_CHOSEI_CD;
                default:
                    // ITEM_BUI_NM has no case, for example, so "BUI_NM" is its own width key.
                    return itemName;
            }
        }

        /// <summary>
        /// カラム名からアイテム名を取得
        /// </summary>
        public static string GetItemName(string colmnName)
        {
            // Parses the whole name, so it throws on the same inputs as GetColumnHeaderInfo, such
            // as a name without the delimiter.
            return GetColumnHeaderInfo(colmnName).ItemName;
        }

        /// <summary>
        /// カラム名を作成
        /// </summary>
        public static string MakeColumnName(string id_1, string id_2, int? id_3)
        {
            // The first two parts are always joined.
            string columnName = id_1 + COL_DELIMITER + id_2;
            // Lifted comparison: null >= 0 is false, so a null or negative id_3 leaves the name at
            // two parts. ("UdtIOMeisaiDetail", "MEISAI_SU", 1) gives
            // "UdtIOMeisaiDetail__MEISAI_SU__1"; with null it gives
            // "UdtIOMeisaiDetail__MEISAI_SU".
            if (id_3 >= 0)
            {
                // Concatenating the int? writes its digits, such as "1".
                columnName = columnName + COL_DELIMITER + id_3;
            }
            return columnName;
        }
        #endregion

        #region 更新チェック
        /// <summary>
        /// 内訳レコードが全て未更新か
        /// </summary>
        public static bool IsUpdatedUchiwakeRecords(IEnumerable<DObjUchiwakeRec> records)
        {
            // Stops at the first record with a pending change. An empty sequence returns true.
            // True means that every record is free of update codes.
            foreach (DObjUchiwakeRec rec in records)
            {
                // Each record is judged by IsUpdatedUchiwakeRec, which returns true only for an
                // unchanged record.
                if (!IsUpdatedUchiwakeRec(rec))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 内訳レコードが未更新か
        /// </summary>
        public static bool IsUpdatedUchiwakeRec(DObjUchiwakeRec rec)
        {
            // The header row is checked first; any non-empty UPDATE_CD counts, whatever its value.
            if (!string.IsNullOrEmpty(rec.UchiwakeInf.UPDATE_CD))
            {
                return false;
            }
            // UchiwakeDetail is not null-checked, unlike the three lists below, so it must be
            // present; Where throws ArgumentNullException on null.
            int detailCount = rec.UchiwakeDetail.Where(x => !string.IsNullOrEmpty(x.UPDATE_CD)).Count();
            if (detailCount > 0)
            {
                return false;
            }
            // Optional summary rows; a null list is skipped.
            if (rec.UchiwakeTekiyo != null)
            {
                int tekiyoCount = rec.UchiwakeTekiyo.Where(x => !string.IsNullOrEmpty(x.UPDATE_CD)).Count();
                if (tekiyoCount > 0)
                {
                    return false;
                }
            }
            // Optional expense rows, checked the same way.
            if (rec.UchiwakeKeihiInf != null)
            {
                int keihiCount = rec.UchiwakeKeihiInf.Where(x => !string.IsNullOrEmpty(x.UPDATE_CD)).Count();
                if (keihiCount > 0)
                {
                    return false;
                }
            }
            // Optional labour rows, checked the same way.
            if (rec.UchiwakeRomuInf != null)
            {
                int romuCount = rec.UchiwakeRomuInf.Where(x => !string.IsNullOrEmpty(x.UPDATE_CD)).Count();
                if (romuCount > 0)
                {
                    return false;
                }
            }
            // Reached only when no row in the header or in any of the lists carries an update
            // code.
            return true;
        }

        /// <summary>
        /// 明細レコードが全て未更新か
        /// </summary>
        public static bool IsUpdatedMeisaiRecords(IEnumerable<DObjMeisaiRec> records)
        {
            // Same early-exit scan as IsUpdatedUchiwakeRecords, over meisai records; an empty
            // sequence returns true.
            foreach (DObjMeisaiRec rec in records)
            {
                if (!IsUpdatedMeisaiRec(rec))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 明細レコードが未更新か
        /// </summary>
        public static bool IsUpdatedMeisaiRec(DObjMeisaiRec rec)
        {
            // Meisai header first; any non-empty code marks the record as changed.
            if (!string.IsNullOrEmpty(rec.MeisaiInf.UPDATE_CD))
            {
                return false;
            }
            // MeisaiDetail must be non-null; Where throws ArgumentNullException on null.
            int detailCount = rec.MeisaiDetail.Where(x => !string.IsNullOrEmpty(x.UPDATE_CD)).Count();
            if (detailCount > 0)
            {
                return false;
            }
            // Optional summary rows.
            if (rec.MeisaiTekiyo != null)
            {
                int tekiyoCount = rec.MeisaiTekiyo.Where(x => !string.IsNullOrEmpty(x.UPDATE_CD)).Count();
                if (tekiyoCount > 0)
                {
                    return false;
                }
            }
            // Optional kohi rows.
            if (rec.KohiDetail != null)
            {
                int kohiCount = rec.KohiDetail.Where(x => !string.IsNullOrEmpty(x.UPDATE_CD)).Count();
                if (kohiCount > 0)
                {
                    return false;
                }
            }
            // Optional ishiki rows.
            if (rec.IshikiDetail != null)
            {
                int ishikiCount = rec.IshikiDetail.Where(x => !string.IsNullOrEmpty(x.UPDATE_CD)).Count();
                if (ishikiCount > 0)
                {
                    return false;
                }
            }
            // True only when none of the five sources carries an update code.
            return true;
        }
        #endregion

        #region 汎用名称
        /// <summary>
        /// 汎用名称レコードを取得（名称区分）
        /// </summary>
        public static UdtHanyoNameRet GetHanyoNameRecord(IEnumerable<UdtHanyoNameRet> hanyoList, int categoryNo, int? meishoKbn)
        {
            // Returns the first match or null. DefaultIfEmpty(null) turns an empty result into one
            // null item, so First never throws when nothing matches. Both fields must match:
            // categoryNo 8350 with meishoKbn 3 finds only that pair. A null hanyoList throws
            // ArgumentNullException.
            return hanyoList.Where(x => x.CATEGORY_NO == categoryNo && x.HANYO_MEISHO_KBN == meishoKbn)
                            .DefaultIfEmpty(null)
                            .First();
        }

        /// <summary>
        /// 汎用名称レコードを取得（名称）
        /// </summary>
        public static UdtHanyoNameRet GetHanyoNameRecord(IEnumerable<UdtHanyoNameRet> hanyoList, int categoryNo, string meisho)
        {
            // Matches the name exactly and case-sensitively, with the same first-or-null behaviour
            // as the code-based overload.
            return hanyoList.Where(x => x.CATEGORY_NO == categoryNo && x.HANYO_NM == meisho)
                            .DefaultIfEmpty(null)
                            .First();
        }

        /// <summary>
        /// 属性計区分から属性区分へ変換
        /// </summary>
        public static UdtHanyoNameRet CnvZokueiFromZokuseiKei(IEnumerable<UdtHanyoNameRet> hanyoList, UdtHanyoNameRet udtHanyo)
        {
            // Maps a record of category 8350, 8700 or 8360 to a record in its target category. Any
            // other category returns null before the lookup runs.
            int categoryNo;
            // Stays null only on paths that return early; every handled category assigns a code.
            int? meishoKbn = null;
            switch (udtHanyo.CATEGORY_NO)
            {
                // Category 8350 goes to category 55. Codes 0 and 9 both become 0, codes 1 and 2
                // keep their value, code 8 becomes 4, and every other code becomes 3, so code 10
                // gives 3.
                case 8350:
                    categoryNo = 55;
                    switch (udtHanyo.HANYO_MEISHO_KBN)
                    {
                        case 0:
                        case 9:
                            meishoKbn = 0;
                            break;
                        case 1:
                            meishoKbn = 1;
                            break;
                        case 2:
                            meishoKbn = 2;
                            break;
                        case 8:
                            meishoKbn = 4;
                            break;
                        default:
                            meishoKbn = 3;
                            break;
                    }
                    break;
                // Category 8700 stays 8700. Codes 101 and 102 keep their value and any other code
                // becomes 0. The inner ifs write back the value the record already holds, so the
                // input record is left as it was.
                case 8700:
                    categoryNo = 8700;
                    switch (udtHanyo.HANYO_MEISHO_KBN)
                    {
                        case 101:
                            meishoKbn = 101;
                            if (udtHanyo.HANYO_MEISHO_KBN == 101)
                            {
                                udtHanyo.HANYO_MEISHO_KBN = 101;
                            }
                            break;
                        case 102:
                            meishoKbn = 102;
                            if (udtHanyo.HANYO_MEISHO_KBN == 102)
                            {
                                udtHanyo.HANYO_MEISHO_KBN = 102;
                            }
                            break;
                        default:
                            meishoKbn = 0;
                            break;
                    }
                    break;
                // Category 8360 goes to category 65 with the same table as 8350, except that code
                // 9 is not folded into 0 and so becomes 3.
                case 8360:
                    categoryNo = 65;
                    switch (udtHanyo.HANYO_MEISHO_KBN)
                    {
                        case 0:
                            meishoKbn = 0;
                            break;
                        case 1:
                            meishoKbn = 1;
                            break;
                        case 2:
                            meishoKbn = 2;
                            break;
                        case 8:
                            meishoKbn = 4;
                            break;
                        default:
                            meishoKbn = 3;
                            break;
                    }
                    break;
                default:
                    return null;
            }
            // The lookup may still return null when the target category list has no record with
            // the computed code.
            return GetHanyoNameRecord(hanyoList, categoryNo, meishoKbn);
        }

        /// <summary>
        /// 属性計区分から計区分へ変換
        /// </summary>
        public static UdtHanyoNameRet CnvKeiKbnFromZokuseiKei(IEnumerable<UdtHanyoNameRet> hanyoList, UdtHanyoNameRet udtHanyo)
        {
            // Starts null. Cases that assign nothing, and categories other than 8350 and 8360,
            // reach the lookup with a null code.
            int? keiKbn = null;
            switch (udtHanyo.CATEGORY_NO)
            {
                // For category 8350 the table depends on the option code. garretia maps 3→1, 6→2,
                // 7→3, 10→4, 11→5 and leaves 12 to 14 null. Other options map 3→2, 6→4, 7→5, 10→1,
                // 11→3, 12→6, 13→7, 14→8. Codes 4 and 5 give 1 for every option, and an unlisted
                // code returns null without a lookup.
                case 8350:
                    switch (udtHanyo.HANYO_MEISHO_KBN)
                    {
                        case 3:
                            // garretia is compared on each call, so the result follows the option
                            // code current at that moment.
                            keiKbn = ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia ? 1 : 2;
                            break;
                        case 4:
                        case 5:
                            keiKbn = 1;
                            break;
                        case 6:
                            keiKbn = ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia ? 2 : 4;
                            break;
                        case 7:
                            keiKbn = ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia ? 3 : 5;
                            break;
                        case 10:
                            keiKbn = ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia ? 4 : 1;
                            break;
                        case 11:
                            keiKbn = ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia ? 5 : 3;
                            break;
                        case 12:
                            // Only non-garretia options give a value here; under garretia keiKbn
                            // stays null and the lookup runs with null.
                            if (((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.garretia)
                            {
                                keiKbn = 6;
                            }
                            break;
                        case 13:
                            if (((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.garretia)
                            {
                                keiKbn = 7;
                            }
                            break;
                        case 14:
                            if (((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.garretia)
                            {
                                keiKbn = 8;
                            }
                            break;
                        default:
                            return null;
                    }
                    break;
                // Category 8360 follows the same pattern, with code 9 taking the place of 10 and
                // so on. garretia maps 9→4, 10→5; other options map 9→1, 10→3, 11→6, 12→7, 13→8.
                case 8360:
                    switch (udtHanyo.HANYO_MEISHO_KBN)
                    {
                        case 3:
                            keiKbn = ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia ? 1 : 2;
                            break;
                        case 4:
                        case 5:
                            keiKbn = 1;
                            break;
                        case 6:
                            keiKbn = ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia ? 2 : 4;
                            break;
                        case 7:
                            keiKbn = ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia ? 3 : 5;
                            break;
                        case 9:
                            keiKbn = ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia ? 4 : 1;
                            break;
                        case 10:
                            keiKbn = ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia ? 5 : 3;
                            break;
                        case 11:
                            if (((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.garretia)
                            {
                                keiKbn = 6;
                            }
                            break;
                        case 12:
                            if (((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.garretia)
                            {
                                keiKbn = 7;
                            }
                            break;
                        case 13:
                            if (((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.garretia)
                            {
                                keiKbn = 8;
                            }
                            break;
                        default:
                            return null;
                    }
                    break;
            }
            // Every result is looked up in category 1070. These tables invert
            // CnvZokuseiKeiFromUchiwakeInf and CnvZokuseiKeiFromMeisaiInf: under garretia, KEI_KBN
            // 4 becomes 8350 code 10 and comes back here as 4.
            return GetHanyoNameRecord(hanyoList, 1070, keiKbn);
        }

        /// <summary>
        /// 内訳情報から属性計区分へ変換
        /// </summary>
        public static UdtHanyoNameRet CnvZokuseiKeiFromUchiwakeInf(IEnumerable<UdtHanyoNameRet> hanyoList, UdtIOUchiwakeInf udtInf)
        {
            // Starts null; attribute values outside 0 to 4, and unlisted KEI_KBN values, stay
            // null.
            int? meishoKbn = null;
            switch (udtInf.UCHIWAKE_ZOKUSEI_KBN)
            {
                case 0:
                    // == true treats null as false, so only an explicit true flag selects code 9.
                    meishoKbn = udtInf.SHOHIZEI_FLG == true ? 9 : 0;
                    break;
                case 1:
                    meishoKbn = 1;
                    break;
                case 2:
                    meishoKbn = 2;
                    break;
                // Total rows: the code depends on the option and KEI_KBN. tellador and the default
                // branch use the same table (2→3, 4→6, 5→7). garretia uses 1→3, 2→6, 3→7, 4→10,
                // 5→11. Any other KEI_KBN leaves null.
                case 3:
                    switch (((App)Application.Current).OptionCode)
                    {
                        case ClientConstant.OPT_CODE.tellador:
                            switch (udtInf.KEI_KBN)
                            {
                                case 2:
                                    meishoKbn = 3;
                                    break;
                                case 4:
                                    meishoKbn = 6;
                                    break;
                                case 5:
                                    meishoKbn = 7;
                                    break;
                            }
                            break;
                        case ClientConstant.OPT_CODE.garretia:
                            switch (udtInf.KEI_KBN)
                            {
                                case 1:
                                    meishoKbn = 3;
                                    break;
                                case 2:
                                    meishoKbn = 6;
                                    break;
                                case 3:
                                    meishoKbn = 7;
                                    break;
                                case 4:
                                    meishoKbn = 10;
                                    break;
                                case 5:
                                    meishoKbn = 11;
                                    break;
                            }
                            break;
                        default:
                            switch (udtInf.KEI_KBN)
                            {
                                case 2:
                                    meishoKbn = 3;
                                    break;
                                case 4:
                                    meishoKbn = 6;
                                    break;
                                case 5:
                                    meishoKbn = 7;
                                    break;
                            }
                            break;
                    }
                    break;
                // Attribute 4 becomes code 8, which CnvZokueiFromZokuseiKei turns back into 4 in
                // category 55.
                case 4:
                    meishoKbn = 8;
                    break;
            }
            // The result is looked up in category 8350, the category CnvKeiKbnFromZokuseiKei and
            // CnvZokueiFromZokuseiKei accept.
            return GetHanyoNameRecord(hanyoList, 8350, meishoKbn);
        }

        /// <summary>
        /// 明細情報から属性計区分へ変換
        /// </summary>
        public static UdtHanyoNameRet CnvZokuseiKeiFromMeisaiInf(IEnumerable<UdtHanyoNameRet> hanyoList, UdtIOMeisaiInf udtInf)
        {
            // Like the uchiwake version, with two differences: there is no SHOHIZEI_FLG case, so
            // attribute 0 always gives 0, and garretia KEI_KBN 4 and 5 give 9 and 10 instead of 10
            // and 11.
            int? meishoKbn = null;
            switch (udtInf.MEISAI_ZOKUSEI_KBN)
            {
                case 0:
                    meishoKbn = 0;
                    break;
                case 1:
                    meishoKbn = 1;
                    break;
                case 2:
                    meishoKbn = 2;
                    break;
                // tellador and the default branch again share a table; garretia covers KEI_KBN 1
                // to 5.
                case 3:
                    switch (((App)Application.Current).OptionCode)
                    {
                        case ClientConstant.OPT_CODE.tellador:
                            switch (udtInf.KEI_KBN)
                            {
                                case 2:
                                    meishoKbn = 3;
                                    break;
                                case 4:
                                    meishoKbn = 6;
                                    break;
                                case 5:
                                    meishoKbn = 7;
                                    break;
                            }
                            break;
                        case ClientConstant.OPT_CODE.garretia:
                            switch (udtInf.KEI_KBN)
                            {
                                case 1:
                                    meishoKbn = 3;
                                    break;
                                case 2:
                                    meishoKbn = 6;
                                    break;
                                case 3:
                                    meishoKbn = 7;
                                    break;
                                case 4:
                                    // Code 9 here matches the 8360 branch of
                                    // CnvKeiKbnFromZokuseiKei, where garretia 9 maps back to 4.
                                    meishoKbn = 9;
                                    break;
                                case 5:
                                    meishoKbn = 10;
                                    break;
                            }
                            break;
                        default:
                            switch (udtInf.KEI_KBN)
                            {
                                case 2:
                                    meishoKbn = 3;
                                    break;
                                case 4:
                                    meishoKbn = 6;
                                    break;
                                case 5:
                                    meishoKbn = 7;
                                    break;
                            }
                            break;
                    }
                    break;
                case 4:
                    meishoKbn = 8;
                    break;
            }
            // Looked up in category 8360, which CnvKeiKbnFromZokuseiKei and
            // CnvZokueiFromZokuseiKei also accept.
            return GetHanyoNameRecord(hanyoList, 8360, meishoKbn);
        }
        #endregion

        #region 変換・チェック
        /// <summary>
        /// 色を持つ列のアイテム名一覧
        /// </summary>
        public static IEnumerable<string> GetColorColumn()
        {
            // A new list on every call, so callers may change it. It holds the uchiwake and meisai
            // comment and colour items, the same items whose COL_NAME_ constants use the Inf table
            // parts.
            return new List<string>()
            {
                ITEM_UCHIWAKE_COMMENT,
                ITEM_UCHIWAKE_COMMENT_COLOR,
                ITEM_UCHIWAKE_COMMENT_2,
                ITEM_UCHIWAKE_COMMENT_COLOR_2,
                ITEM_MEISAI_COMMENT,
                ITEM_MEISAI_COMMENT_COLOR,
                ITEM_MEISAI_COMMENT_2,
                ITEM_MEISAI_COMMENT_COLOR_2
            };
        }

        /// <summary>
        /// Parses the value's text: a boxed 5 or "5" gives 5, while "5.0", "abc" or a number beyond
        /// int range gives null, as does null itself.
        /// </summary>
        public static int? ObjectToInt(object val)
        {
            if (val == null)
            {
                return null;
            }
            int result = 0;
            // TryParse returns false rather than throwing, so failure maps to null below.
            if (int.TryParse(val.ToString(), out result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Same as ObjectToInt for long: "12345678901" gives 12345678901, and non-integer text
        /// gives null.
        /// </summary>
        public static long? ObjectToLong(object val)
        {
            if (val == null)
            {
                return null;
            }
            long result = 0L;
            if (long.TryParse(val.ToString(), out result))
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Returns VERTICAL for null input. See the TryParse note below for text that does not
        /// parse.
        /// </summary>
        public static MOVE_CURSOR_KBN ObjectToCursorKbn(object val)
        {
            MOVE_CURSOR_KBN kbn = MOVE_CURSOR_KBN.VERTICAL;
            if (val == null)
            {
                return kbn;
            }
            // On failure Enum.TryParse sets kbn to default(MOVE_CURSOR_KBN), which is HORIZONTAL,
            // so only null input keeps VERTICAL. Numeric text also parses: "2" gives SURYO_TANKA,
            // and an undefined number such as "99" gives value 99.
            Enum.TryParse<MOVE_CURSOR_KBN>(val.ToString(), out kbn);
            return kbn;
        }

        /// <summary>
        /// Null stays null rather than becoming an empty string.
        /// </summary>
        public static string ObjectToString(object val)
        {
            if (val == null)
            {
                return null;
            }
            return val.ToString();
        }

        /// <summary>
        /// RGB値からブラシを作成
        /// </summary>
        public static SolidColorBrush IntToBrush(int? value)
        {
            // value must be non-null, because .Value throws InvalidOperationException otherwise.
            // The low 24 bits are read as 0xRRGGBB, so 0x123456 gives R 0x12, G 0x34, B 0x56; any
            // higher bits are dropped by the masks.
            byte r = (byte)((value.Value & 0xFF0000) >> 16);
            byte g = (byte)((value.Value & 0x00FF00) >> 8);
            byte b = (byte)(value.Value & 0x0000FF);
            // Alpha is always 255, so every brush is opaque.
            Color color = Color.FromArgb(255, r, g, b);
            SolidColorBrush brush = new SolidColorBrush(color);
            return brush;
        }

        /// <summary>
        /// 数値の桁数オーバーチェック
        /// </summary>
        public static bool IsDigitOver(decimal? decVal)
        {
            // A missing value is never over the limit.
            if (!decVal.HasValue)
            {
                return false;
            }
            // The sign is removed so that a minus does not count as a digit.
            decVal = Math.Abs(decVal.Value);
            // decimal.ToString keeps the scale, so 1.50m is counted as two fraction digits, not
            // one.
            string[] vals = decVal.ToString().Split(new string[] { "." }, StringSplitOptions.None);
            int seisuKeta = 5;
            int shosuKeta = 0;
            // For every option except teldalix, the integer part is not checked and the fraction
            // limit is 4; 12.34567 has 5 fraction digits and is over.
            if (((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.teldalix)
            {
                shosuKeta = SHOSU_KETA_MAX_VALUE;
            }
            else
            {
                // teldalix only: more than 5 integer digits is over, so 123456 gives true before
                // the fraction is examined.
                if (vals[0].Length > seisuKeta)
                {
                    return true;
                }
                // teldalix fraction limit: 1.234 is over, 1.23 is not.
                shosuKeta = 2;
            }
            if (vals.Length > 1)
            {
                // Without a point in the text there is no fraction, so the result is false.
                return vals[1].Length > shosuKeta;
            }
            return false;
        }

        /// <summary>
        /// 金額の桁数オーバーチェック
        /// </summary>
        public static bool IsKingakuDigitOver(decimal? decVal)
        {
            // A missing amount is never over.
            if (!decVal.HasValue)
            {
                return false;
            }
            // No Math.Abs here, so a minus sign counts as a character: -1234567890 has 11
            // characters before the point and is over, while 1234567890 has 10 and is not.
            string[] vals = decVal.ToString().Split(new string[] { "." }, StringSplitOptions.None);
            // The limit is 10 characters in the integer part for every option code.
            if (vals[0].Length > 10)
            {
                // Shows a modal warning itself before returning true, so callers need not show
                // another.
                MessageBox.Show(string.Format(Resource.Message.EE010_014, "金額", 5), Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Hand);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 単価の桁数オーバーチェック
        /// </summary>
        public static bool IsTankaDigitOver(decimal? decVal)
        {
            // A missing price is never over.
            if (!decVal.HasValue)
            {
                return false;
            }
            // The sign is dropped before counting, unlike IsKingakuDigitOver.
            decVal = Math.Abs(decVal.Value);
            string[] vals = decVal.ToString().Split(new string[] { "." }, StringSplitOptions.None);
            int seisuKeta = DEC_MAX_VALUE.ToString().Length;
            // teldalix only: more than 10 integer digits is over. Other options have no integer
            // check here.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.teldalix)
            {
                seisuKeta = 10;
                if (vals[0].Length > seisuKeta)
                {
                    return true;
                }
            }
            if (vals.Length > 1)
            {
                // Any fraction text counts as over, even zeros kept by the scale: 100.0m leaves
                // "0" after the point and returns true, while 100m returns false.
                return vals[1].Length > 0;
            }
            return false;
        }

        /// <summary>
        /// 計算式文字列のチェック
        /// </summary>
        public static bool CheckCalcString(string str)
        {
            // Allows only digits, ',', spaces, '+', '-', '=', '*', '.', '/', '^' and parentheses.
            // Two of '*', '.', '/', '^' may not follow each other without a digit between them,
            // and the parentheses must balance. "(1+2)*3" passes, "2**3" fails, and an empty
            // string passes; a null string throws NullReferenceException.
            bool isOperator = false;
            int kakkoCount = 0;
            foreach (char c in str)
            {
                switch (c)
                {
                    // These characters are allowed anywhere and leave the operator flag as it was,
                    // so "2* *3" still fails.
                    case ' ':
                    case '+':
                    case '-':
                    case '=':
                        break;
                    case ',':
                    // A digit or comma ends an operator run, so the next operator is allowed.
                    case '0':
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                    case '7':
                    case '8':
                    case '9':
                        isOperator = false;
                        break;
                    case '*':
                    case '.':
                    case '/':
                    case '^':
                        if (isOperator)
                        {
                            return false;
                        }
                        isOperator = true;
                        break;
                    // Parentheses do not reset the flag, so "2*(*3)" fails on the second '*'.
                    case '(':
                        kakkoCount++;
                        break;
                    case ')':
                        kakkoCount--;
                        // A ')' before its '(' fails at once: ")(" is rejected even though its
                        // counts match.
                        if (kakkoCount < 0)
                        {
                            return false;
                        }
                        break;
                    // Any other character, letters included, fails.
                    default:
                        return false;
                }
            }
            // Unclosed parentheses fail; a trailing operator such as "3*" still passes in this
            // version.
            return kakkoCount == 0;
        }

        /// <summary>
        /// 計算式文字列のチェック（先頭・末尾の演算子も不可）
        /// </summary>
        public static bool CheckCalcStringWithNum(string str)
        {
            // Same rules as CheckCalcString, plus two more: the string may not start with '*',
            // '.', '/' or '^', and may not end with one of them without a digit after it.
            bool isOperator = false;
            int kakkoCount = 0;
            for (int i = 0; i < str.Length; i++)
            {
                switch (str[i])
                {
                    case ' ':
                    case '+':
                    case '-':
                    case '=':
                        break;
                    case ',':
                    case '0':
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                    case '7':
                    case '8':
                    case '9':
                        isOperator = false;
                        break;
                    case '*':
                    case '.':
                    case '/':
                    case '^':
                        if (isOperator)
                        {
                            return false;
                        }
                        // Only index 0 is rejected. A leading space or '+' before the operator, as
                        // in " *3", is accepted.
                        if (i == 0)
                        {
                            return false;
                        }
                        isOperator = true;
                        break;
                    case '(':
                        kakkoCount++;
                        break;
                    case ')':
                        kakkoCount--;
                        if (kakkoCount < 0)
                        {
                            return false;
                        }
                        break;
                    default:
                        return false;
                }
            }
            // The balance check comes first, so "(3" fails here before the trailing-operator
            // check.
            if (kakkoCount != 0)
            {
                return false;
            }
            // A flag still set means the last '*', '.', '/' or '^' had no digit after it: "3*",
            // "3* " and "(3*)" fail, while "3*2" passes. An empty string passes.
            if (isOperator)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// カスタム画面表示状態を作成
        /// </summary>
        public static CustomReserve MakeCustomReserve(object obj, string name)
        {
            // The fields start null; only the branch matching obj's type and the property name
            // fills them.
            decimal? val = null;
            int? degit = null;
            string keisan = null;
            int? kubun = null;

            // The type decides which detail rows are read. An object that is neither view-model
            // type leaves every field null.
            if (obj is VmCustomInputUchiwake)
            {
                VmCustomInputUchiwake vmUchi = obj as VmCustomInputUchiwake;
                // Names are compared through CommonUtility.GetPropertyName, so the value property
                // and its formula property, such as Tanka and TankaKeisanshiki, select the same
                // four fields.
                if (name == CommonUtility.GetPropertyName(() => vmUchi.Tanka) || name == CommonUtility.GetPropertyName(() => vmUchi.TankaKeisanshiki))
                {
                    val = vmUchi.UchiwakeDetail.UCHIWAKE_TN;
                    degit = vmUchi.UchiwakeDetail.UCHIWAKE_TN_SHOSU_KETA;
                    keisan = vmUchi.UchiwakeDetail.UCHIWAKE_TN_KEISANSHIKI;
                    // For a price the kind comes from the amount breakdown
                    // (UCHIWAKE_KIN_UCHI_KBN).
                    kubun = vmUchi.UchiwakeDetail.UCHIWAKE_KIN_UCHI_KBN;
                }
                else if (name == CommonUtility.GetPropertyName(() => vmUchi.Suryo) || name == CommonUtility.GetPropertyName(() => vmUchi.SuryoKeisanshiki))
                {
                    val = vmUchi.UchiwakeDetail.UCHIWAKE_SU;
                    degit = vmUchi.UchiwakeDetail.UCHIWAKE_SU_SHOSU_KETA;
                    keisan = vmUchi.UchiwakeDetail.UCHIWAKE_SU_KEISANSHIKI;
                    // For a quantity the kind comes from the quantity breakdown instead.
                    kubun = vmUchi.UchiwakeDetail.UCHIWAKE_SU_UCHI_KBN;
                }
            }
            else if (obj is VmCustomInputMeisai)
            {
                VmCustomInputMeisai vmMei = obj as VmCustomInputMeisai;
                if (name == CommonUtility.GetPropertyName(() => vmMei.Tanka) || name == CommonUtility.GetPropertyName(() => vmMei.TankaKeisanshiki))
                {
                    val = vmMei.MeisaiDetail.MEISAI_TN;
                    degit = vmMei.MeisaiDetail.MEISAI_TN_SHOSU_KETA;
                    keisan = vmMei.MeisaiDetail.MEISAI_TN_KEISANSHIKI;
                    // Meisai price kind from MEISAI_KIN_UCHI_KBN.
                    kubun = vmMei.MeisaiDetail.MEISAI_KIN_UCHI_KBN;
                }
                else if (name == CommonUtility.GetPropertyName(() => vmMei.Suryo) || name == CommonUtility.GetPropertyName(() => vmMei.SuryoKeisanshiki))
                {
                    val = vmMei.MeisaiDetail.MEISAI_SU;
                    degit = vmMei.MeisaiDetail.MEISAI_SU_SHOSU_KETA;
                    keisan = vmMei.MeisaiDetail.MEISAI_SU_KEISANSHIKI;
                    // Meisai quantity kind from MEISAI_SU_UCHI_KBN.
                    kubun = vmMei.MeisaiDetail.MEISAI_SU_UCHI_KBN;
                }
                else if (name == CommonUtility.GetPropertyName(() => vmMei.SekeiSuryo) || name == CommonUtility.GetPropertyName(() => vmMei.SekeiSuryoKeisanshiki))
                {
                    // SekeiSuryo reads MeisaiInf rather than MeisaiDetail and leaves Kubun null.
                    val = vmMei.MeisaiInf.SEKEI_SU;
                    degit = vmMei.MeisaiInf.SEKEI_SU_SHOSU_KETA;
                    keisan = vmMei.MeisaiInf.SEKEI_SU_KEISANSHIKI;
                }
                else if (name == CommonUtility.GetPropertyName(() => vmMei.BunboTaniSu))
                {
                    // BunboTaniSu has no formula, so Keisan stays null; its digit count comes from
                    // BESHI_BUNBO_SHOSU.
                    val = vmMei.MeisaiDetail.BESHI_BUNBO_TANI_SU;
                    degit = vmMei.MeisaiDetail.BESHI_BUNBO_SHOSU;
                }
                else if (name == CommonUtility.GetPropertyName(() => vmMei.KijunTanka) || name == CommonUtility.GetPropertyName(() => vmMei.KijunTankaKeisanshiki))
                {
                    // KijunTanka takes its value from SATEI_TN and its formula from
                    // MeisaiInf.KIJUNTANKA_KEISANSHIKI. Degit and Kubun stay null.
                    val = vmMei.MeisaiDetail.SATEI_TN;
                    keisan = vmMei.MeisaiInf.KIJUNTANKA_KEISANSHIKI;
                }
                else if (name == CommonUtility.GetPropertyName(() => vmMei.Teika) || name == CommonUtility.GetPropertyName(() => vmMei.TeikaKeisanshiki))
                {
                    // Teika has a value and a formula only; Degit and Kubun stay null.
                    val = vmMei.MeisaiInf.TEIKA_KG;
                    keisan = vmMei.MeisaiInf.TEIKA_KEISANSHIKI;
                }
                else if (name == CommonUtility.GetPropertyName(() => vmMei.Bugakari) || name == CommonUtility.GetPropertyName(() => vmMei.BugakariKeisanshiki))
                {
                    // Bugakari likewise fills only the value and the formula.
                    val = vmMei.MeisaiDetail.BUGAKARI;
                    keisan = vmMei.MeisaiDetail.BUGAKARI_KEISANSHIKI;
                }
            }

            // An unmatched name still gives a reserve that holds obj and name with every value
            // field null.
            return new CustomReserve()
            {
                CustomInput = obj,
                Name = name,
                Val = val,
                Degit = degit,
                Keisan = keisan,
                Kubun = kubun
            };
        }

        /// <summary>
        /// 改行で分割
        /// </summary>
        public static string[] SplitByCrlf(string val)
        {
            // The result is assigned in both branches, so the method never returns null.
            string[] vals = null;
            if (!string.IsNullOrEmpty(val))
            {
                // CRLF is folded to LF first so both line endings split alike; a lone CR stays
                // inside its piece. "a\r\nb\nc" gives a, b, c, and "a\n" gives "a" followed by an
                // empty string.
                string replaced = val.Replace(CRLF, LF);
                vals = replaced.Split(new string[] { LF }, StringSplitOptions.None);
            }
            else
            {
                // Null or empty input gives a one-element array whose element is null, never an
                // empty array.
                vals = new string[1];
            }
            return vals;
        }
        #endregion

        #region 並列コピー
        /// <summary>
        /// 内訳内訳を並列でディープコピー
        /// </summary>
        public static IEnumerable<UdtIOUchiwakeDetail> CopyUchiwakeDetailByTask(IEnumerable<UdtIOUchiwakeDetail> lstDetail)
        {
            // Splits the list into blocks of PARALELL_COPY_RANGE_INDEX rows, deep-copies each
            // block on its own task, and joins the copies in block order.
            List<UdtIOUchiwakeDetail> result = new List<UdtIOUchiwakeDetail>();
            // Count() enumerates a non-collection source once more before the tasks run.
            int count = lstDetail.Count();
            List<int> rangeList = new List<int>();
            int rowIdx = 0;
            // The do-while always adds at least one bound. A count of 0 gives the single empty
            // block [0,1000), and a count of 2500 gives bounds 1000, 2000 and 3000, the last block
            // holding rows 2000 to 2499.
            do
            {
                rowIdx += PARALELL_COPY_RANGE_INDEX;
                rangeList.Add(rowIdx);
            } while (rowIdx < count);

            List<Task<IEnumerable<UdtIOUchiwakeDetail>>> taskList = new List<Task<IEnumerable<UdtIOUchiwakeDetail>>>();
            foreach (int maxIdx in rangeList)
            {
                // Copied into a loop variable so that each lambda keeps its own bound.
                int idx = maxIdx;
                // Tasks are created unstarted and started below. Each task enumerates the whole
                // source, so the source must allow concurrent reads, and a lazy query is evaluated
                // once per task.
                taskList.Add(new Task<IEnumerable<UdtIOUchiwakeDetail>>(() => copyUchiwakeDetail(lstDetail, idx - PARALELL_COPY_RANGE_INDEX, idx)));
            }
            // An array so that WaitAll and the result loop see the same task order.
            Task<IEnumerable<UdtIOUchiwakeDetail>>[] tasks = taskList.ToArray();
            foreach (Task<IEnumerable<UdtIOUchiwakeDetail>> task in tasks)
            {
                // Started on the default scheduler, so blocks may run in any order.
                task.Start();
            }
            // Blocks the calling thread until every block is done; a failed copy surfaces as
            // AggregateException.
            Task.WaitAll(tasks);
            foreach (Task<IEnumerable<UdtIOUchiwakeDetail>> task in tasks)
            {
                // Results are appended in block order, so the output keeps the source order.
                result.AddRange(task.Result);
            }
            return result;
        }

        private static IEnumerable<UdtIOUchiwakeDetail> copyUchiwakeDetail(IEnumerable<UdtIOUchiwakeDetail> lstDetail, int minIdx, int maxIdx)
        {
            // Keeps indices in [minIdx, maxIdx); ToArray materialises the slice before the deep
            // copy.
            IEnumerable<UdtIOUchiwakeDetail> targets = lstDetail.Select((item, index) => new { Index = index, Value = item })
                                                                .Where(x => x.Index >= minIdx && x.Index < maxIdx)
                                                                .Select(x => x.Value)
                                                                .ToArray();
            // The slice is deep-copied as one collection, so the copies share no references with
            // the source rows.
            return CommonUtility.DeepCopy<IEnumerable<UdtIOUchiwakeDetail>>(targets);
        }

        /// <summary>
        /// 内訳摘要を並列でディープコピー
        /// </summary>
        public static IEnumerable<UdtIOUchiwakeTekiyo> CopyUchiwakeTekiyoByTask(IEnumerable<UdtIOUchiwakeTekiyo> lstTekiyo)
        {
            // Same block scheme as CopyUchiwakeDetailByTask, for uchiwake summary rows.
            List<UdtIOUchiwakeTekiyo> result = new List<UdtIOUchiwakeTekiyo>();
            int count = lstTekiyo.Count();
            List<int> rangeList = new List<int>();
            int rowIdx = 0;
            // Adds at least one block bound even when the list is empty.
            do
            {
                rowIdx += PARALELL_COPY_RANGE_INDEX;
                rangeList.Add(rowIdx);
            } while (rowIdx < count);

            List<Task<IEnumerable<UdtIOUchiwakeTekiyo>>> taskList = new List<Task<IEnumerable<UdtIOUchiwakeTekiyo>>>();
            foreach (int maxIdx in rangeList)
            {
                int idx = maxIdx;
                // Each task filters the whole source down to its own block.
                taskList.Add(new Task<IEnumerable<UdtIOUchiwakeTekiyo>>(() => copyUchiwakeTekiyo(lstTekiyo, idx - PARALELL_COPY_RANGE_INDEX, idx)));
            }
            Task<IEnumerable<UdtIOUchiwakeTekiyo>>[] tasks = taskList.ToArray();
            foreach (Task<IEnumerable<UdtIOUchiwakeTekiyo>> task in tasks)
            {
                task.Start();
            }
            // Blocks the caller; a failure rethrows as AggregateException.
            Task.WaitAll(tasks);
            foreach (Task<IEnumerable<UdtIOUchiwakeTekiyo>> task in tasks)
            {
                // Appended in block order, which preserves the source order.
                result.AddRange(task.Result);
            }
            return result;
        }

        private static IEnumerable<UdtIOUchiwakeTekiyo> copyUchiwakeTekiyo(IEnumerable<UdtIOUchiwakeTekiyo> lstTekiyo, int minIdx, int maxIdx)
        {
            // Keeps indices in [minIdx, maxIdx) and materialises them before copying.
            IEnumerable<UdtIOUchiwakeTekiyo> targets = lstTekiyo.Select((item, index) => new { Index = index, Value = item })
                                                                .Where(x => x.Index >= minIdx && x.Index < maxIdx)
                                                                .Select(x => x.Value)
                                                                .ToArray();
            // Deep copy of the block as one collection.
            return CommonUtility.DeepCopy<IEnumerable<UdtIOUchiwakeTekiyo>>(targets);
        }

        /// <summary>
        /// 明細内訳を並列でディープコピー
        /// </summary>
        public static IEnumerable<UdtIOMeisaiDetail> CopyMeisaiDetailByTask(IEnumerable<UdtIOMeisaiDetail> lstDetail)
        {
            // Same block scheme for meisai detail rows.
            List<UdtIOMeisaiDetail> result = new List<UdtIOMeisaiDetail>();
            int count = lstDetail.Count();
            List<int> rangeList = new List<int>();
            int rowIdx = 0;
            // Adds at least one block bound; 1001 rows give bounds 1000 and 2000.
            do
            {
                rowIdx += PARALELL_COPY_RANGE_INDEX;
                rangeList.Add(rowIdx);
            } while (rowIdx < count);

            List<Task<IEnumerable<UdtIOMeisaiDetail>>> taskList = new List<Task<IEnumerable<UdtIOMeisaiDetail>>>();
            foreach (int maxIdx in rangeList)
            {
                int idx = maxIdx;
                // One task per 1000-row block, each filtering the whole source.
                taskList.Add(new Task<IEnumerable<UdtIOMeisaiDetail>>(() => copyMeisaiDetail(lstDetail, idx - PARALELL_COPY_RANGE_INDEX, idx)));
            }
            Task<IEnumerable<UdtIOMeisaiDetail>>[] tasks = taskList.ToArray();
            foreach (Task<IEnumerable<UdtIOMeisaiDetail>> task in tasks)
            {
                task.Start();
            }
            // Blocks the caller until every block has been copied.
            Task.WaitAll(tasks);
            foreach (Task<IEnumerable<UdtIOMeisaiDetail>> task in tasks)
            {
                // Output order matches the source order.
                result.AddRange(task.Result);
            }
            return result;
        }

        private static IEnumerable<UdtIOMeisaiDetail> copyMeisaiDetail(IEnumerable<UdtIOMeisaiDetail> lstDetail, int minIdx, int maxIdx)
        {
            // Keeps indices in [minIdx, maxIdx) before the copy.
            IEnumerable<UdtIOMeisaiDetail> targets = lstDetail.Select((item, index) => new { Index = index, Value = item })
                                                              .Where(x => x.Index >= minIdx && x.Index < maxIdx)
                                                              .Select(x => x.Value)
                                                              .ToArray();
            // Deep copy of the block.
            return CommonUtility.DeepCopy<IEnumerable<UdtIOMeisaiDetail>>(targets);
        }

        /// <summary>
        /// 明細摘要を並列でディープコピー
        /// </summary>
        public static IEnumerable<UdtIOMeisaiTekiyo> CopyMeisaiTekiyoByTask(IEnumerable<UdtIOMeisaiTekiyo> lstTekiyo)
        {
            // Same block scheme for meisai summary rows.
            List<UdtIOMeisaiTekiyo> result = new List<UdtIOMeisaiTekiyo>();
            int count = lstTekiyo.Count();
            List<int> rangeList = new List<int>();
            int rowIdx = 0;
            // Adds at least one block bound even for an empty list.
            do
            {
                rowIdx += PARALELL_COPY_RANGE_INDEX;
                rangeList.Add(rowIdx);
            } while (rowIdx < count);

            List<Task<IEnumerable<UdtIOMeisaiTekiyo>>> taskList = new List<Task<IEnumerable<UdtIOMeisaiTekiyo>>>();
            foreach (int maxIdx in rangeList)
            {
                int idx = maxIdx;
                // One task per block; each task enumerates the whole source.
                taskList.Add(new Task<IEnumerable<UdtIOMeisaiTekiyo>>(() => copyMeisaiTekiyo(lstTekiyo, idx - PARALELL_COPY_RANGE_INDEX, idx)));
            }
            Task<IEnumerable<UdtIOMeisaiTekiyo>>[] tasks = taskList.ToArray();
            foreach (Task<IEnumerable<UdtIOMeisaiTekiyo>> task in tasks)
            {
                task.Start();
            }
            // Blocks the caller; failures rethrow as AggregateException.
            Task.WaitAll(tasks);
            foreach (Task<IEnumerable<UdtIOMeisaiTekiyo>> task in tasks)
            {
                // Blocks are joined in order.
                result.AddRange(task.Result);
            }
            return result;
        }

        private static IEnumerable<UdtIOMeisaiTekiyo> copyMeisaiTekiyo(IEnumerable<UdtIOMeisaiTekiyo> lstTekiyo, int minIdx, int maxIdx)
        {
            // Keeps indices in [minIdx, maxIdx) before the copy.
            IEnumerable<UdtIOMeisaiTekiyo> targets = lstTekiyo.Select((item, index) => new { Index = index, Value = item })
                                                              .Where(x => x.Index >= minIdx && x.Index < maxIdx)
                                                              .Select(x => x.Value)
                                                              .ToArray();
            // Deep copy of the block.
            return CommonUtility.DeepCopy<IEnumerable<UdtIOMeisaiTekiyo>>(targets);
        }
        #endregion

        #region 見積画面初期化
        /// <summary>
        /// 見積入力画面を作成
        /// </summary>
        public static async Task<E010_010_InputMitsumori> CreateInputMitsumoriAsync(Window oyaWin, int readOnlyFlg = 0)
        {
            // Assigned inside the dispatcher call below; it remains null only when that call does
            // not run.
            E010_010_InputMitsumori win = null;
            // An empty object filled by setMitsumoriInitDataAsync; the window receives it only
            // after both tasks finish.
            WsMitsumoriInitializeInf wsInf = new WsMitsumoriInitializeInf();

            // The data fetch and the window construction run at the same time.
            Task<bool>[] tasks = new Task<bool>[2];
            tasks[0] = setMitsumoriInitDataAsync(wsInf);
            tasks[1] = Task.Run(() =>
            {
                // The window must be constructed on oyaWin's dispatcher thread, so this
                // pool-thread task hands the construction to it with Invoke and waits for it.
                oyaWin.Dispatcher.Invoke<E010_010_InputMitsumori>(() => win = new E010_010_InputMitsumori());
                return true;
            });

            // WhenAll rethrows if either task faulted, for example on a service error.
            bool[] results = await Task.WhenAll(tasks);
            // Only the data task can return false. When it does, the window built in the meantime
            // is dropped and null is returned.
            if (results.Contains(false))
            {
                return null;
            }

            // The read-only flag is set after loading, because the fetched data does not include
            // it.
            wsInf.ReadOnlyFlg = readOnlyFlg;
            // The window receives its data only here, after construction.
            win.MitsumoriInitData = wsInf;
            return win;
        }

        private static async Task<bool> setMitsumoriInitDataAsync(WsMitsumoriInitializeInf wsInf)
        {
            // Null on a failed service call; CheckMitsumoriInitData rejects that and reports
            // false.
            WsMitsumoriInitializeInf initInf = await GetMitsumoriInitDataAsync();
            if (!CheckMitsumoriInitData(initInf))
            {
                return false;
            }
            // Copies only the listed members into the caller's object; other members of wsInf keep
            // their defaults.
            wsInf.BUKEN_NO = initInf.BUKEN_NO;
            wsInf.ChotatsuBunruiList = initInf.ChotatsuBunruiList;
            wsInf.ColumnPattern = initInf.ColumnPattern;
            wsInf.ColumnPatternDetail = initInf.ColumnPatternDetail;
            wsInf.ColumnPatternHeader = initInf.ColumnPatternHeader;
            wsInf.HanyoNameList = initInf.HanyoNameList;
            wsInf.HanyoSuchiList = initInf.HanyoSuchiList;
            wsInf.KeisanPatternList = initInf.KeisanPatternList;
            wsInf.MeishoBunruiList = initInf.MeishoBunruiList;
            wsInf.KosuShubetsuList = initInf.KosuShubetsuList;
            wsInf.IsColumnPatternDetailAllLoaded = initInf.IsColumnPatternDetailAllLoaded;
            return true;
        }

        private static IEnumerable<UdtHanyoNamePrm> CreateHanyoNamePrm()
        {
            // Category numbers of the general-name lists to fetch. They include 55, 65, 1070,
            // 8350, 8360 and 8700, which the CnvZokuei, CnvKeiKbn and CnvZokuseiKei methods look
            // up.
            IList<UdtHanyoNamePrm> prmList = new List<UdtHanyoNamePrm>();
            prmList.Add(new UdtHanyoNamePrm(1));
            prmList.Add(new UdtHanyoNamePrm(55));
            prmList.Add(new UdtHanyoNamePrm(50));
            prmList.Add(new UdtHanyoNamePrm(65));
            prmList.Add(new UdtHanyoNamePrm(60));
            prmList.Add(new UdtHanyoNamePrm(1070));
            prmList.Add(new UdtHanyoNamePrm(2330));
            prmList.Add(new UdtHanyoNamePrm(780));
            prmList.Add(new UdtHanyoNamePrm(2340));
            prmList.Add(new UdtHanyoNamePrm(790));
            prmList.Add(new UdtHanyoNamePrm(2400));
            prmList.Add(new UdtHanyoNamePrm(760));
            prmList.Add(new UdtHanyoNamePrm(1040));
            prmList.Add(new UdtHanyoNamePrm(4170));
            prmList.Add(new UdtHanyoNamePrm(2410));
            prmList.Add(new UdtHanyoNamePrm(2430));
            prmList.Add(new UdtHanyoNamePrm(500));
            prmList.Add(new UdtHanyoNamePrm(2));
            prmList.Add(new UdtHanyoNamePrm(2420));
            prmList.Add(new UdtHanyoNamePrm(8220));
            prmList.Add(new UdtHanyoNamePrm(8230));
            prmList.Add(new UdtHanyoNamePrm(1090));
            prmList.Add(new UdtHanyoNamePrm(3));
            prmList.Add(new UdtHanyoNamePrm(8350));
            prmList.Add(new UdtHanyoNamePrm(8360));
            prmList.Add(new UdtHanyoNamePrm(8340));
            prmList.Add(new UdtHanyoNamePrm(90));
            prmList.Add(new UdtHanyoNamePrm(7000));
            prmList.Add(new UdtHanyoNamePrm(8640));
            prmList.Add(new UdtHanyoNamePrm(8810));
            prmList.Add(new UdtHanyoNamePrm(8815));
            prmList.Add(new UdtHanyoNamePrm(8700));
            prmList.Add(new UdtHanyoNamePrm(8760));
            prmList.Add(new UdtHanyoNamePrm(8770));
            // Category 8370 is requested only when the option code is tellador.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador)
            {
                prmList.Add(new UdtHanyoNamePrm(8370));
            }
            return prmList;
        }

        private static IEnumerable<UdtHanyoSuchiPrm> CreateHanyoSuchiPrm()
        {
            // General-value categories 100 and 400.
            IList<UdtHanyoSuchiPrm> prmList = new List<UdtHanyoSuchiPrm>();
            prmList.Add(new UdtHanyoSuchiPrm(100));
            prmList.Add(new UdtHanyoSuchiPrm(400));
            return prmList;
        }

        /// <summary>
        /// 見積画面の初期データを取得
        /// </summary>
        public static async Task<WsMitsumoriInitializeInf> GetMitsumoriInitDataAsync()
        {
            WsMitsumoriInitializePrm prm = new WsMitsumoriInitializePrm();
            // The login id is read from the running App's loginInfo, so the App must be fully
            // initialised.
            prm.LoginId = ((App)Application.Current).loginInfo.userId;
            // Screen id sent with the request, matching the window's class name E010_010.
            prm.GamenId = "E010_010";
            prm.HanyoNamePrm = CreateHanyoNamePrm();
            prm.HanyoSuchiPrm = CreateHanyoSuchiPrm();

            int viewType = 0;
            // SystemType 1 and 0 read different saved settings; any other value leaves viewType at
            // 0.
            switch (((App)Application.Current).SystemType)
            {
                case 1:
                    viewType = Properties.Settings.Default.MITSUMORI_LAST_ESCORT_VIEW_TYPE;
                    break;
                case 0:
                    viewType = Properties.Settings.Default.MITSUMORI_LAST_COMPASS_VIEW_TYPE;
                    break;
            }
            // Saved view types 0, 1 and 2 set SelectKbn; any other value, such as 3, clears it.
            switch (viewType)
            {
                case 0:
                case 1:
                case 2:
                    prm.SelectKbn = true;
                    break;
                default:
                    prm.SelectKbn = false;
                    break;
            }
            // The option code is taken from KengenUtility here, not from App.OptionCode as
            // elsewhere in this class.
            prm.OptionCd = KengenUtility.GetOptionCode();

            EsHttpClient client = EsHttpClient.Instance;
            // The first argument is null; the request posts prm to the service path given.
            HttpResponseMessage response = await client.SendRequestAsync<WsMitsumoriInitializePrm>(null, "E010_Mitsumori.svc/GetMitsumoriInitializeData", prm);
            string status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws ArgumentException when the status text is not a member name. Only
            // SUCCESS continues.
            if ((ServiceStatusConstant.E010_GET_MITSUMORI_INITIALIZE_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MITSUMORI_INITIALIZE_DATA), status)
                != ServiceStatusConstant.E010_GET_MITSUMORI_INITIALIZE_DATA.SUCCESS)
            {
                return null;
            }

            // The response body is deserialised into the initial-data object.
            WsMitsumoriInitializeInf wsInf = ServiceUtility.GetResponseObject<WsMitsumoriInitializeInf>(response);
            // Keeps only column patterns with GAMEN_MODE_KBN 0; an empty result then fails
            // CheckMitsumoriInitData.
            wsInf.ColumnPattern = wsInf.ColumnPattern.Where(x => x.GAMEN_MODE_KBN == 0).ToArray();
            return wsInf;
        }

        /// <summary>
        /// 見積画面の初期データをチェック
        /// </summary>
        public static bool CheckMitsumoriInitData(WsMitsumoriInitializeInf wsInf)
        {
            // A null object is what GetMitsumoriInitDataAsync returns when the service call fails.
            if (wsInf == null)
            {
                return false;
            }
            // All three lists must be non-null, since Count throws on null, and each must be
            // non-empty. HanyoSuchiList and the others are not checked.
            if (wsInf.ColumnPattern.Count() == 0 || wsInf.ColumnPatternDetail.Count() == 0 || wsInf.HanyoNameList.Count() == 0)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region Enum
        /// <summary>
        /// Price, quantity or neither, numbered 0 to 2.
        /// </summary>
        public enum TANKA_SURYO_KBN : int
        {
            /// <summary>単価</summary>
            TANKA = 0,

            /// <summary>数量</summary>
            SURYO = 1,

            /// <summary>該当なし</summary>
            OTHER = 2,

        }

        /// <summary>
        /// UCHIWAKE, KOJI and KAISETSU all have value 0, so Enum.ToString on 0 may return any of
        /// them; compare values, not names. No member has the value 3 or 4.
        /// </summary>
        public enum DATA_KBN : int
        {
            /// <summary>下見積内訳明細書</summary>
            UCHIWAKE = 0,

            /// <summary>下見積明細書</summary>
            MEISAI = 1,

            /// <summary>集計書</summary>
            SHUKEI = 2,

            /// <summary>工事の範囲を選んで数量0の行を消す内訳（E010_010_CompassFunction の DELETE_SURYO_ZERO: 選んだ内訳の番号で E085_010 が消す）</summary>
            KOJI = UCHIWAKE,

            /// <summary>階層を移動できる内訳（E010_010_KaisoIdo: MAX_KAISO_UCHIWAKE まで、内訳のメニュー conMenuCompassU から）</summary>
            KAISETSU = UCHIWAKE,

            /// <summary>表紙摘要</summary>
            HYOSHI_TEKIYOU = 5,

            /// <summary>COMPASS摘要</summary>
            COMPASS_TEKIYOU = 6,

            /// <summary>下見積別紙</summary>
            SHITA_MIT_BSK = 7,

            /// <summary>表紙</summary>
            HYOUSHI = 8,

            /// <summary>本体</summary>
            HEAD_HONTAI = 9,

            /// <summary>入力</summary>
            INPUT = 10,

            /// <summary>なし</summary>
            None = 11,

        }

        /// <summary>
        /// Direction for level moves, with two values.
        /// </summary>
        public enum KAISO_IDO_KBN : int
        {
            /// <summary>上へ</summary>
            UP = 0,

            /// <summary>下へ</summary>
            DOWN = 1,

        }

        /// <summary>
        /// OFF is 3, and BUZAIGYO_SELECT.INSERT uses 4, a value this enum does not define.
        /// </summary>
        public enum BUZAI_UWAGAKI_KBN : int
        {
            /// <summary>自動作成</summary>
            AUTO = 0,

            /// <summary>手動作成</summary>
            MANUAL = 1,

            /// <summary>見積/査定画面表記</summary>
            HIDE = 2,

            /// <summary>自動作成OffON</summary>
            OFF = 3,
        }


        /// <summary>
        /// Paste modes 0 to 10. ROW_UPPER and ROW_BUFFER have no summaries.
        /// </summary>
        public enum PASTE_KBN : int
        {
            /// <summary>貼り付けキャンセル</summary>
            NONE = 0,

            /// <summary>通常貼り付け</summary>
            NORMAL = 1,

            /// <summary>行数貼り付けのみ</summary>
            ROW_ONLY = 2,

            /// <summary>行数減らし貼り付け</summary>
            ROW_MINUS = 3,

            /// <summary>行数繰り返し貼り付け</summary>
            ROW_REPEAT = 4,

            /// <summary>上のセルと同じ場合貼付</summary>
            CELL_UPPER = 5,
            /// <summary>新規行挿入 現在行"前" に挿入</summary>
            ROW_PREVIOUS_INS = 6,
            /// <summary>新規行挿入 現在行に挿入</summary>
            ROW_CURRENT_INS = 7,

            /// <summary>
            /// Value 8, placed between the row-insert modes and CURRENT.
            /// </summary>
            ROW_UPPER = 8,

            /// <summary>
            /// Value 9.
            /// </summary>
            ROW_BUFFER = 9,

            /// <summary>カレント</summary>
            CURRENT = 10,

        }

        /// <summary>
        /// COPY_UMAIN and CUT_UMAIN equal COPY and CUT, so a switch on this enum cannot list both
        /// names. No member has the value 4 or 5.
        /// </summary>
        public enum COPY_KBN : int
        {
            /// <summary>コピーキャンセル</summary>
            NONE = 0,

            /// <summary>コピー(一括複写機能)</summary>
            COPY = 1,

            /// <summary>切り取り　</summary>
            CUT = 2,

            /// <summary>上のセルと同じ場合コピー　</summary>
            UP_CELL_COPY = 3,

            /// <summary>内訳メインコピー</summary>
            COPY_UMAIN = COPY,

            /// <summary>内訳メイン切取り</summary>
            CUT_UMAIN = CUT,

            /// <summary>備考コピー</summary>
            COPY_BIKO = 6,

            /// <summary>備考切取り</summary>
            CUT_BIKO = 7,

            /// <summary>削除</summary>
            DELETE = 8,

        }

        /// <summary>
        /// Three states from NONE to EXECUTE.
        /// </summary>
        public enum EXECUTE_FUNC : int
        {
            /// <summary>実行しない</summary>
            NONE = 0,

            /// <summary>一時表示</summary>
            DISPLAY = 1,

            /// <summary>機能実行</summary>
            EXECUTE = 2,

        }

        /// <summary>
        /// Shares 0 to 2 with ROW_CONTROL_KBN and adds the move values 3 and 4.
        /// </summary>
        public enum CONTROL_KBN : int
        {
            /// <summary>なし</summary>
            NONE = 0,

            /// <summary>行追加</summary>
            INSERT = 1,

            /// <summary>行削除</summary>
            DELETE = 2,

            /// <summary>上へ</summary>
            UP = 3,

            /// <summary>下へ</summary>
            DOWN = 4,

        }

        /// <summary>
        /// Filter or sort.
        /// </summary>
        public enum FILTER_SORT_KBN : int
        {
            /// <summary>絞込み</summary>
            FILTER = 0,

            /// <summary>並び替え</summary>
            SORT = 1,

        }

        /// <summary>
        /// Bulk actions 0 to 8; SORT here is 0, while FILTER_SORT_KBN.SORT is 1.
        /// </summary>
        public enum IKATSU_KBN : int
        {
            /// <summary>並び替え</summary>
            SORT = 0,
            /// <summary>解除</summary>
            CLEAR = 1,
            /// <summary>複写(摘要行以外)</summary>
            COPY = 2,
            /// <summary>複写(確定から)</summary>
            COPY_FROM_KAKUTEI = 3,
            /// <summary>複写予算１(作業)から</summary>
            COPY_FROM_SAGYO1 = 4,
            /// <summary>複写予算２(作業)へ</summary>
            COPY_TO_SAGYO2 = 5,
            /// <summary>仕様の複写</summary>
            COPY_SPC_TO_SPC = 6,
            /// <summary>単位の備考複写</summary>
            COPY_TANI_BIKOU = 7,
            /// <summary>掛率戻し</summary>
            RETURN_KAKERITSU = 8,

        }

        /// <summary>
        /// Tree moves 0 to 11. UP and DOWN have the same numbers as in CONTROL_KBN.
        /// </summary>
        public enum MOVE_TREE : int
        {
            /// <summary>移動しない</summary>
            NONE = 0,

            /// <summary>上位レベル</summary>
            UPPER_NODE = 1,

            /// <summary>下位レベル</summary>
            UNDER_NODE = 2,

            /// <summary>上へ</summary>
            UP = 3,

            /// <summary>下へ</summary>
            DOWN = 4,

            /// <summary>最上部へ</summary>
            TOP = 5,

            /// <summary>ツリー上へ</summary>
            TREE_UP = 6,

            /// <summary>ツリー下へ</summary>
            TREE_DOWN = 7,

            /// <summary>ツリー先頭</summary>
            TREE_TOP = 8,

            /// <summary>階層上へ</summary>
            KAISO_UP = 9,

            /// <summary>階層下へ</summary>
            KAISO_DOWN = 10,

            /// <summary>ツリー削除</summary>
            TREE_DEL = 11,

        }

        /// <summary>
        /// Zero-based: SETEI1 is 0, so the number in the name is one more than the value.
        /// </summary>
        public enum KOMOKU_SETEI : int
        {
            /// <summary>
            /// Value 0.
            /// </summary>
            SETEI1 = 0,
            /// <summary>
            /// Value 1.
            /// </summary>
            SETEI2 = 1,
            /// <summary>
            /// Value 2.
            /// </summary>
            SETEI3 = 2,
            /// <summary>
            /// Value 3.
            /// </summary>
            SETEI4 = 3,
            /// <summary>
            /// Value 4.
            /// </summary>
            SETEI5 = 4,
        }

        /// <summary>
        /// One-click LCA actions 0 to 6.
        /// </summary>
        public enum ONE_CLICK_LCA_FUNC : int
        {
            /// <summary>実行しない</summary>
            NONE = 0,

            /// <summary>出力</summary>
            OUT_PUT = 1,

            /// <summary>コピー</summary>
            COPY = 2,

            /// <summary>貼付</summary>
            PASTE = 3,

            /// <summary>部材クリア</summary>
            CLEAR_BUZAI = 4,

            /// <summary>学習マスタ照合・登録</summary>
            GAKUSHU_MASTER = 5,

            /// <summary>部材詳細</summary>
            BUZAI_DETAIL = 6,
        }

        /// <summary>
        /// Cursor steps 0 to 5, with PREV and NEXT for left and right.
        /// </summary>
        public enum MOVE_KBN : int
        {
            /// <summary>前へ（左へ）</summary>
            PREV = 0,

            /// <summary>次へ（右へ）</summary>
            NEXT = 1,

            /// <summary>下へ</summary>
            DOWN = 2,

            /// <summary>上へ</summary>
            UP = 3,

            /// <summary>Tab遷移</summary>
            TAB = 4,

            /// <summary>Tab遷移逆（Shift+Tab）</summary>
            SHIFT_TAB = 5,
        }

        /// <summary>
        /// Row delete modes 0 to 4.
        /// </summary>
        public enum ROW_DELETE_MODE : int
        {
            /// <summary>行削除なし</summary>
            NONE = 0,

            /// <summary>子行のみ削除</summary>
            CHILD = 1,

            /// <summary>現在行のみ削除</summary>
            CURRENT = 2,

            /// <summary>削除フラグを入れて削除</summary>
            FLAG = 3,

            /// <summary>自動分析：行削除</summary>
            AUTO = 4,
        }

        /// <summary>
        /// Kinds of inserted row, 0 to 2.
        /// </summary>
        public enum ROW_INSERT_KBN : int
        {
            /// <summary>明細</summary>
            MEISAI = 0,

            /// <summary>コメント</summary>
            COMMENT = 1,

            /// <summary>小計</summary>
            KEI = 2,

        }

        /// <summary>
        /// ObjectToCursorKbn parses into this enum; VERTICAL is its null default, while failed
        /// parsing gives HORIZONTAL (0).
        /// </summary>
        public enum MOVE_CURSOR_KBN : int
        {
            /// <summary>横移動</summary>
            HORIZONTAL = 0,

            /// <summary>縦移動</summary>
            VERTICAL = 1,

            /// <summary>数量>単価</summary>
            SURYO_TANKA = 2,

            /// <summary>単価のみ</summary>
            TANKA = 3,

            /// <summary>入力不可単価のみ</summary>
            NON_INPUT_TANKA = 4,

            /// <summary>数量>単価 上部</summary>
            UPPER_SURYO_TANKA = 5,

            /// <summary>数量>単価 下部</summary>
            UNDER_SURYO_TANKA = 6,

            /// <summary>上部分 全体</summary>
            UPPER_ALL = 7,
        }

        /// <summary>
        /// Same values as the first three CONTROL_KBN members.
        /// </summary>
        public enum ROW_CONTROL_KBN : int
        {
            /// <summary>なし</summary>
            NONE = 0,

            /// <summary>行追加</summary>
            INSERT = 1,

            /// <summary>行削除</summary>
            DELETE = 2,

        }

        /// <summary>
        /// Values 0 to 7, with NONE at 0.
        /// </summary>
        public enum KIGO_KBN : int
        {
            /// <summary>
            /// Value 0.
            /// </summary>
            NONE = 0,

            /// <summary>
            /// Values 1 and 2.
            /// </summary>
            ALPHABET_DAI = 1,
            /// <summary>
            /// Value 2.
            /// </summary>
            ALPHABET_SHO = 2,
            /// <summary>
            /// Value 3.
            /// </summary>
            NUMBER_ROMAN = 3,
            /// <summary>
            /// Value 4.
            /// </summary>
            NUMBER_ZENKAKU = 4,
            /// <summary>
            /// Value 5.
            /// </summary>
            NUMBER_HANKAKU = 5,
            /// <summary>
            /// Value 6.
            /// </summary>
            KANA_MOJI = 6,
            /// <summary>
            /// Value 7, the highest.
            /// </summary>
            IROHA_MOJI = 7,
        }

        /// <summary>
        /// Row attribute and total kinds 0 to 25. ZOKUSEI_KEI_KBN, MEISAI_ZOKUSEI_KEI_KBN,
        /// UCHIWAKE_ZOKUSEI_KEI_KBN, ZOKUSEI_KBN and KEI_KBN copy their values from here, so
        /// renumbering a member changes them too. NORMAL equals MEISAI (2) and KOU equals COMMENT_C
        /// (3).
        /// </summary>
        public enum ROW_ZOKUSEI_KBN : int
        {
            /// <summary>なし</summary>
            NONE = 0,

            /// <summary>属性</summary>
            ZOKUSEI = 1,

            /// <summary>明細</summary>
            MEISAI = 2,

            /// <summary>全体摘要</summary>
            COMMENT_C = 3,

            /// <summary>工事区分摘要</summary>
            COMMENT_P = 4,

            /// <summary>小々計</summary>
            SHOSHO_KEI = 5,

            /// <summary>小計</summary>
            SHO_KEI = 6,

            /// <summary>計</summary>
            KEI = 7,

            /// <summary>中計</summary>
            CHU_KEI = 8,

            /// <summary>大計</summary>
            DAI_KEI = 9,

            /// <summary>合計</summary>
            GO_KEI = 10,

            /// <summary>改計</summary>
            KAI_KEI = 11,

            /// <summary>総計</summary>
            SO_KEI = 12,

            /// <summary>参考計</summary>
            SANKO_KEI = 13,

            /// <summary>消費税</summary>
            SHOHIZEI = 14,

            /// <summary>関係切出力OFFTEXT</summary>
            RELATION_OFF = 15,

            /// <summary>改頁用非表示行</summary>
            KAI_PAGE = 16,

            /// <summary>項目番号なし</summary>
            NO_NUMBER = 17,

            /// <summary>大々計5</summary>
            DAIDAI_KEI_5 = 18,

            /// <summary>大々計6</summary>
            DAIDAI_KEI_6 = 19,

            /// <summary>大々計7</summary>
            DAIDAI_KEI_7 = 20,

            /// <summary>大々計8</summary>
            DAIDAI_KEI_8 = 21,

            /// <summary>大々計9</summary>
            DAIDAI_KEI_9 = 22,

            /// <summary>通常行</summary>
            NORMAL = MEISAI,

            /// <summary>項行</summary>
            KOU = COMMENT_C,

            /// <summary>内部計</summary>
            NAIBU_KEI = 23,

            /// <summary>外部計</summary>
            GAIBU_KEI = 24,

            /// <summary>ミニ</summary>
            MINI = 25,

        }

        /// <summary>
        /// Edit commands 0 to 5.
        /// </summary>
        public enum MITSUMORI_EDIT : int
        {
            /// <summary>コピー</summary>
            COPY = 0,

            /// <summary>切り取り</summary>
            CUT = 1,

            /// <summary>ペースト</summary>
            PASTE = 2,

            /// <summary>クリア</summary>
            CLEAR = 3,

            /// <summary>アンドゥ</summary>
            UNDO = 4,

            /// <summary>リドゥ</summary>
            REDO = 5,

        }


        /// <summary>
        /// Four outcomes, from UPDATE (0) to ERROR (3).
        /// </summary>
        public enum UPDATE_RESULT : int
        {
            /// <summary>更新する</summary>
            UPDATE = 0,

            /// <summary>更新しない</summary>
            NO_UPDATE = 1,

            /// <summary>キャンセル</summary>
            CANCEL = 2,

            /// <summary>エラー発生</summary>
            ERROR = 3,

        }

        /// <summary>
        /// Condition-setting actions 0 to 5.
        /// </summary>
        public enum JOKEN_SETEI_FUNC : int
        {

            /// <summary>実行しない</summary>
            NONE = 0,

            /// <summary>仮りシュミレーションの計算</summary>
            SIMULATION = 1,

            /// <summary>割掛け計算</summary>
            WARIKAKE = 2,

            /// <summary>科目別情報計算</summary>
            KAMOKU_WARIKAKE = 3,

            /// <summary>業者別見積計算</summary>
            GYOUSHA_WARIKAKE = 4,

            /// <summary>実行</summary>
            EXECUTE = 5,

        }

        /// <summary>
        /// Shares 0 to 2 with KAMOKUBETSU_FUNC.
        /// </summary>
        public enum GYOUSHABETSU_FUNC : int
        {

            /// <summary>実行しない</summary>
            NONE = 0,

            /// <summary>画面遷移</summary>
            TRANSITION = 1,

            /// <summary>モード変更</summary>
            CHANGE_MODE = 2,

        }

        /// <summary>
        /// Extends the GYOUSHABETSU_FUNC values with two checks, 3 and 4.
        /// </summary>
        public enum KAMOKUBETSU_FUNC : int
        {
            /// <summary>実行しない</summary>
            NONE = 0,

            /// <summary>画面遷移</summary>
            TRANSITION = 1,

            /// <summary>モード変更</summary>
            CHANGE_MODE = 2,

            /// <summary>単価チェック</summary>
            CHECK_TANKA = 3,

            /// <summary>数量チェック</summary>
            CHECK_SURYO = 4,

        }
        /// <summary>
        /// Two values.
        /// </summary>
        public enum KAMOKUBETSU_UPDATE : int
        {
            ///<summary>実行しない</summary>
            NONE = 0,
            ///<summary>内訳単価比率</summary>
            WARIKAKE = 1,
        }

        /// <summary>
        /// Sub-estimate actions 0 to 14.
        /// </summary>
        public enum SHITA_MITSUMORI_FUNC : int
        {

            /// <summary>実行しない</summary>
            NONE = 0,

            /// <summary>業者比較</summary>
            GYOSHA_HIKAKU = 1,

            /// <summary>業者登録</summary>
            GYOSHA_REGIST = 2,

            /// <summary>業者クリア</summary>
            GYOSHA_CLEAR = 3,

            /// <summary>掛率変更</summary>
            RATE_CHANGE = 4,

            /// <summary>採用業者</summary>
            GYOSHA_SAIYO = 5,

            /// <summary>採用業者取消し</summary>
            GYOSHA_SAIYO_CANCEL = 6,

            /// <summary>ファイル取込</summary>
            FILE_INPUT = 7,

            /// <summary>依頼書出力</summary>
            IRAI_OUTPUT = 8,

            /// <summary>比較表出力</summary>
            HIKAKU_OUTPUT = 9,

            /// <summary>掛率編集</summary>
            KAKERITSU_HENSHU = 10,

            /// <summary>下見積サイズ用変更ボタン</summary>
            SPREAD_DEFAULT_WIDTH_SHITAMITSUMORI = 11,

			//業者対象フラグ付与ボタン
            /// <summary>業者対象フラグ</summary>
            GYOSHA_TAISHO = 12,
			//逆引き検索ボタン
            /// <summary>業者検索フラグ</summary>
            GYOSHA_SEARCH = 13,

            /// <summary>リンク見積作成ボタン</summary>
            SATEI_HIKAKU = 14,

        }

        /// <summary>
        /// TSUJOU equals NORMAL (0) and SHITA equals SHITA_MITSUMORI (1), so those names are
        /// interchangeable. SHORI.NONE is also NORMAL.
        /// </summary>
        public enum SHORI_MODE : int
        {

            /// <summary>通常モード</summary>
            NORMAL = 0,

            /// <summary>下見積モード</summary>
            SHITA_MITSUMORI = 1,

            /// <summary>科目別モード</summary>
            KAMOKUBETSU = 2,

            /// <summary>仮りシュミレーション選択モード</summary>
            SIMULATION = 3,

            /// <summary>単価自動更新モード</summary>
            UPDATE_TN_JIDO = 4,

            /// <summary>表紙モード</summary>
            HYOSHI = 5,

            /// <summary>業者別モード</summary>
            GYOUSHABETSU = 6,

            /// <summary>通常モード</summary>
            TSUJOU = NORMAL,

            /// <summary>下見積モード</summary>
            SHITA = SHITA_MITSUMORI,

            /// <summary>特別モード</summary>
            TOKUBETSU = 7,

            /// <summary>内訳モード</summary>
            UCHIWAKE = 8,

            /// <summary>全表示モード</summary>
            SHOW_ALL = 9,

            /// <summary>履歴モード</summary>
            RIREKI = 10,

            /// <summary>集計モード</summary>
            TOTAL = 11,

            /// <summary>単価モード</summary>
            TANKA = 12,

            /// <summary>標準書式モード</summary>
            STANDARD_FORMAT = 13,

            /// <summary>シート別モード</summary>
            SHEETBETSU = 14,

            /// <summary>開くモード</summary>
            OPEN = 15,

            /// <summary>お気に入りモード</summary>
            OKINIIRI = 16,

            /// <summary>基本モード</summary>
            KIHON = 17,

            /// <summary>保管モード</summary>
            HOKAN = 18,

            /// <summary>編集モード</summary>
            Edit = 19,

            /// <summary>部材モード</summary>
            BUZAI = 20,

        }

        /// <summary>
        /// Simulation actions 0 to 11.
        /// </summary>
        public enum SIMILATION_FUNC : int
        {

            /// <summary>実行しない</summary>
            NONE = 0,

            /// <summary>単価</summary>
            TANKA = 1,

            /// <summary>数量</summary>
            SURYO = 2,

            /// <summary>合計金額</summary>
            SOGAKU = 3,

            /// <summary>シミュレーション集約</summary>
            GROUP = 4,

            /// <summary>絞込み単価</summary>
            SHIBORIKOMI_TANKA = 5,

            /// <summary>絞込み数量</summary>
            SHIBORIKOMI_SURYO = 6,

            /// <summary>科目別単価</summary>
            KAMOKU_TANKA = 7,

            /// <summary>科目別総額</summary>
            KAMOKU_SOUGAKU = 8,

            /// <summary>数量チェック</summary>
            CHECK_SURYO = 9,

            /// <summary>表示</summary>
            DISPLAY = 10,

            /// <summary>更新</summary>
            UPDATE = 11,

        }

        /// <summary>
        /// Zero-based, so COMMENT_1 is 0 and COMMENT_3 is 2.
        /// </summary>
        public enum COMMENT_KBN : int
        {
            /// <summary>コメント</summary>
            COMMENT_1 = 0,

            /// <summary>コメント2　下見積内訳明細書コメント</summary>
            COMMENT_2 = 1,

            /// <summary>コメント2　下見積明細コメント</summary>
            COMMENT_3 = 2,

        }

        /// <summary>
        /// 子画面区分
        /// </summary>
        public enum CHILD_KBN : int
        {
            /// <summary>明細書</summary>
            DETAIL = 0,

            /// <summary>アップロード</summary>
            UPLOAD = 1,

            /// <summary>ファイル一覧</summary>
            FILE_LIST = 2,

            /// <summary>印刷設定画面</summary>
            PRINT = 3,

            /// <summary>科目細目</summary>
            KAMOKU_SAIMOKU = 4,

            /// <summary>SL部材選択</summary>
            BUZAI_SELECT = 5,

            /// <summary>汎用リファラ</summary>
            REF_MST = 6,

            /// <summary>部位マスタ</summary>
            MST_BUI = 7,

            /// <summary>材料マスタ</summary>
            MST_ZAIRYO = 8,

            /// <summary>摘要マスタ</summary>
            MST_TEKIYO = 9,

            /// <summary>部分マスタ</summary>
            MST_BUBUN = 10,

            /// <summary>型式マスタ</summary>
            MST_TYPE = 11,

            /// <summary>部屋マスタ</summary>
            MST_HEYA = 12,

            /// <summary>単価マスタ</summary>
            MST_TANKA = 13,

            /// <summary>外部単価マスタ</summary>
            MST_GAIBU_TANKA = 14,

            /// <summary>明細一括処理</summary>
            MEISAI_IKATSU_SHORI = 15,

            /// <summary>物件設定画面</summary>
            BUKEN_SETEI = 16,

            /// <summary>表紙鏡</summary>
            HYOSHI_KAGAMI = 17,

            /// <summary>番号マスタ</summary>
            MST_BANGO = 18,

            /// <summary>単位, 汎用リファラ補助 </summary>
            MST_TANI = 19,

            /// <summary>端数調整,汎用リファラ補助</summary>
            MST_HASU = 20,

            /// <summary>学習マスタ問い合わせ</summary>
            MST_GAKUSHU = 21,

            /// <summary>総括表</summary>
            SOUKATSU_HYO = 22,

            /// <summary>ログイン情報画面</summary>
            LOGIN_INF = 23,

            /// <summary>シミュレーション</summary>
            SIMULATION = 24,

            /// <summary>名前を付けて保存</summary>
            NAME_SAVE = 25,

            /// <summary>協力業者比較（電気）</summary>
            KYORYOKUGAUSHAHIKAKU_DENKI = 26,

            /// <summary>協力業者比較（衛生）</summary>
            KYORYOKUGAUSHAHIKAKU_EISEI = 27,

            /// <summary>協力業者比較（空調）</summary>
            KYORYOKUGAUSHAHIKAKU_KUCHO = 28,

            /// <summary>Excel印刷画面</summary>
            PRINT_EXCEL = 29,
			
            /// <summary>更新済みView再取り込み出力</summary>
            OUTPUT_EXCEL_REUPTAKE = 30,
            
			/// <summary>更新済みView再取り込み入力</summary>
            INPUT_EXCEL_REUPTAKE = 31,

            /// <summary>見積非表示設定</summary>
            MITSUMORI_HIDE_SETING = 32,
			
			/// <summary>文字認識再適用</summary>
			CHARACTER_RECOGNITION_REAPPLICATION = 33,

			/// <summary>マイナスチェック</summary>
			DATA_CHECK = 34,

			/// <summary>科目細目コード集計リファラ汎用出力</summary>
			SHUKEI_GROUP_REF = 35,

			/// <summary>汎用検索</summary>
			HANYO_KENSAKU = 36,

			/// <summary>歩掛</summary>
			SL_MITSUMORI_WARIMODOSHI = 37,

			/// <summary>一括値引き割振</summary>
			IKATSU_NEBIKI = 38,

			/// <summary>労災保険</summary>
			INSERT_ROSAIHOKEN = 39,

			/// <summary>コード集計物件作成</summary>
			CODE_SHUKEI_BUKEN_SAKUSEI = 40,

			/// <summary>ユーザコード１汎用リファラ</summary>
			MST_USER_CD_1 = 41,

			/// <summary>ユーザコード２汎用リファラ</summary>
			MST_USER_CD_2 = 42,

			/// <summary>ユーザコード３汎用リファラ</summary>
			MST_USER_CD_3 = 43,

			/// <summary>ユーザコード４汎用リファラ</summary>
			MST_USER_CD_4 = 44,

			/// <summary>ユーザコード５汎用リファラ</summary>
			MST_USER_CD_5 = 45,

			/// <summary>協力会社リファラ</summary>
			MST_KYOURYOKU_GYOUSHA = 46,

			/// <summary>業者別見積（提出用）出力</summary>
			PRINT_EXCEL_GYOUSHABETSU_TEISHUTSU = 47,

			/// <summary>業者別見積（社内用）出力</summary>
			PRINT_EXCEL_GYOUSHABETSU_SHANAI = 48,

            /// <summary>ワンクリックLCA</summary>
            ONE_CLICK_LCA = 49,

            /// <summary>明細</summary>
            MEISAI = 50,

            /// <summary>内訳</summary>
            UCHIWAKE = 51,

            /// <summary>摘要</summary>
            TEKIYO = 52,

            /// <summary>材料</summary>
            ZAIRYO = 53,

            /// <summary>ファイル一覧</summary>
            FILELIST = FILE_LIST,

            /// <summary>ワンクリックLCA</summary>
            ONECLICK_LCA = ONE_CLICK_LCA,

        }


        /// <summary>
        /// カスタム画面表示状態
        /// </summary>
        public struct CustomReserve
        {
            /// <summary>
            /// The view model passed to MakeCustomReserve, either VmCustomInputUchiwake or
            /// VmCustomInputMeisai.
            /// </summary>
            public object CustomInput;
            /// <summary>
            /// The property name that selected the fields.
            /// </summary>
            public string Name;
            /// <summary>
            /// The value read from the detail or info row; null when nothing matched.
            /// </summary>
            public decimal? Val;
            /// <summary>
            /// Decimal-place count; set only for price, quantity, construction quantity and
            /// BunboTaniSu.
            /// </summary>
            public int? Degit;
            /// <summary>
            /// Formula text; null for BunboTaniSu and for unmatched names.
            /// </summary>
            public string Keisan;
            /// <summary>
            /// Breakdown kind; set only for price and quantity.
            /// </summary>
            public int? Kubun;
        }

        #region 出力データカラム区分
        /// <summary>
        /// Output conversion kinds 0 to 3.
        /// </summary>
        public enum COMPASS_CONVERT : int
        {
            /// <summary>2000バイト</summary>
            CONV_20 = 0,
            /// <summary>3200バイト</summary>
            CONV_32 = 1,
            // 標準2000
            SPACE = 2,

            /// <summary>見積数量</summary>
            MITSU_SURYO = 3,

        }
        #endregion

        #region COMPASS 一括作成用区分
        /// <summary>
        /// Compass batch functions 0 to 16.
        /// </summary>
        public enum COMPASS_FUNCTION : int
        {
            /// <summary>明細加重平均単価</summary>
            MEISAI_ADD_UP = 0,
            /// <summary>コメントP欄消去区分</summary>
            DELETE_COMMENT_P = 1,
            /// <summary>数値カンマ消去区分</summary>
            DELETE_COMMA = 2,
            /// <summary>小数点以下消去区分</summary>
            DELETE_SHOSU_ZERO = 3,
            /// <summary>数量消去区分</summary>
            DELETE_SURYO_ZERO = 4,
            /// <summary>割掛け区分</summary>
            WARIKAKE = 5,
            /// <summary>単価自動更新区分</summary>
            UPDATE_TANKA_JIDO = 6,
            /// <summary>表紙区分</summary>
            HYOSHI = 7,
            /// <summary>単価登録区分</summary>
            REGIST_TANKA = 8,
            /// <summary>端数調整区分</summary>
            HASU_CHOSEI = 9,
            /// <summary>原価積算区分</summary>
            GENKAISO_CAL = 10,
            /// <summary>物件比較区分</summary>
            BUKEN_HIKAKU = 11,
            /// <summary>内訳区分金額変換区分</summary>
            CHANGE_SHOSU_IKATSU = 12,
            /// <summary>業者別見積無区分</summary>
            CHANGE_GYOUSHABETSU_MITSUMORI = 13,
            /// <summary>記号を表示する</summary>
            UCHIWAKE_KIGO_HYOJI = 14,
            /// <summary>Dataモードチェンジ区分</summary>
            HENSHU_MODE_CHANGE = 15,
            /// <summary>値のゼロチェック</summary>
            ZERO_CHECK = 16,
        }
        #endregion

        #region 文字数
        /// <summary>
        /// The values are the lengths themselves and are not in ascending order: 20, 32, 28, 64.
        /// </summary>
        public enum MOJISU : int
        {
            /// <summary>20文字</summary>
            LENGTH_20 = 20,

            /// <summary>32文字</summary>
            LENGTH_32 = 32,

            /// <summary>28文字</summary>
            LENGTH_28 = 28,

            /// <summary>64文字</summary>
            LENGTH_64 = 64,
        }
        #endregion

        /// <summary>
        /// 表示の移動方向区分
        /// </summary>
        public enum DISP_SAYUJOGE_KBN : int
        {
            /// <summary>左右移動</summary>
            SAYU = 0,

            /// <summary>上下移動</summary>
            JOGE = 1,

        }

        /// <summary>
        /// No explicit values, so TANI is 0 and BIKO is 1.
        /// </summary>
        public enum RENDO : int
        {
            /// <summary>
            /// Implicitly 0.
            /// </summary>
            TANI,
            /// <summary>
            /// Implicitly 1.
            /// </summary>
            BIKO
        }


        /// <summary>
        /// Formula input actions 0 to 4.
        /// </summary>
        public enum FORMULA_INPUT : int
        {
            /// <summary>
            /// Value 0.
            /// </summary>
            SET = 0,
            /// <summary>
            /// Value 1.
            /// </summary>
            CLEAR = 1,

            /// <summary>計算式入力・アクティブセル変更</summary>
            CHANGE = 2,

            /// <summary>計算式入力取出し値固定</summary>
            GET = 3,

            /// <summary>計算式入力・アクティブセル削除</summary>
            DELETE = 4,

        }

        /// <summary>
        /// 見積画面の表示形式。単独・摘要行付・従来(複数行)・2行の4形式は画面ごとに別名で呼ばれるため同じ値を持つ。
        /// </summary>
        public enum VIEW_TYPE : int
        {
            /// <summary>単独表欄付</summary>
            SINGLE = 0,
            /// <summary>摘要行付</summary>
            TEKIYO = 1,
            /// <summary>従来</summary>
            MULTI = 2,
            /// <summary>2行</summary>
            TWO_RECORD = 3,
            /// <summary>単独表欄付</summary>
            INDIVIDUAL_FOR_1RECORD = SINGLE,
            /// <summary>摘要行付</summary>
            INDIVIDUAL_FOR_TEKIYO = TEKIYO,
            /// <summary>従来</summary>
            INDIVIDUAL_FOR_MULTIRECORD = MULTI,
            /// <summary>2行</summary>
            INDIVIDUAL_FOR_2RECORD = TWO_RECORD,
            /// <summary>内訳 単独</summary>
            UCHIWAKE_SINGLE = SINGLE,
            /// <summary>内訳 摘要行付</summary>
            UCHIWAKE_TEKIYO = TEKIYO,
            /// <summary>内訳 従来</summary>
            UCHIWAKE_MULTI = MULTI,
            /// <summary>2行</summary>
            MEISAI_DOUBLE = TWO_RECORD,
            /// <summary>明細 単独</summary>
            MEISAI_SINGLE = SINGLE,
            /// <summary>明細 摘要行付</summary>
            MEISAI_TEKIYO = TEKIYO,
            /// <summary>明細 従来</summary>
            MEISAI_MULTI = MULTI,
            /// <summary>内訳 一行</summary>
            SINGLE_UTIWAKE = 10,
            /// <summary>明細 一行</summary>
            SINGLE_MEISAI = 11,
            /// <summary>内訳 複数行</summary>
            MULTI_UTIWAKE = 12,
            /// <summary>明細 複数行</summary>
            MULTI_MEISAI = 13,
            /// <summary>内訳 複数行摘要</summary>
            MULTI_UTIWAKE_TEKIYO = 14,
            /// <summary>明細 複数行摘要</summary>
            MULTI_MEISAI_TEKIYO = 15,
            /// <summary>単価</summary>
            TANKA = SINGLE,
            /// <summary>摘要名称</summary>
            TEKIYO_NM = TEKIYO,
            /// <summary>内訳説明</summary>
            UCHIWAKE_SETUMEI = TWO_RECORD,
            /// <summary>内訳</summary>
            UCHIWAKE = 19,
            /// <summary>明細</summary>
            MEISAI = 20,
            /// <summary>精算書</summary>
            SEISANSYO = 21,
            /// <summary>内訳明細 上下</summary>
            UCHIWAKE_MEISAI = 22,
            /// <summary>内訳 下段</summary>
            UCHIWAKE_UNDER = 23,
            /// <summary>参照</summary>
            EVMEDOR_KEIRIN_REF = SINGLE,
            /// <summary>複数参照</summary>
            EVMEDOR_MULTI_REF = MULTI,
            /// <summary>特殊 複数項参照</summary>
            TOKUSHU_MULTI_KOU_REF = TWO_RECORD,
            /// <summary>特殊 用項参照</summary>
            TOKUSHU_YOU_KOU_REF = TEKIYO,
            /// <summary>2行 KD3</summary>
            KD3 = MULTI,
            /// <summary>2行 KD4</summary>
            KD4 = TWO_RECORD,
            /// <summary>新規</summary>
            SHINKI_DOSA = 30,
            /// <summary>修正</summary>
            SHUSEI = 31,
            /// <summary>伝票管理</summary>
            DENPYOU_KANRI = 32,
            /// <summary>見積管理</summary>
            MITSUMORI_KANRI = 33,
            /// <summary>チェッカー</summary>
            CHECKER = 36,
        }

        /// <summary>
        /// 見積画面の表示形式 (VIEW_TYPE と同じ値)
        /// </summary>
        public enum MITSUMORI_VIEW_TYPE : int
        {
            /// <summary>単独</summary>
            SINGLE = (int)VIEW_TYPE.SINGLE,
            /// <summary>摘要行付</summary>
            TEKIYO = (int)VIEW_TYPE.TEKIYO,
            /// <summary>従来</summary>
            MULTI = (int)VIEW_TYPE.MULTI,
            /// <summary>2行</summary>
            TWOREC = (int)VIEW_TYPE.TWO_RECORD,
        }

        /// <summary>
        /// 属性・計区分 (行属性区分 ROW_ZOKUSEI_KBN と同じ値)
        /// </summary>
        public enum ZOKUSEI_KEI_KBN : int
        {
            /// <summary>明細</summary>
            MEISAI = (int)ROW_ZOKUSEI_KBN.MEISAI,
            /// <summary>小々計</summary>
            SHO_SHO_KEI = (int)ROW_ZOKUSEI_KBN.SHOSHO_KEI,
            /// <summary>小計</summary>
            SHO_KEI = (int)ROW_ZOKUSEI_KBN.SHO_KEI,
            /// <summary>中計</summary>
            CHU_KEI = (int)ROW_ZOKUSEI_KBN.CHU_KEI,
            /// <summary>大計</summary>
            DAI_KEI = (int)ROW_ZOKUSEI_KBN.DAI_KEI,
            /// <summary>合計</summary>
            GO_KEI = (int)ROW_ZOKUSEI_KBN.GO_KEI,
            /// <summary>改計</summary>
            KAI_KEI = (int)ROW_ZOKUSEI_KBN.KAI_KEI,
            /// <summary>総計</summary>
            SO_KEI = (int)ROW_ZOKUSEI_KBN.SO_KEI,
            /// <summary>参考計</summary>
            SANKO_KEI = (int)ROW_ZOKUSEI_KBN.SANKO_KEI,
            /// <summary>消費税</summary>
            SHOHIZEI = (int)ROW_ZOKUSEI_KBN.SHOHIZEI,
            /// <summary>大々計5</summary>
            DAI_DAI_KEI5 = (int)ROW_ZOKUSEI_KBN.DAIDAI_KEI_5,
            /// <summary>大々計6</summary>
            DAI_DAI_KEI6 = (int)ROW_ZOKUSEI_KBN.DAIDAI_KEI_6,
            /// <summary>大々計7</summary>
            DAI_DAI_KEI7 = (int)ROW_ZOKUSEI_KBN.DAIDAI_KEI_7,
            /// <summary>大々計8</summary>
            DAI_DAI_KEI8 = (int)ROW_ZOKUSEI_KBN.DAIDAI_KEI_8,
            /// <summary>大々計9</summary>
            DAI_DAI_KEI9 = (int)ROW_ZOKUSEI_KBN.DAIDAI_KEI_9,
            /// <summary>内部計</summary>
            NAI_BU_KEI = (int)ROW_ZOKUSEI_KBN.NAIBU_KEI,
            /// <summary>外部計</summary>
            GAI_BU_KEI = (int)ROW_ZOKUSEI_KBN.GAIBU_KEI,
            /// <summary>改計2</summary>
            KAI_KEI2 = 26,
        }

        /// <summary>
        /// 明細 属性・計区分 (ROW_ZOKUSEI_KBN と同じ値)
        /// </summary>
        public enum MEISAI_ZOKUSEI_KEI_KBN : int
        {
            /// <summary>明細</summary>
            MAIN = (int)ROW_ZOKUSEI_KBN.MEISAI,
            /// <summary>小々計</summary>
            SHOSHOKEI = (int)ROW_ZOKUSEI_KBN.SHOSHO_KEI,
            /// <summary>小計</summary>
            SHOKEI = (int)ROW_ZOKUSEI_KBN.SHO_KEI,
            /// <summary>計</summary>
            KEI = (int)ROW_ZOKUSEI_KBN.KEI,
            /// <summary>中計</summary>
            CHUKEI = (int)ROW_ZOKUSEI_KBN.CHU_KEI,
            /// <summary>大計</summary>
            DAIKEI = (int)ROW_ZOKUSEI_KBN.DAI_KEI,
            /// <summary>合計</summary>
            GOKEI = (int)ROW_ZOKUSEI_KBN.GO_KEI,
            /// <summary>改計</summary>
            KAIKEI = (int)ROW_ZOKUSEI_KBN.KAI_KEI,
            /// <summary>総計</summary>
            SOKEI = (int)ROW_ZOKUSEI_KBN.SO_KEI,
            /// <summary>参考計</summary>
            SANKOUKEI = (int)ROW_ZOKUSEI_KBN.SANKO_KEI,
            /// <summary>大々計5</summary>
            DAIDAIKEI5 = (int)ROW_ZOKUSEI_KBN.DAIDAI_KEI_5,
            /// <summary>大々計6</summary>
            DAIDAIKEI6 = (int)ROW_ZOKUSEI_KBN.DAIDAI_KEI_6,
            /// <summary>大々計7</summary>
            DAIDAIKEI7 = (int)ROW_ZOKUSEI_KBN.DAIDAI_KEI_7,
            /// <summary>大々計8</summary>
            DAIDAIKEI8 = (int)ROW_ZOKUSEI_KBN.DAIDAI_KEI_8,
            /// <summary>大々計9</summary>
            DAIDAIKEI9 = (int)ROW_ZOKUSEI_KBN.DAIDAI_KEI_9,
            /// <summary>内部計</summary>
            NAIBUKEI = (int)ROW_ZOKUSEI_KBN.NAIBU_KEI,
            /// <summary>外部計</summary>
            GAIBUKEI = (int)ROW_ZOKUSEI_KBN.GAIBU_KEI,
        }

        /// <summary>
        /// 内訳 属性・計区分 (計行は ROW_ZOKUSEI_KBN、属性は MEISAI_ZOKUSEI_KBN と同じ値)
        /// </summary>
        public enum UCHIWAKE_ZOKUSEI_KEI_KBN : int
        {
            /// <summary>明細</summary>
            MEISAI = (int)ROW_ZOKUSEI_KBN.MEISAI,
            /// <summary>全体摘要</summary>
            COMMENT_C = (int)ROW_ZOKUSEI_KBN.COMMENT_C,
            /// <summary>工事区分摘要</summary>
            COMMENT_P = (int)ROW_ZOKUSEI_KBN.COMMENT_P,
            /// <summary>小々計</summary>
            SHOSHO_KEI = (int)ROW_ZOKUSEI_KBN.SHOSHO_KEI,
            /// <summary>小計</summary>
            SHO_KEI = (int)ROW_ZOKUSEI_KBN.SHO_KEI,
            /// <summary>計</summary>
            KEI = (int)ROW_ZOKUSEI_KBN.KEI,
            /// <summary>中計</summary>
            CHU_KEI = (int)ROW_ZOKUSEI_KBN.CHU_KEI,
            /// <summary>大計</summary>
            DAI_KEI = (int)ROW_ZOKUSEI_KBN.DAI_KEI,
            /// <summary>合計</summary>
            GO_KEI = (int)ROW_ZOKUSEI_KBN.GO_KEI,
            /// <summary>改計</summary>
            KAI_KEI = (int)ROW_ZOKUSEI_KBN.KAI_KEI,
            /// <summary>総計</summary>
            SO_KEI = (int)ROW_ZOKUSEI_KBN.SO_KEI,
            /// <summary>参考計</summary>
            SANKO_KEI = (int)ROW_ZOKUSEI_KBN.SANKO_KEI,
            /// <summary>消費税</summary>
            SHOHIZEI = (int)ROW_ZOKUSEI_KBN.SHOHIZEI,
            /// <summary>大々計5</summary>
            DAIDAI_KEI_5 = (int)ROW_ZOKUSEI_KBN.DAIDAI_KEI_5,
            /// <summary>大々計6</summary>
            DAIDAI_KEI_6 = (int)ROW_ZOKUSEI_KBN.DAIDAI_KEI_6,
            /// <summary>大々計7</summary>
            DAIDAI_KEI_7 = (int)ROW_ZOKUSEI_KBN.DAIDAI_KEI_7,
            /// <summary>大々計8</summary>
            DAIDAI_KEI_8 = (int)ROW_ZOKUSEI_KBN.DAIDAI_KEI_8,
            /// <summary>大々計9</summary>
            DAIDAI_KEI_9 = (int)ROW_ZOKUSEI_KBN.DAIDAI_KEI_9,
            /// <summary>内部計</summary>
            NAIBU_KEI = (int)ROW_ZOKUSEI_KBN.NAIBU_KEI,
            /// <summary>外部計</summary>
            GAIBU_KEI = (int)ROW_ZOKUSEI_KBN.GAIBU_KEI,
            /// <summary>単価</summary>
            TANKA = (int)MEISAI_ZOKUSEI_KBN.TANKA,
            /// <summary>内訳</summary>
            UCHI = (int)MEISAI_ZOKUSEI_KBN.UCHI,
            /// <summary>金額</summary>
            KINGAKU = (int)MEISAI_ZOKUSEI_KBN.KINGAKU,
            /// <summary>諸費</summary>
            SAGYO = (int)MEISAI_ZOKUSEI_KBN.SAGYO,
            /// <summary>営繕工事</summary>
            EIZEN = (int)MEISAI_ZOKUSEI_KBN.EIZEN,
        }

        /// <summary>
        /// 属性区分 (ROW_ZOKUSEI_KBN と同じ値)
        /// </summary>
        public enum ZOKUSEI_KBN : int
        {
            /// <summary>明細</summary>
            MEISAI = (int)ROW_ZOKUSEI_KBN.MEISAI,
            /// <summary>全体摘要</summary>
            COMMENT_C = (int)ROW_ZOKUSEI_KBN.COMMENT_C,
            /// <summary>工事区分摘要</summary>
            COMMENT_P = (int)ROW_ZOKUSEI_KBN.COMMENT_P,
            /// <summary>計</summary>
            KEI = (int)ROW_ZOKUSEI_KBN.KEI,
            /// <summary>参考計</summary>
            SANKO_KEI = (int)ROW_ZOKUSEI_KBN.SANKO_KEI,
            /// <summary>摘要</summary>
            TEKIYO = 27,
        }

        /// <summary>
        /// 計区分 (ROW_ZOKUSEI_KBN と同じ値)
        /// </summary>
        public enum KEI_KBN : int
        {
            /// <summary>小計</summary>
            SHO_KEI = (int)ROW_ZOKUSEI_KBN.SHO_KEI,
            /// <summary>計</summary>
            KEI = (int)ROW_ZOKUSEI_KBN.KEI,
            /// <summary>中計</summary>
            CHU_KEI = (int)ROW_ZOKUSEI_KBN.CHU_KEI,
            /// <summary>大計</summary>
            DAI_KEI = (int)ROW_ZOKUSEI_KBN.DAI_KEI,
            /// <summary>改計</summary>
            KAI_KEI = (int)ROW_ZOKUSEI_KBN.KAI_KEI,
            /// <summary>総計</summary>
            SO_KEI = (int)ROW_ZOKUSEI_KBN.SO_KEI,
            /// <summary>大々計5</summary>
            DAIDAI_KEI_5 = (int)ROW_ZOKUSEI_KBN.DAIDAI_KEI_5,
            /// <summary>大々計6</summary>
            DAIDAI_KEI_6 = (int)ROW_ZOKUSEI_KBN.DAIDAI_KEI_6,
            /// <summary>大々計7</summary>
            DAIDAI_KEI_7 = (int)ROW_ZOKUSEI_KBN.DAIDAI_KEI_7,
            /// <summary>大々計8</summary>
            DAIDAI_KEI_8 = (int)ROW_ZOKUSEI_KBN.DAIDAI_KEI_8,
            /// <summary>大々計9</summary>
            DAIDAI_KEI_9 = (int)ROW_ZOKUSEI_KBN.DAIDAI_KEI_9,
            /// <summary>内部計</summary>
            NAIBUKEI = (int)ROW_ZOKUSEI_KBN.NAIBU_KEI,
            /// <summary>外部計</summary>
            GAIBUKEI = (int)ROW_ZOKUSEI_KBN.GAIBU_KEI,
        }

        /// <summary>
        /// 明細 属性区分
        /// </summary>
        public enum MEISAI_ZOKUSEI_KBN : int
        {
            /// <summary>通常</summary>
            NORMAL = 0,
            /// <summary>単価</summary>
            TANKA = 30,
            /// <summary>内訳</summary>
            UCHI = 31,
            /// <summary>金額</summary>
            KINGAKU = 32,
            /// <summary>諸費</summary>
            SAGYO = 33,
            /// <summary>営繕工事</summary>
            EIZEN = 34,
        }

        /// <summary>
        /// 内訳 属性区分
        /// </summary>
        public enum UCHIWAKE_ZOKUSEI_KBN : int
        {
            /// <summary>通常</summary>
            NORMAL = (int)MEISAI_ZOKUSEI_KBN.NORMAL,
        }

        /// <summary>
        /// 明細 属性 (完成工事・完成品目)
        /// </summary>
        public enum MEISAI_SYZK : int
        {
            /// <summary>完成工事</summary>
            KANSEI_KOJI = 0,
            /// <summary>完成品目</summary>
            KANSEI_HINMEI = 1,
        }

        /// <summary>
        /// 内訳 属性 (MEISAI_SYZK と同じ値)
        /// </summary>
        public enum UCHIWAKE_SYZK : int
        {
            /// <summary>完成工事</summary>
            KANSEI_KOJI = (int)MEISAI_SYZK.KANSEI_KOJI,
            /// <summary>完成品目</summary>
            KANSEI_HINMEI = (int)MEISAI_SYZK.KANSEI_HINMEI,
        }

        /// <summary>
        /// 明細 金額内訳区分
        /// </summary>
        public enum MEISAI_KIN_UCHI_KBN : int
        {
            /// <summary>手入力</summary>
            MANUAL = 0,
            /// <summary>割込</summary>
            WARIIZUMI = 1,
            /// <summary>組合</summary>
            KUMIAI = 2,
            /// <summary>鉱山</summary>
            KOZAN = 3,
            /// <summary>MB</summary>
            MB = 4,
            /// <summary>ネゴ単価</summary>
            NEGOSUTANKA = 5,
        }

        /// <summary>
        /// 内訳 金額内訳区分
        /// </summary>
        public enum UCHIWAKE_KIN_UCHI_KBN : int
        {
            /// <summary>手入力</summary>
            MANUAL = (int)MEISAI_KIN_UCHI_KBN.MANUAL,
            /// <summary>下位</summary>
            KAI = 0,
            /// <summary>下位帯</summary>
            KAI_OBI = 1,
        }

        /// <summary>
        /// 金額内訳の入力区分
        /// </summary>
        public static class INPUT_KIN_UCHI_KBN
        {
            /// <summary>入力なし</summary>
            public const int NOT_INPUT = 0;
            /// <summary>金額内訳入力</summary>
            public const int INPUT_KIN_UCHI = 1;
        }

        /// <summary>
        /// 記載区分
        /// </summary>
        public static class ATT_KBN
        {
            /// <summary>記載</summary>
            public const int KISAI = 0;
            /// <summary>後記載</summary>
            public const int ATO_KISAI = 1;
        }

        /// <summary>
        /// 金額区分
        /// </summary>
        public enum KINGAKU_KUBUN : int
        {
            /// <summary>共通</summary>
            KYOTUU = 0,
            /// <summary>資料</summary>
            SIRYO = 1,
        }

        /// <summary>
        /// 金額内訳割区分
        /// </summary>
        public enum KINGAK_UCHI_WARI_KBN : int
        {
            /// <summary>分室</summary>
            BUNSHITSU = 0,
        }

        /// <summary>
        /// 計算経費区分
        /// </summary>
        public enum KEISANKEIHI_KBN : int
        {
            /// <summary>現場管理費</summary>
            GENBAKANRIHI = 1,
            /// <summary>諸経費</summary>
            SHOKEIHI = 2,
        }

        /// <summary>
        /// 計算経費区分 (継承)
        /// </summary>
        public enum CALC_KEIHI_KBN : int
        {
            /// <summary>継承</summary>
            KEISYOU = 0,
        }

        /// <summary>
        /// 部門元定区分
        /// </summary>
        public enum BumonMotoTeiKbn : int
        {
            /// <summary>定価</summary>
            TEI = 0,
            /// <summary>金額連動</summary>
            KINGAKU_RENDOU = 1,
        }

        /// <summary>
        /// 元定の色キー
        /// </summary>
        public enum MototeiColorKey : int
        {
            /// <summary>元定原価</summary>
            MototeiCost = 0,
            /// <summary>未収原価</summary>
            MishuCost = 1,
        }

        /// <summary>
        /// 見積画面のサイズ
        /// </summary>
        public enum MITSUMORI_SCREEN_TYPE : int
        {
            /// <summary>S</summary>
            S_SIZE = 0,
            /// <summary>M</summary>
            M_SIZE = 1,
            /// <summary>L</summary>
            L_SIZE = 2,
            /// <summary>T</summary>
            T_SIZE = 3,
        }

        /// <summary>
        /// パネル表示形式
        /// </summary>
        public enum PANEL_VIEW_TYPE : int
        {
            /// <summary>内訳明細 上下</summary>
            MIX_VIEW = (int)VIEW_TYPE.UCHIWAKE_MEISAI,
        }

        /// <summary>
        /// 内訳表示リストの位置
        /// </summary>
        public enum UCHIWAKE_LIST_Type : int
        {
            /// <summary>分</summary>
            Bun = 0,
            /// <summary>実</summary>
            Jitsu = 1,
        }

        /// <summary>
        /// 明細処理区分
        /// </summary>
        public enum MEISAI_SHORI_KBN : int
        {
            /// <summary>全データ取得</summary>
            GET_ALL_DATA = 0,
        }

        /// <summary>
        /// 行区切り区分
        /// </summary>
        public enum ROW_DIV_KBN : int
        {
            /// <summary>黒線</summary>
            DIV_BLACK = 0,
        }

        /// <summary>
        /// 素材機器区分
        /// </summary>
        public enum SOZAI_KIKI_KBN : int
        {
            /// <summary>その他</summary>
            ETC = 9,
        }

        /// <summary>
        /// 改種別区分
        /// </summary>
        public enum KAI_SHUBETSU_KBN : int
        {
            /// <summary>通常</summary>
            NORMAL = 0,
        }

        /// <summary>
        /// 単価計算フラグ
        /// </summary>
        public enum TANKA_KEISAN_FLAG : int
        {
            /// <summary>原価工事計</summary>
            GENKA_KOJOKEI = 1,
        }

        /// <summary>
        /// テーブルID
        /// </summary>
        public enum TBL_ID : int
        {
            /// <summary>見積明細 属性計</summary>
            MITSUMORI_MEISAI_ZOKUSEI_KEI = 0,
        }

        /// <summary>
        /// ツリー区分
        /// </summary>
        public enum TREE_KBN : int
        {
            /// <summary>見積</summary>
            EST = 0,
        }

        /// <summary>
        /// 表示区分
        /// </summary>
        public enum VIEW_KBN : int
        {
            /// <summary>明細</summary>
            MEISAI = (int)VIEW_TYPE.MEISAI,
        }

        /// <summary>
        /// 内訳属性
        /// </summary>
        public enum ZOKUSEI : int
        {
            /// <summary>材料</summary>
            ZAIRYO = 0,
        }

        /// <summary>
        /// コピー制御区分
        /// </summary>
        public enum COPY_CONTROL_KBN : int
        {
            /// <summary>なし</summary>
            NONE = 0,
        }

        /// <summary>
        /// 排他モード
        /// </summary>
        public enum HAITA_MODE : int
        {
            /// <summary>なし</summary>
            OFF = 0,
        }

        /// <summary>
        /// 処理区分
        /// </summary>
        public enum SHORI_KBN : int
        {
            /// <summary>興味</summary>
            KYOMI = 0,
            /// <summary>作業1</summary>
            SAGYO1 = 1,
        }

        /// <summary>
        /// プログレスバーの種類
        /// </summary>
        public enum ProgressBarType : int
        {
            /// <summary>汎用</summary>
            Generic = 0,
        }

        /// <summary>
        /// 部材行 選択
        /// </summary>
        public static class BUZAIGYO_SELECT
        {
            /// <summary>自動</summary>
            public const int AUTO = (int)BUZAI_UWAGAKI_KBN.AUTO;
            /// <summary>手動</summary>
            public const int MANUAL = (int)BUZAI_UWAGAKI_KBN.MANUAL;
            /// <summary>非表示</summary>
            public const int HIDE = (int)BUZAI_UWAGAKI_KBN.HIDE;
            /// <summary>挿入</summary>
            public const int INSERT = 4;
        }

        /// <summary>
        /// 部材行 挿入可否
        /// </summary>
        public static class BUZAIGYO_INSERT
        {
            /// <summary>挿入可</summary>
            public const int CAN_INSERT = 0;
            /// <summary>挿入不可</summary>
            public const int CANNOT_INSERT = 1;
        }

        #region 合計金額 (TotalKingaku)
        /// <summary>
        /// 労務単価の下限黒字化の為に使用
        /// </summary>
        public struct TotalKingaku
        {
            /// <summary>
            /// Nullable, unlike Kingaku, so a missing kind can be told apart from kind 0.
            /// </summary>
            public int? MototeiKbn;
            /// <summary>
            /// 業者・希望・経費込み用の定価金額を格納
            /// </summary>
            public decimal Kingaku;
        }


        #endregion

        #region 列名・参照テーブル名・行状態

        /// <summary>
        /// 列名 (DObjMitsumoriColumnInf.ColumnName の値。ITEM_ 定数と同じく項目名そのもの)
        /// </summary>
        public static class ColumnName
        {
            /// <summary>
            /// Values equal the ITEM_ constants of the same name, for example ColumnName.KEI_KBN ==
            /// ITEM_KEI_KBN, so either may be used in comparisons.
            /// </summary>
            public const string KEI_KBN = "KEI_KBN";
            /// <summary>
            /// Equals ITEM_KEI_KBN_NM.
            /// </summary>
            public const string KEI_KBN_NM = "KEI_KBN_NM";
            /// <summary>
            /// Equals ITEM_KIN_HASU_CHOSEI_CD and also W_KIN_HASU_CHOSEI_CD.
            /// </summary>
            public const string KIN_HASU_CHOSEI_CD = "KIN_HASU_CHOSEI_CD";
            /// <summary>
            /// Equals ITEM_MAKER_CD.
            /// </summary>
            public const string MAKER_CD = "MAKER_CD";
            /// <summary>
            /// Equals ITEM_MAKER_MOTO_TEIKA_RT.
            /// </summary>
            public const string MAKER_MOTO_TEIKA_RT = "MAKER_MOTO_TEIKA_RT";
            /// <summary>
            /// Equals ITEM_MAKER_NM.
            /// </summary>
            public const string MAKER_NM = "MAKER_NM";
            /// <summary>
            /// Equals ITEM_MAKER_TEI_TEIKA_RT.
            /// </summary>
            public const string MAKER_TEI_TEIKA_RT = "MAKER_TEI_TEIKA_RT";
            /// <summary>
            /// Equals ITEM_MEISAI_KIN_UCHI_KBN and COL_NAME_MEISAI_KIN_UCHI_KBN.
            /// </summary>
            public const string MEISAI_KIN_UCHI_KBN = "MEISAI_KIN_UCHI_KBN";
            /// <summary>
            /// Equals ITEM_MEISAI_KIN_UCHI_KBN_NM.
            /// </summary>
            public const string MEISAI_KIN_UCHI_KBN_NM = "MEISAI_KIN_UCHI_KBN_NM";
            /// <summary>
            /// Equals ITEM_MEISAI_SHUBETSU_KBN.
            /// </summary>
            public const string MEISAI_SHUBETSU_KBN = "MEISAI_SHUBETSU_KBN";
            /// <summary>
            /// Equals ITEM_MEISAI_SHUBETSU_KBN_NM.
            /// </summary>
            public const string MEISAI_SHUBETSU_KBN_NM = "MEISAI_SHUBETSU_KBN_NM";
            /// <summary>
            /// Equals ITEM_MEISAI_TEKI_RENDO_MOTO_TEI_KBN, which GetWidthKey maps to
            /// W_TEKI_RENDO_MOTO_TEI_KBN.
            /// </summary>
            public const string MEISAI_TEKI_RENDO_MOTO_TEI_KBN = "MEISAI_TEKI_RENDO_MOTO_TEI_KBN";
            /// <summary>
            /// Equals ITEM_MEISAI_ZOKUSEI_KBN.
            /// </summary>
            public const string MEISAI_ZOKUSEI_KBN = "MEISAI_ZOKUSEI_KBN";
            /// <summary>
            /// Equals ITEM_MEISAI_ZOKUSEI_KBN_NM.
            /// </summary>
            public const string MEISAI_ZOKUSEI_KBN_NM = "MEISAI_ZOKUSEI_KBN_NM";
            /// <summary>
            /// Equals ITEM_TEKIYO_KAISHI_KBN.
            /// </summary>
            public const string TEKIYO_KAISHI_KBN = "TEKIYO_KAISHI_KBN";
            /// <summary>
            /// Equals ITEM_UCHIWAKE_KIN_HASU_CHOSEI_CD.
            /// </summary>
            public const string UCHIWAKE_KIN_HASU_CHOSEI_CD = "UCHIWAKE_KIN_HASU_CHOSEI_CD";
            /// <summary>
            /// Equals ITEM_UCHIWAKE_KIN_UCHI_KBN.
            /// </summary>
            public const string UCHIWAKE_KIN_UCHI_KBN = "UCHIWAKE_KIN_UCHI_KBN";
            /// <summary>
            /// Equals ITEM_UCHIWAKE_KIN_UCHI_KBN_NM.
            /// </summary>
            public const string UCHIWAKE_KIN_UCHI_KBN_NM = "UCHIWAKE_KIN_UCHI_KBN_NM";
            /// <summary>
            /// Equals ITEM_UCHIWAKE_SHUBETSU_KBN.
            /// </summary>
            public const string UCHIWAKE_SHUBETSU_KBN = "UCHIWAKE_SHUBETSU_KBN";
            /// <summary>
            /// Equals ITEM_UCHIWAKE_SHUBETSU_KBN_NM.
            /// </summary>
            public const string UCHIWAKE_SHUBETSU_KBN_NM = "UCHIWAKE_SHUBETSU_KBN_NM";
            /// <summary>
            /// Equals ITEM_UCHIWAKE_ZOKUSEI_KBN.
            /// </summary>
            public const string UCHIWAKE_ZOKUSEI_KBN = "UCHIWAKE_ZOKUSEI_KBN";
            /// <summary>
            /// Equals ITEM_UCHIWAKE_ZOKUSEI_KBN_NM.
            /// </summary>
            public const string UCHIWAKE_ZOKUSEI_KBN_NM = "UCHIWAKE_ZOKUSEI_KBN_NM";
        }

        /// <summary>
        /// 参照テーブル名 (DObjMitsumoriColumnInf.RifferTable の値)
        /// </summary>
        public static class table_name
        {
            /// <summary>
            /// Values equal the RIFFER_ constants of the same table, for example
            /// table_name.MST_TANI == RIFFER_MST_TANI.
            /// </summary>
            public const string COLOR_DIALOG = "COLOR_DIALOG";
            /// <summary>
            /// Equals RIFFER_MST_BUI.
            /// </summary>
            public const string MST_BUI = "MST_BUI";
            /// <summary>
            /// Equals RIFFER_MST_CHOTATSU_BUNRUI.
            /// </summary>
            public const string MST_CHOTATSU_BUNRUI = "MST_CHOTATSU_BUNRUI";
            /// <summary>
            /// Equals RIFFER_MST_HANYO_MEISHO.
            /// </summary>
            public const string MST_HANYO_MEISHO = "MST_HANYO_MEISHO";
            /// <summary>
            /// Equals RIFFER_MST_HANYO_SUCHI.
            /// </summary>
            public const string MST_HANYO_SUCHI = "MST_HANYO_SUCHI";
            /// <summary>
            /// Equals RIFFER_MST_HASU_KBN.
            /// </summary>
            public const string MST_HASU_KBN = "MST_HASU_KBN";
            /// <summary>
            /// Equals RIFFER_MST_KAMOKU.
            /// </summary>
            public const string MST_KAMOKU = "MST_KAMOKU";
            /// <summary>
            /// Equals RIFFER_MST_KINGAKU_TAISHOGAI.
            /// </summary>
            public const string MST_KINGAKU_TAISHOGAI = "MST_KINGAKU_TAISHOGAI";
            /// <summary>
            /// Equals RIFFER_MST_KYOURYOKU_GYOUSHA.
            /// </summary>
            public const string MST_KYOURYOKU_GYOUSHA = "MST_KYOURYOKU_GYOUSHA";
            /// <summary>
            /// Equals RIFFER_MST_MAKER.
            /// </summary>
            public const string MST_MAKER = "MST_MAKER";
            /// <summary>
            /// Equals RIFFER_MST_MEISHO_BUNRUI.
            /// </summary>
            public const string MST_MEISHO_BUNRUI = "MST_MEISHO_BUNRUI";
            /// <summary>
            /// Equals RIFFER_MST_SAIMOKU.
            /// </summary>
            public const string MST_SAIMOKU = "MST_SAIMOKU";
            /// <summary>
            /// Equals RIFFER_MST_SEKO.
            /// </summary>
            public const string MST_SEKO = "MST_SEKO";
            /// <summary>
            /// Equals RIFFER_MST_SHUMOKU.
            /// </summary>
            public const string MST_SHUMOKU = "MST_SHUMOKU";
            /// <summary>
            /// Equals RIFFER_MST_TANI.
            /// </summary>
            public const string MST_TANI = "MST_TANI";
            /// <summary>
            /// Equals RIFFER_MST_TEI_KAKERITSU.
            /// </summary>
            public const string MST_TEI_KAKERITSU = "MST_TEI_KAKERITSU";
            /// <summary>
            /// Equals RIFFER_MST_YAKAN_KBN.
            /// </summary>
            public const string MST_YAKAN_KBN = "MST_YAKAN_KBN";
            /// <summary>
            /// Equals RIFFER_MST_YOTO.
            /// </summary>
            public const string MST_YOTO = "MST_YOTO";
        }

        /// <summary>
        /// 管理行の状態 (VmSpreadViewBase.KanriRowState の値。N:新規 D:既存)
        /// </summary>
        public static class KANRI_ROW_STATE
        {
            /// <summary>新規登録</summary>
            public const string 新規登録 = "N";
            /// <summary>登録済み</summary>
            public const string 登録済み = "D";
        }

        /// <summary>
        /// 内訳属性区分 (UCHIWAKE_ZOKUSEI_KBN、汎用名称の HANYO_MEISHO_KBN)
        /// </summary>
        public enum UCHIWAKE_ZOKUSEI : int
        {
            /// <summary>
            /// Values 0 to 14 without gaps. MEISAI_ZOKUSEI shares most of them but has no 7 or 8.
            /// </summary>
            指定無し = 0,
            標準属性 = 1,
            契約属性 = 2,
            人件費 = 3,
            作業料 = 4,
            立替料 = 5,
            材料費 = 6,
            /// <summary>
            /// Value 7; MEISAI_ZOKUSEI has no member with this value.
            /// </summary>
            オフサイト時間外料金 = 7,
            /// <summary>
            /// Value 8; also missing from MEISAI_ZOKUSEI.
            /// </summary>
            魚函配送 = 8,
            /// <summary>
            /// Value 9.
            /// </summary>
            単価未計算 = 9,
            消費税込み = 10,
            値引き = 11,
            非課税 = 12,
            課税対象外 = 13,
            /// <summary>
            /// Value 14, the highest here; MEISAI_ZOKUSEI goes on to 15.
            /// </summary>
            車上渡し = 14,
        }

        /// <summary>
        /// 明細属性区分 (MEISAI_ZOKUSEI_KBN、汎用名称の HANYO_MEISHO_KBN)
        /// </summary>
        public enum MEISAI_ZOKUSEI : int
        {
            /// <summary>
            /// Same numbering as UCHIWAKE_ZOKUSEI for 0 to 6 and 9 to 14.
            /// </summary>
            指定無し = 0,
            標準属性 = 1,
            契約属性 = 2,
            人件費 = 3,
            作業料 = 4,
            立替料 = 5,
            材料費 = 6,
            /// <summary>
            /// Jumps from 6 to 9, because this enum has no members for 7 and 8.
            /// </summary>
            単価未計算 = 9,
            消費税込み = 10,
            値引き = 11,
            非課税 = 12,
            課税対象外 = 13,
            /// <summary>
            /// Value 14, the same as in the uchiwake enum.
            /// </summary>
            車上渡し = 14,
            /// <summary>
            /// Value 15, which exists only in the meisai enum.
            /// </summary>
            消費税額 = 15,
        }

        /// <summary>
        /// 内訳種別区分 (UCHIWAKE_SHUBETSU_KBN)
        /// </summary>
        public enum UCHIWAKE_SHUBETSU : int
        {
            /// <summary>
            /// Values 0 to 6 without gaps.
            /// </summary>
            指定なし = 0,
            人件費 = 1,
            作業料 = 2,
            立替料 = 3,
            材料費 = 4,
            /// <summary>
            /// Value 5 here, but 14 in both ZOKUSEI enums, so the same name does not mean the same
            /// number across them.
            /// </summary>
            車上渡し = 5,
            /// <summary>
            /// Value 6, the highest.
            /// </summary>
            その他 = 6,
        }


        /// <summary>列名（DObjMitsumoriColumnInf.ColumnName、項目名そのもの）</summary>
        public const string COL_NAME_UCHIWAKE_ZOKUSEI_KBN = ITEM_UCHIWAKE_ZOKUSEI_KBN;
        /// <summary>
        /// Same string as ITEM_UCHIWAKE_ZOKUSEI_KBN_NM and ColumnName.UCHIWAKE_ZOKUSEI_KBN_NM.
        /// </summary>
        public const string COL_NAME_UCHIWAKE_ZOKUSEI_KBN_NM = ITEM_UCHIWAKE_ZOKUSEI_KBN_NM;
        /// <summary>
        /// Same string as ITEM_UCHIWAKE_SHUBETSU_KBN.
        /// </summary>
        public const string COL_NAME_UCHIWAKE_SHUBETSU_KBN = ITEM_UCHIWAKE_SHUBETSU_KBN;
        /// <summary>
        /// Same string as ITEM_UCHIWAKE_SHUBETSU_KBN_NM.
        /// </summary>
        public const string COL_NAME_UCHIWAKE_SHUBETSU_KBN_NM = ITEM_UCHIWAKE_SHUBETSU_KBN_NM;
        /// <summary>
        /// Same string as ITEM_UCHIWAKE_KIN_UCHI_KBN.
        /// </summary>
        public const string COL_NAME_UCHIWAKE_KIN_UCHI_KBN = ITEM_UCHIWAKE_KIN_UCHI_KBN;
        /// <summary>
        /// Same string as ITEM_UCHIWAKE_KIN_UCHI_KBN_NM.
        /// </summary>
        public const string COL_NAME_UCHIWAKE_KIN_UCHI_KBN_NM = ITEM_UCHIWAKE_KIN_UCHI_KBN_NM;
        /// <summary>
        /// Same string as ITEM_MEISAI_ZOKUSEI_KBN.
        /// </summary>
        public const string COL_NAME_MEISAI_ZOKUSEI_KBN = ITEM_MEISAI_ZOKUSEI_KBN;
        /// <summary>
        /// Same string as ITEM_MEISAI_ZOKUSEI_KBN_NM.
        /// </summary>
        public const string COL_NAME_MEISAI_ZOKUSEI_KBN_NM = ITEM_MEISAI_ZOKUSEI_KBN_NM;
        /// <summary>
        /// Same string as ITEM_MEISAI_KIN_UCHI_KBN.
        /// </summary>
        public const string COL_NAME_MEISAI_KIN_UCHI_KBN = ITEM_MEISAI_KIN_UCHI_KBN;
        /// <summary>
        /// Same string as ITEM_MEISAI_KIN_UCHI_KBN_NM.
        /// </summary>
        public const string COL_NAME_MEISAI_KIN_UCHI_KBN_NM = ITEM_MEISAI_KIN_UCHI_KBN_NM;

        /// <summary>
        /// 入力形式（ViewModel.ViewType の値。VIEW_TYPE と同じ番号）
        /// </summary>
        public static class INPUT_STYLE
        {
            /// <summary>通常（単独表欄付）</summary>
            public const int NORMAL = (int)VIEW_TYPE.SINGLE;
            /// <summary>内訳摘要（従来）</summary>
            public const int UDT_1 = (int)VIEW_TYPE.MULTI;
            /// <summary>内訳2行</summary>
            public const int UDT_2 = (int)VIEW_TYPE.TWO_RECORD;
        }

        /// <summary>
        /// 画面の種類（ViewModel.ViewType の値）
        /// </summary>
        public static class ViewType
        {
            /// <summary>見積</summary>
            public const int MITSUMORI = (int)VIEW_TYPE.SINGLE;
        }

        /// <summary>
        /// 金額内訳区分
        /// </summary>
        public enum KIN_UCHI_KBN : int
        {
            /// <summary>金額対象外</summary>
            NONE = 9,
            /// <summary>時間</summary>
            JIKAN = 28,
        }

        /// <summary>
        /// 行の状態（KanriRowState）
        /// </summary>
        public static class SHEET_ROW_STATE
        {
            /// <summary>データ無し（新規行）</summary>
            public const string NONE = "N";
        }

        /// <summary>
        /// 行の種類（KanriRowType）
        /// </summary>
        public static class SHEET_ROW_TYPE
        {
            /// <summary>見出し行</summary>
            public const string TITLE = "T";
            /// <summary>明細（メイン）行</summary>
            public const string MEISAI = "M";
        }

        /// <summary>
        /// 内訳種別区分（UCHIWAKE_SHUBETSU_KBN）
        /// </summary>
        public static class UCHIWAKE_KBN
        {
            /// <summary>摘要（明細）</summary>
            public const int TEKIYO = 1;
            /// <summary>掛（内訳）</summary>
            public const int KAKE = 2;
        }

        /// <summary>
        /// 処理モード
        /// </summary>
        public static class SHORI
        {
            /// <summary>処理なし（通常）</summary>
            public const SHORI_MODE NONE = SHORI_MODE.NORMAL;
        }

        /// <summary>
        /// 列名を作成します（3つ目の部分なし）。
        /// </summary>
        public static string MakeColumnName(string id_1, string id_2)
        {
            // Passes null as the third part, so the result always has exactly two parts;
            // ("UdtIOUchiwakeDetail", "UCHIWAKE_SU") gives "UdtIOUchiwakeDetail__UCHIWAKE_SU".
            return MakeColumnName(id_1, id_2, null);
        }

        /// <summary>
        /// 数量の計算式から数内訳区分を返します（計算式なし：0、計算式あり：1）。
        /// </summary>
        public static int? GetUchiKbn(string formula)
        {
            // Null or empty formula text gives CategoryConstant.UCHIWAKE_SU_UCHI_KBN_0, and any
            // other text, even a single space, gives UCHIWAKE_SU_UCHI_KBN_1.
            return string.IsNullOrEmpty(formula) ? CategoryConstant.UCHIWAKE_SU_UCHI_KBN_0 : CategoryConstant.UCHIWAKE_SU_UCHI_KBN_1;
        }

        #endregion
        #endregion
    }
}
