using System.Collections.Generic;
using K_BH_COMMON_LIB;
using System.Windows.Forms;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class D060_CompassFileImport : ID000_FileImporter
    {
        #region プライベート定数

        #region 外部ファイルの拡張子
        /// <summary>
        /// Both spellings are kept because an extension match is done on the literal text; a file
        /// named with mixed case such as ".Txt" matches neither constant.
        /// </summary>
        private const string EXTENSION_WITH_PERIOD_TXT_LOWER = ".txt";
        private const string EXTENSION_WITH_PERIOD_TXT_UPPER = ".TXT";

        #endregion

        #region 科目属性
        /// <summary>
        /// Subject attributes read from the file; "P" here and NYURYOKU_ZOKUSEI_COMMENT_P below are
        /// the same letter in two different fields and must not be swapped.
        /// </summary>
        private const string KAI_PAGE_ZOKUSEI_P = "P";
        private const string BAN_NASHI_ZOKUSEI_N = "N";

        #endregion

        #region その他
        /// <summary>
        /// Detail kinds 3 and 4 are the only detail kinds this importer names as constants.
        /// </summary>
        private const int MEISAI_TYPE_3 = 3;
        private const int MEISAI_TYPE_4 = 4;
        /// <summary>
        /// Pairs with RECORD_ZOKUSEI_KANKEIGIRI; the link row code "K" and this value of 1 describe
        /// the same kind of row in two forms.
        /// </summary>
        private const int KANKEIDUKE_KANKEIGIRI = 1;
        /// <summary>
        /// Key used for the buffer entry; it must match the key the reading code looks up, or that
        /// lookup finds nothing.
        /// </summary>
        private const string BUF = "BUF";
        /// <summary>
        /// Upper bound on the length of one record line; a line longer than this cannot match any
        /// of the fixed layouts this importer checks against.
        /// </summary>
        private const int RECORD_MAX_LENGTH = 2816;
        /// <summary>
        /// Hierarchy kinds stored with staged rows; "S", "M" and "B" share letters with the record
        /// codes but form a separate set, so a "M" here is not a detail record code.
        /// </summary>
        private const string DATA_SHUBETSU_SHUKEI_KAISO = "S";
        private const string DATA_SHUBETSU_MEISAI_KAISO = "M";
        private const string DATA_SHUBETSU_BESHI_KAISO = "B";
        /// <summary>
        /// Breakdown kind 9 and the lower-level kinds 0 and 1 are compared as integers, so they
        /// must be parsed from the text before the check.
        /// </summary>
        private const int UCHI_MEI_KBN_9 = 9;
        private const int SHITAKAISO_KBN_0 = 0;
        private const int SHITAKAISO_KBN_1 = 1;
        
        #endregion

        #region 設定ファイルレイアウト
        #region 各行の属性

        /// <summary>
        /// One-character codes that classify each record line; the importer sorts rows into detail,
        /// comment, subtotal, reference, tax and link kinds by this value.
        /// </summary>
        private const string RECORD_ZOKUSEI_MEISAI = "M";
        private const string RECORD_ZOKUSEI_COMMENT = "C";
        private const string RECORD_ZOKUSEI_SHOKEI = "S";
        private const string RECORD_ZOKUSEI_CHUKEI = "T";
        private const string RECORD_ZOKUSEI_DAIKEI = "D";
        /// <summary>
        /// The digit codes "0" to "9" are one family of total rows distinct from "D"; because they
        /// are strings, a full-width digit in the file does not equal any of them.
        /// </summary>
        private const string RECORD_ZOKUSEI_DAI_DAIKEI_0 = "0";
        private const string RECORD_ZOKUSEI_DAI_DAIKEI_1 = "1";
        private const string RECORD_ZOKUSEI_DAI_DAIKEI_2 = "2";
        private const string RECORD_ZOKUSEI_DAI_DAIKEI_3 = "3";
        private const string RECORD_ZOKUSEI_DAI_DAIKEI_4 = "4";
        private const string RECORD_ZOKUSEI_DAI_DAIKEI_5 = "5";
        private const string RECORD_ZOKUSEI_DAI_DAIKEI_6 = "6";
        private const string RECORD_ZOKUSEI_DAI_DAIKEI_7 = "7";
        private const string RECORD_ZOKUSEI_DAI_DAIKEI_8 = "8";
        private const string RECORD_ZOKUSEI_DAI_DAIKEI_9 = "9";
        /// <summary>
        /// "R", "Z" and "K" mark reference, tax and link rows, which are handled apart from the
        /// detail and total rows above.
        /// </summary>
        private const string RECORD_ZOKUSEI_REFERENCE = "R";
        private const string RECORD_ZOKUSEI_SHOHIZEI = "Z";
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
    }
}
