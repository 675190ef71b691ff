namespace K_ESCOMPASS_CLIENT_LIB.Constant
{
    /// <summary>
    /// クライアント共通の定数: the codes and names the client's screens read beyond the first
    /// commit's ClientConstant. Where no file shows a code's value, it is numbered in order of
    /// its members (said at each).
    /// </summary>
    public partial class ClientConstant
    {
        // ROW_* values as the rows' own code writes them ("D", "T", "M"); no file shows the values of
        // the other codes and names here: they are numbered in order or named after the constant.
        /// <summary>内訳行 DB 追加状態 (KanriRowState)</summary>
        public const string ROW_STATE_D = "D";
        /// <summary>新規行の状態 (KanriRowState)</summary>
        public const string ROW_STATE_N = "N";
        /// <summary>全体行 (KanriRowType)</summary>
        public const string ROW_TYPE_TOTAL = "T";
        /// <summary>明細の多層行 (KanriRowType: the rows the other piece marks "M")</summary>
        public const string ROW_TYPE_MULTI = "M";

        /// <summary>数値文字 1 (保証明細名称区分に足す番号)</summary>
        public const int STRING_1 = 1;

        /// <summary>保証明細一覧の汎用名称区分: the C-NET data kind D000 offers (IMPORT_DATA_KEISHIKI.CINET_V1 0)</summary>
        public const int FUNAIN_HOSHO_MEISAI_LIST_INDEX = 0;
        /// <summary>保証明細名称の汎用名称区分 (明細番号を足して使う): + STRING_1 is the NES format D000 offers
        /// (IMPORT_DATA_KEISHIKI.SELTAVIK 201, which its import checks against the NES building name)</summary>
        public const int FUNAIN_HOSHO_MEISAI_MEISHO = 200;
        /// <summary>売掛なしの汎用名称区分</summary>
        public const int CMB_URIKAKE_NASI = 0;

        /// <summary>プロジェクト階層: 物件</summary>
        public const string PROJECT_LEV_BUKEN = "1";
        /// <summary>プロジェクト階層: プロジェクト</summary>
        public const string PROJECT_LEV_PROJECT = "0";
        /// <summary>枝番: ルート</summary>
        public const int EDA_NO_ROOT = 0;
        /// <summary>枝番: 物件</summary>
        public const int EDA_NO_BUKEN = 1;
        /// <summary>枝番: フォルダ</summary>
        public const int EDA_NO_FOLDER = -1;
        /// <summary>フォルダの無い物件の親プロジェクト番号</summary>
        public const int OYA_PROJECT_NO_FOLDERLESS_BUKEN = 0;
        /// <summary>物件表示区分: 表示</summary>
        public const string BUKKEN_SHOW_KEN = "1";
        /// <summary>物件表示区分: バックアップを表示</summary>
        public const string BUKKEN_SHOW_KEN_BACKUP = "1";
        /// <summary>並び順: プロジェクト</summary>
        public const string PROJECT_BUKEN_ORDER_BY_PROJECT = "PROJECT_NO";
        /// <summary>並び順: 物件</summary>
        public const string PROJECT_BUKEN_ORDER_BY_BUKKEN = "BUKEN_NO";
        /// <summary>権限名: プロジェクト</summary>
        public const string PROJECT_ROLE_NAME_PROJECT = "プロジェクト";
        /// <summary>権限名: ルート</summary>
        public const string PROJECT_ROLE_NAME_PJROOT = "プロジェクトルート";

        /// <summary>WebService 名</summary>
        public const string WEB_SERVICE_K_ESCOMPASS = "K_ESCOMPASS";
        /// <summary>サービスID: 鏡・横書</summary>
        public const string PARAM_SID_GET_KAGAMIYOKO = "GET_KAGAMIYOKO";
        /// <summary>サービスID: 見積データ</summary>
        public const string PARAM_SID_GET_MIITSUMORI_DATA = "GET_MITSUMORI_DATA";
        /// <summary>サービスID: 作成モードの横書（年度なし）</summary>
        public const string PARAM_SID_GET_CREATEMODE_YOKOODT_EMPTYYEARLY = "GET_CREATEMODE_YOKOODT_EMPTYYEARLY";
        /// <summary>サービスID: 物件設定明細</summary>
        public const string PARAM_SID_GET_BUKEN_SETEI_DETAIL = "GET_BUKEN_SETEI_DETAIL";

        /// <summary>見積表示種別 (ViewType)</summary>
        public const int META_VIEW_ALL = 0;
        public const int META_VIEW_SEKEI = 1;
        public const int META_VIEW_MULTI = 2;
        public const int META_VIEW_MEISHOU = 3;

        /// <summary>固定区分: 工事</summary>
        public const int KOTEI_KBN_KOUJI = 1;
        /// <summary>固定区分: 資材</summary>
        public const int KOTEI_KBN_K_SIZAI = 2;

        /// <summary>下見積種別 (下見積区分の CODE と比べる)</summary>
        public const int OptShitaType = 1;
        /// <summary>印刷設定情報の最小長</summary>
        public const int MIN_SIZE_JYOHO = 2;
        /// <summary>選択項目なし</summary>
        public const string SEL_ITEM_NONE_CD = "";
        /// <summary>単価提供区分 (出力形式)</summary>
        public const int FMT_TANKATEIKYO_KBN_BCS_KIKAKI = 1;
        public const int FMT_TANKATEIKYO_KBN_CI_NET = 2;
        public const int FMT_TANKATEIKYO_KBN_RIBC = 3;
        /// <summary>明細額 直接入力 (SRC_ARRAY)</summary>
        public const string FMT_MEISAI_GAKU_TYOKUSETSU = "TYOKUSETSU";
        /// <summary>汎用名称区分: 出力形式</summary>
        public const int Y_KBN_DATA_FORMAT = 1;
        public const int Y_KBN_DATA_FORMAT_COMMON = 2;
        /// <summary>汎用名称 K コード</summary>
        public const int HANYO_MEISHO_KCODE_DATA_FORMAT = 1;
        public const int HANYO_MEISHO_KCODE_DATA_FORMAT_COMMON = 2;
        public const int HANYO_MEISHO_KCODE_VER = 3;
        public const int HANYO_MEISHO_KCODE_TOTAL = 4;
        public const int MEISAI_MEISHO_KCODE_DATA_FORMAT = 1;
        public const int MEISAI_MEISHO_KCODE_DATA_FORMAT_COMMON = 2;
        public const int MEISAI_MEISHO_KCODE_VER = 3;
        /// <summary>項目設定画面</summary>
        public const string PAGE_KOMOKU_ESCOMPASS_1 = "Komoku1.html";
        public const string HTML_PATH_KOMOKU_ESCOMPASS = "Html";
        /// <summary>管理基準日の検索書式と基準</summary>
        public const string DATE_FORMAT_SLA_yyyyMMdd = "yyyy/MM/dd";
        public const string SRCH_KANRI_BASE_DATE = "";
        /// <summary>システムエラー文言 (下見積ファイル検索の例外)</summary>
        public const string DEF_SYSTEM_ERROR_MSG = "システムエラーが発生しました。";
        /// <summary>例外ダイアログ</summary>
        public const string ExceptionString = "例外";
        public const string ExceptionIcon = "Error";
        public const string ExceptionStyleString = "Error";

        /// <summary>オプション: 見積 (No file shows its value: the next free option number.)</summary>
        public const OPT_CODE OPT_CODE_MITR = (OPT_CODE)594;
        /// <summary>システムオプション (No file shows its value: the next free option number.)</summary>
        public const int GARDEZA_SYSTEM_OPTION = 595;

        /// <summary>特殊科目コード: 建物分類 (no file shows its value)</summary>
        public const string CONST_SPECIAL_CD_TATEMONO_BUNRUI = "TATEMONO_BUNRUI";
        /// <summary>特殊科目コード: 建物名称 (no file shows its value)</summary>
        public const string CONST_SPECIAL_CD_TATEMONO_MEISHOU = "TATEMONO_MEISHOU";

        /// <summary>
        /// 処理名と処理パラメータのキー (no file shows the values the server takes: each is its name)
        /// </summary>
        public static class PROCESS_NAME
        {
            public const string COMMON_SET_TANKA = "COMMON_SET_TANKA";
            public const string EXEC_HINAGATA_RYOU_TANKA = "EXEC_HINAGATA_RYOU_TANKA";
            public const string EXEC_HINAGATA_SURYO_IKATSU_SET = "EXEC_HINAGATA_SURYO_IKATSU_SET";
            public const string EXEC_HINAGATA_TANAKA_IKATSU_SET = "EXEC_HINAGATA_TANAKA_IKATSU_SET";
            public const string EXEC_RYOU_TANKA = "EXEC_RYOU_TANKA";
            public const string EXEC_SURYO_IKATSU_SET = "EXEC_SURYO_IKATSU_SET";
            public const string EXEC_TANAKA_IKATSU_SET = "EXEC_TANAKA_IKATSU_SET";
            public const string GET_BUKEN_ICHIMENSHIKI = "GET_BUKEN_ICHIMENSHIKI";
            public const string GET_HINAGATA_ICHIMENSHIKI_CNT = "GET_HINAGATA_ICHIMENSHIKI_CNT";
            public const string GET_HINAGATA_MIT_INFO = "GET_HINAGATA_MIT_INFO";
            public const string GET_HINAGATA_MIT_INFO_FOR_BUKKEN_ICHIMENSHIKI = "GET_HINAGATA_MIT_INFO_FOR_BUKKEN_ICHIMENSHIKI";
            public const string GET_MIT_INFO_TANKA_TANI = "GET_MIT_INFO_TANKA_TANI";
            public const string GET_RYOU_TANKA_LIST = "GET_RYOU_TANKA_LIST";
            public const string GET_TANTOSHA_KYUYO_DATA = "GET_TANTOSHA_KYUYO_DATA";
            public const string KOUJI_HAITA_SET_UPDATE = "KOUJI_HAITA_SET_UPDATE";
            public const string PARAM_BUKEN_SETEI_KEY = "PARAM_BUKEN_SETEI_KEY";
            public const string PARAM_COMMON_DATA_OBJECT_KEY = "PARAM_COMMON_DATA_OBJECT_KEY";
            public const string PARAM_DB_TABLE_KEY = "PARAM_DB_TABLE_KEY";
            public const string PARAM_DB_TABLE_SELECT_KEY = "PARAM_DB_TABLE_SELECT_KEY";
            public const string PARAM_KEY = "PARAM_KEY";
            public const string PARAM_ODENSHA_HAITA_SETTEI_SET = "PARAM_ODENSHA_HAITA_SETTEI_SET";
            public const string PARAM_SET_TANTOSHA_KYUYO_BUKKEN = "PARAM_SET_TANTOSHA_KYUYO_BUKKEN";
            public const string PARAM_WORK_DB_TABLE_KEY = "PARAM_WORK_DB_TABLE_KEY";
        }

        /// <summary>元見積区分</summary>
        public static class MOTO_MIT_KBN
        {
            /// <summary>ルートの見積 (no file shows its value)</summary>
            public const int ROOT = 0;
        }

        /// <summary>メッセージ末尾</summary>
        public static class LanguageSystem
        {
            /// <summary>{処理名}処理中にエラーが発生しました。…</summary>
            public const string errorMessageEnd = "処理中にエラーが発生しました。システム管理者にお問い合わせ下さい。";
            /// <summary>{処理名}中にエラーが発生しました。…</summary>
            public const string withinProcessingErrorMessageEnd = "中にエラーが発生しました。システム管理者にお問い合わせ下さい。";
        }

        /// <summary>ステータスコード</summary>
        public static class StatusCd
        {
            /// <summary>警告コード</summary>
            public static class WarnCd
            {
                /// <summary>変換失敗</summary>
                public const string MSG_WARN_CONVERT_FAIL = "MSG_WARN_CONVERT_FAIL";
            }
        }

        /// <summary>取込データ種別（汎用名称区分 HANYO_MEISHO_KBN と比べる値）</summary>
        public static class DataImportHanyobanKbnCompass
        {
            // The data kinds of D000's dataType, the same numbers its import reads (the client's
            // IMPORT_DATA_KEISHIKI: CINET_V1, MITSUMORIKUN, EXCEL, COMPASSV3, COMPASSV2, BCS, BCS_KOJI, RIBC,
            // SETSUBIEXCEL, EXCELTORIKOMI_KAISO_PRO, SETSUBI_IFC).
            public const int CINET_DATA = 0;
            public const int MITSUMORIKUNPRO_DATA = 7;
            public const int EXCEL_DATA = 3;
            public const int CV3_DATA = 8;
            public const int COMPASS_HYOJUN_EXCEL = 4;
            public const int BCS_DATA = 1;
            public const int BCS_KEISHIKI_OUT_OLD_DATA = 205;
            public const int RIBC_DATA = 2;
            public const int EXCEL_SETSUBI_PRO_DATA = 9;
            public const int RENGO_KAISO_EXCEL_DATA = 202;
            public const int SETSUBI_IFC_DATA = 203;
        }

        /// <summary>システム種別（App.SystemType と比べる値）</summary>
        public static partial class SystemType
        {
            // No file shows these values: numbered in order after the system types SYSTEM_LIB gives
            // (0 COMPASS, 1 ESCORT), so none of them is taken for a running system.
            public const int DALRIVO = 2;
            public const int KOUTARA = 3;
            public const int KENSHU = 4;
            public const int ESTShopCat = 5;
            public const int MITSUMORI = 6;
            public const int SEKKEI = 7;
            public const int ESTIMATE = 8;
            public const int SELTAVIK = 9;
            public const int COMM = 10;
        }

        /// <summary>出力データ形式（SelectDataFormat と比べる値）</summary>
        public static class DataFormat
        {
            // No file shows these values: numbered in order.
            public const int BCS_MITSUMORI_IRAI = 0;
            public const int BCS_OKURI_SHASHIN_SHITEI = 1;
            public const int BCS_SHEET_PATTERN_SHITEI = 2;
            public const int RNCP_SHEET_PATTERN_SHITEI = 3;
            public const int YUSEN_SHIYOU_SHITEI = 4;
            public const int EXTEND_BCS_MITSUMORI_IRAI = 5;
            public const int RNCP_MITSUMORI_IRAI = 6;
            public const int RNCP_MITSUMORI_KAKUNIN = 7;
            public const int GC_MITSUMORI_IRAI = 8;
            public const int FAX_MITSUMORI_IRAI = 9;
            public const int CMP_GENKAHYOU = 10;
            public const int RNCP_KAKUNIN_IRAI = 11;
            public const int HYOU_GIKOST_IRAI = 12;
        }

        /// <summary>内訳金額内訳区分</summary>
        public static class ESTIMATE_KIN_UCHI_KBN
        {
            // No file shows these values: numbered in order.
            public const int HYOJUN = 0;
            public const int DAINYU = 1;
            public const int KEISANSHIKI = 2;
            public const int SUB_HYOJUN = 3;
            public const int SUB_TA = 4;
            public const int KIROKU = 5;
        }

        /// <summary>メッセージ種別</summary>
        public static class MessageType
        {
            // No file shows these values: numbered in order.
            public const int Common = 0;
            public const int Column = 1;
        }

        /// <summary>汎用名称区分</summary>
        public static class HANYO_MEISHO
        {
            // No file shows these values: numbered in order.
            public const int KAI_FREE = 0;
            public const int KAI_FIX = 1;
            public const int YOTEI_SURYO = 2;
            public const int YOTEI_KINGAKU = 3;
            public const int ZANYO_SURYO = 4;
            public const int ZANYO_KINGAKU = 5;
        }

        /// <summary>見積明細区分（MOTO_TEI_KBN と比べる値）</summary>
        public static class ESTIMATE_DETAIL_KBN
        {
            // No file shows these values: numbered in order.
            public const int HIKYO = 0;
            public const int TEI = 1;
            public const int MEISAI = 2;
        }

        /// <summary>テンプレート区分</summary>
        public static class TemplateKbn
        {
            // No file shows these values: numbered in order.
            public const int TehaiType = 0;
            public const int MitsSaikeisu = 1;
            public const int MitsSaikeisuTehai = 2;
            public const int ExhibitionLabor0 = 3;
            public const int ExhibitionLabor1 = 4;
            public const int OtherBudget = 5;
        }

        /// <summary>システム種別（App.SystemType と比べる値）</summary>
        public static class SYSTEM_TYPE
        {
            // No file shows these values: numbered in order after the system types SYSTEM_LIB gives
            // (0 COMPASS, 1 ESCORT, EsCommonConstant.SYSTEM_TYPE), so none of them is taken for a running system.
            public const int OP = 2;
            public const int KANKEI = 3;
            public const int SEKISAN = 4;
            public const int KANRI = 5;
            public const int PROJECT = 6;
        }

        /// <summary>テンプレート区分</summary>
        public static class eIPC_TEMPLATE_KBN
        {
            // No file shows these values: numbered in order.
            public const int END_外装組成_送先 = 0;
            public const int END_外装組成_外装_特別 = 1;
            public const int END_外装組成_送先_LITE = 2;
            public const int 内訳_MG = 3;
            public const int 内訳_MG_LITE = 4;
            public const int 内訳_再販担当 = 5;
        }

        /// <summary>上書きオプション区分</summary>
        public static class UWAGAKI_OPTION_CODE
        {
            // No file shows these values: numbered in order.
            public const int CHANGE = 0;
            public const int ADD = 1;
            public const int HIDE = 2;
            public const int KAIJO = 3;
        }

        /// <summary>ヘッダータイトル区分</summary>
        public static class HeaderTitleKbn
        {
            // No file shows these values: numbered in order.
            public const int Free = 0;
            public const int ProName = 1;
            public const int BukenNem = 2;
            public const int ProBukenNm = 3;
            public const int MitumorisyoNm = 4;
            public const int UchiwakeNm = 5;
        }

        /// <summary>内訳属性区分</summary>
        public static class ESTIMATE_ZOKUSEI_CD
        {
            // No file shows these values: numbered in order.
            public const int UCHIWAKE_TOTAL = 0;
            public const int UCHIWAKE_UNIT = 1;
            public const int MEISAI_TOTAL = 2;
        }

        /// <summary>元提区分</summary>
        public static class MOTO_TEI_KBN
        {
            // No file shows these values: numbered in order.
            public const int MATERIAL = 0;
            public const int LABOR = 1;
        }

        /// <summary>取込区分</summary>
        public static class ImportMode
        {
            // No file shows these values: numbered in order.
            public const int MitsumoriImport = 0;
            public const int JuchuImport = 1;
            public const int MitsumoriKanryo = 2;
            public const int JuchuKanryo = 3;
            public const int SeikyuImport = 4;
        }

        /// <summary>内訳数量内訳区分</summary>
        public static class ESTIMATE_SU_UCHI_KBN
        {
            // No file shows these values: numbered in order.
            public const int HYOJUN = 0;
            public const int DAINYU = 1;
            public const int KEISANSHIKI = 2;
        }

        /// <summary>セル種別</summary>
        public static class CELL_TYPE
        {
            // No file shows these values: numbered in order.
            public const int PERCENT = 0;
            public const int INT = 1;
            public const int SHORI = 2;
            public const int IMAGE = 3;
        }

        /// <summary>セル種別</summary>
        public static class CELLTYPE
        {
            // The estimate's column kinds (E010_MitsumoriColumn.CellType, MitsumoriCellType.ImageCell).
            public const int PARSENT = 4;
            public const int INTEGER = 3;
            public const int THREE_STATUS = 5;
            public const int IMAGE = 7;
        }

        /// <summary>外部システム区分</summary>
        public static class TARGET_ITEM
        {
            // No file shows these values: numbered in order.
            public const int Kamokubetsu = 0;
            public const int Daikou = 1;
            public const int SummaryItem = 2;
            public const int Daikou_Assist = 3;
        }

        /// <summary>元提区分</summary>
        public static class MOTO_TYPE
        {
            // No file shows these values: numbered in order.
            public const int TEI = 0;
            public const int KARI = 1;
        }

        /// <summary>システム種別</summary>
        public static class K_COMPASS_SYSTEM_TYPE
        {
            // Each value is the number its name carries.
            public const int SYSTEM_TYPE_0_MITSUMORI = 0;
            public const int SYSTEM_TYPE_1_MIKOMI = 1;
        }

        /// <summary>印字区分</summary>
        public static class InJiKbn
        {
            // No file shows these values: numbered in order.
            public const int KosyuNm = 0;
            public const int Non = 1;
            public const int PageNo = 2;
        }

        /// <summary>エラーメッセージ種別</summary>
        public static class ErrorMessageKind
        {
            // No file shows these values: numbered in order.
            public const int YES = 0;
            public const int OK = 1;
        }

        /// <summary>モデル作成区分</summary>
        public static class ModelCreateFlgKbn
        {
            // No file shows these values: numbered in order.
            public const int 現場管理 = 0;
            public const int 諸経費 = 1;
            public const int 見積書 = 2;
        }

        /// <summary>ヘッダー印字区分</summary>
        public static class HeaderPrtKbn
        {
            // No file shows these values: numbered in order.
            public const int Hiduke = 0;
            public const int KaishaNm = 1;
            public const int Free = 2;
        }

        /// <summary>ヘッダー位置区分</summary>
        public static class HeaderPositionKbn
        {
            // No file shows these values: numbered in order.
            public const int Left = 0;
            public const int Center = 1;
            public const int Right = 2;
        }

        /// <summary>ヘッダー日付書式区分</summary>
        public static class HeaderHizukeShoshikiKbn
        {
            // No file shows these values: numbered in order.
            public const int Wareki = 0;
            public const int Seirek = 1;
            public const int Sla = 2;
        }

        /// <summary>汎用名称区分</summary>
        public static class HanyoNameKbn
        {
            // No file shows these values: numbered in order.
            public const int MEISAI_LEVEL = 0;
            public const int HAITA_MODE = 1;
            public const int PROV_ORDER_DEST = 2;
        }

        /// <summary>排他モード区分</summary>
        public static class HIDDEN_MODE_KBN
        {
            // No file shows these values: numbered in order.
            public const int ANOTHER = 0;
            public const int KIDUKI = 1;
            public const int SummaryItem = 2;
        }

        /// <summary>内訳金額内訳区分</summary>
        public static class UchiKinKbn
        {
            // No file shows these values: numbered in order.
            public const int 内訳金額毎積上げ = 0;
        }

        /// <summary>処理区分</summary>
        public static class SyoriKbn
        {
            // No file shows these values: numbered in order.
            public const int Ouchi = 0;
            public const int Uchi = 1;
        }

        /// <summary>数量補正区分</summary>
        public static class SURYO_HOSEI_KBN
        {
            // No file shows these values: numbered in order.
            public const int HOSEI_OVER = 0;
            public const int JOGAI = 1;
        }

        /// <summary>見積画面ID</summary>
        public static class MitsumoriGamen
        {
            // No file shows these values: numbered in order.
            public const int Mitsumori = 0;
            public const int Kaipage = 1;
        }

        /// <summary>明細区分</summary>
        public static class MEISAI_KBN_CD
        {
            // No file shows these values: numbered in order.
            public const int SAGYO = 0;
            public const int GAICYU = 1;
        }

        /// <summary>権限コード</summary>
        public static class KengenCode
        {
            // No file shows these values: numbered in order.
            public const int KOUMURI_SAKUSEI = 0;
        }

        /// <summary>原価区分</summary>
        public static class KBN
        {
            // No file shows these values: numbered in order.
            public const int GENNOKEI_KBN_GENKA = 0;
        }

        /// <summary>グループ区分</summary>
        public static class GROUP_KBN
        {
            // No file shows these values: numbered in order.
            public const int MEISAI = 0;
        }

        /// <summary>計算経費区分</summary>
        public static class ESTIMATE_CALC_KEIHI
        {
            // No file shows these values: numbered in order.
            public const int KEIHI_KANRI = 0;
            public const int KEIHI_SHOKEIHI = 1;
        }

        /// <summary>画面モード</summary>
        public static class CLIENT_GAMEN_MODE
        {
            // No file shows these values: numbered in order.
            public const int MITSUMORI = 0;
        }

        /// <summary>科目別区分</summary>
        public static class CLASSIFIED_KBN
        {
            // No file shows these values: numbered in order.
            public const int Kamoku = 0;
            public const int Saimoku = 1;
        }

        /// <summary>スタイル種別</summary>
        public static class StyleType
        {
            // No file shows these values: numbered in order.
            public const int BgColor = 0;
        }

        /// <summary>フッター印字区分</summary>
        public static class FooterInjiKbn
        {
            // No file shows these values: numbered in order.
            public const int Mongon = 0;
        }

        /// <summary>フッターフォント区分</summary>
        public static class FooterFontKbn
        {
            // No file shows these values: numbered in order.
            public const int Gothic = 0;
        }

        /// <summary>汎用名称カテゴリ</summary>
        public static class ESTIMATE_VISION
        {
            // No file shows these values: numbered in order.
            public const int UCHIWAKE_SU_UCHI_KBN = 0;
        }

        /// <summary>設計先データベース</summary>
        public static class SEKKEISAKI
        {
            // No file shows these values: numbered in order.
            public const int CurrentDb = 0;
        }

        /// <summary>汎用名称グループコード</summary>
        public static class HANYO_GROUP_CODE
        {
            // No file shows these values: numbered in order.
            public const int KEI_KEIHI_GENBAKANRI_RT = 0;
            public const int KEI_KEIHI_SHOKEIHI_RT = 1;
        }

        /// <summary>ファイルデータ形式</summary>
        public enum FILE_DATA_FORMAT
        {
            // The first four are the SelectDataFormat numbers H000 compares with (0, 1, 2, 3);
            // no file shows the demo formats: numbered after the highest one H000 uses (205).
            CINET = 0,
            BCA = 1,
            RIBC = 2,
            EXCEL = 3,
            CINET_DEMO = 206,
            BCA_DEMO = 207,
            Code_Master_DEMO = 208,
            Structure_DEMO = 209,
            I_noHon_DEMO = 210,
            Taikei_DEMO = 211,
            Excel_DEMO = 212,
            BIMSeed_DEMO = 213,
        }

        /// <summary>適用業務区分</summary>
        public enum TEKIYO_GYOM_KBN_ENUM
        {
            // No file shows these values: numbered in order.
            Shitorikata = 0,
        }

        /// <summary>汎用区分</summary>
        public enum HANYO_KBN_ENUM
        {
            // Each value is the number its name starts with (HK024 = 24, MM123 = 123).
            HK024__SEDAI = 24,
            HK025__ETANA_BANGO_CNT = 25,
            HK009__SEDAI_MST_KBN = 9,
        }

        /// <summary>マスタ区分</summary>
        public enum MST_KBN_ENUM
        {
            // Each value is the number its name starts with (HK024 = 24, MM123 = 123).
            MM123_SEDAI_MST = 123,
            MM122_SERICHI_SEDAI_MST = 122,
        }

        /// <summary>取出ID</summary>
        public static class TORIDASHI_ID
        {
            public const string TM001 = "TM001";
            public const string TM004 = "TM004";
            public const string TM036 = "TM036";
        }

        /// <summary>列種別</summary>
        public static class COL_TYPE
        {
            public const string UCHIWAKE = "UCHIWAKE";
            public const string MEISAI = "MEISAI";
        }

        /// <summary>WebAPI 取得パス</summary>
        public static class WebUriSelectPath
        {
            public const string SYSTEM = "SYSTEM";
        }

    }
}