/*
 * Holds shared definitions and checks for taking in and writing out the cover (鏡) file and the
 * detail file. Every check returns null when the value passes. Otherwise it returns a
 * VmImportErrorList whose UchiwakeNm names the item and whose MeisaiNm holds the offending value,
 * so a caller can gather every non-null result into one error list. The code tables are
 * dictionaries keyed by the code string as it appears in the file; BizKagamiKbnChk checks values
 * against them. Message properties read the resource again on every access. The output headers fix
 * the column order of the files that are written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// LANRANOR 向けカスタマイズの共通定義 (鏡ファイルの取込・出力)
    /// The cover (鏡) CSV file that D110 takes in has one header row and one data row of
    /// LANRANOR_TORIKOMI_RECORD_DATA_CNT fields; the items are named by LANRANOR_KBN_IMPORT_OPCD_6 in
    /// the order of the file's columns, and the checks below report with those names.
    /// </summary>
    public partial class Z006_LanranorCustomCommon
    {
        /// <summary>
        /// 鏡ファイルの項目 (取込ファイルの列の順)
        /// </summary>
        public enum LANRANOR_KBN_IMPORT_OPCD_6
        {
            /// <summary>
            /// Member names are used as display text through ToString() in error messages, so
            /// renaming a member changes what the user sees.
            /// </summary>
            見積No,
            物件ｺｰﾄﾞ,
            物件名称,
            PF区分,
            件名,
            見積用途区分_工事,
            工事種別,
            受注区分,
            予定期間_至,
            発注者ｺｰﾄﾞ,
            税区分,
            見積書宛名,
            見積提出予定日,
            見積有効期間,
            ユーザーID,
            作成者氏名,
            部門1コード,
            部門1名称,
            部門2コード,
            部門2名称,
            確度,
            社員番号,
        }

        /// <summary>取込ファイル1行の項目数 (列 0～26)</summary>
        public const int LANRANOR_TORIKOMI_RECORD_DATA_CNT = 27;

        /// <summary>物件名称の最大バイト数 (Shift_JIS)</summary>
        public const int LANRANOR_MAX_BYTE_BUKENMEI = 100;

        /// <summary>工事件名の最大バイト数 (Shift_JIS)</summary>
        public const int LANRANOR_MAX_BYTE_KOJIKENMEI = 100;

        /// <summary>見積書宛名の最大バイト数 (Shift_JIS)</summary>
        public const int LANRANOR_MAX_BYTE_ATENA = 80;

        /// <summary>見積番号と枝番の区切り</summary>
        public const string EDABAN_SPLIT_OPCD6 = "-";

        /// <summary>付帯工事区分のコード (取込で見積条件9に入れる)</summary>
        public const string LANRANOR_FUTAIKOJI_KBN_CD_OPCD6 = "0";

        /// <summary>東京支店の支店コード</summary>
        public const string LANRANOR_TOKYO_SHITENCD_OPCD_6 = "02";

        /// <summary>東北支店の支店コード (ファイルは東京支店のフォルダに置く)</summary>
        public const string LANRANOR_TOHOKU_SHITENCD_OPCD_6 = "03";

        /// <summary>本支店 (支店コード, 支店名)</summary>
        public static readonly Dictionary<string, string> LANRANOR_HONSHITEN_DIC_OPCD_6 = new Dictionary<string, string>
        {
            { "01", "本店" },
            { LANRANOR_TOKYO_SHITENCD_OPCD_6, "東京支店" },
            { LANRANOR_TOHOKU_SHITENCD_OPCD_6, "東北支店" },
        };

        /// <summary>見積用途区分 (コード, 名称)</summary>
        public static readonly Dictionary<string, string> LANRANOR_KEIKAKUKBN_DIC_OPCD_6 = new Dictionary<string, string>
        {
            { "1", "工事" },
            { "2", "計画" },
        };

        /// <summary>工事種別 (コード, 名称)</summary>
        public static readonly Dictionary<string, string> LANRANOR_KOJISHUBETSU_DIC_OPCD_6 = new Dictionary<string, string>
        {
            { "1", "新築" },
            { "2", "改修" },
        };

        /// <summary>受注区分 (コード, 名称)</summary>
        public static readonly Dictionary<string, string> LANRANOR_JUCHUKBN_DIC_OPCD_6 = new Dictionary<string, string>
        {
            { "1", "元請" },
            { "2", "下請" },
        };

        /// <summary>見積有効期間 (コード, 名称)</summary>
        public static readonly Dictionary<string, string> LANRANOR_MITSUMORIYUKO_DIC_OPCD_6 = new Dictionary<string, string>
        {
            { "1", "1ヶ月" },
            { "2", "3ヶ月" },
            { "3", "6ヶ月" },
        };

        /// <summary>取込ファイルの置き場所: "L" はこの端末のフォルダ (試験用)、ほかは共有ドライブ</summary>
        public const string LANRANOR_DRIVE_ENVIRONMENT = "M";

        /// <summary>取込ファイルのフォルダ ({0}: 支店コード＋支店名)</summary>
        public const string LANRANOR_DRIVE_PATH_FORMAT = @"M:\{0}";

        /// <summary>取込ファイルのフォルダ (試験用; {0}: 支店コード＋支店名)</summary>
        public const string LANRANOR_DRIVE_PATH_FORMAT_TEST = @"C:\LANRANOR\{0}";

        /// <summary>支店コードが見つからないときのメッセージ ({0}: 支店名)</summary>
        public static string LANRANOR_SHITEN_NOTHING_MSG_OPCD6 => Message.ResourceManager.GetString(nameof(LANRANOR_SHITEN_NOTHING_MSG_OPCD6));

        /// <summary>取込ファイルの行が多すぎるときのメッセージ</summary>
        public static string LANRANOR_OVER_ROWS_MSG_OPCD6 => Message.ResourceManager.GetString(nameof(LANRANOR_OVER_ROWS_MSG_OPCD6));

        /// <summary>取込ファイルの項目数が違うときのメッセージ ({0}: 項目数)</summary>
        public static string LANRANOR_OVER_COLS_MSG_OPCD6 => Message.ResourceManager.GetString(nameof(LANRANOR_OVER_COLS_MSG_OPCD6));

        /// <summary>取込ファイルにデータ行がないときのメッセージ</summary>
        public static string LANRANOR_LACK_ROWS_MSG_OPCD6 => Message.ResourceManager.GetString(nameof(LANRANOR_LACK_ROWS_MSG_OPCD6));

        /// <summary>
        /// バイト数チェック: 値の Shift_JIS のバイト数が最大を超えるとエラー (空はチェックしない)
        /// </summary>
        /// <param name="target">値</param>
        /// <param name="maxByte">最大バイト数</param>
        /// <param name="targetKomoku">項目</param>
        /// <returns>エラー (なければ null)</returns>
        public VmImportErrorList BizStrMaxByteChk(string target, int maxByte, LANRANOR_KBN_IMPORT_OPCD_6 targetKomoku)
        {
            // With maxByte 100, 50 full-width characters are 100 Shift_JIS bytes and pass, while
            // 51 are 102 and fail. Half-width characters count one byte each.
            if (string.IsNullOrEmpty(target) || Encoding.GetEncoding("Shift_JIS").GetByteCount(target) <= maxByte)
            {
                return null;
            }

            VmImportErrorList ret = new VmImportErrorList();
            ret.ItemName = Display.TXT_KAGAMI;
            ret.UchiwakeNm = targetKomoku.ToString();
            ret.MeisaiNm = target;
            // The message reuses UchiwakeNm, so it names the enum member, for example 物件名称
            // followed by the limit.
            ret.ErrorMessage = ret.UchiwakeNm + "が" + maxByte + "byteを超えています。";
            return ret;
        }

        /// <summary>
        /// 区分チェック: 値が区分 (コード, 名称) のコードにないとエラー
        /// </summary>
        /// <param name="target">値</param>
        /// <param name="targetKbn">項目</param>
        /// <param name="kbnDic">区分</param>
        /// <returns>エラー (なければ null)</returns>
        public VmImportErrorList BizKagamiKbnChk(string target, LANRANOR_KBN_IMPORT_OPCD_6 targetKbn, Dictionary<string, string> kbnDic)
        {
            // The null test must come first, because Dictionary.ContainsKey throws on a null key.
            // Null therefore always fails. Matching is exact and ordinal: for 見積用途区分, "1" passes
            // but "01" and " 1" fail.
            if (target != null && kbnDic.ContainsKey(target))
            {
                return null;
            }

            VmImportErrorList ret = new VmImportErrorList();
            ret.ItemName = Display.TXT_KAGAMI;
            ret.UchiwakeNm = targetKbn.ToString();
            // MeisaiNm can be null here, when the value itself was null.
            ret.MeisaiNm = target;
            ret.ErrorMessage = targetKbn.ToString() + "に正しい値が設定されていません。";
            return ret;
        }

        /// <summary>
        /// 工事件名のカンマチェック: CSV の区切りになるカンマ (半角・全角) を含むとエラー
        /// </summary>
        /// <param name="kojiNm">工事件名</param>
        /// <returns>エラー (なければ null)</returns>
        public VmImportErrorList KojiNm_CommaChk(string kojiNm)
        {
            // Both the half-width ',' and the full-width '，' are rejected; a null or empty title
            // passes.
            if (string.IsNullOrEmpty(kojiNm) || !kojiNm.Any(c => c == ',' || c == '，'))
            {
                return null;
            }

            VmImportErrorList ret = new VmImportErrorList();
            ret.ItemName = Display.TXT_KAGAMI;
            // The item name is always 件名, since this check takes no item argument.
            ret.UchiwakeNm = LANRANOR_KBN_IMPORT_OPCD_6.件名.ToString();
            ret.MeisaiNm = kojiNm;
            ret.ErrorMessage = ret.UchiwakeNm + "にカンマは使用できません。";
            return ret;
        }
        /// <summary>確度 (コード名; 出力できるのは C010, C060, C070)</summary>
        public enum LANRANOR_KAKUDO_ENUM_OPCD_6
        {
            /// <summary>
            /// Member names serve as the keys of LANRANOR_KAKUDO_DIC_OPCD_6 through ToString(), so
            /// renaming a member changes the key looked up.
            /// </summary>
            C010,
            C020,
            C030,
            C040,
            C050,
            C060,
            C070,
        }

        /// <summary>確度 (コード名, 名称)</summary>
        public static readonly Dictionary<string, string> LANRANOR_KAKUDO_DIC_OPCD_6 = new Dictionary<string, string>
        {
            { LANRANOR_KAKUDO_ENUM_OPCD_6.C010.ToString(), "受注" },
            { LANRANOR_KAKUDO_ENUM_OPCD_6.C020.ToString(), "A" },
            { LANRANOR_KAKUDO_ENUM_OPCD_6.C030.ToString(), "B" },
            { LANRANOR_KAKUDO_ENUM_OPCD_6.C040.ToString(), "C" },
            { LANRANOR_KAKUDO_ENUM_OPCD_6.C050.ToString(), "D" },
            { LANRANOR_KAKUDO_ENUM_OPCD_6.C060.ToString(), "提出" },
            { LANRANOR_KAKUDO_ENUM_OPCD_6.C070.ToString(), "契約" },
        };

        /// <summary>日付の項目</summary>
        public enum LANRANOR_DATE_CHK_OPCD_6
        {
            /// <summary>
            /// Member names are used as text in the date error messages, as with the import item
            /// names.
            /// </summary>
            予定期間_自,
            予定期間_至,
            見積提出予定日,
        }

        /// <summary>枝番の桁数 (出力で左をゼロで埋める)</summary>
        public const int EDABAN_MAX_LENGTH_OPCD_6 = 2;

        /// <summary>見積有効期間の省略値 (未設定として扱う)</summary>
        public const string LANRANOR_SHORYAKUCHI_MITSUMORIYUKO_CD_OPCD6 = "0";

        /// <summary>数量の小数桁数 (出力で切り捨てる桁)</summary>
        public const int LANRANOR_SHOSU_KETA_CHOSEI_SU = 2;

        /// <summary>数量・単価・金額の最大桁数</summary>
        public const int LANRANOR_MAX_LENGTH_SU = 11;
        /// <summary>
        /// Unit price allows one more digit than quantity, and amount one more than unit price.
        /// </summary>
        public const int LANRANOR_MAX_LENGTH_TN = 12;
        public const int LANRANOR_MAX_LENGTH_KG = 13;

        /// <summary>出力ファイルのフォルダ ({0}: 支店コード＋支店名)</summary>
        public const string LANRANOR_SAVE_PATH_FORMAT = @"M:\{0}";

        /// <summary>出力ファイルのフォルダ (試験用; {0}: 支店コード＋支店名)</summary>
        public const string LANRANOR_SAVE_PATH_FORMAT_TEST = @"C:\LANRANOR\{0}";

        /// <summary>物件フォルダの下の出力フォルダ</summary>
        public const string LANRANOR_OUTPUT_FOLDER_NM = @"\見積";

        /// <summary>鏡ファイルの見出し (出力の列の順)</summary>
        public static readonly string[] LANRANOR_FILE_HEADER_KAGAMI_OPCD_6 =
        {
            "見積No", "物件名称", "枝番", "PF区分", "件名", "元請名称", "工区", "現場代理人氏名", "TEL", "工期開始", "工期終了",
            "提出先", "工法", "消費税率", "宛名", "見積書提出予定日", "見積有効期限", "備考",
        };

        /// <summary>明細ファイルの見出し (出力の列の順)</summary>
        public static readonly string[] LANRANOR_FILE_HEADER_MEISAI_OPCD_6 =
        {
            "見積No", "明細No", "種目コード", "種目名称", "科目コード", "科目名称", "細目コード", "細目名称", "名称", "数量", "単位",
            "摘要", "作業原価単価", "作業原価金額", "売価単価", "売価金額", "備考", "明細No",
        };

        /// <summary>値引きの種目・科目・細目 (細目マスターにないときの値)</summary>
        public const string LANRANOR_NEBIKI_SHUMOKU_CD_OPCD6 = "90";
        /// <summary>
        /// The codes get longer by level: a 2-digit 種目, a 4-digit 科目 and a 6-digit 細目. Each level's
        /// code begins with the code of the level above.
        /// </summary>
        public const string LANRANOR_NEBIKI_SHUMOKU_NM_OPCD6 = "値引";
        public const string LANRANOR_NEBIKI_KAMOKU_CD_OPCD6 = "9000";
        public const string LANRANOR_NEBIKI_KAMOKU_NM_OPCD6 = "値引";
        public const string LANRANOR_NEBIKI_SAIMOKU_CD_OPCD6 = "900000";
        public const string LANRANOR_NEBIKI_SAIMOKU_NM_OPCD6 = "値引";

        /// <summary>細目マスターで値引きを探す名称</summary>
        public const string LANRANOR_NEBIKI_SEARCH_SAIMOKU_NM_OPCD6 = "値引";

        /// <summary>諸経費の種目・科目・細目 (細目マスターにないときの値)</summary>
        public const string LANRANOR_SHOKEIHI_SHUMOKU_CD_OPCD6 = "80";
        /// <summary>
        /// These names are also the values searched for in the 細目 master through
        /// LANRANOR_SHOKEIHI_SEARCH_SAIMOKU_NM_OPCD6.
        /// </summary>
        public const string LANRANOR_SHOKEIHI_SHUMOKU_NM_OPCD6 = "諸経費";
        public const string LANRANOR_SHOKEIHI_KAMOKU_CD_OPCD6 = "8000";
        public const string LANRANOR_SHOKEIHI_KAMOKU_NM_OPCD6 = "諸経費";
        public const string LANRANOR_SHOKEIHI_SAIMOKU_NM_OPCD6 = "諸経費";

        /// <summary>細目マスターで諸経費を探す名称</summary>
        public const string LANRANOR_SHOKEIHI_SEARCH_SAIMOKU_NM_OPCD6 = "諸経費";

        /// <summary>確度が出力できないときのメッセージ</summary>
        public static string KAKUDO_LANRANOR_OUTPUT_ERROR_MESSEAGE => Message.ResourceManager.GetString(nameof(KAKUDO_LANRANOR_OUTPUT_ERROR_MESSEAGE));

        /// <summary>物件フォルダが二つ以上あるときのメッセージ</summary>
        public static string DRIVE_M_DUPLICATE_BUKEN_FOLDER_MSG_OPCD6 => Message.ResourceManager.GetString(nameof(DRIVE_M_DUPLICATE_BUKEN_FOLDER_MSG_OPCD6));

        /// <summary>件名にファイル名に使えない文字があるときのメッセージ</summary>
        public static string NG_STRING_CHK_MSG_OPCD6 => Message.ResourceManager.GetString(nameof(NG_STRING_CHK_MSG_OPCD6));

        /// <summary>入力のしかたの案内 ({0}: 細目名称)</summary>
        public static string LANRANOR_HOW_TO_USE_MSG_OPCD6 => Message.ResourceManager.GetString(nameof(LANRANOR_HOW_TO_USE_MSG_OPCD6));

        /// <summary>備考に加える文 ({0}: BizCalcBikoKG の金額の文)</summary>
        public static string LANRANOR_BIKOADDTXT_OPCD6 => Message.ResourceManager.GetString(nameof(LANRANOR_BIKOADDTXT_OPCD6));

        /// <summary>
        /// 日付チェック: 空でなく日付として読めないとエラー
        /// </summary>
        public VmImportErrorList BizDateTimeChk(string target, LANRANOR_DATE_CHK_OPCD_6 targetKbn)
        {
            DateTime date;
            // DateTime.TryParse uses the current culture, so what counts as a date depends on the
            // machine's settings. A value like "abc" always fails, and empty always passes.
            if (string.IsNullOrEmpty(target) || DateTime.TryParse(target, out date))
            {
                return null;
            }

            // The error's item name is the date item's enum name, so the three date items report
            // separately.
            VmImportErrorList ret = new VmImportErrorList();
            ret.ItemName = Display.TXT_KAGAMI;
            ret.UchiwakeNm = targetKbn.ToString();
            ret.MeisaiNm = target;
            ret.ErrorMessage = targetKbn.ToString() + "に正しい日付が設定されていません。";
            return ret;
        }

        /// <summary>
        /// 日付を yyyy/MM/dd (月日をゼロで埋める) にする。日付として読めない値はそのまま返す
        /// </summary>
        public string BizDateTimeInsertZero(string target, LANRANOR_DATE_CHK_OPCD_6 targetKbn)
        {
            DateTime date;
            // The value comes back unchanged when it is empty or cannot be read, so BizDateTimeChk
            // is what rejects bad dates. This method only normalises.
            if (string.IsNullOrEmpty(target) || !DateTime.TryParse(target, out date))
            {
                return target;
            }
            // A one-digit month or day comes back padded to two digits, and any time part is
            // dropped.
            return date.ToString("yyyy/MM/dd");
        }

        /// <summary>
        /// 枝番チェック: 数字で EDABAN_MAX_LENGTH_OPCD_6 桁以内でないとエラー
        /// </summary>
        public VmImportErrorList BizEdabanChk(string target)
        {
            // Unlike the other checks, null or empty fails here. "5" and "05" pass, while "123"
            // (too long) and "5a" fail.
            if (!string.IsNullOrEmpty(target) && target.Length <= EDABAN_MAX_LENGTH_OPCD_6 && target.All(char.IsDigit))
            {
                return null;
            }

            VmImportErrorList ret = new VmImportErrorList();
            ret.ItemName = Display.TXT_KAGAMI;
            // The item name is a fixed literal, because 枝番 has no member in the import item enum.
            ret.UchiwakeNm = "枝番";
            ret.MeisaiNm = target;
            ret.ErrorMessage = "枝番は" + EDABAN_MAX_LENGTH_OPCD_6 + "桁以内の数字で設定してください。";
            return ret;
        }

        /// <summary>
        /// 細目マスターから名称の細目を探す (なければ null)
        /// </summary>
        public UdtMstSaimoku BizGetSaimokuUdt(string saimokuNm, IEnumerable<UdtMstSaimoku> mstSaimokuList)
        {
            // A null master list gives null. If several entries share the name, the first in list
            // order is returned.
            return mstSaimokuList?.FirstOrDefault(x => x.SAIMOKU_NM == saimokuNm);
        }

        /// <summary>
        /// 備考の金額の文: 工事金額と、条件付き事項の二つの文をつなぐ
        /// </summary>
        public string BizCalcBikoKG(decimal? kojiKg, string jokenTsukiji, string jokenTsukiji2)
        {
            // A null amount prints as "0", and null texts add nothing. For example, 1234567 with
            // "A" and null gives "1,234,567A". The "#,0" format shows no decimals and uses the
            // current culture's group separator.
            return string.Format("{0:#,0}", kojiKg ?? 0) + (jokenTsukiji ?? string.Empty) + (jokenTsukiji2 ?? string.Empty);
        }

        /// <summary>
        /// 単位チェック: 単位コードが単位マスターにないとエラー (内訳・明細の番号と元提区分を添える)
        /// </summary>
        public VmImportErrorList BizTaniChk(string taniCd, string taniNm, long? uchiwakeNo, long? meisaiNo, int mototeiKbn,
            List<UdtMstTani> mstTaniList, IEnumerable<UdtReadUchiwakeTreeRet> uchiwakeNoList, IEnumerable<UdtHanyoNameRet> motoTeiKbnHanyoNameRet,
            IEnumerable<UdtDatateikyoUchiwakeDetailRet> uchiwakeDetailRetList, IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetailRetList)
        {
            // A unit passes when its code is in the master, or, when no code is given, when its
            // name is. A null master list always gives an error.
            if (mstTaniList != null && mstTaniList.Any(x => x.TANI_CD == taniCd || (taniCd == null && x.TANI_NM == taniNm)))
            {
                return null;
            }

            VmImportErrorList ret = new VmImportErrorList();
            // ItemName holds the 元提区分 number as text here, not the cover label the other checks
            // use, so unit errors group by that number.
            ret.ItemName = mototeiKbn.ToString();
            ret.UchiwakeNo = uchiwakeNo;
            ret.MeisaiNm = taniNm;
            // The detail number is appended in brackets only when one is given; 内訳-level errors
            // carry just the unit name.
            ret.ErrorMessage = "単位「" + taniNm + "」が単位マスターにありません。" + (meisaiNo == null ? string.Empty : "(明細No " + meisaiNo + ")");
            return ret;
        }
    }

    /// <summary>
    /// 見積書の保存のしかた (VmExportInfo.SaveFileMode_OPCD6)
    /// </summary>
    public enum SaveFileMode_OPCD6
    {
        NORMAL_MODE = 0,
        ZIP_MODE = 1,
    }

    /// <summary>
    /// KESC 移行の汎用名称のカテゴリ番号
    /// </summary>
    public enum KESC_IKOU_CATEGORYNO
    {
        JOUKENTSUKIJI = 9001,
        JOUKENTSUKIJI2 = 9002,
    }
}
