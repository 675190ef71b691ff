/*
 * Defines how a fixed-length text import of 2816-byte records is cut into fields and checked,
 * using constants and byte layouts that the constructor builds once. The header layout maps
 * scattered byte ranges onto DObjCompassFileWorkHD properties. The detail layout maps the whole
 * record, bytes 0 through 2815 with no gap or overlap, onto DObjCompassFileWorkDT properties. Each
 * layout entry pairs a property name, taken from an expression lambda on a throwaway instance,
 * with a zero-based byte Index, a byte Length and, where one is given, a Resource.Display name.
 * The constructor also fills readonly validation lists: one must-not-be-blank field, the same
 * field as the blank-is-error list, an Error kind for every detail field and an empty
 * numeric-range list. The class is partial and implements ID000_FileImporter.
 */
using System.Collections.Generic;
using System.Linq;
using K_BH_COMMON_LIB;
using System.Windows.Forms;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class D060_CompassFileImport : ID000_FileImporter
    {
        #region プライベート定数

        #region 外部ファイルの拡張子
        /// <summary>
        /// The extension includes its leading period, so it compares against a whole suffix such as
        /// the tail of "DATA.txt" rather than against "txt" alone.
        /// </summary>
        private const string EXTENSION_WITH_PERIOD_TXT_LOWER = ".txt";
        /// <summary>
        /// Only the all-lowercase and all-uppercase spellings are held as constants, so a test
        /// built from these two literals accepts ".txt" and ".TXT" but not a mixed form such as
        /// ".Txt".
        /// </summary>
        private const string EXTENSION_WITH_PERIOD_TXT_UPPER = ".TXT";

        #endregion

        #region 科目属性
        /// <summary>
        /// One character, matching the width of KAIPAGEZOKUSEI, which the detail layout reads as
        /// the single byte at offset 75. NYURYOKU_ZOKUSEI_COMMENT_P has the same value "P" but is
        /// read from offset 2810. The same letter therefore means different things depending on
        /// which byte it was taken from.
        /// </summary>
        private const string KAI_PAGE_ZOKUSEI_P = "P";
        /// <summary>
        /// One character, matching BANNASHI_ZOKUSEI, which the detail layout reads as the single
        /// byte at offset 76, right after the byte that KAI_PAGE_ZOKUSEI_P is compared against.
        /// </summary>
        private const string BAN_NASHI_ZOKUSEI_N = "N";

        #endregion

        #region その他
        /// <summary>
        /// An int rather than a string, although MEISAI_TYPE is cut from the record as the one-byte
        /// field at offset 77. Any comparison with this value first needs that byte as a number. A
        /// single byte holds only one digit, so 3 and 4 both fit, while a two-digit value could
        /// never be read from it.
        /// </summary>
        private const int MEISAI_TYPE_3 = 3;
        /// <summary>
        /// The second single-digit value for the one-byte MEISAI_TYPE field at offset 77. Like
        /// MEISAI_TYPE_3, it is an int, so the field's text has to be taken as a number before the
        /// two can match.
        /// </summary>
        private const int MEISAI_TYPE_4 = 4;
        /// <summary>
        /// Kept as the int 1 for the four one-byte KANKEIDUKE_1 to KANKEIDUKE_4 fields at offsets
        /// 2811 through 2814, each of which holds one digit. RECORD_ZOKUSEI_KANKEIGIRI is a
        /// separate code, the letter "K" in the record-attribute byte at offset 74. The two must
        /// not be swapped, because one is numeric and the other is a letter in a different field.
        /// </summary>
        private const int KANKEIDUKE_KANKEIGIRI = 1;
        /// <summary>
        /// The last detail layout entry uses this literal as its Name, while every other entry gets
        /// its Name from GetPropertyName on a dtDummy property. The Select that builds the
        /// error-kind list copies every entry's Name, so "BUF" also receives ErrorWarningKbn.Error.
        /// Renaming this constant changes that list and the layout together.
        /// </summary>
        private const string BUF = "BUF";
        /// <summary>
        /// Both layouts fit this length exactly or with room to spare. For the detail record, the
        /// last entry, BUF, starts at Index 2815 with Length 1, so it ends at 2815 + 1 = 2816. For
        /// the header record, the last mapped field, TOTAL_MOKUHYO_KG_4, ends at 2792 + 13 = 2805,
        /// which leaves bytes 2805 to 2815 unmapped. Any new field with Index + Length above 2816
        /// would run past the end of the record.
        /// </summary>
        private const int RECORD_MAX_LENGTH = 2816;
        /// <summary>
        /// One character for the one-byte DATASHUBETSU field at offset 70. RECORD_ZOKUSEI_SHOKEI
        /// has the same value "S" but is read at offset 74, so the offset, not the letter, decides
        /// which meaning applies.
        /// </summary>
        private const string DATA_SHUBETSU_SHUKEI_KAISO = "S";
        /// <summary>
        /// One character for the one-byte DATASHUBETSU field at offset 70. It has the same value as
        /// RECORD_ZOKUSEI_MEISAI "M", which is read from offset 74, so any check must compare it
        /// with the field at the right offset.
        /// </summary>
        private const string DATA_SHUBETSU_MEISAI_KAISO = "M";
        /// <summary>
        /// The third one-character value for DATASHUBETSU at offset 70. The same single byte holds
        /// "S", "M" or "B", so a byte can match at most one of these three constants.
        /// </summary>
        private const string DATA_SHUBETSU_BESHI_KAISO = "B";
        /// <summary>
        /// An int, like the other kind codes in this region, and a single digit. It therefore suits
        /// a one-byte numeric field when that field's text is taken as a number.
        /// </summary>
        private const int UCHI_MEI_KBN_9 = 9;
        /// <summary>
        /// SHITAKAISO_KBN is cut as two bytes at offsets 71 and 72, but this value and
        /// SHITAKAISO_KBN_1 are single digits. A text comparison with "0" would fail on a two-byte
        /// field such as " 0" or "00". Comparing as an int avoids that, provided the field is
        /// parsed first.
        /// </summary>
        private const int SHITAKAISO_KBN_0 = 0;
        /// <summary>
        /// The second of the two SHITAKAISO_KBN values. It is read from the same two-byte field at
        /// offsets 71 and 72 that SHITAKAISO_KBN_0 uses, so the parsed number decides between 0 and
        /// 1.
        /// </summary>
        private const int SHITAKAISO_KBN_1 = 1;
        
        #endregion

        #region 設定ファイルレイアウト
        #region 各行の属性

        /// <summary>
        /// The RECORD_ZOKUSEI codes are all one character because RECORDZOKUSEI is the one-byte
        /// field at offset 74 in the detail layout. Each record carries exactly one of them in that
        /// byte, and any new code must also be a single character.
        /// </summary>
        private const string RECORD_ZOKUSEI_MEISAI = "M";
        /// <summary>
        /// A one-byte code for offset 74. It is distinct from NYURYOKU_ZOKUSEI_COMMENT_P "P", which
        /// lives at offset 2810, so the comment kind of a row can come from either byte.
        /// </summary>
        private const string RECORD_ZOKUSEI_COMMENT = "C";
        /// <summary>
        /// The same letter as DATA_SHUBETSU_SHUKEI_KAISO, but compared against RECORDZOKUSEI at
        /// offset 74 rather than DATASHUBETSU at offset 70.
        /// </summary>
        private const string RECORD_ZOKUSEI_SHOKEI = "S";
        /// <summary>
        /// A one-byte code for offset 74. It is one of the letter codes together with "M", "C",
        /// "S", "D", "R", "Z" and "K", none of which repeats among the RECORD_ZOKUSEI constants.
        /// </summary>
        private const string RECORD_ZOKUSEI_CHUKEI = "T";
        /// <summary>
        /// The same letter "D" as NYURYOKU_ZOKUSEI_DAIKA_FUZOKU_UCHIWAKE. This constant applies to
        /// offset 74 and that one to offset 2810, so a record with "D" in both bytes matches both
        /// codes independently.
        /// </summary>
        private const string RECORD_ZOKUSEI_DAIKEI = "D";
        /// <summary>
        /// The ten codes "0" through "9" in this run use every ASCII digit. Any digit at offset 74
        /// therefore matches exactly one of them and never one of the letter codes.
        /// </summary>
        private const string RECORD_ZOKUSEI_DAI_DAIKEI_0 = "0";
        /// <summary>
        /// One of the ten digit codes for the one-byte RECORDZOKUSEI field at offset 74. It is held
        /// as a string, not as an int, because this byte is compared as text like the letter codes
        /// beside it.
        /// </summary>
        private const string RECORD_ZOKUSEI_DAI_DAIKEI_1 = "1";
        /// <summary>
        /// A one-character digit string for offset 74. Because it is text, "2" and a value padded
        /// to two bytes would differ, but the field is only one byte wide.
        /// </summary>
        private const string RECORD_ZOKUSEI_DAI_DAIKEI_2 = "2";
        /// <summary>
        /// A digit code for offset 74. The digit run follows the order "0" to "9", so the
        /// constant's suffix and its value are the same digit.
        /// </summary>
        private const string RECORD_ZOKUSEI_DAI_DAIKEI_3 = "3";
        /// <summary>
        /// A digit code for offset 74. Like the others in the run, it fits the one-byte field at
        /// offset 74.
        /// </summary>
        private const string RECORD_ZOKUSEI_DAI_DAIKEI_4 = "4";
        /// <summary>
        /// A digit code for offset 74. Its suffix and its value are the same digit, as in the rest
        /// of the run.
        /// </summary>
        private const string RECORD_ZOKUSEI_DAI_DAIKEI_5 = "5";
        /// <summary>
        /// A digit code for offset 74. It is stored as a one-character string.
        /// </summary>
        private const string RECORD_ZOKUSEI_DAI_DAIKEI_6 = "6";
        /// <summary>
        /// A digit code for offset 74, one of the ten that together cover every ASCII digit.
        /// </summary>
        private const string RECORD_ZOKUSEI_DAI_DAIKEI_7 = "7";
        /// <summary>
        /// A digit code for offset 74, kept as text so that it compares with the raw byte as read.
        /// </summary>
        private const string RECORD_ZOKUSEI_DAI_DAIKEI_8 = "8";
        /// <summary>
        /// The last of the ten digit codes for offset 74. With "0" it bounds the run, so no digit
        /// at that offset falls outside the set.
        /// </summary>
        private const string RECORD_ZOKUSEI_DAI_DAIKEI_9 = "9";
        /// <summary>
        /// A one-byte letter code for RECORDZOKUSEI at offset 74. It differs from every other
        /// RECORD_ZOKUSEI value, so it identifies its row kind alone.
        /// </summary>
        private const string RECORD_ZOKUSEI_REFERENCE = "R";
        /// <summary>
        /// A one-byte letter code for offset 74. The header has its own consumption-tax row fields,
        /// SHOHIZEI_GYO_IRO at 2634 and SHOHIZEI_GYO_NM at 2644, but this code is read from the
        /// detail record.
        /// </summary>
        private const string RECORD_ZOKUSEI_SHOHIZEI = "Z";
        /// <summary>
        /// The letter form of the relation setting, read at offset 74. The int
        /// KANKEIDUKE_KANKEIGIRI applies to the separate one-byte KANKEIDUKE fields at offsets 2811
        /// to 2814.
        /// </summary>
        private const string RECORD_ZOKUSEI_KANKEIGIRI = "K";

        #endregion

        #region 入力属性
        /// <summary>入力属性ｺﾒﾝﾄを表す定数</summary>
        private const string NYURYOKU_ZOKUSEI_COMMENT_P = "P";
        /// <summary>入力属性:合成内訳（*）を表す定数</summary>
        private const string NYURYOKU_ZOKUSEI_GOSEI_UCHIWAKE = "*";
        /// <summary>入力属性:付属内訳（+）を表す定数</summary>
        private const string NYURYOKU_ZOKUSEI_FUZOKU_UCHIWAKE = "+";
        /// <summary>入力属性:付属合成（-）を表す定数</summary>
        private const string NYURYOKU_ZOKUSEI_FUZOKU_GOSEI = "-";
        /// <summary>入力属性:大科付属内訳（D）を表す定数</summary>
        private const string NYURYOKU_ZOKUSEI_DAIKA_FUZOKU_UCHIWAKE = "D";
        /// <summary>入力属性:大科付属合成（E）を表す定数</summary>
        private const string NYURYOKU_ZOKUSEI_DAIKA_FUZOKU_GOSEI = "E";

        #endregion
        #endregion

        #region 取込先リストのindex
        /// <summary> 取込先リストのindex 0 </summary>
        private const int TORIKOMISAKI_LIST_INDEX_0 = 0;
        /// <summary> 取込先リストのindex 1 </summary>
        private const int TORIKOMISAKI_LIST_INDEX_1 = 1;
        /// <summary> 取込先リストのindex 2 </summary>
        private const int TORIKOMISAKI_LIST_INDEX_2 = 2;
        /// <summary> 取込先リストのindex 3 </summary>
        private const int TORIKOMISAKI_LIST_INDEX_3 = 3;
        #endregion

        #region バイト数に関する定数
        /// <summary> 種目コードバイト数 </summary>
        private const int BYTE_COUNT_SHUMOKU_CD = 2;
        /// <summary> 科目コードバイト数 </summary>
        private const int BYTE_COUNT_KAMOKU_CD = 4;
        /// <summary> 細目コードバイト数 </summary>
        private const int BYTE_COUNT_SAIMOKU_CD = 4;
        /// <summary> "0"定数 </summary>
        private const char ZERO = '0';
        /// <summary> 上段用細目コード下段用細目コードの結合文字列 </summary>
        private const string JODAN_GEDAN_JOIN_STR = "";
        #endregion

        #region 全角数字
        /// <summary> 全角数字０</summary>
        private const string ZENKAKU_0 = "０";
        /// <summary> 全角数字１</summary>
        private const string ZENKAKU_1 = "１";
        /// <summary> 全角数字２</summary>
        private const string ZENKAKU_2 = "２";
        /// <summary> 全角数字３</summary>
        private const string ZENKAKU_3 = "３";
        /// <summary> 全角数字４</summary>
        private const string ZENKAKU_4 = "４";
        /// <summary> 全角数字５</summary>
        private const string ZENKAKU_5 = "５";
        /// <summary> 全角数字６</summary>
        private const string ZENKAKU_6 = "６";
        /// <summary> 全角数字７</summary>
        private const string ZENKAKU_7 = "７";
        /// <summary> 全角数字８</summary>
        private const string ZENKAKU_8 = "８";
        /// <summary> 全角数字９</summary>
        private const string ZENKAKU_9 = "９";

        #endregion
        #endregion

        #region プライベート変数
        /// <summary>
        /// ファイル取込で利用するワークテーブルHDの情報
        /// </summary>
        private K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjCompassFileWorkHD compassWorkHD { get; set; }
        /// <summary>
        /// ファイル取込で利用するワークテーブルDTの情報
        /// </summary>
        private IList<K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjCompassFileWorkDT> compassWorkDT { get; set; }

        /// <summary>
        /// ファイル取込で利用するワークテーブルDTの情報
        /// </summary>
        private IList<K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjCompassFileWorkDT> compassWorkInitMeisai { get; set; }

        /// <summary>
        /// ファイル取込データ取込設定
        /// </summary>
        private K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtDataTorikomiSeteiPrm torikomiSetei { get; set; }
       
        /// <summary>
        /// 取込設定HD情報の配置リスト
        /// </summary>
        private readonly IEnumerable<D000_FileImportCommon.typeRecordItemInfo> _compassHdRecordItemInfo;
        /// <summary>
        /// 取込設定DT情報の配置リスト
        /// </summary>
        private readonly IEnumerable<D000_FileImportCommon.typeRecordItemInfo> _compassDtRecordItemInfo;
        /// <summary>
        /// 取込設定DTで、ブランクであってはならない項目名のリスト
        /// </summary>
        private readonly IEnumerable<string> _compassDtNotBlankItemInfo;
        /// <summary>
        /// 取込設定DTで、ブランクの場合、エラー扱いとする項目名のリスト
        /// </summary>
        private readonly IEnumerable<string> _compassDtBlankErrorItemInfo;
        /// <summary>
        /// 取込設定DTで、数値であるべきかつ、異常値とみなす項目名と、エラー／ワーニング区分を結びつけるリスト
        /// </summary>
        private readonly IEnumerable<typeRecordItemErrorWarningKbnInfo> _compassDtRecordItemErrorWarningKbnInfo;
        /// <summary>
        /// 取込設定DTで、数値に制約がつくべき項目名と、その数値制約を結びつけるリスト
        /// </summary>
        private readonly IEnumerable<typeRecordItemNumRangeInfo> _compassDtRecordItemNumRangeInfo;
        /// <summary>
        /// 科目階層管理リストのコードをStringでもつリスト
        /// </summary>
        private readonly IReadOnlyList<string> KAISO_NO_LIST;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public D060_CompassFileImport()
        {
            // 該当プロパティ名のリスト
            var hdDummy = new DObjCompassFileWorkHD();
            // The two dummy instances are only the targets of the expression lambdas passed to
            // GetPropertyName, whose result becomes each entry's Name. Removing a referenced
            // property from DObjCompassFileWorkHD or DObjCompassFileWorkDT stops the constructor
            // from compiling, rather than leaving a stale string. The same lambdas fill
            // KAISO_NO_LIST in layout order, so list position i names the 4-byte field at byte 2 +
            // 4 × i; for example, position 4 is KAISO_NO5 at byte 18. SHUMOKU_CD (Length 2) and
            // KAMOKU_CD (Length 4) have the same widths as BYTE_COUNT_SHUMOKU_CD and
            // BYTE_COUNT_KAMOKU_CD.
            var dtDummy = new DObjCompassFileWorkDT();
            // Index and Length are the byte position (from 0) and byte width at which the COMPASS
            // export (H060_CompassFileExport.outputCompassFile, fixed-length layout) writes each
            // field of the 2816-byte header record; its unnamed filler fields are not read.
            this._compassHdRecordItemInfo = new[]
            {
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_FILE_NM, Name = CommonUtility.GetPropertyName(() => hdDummy.FILE_NM), Index = 79, Length = 32 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KOJI_NM, Name = CommonUtility.GetPropertyName(() => hdDummy.KOJI_NM), Index = 111, Length = 128 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => hdDummy.TEISHUTSU_SAKI), Index = 443, Length = 40 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KAISO1_HYOGEN_MAE, Name = CommonUtility.GetPropertyName(() => hdDummy.KAISO1_HYOGEN_MAE), Index = 483, Length = 32 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KAISO2_HYOGEN_ATO, Name = CommonUtility.GetPropertyName(() => hdDummy.KAISO2_HYOGEN_ATO), Index = 515, Length = 32 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_BESHI_MEISAI_TITLE, Name = CommonUtility.GetPropertyName(() => hdDummy.BESHI_MEISAI_TITLE), Index = 600, Length = 32 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_NEBIKI_1, Name = CommonUtility.GetPropertyName(() => hdDummy.NEBIKI_1), Index = 632, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_NEBIKI_2, Name = CommonUtility.GetPropertyName(() => hdDummy.NEBIKI_2), Index = 645, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_NEBIKI_3, Name = CommonUtility.GetPropertyName(() => hdDummy.NEBIKI_3), Index = 658, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SHOHIZEI_GYO_IRO, Name = CommonUtility.GetPropertyName(() => hdDummy.SHOHIZEI_GYO_IRO), Index = 2634, Length = 10 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SHOHIZEI_GYO_NM, Name = CommonUtility.GetPropertyName(() => hdDummy.SHOHIZEI_GYO_NM), Index = 2644, Length = 32 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_NEBIKI_4, Name = CommonUtility.GetPropertyName(() => hdDummy.NEBIKI_4), Index = 2676, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_NAIBU_KEIGYO_NM, Name = CommonUtility.GetPropertyName(() => hdDummy.NAIBU_KEIGYO_NM), Index = 2689, Length = 32 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_GAIBU_KEIGYO_NM, Name = CommonUtility.GetPropertyName(() => hdDummy.GAIBU_KEIGYO_NM), Index = 2721, Length = 32 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => hdDummy.TOTAL_MOKUHYO_KG_1), Index = 2753, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => hdDummy.TOTAL_MOKUHYO_KG_2), Index = 2766, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => hdDummy.TOTAL_MOKUHYO_KG_3), Index = 2779, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => hdDummy.TOTAL_MOKUHYO_KG_4), Index = 2792, Length = 13 },
            };
            // The same for the 2816-byte detail record, which ends with the export's "0" (BUF).
            this._compassDtRecordItemInfo = new[]
            {
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.SOU_NO), Index = 0, Length = 2 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KAISO_NO1, Name = CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO1), Index = 2, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KAISO_NO2, Name = CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO2), Index = 6, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KAISO_NO3, Name = CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO3), Index = 10, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KAISO_NO4, Name = CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO4), Index = 14, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KAISO_NO5, Name = CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO5), Index = 18, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KAISO_NO6, Name = CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO6), Index = 22, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KAISO_NO7, Name = CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO7), Index = 26, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KAISO_NO8, Name = CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO8), Index = 30, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KAISO_NO9, Name = CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO9), Index = 34, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KAISO_NO10, Name = CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO10), Index = 38, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KAISO_NO11, Name = CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO11), Index = 42, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KAISO_NO12, Name = CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO12), Index = 46, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KAISO_NO13, Name = CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO13), Index = 50, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KAISO_NO14, Name = CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO14), Index = 54, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KAISO_NO15, Name = CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO15), Index = 58, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KAISO_NO16, Name = CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO16), Index = 62, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_OUTPUTNO, Name = CommonUtility.GetPropertyName(() => dtDummy.OUTPUTNO), Index = 66, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_DATASHUBETSU, Name = CommonUtility.GetPropertyName(() => dtDummy.DATASHUBETSU), Index = 70, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SHITAKAISO_KBN, Name = CommonUtility.GetPropertyName(() => dtDummy.SHITAKAISO_KBN), Index = 71, Length = 2 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SHITAKAISO_DATASHUBETSU, Name = CommonUtility.GetPropertyName(() => dtDummy.SHITAKAISO_DATASHUBETSU), Index = 73, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_RECORDZOKUSEI, Name = CommonUtility.GetPropertyName(() => dtDummy.RECORDZOKUSEI), Index = 74, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KAIPAGEZOKUSEI, Name = CommonUtility.GetPropertyName(() => dtDummy.KAIPAGEZOKUSEI), Index = 75, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_BANNASHI_ZOKUSEI, Name = CommonUtility.GetPropertyName(() => dtDummy.BANNASHI_ZOKUSEI), Index = 76, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_MEISAI_TYPE, Name = CommonUtility.GetPropertyName(() => dtDummy.MEISAI_TYPE), Index = 77, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_BANGO_CD, Name = CommonUtility.GetPropertyName(() => dtDummy.BANGO_CD), Index = 78, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SHUKEI_BUI_NM, Name = CommonUtility.GetPropertyName(() => dtDummy.SHUKEI_BUI_NM), Index = 79, Length = 32 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_MEISHO_UE, Name = CommonUtility.GetPropertyName(() => dtDummy.MEISHO_UE), Index = 111, Length = 32 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_MEISHO_SHITA, Name = CommonUtility.GetPropertyName(() => dtDummy.MEISHO_SHITA), Index = 143, Length = 32 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KIKAKU_UE, Name = CommonUtility.GetPropertyName(() => dtDummy.KIKAKU_UE), Index = 175, Length = 32 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KIKAKU_SHITA, Name = CommonUtility.GetPropertyName(() => dtDummy.KIKAKU_SHITA), Index = 207, Length = 32 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.SURYO_1), Index = 239, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANI_1), Index = 252, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_TANKA_1, Name = CommonUtility.GetPropertyName(() => dtDummy.TANKA_1), Index = 256, Length = 15 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KINGAKU_1, Name = CommonUtility.GetPropertyName(() => dtDummy.KINGAKU_1), Index = 271, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SHOSUHYOGEN_1, Name = CommonUtility.GetPropertyName(() => dtDummy.SHOSUHYOGEN_1), Index = 284, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANI_CD_1), Index = 285, Length = 2 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANSHUMOKU_1), Index = 287, Length = 2 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANKAMOKU_1), Index = 289, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANBUI_1), Index = 293, Length = 3 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANZAIRYO_1), Index = 296, Length = 3 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANKIKAKU_1), Index = 299, Length = 3 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SAIYOTANKUBUN_1, Name = CommonUtility.GetPropertyName(() => dtDummy.SAIYOTANKUBUN_1), Index = 302, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_MISHIYO1, Name = CommonUtility.GetPropertyName(() => dtDummy.MISHIYO1), Index = 303, Length = 6 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_MISHIYO2, Name = CommonUtility.GetPropertyName(() => dtDummy.MISHIYO2), Index = 309, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.SURYO_2), Index = 313, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANI_2), Index = 326, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_TANKA_2, Name = CommonUtility.GetPropertyName(() => dtDummy.TANKA_2), Index = 330, Length = 15 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KINGAKU_2, Name = CommonUtility.GetPropertyName(() => dtDummy.KINGAKU_2), Index = 345, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SHOSUHYOGEN_2, Name = CommonUtility.GetPropertyName(() => dtDummy.SHOSUHYOGEN_2), Index = 358, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANI_CD_2), Index = 359, Length = 2 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANSHUMOKU_2), Index = 361, Length = 2 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANKAMOKU_2), Index = 363, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANBUI_2), Index = 367, Length = 3 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANZAIRYO_2), Index = 370, Length = 3 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANKIKAKU_2), Index = 373, Length = 3 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SAIYOTANKUBUN_2, Name = CommonUtility.GetPropertyName(() => dtDummy.SAIYOTANKUBUN_2), Index = 376, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_MISHIYO3, Name = CommonUtility.GetPropertyName(() => dtDummy.MISHIYO3), Index = 377, Length = 6 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_MISHIYO4, Name = CommonUtility.GetPropertyName(() => dtDummy.MISHIYO4), Index = 383, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.SURYO_3), Index = 387, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANI_3), Index = 400, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_TANKA_3, Name = CommonUtility.GetPropertyName(() => dtDummy.TANKA_3), Index = 404, Length = 15 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KINGAKU_3, Name = CommonUtility.GetPropertyName(() => dtDummy.KINGAKU_3), Index = 419, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SHOSUHYOGEN_3, Name = CommonUtility.GetPropertyName(() => dtDummy.SHOSUHYOGEN_3), Index = 432, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANI_CD_3), Index = 433, Length = 2 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANSHUMOKU_3), Index = 435, Length = 2 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANKAMOKU_3), Index = 437, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANBUI_3), Index = 441, Length = 3 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANZAIRYO_3), Index = 444, Length = 3 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANKIKAKU_3), Index = 447, Length = 3 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SAIYOTANKUBUN_3, Name = CommonUtility.GetPropertyName(() => dtDummy.SAIYOTANKUBUN_3), Index = 450, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_MISHIYO5, Name = CommonUtility.GetPropertyName(() => dtDummy.MISHIYO5), Index = 451, Length = 6 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_MISHIYO6, Name = CommonUtility.GetPropertyName(() => dtDummy.MISHIYO6), Index = 457, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_BIKO_UE_1, Name = CommonUtility.GetPropertyName(() => dtDummy.BIKO_UE_1), Index = 461, Length = 20 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_BIKO_SHITA_1, Name = CommonUtility.GetPropertyName(() => dtDummy.BIKO_SHITA_1), Index = 481, Length = 20 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KEIHYOGEN_MAE, Name = CommonUtility.GetPropertyName(() => dtDummy.KEIHYOGEN_MAE), Index = 501, Length = 32 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KEIHYOGEN_ATO, Name = CommonUtility.GetPropertyName(() => dtDummy.KEIHYOGEN_ATO), Index = 533, Length = 32 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_JUZOKU_BUNBO, Name = CommonUtility.GetPropertyName(() => dtDummy.JUZOKU_BUNBO), Index = 565, Length = 2 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_BESHI_BUNBO, Name = CommonUtility.GetPropertyName(() => dtDummy.BESHI_BUNBO), Index = 567, Length = 11 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SHUMOKU_CD, Name = CommonUtility.GetPropertyName(() => dtDummy.SHUMOKU_CD), Index = 578, Length = 2 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KAMOKU_CD, Name = CommonUtility.GetPropertyName(() => dtDummy.KAMOKU_CD), Index = 580, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_BUI_CD, Name = CommonUtility.GetPropertyName(() => dtDummy.BUI_CD), Index = 584, Length = 3 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.ZAIRYO_CD), Index = 587, Length = 3 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KIKAKU_CD, Name = CommonUtility.GetPropertyName(() => dtDummy.KIKAKU_CD), Index = 590, Length = 3 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SHUKEI_CD, Name = CommonUtility.GetPropertyName(() => dtDummy.SHUKEI_CD), Index = 593, Length = 3 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_NAIGAI_KBN, Name = CommonUtility.GetPropertyName(() => dtDummy.NAIGAI_KBN), Index = 596, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_LIST_CD, Name = CommonUtility.GetPropertyName(() => dtDummy.LIST_CD), Index = 597, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.USER_CD_1), Index = 610, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.USER_CD_2), Index = 614, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.USER_CD_3), Index = 618, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KINTO_WARITSUKE, Name = CommonUtility.GetPropertyName(() => dtDummy.KINTO_WARITSUKE), Index = 622, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_BESHI_BUNBO_SHOSU, Name = CommonUtility.GetPropertyName(() => dtDummy.BESHI_BUNBO_SHOSU), Index = 623, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.ZERO_INJI), Index = 624, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_BESHI_TAITOL_SHUBETSU, Name = CommonUtility.GetPropertyName(() => dtDummy.BESSHI_TAITOL_SHUBETSU), Index = 625, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_BESHI_TAITOL, Name = CommonUtility.GetPropertyName(() => dtDummy.BESSHI_TAITOL), Index = 626, Length = 32 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.MEBIKI_1), Index = 658, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.MEBIKI_2), Index = 671, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.MEBIKI_3), Index = 684, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_BIKO_UE_2, Name = CommonUtility.GetPropertyName(() => dtDummy.BIKO_UE_2), Index = 697, Length = 20 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_BIKO_SHITA_2, Name = CommonUtility.GetPropertyName(() => dtDummy.BIKO_SHITA_2), Index = 717, Length = 20 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_BIKO_UE_3, Name = CommonUtility.GetPropertyName(() => dtDummy.BIKO_UE_3), Index = 737, Length = 20 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_BIKO_SHITA_3, Name = CommonUtility.GetPropertyName(() => dtDummy.BIKO_SHITA_3), Index = 757, Length = 20 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_FUSEN, Name = CommonUtility.GetPropertyName(() => dtDummy.FUSEN), Index = 777, Length = 10 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KEIBIKO, Name = CommonUtility.GetPropertyName(() => dtDummy.KEIBIKO), Index = 787, Length = 20 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.SUKEISANSHIKI_1), Index = 807, Length = 100 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.SUKEISANSHIKI_2), Index = 907, Length = 100 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.SUKEISANSHIKI_3), Index = 1007, Length = 100 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANKAKEISANSHIKI_1), Index = 1107, Length = 100 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANKAKEISANSHIKI_2), Index = 1207, Length = 100 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANKAKEISANSHIKI_3), Index = 1307, Length = 100 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANKA_UE_1), Index = 1407, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KG_UE_1, Name = CommonUtility.GetPropertyName(() => dtDummy.KG_UE_1), Index = 1420, Length = 15 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANKA_UE_2), Index = 1435, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KG_UE_2, Name = CommonUtility.GetPropertyName(() => dtDummy.KG_UE_2), Index = 1448, Length = 15 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANKA_UE_3), Index = 1463, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KG_UE_3, Name = CommonUtility.GetPropertyName(() => dtDummy.KG_UE_3), Index = 1476, Length = 15 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KOSHIN_HIZUKE, Name = CommonUtility.GetPropertyName(() => dtDummy.KOSHIN_HIZUKE), Index = 1491, Length = 20 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_PAGE_BANGO, Name = CommonUtility.GetPropertyName(() => dtDummy.PAGE_BANGO), Index = 1511, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KAISO, Name = CommonUtility.GetPropertyName(() => dtDummy.KAISO), Index = 1515, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.UID), Index = 1516, Length = 10 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SAIYO_GYOSHA_BANGO, Name = CommonUtility.GetPropertyName(() => dtDummy.SAIYO_GYOSHA_BANGO), Index = 1526, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SAIYO_GYOSHA_NM, Name = CommonUtility.GetPropertyName(() => dtDummy.SAIYO_GYOSHA_NM), Index = 1527, Length = 32 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.STATUS), Index = 1559, Length = 2 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.USER_CD_4), Index = 1561, Length = 6 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.USER_CD_5), Index = 1567, Length = 6 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_MOKUHYO_KG_1, Name = CommonUtility.GetPropertyName(() => dtDummy.MOKUHYO_KG_1), Index = 1573, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_MOKUHYO_KG_2, Name = CommonUtility.GetPropertyName(() => dtDummy.MOKUHYO_KG_2), Index = 1586, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_MOKUHYO_KG_3, Name = CommonUtility.GetPropertyName(() => dtDummy.MOKUHYO_KG_3), Index = 1599, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.SURYO_4), Index = 1612, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANI_4), Index = 1625, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_TANKA_4, Name = CommonUtility.GetPropertyName(() => dtDummy.TANKA_4), Index = 1629, Length = 15 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KINGAKU_4, Name = CommonUtility.GetPropertyName(() => dtDummy.KINGAKU_4), Index = 1644, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SHOSUHYOGEN_4, Name = CommonUtility.GetPropertyName(() => dtDummy.SHOSUHYOGEN_4), Index = 1657, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANI_CD_4), Index = 1658, Length = 2 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANSHUMOKU_4), Index = 1660, Length = 2 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANKAMOKU_4), Index = 1662, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANBUI_4), Index = 1666, Length = 3 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANZAIRYO_4), Index = 1669, Length = 3 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANKIKAKU_4), Index = 1672, Length = 3 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SAIYOTANKUBUN_4, Name = CommonUtility.GetPropertyName(() => dtDummy.SAIYOTANKUBUN_4), Index = 1675, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANKA_UE_4), Index = 1676, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KG_UE_4, Name = CommonUtility.GetPropertyName(() => dtDummy.KG_UE_4), Index = 1689, Length = 15 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.MEBIKI_4), Index = 1704, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_BIKO_UE_4, Name = CommonUtility.GetPropertyName(() => dtDummy.BIKO_UE_4), Index = 1717, Length = 20 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_BIKO_SHITA_4, Name = CommonUtility.GetPropertyName(() => dtDummy.BIKO_SHITA_4), Index = 1737, Length = 20 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.SUKEISANSHIKI_4), Index = 1757, Length = 100 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANKAKEISANSHIKI_4), Index = 1857, Length = 100 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_MOKUHYO_KG_4, Name = CommonUtility.GetPropertyName(() => dtDummy.MOKUHYO_KG_4), Index = 1957, Length = 13 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KOMOKU_CD, Name = CommonUtility.GetPropertyName(() => dtDummy.KOMOKU_CD), Index = 1970, Length = 12 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_GYOSHU_CD, Name = CommonUtility.GetPropertyName(() => dtDummy.GYOSHU_CD), Index = 1982, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_YOSO_CD, Name = CommonUtility.GetPropertyName(() => dtDummy.YOSO_CD), Index = 1986, Length = 2 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KUBUN_CD, Name = CommonUtility.GetPropertyName(() => dtDummy.KUBUN_CD), Index = 1988, Length = 8 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_HIROI_CD, Name = CommonUtility.GetPropertyName(() => dtDummy.HIROI_CD), Index = 1996, Length = 10 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TANTO_BUSHO_NM), Index = 2006, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KARI_GYOSHA_CD, Name = CommonUtility.GetPropertyName(() => dtDummy.KARI_GYOSHA_CD), Index = 2007, Length = 2 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KARI_GYOSHA_NM, Name = CommonUtility.GetPropertyName(() => dtDummy.KARI_GYOSHA_NM), Index = 2009, Length = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_BUNRUI_NM_1, Name = CommonUtility.GetPropertyName(() => dtDummy.BUNRUI_NM_1), Index = 2013, Length = 10 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_GYOSHA_NM_1, Name = CommonUtility.GetPropertyName(() => dtDummy.GYOSHA_NM_1), Index = 2023, Length = 32 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KAKE_RT_1, Name = CommonUtility.GetPropertyName(() => dtDummy.KAKE_RT_1), Index = 2055, Length = 5 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_MITSUMORI_TANKA_1, Name = CommonUtility.GetPropertyName(() => dtDummy.MITSUMORI_TANKA_1), Index = 2060, Length = 15 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_COMMENT_1, Name = CommonUtility.GetPropertyName(() => dtDummy.COMMENT_1), Index = 2075, Length = 40 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_BUNRUI_NM_2, Name = CommonUtility.GetPropertyName(() => dtDummy.BUNRUI_NM_2), Index = 2115, Length = 10 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_GYOSHA_NM_2, Name = CommonUtility.GetPropertyName(() => dtDummy.GYOSHA_NM_2), Index = 2125, Length = 32 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KAKE_RT_2, Name = CommonUtility.GetPropertyName(() => dtDummy.KAKE_RT_2), Index = 2157, Length = 5 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_MITSUMORI_TANKA_2, Name = CommonUtility.GetPropertyName(() => dtDummy.MITSUMORI_TANKA_2), Index = 2162, Length = 15 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_COMMENT_2, Name = CommonUtility.GetPropertyName(() => dtDummy.COMMENT_2), Index = 2177, Length = 40 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_BUNRUI_NM_3, Name = CommonUtility.GetPropertyName(() => dtDummy.BUNRUI_NM_3), Index = 2217, Length = 10 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_GYOSHA_NM_3, Name = CommonUtility.GetPropertyName(() => dtDummy.GYOSHA_NM_3), Index = 2227, Length = 32 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KAKE_RT_3, Name = CommonUtility.GetPropertyName(() => dtDummy.KAKE_RT_3), Index = 2259, Length = 5 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_MITSUMORI_TANKA_3, Name = CommonUtility.GetPropertyName(() => dtDummy.MITSUMORI_TANKA_3), Index = 2264, Length = 15 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_COMMENT_3, Name = CommonUtility.GetPropertyName(() => dtDummy.COMMENT_3), Index = 2279, Length = 40 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_BUNRUI_NM_4, Name = CommonUtility.GetPropertyName(() => dtDummy.BUNRUI_NM_4), Index = 2319, Length = 10 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_GYOSHA_NM_4, Name = CommonUtility.GetPropertyName(() => dtDummy.GYOSHA_NM_4), Index = 2329, Length = 32 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KAKE_RT_4, Name = CommonUtility.GetPropertyName(() => dtDummy.KAKE_RT_4), Index = 2361, Length = 5 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_MITSUMORI_TANKA_4, Name = CommonUtility.GetPropertyName(() => dtDummy.MITSUMORI_TANKA_4), Index = 2366, Length = 15 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_COMMENT_4, Name = CommonUtility.GetPropertyName(() => dtDummy.COMMENT_4), Index = 2381, Length = 40 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_MEISAI_BANGO, Name = CommonUtility.GetPropertyName(() => dtDummy.MEISAI_BANGO), Index = 2421, Length = 25 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_MEISAI_BANGO2, Name = CommonUtility.GetPropertyName(() => dtDummy.MEISAI_BANGO2), Index = 2446, Length = 5 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.TORIHIKI_KUBUN_CD), Index = 2451, Length = 5 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.ZAIKOUKU_CD), Index = 2456, Length = 2 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KENSETSU_SHIKIZAI_CD, Name = CommonUtility.GetPropertyName(() => dtDummy.KENSETSU_SHIKIZAI_CD), Index = 2458, Length = 40 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.SOSHINKEKA_CD), Index = 2498, Length = 2 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_JUSHINKEKA_CD, Name = CommonUtility.GetPropertyName(() => dtDummy.JUSHINKEKA_CD), Index = 2500, Length = 2 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SHIYO_KIKAN_1, Name = CommonUtility.GetPropertyName(() => dtDummy.SHIYO_KIKAN_1), Index = 2502, Length = 8 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SHIYO_KIKAN_TANI_1, Name = CommonUtility.GetPropertyName(() => dtDummy.SHIYO_KIKAN_TANI_1), Index = 2510, Length = 6 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_HOJO_SU_1, Name = CommonUtility.GetPropertyName(() => dtDummy.HOJO_SU_1), Index = 2516, Length = 11 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_HOJO_SU_TANI_1, Name = CommonUtility.GetPropertyName(() => dtDummy.HOJO_SU_TANI_1), Index = 2527, Length = 6 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SHIYO_KIKAN_2, Name = CommonUtility.GetPropertyName(() => dtDummy.SHIYO_KIKAN_2), Index = 2533, Length = 8 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SHIYO_KIKAN_TANI_2, Name = CommonUtility.GetPropertyName(() => dtDummy.SHIYO_KIKAN_TANI_2), Index = 2541, Length = 6 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_HOJO_SU_2, Name = CommonUtility.GetPropertyName(() => dtDummy.HOJO_SU_2), Index = 2547, Length = 11 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_HOJO_SU_TANI_2, Name = CommonUtility.GetPropertyName(() => dtDummy.HOJO_SU_TANI_2), Index = 2558, Length = 6 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SHIYO_KIKAN_3, Name = CommonUtility.GetPropertyName(() => dtDummy.SHIYO_KIKAN_3), Index = 2564, Length = 8 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SHIYO_KIKAN_TANI_3, Name = CommonUtility.GetPropertyName(() => dtDummy.SHIYO_KIKAN_TANI_3), Index = 2572, Length = 6 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_HOJO_SU_3, Name = CommonUtility.GetPropertyName(() => dtDummy.HOJO_SU_3), Index = 2578, Length = 11 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_HOJO_SU_TANI_3, Name = CommonUtility.GetPropertyName(() => dtDummy.HOJO_SU_TANI_3), Index = 2589, Length = 6 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SHIYO_KIKAN_4, Name = CommonUtility.GetPropertyName(() => dtDummy.SHIYO_KIKAN_4), Index = 2595, Length = 8 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SHIYO_KIKAN_TANI_4, Name = CommonUtility.GetPropertyName(() => dtDummy.SHIYO_KIKAN_TANI_4), Index = 2603, Length = 6 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_HOJO_SU_4, Name = CommonUtility.GetPropertyName(() => dtDummy.HOJO_SU_4), Index = 2609, Length = 11 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_HOJO_SU_TANI_4, Name = CommonUtility.GetPropertyName(() => dtDummy.HOJO_SU_TANI_4), Index = 2620, Length = 6 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_MAKER_CD, Name = CommonUtility.GetPropertyName(() => dtDummy.MAKER_CD), Index = 2626, Length = 25 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_MAKER_NM, Name = CommonUtility.GetPropertyName(() => dtDummy.MAKER_NM), Index = 2651, Length = 40 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SHOSHA_CD, Name = CommonUtility.GetPropertyName(() => dtDummy.SHOSHA_CD), Index = 2691, Length = 25 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_SHOSHA_NM, Name = CommonUtility.GetPropertyName(() => dtDummy.SHOSHA_NM), Index = 2716, Length = 40 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_HENKO_CD, Name = CommonUtility.GetPropertyName(() => dtDummy.HENKO_CD), Index = 2756, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_MEISAI_CD, Name = CommonUtility.GetPropertyName(() => dtDummy.MEISAI_CD), Index = 2757, Length = 50 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = CommonUtility.GetPropertyName(() => dtDummy.ZOKUSEI_CD), Index = 2807, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_HOJO_MEISAI_CD, Name = CommonUtility.GetPropertyName(() => dtDummy.HOJO_MEISAI_CD), Index = 2808, Length = 2 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_NYURYOKU_ZOKUSEI, Name = CommonUtility.GetPropertyName(() => dtDummy.NYURYOKU_ZOKUSEI), Index = 2810, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KANKEIDUKE_1, Name = CommonUtility.GetPropertyName(() => dtDummy.KANKEIDUKE_1), Index = 2811, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KANKEIDUKE_2, Name = CommonUtility.GetPropertyName(() => dtDummy.KANKEIDUKE_2), Index = 2812, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KANKEIDUKE_3, Name = CommonUtility.GetPropertyName(() => dtDummy.KANKEIDUKE_3), Index = 2813, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_KANKEIDUKE_4, Name = CommonUtility.GetPropertyName(() => dtDummy.KANKEIDUKE_4), Index = 2814, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CMP_BUF, Name = BUF, Index = 2815, Length = 1 },
            };
            // equalsKaiso reads SOU_NO.Value of every row it compares, so a row without it is an error.
            this._compassDtNotBlankItemInfo = new[] { CommonUtility.GetPropertyName(() => dtDummy.SOU_NO) };
            // Both fields refer to the same one-element array rather than to copies. SOU_NO, the
            // 2-byte field at offset 0, is therefore the only must-not-be-blank field and also the
            // only field whose blank value is an error. Giving these lists different contents
            // requires building a second array, because the fields are readonly and a C# array has
            // a fixed length.
            this._compassDtBlankErrorItemInfo = this._compassDtNotBlankItemInfo;
            // A number that does not parse counts as an error (the kind's default) for every field.
            this._compassDtRecordItemErrorWarningKbnInfo = this._compassDtRecordItemInfo
                .Select(item => new typeRecordItemErrorWarningKbnInfo { Name = item.Name, ErrorOrWarning = ErrorWarningKbn.Error }).ToArray();
            // An empty array, so any loop over it applies no range check to any detail field. A
            // field's numeric value is then checked only for whether it parses, through the Error
            // kind given to every field above. Adding a range means adding an element here, since
            // the field is readonly.
            this._compassDtRecordItemNumRangeInfo = new typeRecordItemNumRangeInfo[0];
            // 階層プロパティ名のリスト
            this.KAISO_NO_LIST = new[]
            {
                CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO1), CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO2), CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO3), CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO4),
                CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO5), CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO6), CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO7), CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO8),
                CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO9), CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO10), CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO11), CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO12),
                CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO13), CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO14), CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO15), CommonUtility.GetPropertyName(() => dtDummy.KAISO_NO16)
            };
        }
    }
}
