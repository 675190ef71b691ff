/*
 * Holds the fixed values and the working state for importing a pair of Seltavik text files: one
 * file ending in _B.txt and one ending in _M.txt, with detail reading starting at row 3. The
 * constants cover the expected header item counts (86 and 62) and the code tables for 官/民 and JV
 * kind. They also cover rounding unit strings, unit symbols, detail item types and text split
 * widths. Readonly lists hold column layouts, rounding unit sets and controlled property names,
 * while settable properties carry the selected file paths, import target, work table rows, error
 * list and per-import defaults.
 */
using System;
using System.Collections.Generic;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using System.Collections;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using Infragistics.Windows.DockManager;
using K_ESCOMPASS_CLIENT_LIB;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 受払計画取り込みModel
    /// </summary>
    public partial class D100_SeltavikFileImport : ID000_FileImporter
    {
        #region プロパティ

        /// <summary>
        /// txtファイル選択のフィルタ文字列
        /// </summary>
        private const string TXT_ALL_FILTER = "TEXT files (*.txt)|*.txt|All Files|*.*";

        /// <summary>
        /// 物件ファイル末尾文字
        /// </summary>
        private const string BUKEN_FILE_END_STRING = "_B.txt";

        /// <summary>
        /// 明細ファイル末尾文字
        /// </summary>
        private const string MEISAI_FILE_END_STRING = "_M.txt";

        /// <summary>
        /// 明細ファイル読み込み開始行
        /// </summary>
        private const int MEISAI_START_ROW_NUMBER = 3;

        /// <summary>
        /// 文字列チェック用変数
        /// </summary>
        private const int CHECK_STR_LEN_NG = -1;

        /// <summary>
        /// CSVの真偽値読み込み用文字
        /// </summary>
        private const String FLG_TRUE = "-1";

        /// <summary>
        /// 物件ヘッダ行項目数
        /// </summary>
        private const int ITEM_COUNT_BUKEN_CSV = 86;

        /// <summary>
        /// 官区分
        /// </summary>
        private const string SHUBETSU_KAN = "官";
        /// <summary>
        /// 民区分
        /// </summary>
        private const string SHUBETSU_MIN = "民";
        /// <summary>
        /// 官と民
        /// </summary>
        private const int KAN_MIN_KBN_KAN = 0;
        /// <summary>
        /// Codes 0 and 1 pair with the 官 and 民 text constants above, while 9 stands apart from them
        /// and is reserved for a blank entry.
        /// </summary>
        private const int KAN_MIN_KBN_MIN = 1;
        /// <summary>
        /// A gap is left between 1 and 9, so a blank entry can never be confused with either 官 or
        /// 民.
        /// </summary>
        private const int KAN_MIN_KBN_BLANK = 9;

        /// <summary>
        /// ＪＶ区分
        /// </summary>
        private const int JV_KBN_TANDOKU = 0;
        /// <summary>
        /// JV kind codes 0, 1 and 2 run in the same order as the display names JV_NM_TANDOKU,
        /// JV_NM_SP and JV_NM_SB, so code n pairs with the nth name.
        /// </summary>
        private const int JV_KBN_SP = 1;
        private const int JV_KBN_SB = 2;

        /// <summary>
        /// ＪＶ区分名称
        /// </summary>
        private const string JV_NM_TANDOKU = "単独";
        /// <summary>
        /// The JV names are written in full-width characters, including the brackets and letters.
        /// </summary>
        private const string JV_NM_SP = "ＪＶ（Ｓｐ）";
        private const string JV_NM_SB = "ＪＶ（Ｓｂ）";

        /// <summary>
        /// 正規表現
        /// </summary>
        //工事期間正規表現 半角ケタ区切りなし　ヶ月0日
        private const string REGEX_KOJI_KIKAN = "[1-9][0-9]*ヶ月[1-3]?[0-9]日";

        /// <summary>
        /// 工事期間切り分け文字
        /// </summary>
        private const string KOJI_KIKAN_KAGETSU = "ヶ月";
        /// <summary>
        /// These separators cut a duration that matches REGEX_KOJI_KIKAN into parts; for example
        /// 12ヶ月15日 splits at ヶ月 into 12 and 15日, and dropping 日 leaves 15. The regex lets the day
        /// part run from 0 to 39, and the month part must start with 1 to 9.
        /// </summary>
        private const char KOJI_KIKAN_DAY = '日';

        /// <summary>
        /// １年の月数
        /// </summary>
        private const int MONTHS_AT_YEAR = 12;

        /// <summary>
        /// 明細ヘッダ行項目数
        /// </summary>
        private const int ITEM_COUNT_MEISAI_CSV = 62;

        /// <summary>
        /// 丸め単位切り出し文字数
        /// </summary>
        private const int MARUME_TANI_STRING_LENGTH_1 = 1;
        /// <summary>
        /// Lengths of 1, 2 and 3 characters are kept so a rounding unit string can be cut by
        /// length; the signed quantity form such as -21 needs all 3.
        /// </summary>
        private const int MARUME_TANI_STRING_LENGTH_2 = 2;
        private const int MARUME_TANI_STRING_LENGTH_3 = 3;

        /// <summary>
        /// 丸め単位0
        /// </summary>
        private const string MARUME_TANI_ZERO = "0";

        /// <summary>
        /// 文字列配列のインデックス
        /// </summary>
        private const int INDEX_SECOND = 1;
        /// <summary>
        /// Index 1 is the second character and index 2 the third, as in a signed rounding string
        /// such as -21.
        /// </summary>
        private const int INDEX_THIRD = 2;

        /// <summary>
        /// 数量丸め単位、単価丸め単位　正規表現
        /// </summary>
        private const string REGEX_SURYO_MARUME_TANI = "-?[0-3][0-2]";
        /// <summary>
        /// Both regexes match a two-character code of place digit then method digit. Quantity codes
        /// may carry a leading minus and use place digits 0 to 3. Price codes take no sign but
        /// allow place digit 4. Neither pattern is anchored.
        /// </summary>
        private const string REGEX_TANKA_MARUME_TANI = "[0-4][0-2]";

        /// <summary>
        /// 丸め単位配列要素文字
        /// </summary>
        private const char MARUME_TANI_KETA_SHOSU_1 = '0';
        /// <summary>
        /// The place digit and the method digit share the character '0', so meaning comes from
        /// position. In 12, the first character '1' is SEISU_1 and the second '2' is ceiling, which
        /// gives the same value as INTEGER_1_CELING.
        /// </summary>
        private const char MARUME_TANI_KETA_SEISU_1 = '1';
        private const char MARUME_TANI_KETA_SEISU_2 = '2';
        private const char MARUME_TANI_KETA_SEISU_3 = '3';
        /// <summary>
        /// These method characters apply to the second position of a rounding code, while the KETA
        /// characters above apply to the first.
        /// </summary>
        private const char MARUME_TANI_ROUND = '0'; //四捨五入=>'0'
        private const char MARUME_TANI_FLOOR = '1'; //切捨て=>'1'
        private const char MARUME_TANI_CELING = '2'; //切上げ=>'2'

        /// <summary>
        /// 丸め単位文字列
        /// </summary>
        private const string DECIMAL_1_ROUND = "00";
        /// <summary>
        /// Each code combines place with method: 0x is the first decimal place and 1x, 2x, 3x and
        /// 4x are the 1, 10, 100 and 1000 integer places. The x is 0 for round, 1 for floor and 2
        /// for ceiling, so 21 means floor to the tens.
        /// </summary>
        private const string DECIMAL_1_FLOOR = "01";
        private const string DECIMAL_1_CELING = "02";
        private const string INTEGER_1_ROUND = "10";
        private const string INTEGER_1_FLOOR = "11";
        private const string INTEGER_1_CELING = "12";
        private const string INTEGER_10_ROUND = "20";
        private const string INTEGER_10_FLOOR = "21";
        private const string INTEGER_10_CELING = "22";
        private const string INTEGER_100_ROUND = "30";
        private const string INTEGER_100_FLOOR = "31";
        private const string INTEGER_100_CELING = "32";
        /// <summary>
        /// The 4x codes fall only within REGEX_TANKA_MARUME_TANI, and no KETA character constant is
        /// declared for place 4.
        /// </summary>
        private const string INTEGER_1000_ROUND = "40";
        private const string INTEGER_1000_FLOOR = "41";
        private const string INTEGER_1000_CELING = "42";

        /// <summary>
        /// 単位　バイトオーダー＜先頭＞
        /// </summary>
        private const int BYTE_UC_FIRST = 244;

        /// <summary>
        /// 単位　バイトオーダー　☆
        /// </summary>
        private const int BYTE_UC_CUBIC_METER = 144; 

        /// <summary>
        /// 単位　バイトオーダー　〓
        /// </summary>
        private const int BYTE_UC_SQUERE_CENTI_METER = 145;

        /// <summary>
        /// 単位　バイトオーダー　▲
        /// </summary>
        private const int BYTE_UC_METER = 146;

        /// <summary>
        /// 単位　バイトオーダー　●
        /// </summary>
        private const int BYTE_UC_KILO_LITER = 147;

        /// <summary>
        /// 単位　バイトオーダー　■
        /// </summary>
        private const int BYTE_UC_LITER = 148;

        /// <summary>
        /// 単位　バイトオーダー　◆
        /// </summary>
        private const int BYTE_UC_THICKNESS = 149;

        /// <summary>
        /// 単位　バイトオーダー　▼
        /// </summary>
        private const int BYTE_UC_SQUERE_MILI_METER = 150;

        /// <summary>
        /// 単位
        /// </summary>
        private const string CUBIC_METER = "ｍ3";
        /// <summary>
        /// Most unit strings use full-width letters, but kL and L are half-width, so a comparison
        /// must use these exact strings.
        /// </summary>
        private const string SQUERE_CENTI_METER = "ｃｍ2";
        private const string METER = "ｍ";
        private const string KILO_LITER = "kL";
        private const string LITER = "L";
        private const string THICKNESS = "厚";
        private const string SQUERE_MILI_METER = "ｍｍ2";

        /// <summary>
        /// 明細項目種別
        /// </summary>
        private const int KOMOKU_TYPE_HEADER = 1;

        /// <summary>
        /// Summary item types run from 11 to 17 in this order, and KOMOKU_TYPE_SUMMARY_MAX sets 19
        /// as the top of that range.
        /// </summary>
        private const int KOMOKU_TYPE_SHOSHOKEI = 11;
        private const int KOMOKU_TYPE_SHOKEI = 12;
        private const int KOMOKU_TYPE_KEI = 13;
        private const int KOMOKU_TYPE_CHUKEI = 14;
        private const int KOMOKU_TYPE_GOKEI = 15;
        private const int KOMOKU_TYPE_KAIKEI = 16;
        private const int KOMOKU_TYPE_SOKEI = 17;

        /// <summary>
        /// 明細項目種別
        /// </summary>
        private const int KOMOKU_TYPE_SUMMARY_MAX = 19;
        /// <summary>
        /// The value 20 sits just past the summary maximum of 19, which keeps comment and blank
        /// rows out of the summary range.
        /// </summary>
        private const int KOMOKU_TYPE_COMMENT_AND_BLANK = 20;

        /// <summary>
        /// 開設レベルをTreeView第一階層として登録する場合の開設レベル
        /// </summary>
        private const int KAISO_LEVEL_TOP = 0;

        //取込先キー設計
        private const int TORIKOMISAKI_INDEX_0 = 0;
        /// <summary>
        /// Index 0 and index 1 address the two positions of the import target key.
        /// </summary>
        private const int TORIKOMISAKI_INDEX_1 = 1;

        /// <summary>
        /// 名称規
        /// </summary>
        private const string MEISHO_KIKAKU_NEW_LINE_STRING = "!";
        /// <summary>
        /// The line break marker is declared in both half-width and full-width forms, because
        /// either form can appear in the text.
        /// </summary>
        private const string MEISHO_KIKAKU_NEW_LINE_STRING_WIDE = "！"; //全角

        /// <summary>
        /// 分割する文字数
        /// </summary>
        private const int MEISHO_KIKAKU_SPLIT_LENGTH = 32;
        /// <summary>
        /// Name/spec and remarks share a split width of 32 characters, so for example a
        /// 70-character remark cuts into pieces of 32, 32 and 6.
        /// </summary>
        private const int BIKO_SPLIT_LENGTH = 32;
        #endregion プロパティ

        #region リスト
        /// <summary>
        /// 物件ヘッダ項目情報のリスト
        /// </summary>
        private readonly IReadOnlyList<D000_FileImportCommon.typeRecordItemInfo> _seltavikBukenColumnInfo;

        /// <summary>
        /// 明細ヘッダ項目情報のリスト
        /// </summary>
        private readonly IReadOnlyList<D000_FileImportCommon.typeRecordItemInfo> _seltavikMeisaiColumnInfo;

        /// <summary>
        /// 数量丸め単位配列
        /// </summary>
        private readonly IReadOnlyCollection<String> _suryoMarumeTaniArray;

        /// <summary>
        /// 単価丸め単位配列
        /// </summary>
        private readonly IReadOnlyCollection<String> _tankaMarumeTaniArray;

        /// <summary>
        /// 開設レベルが「項」でない場合に制御するプロパティの名称のリスト
        /// </summary>
        private readonly IReadOnlyList<string> _kaisoPropertyNameCollection;

        #endregion リスト

        #region 変数
        /// <summary>
        /// 取込設定情報（選択情報）
        /// </summary>
        private UdtDataTorikomiSeteiPrm torikomiSetei { get; set; }

        /// <summary>
        /// 選択した取込対象ファイル（物件）
        /// </summary>
        private string targetFileB { get; set; }

        /// <summary>
        /// 選択した取込対象ファイル（明細）
        /// </summary>
        private string targetFileM { get; set; }

        /// <summary>
        /// 取込先
        /// </summary>
        private VmCompassTorikomisaki torikomisaki { get; set; }

        /// <summary>
        /// ファイル取込ワークテーブルデータ（物件）
        /// </summary>
        private DObjSeltavikFileWorkB seltavikFileWorkB { get; set; }

        /// <summary>
        /// ファイル取込ワークテーブルデータ（明細）
        /// </summary>
        private IList<DObjSeltavikFileWorkM> seltavikFileWorkM { get; set; }

        /// <summary>
        /// 取込失敗したファイル情報
        /// </summary>
        private IList<VmImportErrorList> importErrorList { get; set; }

        /// <summary>
        /// 内訳詳細取込情報
        /// </summary>
        private IList<UdtDataTorikomiUchiwakeDetail> torikomiUchiwakeDetail { get; set; }

        /// <summary>
        /// 内訳摘要取込情報
        /// </summary>
        private IList<UdtDataTorikomiUchiwakeTekiyo> torikomiUchiwakeTekiyo { get; set; }

        /// <summary>
        /// 端数調整フラグ初期値
        /// </summary>
        private string defaultKinHasuChoseiCd { get; set; }

        #endregion 変数
    }
}
